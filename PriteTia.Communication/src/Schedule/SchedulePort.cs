namespace PriteTia.Communication.Schedule
{


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", ConfigurationName="Schedule.SchedulePort")]
    public interface SchedulePort
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        ServiceCapabilities GetServiceCapabilities();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        System.Threading.Tasks.Task<ServiceCapabilities> GetServiceCapabilitiesAsync();

        // CODEGEN: Generating message contract since the operation GetScheduleInfoList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetScheduleInfoList", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownType(typeof(DataEntity))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetScheduleInfoListResponse GetScheduleInfoList(GetScheduleInfoListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetScheduleInfoList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetScheduleInfoListResponse> GetScheduleInfoListAsync(GetScheduleInfoListRequest request);

        // CODEGEN: Generating message contract since the operation GetScheduleInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetScheduleInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ScheduleInfo")]
        GetScheduleInfoResponse GetScheduleInfo(GetScheduleInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetScheduleInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetScheduleInfoResponse> GetScheduleInfoAsync(GetScheduleInfoRequest request);

        // CODEGEN: Generating message contract since the operation GetScheduleList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetScheduleList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(DataEntity))]
        GetScheduleListResponse GetScheduleList(GetScheduleListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetScheduleList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetScheduleListResponse> GetScheduleListAsync(GetScheduleListRequest request);

        // CODEGEN: Generating message contract since the operation GetSchedule is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetSchedule", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Schedule")]
        GetScheduleResponse GetSchedule(GetScheduleRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetSchedule", ReplyAction="*")]
        System.Threading.Tasks.Task<GetScheduleResponse> GetScheduleAsync(GetScheduleRequest request);

        // CODEGEN: Generating message contract since the operation SetSchedule is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/SetSchedule", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        SetScheduleResponse SetSchedule(SetScheduleRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/SetSchedule", ReplyAction="*")]
        System.Threading.Tasks.Task<SetScheduleResponse> SetScheduleAsync(SetScheduleRequest request);

        // CODEGEN: Generating message contract since the operation RemoveSchedule is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/RemoveSchedule", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(DataEntity))]
        RemoveScheduleResponse RemoveSchedule(RemoveScheduleRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/RemoveSchedule", ReplyAction="*")]
        System.Threading.Tasks.Task<RemoveScheduleResponse> RemoveScheduleAsync(RemoveScheduleRequest request);

        // CODEGEN: Generating message contract since the operation ScheduleActive is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/ScheduleActive", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownType(typeof(DataEntity))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ScheduleActiveResponse ScheduleActive(ScheduleActiveRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/ScheduleActive", ReplyAction="*")]
        System.Threading.Tasks.Task<ScheduleActiveResponse> ScheduleActiveAsync(ScheduleActiveRequest request);

        // CODEGEN: Generating message contract since the operation ScheduleStatusReport is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/ScheduleStatusReport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Status")]
        ScheduleStatusReportResponse ScheduleStatusReport(ScheduleStatusReportRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/ScheduleStatusReport", ReplyAction="*")]
        System.Threading.Tasks.Task<ScheduleStatusReportResponse> ScheduleStatusReportAsync(ScheduleStatusReportRequest request);
    }
}
