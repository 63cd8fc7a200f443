// Stands in for the Gurock SmartInspect logging library (commercial, not served). Only the members
// the parts call, in the shape they call them. A Session writes one timestamped line per entry
// (time, level, session name, text) to the file that Connections names (file(filename="...")), or
// to standard output when no file is named. Entries below Level, or all while Enabled is false, are
// not written.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Gurock.SmartInspect
{
    public enum Level { Debug, Verbose, Message, Warning, Error, Fatal }

    public enum SourceId { Xml }

    public enum EventSource { Other }

    public class SmartInspect
    {
        private readonly object _lock = new object();
        private string _connections;
        private string _fileName;

        public string AppName { get; set; }
        public Level Level { get; set; } = Level.Debug;
        public bool Enabled { get; set; } = true;

        /// <summary>Where the lines go: a file(filename="...") connection names a file; anything else is standard output.</summary>
        public string Connections
        {
            get { return _connections; }
            set
            {
                // Only the filename option is read, from whatever protocol the string names. Every
                // entry then goes to that file as a plain text line. In the library, the file
                // protocol writes SmartInspect's binary log format, and plain text needs the text
                // protocol.
                var match = Regex.Match(value ?? "", "filename\\s*=\\s*\"([^\"]*)\"", RegexOptions.IgnoreCase);
                lock (_lock)
                {
                    _connections = value;
                    _fileName = match.Success ? match.Groups[1].Value : null;
                }
            }
        }

        /// <summary>Reads a configuration (.sic) file of "key = value" lines: connections, and also enabled and level.</summary>
        public void LoadConnections(string fileName)
        {
            foreach (var line in File.ReadAllLines(fileName))
            {
                var pair = line.Split(new[] { '=' }, 2);
                if (pair.Length < 2) continue;
                var value = pair[1].Trim();
                switch (pair[0].Trim().ToLowerInvariant())
                {
                    case "connections": Connections = value; break;
                    case "enabled": Enabled = bool.Parse(value); break;
                    case "level": Level = (Level)Enum.Parse(typeof(Level), value, true); break;
                }
            }
        }

        internal void Write(Level level, string session, string text)
        {
            if (!Enabled || level < Level) return;
            var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {level,-7} [{session}] {text}";
            lock (_lock)
            {
                try
                {
                    if (_fileName == null)
                    {
                        Console.Out.WriteLine(line);
                        return;
                    }
                    var folder = Path.GetDirectoryName(Path.GetFullPath(_fileName));
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(_fileName, line + Environment.NewLine);
                }
                catch (IOException ex)
                {
                    Console.Error.WriteLine("Log not written ({0}): {1}", ex.Message, line);
                }
            }
        }
    }

    public static class SiAuto
    {
        public static SmartInspect Si { get; } = new SmartInspect();
        public static Session Main { get; } = new Session(Si, "Main");
    }

    public class Session
    {
        private readonly SmartInspect _parent;

        public Session(SmartInspect parent, string name)
        {
            _parent = parent;
            Name = name;
        }

        public string Name { get; set; }

        private void Write(Level level, string text) => _parent.Write(level, Name, text);

        private static string Format(string format, object[] args) =>
            args == null || args.Length == 0 ? format : string.Format(format, args);

        public void EnterProcess(string name) => Write(Level.Message, "Enter process: " + name);
        public void LeaveProcess(string name) => Write(Level.Message, "Leave process: " + name);

        public void EnterMethod([CallerMemberName] string methodName = "") => Write(Level.Message, "Enter: " + methodName);
        public void LeaveMethod([CallerMemberName] string methodName = "") => Write(Level.Message, "Leave: " + methodName);
        public void EnterMethod(Level level, object instance, string methodName) => Write(level, $"Enter: {instance?.GetType().Name}.{methodName}");
        public void LeaveMethod(Level level, object instance, string methodName) => Write(level, $"Leave: {instance?.GetType().Name}.{methodName}");

        public void LogMessage(string format, params object[] args) => Write(Level.Message, Format(format, args));
        public void LogInfo(EventSource source, string text) => Write(Level.Message, $"{source}: {text}");
        public void LogError(string format, params object[] args) => Write(Level.Error, Format(format, args));
        public void LogSeparator() => Write(Level.Message, new string('-', 40));

        public void LogException(Exception ex) => Write(Level.Error, ex.ToString());
        public void LogException(string title, Exception ex) => Write(Level.Error, title + ": " + ex);
        public void LogException(Exception ex, string title) => Write(Level.Error, title + ": " + ex);

        public void LogString(string name, string value) => LogString(Level.Message, name, value);
        public void LogString(Level level, string name, string value) => Write(level, name + " = " + value);
        public void LogInt(string name, int value) => LogInt(Level.Message, name, value);
        public void LogInt(Level level, string name, int value) => Write(level, name + " = " + value);
        public void LogBool(Level level, string name, bool value) => Write(level, name + " = " + value);
        public void LogDateTime(string name, DateTime value) => Write(Level.Message, $"{name} = {value:O}");
        public void LogStringBuilder(Level level, string name, StringBuilder value) => Write(level, name + " = " + value);
        public void LogXml(Level level, string xml) => Write(level, xml);
        public void LogSource(Level level, string title, string source, SourceId id) => Write(level, $"{title} ({id}): {source}");
        public void WatchBool(string name, bool value) => Write(Level.Message, $"Watch: {name} = {value}");
    }

    /// <summary>Reloads the configuration file into the SmartInspect instance whenever the file changes.</summary>
    public class ConfigurationTimer
    {
        private readonly Timer _timer;
        private DateTime _lastWrite;

        public ConfigurationTimer(SmartInspect smartInspect, string fileName, int period)
        {
            _lastWrite = File.GetLastWriteTimeUtc(fileName);
            _timer = new Timer(_ =>
            {
                var lastWrite = File.GetLastWriteTimeUtc(fileName);
                if (lastWrite == _lastWrite) return;
                _lastWrite = lastWrite;
                try
                {
                    if (File.Exists(fileName)) smartInspect.LoadConnections(fileName);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("Log configuration not reloaded from {0}: {1}", fileName, ex.Message);
                }
            }, null, period, period);
        }
    }
}

namespace Gurock.SmartInspect.DebugTrace
{
    /// <summary>Forwards System.Diagnostics.Trace output to a session, one entry per line.</summary>
    public class SmartInspectTraceListener : TraceListener
    {
        private readonly Session _session;
        private readonly StringBuilder _pending = new StringBuilder();

        public SmartInspectTraceListener(Session session)
        {
            _session = session;
        }

        public override void Write(string message)
        {
            lock (_pending) _pending.Append(message);
        }

        public override void WriteLine(string message)
        {
            string line;
            lock (_pending)
            {
                line = _pending.Append(message).ToString();
                _pending.Clear();
            }
            _session.LogMessage(line);
        }
    }
}
