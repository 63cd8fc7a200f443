using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ReaderStandIn;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CommissioningTool.Tests
{
    static class Private
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Flags).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Flags).Invoke(target, args);
        }

        /// <summary>Runs a form's event handler as a click or change would.</summary>
        public static void Handler(object form, string method)
        {
            Call(form, method, form, EventArgs.Empty);
        }
    }

    static class StandIns
    {
        static int next = 10 + Process.GetCurrentProcess().Id % 200;

        /// <summary>A loopback address of its own for each stand-in (127.0.0.10 and up).</summary>
        public static string NextAddress()
        {
            return "127.0.0." + Interlocked.Increment(ref next);
        }

        public static Reader StartReader(string mac, string model, out string address, ushort serverPort = 0)
        {
            address = NextAddress();
            var options = new ReaderOptions
            {
                Address = IPAddress.Parse(address),
                Mac = Array.ConvertAll(mac.Split(':'), part => Convert.ToByte(part, 16)),
                Model = model,
                ServerPort = serverPort == 0 ? FreePort() : serverPort,
                RestartSeconds = 0
            };
            var reader = new Reader(options, null);
            reader.Start();
            return reader;
        }

        /// <summary>A free base port with the two ports above it free as well (doors 2 and 3).</summary>
        public static ushort FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return (ushort)(port > 65000 ? port - 10 : port);
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                if (condition())
                {
                    return true;
                }
                Thread.Sleep(25);
            }
            return condition();
        }
    }

    /// <summary>
    /// One UI thread running the tool's main form for all form tests (under the display of the
    /// run, or an Xvfb started here when none is set).
    /// </summary>
    public sealed class UiFixture : IDisposable
    {
        public Commissioning_Tool.Main Main;
        Thread uiThread;

        public UiFixture()
        {
            EnsureDisplay();
            var ready = new ManualResetEvent(false);
            uiThread = new Thread(() =>
            {
                Main = new Commissioning_Tool.Main();
                Main.Shown += (sender, e) => ready.Set();
                Application.Run(Main);
            });
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.IsBackground = true;
            uiThread.Start();
            if (!ready.WaitOne(30000))
            {
                throw new TimeoutException("the main form did not open");
            }
        }

        public T Ui<T>(Func<T> body)
        {
            return (T)Main.Invoke(body);
        }

        public void Ui(Action body)
        {
            Main.Invoke(body);
        }

        public bool WaitUi(Func<bool> condition, int milliseconds)
        {
            return StandIns.WaitFor(() => Ui(condition), milliseconds);
        }

        /// <summary>
        /// Starts an Xvfb when no display is set; a watcher ends it once this process has ended, so
        /// that no form loses its display while the run is still going.
        /// </summary>
        public static void EnsureDisplay()
        {
            lock (typeof(UiFixture))
            {
                if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
                {
                    return;
                }
                int display = 150 + Process.GetCurrentProcess().Id % 100;
                while (File.Exists("/tmp/.X11-unix/X" + display))
                {
                    display++;
                }
                string script = "Xvfb :" + display + " -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 & x=$!; "
                    + "while kill -0 " + Process.GetCurrentProcess().Id + " 2>/dev/null; do sleep 1; done; kill $x";
                Process.Start(new ProcessStartInfo("sh", "-c \"" + script + "\"") { UseShellExecute = false });
                StandIns.WaitFor(() => File.Exists("/tmp/.X11-unix/X" + display), 10000);
                Environment.SetEnvironmentVariable("DISPLAY", ":" + display);
            }
        }

        public void Dispose()
        {
            Ui(() => Main.Close());
            uiThread.Join(5000);
        }
    }
}
