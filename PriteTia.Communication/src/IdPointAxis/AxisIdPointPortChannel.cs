namespace PriteTia.Communication.IdPointAxis
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.axis.com/vapix/ws/IdPoint")]
    public enum IdDataEncoding
    {
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        BinLE2hex,
        
        /// <remarks/>
        BinBE2hex,
        
        /// <remarks/>
        Bin2Base64,
        
        /// <remarks/>
        Bin2String,
        
        /// <remarks/>
        BinLEBCD2String,
        
        /// <remarks/>
        BinBEBCD2String,
        
        /// <remarks/>
        BinLE2Int,
        
        /// <remarks/>
        BinBE2Int,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/idpoint/wsdl")]
    public enum IdPointFeedback
    {
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        Idle,
        
        /// <remarks/>
        DoorLocked,
        
        /// <remarks/>
        DoorUnlocked,
        
        /// <remarks/>
        DoorOpenTooLong,
        
        /// <remarks/>
        DoorPreAlarmWarning,
        
        /// <remarks/>
        RequirePIN,
        
        /// <remarks/>
        RequireCard,
        
        /// <remarks/>
        Processing,
        
        /// <remarks/>
        InvalidCredential,
        
        /// <remarks/>
        AccessGranted,
        
        /// <remarks/>
        AccessDenied,
        
        /// <remarks/>
        Ok,
        
        /// <remarks/>
        Fault,
        
        /// <remarks/>
        Warning,
        
        /// <remarks/>
        Alarm,
        
        /// <remarks/>
        Custom,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.axis.com/vapix/ws/IdPoint", ConfigurationName="IdPointAxis.AxisIdPointPort")]
    public interface AxisIdPointPort
    {

        // CODEGEN: Generating message contract since the operation GetIdPointConfigurationList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/GetIdPointConfigurationList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetIdPointConfigurationListResponse GetIdPointConfigurationList(GetIdPointConfigurationListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/GetIdPointConfigurationList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetIdPointConfigurationListResponse> GetIdPointConfigurationListAsync(GetIdPointConfigurationListRequest request);

        // CODEGEN: Generating message contract since the operation GetIdPointConfiguration is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/GetIdPointConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="IdPointConfiguration")]
        GetIdPointConfigurationResponse GetIdPointConfiguration(GetIdPointConfigurationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/GetIdPointConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task<GetIdPointConfigurationResponse> GetIdPointConfigurationAsync(GetIdPointConfigurationRequest request);

        // CODEGEN: Generating message contract since the operation SetIdPointConfiguration is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/SetIdPointConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        SetIdPointConfigurationResponse SetIdPointConfiguration(SetIdPointConfigurationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/SetIdPointConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task<SetIdPointConfigurationResponse> SetIdPointConfigurationAsync(SetIdPointConfigurationRequest request);

        // CODEGEN: Generating message contract since the operation RemoveIdPointConfiguration is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/RemoveIdPointConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RemoveIdPointConfigurationResponse RemoveIdPointConfiguration(RemoveIdPointConfigurationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/RemoveIdPointConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task<RemoveIdPointConfigurationResponse> RemoveIdPointConfigurationAsync(RemoveIdPointConfigurationRequest request);

        // CODEGEN: Generating message contract since the operation GetIdPointConfigurationInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/GetIdPointConfigurationInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ConfigurationInfo")]
        GetIdPointConfigurationInfoResponse GetIdPointConfigurationInfo(GetIdPointConfigurationInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/GetIdPointConfigurationInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetIdPointConfigurationInfoResponse> GetIdPointConfigurationInfoAsync(GetIdPointConfigurationInfoRequest request);

        // CODEGEN: Generating message contract since the operation GetLastCredential is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/GetLastCredential", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="IdData")]
        GetLastCredentialResponse GetLastCredential(GetLastCredentialRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/GetLastCredential", ReplyAction="*")]
        System.Threading.Tasks.Task<GetLastCredentialResponse> GetLastCredentialAsync(GetLastCredentialRequest request);

        // CODEGEN: Generating message contract since the operation GetIdDataConfigurationList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/GetIdDataConfigurationList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetIdDataConfigurationListResponse GetIdDataConfigurationList(GetIdDataConfigurationListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/GetIdDataConfigurationList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetIdDataConfigurationListResponse> GetIdDataConfigurationListAsync(GetIdDataConfigurationListRequest request);

        // CODEGEN: Generating message contract since the operation GetIdDataConfiguration is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/GetIdDataConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="IdDataConfiguration")]
        GetIdDataConfigurationResponse GetIdDataConfiguration(GetIdDataConfigurationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/GetIdDataConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task<GetIdDataConfigurationResponse> GetIdDataConfigurationAsync(GetIdDataConfigurationRequest request);

        // CODEGEN: Generating message contract since the operation SetIdDataConfiguration is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/SetIdDataConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        SetIdDataConfigurationResponse SetIdDataConfiguration(SetIdDataConfigurationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/SetIdDataConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task<SetIdDataConfigurationResponse> SetIdDataConfigurationAsync(SetIdDataConfigurationRequest request);

        // CODEGEN: Generating message contract since the operation RemoveIdDataConfiguration is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/RemoveIdDataConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RemoveIdDataConfigurationResponse RemoveIdDataConfiguration(RemoveIdDataConfigurationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/RemoveIdDataConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task<RemoveIdDataConfigurationResponse> RemoveIdDataConfigurationAsync(RemoveIdDataConfigurationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/GetFeedbackMessage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Profile")]
        IdPointFeedback GetFeedbackMessage(string Token);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/IdPoint/GetFeedbackMessage", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Profile")]
        System.Threading.Tasks.Task<IdPointFeedback> GetFeedbackMessageAsync(string Token);
    }
}
