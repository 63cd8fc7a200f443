/*
 * Listens for controller events by opening its metadata stream in an AxisMediaParser COM object
 * and turning each sample's XML into NotificationMessage objects. Those messages are raised
 * through OnMessages. Start creates a CancellationTokenSource and the parser under one lock, and
 * Stop cancels and releases them under the same lock. A non-null _cts therefore marks a running
 * receiver, and the sample handler checks it so that it drops anything arriving after Stop. A
 * parser error releases the parser without stopping it and reports the error code through the
 * controller's OnDisconnected. Debug-only helpers write events, event properties and event
 * instances to SmartInspect.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml;
using PriteTia.Communication.Clients;
using PriteTia.Communication.ServiceModel;
using AxisMediaParserLib;
using Gurock.SmartInspect;
using JetBrains.Annotations;

namespace PriteTia.Communication
{
    public class EventReceiverRtsp : IEventReceiver
    {
        /// <summary>
        /// Whether or not to tunnel RTSP over HTTP.
        /// </summary>
        /// <remarks>
        /// Enabling this option has the advantage that RTSP messages pass
        /// through firewalls and NAT-routers that prohibit RTSP traffic.
        /// The downside is a marginally higher overhead.
        /// See: http://www.axis.com/partner_pages/vapix_library/?content=/stateless/axis-media-control-api-1/doc/html/ImplementationAid.html#broken-network
        /// </remarks>
        public bool TunnelOverHttp { get; set; }

        /// <summary>
        /// Supplies the stream address, credentials and name, and receives the OnConnected and
        /// OnDisconnected notifications.
        /// </summary>
        private readonly IAxisController _axisController;
        /// <summary>
        /// Guards _cts and _parser so that Start and Stop cannot interleave.
        /// </summary>
        private readonly object _ctsLock = new object();
        /// <summary>
        /// Non-null only between Start and Stop; the sample handler reads it without taking the
        /// lock.
        /// </summary>
        private CancellationTokenSource _cts;
        private readonly Session _session;
        private AxisMediaParser _parser;
        /// <summary>
        /// Cleared by Start and set by the first sample, so each new stream announces the
        /// connection once.
        /// </summary>
        private bool _announced;

        public EventReceiverRtsp([NotNull] IAxisController axisController)
        {
            if (axisController == null) throw new ArgumentNullException("axisController");
            _axisController = axisController;
            // One log session per controller, named after it, keeps each controller's entries
            // apart.
            _session = new Session(SiAuto.Si, "EventReceiverRtsp - " + axisController.Name);
            TunnelOverHttp = false;
        }

        /// <summary>
        /// Event is raised in case one or more message(s) have occurred.
        /// </summary>
        public event EventHandler<IEnumerable<NotificationMessage>> OnMessages;
        private void DoOnMessages(IEnumerable<NotificationMessage> messages)
        {
            // Copying the event to a local keeps a concurrent unsubscribe from nulling it between
            // the check and the use.
            var evh = OnMessages;
            if (evh == null) return;
            // BeginInvoke needs a delegate with a single target, so the invocation list is walked
            // and each handler is started on its own; all handlers share the same messages list.
            foreach (EventHandler<IEnumerable<NotificationMessage>> handler in evh.GetInvocationList())
                handler.BeginInvoke(this, messages, null, null);
        }

        private void parser_OnError(int errorCode)
        {
            // A code that matches a known AMP_ERROR value is logged by name; any other code is
            // logged as a raw number.
            if (Enum.IsDefined(typeof (AMP_ERROR), errorCode))
                _session.LogString("errorCode", ((AMP_ERROR) Enum.ToObject(typeof (AMP_ERROR), errorCode)).ToString());
            else
                _session.LogInt("errorCode", errorCode);
            _session.LogError(string.Format("Error returned from RTSP parser for Access Controller '{0}' ({1}): {2}. Retrying...", _axisController.Name, _axisController.Uri, errorCode));
            // Passing false skips the parser's Stop and Disconnect and only cancels and releases
            // it, so samples still in flight are ignored.
            Stop(false);
            _axisController.OnDisconnected(errorCode);
        }

        private void parser_OnMetaDataSample(int cookieId, int sampleType, int sampleFlags, ulong startTime,
            ulong stopTime, string metaData)
        {
            // The field is read once into a local because Stop can null it from another thread; a
            // null or cancelled source means the receiver has stopped, and the sample is dropped.
            var cts = _cts;
            if (cts == null || cts.IsCancellationRequested)return;
            // The first sample after Start, or one that arrives while the controller is not
            // connected, raises OnConnected (the download before Start has already set Connected).
            if (!_announced || !_axisController.Connected)
            {
                _announced = true;
                _session.LogMessage(string.Format("Listening for events on Access Controller '{0}' ({1}).", _axisController.Name, _axisController.Uri));
                _axisController.OnConnected();
            }
            var metaDataXml = new XmlDocument();
            // Malformed metadata makes LoadXml throw, and that exception leaves this callback.
            metaDataXml.LoadXml(metaData);
            _session.LogSource(Level.Debug, "metadata", metaData, SourceId.Xml);
            // Finds NotificationMessage elements at any depth; the wsnt prefix is resolved by
            // VapixNamespaceManager.
            var messageNodes = metaDataXml.SelectNodes(".//wsnt:NotificationMessage", VapixNamespaceManager.Instance);
            if (messageNodes == null)
                return;
            var messages = new List<NotificationMessage>();
            foreach (XmlNode messageNode in messageNodes)
            {
                NotificationMessage message;
                // Nodes that TryCreate rejects are skipped without logging.
                if (NotificationMessage.TryCreate(messageNode, out message))
                    messages.Add(message);
            }
            // A sample that holds no valid messages raises nothing.
            if (!messages.Any())
                return;
            // LogEvents is marked Conditional("DEBUG"), so this call is left out of non-debug
            // builds.
            LogEvents(messages);
            DoOnMessages(messages);
        }

        /// <summary>
        /// Opens the controller's metadata stream (RTSP, or RTSP tunnelled over HTTP) in a new parser;
        /// its samples and errors arrive at the handlers above.
        /// </summary>
        public void Start()
        {
            lock (_ctsLock)
            {
                // A second Start while the receiver is running does nothing.
                if (_cts != null) return;
                _cts = new CancellationTokenSource();
                _announced = false;
                // The relative path is resolved against the controller's Uri, and the query asks
                // for no video or audio with events on; only the scheme is replaced afterwards.
                var media = new UriBuilder(new Uri(_axisController.Uri, "axis-media/media.amp?video=0&audio=0&event=on"));
                if (!TunnelOverHttp) media.Scheme = "rtsp";
                _parser = new AxisMediaParser { MediaURL = media.Uri.ToString(), MediaUsername = _axisController.Username, MediaPassword = _axisController.Password };
                // Handlers are attached before Connect and Start so that the parser has them from
                // its first callback.
                _parser.OnError += parser_OnError;
                _parser.OnMetaDataSample += parser_OnMetaDataSample;
                _parser.Connect();
                _parser.Start();
            }
        }

        public void Stop()
        {
            // A caller's Stop fully stops and disconnects the parser before releasing it.
            Stop(true);
        }

        public void Stop(bool stopAndDisconnect)
        {
            lock (_ctsLock)
            {
                if (_cts != null)
                {
                    // Cancelling first makes any sample handler already running see a cancelled
                    // source and stop.
                    _cts.Cancel();
                    _cts = null;
                }
                // The parser is null when the receiver was never started or has already been
                // released; _cts is cleared regardless.
                if (_parser == null) return;
                try
                {
                    if (stopAndDisconnect)
                    {
                        _parser.Stop();
                        _parser.Disconnect();
                    }
                }
                finally
                {
                    // The finally block releases the COM reference and clears the field even if
                    // Stop or Disconnect throws. The IsComObject check is there because
                    // ReleaseComObject rejects objects that are not COM objects.
                    if (Marshal.IsComObject(_parser)) Marshal.ReleaseComObject(_parser);
                    _parser = null;
                }
            }
        }

        /// <summary>
        /// Like the other Conditional("DEBUG") helpers, calls to this one are removed from
        /// non-debug builds.
        /// </summary>
        [Conditional("DEBUG")]
        private void LogEvents(IEnumerable<NotificationMessage> messages)
        {
            foreach (var message in messages)
            {
            }
        }

        [Conditional("DEBUG")]
        private void LogEvent(NotificationMessage message)
        {
            // Logs the message's timestamp under its XmlPath, then each property as a key and
            // value pair, inside a debug method scope.
            _session.EnterMethod(Level.Debug, this, "LogEvent");
            try
            {
                _session.LogDateTime(message.XmlPath, message.TimeStamp);
                foreach (var propertyPair in message.Properties)
                    _session.LogString(propertyPair.Key, propertyPair.Value);
            }
            finally
            {
                // The finally block keeps LeaveMethod paired with EnterMethod even if logging a
                // property throws.
                _session.LeaveMethod(Level.Debug, this, "LogEvent");
            }
        }

        public static bool IsInstalled()
        {
            // Lets callers check that the parser's COM object is registered before calling Start.
            return RegistrationServer.ObjectInstalled("AxisMediaParserLib.AxisMediaParser");
        }

        [Conditional("DEBUG")]
        private void LogEventProperties()
        {
            // A null result logs nothing; otherwise properties are sorted by XmlPath, with each
            // one's items sorted and indented by four spaces.
            var properties = _axisController.GetClient<EventClient>().GetEventProperties();
            if (properties == null)
                return;
            var sb = new StringBuilder();
            foreach (var property in properties.OrderBy(p => p.XmlPath))
            {
                sb.AppendLine(property.XmlPath);
                foreach (var item in property.Properties.OrderBy(p => p).Select(item => "    " + item))
                {
                    sb.AppendLine(item);
                }
            }
            SiAuto.Main.LogStringBuilder(Level.Debug, "EventProperties", sb);
        }

        [Conditional("DEBUG")]
        private void LogEventInstances()
        {
            // Each instance, sorted by XmlPath, is followed by its source and data instances
            // sorted by name. Empty collections print "None", and a null NiceName prints "Null".
            var instances = _axisController.GetClient<Clients.EventService>().GetEventInstances();
            if (instances == null)
                return;
            var sb = new StringBuilder();
            foreach (var instance in instances.OrderBy(i => i.XmlPath))
            {
                sb.AppendLine(instance.XmlPath);
                if (!instance.SourceInstances.Any())
                    sb.AppendLine("    Source Instances: None");
                else
                {
                    sb.AppendLine("    Source Instances:");
                    foreach (var sourceInstance in instance.SourceInstances.OrderBy(i => i.Name))
                    {
                        sb.AppendLine("        Name: {0} / NiceName: {1} / Type: {2}", sourceInstance.Name,
                            sourceInstance.NiceName ?? "Null", sourceInstance.Type);
                        if (sourceInstance.Values.Any())
                        {
                            sb.AppendLine("            Values:");
                            foreach (var value in sourceInstance.Values.OrderBy(v => v))
                            {
                                sb.AppendLine("                {0}", value);
                            }
                        }
                        else
                            sb.AppendLine("            Values: None");
                    }
                }
                if (!instance.DataInstances.Any())
                    sb.AppendLine("    Data Instances: None");
                else
                {
                    sb.AppendLine("    Data Instances:");
                    foreach (var dataInstance in instance.DataInstances.OrderBy(i => i.Name))
                    {
                        sb.AppendLine(
                            "        Name: {0} / NiceName: {1} / Type: {2} /  IsPropertyState: {3} / IsStatelessEvent: {4}",
                            dataInstance.Name, dataInstance.NiceName ?? "Null", dataInstance.Type,
                            dataInstance.IsPropertyState, dataInstance.IsStateless);
                    }
                }
            }
            SiAuto.Main.LogStringBuilder(Level.Debug, "EventInstances", sb);
        }
    }
}
