using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DoorControllerStandIn;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PrilaRio.dnaFusion.Axis.Tests
{
    /// <summary>
    /// A child process (a stand-in, or the driver under mono-service) whose output lines are kept.
    /// </summary>
    internal sealed class ChildProcess : IDisposable
    {
        private readonly Process _process;
        private readonly ConcurrentQueue<string> _lines = new ConcurrentQueue<string>();

        public ChildProcess(string fileName, string arguments, string workingDirectory, string registry = null)
        {
            var start = new ProcessStartInfo(fileName, arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = workingDirectory
            };
            if (registry != null)
                start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            _process = Process.Start(start);
            _process.OutputDataReceived += (s, e) => { if (e.Data != null) _lines.Enqueue(e.Data); };
            _process.ErrorDataReceived += (s, e) => { if (e.Data != null) _lines.Enqueue(e.Data); };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
        }

        public IEnumerable<string> Lines => _lines;

        public int Id => _process.Id;

        public bool HasExited => _process.HasExited;

        public void WriteLine(string line) => _process.StandardInput.WriteLine(line);

        /// <summary>
        /// Asks the process to end (SIGTERM: mono-service stops the service) and waits.
        /// </summary>
        public bool Terminate(int milliseconds = 15000)
        {
            if (_process.HasExited)
                return true;
            Process.Start("kill", _process.Id.ToString())?.WaitForExit();
            return _process.WaitForExit(milliseconds);
        }

        public void Dispose()
        {
            try
            {
                if (!_process.HasExited)
                {
                    _process.Kill();
                    _process.WaitForExit(5000);
                }
            }
            catch (InvalidOperationException)
            {
            }
            _process.Dispose();
        }
    }

    /// <summary>
    /// A run of the driver as the README starts it: a folder with the site database (one controller,
    /// pointing at a door-controller stand-in started for the run) and the queues, and
    /// `mono-service --no-daemon PrilaRio.dnaFusion.Axis.exe` working in it.
    /// </summary>
    internal sealed class DriverRun : IDisposable
    {
        public const string User = "root";
        public const string Password = "pass";

        // CodeBase: the runner may run a shadow copy of this assembly, away from the driver's files.
        internal static readonly string Output = Path.GetDirectoryName(new Uri(typeof(DriverRun).Assembly.CodeBase).LocalPath);

        public DriverRun()
        {
            Folder = Path.Combine(Path.GetTempPath(), "axis-driver-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Port = FreePort();
            DoorController = new Server(Port, new DeviceState { Username = User, Password = Password }, null, null);
            DoorController.Start();

            Controller = Guid.NewGuid();
            // The controller, its door (reader, lock, exit button) with an access level that keycard 5 has,
            // an office-hours schedule and the panel type's default IO profile.
            // The IO points are named by their port number, as events name them.
            Guid strike = Guid.NewGuid(), rex = Guid.NewGuid(), level = Guid.NewGuid();
            File.WriteAllText(Path.Combine(Folder, "DNAFusion.json"), $@"{{
  ""dboAxisControllers"": [ {{ ""UniqueKey"": ""{Controller}"", ""ID"": 7, ""Name"": ""Front door"", ""Address"": ""http://127.0.0.1:{Port}/"",
      ""Username"": ""{User}"", ""Password"": ""{Password}"", ""PanelType"": 1, ""TimeZone"": ""CET-1CEST"", ""DaylightSavings"": true,
      ""TimeSetBy"": 2, ""TimeServer"": ""127.0.0.9"", ""Peripherals"": [ {{ ""UniqueKey"": ""{Reader}"", ""Name"": ""1"" }},
      {{ ""UniqueKey"": ""{strike}"", ""Name"": ""2"" }}, {{ ""UniqueKey"": ""{rex}"", ""Name"": ""3"" }} ] }} ],
  ""dboAxisDoors"": [ {{ ""UniqueKey"": ""{Door}"", ""Controller"": ""{Controller}"", ""Name"": ""Main"", ""Reader"": ""{Reader}"",
      ""Strike"": ""{strike}"", ""Rex"": ""{rex}"", ""AccessLevels"": [ {{ ""LevelKey"": ""{level}"" }} ] }} ],
  ""dboKeycards"": [ {{ ""KeycardID"": 5, ""KeyNumber"": ""1234"" }}, {{ ""KeycardID"": 6, ""KeyNumber"": ""99"" }} ],
  ""dboAxisLevelsCredentials"": [ {{ ""LevelKey"": ""{level}"", ""KeycardID"": 5 }} ],
  ""dboTimeSchedules"": [ {{ ""TimeScheduleID"": 1, ""StartTime"": ""0800"", ""EndTime"": ""1700"", ""Days"": ""MO,TU,WE,TH,FR"", ""Mode"": 2, ""Description"": ""Office hours"" }} ],
  ""IoCardProfiles"": [ {{ ""ProfileName"": ""A1001 default"", ""PanelType"": 1, ""Assignments"": [ {{ ""IoName"": ""IO1"", ""IoMode"": ""output"" }} ] }} ]
}}");
        }

        public Guid Door { get; } = Guid.NewGuid();

        /// <summary>The door's reader, on IO port 1.</summary>
        public Guid Reader { get; } = Guid.NewGuid();

        /// <summary>Changes the site database.</summary>
        public void EditDatabase(Action<JObject> edit)
        {
            var database = JObject.Parse(File.ReadAllText(Database));
            edit(database);
            File.WriteAllText(Database, database.ToString());
        }

        public string Database => Path.Combine(Folder, "DNAFusion.json");

        public string Folder { get; }

        public int Port { get; }

        public Guid Controller { get; }

        /// <summary>
        /// The door-controller stand-in, in this process.
        /// </summary>
        public Server DoorController { get; }

        public ChildProcess Driver { get; private set; }

        public string ControllerQueue => Path.Combine(Folder, "queues", "controller." + Controller);

        /// <summary>
        /// The driver's log (Program.SetupSi's file log: the shared documents folder is "" under Mono,
        /// so its folder lies in the working folder).
        /// </summary>
        public string Log
        {
            get
            {
                var file = Directory.GetFiles(Folder, "Axis.sil", SearchOption.AllDirectories).FirstOrDefault();
                if (file == null)
                    return "";
                using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                using (var reader = new StreamReader(stream))
                    return reader.ReadToEnd();
            }
        }

        /// <param name="registry">the Mono registry folder the driver reads (MONO_REGISTRY_PATH), if any</param>
        public void StartDriver(string registry = null)
        {
            Driver = new ChildProcess("mono-service", $"--no-daemon -l:\"{Path.Combine(Folder, "driver.lock")}\" -d:\"{Folder}\" \"{Path.Combine(Output, "PrilaRio.dnaFusion.Axis.exe")}\"", Folder, registry);
        }

        /// <summary>
        /// The items (JSON) of the messages on a queue folder the driver writes (status, events).
        /// </summary>
        public IEnumerable<JToken> Items(string queue)
        {
            var folder = Path.Combine(Folder, "queues", queue);
            if (!Directory.Exists(folder))
                return Enumerable.Empty<JToken>();
            return Directory.GetFiles(folder, "*.json").OrderBy(p => Path.GetFileName(p), StringComparer.Ordinal)
                .SelectMany(p => JObject.Parse(File.ReadAllText(p))["Params"] is JArray items ? items.Children() : Enumerable.Empty<JToken>())
                .ToArray();
        }

        public IEnumerable<JToken> Events => Items("events");

        public IEnumerable<JToken> Statuses => Items("status");

        /// <summary>The last panel status the site server got says online.</summary>
        public bool Online => (bool)Statuses.Last(s => s["Online"] != null)["Online"];

        public static void WaitFor(Func<bool> condition, string failure, int seconds = 30)
        {
            var deadline = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.UtcNow > deadline)
                    Assert.Fail(failure);
                Thread.Sleep(50);
            }
        }

        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            Driver?.Dispose();
            DoorController.Stop();
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
