#pragma warning disable 1591

namespace PriteTia.Communication.EventService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.axis.com/vapix/ws/event1", ConfigurationName="EventService.Event")]
    public interface Event {
        
        // CODEGEN: Generating message contract since the operation GetEventInstances is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/event1/GetEventInstances", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ExtensibleDocumented))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="TopicSet")]
        GetEventInstancesResponse GetEventInstances(GetEventInstancesRequest request);
        
        // CODEGEN: Generating message contract since the operation GetEventInstances is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/event1/GetEventInstances", ReplyAction="*")]
        System.Threading.Tasks.Task<GetEventInstancesResponse> GetEventInstancesAsync(GetEventInstancesRequest request);
        
        // CODEGEN: Generating message contract since the operation AddScheduledEvent is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/event1/AddScheduledEvent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ExtensibleDocumented))]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidScheduleFault), Action="http://www.axis.com/vapix/ws/event1/AddScheduledEvent", Name="InvalidScheduleFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidScheduledEventIDFault), Action="http://www.axis.com/vapix/ws/event1/AddScheduledEvent", Name="InvalidScheduledEventIDFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(ScheduledEventAlreadyExistsFault), Action="http://www.axis.com/vapix/ws/event1/AddScheduledEvent", Name="ScheduledEventAlreadyExistsFault")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="EventID")]
        string AddScheduledEvent(NewScheduledEvent NewScheduledEvent);
        
        // CODEGEN: Generating message contract since the operation AddScheduledEvent is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/event1/AddScheduledEvent", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="EventID")]
        System.Threading.Tasks.Task<string> AddScheduledEventAsync(NewScheduledEvent NewScheduledEvent);
        
        // CODEGEN: Generating message contract since the operation RemoveScheduledEvent is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/event1/RemoveScheduledEvent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ExtensibleDocumented))]
        [System.ServiceModel.FaultContractAttribute(typeof(ScheduledEventNotFoundFault), Action="http://www.axis.com/vapix/ws/event1/RemoveScheduledEvent", Name="ScheduledEventNotFoundFault")]
        void RemoveScheduledEvent(string EventID);
        
        // CODEGEN: Generating message contract since the operation RemoveScheduledEvent is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/event1/RemoveScheduledEvent", ReplyAction="*")]
        System.Threading.Tasks.Task RemoveScheduledEventAsync(string EventID);
        
        // CODEGEN: Generating message contract since the operation GetScheduledEvents is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/event1/GetScheduledEvents", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ExtensibleDocumented))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ScheduledEvents")]
        GetScheduledEventsResponse GetScheduledEvents(GetScheduledEventsRequest request);
        
        // CODEGEN: Generating message contract since the operation GetScheduledEvents is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/event1/GetScheduledEvents", ReplyAction="*")]
        System.Threading.Tasks.Task<GetScheduledEventsResponse> GetScheduledEventsAsync(GetScheduledEventsRequest request);
        
        // CODEGEN: Generating message contract since the operation ChangeVirtualInputState is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/event1/ChangeVirtualInputState", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ExtensibleDocumented))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="stateChanged")]
        bool ChangeVirtualInputState(int port, bool active);
        
        // CODEGEN: Generating message contract since the operation ChangeVirtualInputState is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/event1/ChangeVirtualInputState", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="stateChanged")]
        System.Threading.Tasks.Task<bool> ChangeVirtualInputStateAsync(int port, bool active);
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.axis.com/vapix/ws/event1")]
    public enum ScheduledType {
        
        /// <remarks/>
        Interval,
        
        /// <remarks/>
        Pulse,
    }
}
#pragma warning restore 1591
