/*
 * Builds one notification message from a fetched event's key-value pairs, a typed notification
 * holder, or a raw metadata XML node. Each source produces a slash-joined topic path, a timestamp
 * and a name-to-value property map. The two XML factories share the prefix-stripping path logic
 * and CreatePropertyDictionary. They return false rather than throwing when a needed part is
 * missing. IsFectedEvent is set only by the fetched-event constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using PriteTia.Communication.Event;
using PriteTia.Communication.EventLogger;

namespace PriteTia.Communication.ServiceModel {
    public class NotificationMessage {
        private NotificationMessage(string xmlPath, DateTime timeStamp, Dictionary<string, string> properties) {
            XmlPath = xmlPath;
            TimeStamp = timeStamp;
            Properties = properties;
        }

        public NotificationMessage(FetchedEvent fetchedEvent) {
            IsFectedEvent = true;
            // The fetched event's time is taken as UTC and stored as local time.
            TimeStamp = fetchedEvent.UtcTime.ToLocalTime();
            // Example: topic0 "Device", topic1 "IO" and topic2 "Port" join into "Device/IO/Port".
            // The keys are sorted as strings before joining.
            XmlPath = string.Join(
                "/",
                fetchedEvent.KeyValues
                    .Where(p => p.Key.StartsWith("topic"))
                    .OrderBy(p => p.Key)
                    .Select(p => p.Value));
            // Every pair is kept, the topic keys included, and null values become empty strings.
            Properties = fetchedEvent.KeyValues
                .ToDictionary(p => p.Key, p => p.Value ?? string.Empty);
        }
        public Dictionary<string, string> Properties { get; private set; }
        public DateTime TimeStamp { get; private set; }
        public string XmlPath { get; private set; }
        public bool IsFectedEvent { get; private set; }

        private static Dictionary<string, string> CreatePropertyDictionary(IEnumerable nodes) {
            var results = new Dictionary<string, string>();
            foreach (XmlNode simpleItem in nodes) {
                if (simpleItem.Attributes == null) {
                    continue;
                }
                var nameAttribute = simpleItem.Attributes["Name"];
                if (nameAttribute == null) {
                    continue;
                }
                var valueAttribute = simpleItem.Attributes["Value"];
                // A missing Value attribute gives an empty string. A repeated Name makes
                // Dictionary.Add throw ArgumentException.
                results.Add(nameAttribute.Value, valueAttribute?.Value ?? string.Empty);
            }
            return results;
        }

        internal static bool TryCreate(NotificationMessageHolderType messageHolder, out NotificationMessage message) {
            // Needs a message and at least one topic element, and only the first topic element is
            // read.
            if (messageHolder.Message != null && messageHolder.Topic?.Any != null && messageHolder.Topic.Any.Length > 0) {
                var topicXml = messageHolder.Topic.Any[0].InnerText;
                // Each segment loses everything up to its first colon. "ns1:Device/ns2:IO/Port"
                // becomes "Device/IO/Port". A segment with no colon stays whole, because IndexOf
                // returns -1, which plus one starts the substring at 0.
                var path = string.Join("/", topicXml.Split('/').Select(s => s.Substring(s.IndexOf(':') + 1)));
                var timeStampAttribute = messageHolder.Message.Attributes["UtcTime"];
                // AssumeUniversal with AdjustToUniversal reads a zone-less time as UTC and returns
                // a UTC value. This overload stores that UTC value, while the XmlNode overload
                // converts it to local time.
                if (timeStampAttribute!=null && DateTime.TryParse(timeStampAttribute.Value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var timestamp)) {
                    var properties = CreatePropertyDictionary(messageHolder.Message.SelectNodes(".//tt:SimpleItem", VapixNamespaceManager.Instance));
                    message = new NotificationMessage(path, timestamp, properties);
                    return true;
                }
            }
            message = null;
            return false;
        }
        internal static bool TryCreate(XmlNode node, out NotificationMessage message) {
            message = null;
            // The leading "/" starts the search at the document root, so this only matches when
            // the node's document has MetadataStream as its root element.
            var messageNode = node.SelectSingleNode("/tt:MetadataStream/tt:Event/wsnt:NotificationMessage", VapixNamespaceManager.Instance);
            if (messageNode == null) {
                return false;
            }
            // The indexer matches a child by its qualified name as written, so the topic element
            // must carry the "wsnt" prefix.
            var topic = messageNode["wsnt:Topic"];
            if (topic == null) {
                return false;
            }
            var data = messageNode.SelectSingleNode("//wsnt:Message/tt:Message",VapixNamespaceManager.Instance);
            if (data == null) {
                return false;
            }
            var topicString = topic.InnerText;
            var path = string.Join("/", topicString.Split('/').Select(s => s.Substring(s.IndexOf(':') + 1)));
            if (data.Attributes == null) {
                return false;
            }
            var timeStampAttribute = data.Attributes["UtcTime"];
            if (timeStampAttribute == null || !DateTime.TryParse(timeStampAttribute.Value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var timestamp)) {
                return false;
            }
            var nodes = data.SelectNodes(".//tt:SimpleItem", VapixNamespaceManager.Instance);
            var properties = CreatePropertyDictionary(nodes);
            message = new NotificationMessage(path, timestamp.ToLocalTime(), properties);
            return true;
        }
    }
}
