using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PrilaRio.dnaFusion
{
    /// <summary>
    /// The site database. Its plainest working form here: one JSON file, whose path the app setting
    /// DNAFusionDatabase names (a relative path is taken from the current folder), holding one array
    /// per table.
    /// </summary>
    public static partial class DNAFusion
    {
        public const string DatabaseSetting = "DNAFusionDatabase";

        public static DNAFusionDbContext DbContext()
        {
            return new DNAFusionDbContext();
        }
    }

    /// <summary>
    /// One unit of work on the site database. The file is read when a table is first used (a missing
    /// file gives empty tables); SaveChanges writes the tables used back, keeping the others as read.
    /// A table is one property: <c>public DbTable&lt;X&gt; Xs => Table&lt;X&gt;(nameof(Xs));</c>
    /// </summary>
    public partial class DNAFusionDbContext : IDisposable
    {
        private static readonly JsonSerializer Serializer = JsonSerializer.Create(new JsonSerializerSettings
        {
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        });

        private readonly Dictionary<string, IDbTable> _tables = new Dictionary<string, IDbTable>();
        private JObject _file;

        public DbTable<DNASetting> DNASettings => Table<DNASetting>(nameof(DNASettings));

        public string FileName
        {
            get
            {
                var fileName = ConfigurationManager.AppSettings[DNAFusion.DatabaseSetting];
                if (string.IsNullOrEmpty(fileName))
                    throw new ConfigurationErrorsException($"The app setting {DNAFusion.DatabaseSetting} (the site database file) is not set.");
                return Path.GetFullPath(fileName);
            }
        }

        protected DbTable<T> Table<T>(string name)
        {
            IDbTable table;
            if (!_tables.TryGetValue(name, out table))
            {
                if (_file == null)
                    _file = File.Exists(FileName) ? JObject.Parse(File.ReadAllText(FileName)) : new JObject();
                var rows = _file[name]?.ToObject<List<T>>(Serializer) ?? new List<T>();
                _tables[name] = table = new DbTable<T>(rows, this);
            }
            return (DbTable<T>)table;
        }

        public void SaveChanges()
        {
            var file = _file ?? (File.Exists(FileName) ? JObject.Parse(File.ReadAllText(FileName)) : new JObject());
            foreach (var table in _tables)
                file[table.Key] = JArray.FromObject(table.Value.Rows, Serializer);
            var temporary = FileName + "." + Guid.NewGuid().ToString("N") + ".tmp";
            File.WriteAllText(temporary, file.ToString(Formatting.Indented));
            if (File.Exists(FileName))
                File.Replace(temporary, FileName, null);
            else
                File.Move(temporary, FileName);
            _file = file;
        }

        public void Save() => SaveChanges();

        public Task SaveChangesAsync() => Task.Run(() => SaveChanges());

        /// <summary>Adds the row to the table of its type that this context has opened, unless it is there.</summary>
        public void Add<T>(T row)
        {
            var table = _tables.Values.OfType<DbTable<T>>().First();
            if (!table.Contains(row))
                table.Add(row);
        }

        /// <summary>Marks a row of this context as changed: SaveChanges writes it with its table.</summary>
        public void Update<T>(T row) => Add(row);

        public void Dispose()
        {
        }
    }

    public interface IDbTable
    {
        IEnumerable Rows { get; }
    }

    /// <summary>A table: the rows held in a list, queried with LINQ.</summary>
    public class DbTable<T> : IDbTable, IQueryable<T>
    {
        private readonly List<T> _rows;
        private readonly DNAFusionDbContext _context;
        private readonly IQueryable<T> _query;

        public DbTable(List<T> rows, DNAFusionDbContext context)
        {
            _rows = rows;
            _query = rows.AsQueryable();
            _context = context;
            foreach (var row in rows.OfType<IDbRow>())
                row.Context = context;
        }

        IEnumerable IDbTable.Rows => _rows;

        public Type ElementType => typeof(T);

        public Expression Expression => _query.Expression;

        public IQueryProvider Provider => _query.Provider;

        public void Add(T row)
        {
            if (row is IDbRow dbRow)
                dbRow.Context = _context;
            _rows.Add(row);
        }

        public bool Remove(T row) => _rows.Remove(row);

        public IEnumerator<T> GetEnumerator() => _rows.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _rows.GetEnumerator();
    }

    /// <summary>A row that follows its navigations through the context it was read in.</summary>
    public interface IDbRow
    {
        DNAFusionDbContext Context { get; set; }
    }

    /// <summary>A site setting: a value stored under a key (for example "KONE") and a name.</summary>
    public class DNASetting
    {
        public string KeyName { get; set; }
        public string SettingName { get; set; }
        public int ValueSetting1 { get; set; }
    }
}
