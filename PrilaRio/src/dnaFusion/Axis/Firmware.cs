using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace PrilaRio.dnaFusion.Axis
{
    /// <summary>
    /// A firmware file in the Firmware folder, named A9188_&lt;version&gt;.bin (the version's parts
    /// separated by dots or underscores); files compare by that version.
    /// </summary>
    internal class Firmware : IComparable<Firmware>, IComparable
    {
        public Firmware(string path)
        {
            Filename = path;
            var numbers = Regex.Matches(Path.GetFileNameWithoutExtension(path) ?? "", @"\d+")
                .Cast<Match>()
                .Select(m => int.TryParse(m.Value, out var n) ? n : 0)
                .Skip(1) // the model number, 9188
                .Take(4)
                .ToList();
            while (numbers.Count < 2)
                numbers.Add(0);
            Version = new Version(string.Join(".", numbers));
        }

        public string Filename { get; }

        public Version Version { get; }

        public int CompareTo(Firmware other)
        {
            if (other == null)
                return 1;
            var result = Version.CompareTo(other.Version);
            return result != 0 ? result : string.CompareOrdinal(Filename, other.Filename);
        }

        public int CompareTo(object obj)
        {
            return CompareTo(obj as Firmware);
        }
    }
}
