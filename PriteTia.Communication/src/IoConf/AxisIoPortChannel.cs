namespace PriteTia.Communication.IoConf
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.axis.com/vapix/ws/AxisIo")]
    public enum IoAssignmentErrorCode
    {
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        IoDoesNotExist,
        
        /// <remarks/>
        IoUserServiceDoesNotExist,
        
        /// <remarks/>
        IoUserTokenDoesNotExist,
        
        /// <remarks/>
        IoUserUsageDoesNotExist,
        
        /// <remarks/>
        MultipleIoNotAllowed,
        
        /// <remarks/>
        ModeAlreadyAssignedInRequest,
        
        /// <remarks/>
        ModeNotAllowedForIo,
        
        /// <remarks/>
        ModeNotAllowedForIoUser,
        
        /// <remarks/>
        DuplicateIoAssignment,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.axis.com/vapix/ws/AxisIo", ConfigurationName="IoConf.AxisIoPort")]
    public interface AxisIoPort
    {

        // CODEGEN: Generating message contract since the operation GetIoAssignmentList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/AxisIo/GetIoAssignmentList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="IoAssignment")]
        GetIoAssignmentListResponse GetIoAssignmentList(GetIoAssignmentListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/AxisIo/GetIoAssignmentList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetIoAssignmentListResponse> GetIoAssignmentListAsync(GetIoAssignmentListRequest request);

        // CODEGEN: Generating message contract since the operation GetIoUserInfoList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/AxisIo/GetIoUserInfoList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="IoUserInfo")]
        GetIoUserInfoListResponse GetIoUserInfoList(GetIoUserInfoListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/AxisIo/GetIoUserInfoList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetIoUserInfoListResponse> GetIoUserInfoListAsync(GetIoUserInfoListRequest request);

        // CODEGEN: Generating message contract since the operation GetIoInfoList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/AxisIo/GetIoInfoList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="IoInfo")]
        GetIoInfoListResponse GetIoInfoList(GetIoInfoListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/AxisIo/GetIoInfoList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetIoInfoListResponse> GetIoInfoListAsync(GetIoInfoListRequest request);

        // CODEGEN: Generating message contract since the operation SetIoAssignment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/AxisIo/SetIoAssignment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="IoAssignmentError")]
        SetIoAssignmentResponse SetIoAssignment(SetIoAssignmentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/AxisIo/SetIoAssignment", ReplyAction="*")]
        System.Threading.Tasks.Task<SetIoAssignmentResponse> SetIoAssignmentAsync(SetIoAssignmentRequest request);
    }
}
