/*
 * Maps the SOAP messages of a device's event service and its WS-BaseNotification subscription onto
 * classes that WCF's XmlSerializer formatter reads and writes. Request classes carry the fields a
 * caller fills in. Response classes expose what comes back, with open-ended parts kept as raw
 * XmlElement or XmlNode arrays for the caller to parse. A CreatePullPointSubscription reply
 * returns an endpoint reference, and the PullMessages, Renew and Unsubscribe messages are then
 * sent to that subscription. Wrapped contracts get their outer element from WrapperName, while the
 * Renew and Unsubscribe messages are unwrapped and put a separate element type straight into the
 * body.
 */
#pragma warning disable 1591

namespace PriteTia.Communication.Event {
    using System;
    using System.ServiceModel;
    using System.Xml;
    using System.Xml.Serialization;

    // Message and data contracts of the ONVIF event service (events/wsdl) and WS-BaseNotification (wsn/b-2)
    // that the service interfaces name: only the members that are called. A body member in another namespace
    // than its message also names it in XmlElement: Mono's WCF reads and writes only that one.

    [XmlType(Namespace="http://www.onvif.org/ver10/events/wsdl")]
    public partial class Capabilities {
    }

    [MessageContract(WrapperName="CreatePullPointSubscription", WrapperNamespace="http://www.onvif.org/ver10/events/wsdl", IsWrapped=true)]
    public partial class CreatePullPointSubscriptionRequest {
        /// <summary>
        /// Kept as a string, so the caller writes the lexical value itself, such as the duration
        /// PT60S for sixty seconds, and the serializer sends it as written.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/events/wsdl", Order=1)]
        public string InitialTerminationTime;

        public CreatePullPointSubscriptionRequest() {
        }

        public CreatePullPointSubscriptionRequest(string InitialTerminationTime) {
            this.InitialTerminationTime = InitialTerminationTime;
        }
    }

    [MessageContract(WrapperName="CreatePullPointSubscriptionResponse", WrapperNamespace="http://www.onvif.org/ver10/events/wsdl", IsWrapped=true)]
    public partial class CreatePullPointSubscriptionResponse {
        /// <summary>
        /// Holds the new subscription's WS-Addressing reference: Address is the endpoint that later
        /// subscription calls go to, and ReferenceParameters holds the elements that travel back
        /// with them.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/events/wsdl", Order=0)]
        public EndpointReferenceType SubscriptionReference;

