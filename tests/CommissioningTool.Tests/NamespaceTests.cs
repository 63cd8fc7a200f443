using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Commissioning_Tool;
using ReaderStandIn;
using Xunit;

namespace CommissioningTool.Tests
{
    /// <summary>
    /// Discover Units and Configure Network Only broadcast on every adapter that is up, so they run
    /// only inside network namespaces made here: the tool (NamespaceChild, started with "ip netns
    /// exec") in one with 10.250.0.1/24, the reader stand-in in the other with 10.250.0.2/24, joined
    /// by a veth pair. Without root or ip(8) the test is skipped rather than broadcast outside.
    /// </summary>
    public class NamespaceTests
    {
        static Process Start(string arguments)
        {
            var start = new ProcessStartInfo("ip", arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            return Process.Start(start);
        }

        /// <summary>
        /// Returns ip's exit code with stdout followed by stderr in output, or -1 after killing a
        /// command that outlived the timeout.
        /// </summary>
        static int Run(string arguments, out string output, int timeout = 10000)
        {
            using (var process = Start(arguments))
            {
                // Stderr is read in the background while stdout is read to its end, so a child
                // blocked on a full stderr pipe cannot stall this read.
                var error = process.StandardError.ReadToEndAsync();
                output = process.StandardOutput.ReadToEnd();
                if (!process.WaitForExit(timeout))
                {
                    process.Kill();
                    return -1;
                }
                // Only read after the exit, so the stderr text is complete.
                output += error.Result;
                return process.ExitCode;
            }
        }

        static void Stop(Process process)
        {
            try
            {
                if (process != null && !process.HasExited)
                {
                    process.Kill();
                }
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // it ended meanwhile
            }
        }

        public NamespaceTests()
        {
            UiFixture.EnsureDisplay();  // the child inherits it
        }

        [Fact]
        public void DiscoverAndConfigureNetworkOnlyBroadcastInsideNamespaces()
        {
            string output = "not root";
            // Names carry this process id, so two runs on one host make different namespaces; for
            // id 4321 they are "ct004t4321" and "ct004r4321".
            string tool = "ct004t" + Process.GetCurrentProcess().Id, device = "ct004r" + Process.GetCurrentProcess().Id;
            // When not root, Run is skipped by the short circuit and the message shows "not root".
            // Returning without an assertion lets the test pass.
            if (Environment.UserName != "root" || Run("netns add " + tool, out output) != 0)
            {
                Console.WriteLine("skipped: no network namespace can be made here (" + output.Trim() + ")");
                return;
            }
            Process reader = null;
            try
            {
                foreach (string command in new[]
                {
                    "netns add " + device, "-n " + device + " link set lo up", "-n " + tool + " link set lo up",
                    "-n " + tool + " link add v0 type veth peer name v1 netns " + device,
                    "-n " + tool + " addr add 10.250.0.1/24 dev v0", "-n " + device + " addr add 10.250.0.2/24 dev v1",
                    "-n " + tool + " link set v0 up", "-n " + device + " link set v1 up"
                })
                {
                    // A failing step reports the command together with ip's output.
                    Assert.True(Run(command, out output) == 0, command + ": " + output);
                }
                // Both exes are taken from the folder this assembly was loaded from.
                string folder = Path.GetDirectoryName(new Uri(typeof(NamespaceTests).Assembly.CodeBase).LocalPath);
                // The MAC given here is the one the child must report as discovered, in dashed
                // form.
                reader = Start("netns exec " + device + " mono \"" + Path.Combine(folder, "ReaderStandIn.exe")
                    + "\" --ip 10.250.0.2 --broadcast 10.250.0.255 --mac 00:18:C8:00:00:05");
                var readerOutput = reader.StandardOutput.ReadLineAsync();
                Assert.True(readerOutput.Wait(10000), "reader stand-in started");
                var readerLog = reader.StandardOutput.ReadToEndAsync();

                // The 60 s limit is above the child's own 50 s wait for its UI thread.
                int code = Run("netns exec " + tool + " mono --debug \"" + Path.Combine(folder, "CommissioningTool.Tests.exe") + "\" netns", out output, 60000);
                Stop(reader);
                Assert.True(readerLog.Wait(5000));
                // Any failing assertion below then shows both sides' output.
                output += "\nreader stand-in:\n" + readerOutput.Result + "\n" + readerLog.Result;
                Assert.True(code == 0, output);
                Assert.Contains("discovered: 00-18-C8-00-00-05 RC03 configurable True", output);
                Assert.Contains("read back: static IP 10.250.0.7, DHCP False", output);
                Assert.Contains("FC IP-SETUP from 10.250.0.1:30718: static IP 10.250.0.7/16, gateway 10.250.0.1, DHCP off", output);
            }
            finally
            {
                // Stop is harmless on null or on a process that has already ended. The delete
                // results are ignored.
                Stop(reader);
                Run("netns del " + tool, out output);
                Run("netns del " + device, out output);
            }
        }
    }

