// ReSharper disable InconsistentNaming

using System.CodeDom.Compiler;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;

namespace PriteTia.Communication.Device
{
    /// <summary>
    /// The ONVIF device management service (only the operations the clients call), each as a
    /// synchronous operation and its task-based twin.
    /// </summary>
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = OnvifNamespace.Device, ConfigurationName = "Device.Device")]
    public interface Device
    {
        [OperationContract(Action = OnvifNamespace.Device + "/AddIPAddressFilter", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void AddIPAddressFilter(IPAddressFilter IPAddressFilter);

        [OperationContract(Action = OnvifNamespace.Device + "/AddIPAddressFilter", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task AddIPAddressFilterAsync(IPAddressFilter IPAddressFilter);

        [OperationContract(Action = OnvifNamespace.Device + "/AddScopes", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        AddScopesResponse AddScopes(AddScopesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/AddScopes", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<AddScopesResponse> AddScopesAsync(AddScopesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/CreateCertificate", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        CreateCertificateResponse CreateCertificate(CreateCertificateRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/CreateCertificate", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<CreateCertificateResponse> CreateCertificateAsync(CreateCertificateRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/CreateDot1XConfiguration", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void CreateDot1XConfiguration(Dot1XConfiguration Dot1XConfiguration);

        [OperationContract(Action = OnvifNamespace.Device + "/CreateDot1XConfiguration", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task CreateDot1XConfigurationAsync(Dot1XConfiguration Dot1XConfiguration);

        [OperationContract(Action = OnvifNamespace.Device + "/CreateUsers", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        CreateUsersResponse CreateUsers(CreateUsersRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/CreateUsers", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<CreateUsersResponse> CreateUsersAsync(CreateUsersRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/DeleteCertificates", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        DeleteCertificatesResponse DeleteCertificates(DeleteCertificatesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/DeleteCertificates", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<DeleteCertificatesResponse> DeleteCertificatesAsync(DeleteCertificatesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/DeleteDot1XConfiguration", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        DeleteDot1XConfigurationResponse DeleteDot1XConfiguration(DeleteDot1XConfigurationRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/DeleteDot1XConfiguration", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<DeleteDot1XConfigurationResponse> DeleteDot1XConfigurationAsync(DeleteDot1XConfigurationRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/DeleteUsers", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        DeleteUsersResponse DeleteUsers(DeleteUsersRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/DeleteUsers", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<DeleteUsersResponse> DeleteUsersAsync(DeleteUsersRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetAccessPolicy", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "PolicyFile")]
        BinaryData GetAccessPolicy();

        [OperationContract(Action = OnvifNamespace.Device + "/GetAccessPolicy", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "PolicyFile")]
        Task<BinaryData> GetAccessPolicyAsync();

        [OperationContract(Action = OnvifNamespace.Device + "/GetCACertificates", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetCACertificatesResponse GetCACertificates(GetCACertificatesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetCACertificates", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetCACertificatesResponse> GetCACertificatesAsync(GetCACertificatesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetCapabilities", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetCapabilitiesResponse GetCapabilities(GetCapabilitiesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetCapabilities", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetCapabilitiesResponse> GetCapabilitiesAsync(GetCapabilitiesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetCertificateInformation", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetCertificateInformationResponse GetCertificateInformation(GetCertificateInformationRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetCertificateInformation", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetCertificateInformationResponse> GetCertificateInformationAsync(GetCertificateInformationRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetCertificates", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetCertificatesResponse GetCertificates(GetCertificatesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetCertificates", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetCertificatesResponse> GetCertificatesAsync(GetCertificatesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetCertificatesStatus", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetCertificatesStatusResponse GetCertificatesStatus(GetCertificatesStatusRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetCertificatesStatus", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetCertificatesStatusResponse> GetCertificatesStatusAsync(GetCertificatesStatusRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetClientCertificateMode", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Enabled")]
        bool GetClientCertificateMode();

        [OperationContract(Action = OnvifNamespace.Device + "/GetClientCertificateMode", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Enabled")]
        Task<bool> GetClientCertificateModeAsync();

        [OperationContract(Action = OnvifNamespace.Device + "/GetDNS", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "DNSInformation")]
        DNSInformation GetDNS();

        [OperationContract(Action = OnvifNamespace.Device + "/GetDNS", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "DNSInformation")]
        Task<DNSInformation> GetDNSAsync();

        [OperationContract(Action = OnvifNamespace.Device + "/GetDPAddresses", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetDPAddressesResponse GetDPAddresses(GetDPAddressesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetDPAddresses", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetDPAddressesResponse> GetDPAddressesAsync(GetDPAddressesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetDeviceInformation", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetDeviceInformationResponse GetDeviceInformation(GetDeviceInformationRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetDeviceInformation", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetDeviceInformationResponse> GetDeviceInformationAsync(GetDeviceInformationRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetDiscoveryMode", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "DiscoveryMode")]
        DiscoveryMode GetDiscoveryMode();

        [OperationContract(Action = OnvifNamespace.Device + "/GetDiscoveryMode", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "DiscoveryMode")]
        Task<DiscoveryMode> GetDiscoveryModeAsync();

        [OperationContract(Action = OnvifNamespace.Device + "/GetDot11Capabilities", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetDot11CapabilitiesResponse GetDot11Capabilities(GetDot11CapabilitiesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetDot11Capabilities", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetDot11CapabilitiesResponse> GetDot11CapabilitiesAsync(GetDot11CapabilitiesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetDot11Status", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Status")]
        Dot11Status GetDot11Status(string InterfaceToken);

        [OperationContract(Action = OnvifNamespace.Device + "/GetDot11Status", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Status")]
        Task<Dot11Status> GetDot11StatusAsync(string InterfaceToken);

        [OperationContract(Action = OnvifNamespace.Device + "/GetDot1XConfiguration", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Dot1XConfiguration")]
        Dot1XConfiguration GetDot1XConfiguration(string Dot1XConfigurationToken);

        [OperationContract(Action = OnvifNamespace.Device + "/GetDot1XConfiguration", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Dot1XConfiguration")]
        Task<Dot1XConfiguration> GetDot1XConfigurationAsync(string Dot1XConfigurationToken);

        [OperationContract(Action = OnvifNamespace.Device + "/GetDot1XConfigurations", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetDot1XConfigurationsResponse GetDot1XConfigurations(GetDot1XConfigurationsRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetDot1XConfigurations", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetDot1XConfigurationsResponse> GetDot1XConfigurationsAsync(GetDot1XConfigurationsRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetDynamicDNS", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "DynamicDNSInformation")]
        DynamicDNSInformation GetDynamicDNS();

        [OperationContract(Action = OnvifNamespace.Device + "/GetDynamicDNS", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "DynamicDNSInformation")]
        Task<DynamicDNSInformation> GetDynamicDNSAsync();

        [OperationContract(Action = OnvifNamespace.Device + "/GetEndpointReference", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetEndpointReferenceResponse GetEndpointReference(GetEndpointReferenceRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetEndpointReference", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetEndpointReferenceResponse> GetEndpointReferenceAsync(GetEndpointReferenceRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetHostname", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "HostnameInformation")]
        HostnameInformation GetHostname();

        [OperationContract(Action = OnvifNamespace.Device + "/GetHostname", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "HostnameInformation")]
        Task<HostnameInformation> GetHostnameAsync();

        [OperationContract(Action = OnvifNamespace.Device + "/GetIPAddressFilter", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "IPAddressFilter")]
        IPAddressFilter GetIPAddressFilter();

        [OperationContract(Action = OnvifNamespace.Device + "/GetIPAddressFilter", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "IPAddressFilter")]
        Task<IPAddressFilter> GetIPAddressFilterAsync();

        [OperationContract(Action = OnvifNamespace.Device + "/GetNTP", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "NTPInformation")]
        NTPInformation GetNTP();

        [OperationContract(Action = OnvifNamespace.Device + "/GetNTP", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "NTPInformation")]
        Task<NTPInformation> GetNTPAsync();

        [OperationContract(Action = OnvifNamespace.Device + "/GetNetworkDefaultGateway", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "NetworkGateway")]
        NetworkGateway GetNetworkDefaultGateway();

        [OperationContract(Action = OnvifNamespace.Device + "/GetNetworkDefaultGateway", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "NetworkGateway")]
        Task<NetworkGateway> GetNetworkDefaultGatewayAsync();

        [OperationContract(Action = OnvifNamespace.Device + "/GetNetworkInterfaces", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetNetworkInterfacesResponse GetNetworkInterfaces(GetNetworkInterfacesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetNetworkInterfaces", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetNetworkInterfacesResponse> GetNetworkInterfacesAsync(GetNetworkInterfacesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetNetworkProtocols", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetNetworkProtocolsResponse GetNetworkProtocols(GetNetworkProtocolsRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetNetworkProtocols", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetNetworkProtocolsResponse> GetNetworkProtocolsAsync(GetNetworkProtocolsRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetPkcs10Request", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetPkcs10RequestResponse GetPkcs10Request(GetPkcs10RequestRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetPkcs10Request", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetPkcs10RequestResponse> GetPkcs10RequestAsync(GetPkcs10RequestRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetRelayOutputs", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetRelayOutputsResponse GetRelayOutputs(GetRelayOutputsRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetRelayOutputs", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetRelayOutputsResponse> GetRelayOutputsAsync(GetRelayOutputsRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetRemoteDiscoveryMode", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "RemoteDiscoveryMode")]
        DiscoveryMode GetRemoteDiscoveryMode();

        [OperationContract(Action = OnvifNamespace.Device + "/GetRemoteDiscoveryMode", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "RemoteDiscoveryMode")]
        Task<DiscoveryMode> GetRemoteDiscoveryModeAsync();

        [OperationContract(Action = OnvifNamespace.Device + "/GetRemoteUser", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "RemoteUser")]
        RemoteUser GetRemoteUser();

        [OperationContract(Action = OnvifNamespace.Device + "/GetRemoteUser", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "RemoteUser")]
        Task<RemoteUser> GetRemoteUserAsync();

        [OperationContract(Action = OnvifNamespace.Device + "/GetScopes", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetScopesResponse GetScopes(GetScopesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetScopes", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetScopesResponse> GetScopesAsync(GetScopesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetServiceCapabilities", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Capabilities")]
        DeviceServiceCapabilities GetServiceCapabilities();

        [OperationContract(Action = OnvifNamespace.Device + "/GetServiceCapabilities", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Capabilities")]
        Task<DeviceServiceCapabilities> GetServiceCapabilitiesAsync();

        [OperationContract(Action = OnvifNamespace.Device + "/GetServices", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetServicesResponse GetServices(GetServicesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetServices", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetServicesResponse> GetServicesAsync(GetServicesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetSystemBackup", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetSystemBackupResponse GetSystemBackup(GetSystemBackupRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetSystemBackup", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetSystemBackupResponse> GetSystemBackupAsync(GetSystemBackupRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetSystemDateAndTime", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "SystemDateAndTime")]
        SystemDateTime GetSystemDateAndTime();

        [OperationContract(Action = OnvifNamespace.Device + "/GetSystemDateAndTime", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "SystemDateAndTime")]
        Task<SystemDateTime> GetSystemDateAndTimeAsync();

        [OperationContract(Action = OnvifNamespace.Device + "/GetSystemLog", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "SystemLog")]
        SystemLog GetSystemLog(SystemLogType LogType);

        [OperationContract(Action = OnvifNamespace.Device + "/GetSystemLog", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "SystemLog")]
        Task<SystemLog> GetSystemLogAsync(SystemLogType LogType);

        [OperationContract(Action = OnvifNamespace.Device + "/GetSystemSupportInformation", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "SupportInformation")]
        SupportInformation GetSystemSupportInformation();

        [OperationContract(Action = OnvifNamespace.Device + "/GetSystemSupportInformation", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "SupportInformation")]
        Task<SupportInformation> GetSystemSupportInformationAsync();

        [OperationContract(Action = OnvifNamespace.Device + "/GetSystemUris", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetSystemUrisResponse GetSystemUris(GetSystemUrisRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetSystemUris", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetSystemUrisResponse> GetSystemUrisAsync(GetSystemUrisRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetUsers", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetUsersResponse GetUsers(GetUsersRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetUsers", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetUsersResponse> GetUsersAsync(GetUsersRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetWsdlUrl", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetWsdlUrlResponse GetWsdlUrl(GetWsdlUrlRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetWsdlUrl", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetWsdlUrlResponse> GetWsdlUrlAsync(GetWsdlUrlRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/GetZeroConfiguration", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "ZeroConfiguration")]
        NetworkZeroConfiguration GetZeroConfiguration();

        [OperationContract(Action = OnvifNamespace.Device + "/GetZeroConfiguration", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "ZeroConfiguration")]
        Task<NetworkZeroConfiguration> GetZeroConfigurationAsync();

        [OperationContract(Action = OnvifNamespace.Device + "/LoadCACertificates", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        LoadCACertificatesResponse LoadCACertificates(LoadCACertificatesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/LoadCACertificates", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<LoadCACertificatesResponse> LoadCACertificatesAsync(LoadCACertificatesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/LoadCertificateWithPrivateKey", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        LoadCertificateWithPrivateKeyResponse LoadCertificateWithPrivateKey(LoadCertificateWithPrivateKeyRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/LoadCertificateWithPrivateKey", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<LoadCertificateWithPrivateKeyResponse> LoadCertificateWithPrivateKeyAsync(LoadCertificateWithPrivateKeyRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/LoadCertificates", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        LoadCertificatesResponse LoadCertificates(LoadCertificatesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/LoadCertificates", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<LoadCertificatesResponse> LoadCertificatesAsync(LoadCertificatesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/RemoveIPAddressFilter", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void RemoveIPAddressFilter(IPAddressFilter IPAddressFilter);

        [OperationContract(Action = OnvifNamespace.Device + "/RemoveIPAddressFilter", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task RemoveIPAddressFilterAsync(IPAddressFilter IPAddressFilter);

        [OperationContract(Action = OnvifNamespace.Device + "/RemoveScopes", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        RemoveScopesResponse RemoveScopes(RemoveScopesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/RemoveScopes", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<RemoveScopesResponse> RemoveScopesAsync(RemoveScopesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/RestoreSystem", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        RestoreSystemResponse RestoreSystem(RestoreSystemRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/RestoreSystem", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<RestoreSystemResponse> RestoreSystemAsync(RestoreSystemRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/ScanAvailableDot11Networks", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        ScanAvailableDot11NetworksResponse ScanAvailableDot11Networks(ScanAvailableDot11NetworksRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/ScanAvailableDot11Networks", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<ScanAvailableDot11NetworksResponse> ScanAvailableDot11NetworksAsync(ScanAvailableDot11NetworksRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SendAuxiliaryCommand", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "AuxiliaryCommandResponse")]
        string SendAuxiliaryCommand(string AuxiliaryCommand);

        [OperationContract(Action = OnvifNamespace.Device + "/SendAuxiliaryCommand", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "AuxiliaryCommandResponse")]
        Task<string> SendAuxiliaryCommandAsync(string AuxiliaryCommand);

        [OperationContract(Action = OnvifNamespace.Device + "/SetAccessPolicy", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void SetAccessPolicy(BinaryData PolicyFile);

        [OperationContract(Action = OnvifNamespace.Device + "/SetAccessPolicy", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task SetAccessPolicyAsync(BinaryData PolicyFile);

        [OperationContract(Action = OnvifNamespace.Device + "/SetCertificatesStatus", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        SetCertificatesStatusResponse SetCertificatesStatus(SetCertificatesStatusRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SetCertificatesStatus", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<SetCertificatesStatusResponse> SetCertificatesStatusAsync(SetCertificatesStatusRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SetClientCertificateMode", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void SetClientCertificateMode(bool Enabled);

        [OperationContract(Action = OnvifNamespace.Device + "/SetClientCertificateMode", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task SetClientCertificateModeAsync(bool Enabled);

        [OperationContract(Action = OnvifNamespace.Device + "/SetDNS", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        SetDNSResponse SetDNS(SetDNSRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SetDNS", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<SetDNSResponse> SetDNSAsync(SetDNSRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SetDPAddresses", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        SetDPAddressesResponse SetDPAddresses(SetDPAddressesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SetDPAddresses", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<SetDPAddressesResponse> SetDPAddressesAsync(SetDPAddressesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SetDiscoveryMode", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void SetDiscoveryMode(DiscoveryMode DiscoveryMode);

        [OperationContract(Action = OnvifNamespace.Device + "/SetDiscoveryMode", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task SetDiscoveryModeAsync(DiscoveryMode DiscoveryMode);

        [OperationContract(Action = OnvifNamespace.Device + "/SetDot1XConfiguration", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void SetDot1XConfiguration(Dot1XConfiguration Dot1XConfiguration);

        [OperationContract(Action = OnvifNamespace.Device + "/SetDot1XConfiguration", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task SetDot1XConfigurationAsync(Dot1XConfiguration Dot1XConfiguration);

        [OperationContract(Action = OnvifNamespace.Device + "/SetDynamicDNS", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        SetDynamicDNSResponse SetDynamicDNS(SetDynamicDNSRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SetDynamicDNS", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<SetDynamicDNSResponse> SetDynamicDNSAsync(SetDynamicDNSRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SetHostname", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        SetHostnameResponse SetHostname(SetHostnameRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SetHostname", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<SetHostnameResponse> SetHostnameAsync(SetHostnameRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SetHostnameFromDHCP", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "RebootNeeded")]
        bool SetHostnameFromDHCP(bool FromDHCP);

        [OperationContract(Action = OnvifNamespace.Device + "/SetHostnameFromDHCP", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "RebootNeeded")]
        Task<bool> SetHostnameFromDHCPAsync(bool FromDHCP);

        [OperationContract(Action = OnvifNamespace.Device + "/SetIPAddressFilter", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void SetIPAddressFilter(IPAddressFilter IPAddressFilter);

        [OperationContract(Action = OnvifNamespace.Device + "/SetIPAddressFilter", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task SetIPAddressFilterAsync(IPAddressFilter IPAddressFilter);

        [OperationContract(Action = OnvifNamespace.Device + "/SetNTP", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        SetNTPResponse SetNTP(SetNTPRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SetNTP", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<SetNTPResponse> SetNTPAsync(SetNTPRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SetNetworkDefaultGateway", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        SetNetworkDefaultGatewayResponse SetNetworkDefaultGateway(SetNetworkDefaultGatewayRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SetNetworkDefaultGateway", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<SetNetworkDefaultGatewayResponse> SetNetworkDefaultGatewayAsync(SetNetworkDefaultGatewayRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SetNetworkInterfaces", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "RebootNeeded")]
        bool SetNetworkInterfaces(string InterfaceToken, NetworkInterfaceSetConfiguration NetworkInterface);

        [OperationContract(Action = OnvifNamespace.Device + "/SetNetworkInterfaces", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "RebootNeeded")]
        Task<bool> SetNetworkInterfacesAsync(string InterfaceToken, NetworkInterfaceSetConfiguration NetworkInterface);

        [OperationContract(Action = OnvifNamespace.Device + "/SetNetworkProtocols", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        SetNetworkProtocolsResponse SetNetworkProtocols(SetNetworkProtocolsRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SetNetworkProtocols", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<SetNetworkProtocolsResponse> SetNetworkProtocolsAsync(SetNetworkProtocolsRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SetRelayOutputSettings", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void SetRelayOutputSettings(string RelayOutputToken, RelayOutputSettings Properties);

        [OperationContract(Action = OnvifNamespace.Device + "/SetRelayOutputSettings", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task SetRelayOutputSettingsAsync(string RelayOutputToken, RelayOutputSettings Properties);

        [OperationContract(Action = OnvifNamespace.Device + "/SetRelayOutputState", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void SetRelayOutputState(string RelayOutputToken, RelayLogicalState LogicalState);

        [OperationContract(Action = OnvifNamespace.Device + "/SetRelayOutputState", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task SetRelayOutputStateAsync(string RelayOutputToken, RelayLogicalState LogicalState);

        [OperationContract(Action = OnvifNamespace.Device + "/SetRemoteDiscoveryMode", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void SetRemoteDiscoveryMode(DiscoveryMode RemoteDiscoveryMode);

        [OperationContract(Action = OnvifNamespace.Device + "/SetRemoteDiscoveryMode", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task SetRemoteDiscoveryModeAsync(DiscoveryMode RemoteDiscoveryMode);

        [OperationContract(Action = OnvifNamespace.Device + "/SetRemoteUser", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void SetRemoteUser(RemoteUser RemoteUser);

        [OperationContract(Action = OnvifNamespace.Device + "/SetRemoteUser", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task SetRemoteUserAsync(RemoteUser RemoteUser);

        [OperationContract(Action = OnvifNamespace.Device + "/SetScopes", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        SetScopesResponse SetScopes(SetScopesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SetScopes", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<SetScopesResponse> SetScopesAsync(SetScopesRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SetSystemDateAndTime", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void SetSystemDateAndTime(SetDateTimeType DateTimeType, bool DaylightSavings, TimeZone TimeZone, DateTime UTCDateTime);

        [OperationContract(Action = OnvifNamespace.Device + "/SetSystemDateAndTime", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task SetSystemDateAndTimeAsync(SetDateTimeType DateTimeType, bool DaylightSavings, TimeZone TimeZone, DateTime UTCDateTime);

        [OperationContract(Action = OnvifNamespace.Device + "/SetSystemFactoryDefault", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void SetSystemFactoryDefault(FactoryDefaultType FactoryDefault);

        [OperationContract(Action = OnvifNamespace.Device + "/SetSystemFactoryDefault", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task SetSystemFactoryDefaultAsync(FactoryDefaultType FactoryDefault);

        [OperationContract(Action = OnvifNamespace.Device + "/SetUser", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        SetUserResponse SetUser(SetUserRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SetUser", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<SetUserResponse> SetUserAsync(SetUserRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SetZeroConfiguration", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void SetZeroConfiguration(string InterfaceToken, bool Enabled);

        [OperationContract(Action = OnvifNamespace.Device + "/SetZeroConfiguration", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task SetZeroConfigurationAsync(string InterfaceToken, bool Enabled);

        [OperationContract(Action = OnvifNamespace.Device + "/StartFirmwareUpgrade", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        StartFirmwareUpgradeResponse StartFirmwareUpgrade(StartFirmwareUpgradeRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/StartFirmwareUpgrade", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<StartFirmwareUpgradeResponse> StartFirmwareUpgradeAsync(StartFirmwareUpgradeRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/StartSystemRestore", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        StartSystemRestoreResponse StartSystemRestore(StartSystemRestoreRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/StartSystemRestore", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<StartSystemRestoreResponse> StartSystemRestoreAsync(StartSystemRestoreRequest request);

        [OperationContract(Action = OnvifNamespace.Device + "/SystemReboot", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Message")]
        string SystemReboot();

        [OperationContract(Action = OnvifNamespace.Device + "/SystemReboot", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Message")]
        Task<string> SystemRebootAsync();

        [OperationContract(Action = OnvifNamespace.Device + "/UpgradeSystemFirmware", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Message")]
        string UpgradeSystemFirmware(AttachmentData Firmware);

        [OperationContract(Action = OnvifNamespace.Device + "/UpgradeSystemFirmware", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Message")]
        Task<string> UpgradeSystemFirmwareAsync(AttachmentData Firmware);
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class DeviceClient : ClientBase<Device>, Device
    {
        public DeviceClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public void AddIPAddressFilter(IPAddressFilter IPAddressFilter) => Channel.AddIPAddressFilter(IPAddressFilter);
        public Task AddIPAddressFilterAsync(IPAddressFilter IPAddressFilter) => Channel.AddIPAddressFilterAsync(IPAddressFilter);
        public AddScopesResponse AddScopes(AddScopesRequest request) => Channel.AddScopes(request);
        public Task<AddScopesResponse> AddScopesAsync(AddScopesRequest request) => Channel.AddScopesAsync(request);
        public CreateCertificateResponse CreateCertificate(CreateCertificateRequest request) => Channel.CreateCertificate(request);
        public Task<CreateCertificateResponse> CreateCertificateAsync(CreateCertificateRequest request) => Channel.CreateCertificateAsync(request);
        public void CreateDot1XConfiguration(Dot1XConfiguration Dot1XConfiguration) => Channel.CreateDot1XConfiguration(Dot1XConfiguration);
        public Task CreateDot1XConfigurationAsync(Dot1XConfiguration Dot1XConfiguration) => Channel.CreateDot1XConfigurationAsync(Dot1XConfiguration);
        public CreateUsersResponse CreateUsers(CreateUsersRequest request) => Channel.CreateUsers(request);
        public Task<CreateUsersResponse> CreateUsersAsync(CreateUsersRequest request) => Channel.CreateUsersAsync(request);
        public DeleteCertificatesResponse DeleteCertificates(DeleteCertificatesRequest request) => Channel.DeleteCertificates(request);
        public Task<DeleteCertificatesResponse> DeleteCertificatesAsync(DeleteCertificatesRequest request) => Channel.DeleteCertificatesAsync(request);
        public DeleteDot1XConfigurationResponse DeleteDot1XConfiguration(DeleteDot1XConfigurationRequest request) => Channel.DeleteDot1XConfiguration(request);
        public Task<DeleteDot1XConfigurationResponse> DeleteDot1XConfigurationAsync(DeleteDot1XConfigurationRequest request) => Channel.DeleteDot1XConfigurationAsync(request);
        public DeleteUsersResponse DeleteUsers(DeleteUsersRequest request) => Channel.DeleteUsers(request);
        public Task<DeleteUsersResponse> DeleteUsersAsync(DeleteUsersRequest request) => Channel.DeleteUsersAsync(request);
        public BinaryData GetAccessPolicy() => Channel.GetAccessPolicy();
        public Task<BinaryData> GetAccessPolicyAsync() => Channel.GetAccessPolicyAsync();
        public GetCACertificatesResponse GetCACertificates(GetCACertificatesRequest request) => Channel.GetCACertificates(request);
        public Task<GetCACertificatesResponse> GetCACertificatesAsync(GetCACertificatesRequest request) => Channel.GetCACertificatesAsync(request);
        public GetCapabilitiesResponse GetCapabilities(GetCapabilitiesRequest request) => Channel.GetCapabilities(request);
        public Task<GetCapabilitiesResponse> GetCapabilitiesAsync(GetCapabilitiesRequest request) => Channel.GetCapabilitiesAsync(request);
        public GetCertificateInformationResponse GetCertificateInformation(GetCertificateInformationRequest request) => Channel.GetCertificateInformation(request);
        public Task<GetCertificateInformationResponse> GetCertificateInformationAsync(GetCertificateInformationRequest request) => Channel.GetCertificateInformationAsync(request);
        public GetCertificatesResponse GetCertificates(GetCertificatesRequest request) => Channel.GetCertificates(request);
        public Task<GetCertificatesResponse> GetCertificatesAsync(GetCertificatesRequest request) => Channel.GetCertificatesAsync(request);
        public GetCertificatesStatusResponse GetCertificatesStatus(GetCertificatesStatusRequest request) => Channel.GetCertificatesStatus(request);
        public Task<GetCertificatesStatusResponse> GetCertificatesStatusAsync(GetCertificatesStatusRequest request) => Channel.GetCertificatesStatusAsync(request);
        public bool GetClientCertificateMode() => Channel.GetClientCertificateMode();
        public Task<bool> GetClientCertificateModeAsync() => Channel.GetClientCertificateModeAsync();
        public DNSInformation GetDNS() => Channel.GetDNS();
        public Task<DNSInformation> GetDNSAsync() => Channel.GetDNSAsync();
        public GetDPAddressesResponse GetDPAddresses(GetDPAddressesRequest request) => Channel.GetDPAddresses(request);
        public Task<GetDPAddressesResponse> GetDPAddressesAsync(GetDPAddressesRequest request) => Channel.GetDPAddressesAsync(request);
        public GetDeviceInformationResponse GetDeviceInformation(GetDeviceInformationRequest request) => Channel.GetDeviceInformation(request);
        public Task<GetDeviceInformationResponse> GetDeviceInformationAsync(GetDeviceInformationRequest request) => Channel.GetDeviceInformationAsync(request);
        public DiscoveryMode GetDiscoveryMode() => Channel.GetDiscoveryMode();
        public Task<DiscoveryMode> GetDiscoveryModeAsync() => Channel.GetDiscoveryModeAsync();
        public GetDot11CapabilitiesResponse GetDot11Capabilities(GetDot11CapabilitiesRequest request) => Channel.GetDot11Capabilities(request);
        public Task<GetDot11CapabilitiesResponse> GetDot11CapabilitiesAsync(GetDot11CapabilitiesRequest request) => Channel.GetDot11CapabilitiesAsync(request);
        public Dot11Status GetDot11Status(string InterfaceToken) => Channel.GetDot11Status(InterfaceToken);
        public Task<Dot11Status> GetDot11StatusAsync(string InterfaceToken) => Channel.GetDot11StatusAsync(InterfaceToken);
        public Dot1XConfiguration GetDot1XConfiguration(string Dot1XConfigurationToken) => Channel.GetDot1XConfiguration(Dot1XConfigurationToken);
        public Task<Dot1XConfiguration> GetDot1XConfigurationAsync(string Dot1XConfigurationToken) => Channel.GetDot1XConfigurationAsync(Dot1XConfigurationToken);
        public GetDot1XConfigurationsResponse GetDot1XConfigurations(GetDot1XConfigurationsRequest request) => Channel.GetDot1XConfigurations(request);
        public Task<GetDot1XConfigurationsResponse> GetDot1XConfigurationsAsync(GetDot1XConfigurationsRequest request) => Channel.GetDot1XConfigurationsAsync(request);
        public DynamicDNSInformation GetDynamicDNS() => Channel.GetDynamicDNS();
        public Task<DynamicDNSInformation> GetDynamicDNSAsync() => Channel.GetDynamicDNSAsync();
        public GetEndpointReferenceResponse GetEndpointReference(GetEndpointReferenceRequest request) => Channel.GetEndpointReference(request);
        public Task<GetEndpointReferenceResponse> GetEndpointReferenceAsync(GetEndpointReferenceRequest request) => Channel.GetEndpointReferenceAsync(request);
        public HostnameInformation GetHostname() => Channel.GetHostname();
        public Task<HostnameInformation> GetHostnameAsync() => Channel.GetHostnameAsync();
        public IPAddressFilter GetIPAddressFilter() => Channel.GetIPAddressFilter();
        public Task<IPAddressFilter> GetIPAddressFilterAsync() => Channel.GetIPAddressFilterAsync();
        public NTPInformation GetNTP() => Channel.GetNTP();
        public Task<NTPInformation> GetNTPAsync() => Channel.GetNTPAsync();
        public NetworkGateway GetNetworkDefaultGateway() => Channel.GetNetworkDefaultGateway();
        public Task<NetworkGateway> GetNetworkDefaultGatewayAsync() => Channel.GetNetworkDefaultGatewayAsync();
        public GetNetworkInterfacesResponse GetNetworkInterfaces(GetNetworkInterfacesRequest request) => Channel.GetNetworkInterfaces(request);
        public Task<GetNetworkInterfacesResponse> GetNetworkInterfacesAsync(GetNetworkInterfacesRequest request) => Channel.GetNetworkInterfacesAsync(request);
        public GetNetworkProtocolsResponse GetNetworkProtocols(GetNetworkProtocolsRequest request) => Channel.GetNetworkProtocols(request);
        public Task<GetNetworkProtocolsResponse> GetNetworkProtocolsAsync(GetNetworkProtocolsRequest request) => Channel.GetNetworkProtocolsAsync(request);
        public GetPkcs10RequestResponse GetPkcs10Request(GetPkcs10RequestRequest request) => Channel.GetPkcs10Request(request);
        public Task<GetPkcs10RequestResponse> GetPkcs10RequestAsync(GetPkcs10RequestRequest request) => Channel.GetPkcs10RequestAsync(request);
        public GetRelayOutputsResponse GetRelayOutputs(GetRelayOutputsRequest request) => Channel.GetRelayOutputs(request);
        public Task<GetRelayOutputsResponse> GetRelayOutputsAsync(GetRelayOutputsRequest request) => Channel.GetRelayOutputsAsync(request);
        public DiscoveryMode GetRemoteDiscoveryMode() => Channel.GetRemoteDiscoveryMode();
        public Task<DiscoveryMode> GetRemoteDiscoveryModeAsync() => Channel.GetRemoteDiscoveryModeAsync();
        public RemoteUser GetRemoteUser() => Channel.GetRemoteUser();
        public Task<RemoteUser> GetRemoteUserAsync() => Channel.GetRemoteUserAsync();
        public GetScopesResponse GetScopes(GetScopesRequest request) => Channel.GetScopes(request);
        public Task<GetScopesResponse> GetScopesAsync(GetScopesRequest request) => Channel.GetScopesAsync(request);
        public DeviceServiceCapabilities GetServiceCapabilities() => Channel.GetServiceCapabilities();
        public Task<DeviceServiceCapabilities> GetServiceCapabilitiesAsync() => Channel.GetServiceCapabilitiesAsync();
        public GetServicesResponse GetServices(GetServicesRequest request) => Channel.GetServices(request);
        public Task<GetServicesResponse> GetServicesAsync(GetServicesRequest request) => Channel.GetServicesAsync(request);
        public GetSystemBackupResponse GetSystemBackup(GetSystemBackupRequest request) => Channel.GetSystemBackup(request);
        public Task<GetSystemBackupResponse> GetSystemBackupAsync(GetSystemBackupRequest request) => Channel.GetSystemBackupAsync(request);
        public SystemDateTime GetSystemDateAndTime() => Channel.GetSystemDateAndTime();
        public Task<SystemDateTime> GetSystemDateAndTimeAsync() => Channel.GetSystemDateAndTimeAsync();
        public SystemLog GetSystemLog(SystemLogType LogType) => Channel.GetSystemLog(LogType);
        public Task<SystemLog> GetSystemLogAsync(SystemLogType LogType) => Channel.GetSystemLogAsync(LogType);
        public SupportInformation GetSystemSupportInformation() => Channel.GetSystemSupportInformation();
        public Task<SupportInformation> GetSystemSupportInformationAsync() => Channel.GetSystemSupportInformationAsync();
        public GetSystemUrisResponse GetSystemUris(GetSystemUrisRequest request) => Channel.GetSystemUris(request);
        public Task<GetSystemUrisResponse> GetSystemUrisAsync(GetSystemUrisRequest request) => Channel.GetSystemUrisAsync(request);
        public GetUsersResponse GetUsers(GetUsersRequest request) => Channel.GetUsers(request);
        public Task<GetUsersResponse> GetUsersAsync(GetUsersRequest request) => Channel.GetUsersAsync(request);
        public GetWsdlUrlResponse GetWsdlUrl(GetWsdlUrlRequest request) => Channel.GetWsdlUrl(request);
        public Task<GetWsdlUrlResponse> GetWsdlUrlAsync(GetWsdlUrlRequest request) => Channel.GetWsdlUrlAsync(request);
        public NetworkZeroConfiguration GetZeroConfiguration() => Channel.GetZeroConfiguration();
        public Task<NetworkZeroConfiguration> GetZeroConfigurationAsync() => Channel.GetZeroConfigurationAsync();
        public LoadCACertificatesResponse LoadCACertificates(LoadCACertificatesRequest request) => Channel.LoadCACertificates(request);
        public Task<LoadCACertificatesResponse> LoadCACertificatesAsync(LoadCACertificatesRequest request) => Channel.LoadCACertificatesAsync(request);
        public LoadCertificateWithPrivateKeyResponse LoadCertificateWithPrivateKey(LoadCertificateWithPrivateKeyRequest request) => Channel.LoadCertificateWithPrivateKey(request);
        public Task<LoadCertificateWithPrivateKeyResponse> LoadCertificateWithPrivateKeyAsync(LoadCertificateWithPrivateKeyRequest request) => Channel.LoadCertificateWithPrivateKeyAsync(request);
        public LoadCertificatesResponse LoadCertificates(LoadCertificatesRequest request) => Channel.LoadCertificates(request);
        public Task<LoadCertificatesResponse> LoadCertificatesAsync(LoadCertificatesRequest request) => Channel.LoadCertificatesAsync(request);
        public void RemoveIPAddressFilter(IPAddressFilter IPAddressFilter) => Channel.RemoveIPAddressFilter(IPAddressFilter);
        public Task RemoveIPAddressFilterAsync(IPAddressFilter IPAddressFilter) => Channel.RemoveIPAddressFilterAsync(IPAddressFilter);
        public RemoveScopesResponse RemoveScopes(RemoveScopesRequest request) => Channel.RemoveScopes(request);
        public Task<RemoveScopesResponse> RemoveScopesAsync(RemoveScopesRequest request) => Channel.RemoveScopesAsync(request);
        public RestoreSystemResponse RestoreSystem(RestoreSystemRequest request) => Channel.RestoreSystem(request);
        public Task<RestoreSystemResponse> RestoreSystemAsync(RestoreSystemRequest request) => Channel.RestoreSystemAsync(request);
        public ScanAvailableDot11NetworksResponse ScanAvailableDot11Networks(ScanAvailableDot11NetworksRequest request) => Channel.ScanAvailableDot11Networks(request);
        public Task<ScanAvailableDot11NetworksResponse> ScanAvailableDot11NetworksAsync(ScanAvailableDot11NetworksRequest request) => Channel.ScanAvailableDot11NetworksAsync(request);
        public string SendAuxiliaryCommand(string AuxiliaryCommand) => Channel.SendAuxiliaryCommand(AuxiliaryCommand);
        public Task<string> SendAuxiliaryCommandAsync(string AuxiliaryCommand) => Channel.SendAuxiliaryCommandAsync(AuxiliaryCommand);
        public void SetAccessPolicy(BinaryData PolicyFile) => Channel.SetAccessPolicy(PolicyFile);
        public Task SetAccessPolicyAsync(BinaryData PolicyFile) => Channel.SetAccessPolicyAsync(PolicyFile);
        public SetCertificatesStatusResponse SetCertificatesStatus(SetCertificatesStatusRequest request) => Channel.SetCertificatesStatus(request);
        public Task<SetCertificatesStatusResponse> SetCertificatesStatusAsync(SetCertificatesStatusRequest request) => Channel.SetCertificatesStatusAsync(request);
        public void SetClientCertificateMode(bool Enabled) => Channel.SetClientCertificateMode(Enabled);
        public Task SetClientCertificateModeAsync(bool Enabled) => Channel.SetClientCertificateModeAsync(Enabled);
        public SetDNSResponse SetDNS(SetDNSRequest request) => Channel.SetDNS(request);
        public Task<SetDNSResponse> SetDNSAsync(SetDNSRequest request) => Channel.SetDNSAsync(request);
        public SetDPAddressesResponse SetDPAddresses(SetDPAddressesRequest request) => Channel.SetDPAddresses(request);
        public Task<SetDPAddressesResponse> SetDPAddressesAsync(SetDPAddressesRequest request) => Channel.SetDPAddressesAsync(request);
        public void SetDiscoveryMode(DiscoveryMode DiscoveryMode) => Channel.SetDiscoveryMode(DiscoveryMode);
        public Task SetDiscoveryModeAsync(DiscoveryMode DiscoveryMode) => Channel.SetDiscoveryModeAsync(DiscoveryMode);
        public void SetDot1XConfiguration(Dot1XConfiguration Dot1XConfiguration) => Channel.SetDot1XConfiguration(Dot1XConfiguration);
        public Task SetDot1XConfigurationAsync(Dot1XConfiguration Dot1XConfiguration) => Channel.SetDot1XConfigurationAsync(Dot1XConfiguration);
        public SetDynamicDNSResponse SetDynamicDNS(SetDynamicDNSRequest request) => Channel.SetDynamicDNS(request);
        public Task<SetDynamicDNSResponse> SetDynamicDNSAsync(SetDynamicDNSRequest request) => Channel.SetDynamicDNSAsync(request);
        public SetHostnameResponse SetHostname(SetHostnameRequest request) => Channel.SetHostname(request);
        public Task<SetHostnameResponse> SetHostnameAsync(SetHostnameRequest request) => Channel.SetHostnameAsync(request);
        public bool SetHostnameFromDHCP(bool FromDHCP) => Channel.SetHostnameFromDHCP(FromDHCP);
        public Task<bool> SetHostnameFromDHCPAsync(bool FromDHCP) => Channel.SetHostnameFromDHCPAsync(FromDHCP);
        public void SetIPAddressFilter(IPAddressFilter IPAddressFilter) => Channel.SetIPAddressFilter(IPAddressFilter);
        public Task SetIPAddressFilterAsync(IPAddressFilter IPAddressFilter) => Channel.SetIPAddressFilterAsync(IPAddressFilter);
        public SetNTPResponse SetNTP(SetNTPRequest request) => Channel.SetNTP(request);
        public Task<SetNTPResponse> SetNTPAsync(SetNTPRequest request) => Channel.SetNTPAsync(request);
        public SetNetworkDefaultGatewayResponse SetNetworkDefaultGateway(SetNetworkDefaultGatewayRequest request) => Channel.SetNetworkDefaultGateway(request);
        public Task<SetNetworkDefaultGatewayResponse> SetNetworkDefaultGatewayAsync(SetNetworkDefaultGatewayRequest request) => Channel.SetNetworkDefaultGatewayAsync(request);
        public bool SetNetworkInterfaces(string InterfaceToken, NetworkInterfaceSetConfiguration NetworkInterface) => Channel.SetNetworkInterfaces(InterfaceToken, NetworkInterface);
        public Task<bool> SetNetworkInterfacesAsync(string InterfaceToken, NetworkInterfaceSetConfiguration NetworkInterface) => Channel.SetNetworkInterfacesAsync(InterfaceToken, NetworkInterface);
        public SetNetworkProtocolsResponse SetNetworkProtocols(SetNetworkProtocolsRequest request) => Channel.SetNetworkProtocols(request);
        public Task<SetNetworkProtocolsResponse> SetNetworkProtocolsAsync(SetNetworkProtocolsRequest request) => Channel.SetNetworkProtocolsAsync(request);
        public void SetRelayOutputSettings(string RelayOutputToken, RelayOutputSettings Properties) => Channel.SetRelayOutputSettings(RelayOutputToken, Properties);
        public Task SetRelayOutputSettingsAsync(string RelayOutputToken, RelayOutputSettings Properties) => Channel.SetRelayOutputSettingsAsync(RelayOutputToken, Properties);
        public void SetRelayOutputState(string RelayOutputToken, RelayLogicalState LogicalState) => Channel.SetRelayOutputState(RelayOutputToken, LogicalState);
        public Task SetRelayOutputStateAsync(string RelayOutputToken, RelayLogicalState LogicalState) => Channel.SetRelayOutputStateAsync(RelayOutputToken, LogicalState);
        public void SetRemoteDiscoveryMode(DiscoveryMode RemoteDiscoveryMode) => Channel.SetRemoteDiscoveryMode(RemoteDiscoveryMode);
        public Task SetRemoteDiscoveryModeAsync(DiscoveryMode RemoteDiscoveryMode) => Channel.SetRemoteDiscoveryModeAsync(RemoteDiscoveryMode);
        public void SetRemoteUser(RemoteUser RemoteUser) => Channel.SetRemoteUser(RemoteUser);
        public Task SetRemoteUserAsync(RemoteUser RemoteUser) => Channel.SetRemoteUserAsync(RemoteUser);
        public SetScopesResponse SetScopes(SetScopesRequest request) => Channel.SetScopes(request);
        public Task<SetScopesResponse> SetScopesAsync(SetScopesRequest request) => Channel.SetScopesAsync(request);
        public void SetSystemDateAndTime(SetDateTimeType DateTimeType, bool DaylightSavings, TimeZone TimeZone, DateTime UTCDateTime) => Channel.SetSystemDateAndTime(DateTimeType, DaylightSavings, TimeZone, UTCDateTime);
        public Task SetSystemDateAndTimeAsync(SetDateTimeType DateTimeType, bool DaylightSavings, TimeZone TimeZone, DateTime UTCDateTime) => Channel.SetSystemDateAndTimeAsync(DateTimeType, DaylightSavings, TimeZone, UTCDateTime);
        public void SetSystemFactoryDefault(FactoryDefaultType FactoryDefault) => Channel.SetSystemFactoryDefault(FactoryDefault);
        public Task SetSystemFactoryDefaultAsync(FactoryDefaultType FactoryDefault) => Channel.SetSystemFactoryDefaultAsync(FactoryDefault);
        public SetUserResponse SetUser(SetUserRequest request) => Channel.SetUser(request);
        public Task<SetUserResponse> SetUserAsync(SetUserRequest request) => Channel.SetUserAsync(request);
        public void SetZeroConfiguration(string InterfaceToken, bool Enabled) => Channel.SetZeroConfiguration(InterfaceToken, Enabled);
        public Task SetZeroConfigurationAsync(string InterfaceToken, bool Enabled) => Channel.SetZeroConfigurationAsync(InterfaceToken, Enabled);
        public StartFirmwareUpgradeResponse StartFirmwareUpgrade(StartFirmwareUpgradeRequest request) => Channel.StartFirmwareUpgrade(request);
        public Task<StartFirmwareUpgradeResponse> StartFirmwareUpgradeAsync(StartFirmwareUpgradeRequest request) => Channel.StartFirmwareUpgradeAsync(request);
        public StartSystemRestoreResponse StartSystemRestore(StartSystemRestoreRequest request) => Channel.StartSystemRestore(request);
        public Task<StartSystemRestoreResponse> StartSystemRestoreAsync(StartSystemRestoreRequest request) => Channel.StartSystemRestoreAsync(request);
        public string SystemReboot() => Channel.SystemReboot();
        public Task<string> SystemRebootAsync() => Channel.SystemRebootAsync();
        public string UpgradeSystemFirmware(AttachmentData Firmware) => Channel.UpgradeSystemFirmware(Firmware);
        public Task<string> UpgradeSystemFirmwareAsync(AttachmentData Firmware) => Channel.UpgradeSystemFirmwareAsync(Firmware);
    }
}
