/*
 * Message contracts and a WCF proxy for an event-log service, used to fetch logged events or
 * alarms and to remove logged alarms by token. A fetch request gives a time window from Start to
 * Stop, a row id, a limit, an order flag and key/value filters. The reply lists FetchedEvent items
 * plus a More flag. Events and alarms share FetchedEvent, whose mapped fields sit next to raw XML
 * for everything else. ReturnedSortOrder, at the end, is how callers choose the order.
 */
#pragma warning disable 1591

namespace PriteTia.Communication.EventLogger {
    using System;
    using System.ServiceModel;
    using System.Xml;
    using System.Xml.Serialization;

    [MessageContract(WrapperName="FetchEvents", WrapperNamespace="http://www.axis.com/vapix/ws/EventLogger", IsWrapped=true)]
    public partial class FetchEventsRequest {

        /// <summary>
        /// DateTime is a value type, so Start is always written, as default(DateTime) when left
        /// unset.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLogger", Order=0)]
        public DateTime Start;

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLogger", Order=1)]
        public DateTime Stop;

        /// <summary>
        /// A long, and written even when 0.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLogger", Order=2)]
        public long RowID;

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLogger", Order=3)]
        public int Limit;

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLogger", Order=4)]
        public bool Descending;

        /// <summary>
        /// Each filter becomes its own Filters sibling element in the body, with no wrapper around
        /// the set; a null array writes none.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLogger", Order=5)]
        [XmlElement("Filters")]
        public FilterKeyValue[] Filters;
    }

    [MessageContract(WrapperName="FetchEventsResponse", WrapperNamespace="http://www.axis.com/vapix/ws/EventLogger", IsWrapped=true)]
    public partial class FetchEventsResponse {

        /// <summary>
        /// One Event element per item, with the array keeping the reply's order.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLogger", Order=0)]
        [XmlElement("Event")]
        public FetchedEvent[] Event;

        /// <summary>
        /// Read as sent; a reply without it leaves false.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLogger", Order=1)]
        public bool More;
    }

    [MessageContract(WrapperName="FetchAlarms", WrapperNamespace="http://www.axis.com/vapix/ws/EventLogger", IsWrapped=true)]
    public partial class FetchAlarmsRequest {

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLogger", Order=0)]
        public DateTime Start;

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLogger", Order=1)]
        public DateTime Stop;

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLogger", Order=2)]
        public long RowID;

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLogger", Order=3)]
        public int Limit;

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLogger", Order=4)]
        public bool Descending;

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLogger", Order=5)]
        [XmlElement("Filters")]
        public FilterKeyValue[] Filters;
    }

    [MessageContract(WrapperName="FetchAlarmsResponse", WrapperNamespace="http://www.axis.com/vapix/ws/EventLogger", IsWrapped=true)]
    public partial class FetchAlarmsResponse {

        /// <summary>
        /// Alarms reuse FetchedEvent, only under the element name Alarm.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLogger", Order=0)]
        [XmlElement("Alarm")]
        public FetchedEvent[] Alarm;

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLogger", Order=1)]
        public bool More;
    }

    [MessageContract(WrapperName="RemoveLoggedAlarm", WrapperNamespace="http://www.axis.com/vapix/ws/EventLogger", IsWrapped=true)]
    public partial class RemoveLoggedAlarmRequest {

        /// <summary>
        /// One Token element per string, so several alarms can be removed in one call.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/EventLogger", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public RemoveLoggedAlarmRequest() { }

        public RemoveLoggedAlarmRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="RemoveLoggedAlarmResponse", WrapperNamespace="http://www.axis.com/vapix/ws/EventLogger", IsWrapped=true)]
    public partial class RemoveLoggedAlarmResponse {
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/EventLogger")]
    public partial class FilterKeyValue {
        [XmlElement(Order=0)]
        public string Key { get; set; }

        [XmlElement(Order=1)]
        public string Value { get; set; }

    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/EventLogger")]
    public partial class FetchedEvent {
        /// <summary>
        /// Without a name in XmlElement the member name is the element name, so renaming this
        /// property changes the wire name rowid.
        /// </summary>
        [XmlElement(Order=0)]
        public long rowid { get; set; }

        [XmlElement(Order=1)]
        public DateTime UtcTime { get; set; }

        [XmlElement("KeyValues", Order=2)]
        public FilterKeyValue[] KeyValues { get; set; }

        /// <summary>
        /// XmlIgnore keeps EventData and NumberGot out of the message; they only carry values set
        /// in memory.
        /// </summary>
        [XmlIgnore]
        public FetchedEvent[] EventData { get; set; }

        [XmlIgnore]
        public int NumberGot { get; set; }

        /// <summary>
        /// Order=3 places this after the three named elements, and any other child element lands
        /// here unparsed.
        /// </summary>
        [XmlAnyElement(Order=3)]
        public XmlElement[] Any { get; set; }

        /// <summary>
        /// Attributes that no member maps are kept here.
        /// </summary>
        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    public partial class EventLoggerPortClient : System.ServiceModel.ClientBase<EventLoggerPort>, EventLoggerPort {

        /// <summary>
        /// No channel exists yet; ClientBase builds one from this binding and address on first use.
        /// </summary>
        public EventLoggerPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress) {
        }

        /// <summary>
        /// Each method passes its request to the channel and returns the reply, and each Async twin
        /// returns a Task instead of blocking.
        /// </summary>
        public FetchEventsResponse FetchEvents(FetchEventsRequest request) {
            return base.Channel.FetchEvents(request);
        }

        public System.Threading.Tasks.Task<FetchEventsResponse> FetchEventsAsync(FetchEventsRequest request) {
            return base.Channel.FetchEventsAsync(request);
        }

        public FetchAlarmsResponse FetchAlarms(FetchAlarmsRequest request) {
            return base.Channel.FetchAlarms(request);
        }

        public System.Threading.Tasks.Task<FetchAlarmsResponse> FetchAlarmsAsync(FetchAlarmsRequest request) {
            return base.Channel.FetchAlarmsAsync(request);
        }

        public RemoveLoggedAlarmResponse RemoveLoggedAlarm(RemoveLoggedAlarmRequest request) {
            return base.Channel.RemoveLoggedAlarm(request);
        }

        public System.Threading.Tasks.Task<RemoveLoggedAlarmResponse> RemoveLoggedAlarmAsync(RemoveLoggedAlarmRequest request) {
            return base.Channel.RemoveLoggedAlarmAsync(request);
        }
    }
}
#pragma warning restore 1591
namespace PriteTia.Communication.EventLogger {
    /// <summary>
    /// The order in which EventLoggerClient.FetchEvents returns the logged events.
    /// </summary>
    public enum ReturnedSortOrder {
        /// <summary>
        /// Declared first, so Ascending is the value 0 and the default of an unset
        /// ReturnedSortOrder.
        /// </summary>
        Ascending,
        Descending
    }
}
