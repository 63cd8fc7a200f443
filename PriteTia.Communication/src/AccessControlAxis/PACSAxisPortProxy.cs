namespace PriteTia.Communication.AccessControlAxis
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public partial class PACSAxisPortClient : ClientBase<PACSAxisPort>, PACSAxisPort
    {
        public PACSAxisPortClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public GetAccessControllerConfigurationListResponse GetAccessControllerConfigurationList(GetAccessControllerConfigurationListRequest request)
        {
            return base.Channel.GetAccessControllerConfigurationList(request);
        }

        public Task<GetAccessControllerConfigurationListResponse> GetAccessControllerConfigurationListAsync(GetAccessControllerConfigurationListRequest request)
        {
            return base.Channel.GetAccessControllerConfigurationListAsync(request);
        }

        public GetAccessControllerConfigurationResponse GetAccessControllerConfiguration(GetAccessControllerConfigurationRequest request)
        {
            return base.Channel.GetAccessControllerConfiguration(request);
        }

        public Task<GetAccessControllerConfigurationResponse> GetAccessControllerConfigurationAsync(GetAccessControllerConfigurationRequest request)
        {
            return base.Channel.GetAccessControllerConfigurationAsync(request);
        }

        public SetAccessControllerConfigurationResponse SetAccessControllerConfiguration(SetAccessControllerConfigurationRequest request)
        {
            return base.Channel.SetAccessControllerConfiguration(request);
        }

        public Task<SetAccessControllerConfigurationResponse> SetAccessControllerConfigurationAsync(SetAccessControllerConfigurationRequest request)
        {
            return base.Channel.SetAccessControllerConfigurationAsync(request);
        }

        public RemoveAccessControllerConfigurationResponse RemoveAccessControllerConfiguration(RemoveAccessControllerConfigurationRequest request)
        {
            return base.Channel.RemoveAccessControllerConfiguration(request);
        }

        public Task<RemoveAccessControllerConfigurationResponse> RemoveAccessControllerConfigurationAsync(RemoveAccessControllerConfigurationRequest request)
        {
            return base.Channel.RemoveAccessControllerConfigurationAsync(request);
        }

        public GetMasterDBStateResponse GetMasterDBState(GetMasterDBStateRequest request)
        {
            return base.Channel.GetMasterDBState(request);
        }

        public Task<GetMasterDBStateResponse> GetMasterDBStateAsync(GetMasterDBStateRequest request)
        {
            return base.Channel.GetMasterDBStateAsync(request);
        }

        public void ReOpenMasterDB(bool Delete, string Path, string EncryptionKey)
        {
            base.Channel.ReOpenMasterDB(Delete, Path, EncryptionKey);
        }

        public Task ReOpenMasterDBAsync(bool Delete, string Path, string EncryptionKey)
        {
            return base.Channel.ReOpenMasterDBAsync(Delete, Path, EncryptionKey);
        }
    }
}
