/*
 * Collects event message descriptions from XML elements. It searches each element's descendants
 * for MessageDescription nodes. For each one it records the names of its nested
 * SimpleItemDescription items and a path made of its ancestors' local names. A null input array
 * gives an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
namespace PriteTia.Communication.ServiceModel {
    public class MessageDescription {
        private MessageDescription(string xmlPath, IEnumerable<string> properties) {
            XmlPath = xmlPath;
            Properties = properties;
        }

        public IEnumerable<string> Properties { get; private set; }

        public string XmlPath { get; private set; }

        internal static IEnumerable<MessageDescription> CreateMessageDescriptions(XmlElement[] nodes) {
            var results = new List<MessageDescription>();
            if (nodes == null) {
                return results;
            }
            foreach (var node in nodes) {
                // The ".//" search finds descriptions at any depth below each given element, so
                // one element can yield many results.
                var messageDescriptions = node.SelectNodes(".//tt:MessageDescription", VapixNamespaceManager.Instance);
                if (messageDescriptions == null) {
                    continue;
                }
                foreach (XmlNode messageDescription in messageDescriptions) {
                    var names = new List<string>();
                    var simpleItemDescriptions = messageDescription.SelectNodes(".//tt:SimpleItemDescription", VapixNamespaceManager.Instance);
                    if (simpleItemDescriptions == null) {
                        continue;
                    }
                    // Items without a Name attribute are left out. Because the search is ".//",
                    // names from every nested group under the description are collected into one
                    // list.
                    names.AddRange(
                        simpleItemDescriptions
                        .OfType<XmlNode>()
                        .Where(n => n.Attributes != null && n.Attributes["Name"] != null)
                        .Select(n => n.Attributes["Name"].Value));

                    // Walks up to the top of the tree, inserting at the front so the path reads
                    // root first. Local names drop prefixes, so ancestors Device, IO, Port give
                    // "…/Device/IO/Port".
                    var pathParts = new List<string>();
                    var parent = messageDescription.ParentNode;
                    while (parent != null) {
                        pathParts.Insert(0, parent.LocalName);
                        parent = parent.ParentNode;
                    }
                    results.Add(new MessageDescription(string.Join("/", pathParts), names));
                }
            }
            return results;
        }
    }
}
