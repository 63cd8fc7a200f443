using System;
using System.Threading;
using System.Threading.Tasks;
using Gurock.SmartInspect;
using PrilaRio.dnaFusion;

namespace PriteTia.Models
{
    /// <summary>The event viewer's log: what the driver reports about a panel.</summary>
    public static class EventViewerModel
    {
        /// <summary>Logs the text; a line that is not important is logged at debug level.</summary>
        public static void LogInformation(string message, bool important = true)
        {
            SiAuto.Main.LogString(important ? Level.Message : Level.Debug, nameof(EventViewerModel), message);
        }
    }

    /// <summary>Runs the device jobs of all panels one at a time.</summary>
    public static class Concurrent
    {
        private static readonly SemaphoreSlim Gate = new SemaphoreSlim(1, 1);

        public static async Task Execute(Func<Task> action)
        {
            await Gate.WaitAsync();
            try
            {
                await action();
            }
            finally
            {
                Gate.Release();
            }
        }

        /// <summary>Runs the job unless the time given has passed.</summary>
        public static Task Execute(DateTime until, Func<Task> action)
        {
            return DateTime.Now > until ? Task.FromResult(0) : Execute(action);
        }
    }

    /// <summary>Locks an object for the span of a using block.</summary>
    public static class AsyncLock
    {
        public static IDisposable Lock(object target)
        {
            Monitor.Enter(target);
            return new Release(target);
        }

        private sealed class Release : IDisposable
        {
            private readonly object _target;

            public Release(object target)
            {
                _target = target;
            }

            public void Dispose() => Monitor.Exit(_target);
        }
    }

    /// <summary>Whether failures seen while a panel connects are reported as events.</summary>
    public static class ErrorHandler
    {
        public static bool Enabled { get; private set; }

        public static void EnableEventHandlers() => Enabled = true;

        public static void DisableEventHandlers() => Enabled = false;
    }

    /// <summary>Whether a panel's stored firmware is older than the version its model needs.</summary>
    public static class FirmwareUpgradeHelper
    {
        public static bool FirmwareUpgradeRequired(dboAxisController controller)
        {
            Version firmware, required;
            return Version.TryParse(controller.FirmwareVerion, out firmware)
                && Version.TryParse(controller.FirmwareVersionRequired, out required)
                && firmware < required;
        }
    }
}

namespace PriteTia.Models
{
    using System.Collections.Generic;
    using PriteTia.Communication;
    using PriteTia.Communication.AccessControl;
    using PriteTia.Communication.AccessControlAxis;
    using PriteTia.Communication.Schedule;

    /// <summary>The panel-wide steps and defaults that a reset uses.</summary>
    public static class Device
    {
        /// <summary>The name of the IO profile a panel type gets on reset (a row of IoCardProfiles).</summary>
        public static string GetDefaultIoProfile(PanelType panelType) => $"{panelType} default";

        /// <summary>The name of the profile for a panel type's second IO module.</summary>
        public static string GetDefaultSecondIoProfile(PanelType panelType) => $"{panelType} second default";

        /// <summary>Runs a step that changes what the panel holds.</summary>
        public static Task EnsurePriviledgeManagement(IAxisController controller, Func<Task> step) => step();

        /// <summary>The site keeps no reservations of a panel's IO, so there is nothing to reserve.</summary>
        public static Task ReserveAll(IAxisController controller) => Task.FromResult(0);
    }

    /// <summary>The schedules a panel holds from the factory.</summary>
    public static class AxisStock
    {
        public static readonly Schedule[] Schedules = { new Schedule { token = "standard_always", Name = "Always" } };

        /// <summary>Factory schedules that the site does not use, so they may be removed.</summary>
        public static readonly List<string> UnusedSchedules = new List<string>();
    }

    public abstract partial class AxisControllerBase<T>
    {
        /// <summary>The access controller configuration of this controller.</summary>
        protected bool AccessControllerUniqueKeyConstraint(AccessControllerConfiguration configuration) => configuration.token == Token;

        /// <summary>The access controller that is this controller.</summary>
        protected bool IsOwnController(AccessController controller) => controller.token == Token;
    }
}
