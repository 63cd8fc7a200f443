/*
 * Turns event-description XML into TopicSet records. For each MessageInstance element found below
 * the given elements, it collects the named data items, the named source items with their child
 * texts, and a slash-joined path of the message's ancestor element names. Only CreateTopicSets
 * builds instances, because the constructor is private. The three properties are set there once.
 */
namespace PriteTia.Communication.ServiceModel
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;

    public class TopicSet
    {
        public IEnumerable<DataInstance> DataInstances { get; private set; }

        public IEnumerable<SourceInstance> SourceInstances { get; private set; }

        public string XmlPath { get; private set; }

        private TopicSet(string xmlPath, IEnumerable<DataInstance> data, IEnumerable<SourceInstance> source)
        {
            this.XmlPath = xmlPath;
            this.DataInstances = data;
            this.SourceInstances = source;
        }

        /// <summary>
        /// Null input returns an empty list. Each MessageInstance found yields one TopicSet, so if
        /// one given element contains another, a MessageInstance under both is found twice and
        /// added twice.
        /// </summary>
        internal static IEnumerable<TopicSet> CreateTopicSets(IEnumerable<XmlElement> nodes)
        {
            var topicSets = new List<TopicSet>();
            if (nodes == null)
            {
                return topicSets;
            }

            foreach (var node in nodes)
            {
                var instance = node.SelectNodes(".//aev:MessageInstance", VapixNamespaceManager.Instance);
                if (instance == null)
                {
                    continue;
                }

                foreach (XmlNode message in instance)
                {
                    var data = new List<DataInstance>();
                    var dataInstanceNodes = message.SelectNodes(
                        ".//aev:DataInstance/aev:SimpleItemInstance",
                        VapixNamespaceManager.Instance);
                    if (dataInstanceNodes != null)
                    {
                        // Items without a Name attribute are skipped. Type, NiceName and
                        // isPropertyState are passed as attribute objects, which are null when
                        // absent. The "aev:NiceName" lookup matches the attribute's name as
                        // written, so it relies on the document using that exact prefix. The XPath
                        // query, by contrast, resolves aev through its namespace URI.
                        data.AddRange(from n in dataInstanceNodes.OfType<XmlNode>()
                                      where n.Attributes != null && n.Attributes["Name"] != null
                                      select new DataInstance(
                                          n.Attributes["Name"].Value,
                                          n.Attributes["Type"],
                                          n.Attributes["aev:NiceName"],
                                          n.Attributes["isPropertyState"]));
                    }

                    var source = new List<SourceInstance>();
                    var sourceInstanceNodes = message.SelectNodes(
                        ".//aev:SourceInstance/aev:SimpleItemInstance",
                        VapixNamespaceManager.Instance);
                    if (sourceInstanceNodes != null)
                    {
                        // The child-text query is passed in unevaluated. It runs only when it is
                        // enumerated, and it reads the live XML nodes at that time.
                        source.AddRange(from n in sourceInstanceNodes.OfType<XmlNode>()
                                        where n.Attributes != null && n.Attributes["Name"] != null
                                        select new SourceInstance(
                                            n.Attributes["Name"].Value,
                                            n.Attributes["Type"],
                                            n.Attributes["aev:NiceName"],
                                            (from p in n.ChildNodes.OfType<XmlNode>()
                                             select p.InnerText)));
                    }

                    var names = new List<string>();

                    // do a backwards (from child to parent) loop over all the parent nodes to construct our item
                    // each term will be added at the front so that news lines can be kept being added to the front
                    for (var p = message.ParentNode; p != null; p = p.ParentNode)
                    {
                        // LocalName drops prefixes, and the message's own name is not included.
                        // For a node inside an XmlDocument, the walk ends at the document itself,
                        // whose LocalName is "#document". A message under
                        // root/tns1:Device/tnsaxis:IO therefore yields "#document/root/Device/IO".
                        names.Insert(0, p.LocalName);
                    }

                    topicSets.Add(
                        new TopicSet(
                            string.Join("/", names), 
                            data, 
                            source));
                }
            }

            return topicSets;
        }
    }
}
