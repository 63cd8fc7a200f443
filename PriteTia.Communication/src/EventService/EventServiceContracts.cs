#pragma warning disable 1591

namespace PriteTia.Communication.EventService {
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;
    using System.Xml;
    using System.Xml.Serialization;

    // Contracts and proxy of the Axis event service (vapix/ws/event1): only the members that are called.

    [XmlType(Namespace="http://www.axis.com/vapix/ws/event1")]
    public partial class ExtensibleDocumented {
    }

    [XmlType(Namespace="http://www.axis.com/vapix/ws/event1")]
    public partial class NewScheduledEvent : ExtensibleDocumented {
    }

    [XmlType(Namespace="http://www.axis.com/vapix/ws/event1")]
    public partial class ScheduledEvent : ExtensibleDocumented {
    }

    [XmlType(Namespace="http://www.axis.com/vapix/ws/event1")]
    public partial class ScheduleFilter {
    }

    [XmlType(Namespace="http://docs.oasis-open.org/wsn/t-1")]
    public partial class TopicSetType {
        /// <summary>
        /// Topics are not mapped to types: every child element of the topic set is kept as an
        /// XmlElement in Any, so callers walk this XML to find topic names.
        /// </summary>
        [XmlAnyElement(Order=0)]
        public XmlElement[] Any { get; set; }
    }

    [MessageContract(WrapperName="GetEventInstances", WrapperNamespace="http://www.axis.com/vapix/ws/event1", IsWrapped=true)]
    public partial class GetEventInstancesRequest {
    }

    [MessageContract(WrapperName="GetEventInstancesResponse", WrapperNamespace="http://www.axis.com/vapix/ws/event1", IsWrapped=true)]
    public partial class GetEventInstancesResponse {
        /// <summary>
        /// The topic set belongs to the WS-Topics t-1 namespace, not to the event1 wrapper
        /// namespace, so both attributes name t-1; under the wrapper's namespace the element would
        /// not match.
        /// </summary>
        [MessageBodyMember(Namespace="http://docs.oasis-open.org/wsn/t-1", Order=0)]
        [XmlElement(Namespace="http://docs.oasis-open.org/wsn/t-1")]
        public TopicSetType TopicSet;
    }

    [MessageContract(WrapperName="GetScheduledEvents", WrapperNamespace="http://www.axis.com/vapix/ws/event1", IsWrapped=true)]
    public partial class GetScheduledEventsRequest {
        /// <summary>
        /// ScheduleFilter declares no members here, so a filter sent in this request carries no
        /// criteria of its own.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/event1", Order=0)]
        public ScheduleFilter ScheduleFilter;

        public GetScheduledEventsRequest() {
        }

        /// <summary>
        /// The parameter has the field's name, so this. is what reaches the field; without it the
        /// parameter would be assigned to itself.
        /// </summary>
        public GetScheduledEventsRequest(ScheduleFilter ScheduleFilter) {
            this.ScheduleFilter = ScheduleFilter;
        }
    }

    [MessageContract(WrapperName="GetScheduledEventsResponse", WrapperNamespace="http://www.axis.com/vapix/ws/event1", IsWrapped=true)]
    public partial class GetScheduledEventsResponse {
        /// <summary>
        /// Each item is written as a ScheduledEvent element inside ScheduledEvents; with IsNullable
        /// false, a null entry gets no nil element.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/event1", Order=0)]
        [XmlArrayItem("ScheduledEvent", IsNullable=false)]
        public ScheduledEvent[] ScheduledEvents;
    }

    [XmlType(Namespace="http://www.axis.com/vapix/ws/event1")] public partial class InvalidScheduleFault { }
    [XmlType(Namespace="http://www.axis.com/vapix/ws/event1")] public partial class InvalidScheduledEventIDFault { }
    [XmlType(Namespace="http://www.axis.com/vapix/ws/event1")] public partial class ScheduledEventAlreadyExistsFault { }
    [XmlType(Namespace="http://www.axis.com/vapix/ws/event1")] public partial class ScheduledEventNotFoundFault { }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class EventClient : ClientBase<Event>, Event {
        /// <summary>
        /// The caller supplies the binding and the address, and every method below only forwards,
        /// so timeouts, faults and communication errors reach the caller unchanged.
        /// </summary>
        public EventClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) {
        }

        public GetEventInstancesResponse GetEventInstances(GetEventInstancesRequest request) {
            return base.Channel.GetEventInstances(request);
        }

        public Task<GetEventInstancesResponse> GetEventInstancesAsync(GetEventInstancesRequest request) {
            return base.Channel.GetEventInstancesAsync(request);
        }

        public string AddScheduledEvent(NewScheduledEvent NewScheduledEvent) {
            return base.Channel.AddScheduledEvent(NewScheduledEvent);
        }

        public Task<string> AddScheduledEventAsync(NewScheduledEvent NewScheduledEvent) {
            return base.Channel.AddScheduledEventAsync(NewScheduledEvent);
        }

        public void RemoveScheduledEvent(string EventID) {
            base.Channel.RemoveScheduledEvent(EventID);
        }

        public Task RemoveScheduledEventAsync(string EventID) {
            return base.Channel.RemoveScheduledEventAsync(EventID);
        }

        public GetScheduledEventsResponse GetScheduledEvents(GetScheduledEventsRequest request) {
            return base.Channel.GetScheduledEvents(request);
        }

        public Task<GetScheduledEventsResponse> GetScheduledEventsAsync(GetScheduledEventsRequest request) {
            return base.Channel.GetScheduledEventsAsync(request);
        }

        /// <summary>
        /// Returns the service's boolean answer for the port and state as it comes, with no check
        /// here.
        /// </summary>
        public bool ChangeVirtualInputState(int port, bool active) {
            return base.Channel.ChangeVirtualInputState(port, active);
        }

        public Task<bool> ChangeVirtualInputStateAsync(int port, bool active) {
            return base.Channel.ChangeVirtualInputStateAsync(port, active);
        }
    }
}
#pragma warning restore 1591
