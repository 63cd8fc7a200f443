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
