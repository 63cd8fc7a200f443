using System;
using Gurock.SmartInspect;

namespace SmartInspectLogging
{
    /// <summary>
    /// Writes the services' log entries to the main SmartInspect session.
    /// </summary>
    public static class SiLogger
    {
        public static void LogException(string title, Exception ex)
        {
            SiAuto.Main.LogException(title, ex);
        }

        public static void LogMessage(string format, params object[] args)
        {
            SiAuto.Main.LogMessage(format, args);
        }
    }
}
