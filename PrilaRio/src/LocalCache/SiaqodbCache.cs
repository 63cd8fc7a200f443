// Stands in for the cache over the Siaqodb object database (an outside, licensed database that
// can't be had here): it keeps ILocalCache's behaviour as MemCache does, and keeps its objects in a
// JSON file so that they outlast a restart. Indexed members are looked up through an index; ignored
// members are not kept in the file.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using PrilaRio.Interfaces;

namespace PrilaRio.LocalCache
{
    /// <summary>
    /// Every public operation takes _padlock and works on the in-memory lists. A change rewrites
    /// the whole file and rebuilds the indexes of the changed type. Reads return arrays copied
    /// under the lock, so callers enumerate them without holding it.
    /// </summary>
    public class SiaqodbCache : ILocalCache, IDisposable
    {
        private const string FileName = "LocalCache.json";

        /// <summary>
        /// These registrations are shared by every instance and keyed by type and member name.
        /// Indexes are applied at each Reindex, and ignores whenever a serializer is made in Load
        /// or Save.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, HashSet<string>> Indexes = new ConcurrentDictionary<Type, HashSet<string>>();
        private static readonly ConcurrentDictionary<Type, HashSet<string>> Ignores = new ConcurrentDictionary<Type, HashSet<string>>();

        private readonly object _padlock = new object();
        /// <summary>
        /// The key is the T a caller used, not the object's runtime type, and the file groups
        /// objects by the same key.
        /// </summary>
        private readonly Dictionary<Type, List<object>> _storage = new Dictionary<Type, List<object>>();
        // Per type, per indexed member: the objects by the member's value.
        private readonly Dictionary<Type, Dictionary<string, ILookup<object, object>>> _indexes = new Dictionary<Type, Dictionary<string, ILookup<object, object>>>();
        private readonly string _file;
        private bool _disposed;

        /// <summary>
        /// Opens the cache file beside the program.
        /// </summary>
        public SiaqodbCache()
            : this(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName))
        {
        }

        /// <summary>
        /// The file is read here, so an index or ignore registered after this constructor runs does
        /// not shape what was loaded.
        /// </summary>
        internal SiaqodbCache(string file)
        {
            _file = file;
            Load();
        }

        /// <summary>
        /// Indexes a member of a type; registered before the cache is opened.
        /// </summary>
        public static void AddIndex(string member, Type type)
        {
            Indexes.GetOrAdd(type, t => new HashSet<string>()).Add(member);
        }

        /// <summary>
        /// Leaves a member of a type out of the file; registered before the cache is opened.
        /// </summary>
        public static void AddIgnore(string member, Type type)
        {
            Ignores.GetOrAdd(type, t => new HashSet<string>()).Add(member);
        }

        #region ILocalCache

        /// <summary>
        /// The argument itself is returned even when an equal object was already cached. In that
        /// case the first object stays in the list and the returned instance is not the cached one.
        /// </summary>
        public T Store<T>(T value) where T : class, new()
        {
            lock (_padlock)
            {
                var collection = Collection(typeof(T));
                // As in MemCache, an equal object already cached is kept; either way the file is
                // written, since the stored object may have been changed.
                if (!collection.Any(p => p.Equals(value)))
                {
                    collection.Add(value);
                }
                // Save rebuilds this type's indexes before writing, so a later Find sees the added
                // object.
                Save(typeof(T));
            }
            return value;
        }

        public T Store<T>(Expression<Func<T, bool>> predicate, Action<T> configure = null) where T : class, new()
        {
            // Monitor locks are re-entrant, so the nested Store takes _padlock again without
            // blocking. Find, configure and store happen as one step for other threads.
            lock (_padlock)
            {
                // When nothing matches, a new T made by its parameterless constructor is
                // configured and added.
                T result = Find(predicate).FirstOrDefault() ?? new T();
                configure?.Invoke(result);
                return Store(result);
            }
        }

