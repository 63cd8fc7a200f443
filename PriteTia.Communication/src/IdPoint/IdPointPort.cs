namespace PriteTia.Communication.IdPoint
{


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver10/idpoint/wsdl", ConfigurationName="IdPoint.IdPointPort")]
    public interface IdPointPort
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/idpoint/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        ServiceCapabilities GetServiceCapabilities();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/idpoint/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        System.Threading.Tasks.Task<ServiceCapabilities> GetServiceCapabilitiesAsync();

        // CODEGEN: Generating message contract since the operation GetIdPointInfoList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/idpoint/wsdl/GetIdPointInfoList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(DataEntity))]
        GetIdPointInfoListResponse GetIdPointInfoList(GetIdPointInfoListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/idpoint/wsdl/GetIdPointInfoList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetIdPointInfoListResponse> GetIdPointInfoListAsync(GetIdPointInfoListRequest request);

        // CODEGEN: Generating message contract since the operation GetIdPointInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/idpoint/wsdl/GetIdPointInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="IdPointInfo")]
        GetIdPointInfoResponse GetIdPointInfo(GetIdPointInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/idpoint/wsdl/GetIdPointInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetIdPointInfoResponse> GetIdPointInfoAsync(GetIdPointInfoRequest request);

        // CODEGEN: Generating message contract since the operation GetIdPointList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/idpoint/wsdl/GetIdPointList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(DataEntity))]
        GetIdPointListResponse GetIdPointList(GetIdPointListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/idpoint/wsdl/GetIdPointList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetIdPointListResponse> GetIdPointListAsync(GetIdPointListRequest request);

        // CODEGEN: Generating message contract since the operation GetIdPoint is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/idpoint/wsdl/GetIdPoint", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="IdPoint")]
        GetIdPointResponse GetIdPoint(GetIdPointRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/idpoint/wsdl/GetIdPoint", ReplyAction="*")]
        System.Threading.Tasks.Task<GetIdPointResponse> GetIdPointAsync(GetIdPointRequest request);

        // CODEGEN: Generating message contract since the operation SetIdPoint is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/idpoint/wsdl/SetIdPoint", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        SetIdPointResponse SetIdPoint(SetIdPointRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/idpoint/wsdl/SetIdPoint", ReplyAction="*")]
        System.Threading.Tasks.Task<SetIdPointResponse> SetIdPointAsync(SetIdPointRequest request);

        // CODEGEN: Generating message contract since the operation RemoveIdPoint is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/idpoint/wsdl/RemoveIdPoint", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(DataEntity))]
        RemoveIdPointResponse RemoveIdPoint(RemoveIdPointRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/idpoint/wsdl/RemoveIdPoint", ReplyAction="*")]
        System.Threading.Tasks.Task<RemoveIdPointResponse> RemoveIdPointAsync(RemoveIdPointRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/idpoint/wsdl/GetIdPointCapabilities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="IdPointCapabilities")]
        IdPointCapabilities GetIdPointCapabilities(string Token);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/idpoint/wsdl/GetIdPointCapabilities", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="IdPointCapabilities")]
        System.Threading.Tasks.Task<IdPointCapabilities> GetIdPointCapabilitiesAsync(string Token);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/idpoint/wsdl/FeedbackMessage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(DataEntity))]
        void FeedbackMessage(string Token, IdPointFeedback Profile, string OtherProfile, string Message, BinaryData Graphics, BinaryData Audio);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/idpoint/wsdl/FeedbackMessage", ReplyAction="*")]
        System.Threading.Tasks.Task FeedbackMessageAsync(string Token, IdPointFeedback Profile, string OtherProfile, string Message, BinaryData Graphics, BinaryData Audio);
    }
}
