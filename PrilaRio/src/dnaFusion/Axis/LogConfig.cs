/*
 * Reads a controller's device information, clock, IO ports and IO assignments through two clients
 * and writes each, as indented JSON, to a log session named for the controller. Start blocks on
 * each read in turn, and its finally closes both clients even when a read throws.
 */
using System;
using Gurock.SmartInspect;
using Newtonsoft.Json;
using PriteTia.Communication;
using PriteTia.Communication.Clients;

namespace PrilaRio.dnaFusion.Axis
{
    /// <summary>
    /// Writes a controller's configuration, as read from the controller, to the log: the device's
    /// information, its clock, its IO ports and their assignments.
    /// </summary>
    internal class LogConfig
    {
        public void Start(IAxisController controller)
        {
            // The session is titled by the controller's name, or by its key in braces when the
            // name is empty.
            var session = new Session(SiAuto.Si, $"{(string.IsNullOrEmpty(controller.Name) ? controller.UniqueKey.ToString("b") : controller.Name)} - Configuration");
            session.EnterMethod(Level.Debug, this, "Start");
            var device = controller.GetClient<DeviceClient>();
            var io = controller.GetClient<IoConfClient>();
            try
            {
                // A read that throws skips the reads after it, and the exception reaches the
                // caller once the finally has run.
                Log(session, "Device information", device.GetDeviceInformationAsync().GetAwaiter().GetResult());
                Log(session, "Date and time", device.GetSystemDateAndTime().GetAwaiter().GetResult());
                Log(session, "IO ports", io.GetIoInfosAsync().GetAwaiter().GetResult());
                Log(session, "IO assignments", io.GetAssignmentsAsync().GetAwaiter().GetResult());
            }
            finally
            {
                device.Close();
                io.Close();
                session.LeaveMethod(Level.Debug, this, "Start");
            }
        }

        private static void Log(Session session, string title, object value)
        {
            // Each value is logged at Message level as JSON.
            session.LogString(Level.Message, title, JsonConvert.SerializeObject(value, Formatting.Indented));
        }
    }
}