        public IEnumerable<T> Query<T>() where T : class, new()
        {
            lock (_padlock)
            {
                // The copy is taken under the lock; the result does not change when the cache
                // changes later.
                return Collection(typeof(T)).Cast<T>().ToArray();
            }
        }

        public async Task<IEnumerable<T>> LoadAllAsync<T>(Expression<Func<T, bool>> predicate = null) where T : class, new()
        {
            lock (_padlock)
            {
                return predicate == null ? Collection(typeof(T)).Cast<T>().ToArray() : Find(predicate).ToArray();
            }
        }

        public void Remove<T>(params T[] objects) where T : class, new()
        {
            lock (_padlock)
            {
                var collection = Collection(typeof(T));
                // Objects not in the cache are skipped. List.Remove then drops the first element
                // Equal to each object, which may be a different instance from the one passed. The
                // file is written even when nothing was removed.
                foreach (T o in objects.Where(item => collection.Any(p => p.Equals(item))).ToArray())
                {
                    collection.Remove(o);
                }
                Save(typeof(T));
            }
        }

        #endregion

        #region Storage

        private List<object> Collection(Type type)
        {
            if (!_storage.TryGetValue(type, out var result))
            {
                // A type first asked for gets an empty list here, which the next Save writes as an
                // empty array.
                _storage[type] = result = new List<object>();
            }
            return result;
        }

        /// <summary>
        /// The objects the predicate selects. When the predicate compares an indexed member with a
        /// value (alone or in an and-chain), only that value's objects are looked at.
        /// </summary>
        private IEnumerable<T> Find<T>(Expression<Func<T, bool>> predicate)
        {
            // For p => p.Token == t && p.Active with Token indexed, the candidates are only the
            // objects filed under t. The whole compiled predicate still runs over them, so the
            // narrowing leaves the result unchanged while the index holds the current member
            // values.
            IEnumerable<object> candidates = Collection(typeof(T));
            if (_indexes.TryGetValue(typeof(T), out var indexes))
            {
                var lookup = IndexedComparison(predicate.Body, predicate.Parameters[0], indexes);
                if (lookup != null)
                    candidates = lookup;
            }
            return candidates.Cast<T>().Where(predicate.Compile()).ToArray();
        }

        private static IEnumerable<object> IndexedComparison(Expression body, ParameterExpression parameter, Dictionary<string, ILookup<object, object>> indexes)
        {
            if (body.NodeType == ExpressionType.AndAlso)
            {
                var and = (BinaryExpression)body;
                // In an and-chain one indexed equality is enough, since the whole predicate is
                // checked afterwards. The left side is tried first.
                return IndexedComparison(and.Left, parameter, indexes) ?? IndexedComparison(and.Right, parameter, indexes);
            }
            if (body.NodeType != ExpressionType.Equal)
                return null;

            var equal = (BinaryExpression)body;
            // The member may stand on either side, as in p.Token == t or t == p.Token.
            foreach (var (member, other) in new[] { (equal.Left, equal.Right), (equal.Right, equal.Left) })
            {
                var access = StripConvert(member) as MemberExpression;
                // Only a member read directly off the lambda parameter qualifies. p.Inner.Token,
                // or a member without an index, gives no lookup.
                if (access == null || access.Expression != parameter || !indexes.TryGetValue(access.Member.Name, out var index))
                    continue;
                // A side that itself reads the parameter, as in p.Token == p.Name, has no single
                // value to look up.
                if (new ParameterFinder(parameter).Finds(other))
                    continue;
                // The other side is compiled and run on its own to get its constant or captured
                // value.
                var value = Expression.Lambda(other).Compile().DynamicInvoke();
                // ILookup gives an empty sequence for a key it lacks, so an unmatched value yields
                // no candidates. A null value is looked up under NullKey, just as Reindex files
                // it.
                return index[value ?? NullKey];
            }
            return null;
        }

        /// <summary>
        /// Objects whose member value is null are grouped under this key; being a private instance,
        /// it equals no stored value.
        /// </summary>
        private static readonly object NullKey = new object();

