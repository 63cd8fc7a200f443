#pragma warning disable 1591

namespace PriteTia.Communication.EventLoggerConfig {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.axis.com/vapix/ws/EventLoggerConfig", ConfigurationName="EventLoggerConfig.EventLoggerConfigPort")]
    public interface EventLoggerConfigPort {
        
        // CODEGEN: Generating message contract since member Token does not have float, ref cursor, or arrays of simple types as seen in 
        // message CodeGen.SetIgnoreFilterRequest
        // CODEGEN: Generating message contract since the operation SetIgnoreFilter is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/EventLoggerConfig/SetIgnoreFilter", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        SetIgnoreFilterResponse SetIgnoreFilter(SetIgnoreFilterRequest request);
        
        // CODEGEN: Generating message contract since member Token does not have float, ref cursor, or arrays of simple types as seen in 
        // message CodeGen.SetIgnoreFilterRequest
        // CODEGEN: Generating message contract since the operation SetIgnoreFilter is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/EventLoggerConfig/SetIgnoreFilter", ReplyAction="*")]
        System.Threading.Tasks.Task<SetIgnoreFilterResponse> SetIgnoreFilterAsync(SetIgnoreFilterRequest request);
        
        // CODEGEN: Generating message contract since the operation RemoveIgnoreFilter is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/EventLoggerConfig/RemoveIgnoreFilter", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RemoveIgnoreFilterResponse RemoveIgnoreFilter(RemoveIgnoreFilterRequest request);
        
        // CODEGEN: Generating message contract since the operation RemoveIgnoreFilter is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/EventLoggerConfig/RemoveIgnoreFilter", ReplyAction="*")]
        System.Threading.Tasks.Task<RemoveIgnoreFilterResponse> RemoveIgnoreFilterAsync(RemoveIgnoreFilterRequest request);
        
        // CODEGEN: Generating message contract since member Filter does not have float, ref cursor, or arrays of simple types as seen in 
        // message CodeGen.GetIgnoreFilterListResponse
        // CODEGEN: Generating message contract since the operation GetIgnoreFilterList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/EventLoggerConfig/GetIgnoreFilterList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Filter")]
        GetIgnoreFilterListResponse GetIgnoreFilterList(GetIgnoreFilterListRequest request);
        
        // CODEGEN: Generating message contract since member Filter does not have float, ref cursor, or arrays of simple types as seen in 
        // message CodeGen.GetIgnoreFilterListResponse
        // CODEGEN: Generating message contract since the operation GetIgnoreFilterList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/EventLoggerConfig/GetIgnoreFilterList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetIgnoreFilterListResponse> GetIgnoreFilterListAsync(GetIgnoreFilterListRequest request);
        
        // CODEGEN: Generating message contract since member Token does not have float, ref cursor, or arrays of simple types as seen in 
        // message CodeGen.SetAlarmFilterRequest
        // CODEGEN: Generating message contract since the operation SetAlarmFilter is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/EventLoggerConfig/SetAlarmFilter", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        SetAlarmFilterResponse SetAlarmFilter(SetAlarmFilterRequest request);
        
        // CODEGEN: Generating message contract since member Token does not have float, ref cursor, or arrays of simple types as seen in 
        // message CodeGen.SetAlarmFilterRequest
        // CODEGEN: Generating message contract since the operation SetAlarmFilter is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/EventLoggerConfig/SetAlarmFilter", ReplyAction="*")]
        System.Threading.Tasks.Task<SetAlarmFilterResponse> SetAlarmFilterAsync(SetAlarmFilterRequest request);
        
        // CODEGEN: Generating message contract since the operation RemoveAlarmFilter is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/EventLoggerConfig/RemoveAlarmFilter", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RemoveAlarmFilterResponse RemoveAlarmFilter(RemoveAlarmFilterRequest request);
        
        // CODEGEN: Generating message contract since the operation RemoveAlarmFilter is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/EventLoggerConfig/RemoveAlarmFilter", ReplyAction="*")]
        System.Threading.Tasks.Task<RemoveAlarmFilterResponse> RemoveAlarmFilterAsync(RemoveAlarmFilterRequest request);
        
        // CODEGEN: Generating message contract since member Filter does not have float, ref cursor, or arrays of simple types as seen in 
        // message CodeGen.GetAlarmFilterListResponse
        // CODEGEN: Generating message contract since the operation GetAlarmFilterList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/EventLoggerConfig/GetAlarmFilterList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Filter")]
        GetAlarmFilterListResponse GetAlarmFilterList(GetAlarmFilterListRequest request);
        
        // CODEGEN: Generating message contract since member Filter does not have float, ref cursor, or arrays of simple types as seen in 
        // message CodeGen.GetAlarmFilterListResponse
        // CODEGEN: Generating message contract since the operation GetAlarmFilterList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/EventLoggerConfig/GetAlarmFilterList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAlarmFilterListResponse> GetAlarmFilterListAsync(GetAlarmFilterListRequest request);
    }
}
#pragma warning restore 1591
