// Stands in for the Topshelf service host (not served). Only the members the parts call. Run hosts
// the configured service in the console: it builds and starts the service, waits for Ctrl+C or the
// end of standard input, stops the service and returns. Topshelf's install/uninstall/start/stop verbs
// need Windows' service manager, which is not here: a verb is refused.
using System;
using System.Threading;

namespace Topshelf
{
    public static class HostFactory
    {
        public static void Run(Action<HostConfigurator> configure)
        {
            var host = new HostConfigurator();
            configure(host);
            var args = Environment.GetCommandLineArgs();
            if (args.Length > 1)
            {
                Console.Error.WriteLine("{0}: only the console run is supported here; '{1}' needs the Windows service manager.", host.ServiceName, args[1]);
                Environment.ExitCode = 1;
                return;
            }
            host.RunInConsole();
        }
    }

    public class HostConfigurator
    {
        private Action<string> _start;
        private Action _stop;

        internal string ServiceName { get; private set; }
        internal string DisplayName { get; private set; }

        public void Service<T>(Action<ServiceConfigurator<T>> configure) where T : class
        {
            var service = new ServiceConfigurator<T>();
            configure(service);
            T instance = null;
            _start = name => service.Started(instance = service.Construct(name));
            _stop = () => service.Stopped(instance);
        }

        /// <summary>Asks for the account at install time; a console run has no install.</summary>
        public void RunAsPrompt()
        {
        }

        public void SetDescription(string description)
        {
        }

        public void SetDisplayName(string displayName) => DisplayName = displayName;

        public void SetServiceName(string serviceName) => ServiceName = serviceName;

        internal void RunInConsole()
        {
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            var input = new Thread(() =>
            {
                while (Console.In.ReadLine() != null)
                {
                }
                stop.Set();
            }) { IsBackground = true };

            Console.WriteLine("{0} ({1}): starting", DisplayName, ServiceName);
            _start(ServiceName);
            Console.WriteLine("{0}: running; press Ctrl+C or end the input to stop", DisplayName);
            input.Start();
            stop.WaitOne();
            Console.WriteLine("{0}: stopping", DisplayName);
            _stop();
            Console.WriteLine("{0}: stopped", DisplayName);
        }
    }

    public class ServiceConfigurator<T> where T : class
    {
        internal Func<string, T> Construct { get; private set; }
        internal Action<T> Started { get; private set; }
        internal Action<T> Stopped { get; private set; }

        public void ConstructUsing(Func<string, T> factory) => Construct = factory;

        public void WhenStarted(Action<T> start) => Started = start;

        public void WhenStopped(Action<T> stop) => Stopped = stop;
    }
}