        private static Expression StripConvert(Expression expression)
        {
            // Strips casts such as the one around an int member compared with an int? value, so
            // the member access beneath is still recognised.
            while (expression.NodeType == ExpressionType.Convert)
                expression = ((UnaryExpression)expression).Operand;
            return expression;
        }

        private void Reindex(Type type)
        {
            if (!Indexes.TryGetValue(type, out var members))
                return;
            var collection = Collection(type);
            // Every index of the type is rebuilt from scratch. A registered name that is neither a
            // public property nor a field of the type is left out, so predicates on it never
            // narrow.
            _indexes[type] = members
                .Select(name => (name, getter: (MemberInfo)type.GetProperty(name) ?? type.GetField(name)))
                .Where(p => p.getter != null)
                .ToDictionary(p => p.name, p => collection.ToLookup(o => Value(p.getter, o) ?? NullKey));
        }

        private static object Value(MemberInfo member, object o)
        {
            return member is PropertyInfo property ? property.GetValue(o) : ((FieldInfo)member).GetValue(o);
        }

        #endregion

        #region File

        private JsonSerializer Serializer()
        {
            // A serializer is made for each Load and Save, so its resolver sees the Ignores
            // registered by then.
            return JsonSerializer.Create(new JsonSerializerSettings { ContractResolver = new IgnoringContractResolver() });
        }

        private void Load()
        {
            if (!File.Exists(_file))
                return;

            var serializer = Serializer();
            var file = JObject.Parse(File.ReadAllText(_file));
            foreach (var property in file.Properties())
            {
                // Save writes each name as the full type name plus the assembly name, which
                // Type.GetType resolves. A name that does not resolve gives null without throwing,
                // and its entries are passed over.
                var type = Type.GetType(property.Name, false);
                if (type == null)
                    continue;
                var collection = Collection(type);
                collection.AddRange(property.Value.Select(item => item.ToObject(type, serializer)));
                Reindex(type);
            }
        }

        private void Save(Type changed)
        {
            Reindex(changed);

            var serializer = Serializer();
            var file = new JObject();
            foreach (var item in _storage)
            {
                // Every cached type is written each time, not only the changed one, since the file
                // holds them all.
                file[$"{item.Key.FullName}, {item.Key.Assembly.GetName().Name}"] = new JArray(item.Value.Select(o => JToken.FromObject(o, serializer)));
            }
            // The new text is written in full before the previous file is deleted.
            var temporary = _file + ".tmp";
            File.WriteAllText(temporary, file.ToString(Formatting.Indented));
            if (File.Exists(_file))
                File.Delete(_file);
            File.Move(temporary, _file);
        }

        private class IgnoringContractResolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty(member, memberSerialization);
                // ReflectedType is the type being serialized, so a member is left out when its
                // name was registered for that type.
                if (Ignores.TryGetValue(member.ReflectedType ?? member.DeclaringType, out var ignored) && ignored.Contains(member.Name))
                    property.Ignored = true;
                return property;
            }
        }

        private class ParameterFinder : ExpressionVisitor
        {
            private readonly ParameterExpression _parameter;
            private bool _found;

            public ParameterFinder(ParameterExpression parameter)
            {
                _parameter = parameter;
            }

            public bool Finds(Expression expression)
            {
                Visit(expression);
                return _found;
            }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                // Once set, the flag stays set, so an occurrence anywhere in the subtree counts.
                _found |= node == _parameter;
                return node;
            }
        }

        #endregion

        #region Destructors

        ~SiaqodbCache()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            // The flag makes a second Dispose do nothing, so the final save runs once.
            if (!_disposed)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
                _disposed = true;
            }
        }

        private void Dispose(bool disposing)
        {
            // Only the Dispose call writes the file, not the finalizer, and it does so under the
            // lock, so no store runs meanwhile.
            if (disposing)
            {
                lock (_padlock)
                {
                    foreach (var type in _storage.Keys.ToArray())
                        Save(type);
                }
            }
        }

        #endregion
    }
}
