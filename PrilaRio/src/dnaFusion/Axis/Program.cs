/*
 * Starts the program for both the desktop app and the Windows service. It first sets up
 * SmartInspect logging, from a connections file if one exists or else a default rotating log file,
 * and routes System.Diagnostics.Trace output into it. It then sets process-wide HTTP defaults and
 * holds a machine-wide named mutex so that only one instance runs. In interactive mode,
 * command-line verbs can install or control the service and exit, and a running service stops the
 * desktop app from starting. The local cache is registered in TinyIoC before the mutex wait and
 * disposed in Main's finally block, just before LeaveProcess.
 */
using System;
using System.Configuration.Install;
using System.Linq;
using System.Security.AccessControl;
using System.ServiceProcess;
using System.Threading;
using System.Windows;
using CommandLine;
using Gurock.SmartInspect;
using Gurock.SmartInspect.DebugTrace;
using System.Security.Principal;
using PrilaRio.Interfaces;
using PrilaRio.LocalCache;
using System.IO;
using TinyIoC;

namespace PrilaRio.dnaFusion.Axis
{
    static class Program
    {
        private const string SI_PROCESS_NAME = "dnaFusion Axis";
        private const string MUTEX_NAME = "Global\\PrilaRio.Axis.Driver";
        private const string PRODUCT_FOLDER = "PrilaRio, Inc\\Axis";
        private const string PRODUCT_LOG_FOLDER = "PrilaRio, Inc\\Axis\\Log Files";
        private const string SI_FILE = "SmartInspect.sic";
        private const string LOG_FILE = "Axis.sil";
        private const string PRODUCT_NAME = "Axis";

        /// <summary>
        /// Held in a static field so the timer stays referenced for the whole life of the process.
        /// </summary>
        private static ConfigurationTimer _siConfigTimer;

        [STAThread]
        static void Main(string[] args)
        {
            // Logging is configured before the trace listener is added, because that listener's
            // Session writes through SiAuto.Si.
            SetupSi();
            
            SetupSiTrace();

            Gurock.SmartInspect.SiAuto.Main.EnterProcess(SI_PROCESS_NAME);

            try
            {
                // Connections per host are raised to 1000, idle connections close after 2000 ms,
                // and requests are sent without waiting for a 100-continue reply.
                System.Net.ServicePointManager.DefaultConnectionLimit = 1000;
                System.Net.ServicePointManager.MaxServicePointIdleTime = 2000;
                System.Net.ServicePointManager.Expect100Continue = false;
                // A server certificate is accepted only when the TLS check reports
                // SslPolicyErrors.None.
                System.Net.ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, policyErrors) => policyErrors == System.Net.Security.SslPolicyErrors.None;

                // Granting full control to the World SID lets processes under any account open
                // this Global mutex, so the service and a desktop session see the same one.
                var rule = new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), MutexRights.FullControl, AccessControlType.Allow);
                var mutexsecurity = new MutexSecurity();
                mutexsecurity.AddAccessRule(rule);

