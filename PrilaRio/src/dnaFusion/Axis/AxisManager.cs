using System;
using System.Collections.Generic;
using System.Linq;
using Gurock.SmartInspect;
using PriteTia.Models;
using Command = PriteTia.Command;

namespace PrilaRio.dnaFusion.Axis
{
    /// <summary>
    /// Runs the service's controllers: Start loads them from the site database, builds each
    /// controller's model (which builds its messenger), starts the messenger listening on the
    /// controller's queue and connects it; Stop stops listening and disconnects.
    /// </summary>
    internal class AxisManager : IDisposable
    {
        private readonly Session _siSession = new Session(SiAuto.Si, "AxisManager");
        private readonly List<A1001<A9188Messenger>> _controllers = new List<A1001<A9188Messenger>>();

        public IEnumerable<A1001<A9188Messenger>> Controllers => _controllers;

        public void Start()
        {
            _siSession.EnterMethod(Level.Debug, this, "Start");
            try
            {
                using (var context = DNAFusion.DbContext())
                {
                    foreach (var row in context.dboAxisControllers.ToArray())
                    {
                        try
                        {
                            _controllers.Add(new A1001<A9188Messenger>(context, row));
                        }
                        catch (Exception ex)
                        {
                            _siSession.LogException($"Unable to load controller {row.Name} ({row.UniqueKey})", ex);
                        }
                    }
                }
                _siSession.LogInt(Level.Debug, "Controllers", _controllers.Count);

                foreach (var controller in _controllers)
                {
                    var messenger = (A9188Messenger)controller.Messenger;
                    messenger.StartListening();
                    // The connect runs as the controller's own Connect command, so that it is
                    // reported to the site server and retried from the dead letters when it fails.
                    messenger.SendMessageToQueue(new Command.Connect());
                }
            }
            finally
            {
                _siSession.LeaveMethod(Level.Debug, this, "Start");
            }
        }

        public void Stop()
        {
            _siSession.EnterMethod(Level.Debug, this, "Stop");
            foreach (var controller in _controllers)
            {
                try
                {
                    ((A9188Messenger)controller.Messenger).StopListening();
                    controller.Disconnect();
                }
                catch (Exception ex)
                {
                    _siSession.LogException($"Unable to stop controller {controller.Name}", ex);
                }
            }
            _siSession.LeaveMethod(Level.Debug, this, "Stop");
        }

        public void Dispose()
        {
            foreach (var controller in _controllers)
            {
                ((A9188Messenger)controller.Messenger).Dispose();
            }
            _controllers.Clear();
        }
    }
}
