using Gurock.SmartInspect;

namespace PrilaRio.dnaFusion.Axis
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration.Install;
    using System.ServiceProcess;

    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        private System.ComponentModel.IContainer components;

        private ServiceInstaller serviceInstaller1;
        private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller1;

        public ProjectInstaller()
        {

            this.InitializeComponent();

            // This runs after InitializeComponent so that the UseUserAccount choice overrides the
            // LocalSystem account set there.
            this.serviceProcessInstaller1.Account = Service1.UseUserAccount ? ServiceAccount.User : ServiceAccount.LocalSystem;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.serviceInstaller1 = new System.ServiceProcess.ServiceInstaller();
            this.serviceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
            // 
            // serviceInstaller1
            // 
            this.serviceInstaller1.DelayedAutoStart = true;
            this.serviceInstaller1.Description = "dnaFusion Axis";
            this.serviceInstaller1.DisplayName = "dnaFusion Axis";
            this.serviceInstaller1.ServiceName = "PrilaRio.dnaFusion.Axis";
            this.serviceInstaller1.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // serviceProcessInstaller1
            // 
            this.serviceProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.serviceProcessInstaller1.Password = null;
            this.serviceProcessInstaller1.Username = null;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new Installer[] {
                                                         serviceInstaller1,
                                                         serviceProcessInstaller1});

        }
    }

    public class Service1 : ServiceBase
    {
        public const string _serviceName = "PrilaRio.dnaFusion.Axis";

        public static bool UseUserAccount;

        private AxisManager _manager;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="Service1"/> class.
        /// </summary>
        public Service1()
        {
            InitializeComponent();

            ServiceName = _serviceName;
        }

        /// <summary>
        /// When implemented in a derived class, executes when a Start command is sent to the service by the Service Control Manager (SCM) or when the operating system starts (for a service that starts automatically). Specifies actions to take when the service starts.
        /// </summary>
        /// <param name="args">Data passed by the start command.</param>
        protected override void OnStart(string[] args)
        {
            // A new manager is made on every start; OnStop disposes it and sets the field to null.
            _manager = new AxisManager();
            _manager.Start();
        }

        /// <summary>
        /// When implemented in a derived class, executes when a Stop command is sent to the service by the Service Control Manager (SCM). Specifies actions to take when a service stops running.
        /// </summary>
        protected override void OnStop()
        {
            // A stop without a completed start throws here, because the manager is null.
            _manager.Stop();
            _manager.Dispose();
            _manager = null;
        }

        /// <summary>
        /// Starts the specified service.
        /// </summary>
        /// <param name="serviceName">The service name.</param>
        /// <param name="timeoutMilliseconds">The timeout milliseconds.</param>
        public static void StartService(string serviceName, int timeoutMilliseconds)
        {
            // Both a missing service and a wait timeout are logged rather than thrown, so callers
            // cannot tell whether the start worked.
            var service = new System.ServiceProcess.ServiceController(serviceName);

            try
            {
                var timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                // The start is requested only when the service is fully stopped; a service in a
                // pending state is left alone.
                if (service.Status == System.ServiceProcess.ServiceControllerStatus.Stopped)
                {
                    service.Start();
                    service.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Running, timeout);
                }
            }
            catch (Exception exception)
            {
                SiAuto.Main.LogException(exception);
            }
        }

        /// <summary>
        /// Stops the specified service.
        /// </summary>
        /// <param name="serviceName">The service name.</param>
        /// <param name="timeoutMilliseconds">The timeout milliseconds.</param>
        public static void StopService(string serviceName, int timeoutMilliseconds)
        {
            var service = new System.ServiceProcess.ServiceController(serviceName);

            try
            {
                var timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                if (service.Status == System.ServiceProcess.ServiceControllerStatus.Running)
                {
                    service.Stop();
                    service.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped, timeout);
                }
            }
            catch (Exception exception)
            {
                SiAuto.Main.LogException(exception);
            }
        }

        /// <summary>
        /// Restarts the specified service.
        /// </summary>
        /// <param name="serviceName">The service name.</param>
        /// <param name="timeoutMilliseconds">The timeout milliseconds.</param>
        public static void RestartService(string serviceName, int timeoutMilliseconds)
        {
            var service = new System.ServiceProcess.ServiceController(serviceName);

            try
            {
                // One timeout budget covers both the stop and the start; the start gets what is
                // left after the stop. For example, 30000 ms with 12000 ms spent stopping leaves
                // 18000 ms to start.
                int tickCount1 = Environment.TickCount;
                var timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                if (service.Status == System.ServiceProcess.ServiceControllerStatus.Running)
                {
                    service.Stop();
                    service.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped, timeout);
                }

                int tickCount2 = Environment.TickCount;
                // If the stop uses more than the whole budget the remainder is negative, and
                // TimeSpan then holds a negative value for the wait.
                timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds - (tickCount2 - tickCount1));

                // The start is only attempted when the stop finished, or when the service was
                // already stopped.
                if (service.Status == System.ServiceProcess.ServiceControllerStatus.Stopped)
                {
                    service.Start();
                    service.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Running, timeout);
                }
            }
            catch (Exception exception)
            {
                SiAuto.Main.LogException(exception);
            }
        }

        /// <summary>
        /// Determines whether the service is running.
        /// </summary>
        /// <returns><c>true</c> if the service is running; otherwise, <c>false</c>.</returns>
        public static bool IsRunning()
        {
            try
            {
                var service = new System.ServiceProcess.ServiceController(_serviceName);

                // Any failure to query the service, such as it not being installed, is reported as
                // not running.
                return service.Status == System.ServiceProcess.ServiceControllerStatus.Running;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Changes the service to use a different user account.
        /// </summary>
        /// <param name="serviceName">The service name.</param>
        /// <param name="startName">The account name (can be "NT AUTHORITY\NetworkService" or "LocalSystem").</param>
        /// <param name="startPassword">The account password (required for user accounts).</param>
        /// <returns>Error code (0 for success).</returns>
        public static int ChangeServiceInfo(string serviceName, string startName, string startPassword)
        {
            System.Management.ManagementPath managementPath = new System.Management.ManagementPath(string.Format("Win32_Service.Name='{0}'", serviceName));

            using (var managementObject = new System.Management.ManagementObject(managementPath))
            {
                System.Management.ManagementBaseObject methodParameters = managementObject.GetMethodParameters("Change");

                methodParameters["StartName"] = startName;

                // The built-in accounts are given an empty password and any supplied password is
                // ignored; other accounts use the given password.
                if (startName == "LocalSystem" || startName == "NT AUTHORITY\\NetworkService")
                {
                    methodParameters["StartPassword"] = string.Empty;
                }
                else
                {
                    methodParameters["StartPassword"] = startPassword;
                }

                // The WMI Change method returns its status in ReturnValue, where 0 means success;
                // -1 means no result object came back.
                System.Management.ManagementBaseObject result = managementObject.InvokeMethod("Change", methodParameters, null);

                if (result != null)
                {
                    return Convert.ToInt32(result.Properties["ReturnValue"].Value);
                }
            }

            return -1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// The service name set here is overwritten by _serviceName in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ServiceName = "Service1";
        }
    }
}
