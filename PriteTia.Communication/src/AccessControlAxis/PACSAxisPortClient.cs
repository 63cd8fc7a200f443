namespace PriteTia.Communication.AccessControlAxis
{
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://www.axis.com/vapix/ws/pacs", ConfigurationName="AccessControlAxis.PACSAxisPort")]
    public partial interface PACSAxisPort
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/pacs/GetAccessControllerConfigurationList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAccessControllerConfigurationListResponse GetAccessControllerConfigurationList(GetAccessControllerConfigurationListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/pacs/GetAccessControllerConfigurationList", ReplyAction="*")]
        Task<GetAccessControllerConfigurationListResponse> GetAccessControllerConfigurationListAsync(GetAccessControllerConfigurationListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/pacs/GetAccessControllerConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="AccessControllerConfiguration")]
        GetAccessControllerConfigurationResponse GetAccessControllerConfiguration(GetAccessControllerConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/pacs/GetAccessControllerConfiguration", ReplyAction="*")]
        Task<GetAccessControllerConfigurationResponse> GetAccessControllerConfigurationAsync(GetAccessControllerConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/pacs/SetAccessControllerConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        SetAccessControllerConfigurationResponse SetAccessControllerConfiguration(SetAccessControllerConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/pacs/SetAccessControllerConfiguration", ReplyAction="*")]
        Task<SetAccessControllerConfigurationResponse> SetAccessControllerConfigurationAsync(SetAccessControllerConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/pacs/RemoveAccessControllerConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RemoveAccessControllerConfigurationResponse RemoveAccessControllerConfiguration(RemoveAccessControllerConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/pacs/RemoveAccessControllerConfiguration", ReplyAction="*")]
        Task<RemoveAccessControllerConfigurationResponse> RemoveAccessControllerConfigurationAsync(RemoveAccessControllerConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/pacs/GetMasterDBState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetMasterDBStateResponse GetMasterDBState(GetMasterDBStateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/pacs/GetMasterDBState", ReplyAction="*")]
        Task<GetMasterDBStateResponse> GetMasterDBStateAsync(GetMasterDBStateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/pacs/ReOpenMasterDB", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void ReOpenMasterDB(bool Delete, string Path, string EncryptionKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/pacs/ReOpenMasterDB", ReplyAction="*")]
        Task ReOpenMasterDBAsync(bool Delete, string Path, string EncryptionKey);
    }
}
