namespace PriteTia.Communication.AccessControl {
    using System.ServiceModel;
    using System.Threading.Tasks;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", ConfigurationName="AccessControl.PACSPort")]
    public interface PACSPort {

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [return: MessageParameter(Name="Capabilities")]
        ServiceCapabilities GetServiceCapabilities();

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [return: MessageParameter(Name="Capabilities")]
        Task<ServiceCapabilities> GetServiceCapabilitiesAsync();

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointInfoList", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetAccessPointInfoListResponse GetAccessPointInfoList(GetAccessPointInfoListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointInfoList", ReplyAction="*")]
        Task<GetAccessPointInfoListResponse> GetAccessPointInfoListAsync(GetAccessPointInfoListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointInfo", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetAccessPointInfoResponse GetAccessPointInfo(GetAccessPointInfoRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointInfo", ReplyAction="*")]
        Task<GetAccessPointInfoResponse> GetAccessPointInfoAsync(GetAccessPointInfoRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreaInfoList", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetAreaInfoListResponse GetAreaInfoList(GetAreaInfoListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreaInfoList", ReplyAction="*")]
        Task<GetAreaInfoListResponse> GetAreaInfoListAsync(GetAreaInfoListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreaInfo", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetAreaInfoResponse GetAreaInfo(GetAreaInfoRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreaInfo", ReplyAction="*")]
        Task<GetAreaInfoResponse> GetAreaInfoAsync(GetAreaInfoRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointState", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [return: MessageParameter(Name="AccessPointState")]
        AccessPointState GetAccessPointState(string Token);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointState", ReplyAction="*")]
        [return: MessageParameter(Name="AccessPointState")]
        Task<AccessPointState> GetAccessPointStateAsync(string Token);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/EnableAccessPoint", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        void EnableAccessPoint(string Token);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/EnableAccessPoint", ReplyAction="*")]
        Task EnableAccessPointAsync(string Token);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/DisableAccessPoint", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        void DisableAccessPoint(string Token);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/DisableAccessPoint", ReplyAction="*")]
        Task DisableAccessPointAsync(string Token);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/ExternalAuthorization", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        void ExternalAuthorization(string AccessPointToken, string CredentialToken, string Reason, Decision Decision);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/ExternalAuthorization", ReplyAction="*")]
        Task ExternalAuthorizationAsync(string AccessPointToken, string CredentialToken, string Reason, Decision Decision);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointList", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetAccessPointListResponse GetAccessPointList(GetAccessPointListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointList", ReplyAction="*")]
        Task<GetAccessPointListResponse> GetAccessPointListAsync(GetAccessPointListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPoint", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetAccessPointResponse GetAccessPoint(GetAccessPointRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPoint", ReplyAction="*")]
        Task<GetAccessPointResponse> GetAccessPointAsync(GetAccessPointRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/SetAccessPoint", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        SetAccessPointResponse SetAccessPoint(SetAccessPointRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/SetAccessPoint", ReplyAction="*")]
        Task<SetAccessPointResponse> SetAccessPointAsync(SetAccessPointRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/RemoveAccessPoint", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        RemoveAccessPointResponse RemoveAccessPoint(RemoveAccessPointRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/RemoveAccessPoint", ReplyAction="*")]
        Task<RemoveAccessPointResponse> RemoveAccessPointAsync(RemoveAccessPointRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreaList", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetAreaListResponse GetAreaList(GetAreaListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreaList", ReplyAction="*")]
        Task<GetAreaListResponse> GetAreaListAsync(GetAreaListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetArea", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetAreaResponse GetArea(GetAreaRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetArea", ReplyAction="*")]
        Task<GetAreaResponse> GetAreaAsync(GetAreaRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/SetArea", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        SetAreaResponse SetArea(SetAreaRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/SetArea", ReplyAction="*")]
        Task<SetAreaResponse> SetAreaAsync(SetAreaRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/RemoveArea", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        RemoveAreaResponse RemoveArea(RemoveAreaRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/RemoveArea", ReplyAction="*")]
        Task<RemoveAreaResponse> RemoveAreaAsync(RemoveAreaRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessControllerInfoList", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetAccessControllerInfoListResponse GetAccessControllerInfoList(GetAccessControllerInfoListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessControllerInfoList", ReplyAction="*")]
        Task<GetAccessControllerInfoListResponse> GetAccessControllerInfoListAsync(GetAccessControllerInfoListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessControllerInfo", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetAccessControllerInfoResponse GetAccessControllerInfo(GetAccessControllerInfoRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessControllerInfo", ReplyAction="*")]
        Task<GetAccessControllerInfoResponse> GetAccessControllerInfoAsync(GetAccessControllerInfoRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessControllerList", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetAccessControllerListResponse GetAccessControllerList(GetAccessControllerListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessControllerList", ReplyAction="*")]
        Task<GetAccessControllerListResponse> GetAccessControllerListAsync(GetAccessControllerListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessController", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetAccessControllerResponse GetAccessController(GetAccessControllerRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessController", ReplyAction="*")]
        Task<GetAccessControllerResponse> GetAccessControllerAsync(GetAccessControllerRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/SetAccessController", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        SetAccessControllerResponse SetAccessController(SetAccessControllerRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/SetAccessController", ReplyAction="*")]
        Task<SetAccessControllerResponse> SetAccessControllerAsync(SetAccessControllerRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/RemoveAccessController", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        RemoveAccessControllerResponse RemoveAccessController(RemoveAccessControllerRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/RemoveAccessController", ReplyAction="*")]
        Task<RemoveAccessControllerResponse> RemoveAccessControllerAsync(RemoveAccessControllerRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetStandardAttributeList", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetStandardAttributeListResponse GetStandardAttributeList(GetStandardAttributeListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetStandardAttributeList", ReplyAction="*")]
        Task<GetStandardAttributeListResponse> GetStandardAttributeListAsync(GetStandardAttributeListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetVendorAttributeList", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetVendorAttributeListResponse GetVendorAttributeList(GetVendorAttributeListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetVendorAttributeList", ReplyAction="*")]
        Task<GetVendorAttributeListResponse> GetVendorAttributeListAsync(GetVendorAttributeListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/VerifyRequest", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        VerifyRequestResponse VerifyRequest(VerifyRequestRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/VerifyRequest", ReplyAction="*")]
        Task<VerifyRequestResponse> VerifyRequestAsync(VerifyRequestRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/RequestAccess", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        RequestAccessResponse RequestAccess(RequestAccessRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/RequestAccess", ReplyAction="*")]
        Task<RequestAccessResponse> RequestAccessAsync(RequestAccessRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetCredentialInfoList", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetCredentialInfoListResponse GetCredentialInfoList(GetCredentialInfoListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetCredentialInfoList", ReplyAction="*")]
        Task<GetCredentialInfoListResponse> GetCredentialInfoListAsync(GetCredentialInfoListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetCredentialInfo", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetCredentialInfoResponse GetCredentialInfo(GetCredentialInfoRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetCredentialInfo", ReplyAction="*")]
        Task<GetCredentialInfoResponse> GetCredentialInfoAsync(GetCredentialInfoRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/EnableCredential", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        void EnableCredential(string Token);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/EnableCredential", ReplyAction="*")]
        Task EnableCredentialAsync(string Token);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/DisableCredential", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        void DisableCredential(string Token, CredentialStatusEnum Status);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/DisableCredential", ReplyAction="*")]
        Task DisableCredentialAsync(string Token, CredentialStatusEnum Status);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetCredentialList", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetCredentialListResponse GetCredentialList(GetCredentialListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetCredentialList", ReplyAction="*")]
        Task<GetCredentialListResponse> GetCredentialListAsync(GetCredentialListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetCredential", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetCredentialResponse GetCredential(GetCredentialRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetCredential", ReplyAction="*")]
        Task<GetCredentialResponse> GetCredentialAsync(GetCredentialRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/SetCredential", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        SetCredentialResponse SetCredential(SetCredentialRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/SetCredential", ReplyAction="*")]
        Task<SetCredentialResponse> SetCredentialAsync(SetCredentialRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/RemoveCredential", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        RemoveCredentialResponse RemoveCredential(RemoveCredentialRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/RemoveCredential", ReplyAction="*")]
        Task<RemoveCredentialResponse> RemoveCredentialAsync(RemoveCredentialRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessProfileInfoList", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetAccessProfileInfoListResponse GetAccessProfileInfoList(GetAccessProfileInfoListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessProfileInfoList", ReplyAction="*")]
        Task<GetAccessProfileInfoListResponse> GetAccessProfileInfoListAsync(GetAccessProfileInfoListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessProfileInfo", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetAccessProfileInfoResponse GetAccessProfileInfo(GetAccessProfileInfoRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessProfileInfo", ReplyAction="*")]
        Task<GetAccessProfileInfoResponse> GetAccessProfileInfoAsync(GetAccessProfileInfoRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessProfileList", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetAccessProfileListResponse GetAccessProfileList(GetAccessProfileListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessProfileList", ReplyAction="*")]
        Task<GetAccessProfileListResponse> GetAccessProfileListAsync(GetAccessProfileListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessProfile", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetAccessProfileResponse GetAccessProfile(GetAccessProfileRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessProfile", ReplyAction="*")]
        Task<GetAccessProfileResponse> GetAccessProfileAsync(GetAccessProfileRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/SetAccessProfile", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        SetAccessProfileResponse SetAccessProfile(SetAccessProfileRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/SetAccessProfile", ReplyAction="*")]
        Task<SetAccessProfileResponse> SetAccessProfileAsync(SetAccessProfileRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/RemoveAccessProfile", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        RemoveAccessProfileResponse RemoveAccessProfile(RemoveAccessProfileRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/RemoveAccessProfile", ReplyAction="*")]
        Task<RemoveAccessProfileResponse> RemoveAccessProfileAsync(RemoveAccessProfileRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAuthenticationProfileInfoList", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetAuthenticationProfileInfoListResponse GetAuthenticationProfileInfoList(GetAuthenticationProfileInfoListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAuthenticationProfileInfoList", ReplyAction="*")]
        Task<GetAuthenticationProfileInfoListResponse> GetAuthenticationProfileInfoListAsync(GetAuthenticationProfileInfoListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAuthenticationProfileInfo", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetAuthenticationProfileInfoResponse GetAuthenticationProfileInfo(GetAuthenticationProfileInfoRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAuthenticationProfileInfo", ReplyAction="*")]
        Task<GetAuthenticationProfileInfoResponse> GetAuthenticationProfileInfoAsync(GetAuthenticationProfileInfoRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAuthenticationProfileList", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetAuthenticationProfileListResponse GetAuthenticationProfileList(GetAuthenticationProfileListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAuthenticationProfileList", ReplyAction="*")]
        Task<GetAuthenticationProfileListResponse> GetAuthenticationProfileListAsync(GetAuthenticationProfileListRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAuthenticationProfile", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetAuthenticationProfileResponse GetAuthenticationProfile(GetAuthenticationProfileRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAuthenticationProfile", ReplyAction="*")]
        Task<GetAuthenticationProfileResponse> GetAuthenticationProfileAsync(GetAuthenticationProfileRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/SetAuthenticationProfile", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        SetAuthenticationProfileResponse SetAuthenticationProfile(SetAuthenticationProfileRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/SetAuthenticationProfile", ReplyAction="*")]
        Task<SetAuthenticationProfileResponse> SetAuthenticationProfileAsync(SetAuthenticationProfileRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/RemoveAuthenticationProfile", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        RemoveAuthenticationProfileResponse RemoveAuthenticationProfile(RemoveAuthenticationProfileRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/RemoveAuthenticationProfile", ReplyAction="*")]
        Task<RemoveAuthenticationProfileResponse> RemoveAuthenticationProfileAsync(RemoveAuthenticationProfileRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetIdMatchOperators", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetIdMatchOperatorsResponse GetIdMatchOperators(GetIdMatchOperatorsRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetIdMatchOperators", ReplyAction="*")]
        Task<GetIdMatchOperatorsResponse> GetIdMatchOperatorsAsync(GetIdMatchOperatorsRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetRuleOperators", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        GetRuleOperatorsResponse GetRuleOperators(GetRuleOperatorsRequest request);

        [OperationContract(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetRuleOperators", ReplyAction="*")]
        Task<GetRuleOperatorsResponse> GetRuleOperatorsAsync(GetRuleOperatorsRequest request);
    }
}
