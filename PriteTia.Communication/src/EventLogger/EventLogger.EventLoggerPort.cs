#pragma warning disable 1591

namespace PriteTia.Communication.EventLogger {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.axis.com/vapix/ws/EventLogger", ConfigurationName="EventLogger.EventLoggerPort")]
    public interface EventLoggerPort {
        
        // CODEGEN: Generating message contract since the operation FetchEvents is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/EventLogger/FetchEvents", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FetchEventsResponse FetchEvents(FetchEventsRequest request);
        
        // CODEGEN: Generating message contract since the operation FetchEvents is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/EventLogger/FetchEvents", ReplyAction="*")]
        System.Threading.Tasks.Task<FetchEventsResponse> FetchEventsAsync(FetchEventsRequest request);
        
        // CODEGEN: Generating message contract since the operation FetchAlarms is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/EventLogger/FetchAlarms", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FetchAlarmsResponse FetchAlarms(FetchAlarmsRequest request);
        
        // CODEGEN: Generating message contract since the operation FetchAlarms is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/EventLogger/FetchAlarms", ReplyAction="*")]
        System.Threading.Tasks.Task<FetchAlarmsResponse> FetchAlarmsAsync(FetchAlarmsRequest request);
        
        // CODEGEN: Generating message contract since the operation RemoveLoggedAlarm is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/EventLogger/RemoveLoggedAlarm", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RemoveLoggedAlarmResponse RemoveLoggedAlarm(RemoveLoggedAlarmRequest request);
        
        // CODEGEN: Generating message contract since the operation RemoveLoggedAlarm is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/EventLogger/RemoveLoggedAlarm", ReplyAction="*")]
        System.Threading.Tasks.Task<RemoveLoggedAlarmResponse> RemoveLoggedAlarmAsync(RemoveLoggedAlarmRequest request);
    }
}
#pragma warning restore 1591
