/*
 * Runs KoneService.exe end to end as a child process under script, which gives it a
 * pseudo-terminal. Each run gets a fresh temp folder holding the exe, its DLLs and, when given, a
 * DNAFusion.json built from setting rows. ServiceRun gathers every output line under a lock and
 * wakes waiters. Tests wait for log lines, check the "Name: value" lines the service logs, and
 * stop it with Ctrl+C through the terminal, or kill it on dispose.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace KoneService.Tests
{
    /// <summary>
    /// Runs KoneService.exe as it is started by hand: at a terminal (script gives it one, of type xterm), from a folder
    /// holding the exe and DNAFusion.json, the database its settings name (Topshelf makes the exe's folder
    /// the current folder); the log is read from the terminal.
    /// </summary>
    public class KoneServiceTests
    {
        /// <summary>
        /// The logged values when no stored row applies, one "Name: value" per part.
        /// </summary>
        private const string Defaults = "AutoHeartBeats: True|HeartBeatWarnings: True|HeartBeatFreqMs: 6000|KGC HeartBeat Seconds: 8|KGC HeartBeat Disconnect Seconds: 16";

        /// <summary>
        /// E.g. Row("HeartBeatFreqMs", 200) gives
        /// {"KeyName":"KONE","SettingName":"HeartBeatFreqMs","ValueSetting1":200}.
        /// </summary>
        private static string Row(string name, int value, string key = "KONE") =>
            $"{{\"KeyName\":\"{key}\",\"SettingName\":\"{name}\",\"ValueSetting1\":{value}}}";

        [Fact]
        public void Start_AppliesStoredSettings_KeepsDefaultsForMissingRows_AndStartsTheLink()
        {
            // AutoHeartBeat 1 turns on and HeartBeatWarnings 0 turns off, while the disconnect
            // seconds have no row and stay at 16.
            using (var service = ServiceRun.Start(Row("AutoHeartBeat", 1), Row("HeartBeatWarnings", 0), Row("HeartBeatFreqMs", 200), Row("KgcHeartBeatSeconds", 5)))
            {
                service.WaitFor("KONE heartbeat (every 200 ms");
                // A second heartbeat line shows that the 200 ms heartbeat repeats.
                service.WaitFor("KONE heartbeat (every 200 ms", 2);
                service.AssertSettings("AutoHeartBeats: True|HeartBeatWarnings: False|HeartBeatFreqMs: 200|KGC HeartBeat Seconds: 5|KGC HeartBeat Disconnect Seconds: 16");
            }
        }

        [Fact]
        public void Start_WithUnreadableDatabase_LogsTheFailure_AndGoesOnWithDefaults()
        {
            // The file exists but is not JSON.
            using (var service = ServiceRun.Start("{ not json"))
            {
                service.WaitFor("KONE link started");
                Assert.Contains(service.Lines, line => line.Contains("Error") && line.Contains("Opening DB Acquiring Settings"));
                service.AssertSettings(Defaults);
            }
        }

        [Fact]
        public void CtrlC_StopsTheLinkAndTheService()
        {
            using (var service = ServiceRun.Start(Row("HeartBeatFreqMs", 100)))
            {
                service.WaitFor("KONE heartbeat");
                Assert.True(service.PressCtrlCAndWaitForExit(), "the service did not exit after Ctrl+C");
                Assert.Equal(0, service.ExitCode);
                var lines = service.Lines.ToList();
                var stopped = lines.FindIndex(line => line.Contains("KONE link stopped"));
                Assert.True(stopped >= 0, "the link was not stopped");
                // After the stop line no heartbeat may be logged.
                Assert.DoesNotContain(lines.Skip(stopped), line => line.Contains("KONE heartbeat"));
            }
        }

        [Theory]
        // Only a stored 1 turns a flag on.
        [InlineData("{\"DNASettings\":[" + "{\"KeyName\":\"KONE\",\"SettingName\":\"AutoHeartBeat\",\"ValueSetting1\":2}," + "{\"KeyName\":\"KONE\",\"SettingName\":\"HeartBeatWarnings\",\"ValueSetting1\":-1}]}",
            "AutoHeartBeats: False|HeartBeatWarnings: False|HeartBeatFreqMs: 6000")]
        // Numbers are used as stored, with no range check.
        [InlineData("{\"DNASettings\":[" + "{\"KeyName\":\"KONE\",\"SettingName\":\"HeartBeatFreqMs\",\"ValueSetting1\":0}," + "{\"KeyName\":\"KONE\",\"SettingName\":\"KgcHeartBeatDisconnectSeconds\",\"ValueSetting1\":-3}]}",
            "AutoHeartBeats: True|HeartBeatFreqMs: 0|KGC HeartBeat Seconds: 8|KGC HeartBeat Disconnect Seconds: -3")]
        // Rows under another key do not count; of two matching rows the first wins.
        [InlineData("{\"DNASettings\":[" + "{\"KeyName\":\"OTHER\",\"SettingName\":\"AutoHeartBeat\",\"ValueSetting1\":0}," + "{\"KeyName\":\"KONE\",\"SettingName\":\"KgcHeartBeatSeconds\",\"ValueSetting1\":3}," + "{\"KeyName\":\"KONE\",\"SettingName\":\"KgcHeartBeatSeconds\",\"ValueSetting1\":4}]}",
            "AutoHeartBeats: True|KGC HeartBeat Seconds: 3")]
        // No database file: every default stays.
        [InlineData(null, Defaults)]
        public void Start_SettingsRules(string database, string expected)
        {
            // A null database writes no file at all.
            using (var service = ServiceRun.Start(database))
            {
                service.WaitFor("KONE link started");
                service.AssertSettings(expected);
            }
        }

        private sealed class ServiceRun : IDisposable
        {
            /// <summary>
            /// Shared by WaitFor and by the wait after Ctrl+C.
            /// </summary>
            private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);
            private readonly List<string> _lines = new List<string>();
            /// <summary>
            /// A fresh folder per run, so runs do not share a database or binaries.
            /// </summary>
            private readonly string _folder = Path.Combine(Path.GetTempPath(), "KoneServiceTests-" + Guid.NewGuid().ToString("N"));
            private Process _process;

            public IEnumerable<string> Lines
            {
                // Handlers add lines from other threads, so a snapshot is copied under the lock.
                get { lock (_lines) return _lines.ToArray(); }
            }

            public int ExitCode => _process.ExitCode;

            /// <summary>
            /// No rows gives null, which means no database file. A call with a single string
            /// argument binds to the string overload below instead, so that string is the whole
            /// file.
            /// </summary>
            public static ServiceRun Start(params string[] rows) =>
                Start(rows.Length == 0 ? null : "{\"DNASettings\":[" + string.Join(",", rows) + "]}");

            public static ServiceRun Start(string database)
            {
                var run = new ServiceRun();
                Directory.CreateDirectory(run._folder);
                // Copies every DLL and each file starting with "KoneService.exe" from the test's
                // output folder.
                foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory).Where(f => f.EndsWith(".dll") || Path.GetFileName(f).StartsWith("KoneService.exe")))
                    File.Copy(file, Path.Combine(run._folder, Path.GetFileName(file)));
                if (database != null) File.WriteAllText(Path.Combine(run._folder, "DNAFusion.json"), database);
                run._process = new Process
                {
                    StartInfo = new ProcessStartInfo("script", "-qefc \"exec mono KoneService.exe\" /dev/null")
                    {
                        WorkingDirectory = run._folder,
                        UseShellExecute = false,
                        RedirectStandardInput = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true
                    }
                };
                // A terminal's own type: Mono takes Ctrl+C from a terminal it knows, not from a "dumb" one.
                run._process.StartInfo.EnvironmentVariables["TERM"] = "xterm";
                // A null line marks the end of a stream. The terminal's trailing carriage return
                // is removed, and PulseAll wakes any WaitFor blocked on the list.
                DataReceivedEventHandler collect = (sender, e) =>
                {
                    if (e.Data == null) return;
                    lock (run._lines)
                    {
                        run._lines.Add(e.Data.TrimEnd('\r'));
                        Monitor.PulseAll(run._lines);
                    }
                };
                run._process.OutputDataReceived += collect;
                run._process.ErrorDataReceived += collect;
                run._process.Start();
                run._process.BeginOutputReadLine();
                run._process.BeginErrorReadLine();
                return run;
            }

            /// <summary>
            /// Blocks until at least count lines contain text. Monitor.Wait releases the lock while
            /// waiting; after 20 s the test fails with the whole log.
            /// </summary>
            public void WaitFor(string text, int count = 1)
            {
                var deadline = DateTime.UtcNow + Timeout;
                lock (_lines)
                {
                    while (_lines.Count(line => line.Contains(text)) < count)
                    {
                        var left = deadline - DateTime.UtcNow;
                        Assert.True(left > TimeSpan.Zero, $"no log line with '{text}' in:\n{string.Join("\n", _lines)}");
                        Monitor.Wait(_lines, left);
                    }
                }
            }

            /// <summary>Each "Name: value" must be a logged line of the values in effect.</summary>
            public void AssertSettings(string expected)
            {
                // Every part must be the end of some line, after "] ", e.g. "] HeartBeatFreqMs:
                // 200".
                var lines = Lines.ToList();
                foreach (var setting in expected.Split('|'))
                    Assert.Contains(lines, line => line.EndsWith("] " + setting));
            }

            public bool PressCtrlCAndWaitForExit()
            {
                // Written to the terminal, the 0x03 byte becomes an interrupt for the service.
                _process.StandardInput.Write('\u0003');
                _process.StandardInput.Flush();
                var exited = _process.WaitForExit((int)Timeout.TotalMilliseconds);
                // The untimed wait also lets the redirected output finish, so Lines holds the last
                // log lines.
                if (exited) _process.WaitForExit();
                return exited;
            }

            public void Dispose()
            {
                try
                {
                    // Tries Ctrl+C first and kills only if the service does not exit.
                    // InvalidOperationException is swallowed.
                    if (!_process.HasExited && !PressCtrlCAndWaitForExit()) _process.Kill();
                }
                catch (InvalidOperationException)
                {
                }
                _process.Dispose();
                // The folder is removed only after the process has been disposed.
                Directory.Delete(_folder, true);
            }
        }
    }
}