                bool isCreatedNew;
                // The mutex is created without owning it; ownership is taken only inside
                // IsMutexAvailable.
                using (
                    var mutex = new Mutex(false, MUTEX_NAME, out isCreatedNew, mutexsecurity))
                {
                    bool mutexAvailable = false;

                    try
                    {
                        if (Environment.UserInteractive)
                        {
                            if (CheckCommandLineParams(args))
                                return;

                            if (Service1.IsRunning())
                                return;

                            // The cache is registered before the mutex wait, so Main's finally
                            // disposes it even when another instance holds the mutex.
                            SetupCache(true);                                             

                            mutexAvailable = IsMutexAvailable(mutex);
                            if (!mutexAvailable)
                                return;

                            RunDesktop();
                        }
                        else
                        {
                            SetupCache(true);                            

                            mutexAvailable = IsMutexAvailable(mutex);
                            if (!mutexAvailable)
                                return;

                            ServiceBase[] ServicesToRun = new ServiceBase[] 
                            { 
                                new Service1()
                            };
                            ServiceBase.Run(ServicesToRun);
                        }
                    }
                    finally
                    {
                        // The mutex is released only when this thread owns it, which includes the
                        // abandoned case; releasing a mutex the thread does not own throws.
                        if (mutexAvailable)
                            mutex.ReleaseMutex();
                    }
                }
            }
            catch (Exception ex)
            {
                Gurock.SmartInspect.SiAuto.Main.LogException(ex);

                // A message box is shown only in interactive mode, because a service has no
                // desktop to show it on.
                if (Environment.UserInteractive)
                    ShowMessage(ex.Message);
            }
            finally 
            {
                ILocalCache cache;
                // TryResolve returns false when SetupCache never ran, for example when a
                // command-line verb handled the run or the service was already running.
                if (TinyIoCContainer.Current.TryResolve<ILocalCache>(out cache))
                    ((IDisposable)cache).Dispose();

                Gurock.SmartInspect.SiAuto.Main.LeaveProcess(SI_PROCESS_NAME);                
            }
        }

        // The desktop path's WPF lines stand in methods of their own: Mono has no WPF, and a method
        // that names a WPF type fails before its first line, so the service path never calls them.
        static void RunDesktop()
        {
            var app = new App();
            app.InitializeComponent();

            app.MainWindow = new Window1();
            app.MainWindow.Show();

            app.Run();
        }

        static void ShowMessage(string message)
        {
            MessageBox.Show(message);
        }

        static bool IsMutexAvailable(Mutex mutex)
        {
            try
            {             
                // Waits up to 5000 ms; false means another instance still holds the mutex.
                var ret = mutex.WaitOne(5000, false);

                if (!ret)
                    Gurock.SmartInspect.SiAuto.Main.LogMessage("Application is already running.");

                return ret;
            }
            catch (AbandonedMutexException)
            {
                // The previous owner ended without releasing the mutex; this thread now owns it,
                // so it counts as available.
                return true;
            }
        }

        static void SetupCache(bool useSiaqodb)
        {
            // The index and ignore settings for PriteTia.Status are set before SiaqodbCache is
            // built: Token and Controller are indexed and Event is ignored.
            if (useSiaqodb)
            {
                SiaqodbCache.AddIndex("Token", typeof(PriteTia.Status));
                SiaqodbCache.AddIndex("Controller", typeof(PriteTia.Status));
                SiaqodbCache.AddIgnore("Event", typeof(PriteTia.Status));
            }

            ILocalCache cache = useSiaqodb ? new SiaqodbCache() as ILocalCache : new MemCache() as ILocalCache;
            // The instance is registered as a single object, so every resolve returns this same
            // cache and Main disposes that one object.
            TinyIoCContainer.Current.Register<ILocalCache>(cache);
        }

        static void SetupSi()
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), PRODUCT_FOLDER);

            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            var sicFile = Path.Combine(folder, SI_FILE);
            // A SmartInspect.sic file in the product folder overrides the default logging setup.
            if (File.Exists(sicFile))
            {
                SiAuto.Si.LoadConnections(sicFile);             
            }
            else
            {
                var subFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), PRODUCT_LOG_FOLDER);

                if (!Directory.Exists(subFolder))
                    Directory.CreateDirectory(subFolder);

                var logFile = Path.Combine(subFolder, LOG_FILE);

                SiAuto.Si.AppName = PRODUCT_NAME;
                // The default log appends to Axis.sil synchronously, rotates daily and keeps at
                // most 7 parts.
                SiAuto.Si.Connections = string.Format("file(append=\"true\", " +
                                                    "filename=\"{0}\", " +
                                                    "async.enabled=false, " +
                                                    "maxparts=\"7\", " +
                                                    "maxsize=\"51200\", " +
                                                    "rotate=\"daily\")", logFile);
                SiAuto.Si.Level = Level.Debug;
                SiAuto.Si.Enabled = true;                
            }            

            // The timer is built with the .sic path even when that file does not exist yet, with a
            // 60000 ms period, so a file added or edited later can be picked up while the process
            // runs.
            _siConfigTimer = new ConfigurationTimer(SiAuto.Si, sicFile, 60000);

            Gurock.SmartInspect.SiAuto.Main.LogSeparator();             
        }

        static void SetupSiTrace()
        {
            // Prevents a second listener, and with it duplicate log lines, if setup runs again.
            if (System.Diagnostics.Trace.Listeners.OfType<SmartInspectTraceListener>().Any())
                return;

            System.Diagnostics.Trace.Listeners.Add(new SmartInspectTraceListener(new Session(SiAuto.Si, "TraceListener")));
        }

        private static bool CheckCommandLineParams(string[] args)
        {
            // Without arguments, Main goes on to start the desktop app.
            if (args == null || args.Length == 0)
                return false;

            var options = new CommandLineOptions();
            string invokedVerb = string.Empty;
            object invokedVerbInstance = null;

            var parser = new Parser(p =>
            {
                p.CaseSensitive = false;
                p.MutuallyExclusive = false;
                p.HelpWriter = Console.Error;
                p.ParsingCulture = System.Globalization.CultureInfo.InvariantCulture;
            });

            // On a parse failure the parser writes help to standard error, and false lets startup
            // go on.
            if (!parser.ParseArguments(
                args,
                options,
                (verb, subOptions) =>
                {
                    // The verb is lowercased so that, for example, "Start" matches the "start"
                    // case below.
                    invokedVerb = verb.ToLower();
                    invokedVerbInstance = subOptions;
                }))
            {
                return false;
            }

            try
            {
                // Each handled verb ends the process here: install verbs run the installer and
                // exit with 0, and control verbs start, stop or restart the named service with the
                // given timeout and exit with 0.
                if (invokedVerbInstance is IManagedInstaller)
                {
                    var managedInstaller = (IManagedInstaller)invokedVerbInstance;
                    ManagedInstallerClass.InstallHelper(managedInstaller.Parameters(true));
                    System.Environment.Exit(0);
                }
                else if (invokedVerbInstance is AutoConfigOptions)
                {                    
                    System.Environment.Exit(0);
                }
                else if (invokedVerbInstance is ControlSubOptions)
                {
                    var controlSubOptions = invokedVerbInstance as ControlSubOptions;

                    switch (invokedVerb)
                    {
                        case "start":                            
                            Service1.StartService(controlSubOptions.Name, controlSubOptions.Timeout);
                            System.Environment.Exit(0);
                            break;
                        case "stop":
                            Service1.StopService(controlSubOptions.Name, controlSubOptions.Timeout);
                            System.Environment.Exit(0);
                            break;
                        case "restart":
                            Service1.RestartService(controlSubOptions.Name, controlSubOptions.Timeout);
                            System.Environment.Exit(0);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                // Any failure while installing or controlling the service is printed, and the
                // process exits with code 1.
                System.Environment.Exit(1);
            }

            // Reached when the verb object matches none of the handled types or the control verb
            // is not start, stop or restart.
            return false;
        }
    }
}
