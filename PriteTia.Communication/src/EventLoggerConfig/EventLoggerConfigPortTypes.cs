/*
 * Message contracts and a WCF proxy for configuring an event logger's ignore filters and alarm
 * filters. Both kinds follow the same three steps: Set sends filters and gets tokens back, Remove
 * takes tokens, and Get lists the filters currently held. A filter is a token attribute plus raw
 * XML content that the caller builds and reads. The proxy forwards each request to the channel as
 * it is, in a blocking form and a Task form.
 */
#pragma warning disable 1591

namespace PriteTia.Communication.EventLoggerConfig {
    using System;
    using System.ServiceModel;
    using System.Xml;
    using System.Xml.Serialization;

    [MessageContract(WrapperName="SetIgnoreFilter", WrapperNamespace="http://www.axis.com/vapix/ws/EventLoggerConfig", IsWrapped=true)]
    public partial class SetIgnoreFilterRequest {

        /// <summary>
        /// Each IgnoreFilter becomes a separate Filter element in the body, with no wrapper around
        /// the set.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLoggerConfig", Order=0)]
        [XmlElement("Filter")]
        public IgnoreFilter[] Filter;

        public SetIgnoreFilterRequest() { }

        /// <summary>
        /// The array is stored as given, not copied, so later changes by the caller show up in the
        /// request.
        /// </summary>
        public SetIgnoreFilterRequest(IgnoreFilter[] filter) {
            this.Filter = filter;
        }
    }

    [MessageContract(WrapperName="SetIgnoreFilterResponse", WrapperNamespace="http://www.axis.com/vapix/ws/EventLoggerConfig", IsWrapped=true)]
    public partial class SetIgnoreFilterResponse {

        /// <summary>
        /// Same type as the Token field of RemoveIgnoreFilterRequest, so the returned strings can
        /// be passed there as they are.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLoggerConfig", Order=0)]
        [XmlElement("Token")]
        public string[] Token;
    }

    [MessageContract(WrapperName="RemoveIgnoreFilter", WrapperNamespace="http://www.axis.com/vapix/ws/EventLoggerConfig", IsWrapped=true)]
    public partial class RemoveIgnoreFilterRequest {

        /// <summary>
        /// One Token element per string, so several filters can be removed in one call.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLoggerConfig", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public RemoveIgnoreFilterRequest() { }

        public RemoveIgnoreFilterRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="RemoveIgnoreFilterResponse", WrapperNamespace="http://www.axis.com/vapix/ws/EventLoggerConfig", IsWrapped=true)]
    public partial class RemoveIgnoreFilterResponse {
    }

    [MessageContract(WrapperName="GetIgnoreFilterList", WrapperNamespace="http://www.axis.com/vapix/ws/EventLoggerConfig", IsWrapped=true)]
    public partial class GetIgnoreFilterListRequest {
    }

    [MessageContract(WrapperName="GetIgnoreFilterListResponse", WrapperNamespace="http://www.axis.com/vapix/ws/EventLoggerConfig", IsWrapped=true)]
    public partial class GetIgnoreFilterListResponse {

        /// <summary>
        /// Lists filters in the same IgnoreFilter shape that SetIgnoreFilter sends.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLoggerConfig", Order=0)]
        [XmlElement("Filter")]
        public IgnoreFilter[] Filter;
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/EventLoggerConfig")]
    public partial class IgnoreFilter {
        /// <summary>
        /// XmlAttribute without a name writes the attribute under the member name token, so
        /// renaming the property changes the wire form.
        /// </summary>
        [XmlAttribute]
        public string token { get; set; }

        /// <summary>
        /// The filter's content, kept as raw elements that the serializer neither checks nor
        /// parses.
        /// </summary>
        [XmlAnyElement(Order=0)]
        public XmlElement[] Any { get; set; }

        /// <summary>
        /// Attributes other than token end up here when reading.
        /// </summary>
        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    [MessageContract(WrapperName="SetAlarmFilter", WrapperNamespace="http://www.axis.com/vapix/ws/EventLoggerConfig", IsWrapped=true)]
    public partial class SetAlarmFilterRequest {

        /// <summary>
        /// AlarmFilter has the same shape as IgnoreFilter; only the element type and the operation
        /// differ.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLoggerConfig", Order=0)]
        [XmlElement("Filter")]
        public AlarmFilter[] Filter;

        public SetAlarmFilterRequest() { }

        /// <summary>
        /// Stores the array reference as given, as the ignore-filter constructor does.
        /// </summary>
        public SetAlarmFilterRequest(AlarmFilter[] filter) {
            this.Filter = filter;
        }
    }

    [MessageContract(WrapperName="SetAlarmFilterResponse", WrapperNamespace="http://www.axis.com/vapix/ws/EventLoggerConfig", IsWrapped=true)]
    public partial class SetAlarmFilterResponse {

        /// <summary>
        /// Tokens for the new alarm filters, in the form RemoveAlarmFilterRequest takes.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLoggerConfig", Order=0)]
        [XmlElement("Token")]
        public string[] Token;
    }

    [MessageContract(WrapperName="RemoveAlarmFilter", WrapperNamespace="http://www.axis.com/vapix/ws/EventLoggerConfig", IsWrapped=true)]
    public partial class RemoveAlarmFilterRequest {

        /// <summary>
        /// One Token element per string; an empty array sends no tokens.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLoggerConfig", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public RemoveAlarmFilterRequest() { }

        public RemoveAlarmFilterRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="RemoveAlarmFilterResponse", WrapperNamespace="http://www.axis.com/vapix/ws/EventLoggerConfig", IsWrapped=true)]
    public partial class RemoveAlarmFilterResponse {
    }

    [MessageContract(WrapperName="GetAlarmFilterList", WrapperNamespace="http://www.axis.com/vapix/ws/EventLoggerConfig", IsWrapped=true)]
    public partial class GetAlarmFilterListRequest {
    }

    [MessageContract(WrapperName="GetAlarmFilterListResponse", WrapperNamespace="http://www.axis.com/vapix/ws/EventLoggerConfig", IsWrapped=true)]
    public partial class GetAlarmFilterListResponse {

        /// <summary>
        /// Returns alarm filters in the same shape SetAlarmFilter sends, with raw content in Any.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLoggerConfig", Order=0)]
        [XmlElement("Filter")]
        public AlarmFilter[] Filter;
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/EventLoggerConfig")]
    public partial class AlarmFilter {
        /// <summary>
        /// Same rule as in IgnoreFilter: the attribute's wire name follows the property name.
        /// </summary>
        [XmlAttribute]
        public string token { get; set; }

        /// <summary>
        /// Content for the caller to build or read, unvalidated by the serializer.
        /// </summary>
        [XmlAnyElement(Order=0)]
        public XmlElement[] Any { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    public partial class EventLoggerConfigPortClient : System.ServiceModel.ClientBase<EventLoggerConfigPort>, EventLoggerConfigPort {

        /// <summary>
        /// No channel is opened here; ClientBase creates it on first use from this binding and
        /// address.
        /// </summary>
        public EventLoggerConfigPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress) {
        }

        /// <summary>
        /// Each of the six operations follows as a blocking call and a Task form that both forward
        /// to the channel.
        /// </summary>
        public SetIgnoreFilterResponse SetIgnoreFilter(SetIgnoreFilterRequest request) {
            return base.Channel.SetIgnoreFilter(request);
        }

        public System.Threading.Tasks.Task<SetIgnoreFilterResponse> SetIgnoreFilterAsync(SetIgnoreFilterRequest request) {
            return base.Channel.SetIgnoreFilterAsync(request);
        }

        public RemoveIgnoreFilterResponse RemoveIgnoreFilter(RemoveIgnoreFilterRequest request) {
            return base.Channel.RemoveIgnoreFilter(request);
        }

        public System.Threading.Tasks.Task<RemoveIgnoreFilterResponse> RemoveIgnoreFilterAsync(RemoveIgnoreFilterRequest request) {
            return base.Channel.RemoveIgnoreFilterAsync(request);
        }

        public GetIgnoreFilterListResponse GetIgnoreFilterList(GetIgnoreFilterListRequest request) {
            return base.Channel.GetIgnoreFilterList(request);
        }

        public System.Threading.Tasks.Task<GetIgnoreFilterListResponse> GetIgnoreFilterListAsync(GetIgnoreFilterListRequest request) {
            return base.Channel.GetIgnoreFilterListAsync(request);
        }

        public SetAlarmFilterResponse SetAlarmFilter(SetAlarmFilterRequest request) {
            return base.Channel.SetAlarmFilter(request);
        }

        public System.Threading.Tasks.Task<SetAlarmFilterResponse> SetAlarmFilterAsync(SetAlarmFilterRequest request) {
            return base.Channel.SetAlarmFilterAsync(request);
        }

        public RemoveAlarmFilterResponse RemoveAlarmFilter(RemoveAlarmFilterRequest request) {
            return base.Channel.RemoveAlarmFilter(request);
        }

        public System.Threading.Tasks.Task<RemoveAlarmFilterResponse> RemoveAlarmFilterAsync(RemoveAlarmFilterRequest request) {
            return base.Channel.RemoveAlarmFilterAsync(request);
        }

        /// <summary>
        /// Takes an empty request; the reply holds the alarm filters.
        /// </summary>
        public GetAlarmFilterListResponse GetAlarmFilterList(GetAlarmFilterListRequest request) {
            return base.Channel.GetAlarmFilterList(request);
        }

        public System.Threading.Tasks.Task<GetAlarmFilterListResponse> GetAlarmFilterListAsync(GetAlarmFilterListRequest request) {
            return base.Channel.GetAlarmFilterListAsync(request);
        }
    }
}
#pragma warning restore 1591
