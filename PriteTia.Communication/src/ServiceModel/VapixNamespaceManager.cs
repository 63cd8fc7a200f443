/*
 * Supplies a shared XmlNamespaceManager preloaded with fixed prefix-to-namespace mappings. XPath
 * queries, such as those in TopicSet, can then use prefixes like aev regardless of which prefixes
 * the queried document declares. The mappings are added once in the private constructor. After the
 * stored field is set, the Instance property returns that same manager on every read.
 */
namespace PriteTia.Communication.ServiceModel
{
    using System.Xml;

    /// <summary>
    /// Sealed with a private constructor, so the Instance property is the only way to obtain one.
    /// </summary>
    internal sealed class VapixNamespaceManager : XmlNamespaceManager
    {
        /// <summary>
        /// Guards the creation step inside Instance.
        /// </summary>
        private static readonly object Lock = new object();
        /// <summary>
        /// Null until Instance is first read. After that it holds the manager that later reads
        /// return.
        /// </summary>
        private static VapixNamespaceManager _instance;

        internal static VapixNamespaceManager Instance
        {
            get
            {
                // Fast path: once the field is set, the lock is not taken at all.
                if (_instance != null)
                {
                    return _instance;
                }

                lock (Lock)
                {
                    // The assignment both stores the new manager and provides the return value.
                    return _instance = new VapixNamespaceManager();
                }
            }
        }

