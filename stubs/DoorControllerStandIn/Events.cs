// Stands in for the network door controller (a device): raised events served to pull-point subscriptions
// (CreatePullPointSubscription / PullMessages / Renew / Unsubscribe), kept in the event log (FetchEvents) and
// written on the metadata stream (<base>/axis-media/media.amp) that the media-parser stand-in reads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace DoorControllerStandIn
{
    public class RaisedEvent
    {
        public long RowId;
        public DateTime Utc;
        public string Topic;
        public List<KeyValuePair<string, string>> Values;
    }

    public partial class Server
    {
        public const string MetadataPath = "/axis-media/";
        public static readonly XNamespace Wsnt = "http://docs.oasis-open.org/wsn/b-2";
        public static readonly XNamespace Tt = "http://www.onvif.org/ver10/schema";
        public static readonly XNamespace AxisEvent = "http://www.axis.com/2009/event";
        public static readonly XNamespace Wstop = "http://docs.oasis-open.org/wsn/t-1";
        public const string TopicDialect = "http://www.onvif.org/ver10/tev/topicExpression/ConcreteSet";

        private readonly object _eventLock = new object();
        private List<RaisedEvent> EventLog { get; } = new List<RaisedEvent>();
        private readonly Dictionary<int, Queue<RaisedEvent>> _subscriptions = new Dictionary<int, Queue<RaisedEvent>>();
        private readonly List<Queue<RaisedEvent>> _streams = new List<Queue<RaisedEvent>>();
        private int _nextSubscription;
        private int _generation;

        /// <summary>Ends the metadata streams that are open.</summary>
        private void Offline()
        {
            lock (_eventLock)
            {
                _generation++;
                Monitor.PulseAll(_eventLock);
            }
        }

        /// <summary>
        /// One input line: "event &lt;topic&gt; [name=value ...]" raises an event; "offline" stops listening (the
        /// device is gone, keeping what it stored), "online" listens again.
        /// </summary>
        public void Command(string line)
        {
            var parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length >= 2 && parts[0] == "event")
            {
                var values = parts.Skip(2).Select(p => p.Split(new[] { '=' }, 2))
                    .Select(p => new KeyValuePair<string, string>(p[0], p.Length > 1 ? p[1] : "")).ToList();
                Raise(parts[1], values);
            }
            else if (parts.Length == 1 && parts[0] == "offline")
            {
                Stop();
                Log("offline");
            }
            else if (parts.Length == 1 && parts[0] == "online")
            {
                Start();
                Log("online");
            }
            else if (parts.Length > 0)
                Log("unknown input: " + line);
        }

        /// <summary>Raises each line appended to the file (it may not exist yet).</summary>
        public void FollowFile(string path)
        {
            long position = 0;
            var pending = "";
            while (true)
            {
                if (File.Exists(path))
                {
                    using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                    {
                        if (stream.Length < position)
                            position = 0;
                        stream.Position = position;
                        var text = new StreamReader(stream).ReadToEnd();
                        position = stream.Length;
                        pending += text;
                        int newline;
                        while ((newline = pending.IndexOf('\n')) >= 0)
                        {
                            Command(pending.Substring(0, newline).TrimEnd('\r'));
                            pending = pending.Substring(newline + 1);
                        }
                    }
                }
                Thread.Sleep(200);
            }
        }

        public RaisedEvent Raise(string topic, List<KeyValuePair<string, string>> values)
        {
            lock (_eventLock)
            {
                var raised = new RaisedEvent { RowId = EventLog.Count + 1, Utc = DeviceUtcNow, Topic = topic, Values = values };
                EventLog.Add(raised);
                foreach (var queue in _subscriptions.Values.Concat(_streams))
                    queue.Enqueue(raised);
                Monitor.PulseAll(_eventLock);
                Log("event " + topic + " " + string.Join(" ", values.Select(v => v.Key + "=" + v.Value)));
                return raised;
            }
        }

        public List<RaisedEvent> LoggedEvents()
        {
            lock (_eventLock)
                return EventLog.ToList();
        }

        public int CreateSubscription()
        {
            lock (_eventLock)
            {
                // A new subscription starts with an empty queue and gets only events raised after
                // it. ONVIF devices also send Initialized messages for the current state of
                // property events when a subscription starts; this stub sends none.
                _subscriptions[++_nextSubscription] = new Queue<RaisedEvent>();
                return _nextSubscription;
            }
        }

        public bool RemoveSubscription(int id)
        {
            lock (_eventLock)
                return _subscriptions.Remove(id);
        }

        /// <summary>Waits up to timeout for events of the subscription; null for an unknown subscription.</summary>
        public List<RaisedEvent> Pull(int id, TimeSpan timeout, int limit)
        {
            var until = DateTime.UtcNow + timeout;
            lock (_eventLock)
            {
                while (true)
                {
                    if (!_subscriptions.TryGetValue(id, out var queue))
                        return null;
                    var left = until - DateTime.UtcNow;
                    if (queue.Count > 0 || left <= TimeSpan.Zero)
                    {
                        var result = new List<RaisedEvent>();
                        while (queue.Count > 0 && result.Count < limit)
                            result.Add(queue.Dequeue());
                        return result;
                    }
                    Monitor.Wait(_eventLock, left);
                }
            }
        }

        /// <summary>A wsnt:NotificationMessage as a device sends it: topic, then a tt:Message with the values as data.</summary>
        public static XElement NotificationXml(RaisedEvent raised)
        {
            // Every message carries PropertyOperation Changed, an empty tt:Source and each value
            // in tt:Data. ONVIF also defines the Initialized and Deleted operations, which this
            // stub never sends.
            return new XElement(Wsnt + "NotificationMessage",
                new XAttribute(XNamespace.Xmlns + "wsnt", Wsnt),
                new XAttribute(XNamespace.Xmlns + "tt", Tt),
                new XElement(Wsnt + "Topic",
                    new XAttribute("Dialect", TopicDialect),
                    new XAttribute(XNamespace.Xmlns + "tns1", "http://www.onvif.org/ver10/topics"),
                    new XAttribute(XNamespace.Xmlns + "tnsaxis", "http://www.axis.com/2009/event/topics"),
                    raised.Topic),
                new XElement(Wsnt + "Message",
                    new XElement(Tt + "Message",
                        new XAttribute("UtcTime", raised.Utc.ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture)),
                        new XAttribute("PropertyOperation", "Changed"),
                        new XElement(Tt + "Source"),
                        new XElement(Tt + "Data", raised.Values.Select(v =>
                            new XElement(Tt + "SimpleItem", new XAttribute("Name", v.Key), new XAttribute("Value", v.Value)))))));
        }

        /// <summary>
        /// The metadata stream: a chunked HTTP answer carrying one tt:MetadataStream document per event, each
        /// followed by an empty line, until the reader goes away.
        /// </summary>
        private void ServeMetadata(HttpListenerContext context)
        {
            var queue = new Queue<RaisedEvent>();
            int generation;
            lock (_eventLock)
            {
                _streams.Add(queue);
                generation = _generation;
            }
            Log("metadata stream opened " + context.Request.Url.PathAndQuery);
            try
            {
                var response = context.Response;
                response.SendChunked = true;
                response.ContentType = "application/xml; charset=utf-8";
                var output = response.OutputStream;
                // At once: an empty line sends the headers, so the reader's request completes, and a
                // document with no event tells the reader the stream is up.
                var opened = Encoding.UTF8.GetBytes("\n" + new XElement(Tt + "MetadataStream", new XAttribute(XNamespace.Xmlns + "tt", Tt)).ToString(SaveOptions.DisableFormatting) + "\n\n");
                output.Write(opened, 0, opened.Length);
                output.Flush();
                while (true)
                {
                    var batch = new List<RaisedEvent>();
                    lock (_eventLock)
                    {
                        if (queue.Count == 0)
                            Monitor.Wait(_eventLock, TimeSpan.FromSeconds(5));
                        if (generation != _generation)
                            break;
                        while (queue.Count > 0)
                            batch.Add(queue.Dequeue());
                    }
                    var text = batch.Count == 0
                        ? "\n"
                        : string.Concat(batch.Select(e => new XElement(Tt + "MetadataStream", new XAttribute(XNamespace.Xmlns + "tt", Tt),
                            new XElement(Tt + "Event", NotificationXml(e))).ToString(SaveOptions.DisableFormatting) + "\n\n"));
                    var bytes = Encoding.UTF8.GetBytes(text);
                    output.Write(bytes, 0, bytes.Length);
                    output.Flush();
                }
            }
            catch (Exception)
            {
                Log("metadata stream closed");
            }
            finally
            {
                lock (_eventLock)
                    _streams.Remove(queue);
                try { context.Response.Abort(); } catch { }
            }
        }
    }

    public partial class Operations
    {
        /// <summary>
        /// This lifetime is only reported in answers. Nothing here removes a subscription when it
        /// passes, so a subscription lives until Unsubscribe, whereas a WS-BaseNotification pull
        /// point ends at its termination time.
        /// </summary>
        private static readonly TimeSpan SubscriptionLifetime = TimeSpan.FromMinutes(2);

        private object Times()
        {
            var now = Server.DeviceUtcNow;
            return new object[]
            {
                new XElement(Server.Wsnt + "CurrentTime", XmlTime(now)),
                new XElement(Server.Wsnt + "TerminationTime", XmlTime(now + SubscriptionLifetime))
            };
        }

        public static string XmlTime(DateTime utc) => utc.ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture);

        private int SubscriptionId(Call call)
        {
            var id = (string)call.Header?.Element(Server.AxisEvent + "SubscriptionId");
            return int.TryParse(id, out var value) ? value : 0;
        }

        /// <summary>Answers the subscription reference: the same address, the id as a reference parameter.</summary>
        public object CreatePullPointSubscription(Call call)
        {
            var id = Server.CreateSubscription();
            return new object[]
            {
                call.Element("SubscriptionReference",
                    new XElement(Server.Wsa + "Address", Server.ServiceAddress),
                    new XElement(Server.Wsa + "ReferenceParameters", new XElement(Server.AxisEvent + "SubscriptionId", id))),
                Times()
            };
        }

        public object PullMessages(Call call)
        {
            var timeout = TimeSpan.FromSeconds(3);
            try { timeout = System.Xml.XmlConvert.ToTimeSpan(call.Value("Timeout") ?? "PT3S"); } catch (FormatException) { }
            if (timeout > TimeSpan.FromSeconds(10))
                timeout = TimeSpan.FromSeconds(10);
            int.TryParse(call.Value("MessageLimit"), out var limit);
            var id = SubscriptionId(call);
            var events = Server.Pull(id, timeout, limit > 0 ? limit : 100);
            if (events == null)
                throw new SoapFault(true, "Subscription not found", id.ToString(), "ter:InvalidArgVal");
            var now = Server.DeviceUtcNow;
            return new object[]
            {
                call.Element("CurrentTime", XmlTime(now)),
                call.Element("TerminationTime", XmlTime(now + SubscriptionLifetime)),
                events.Select(Server.NotificationXml)
            };
        }

        /// <summary>
        /// Renew reads no subscription id and ignores any requested termination time. Renewing an
        /// unknown subscription therefore succeeds, and the answer always says two minutes from
        /// now.
        /// </summary>
        public object Renew(Call call) => Times();

        /// <summary>
        /// The topics of the events raised so far, each described by the names of its values
        /// (tt:MessageDescription/tt:Data/tt:SimpleItemDescription).
        /// </summary>
        public object GetEventProperties(Call call)
        {
            var topicSet = new XElement(Server.Wstop + "TopicSet");
            // The topic set is built only from the events logged so far. It is empty before the
            // first event, and each topic's values are described from its first logged event, all
            // typed as xsd:string. ONVIF's GetEventProperties lists every topic the device
            // supports, raised or not.
            foreach (var raised in Server.LoggedEvents())
            {
                var parent = topicSet;
                foreach (var part in raised.Topic.Split('/'))
                {
                    var colon = part.IndexOf(':');
                    var prefix = colon < 0 ? "" : part.Substring(0, colon);
                    var ns = prefix == "tns1" ? (XNamespace)"http://www.onvif.org/ver10/topics" : prefix == "tnsaxis" ? "http://www.axis.com/2009/event/topics" : XNamespace.None;
                    var child = parent.Element(ns + part.Substring(colon + 1));
                    if (child == null)
                        parent.Add(child = new XElement(ns + part.Substring(colon + 1)));
                    parent = child;
                }
                if (parent.Element(Server.Tt + "MessageDescription") == null)
                    parent.Add(new XAttribute(Server.Wstop + "topic", "true"),
                        new XElement(Server.Tt + "MessageDescription", new XElement(Server.Tt + "Data",
                            raised.Values.Select(v => new XElement(Server.Tt + "SimpleItemDescription", new XAttribute("Name", v.Key), new XAttribute("Type", "xsd:string"))))));
            }
            return new object[]
            {
                call.Element("TopicNamespaceLocation", "http://www.onvif.org/onvif/ver10/topics/topicns.xml"),
                new XElement(Server.Wsnt + "FixedTopicSet", "true"),
                topicSet
            };
        }

        public object GetEventInstances(Call call) => new XElement(Server.Wstop + "TopicSet");

        public object Unsubscribe(Call call)
        {
            // The result of RemoveSubscription is ignored, so an unknown or missing id still gets
            // an empty success answer, where WS-BaseNotification defines a ResourceUnknownFault.
            Server.RemoveSubscription(SubscriptionId(call));
            return new object[0];
        }

        /// <summary>
        /// The event log, rows after RowID (or before it when Descending) between Start and Stop, at most Limit;
        /// More tells that rows remain. Each Event: rowid, UtcTime, and KeyValues (topic0.., then the values).
        /// </summary>
        public object FetchEvents(Call call)
        {
            DateTime Time(string name, DateTime fallback) =>
                DateTime.TryParse(call.Value(name), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var t) ? t : fallback;
            var start = Time("Start", DateTime.MinValue);
            var stop = Time("Stop", DateTime.MaxValue);
            long.TryParse(call.Value("RowID"), out var rowId);
            var descending = call.Value("Descending") == "true";
            var limit = int.TryParse(call.Value("Limit"), out var l) && l > 0 ? l : 1000;
            var rows = Server.LoggedEvents();
            var matching = rows.Where(e => e.Utc >= start && e.Utc <= stop)
                .Where(e => descending ? (rowId <= 0 || e.RowId < rowId) : e.RowId > rowId);
            if (descending)
                matching = matching.Reverse();
            var list = matching.ToList();
            var page = list.Take(limit).ToList();
            return new object[]
            {
                page.Select(e => call.Element("Event",
                    call.Element("rowid", e.RowId),
                    call.Element("UtcTime", XmlTime(e.Utc)),
                    e.Topic.Split('/').Select((part, i) => new KeyValuePair<string, string>("topic" + i, part.Substring(part.IndexOf(':') + 1)))
                        .Concat(e.Values)
                        .Select(kv => call.Element("KeyValues", call.Element("Key", kv.Key), call.Element("Value", kv.Value))))),
                call.Element("More", list.Count > page.Count ? "true" : "false")
            };
        }
    }
}