    /// <summary>
    /// The tool's part, in a child process inside the tool's namespace: the main window; Discover
    /// Units, then Configure Network Only with a static address, then the reader's settings are
    /// read back.
    /// </summary>
    public static class NamespaceChild
    {
        /// <summary>
        /// Returns 2 on wrong arguments. On the normal path, the process ends through
        /// Environment.Exit with the result of Drive, so the final return 1 is reached only when
        /// that never happens in time.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length != 1 || args[0] != "netns")
            {
                Console.Error.WriteLine("run by NamespaceTests inside a network namespace");
                return 2;
            }
            // The form gets its own STA thread, because Windows Forms needs a single-threaded
            // apartment for its windows.
            var thread = new Thread(() =>
            {
                var main = new Main();
                main.Shown += (sender, e) =>
                {
                    int result = 1;
                    try
                    {
                        // An exception is printed and leaves the result at 1.
                        result = Drive(main);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                    // the main window keeps receiving until the process ends
                    Environment.Exit(result);
                };
                Application.Run(main);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(50000))
            {
                Console.WriteLine("timed out");
            }
            return 1;
        }

        /// <summary>
        /// Drive runs inside the Shown handler on the UI thread, so the form's pending messages are
        /// handled only through DoEvents here. The condition is checked once more after the
        /// deadline; Pump(() =&gt; false, 300) just pumps for 300 ms.
        /// </summary>
        static bool Pump(Func<bool> condition, int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>
        /// Finds the reader's row by its IP in sub-item 3 and takes its ReaderController from the
        /// Tag of sub-item 5. A non-null remoteHostName is the sign that its settings have arrived.
        /// It then checks the row, fills in the static address, mask and gateway, and runs the
        /// Configure Network Only handler. Sub-item 4 must read "Yes" for a result of 0.
        /// </summary>
        static int Drive(Main main)
        {
            var list = Private.Get<ListView>(main, "lvDiscoverList");
            Private.Handler(main, "btnDiscover_Click");
            Func<ListViewItem> row = () => list.Items.Cast<ListViewItem>().FirstOrDefault(item => item.SubItems[3].Text == "10.250.0.2");
            if (!Pump(() => row() != null, 5000))
            {
                Console.WriteLine("discover: no reader listed");
                return 1;
            }
            var controller = (ReaderController)row().SubItems[5].Tag;
            Console.WriteLine("discovered: " + row().SubItems[1].Text + " " + row().SubItems[2].Text + " configurable " + controller.isConfigurable);
            if (!Pump(() => controller.remoteHostName != null, 5000))
            {
                Console.WriteLine("settings not gathered");
                return 1;
            }

            row().Checked = true;
            Private.Get<RadioButton>(main, "rbtnStatic").Checked = true;
            Private.Get<TextBox>(main, "txtIPAddress").Text = "10.250.0.7";
            Private.Get<TextBox>(main, "txtSubnet").Text = "255.255.0.0";
            Private.Get<TextBox>(main, "txtGateway").Text = "10.250.0.1";
            Private.Handler(main, "btnSetNetworking_Click");
            Console.WriteLine("configure network only: " + row().SubItems[4].Text);

            // the reader takes the broadcast and the query on separate sockets, so ask until it has
            var watch = Stopwatch.StartNew();
            // After 5 s the loop stops even without a match; the read-back line then shows the old
            // value, and the parent's assertion fails.
            do
            {
                controller.GatherReaderInfo();
                Pump(() => false, 300);
            }
            while (controller.staticIPFallback != "10.250.0.7" && watch.ElapsedMilliseconds < 5000);
            Console.WriteLine("read back: static IP " + controller.staticIPFallback + ", DHCP " + controller.dhcpEnabled);
            return row().SubItems[4].Text == "Yes" ? 0 : 1;
        }
    }
}