        /// <summary>
        /// A value type, so it is never null; a reply without this element leaves it at
        /// default(DateTime).
        /// </summary>
        [MessageBodyMember(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=1)]
        [XmlElement(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public DateTime CurrentTime;

        [MessageBodyMember(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=2)]
        [XmlElement(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public DateTime TerminationTime;
    }

    [XmlType(Namespace="http://www.w3.org/2005/08/addressing")]
    public partial class EndpointReferenceType {
        /// <summary>
        /// Once any member of a type sets Order, XmlSerializer demands Order on every element
        /// member of that type, which is why each member here has one; adding a member without
        /// Order fails when the serializer is built.
        /// </summary>
        [XmlElement(Order=0)]
        public string Address { get; set; }

        [XmlElement(Order=1)]
        public ReferenceParametersType ReferenceParameters { get; set; }
    }

    [XmlType(Namespace="http://www.w3.org/2005/08/addressing")]
    public partial class ReferenceParametersType {
        /// <summary>
        /// Each reference parameter stays an unparsed XmlElement, so elements are kept whatever
        /// their namespace.
        /// </summary>
        [XmlAnyElement(Order=0)]
        public XmlElement[] Any { get; set; }
    }

    [MessageContract(WrapperName="GetEventProperties", WrapperNamespace="http://www.onvif.org/ver10/events/wsdl", IsWrapped=true)]
    public partial class GetEventPropertiesRequest {
    }

    [MessageContract(WrapperName="GetEventPropertiesResponse", WrapperNamespace="http://www.onvif.org/ver10/events/wsdl", IsWrapped=true)]
    public partial class GetEventPropertiesResponse {
        /// <summary>
        /// The only member mapped from this reply; Order=2 only ranks it among body members, and
        /// with a single member it has nothing to rank against.
        /// </summary>
        [MessageBodyMember(Namespace="http://docs.oasis-open.org/wsn/t-1", Order=2)]
        [XmlElement(Namespace="http://docs.oasis-open.org/wsn/t-1")]
        public TopicSetType TopicSet;
    }

    [XmlType(Namespace="http://docs.oasis-open.org/wsn/t-1")]
    public partial class TopicSetType {
        /// <summary>
        /// The topic tree comes back as raw elements, one per child element, for the caller to
        /// walk.
        /// </summary>
        [XmlAnyElement(Order=0)]
        public XmlElement[] Any { get; set; }
    }

    [MessageContract(WrapperName="PullMessages", WrapperNamespace="http://www.onvif.org/ver10/events/wsdl", IsWrapped=true)]
    public partial class PullMessagesRequest {
        /// <summary>
        /// DataType duration makes XmlSerializer treat the string as an xs:duration, so it must
        /// already be in that form, for example PT5S for five seconds.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/events/wsdl", Order=0)]
        [XmlElement(DataType="duration")]
        public string Timeout;

        /// <summary>
        /// Upper bound on the messages returned by one pull; as an int it is always written, 0
        /// included.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/events/wsdl", Order=1)]
        public int MessageLimit;

        /// <summary>
        /// Extra elements appended to the request body; a null array adds none.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/events/wsdl", Order=2)]
        [XmlAnyElement]
        public XmlElement[] Any;

        public PullMessagesRequest() {
        }

        public PullMessagesRequest(string Timeout, int MessageLimit, XmlElement[] Any) {
            this.Timeout = Timeout;
            this.MessageLimit = MessageLimit;
            this.Any = Any;
        }
    }

    [MessageContract(WrapperName="PullMessagesResponse", WrapperNamespace="http://www.onvif.org/ver10/events/wsdl", IsWrapped=true)]
    public partial class PullMessagesResponse {
        /// <summary>
        /// Unlike the times in CreatePullPointSubscriptionResponse, these share the message's
        /// events namespace and so need no XmlElement; missing values read as default(DateTime).
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/events/wsdl", Order=0)]
        public DateTime CurrentTime;

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/events/wsdl", Order=1)]
        public DateTime TerminationTime;

        /// <summary>
        /// XmlElement on an array writes each item as its own sibling NotificationMessage element
        /// with no wrapper around them, and the array keeps their order in the reply.
        /// </summary>
        [MessageBodyMember(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=2)]
        [XmlElement("NotificationMessage", Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public NotificationMessageHolderType[] NotificationMessage;
    }

    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class NotificationMessageHolderType {
        /// <summary>
        /// Topic of the notification, as a topic expression whose reading depends on its Dialect.
        /// </summary>
        [XmlElement(Order=0)]
        public TopicExpressionType Topic { get; set; }

        /// <summary>
        /// The wsnt:Message wrapper; Message hands out the device's message element inside it (tt:Message).
        /// </summary>
        [XmlElement("Message", Order=1)]
        public NotificationMessageHolderTypeMessage MessageHolder { get; set; }

        /// <summary>
        /// XmlIgnore keeps this computed property out of serialization; it returns null whenever
        /// MessageHolder is null, for example for a notification without a Message element.
        /// </summary>
        [XmlIgnore]
        public XmlElement Message {
            get { return MessageHolder != null ? MessageHolder.Any : null; }
        }
    }

    [XmlType(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class NotificationMessageHolderTypeMessage {
        /// <summary>
        /// A single XmlElement, not an array: this is the one element inside the message wrapper
        /// that Message hands out.
        /// </summary>
        [XmlAnyElement(Order=0)]
        public XmlElement Any { get; set; }
    }

    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class TopicExpressionType {
        /// <summary>
        /// XmlText together with XmlAnyElement collects mixed content, so text nodes and child
        /// elements land in one array in document order; a plain topic path therefore arrives as a
        /// single XmlText node.
        /// </summary>
        [XmlText]
        [XmlAnyElement]
        public XmlNode[] Any { get; set; }

        /// <summary>
        /// Names how the topic text is to be read; DataType anyURI only types it in the schema, and
        /// the value stays a plain string.
        /// </summary>
        [XmlAttribute(DataType="anyURI")]
        public string Dialect { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class Renew {
        /// <summary>
        /// IsNullable writes null as an empty element marked xsi:nil="true" instead of omitting it;
        /// otherwise it holds the requested termination time exactly as the caller wrote it.
        /// </summary>
        [XmlElement(IsNullable=true, Order=0)]
        public string TerminationTime { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class RenewResponse {
        /// <summary>
        /// Nullable and marked IsNullable, so an element marked xsi:nil reads back as null rather
        /// than as a default date.
        /// </summary>
        [XmlElement(IsNullable=true, Order=0)]
        public DateTime? TerminationTime { get; set; }

        [XmlElement(Order=1)]
        public DateTime CurrentTime { get; set; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class RenewRequest {
        /// <summary>
        /// With IsWrapped=false no wrapper element is added, so the Renew element is the body's
        /// only child and the Renew class supplies its content.
        /// </summary>
        [MessageBodyMember(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        [XmlElement(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public Renew Renew;

        public RenewRequest() {
        }

        public RenewRequest(Renew Renew) {
            this.Renew = Renew;
        }
    }

    [MessageContract(IsWrapped=false)]
    public partial class RenewResponse1 {
        /// <summary>
        /// The 1 suffix keeps this message class apart from RenewResponse, the element type it
        /// carries.
        /// </summary>
        [MessageBodyMember(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        [XmlElement(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public RenewResponse RenewResponse;
    }

    [XmlType(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class Unsubscribe {
    }

    [XmlType(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class UnsubscribeResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class UnsubscribeRequest {
        /// <summary>
        /// Unsubscribe has no members, so the body is an empty Unsubscribe element; the call's
        /// meaning lies in that element name and the endpoint it is sent to.
        /// </summary>
        [MessageBodyMember(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        [XmlElement(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public Unsubscribe Unsubscribe;

        public UnsubscribeRequest() {
        }

        public UnsubscribeRequest(Unsubscribe Unsubscribe) {
            this.Unsubscribe = Unsubscribe;
        }
    }

    [MessageContract(IsWrapped=false)]
    public partial class UnsubscribeResponse1 {
        /// <summary>
        /// Also empty, so a successful reply only confirms the call; faults come back as exceptions
        /// from the channel.
        /// </summary>
        [MessageBodyMember(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        [XmlElement(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public UnsubscribeResponse UnsubscribeResponse;
    }

    [XmlType(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class PauseSubscription {
    }

    // Operations that nothing calls: their messages only need to exist.
    [MessageContract(IsWrapped=false)] public partial class CreatePullPointRequest { }
    [MessageContract(IsWrapped=false)] public partial class CreatePullPointResponse1 { }
    [MessageContract(IsWrapped=false)] public partial class GetMessagesRequest { }
    [MessageContract(IsWrapped=false)] public partial class GetMessagesResponse1 { }
    [MessageContract(IsWrapped=false)] public partial class DestroyPullPointRequest { }
    [MessageContract(IsWrapped=false)] public partial class DestroyPullPointResponse1 { }
    [MessageContract(IsWrapped=false)] public partial class Notify1 { }
    [MessageContract(IsWrapped=false)] public partial class SubscribeRequest { }
    [MessageContract(IsWrapped=false)] public partial class SubscribeResponse1 { }
    [MessageContract(IsWrapped=false)] public partial class GetCurrentMessageRequest { }
    [MessageContract(IsWrapped=false)] public partial class GetCurrentMessageResponse1 { }
    [MessageContract(IsWrapped=false)] public partial class SeekRequest { }
    [MessageContract(IsWrapped=false)] public partial class SeekResponse { }

    // Fault details (wsn/b-2, wsrf/r-2, events/wsdl).
    [XmlType(Namespace="http://docs.oasis-open.org/wsrf/r-2")] public partial class ResourceUnknownFaultType { }
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")] public partial class UnableToGetMessagesFaultType { }
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")] public partial class UnableToDestroyPullPointFaultType { }
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")] public partial class UnableToCreatePullPointFaultType { }
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")] public partial class UnsupportedPolicyRequestFaultType { }
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")] public partial class UnrecognizedPolicyRequestFaultType { }
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")] public partial class MultipleTopicsSpecifiedFaultType { }
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")] public partial class TopicExpressionDialectUnknownFaultType { }
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")] public partial class InvalidTopicExpressionFaultType { }
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")] public partial class TopicNotSupportedFaultType { }
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")] public partial class NoCurrentMessageOnTopicFaultType { }
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")] public partial class UnacceptableTerminationTimeFaultType { }
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")] public partial class UnacceptableInitialTerminationTimeFaultType { }
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")] public partial class UnableToDestroySubscriptionFaultType { }
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")] public partial class PauseFailedFaultType { }
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")] public partial class ResumeFailedFaultType { }
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")] public partial class InvalidFilterFaultType { }
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")] public partial class InvalidProducerPropertiesExpressionFaultType { }
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")] public partial class InvalidMessageContentExpressionFaultType { }
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")] public partial class NotifyMessageNotSupportedFaultType { }
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")] public partial class SubscribeCreationFailedFaultType { }
    [XmlType(Namespace="http://www.onvif.org/ver10/events/wsdl")] public partial class PullMessagesFaultResponse { }
}
#pragma warning restore 1591