        /// <summary>
        /// Uses its own NameTable rather than one shared with the queried documents. Matching still
        /// works, because query prefixes are resolved to namespace URIs and elements are compared
        /// by URI and local name.
        /// </summary>
        private VapixNamespaceManager()
            : base(new NameTable())
        {
            // Each prefix is bound in the default scope. A query step like aa:Name matches any
            // element in the mapped namespace, whatever prefix the document itself uses for it.
            this.AddNamespace("aa", "http://www.axis.com/vapix/ws/action1");
            this.AddNamespace("acert", "http://www.axis.com/vapix/ws/cert");
            this.AddNamespace("acertificates", "http://www.axis.com/vapix/ws/certificates");
            this.AddNamespace("aconn", "http://www.axis.com/vapix/ws/connection");
            this.AddNamespace("aentry", "http://www.axis.com/vapix/ws/entry");
            // aev is the prefix that the TopicSet queries use for MessageInstance, DataInstance,
            // SourceInstance and SimpleItemInstance.
            this.AddNamespace("aev", "http://www.axis.com/vapix/ws/event1");
            this.AddNamespace("ali", "http://www.axis.com/vapix/ws/light");
            // Numbered prefixes such as ali1 to ali4, tan1 and tan2, and tev1 to tev4 map to
            // distinct namespaces that extend their base prefix's URI. Each one therefore needs
            // its own prefix in queries; the base prefix does not match them.
            this.AddNamespace("ali1", "http://www.axis.com/vapix/ws/light/CommonBinding");
            this.AddNamespace("ali2", "http://www.axis.com/vapix/ws/light/IntensityBinding");
            this.AddNamespace("ali3", "http://www.axis.com/vapix/ws/light/AngleOfIlluminationBinding");
            this.AddNamespace("ali4", "http://www.axis.com/vapix/ws/light/DayNightSynchronizeBinding");
            this.AddNamespace("apc", "http://www.axis.com/vapix/ws/panopsiscalibration1");
            this.AddNamespace("arth", "http://www.axis.com/vapix/ws/recordedtour1");
            this.AddNamespace("ascm", "http://www.axis.com/vapix/ws/siblingcameramonitor1");
            this.AddNamespace("aweb", "http://www.axis.com/vapix/ws/webserver");
            this.AddNamespace("axconf", "http://www.axis.com/vapix/ws/Config");
            this.AddNamespace("axisio", "http://www.axis.com/vapix/ws/AxisIo");
            this.AddNamespace("axloc", "http://www.axis.com/vapix/ws/EventLoggerConfig");
            this.AddNamespace("axlog", "http://www.axis.com/vapix/ws/EventLogger");
            this.AddNamespace("axtdc", "http://www.axis.com/vapix/ws/DoorControl");
            this.AddNamespace("axtid", "http://www.axis.com/vapix/ws/IdPoint");
            this.AddNamespace("c14n", "http://www.w3.org/2001/10/xml-exc-c14n#");
            this.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
            this.AddNamespace("pacsaxis", "http://www.axis.com/vapix/ws/pacs");
            this.AddNamespace("pt", "http://www.onvif.org/ver10/pacs");
            this.AddNamespace("sch", "http://www.onvif.org/ver10/schedule/wsdl");
            // These two prefixes map to the SOAP 1.2 encoding and envelope namespaces. They match
            // the Soap12 message versions that VapixBinding configures.
            this.AddNamespace("SOAP-ENC", "http://www.w3.org/2003/05/soap-encoding");
            this.AddNamespace("SOAP-ENV", "http://www.w3.org/2003/05/soap-envelope");
            this.AddNamespace("tac", "http://www.onvif.org/ver10/accesscontrol/wsdl");
            this.AddNamespace("tan", "http://www.onvif.org/ver20/analytics/wsdl");
            this.AddNamespace("tan1", "http://www.onvif.org/ver20/analytics/wsdl/RuleEngineBinding");
            this.AddNamespace("tan2", "http://www.onvif.org/ver20/analytics/wsdl/AnalyticsEngineBinding");
            this.AddNamespace("tdc", "http://www.onvif.org/ver10/doorcontrol/wsdl");
            this.AddNamespace("tds", "http://www.onvif.org/ver10/device/wsdl");
            this.AddNamespace("ter", "http://www.onvif.org/ver10/error");
            this.AddNamespace("tev", "http://www.onvif.org/ver10/events/wsdl");
            this.AddNamespace("tev1", "http://www.onvif.org/ver10/events/wsdl/NotificationProducerBinding");
            this.AddNamespace("tev2", "http://www.onvif.org/ver10/events/wsdl/EventBinding");
            this.AddNamespace("tev3", "http://www.onvif.org/ver10/events/wsdl/SubscriptionManagerBinding");
            this.AddNamespace("tev4", "http://www.onvif.org/ver10/events/wsdl/PullPointSubscriptionBinding");
            this.AddNamespace("tid", "http://www.onvif.org/ver10/idpoint/wsdl");
            this.AddNamespace("timg", "http://www.onvif.org/ver20/imaging/wsdl");
            this.AddNamespace("tns1", "http://www.onvif.org/ver10/topics");
            this.AddNamespace("tnsaxis", "http://www.axis.com/2009/event/topics");
            this.AddNamespace("tptz", "http://www.onvif.org/ver20/ptz/wsdl");
            this.AddNamespace("trt", "http://www.onvif.org/ver10/media/wsdl");
            this.AddNamespace("tt", "http://www.onvif.org/ver10/schema");
            this.AddNamespace("udb", "http://www.onvif.org/ver10/user/wsdl");
            // wsa5 maps WS-Addressing 1.0, the addressing version VapixBinding selects when
            // WS-Addressing is enabled.
            this.AddNamespace("wsa5", "http://www.w3.org/2005/08/addressing");
            this.AddNamespace("wsnt", "http://docs.oasis-open.org/wsn/b-2");
            this.AddNamespace("wsrfbf", "http://docs.oasis-open.org/wsrf/bf-2");
            this.AddNamespace("wsrfr", "http://docs.oasis-open.org/wsrf/r-2");
            this.AddNamespace("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
            this.AddNamespace("wstop", "http://docs.oasis-open.org/wsn/t-1");
            this.AddNamespace("wsu", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd");
            this.AddNamespace("xmime", "http://tempuri.org/xmime.xsd");
            this.AddNamespace("xop", "http://www.w3.org/2004/08/xop/include");
            // xsd and xsi map the XML Schema namespaces, which are used for type names and for
            // instance attributes such as xsi:type.
            this.AddNamespace("xsd", "http://www.w3.org/2001/XMLSchema");
            this.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        }
    }
}
