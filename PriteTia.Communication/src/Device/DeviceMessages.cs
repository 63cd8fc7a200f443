// ReSharper disable InconsistentNaming

using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;

namespace PriteTia.Communication.Device
{
    // Message contracts of the ONVIF device service: the request is the element named after the
    // operation, the response the one named <operation>Response, both in the service namespace.

    [MessageContract(WrapperName = "SetUser", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class SetUserRequest
    {
        /// <summary>
        /// Each User in the array becomes its own User element directly inside the SetUser wrapper,
        /// because XmlElement on an array drops the container. A null array sends the wrapper
        /// empty. The Xml attributes on body members take effect only when the contract is
        /// serialized with XmlSerializer.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("User")] public User[] User;
        /// <summary>
        /// The parameterless constructor lets the serializer create the message first and fill its
        /// fields as it reads them.
        /// </summary>
        public SetUserRequest() { }
        public SetUserRequest(User[] User)
        {
            // this is required because the parameter has the same name as the field. Without it,
            // the parameter would be assigned to itself and the field would stay null.
            this.User = User;
        }
    }

    [MessageContract(WrapperName = "SetUserResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class SetUserResponse
    {
        /// <summary>
        /// The response has no body members, so the device answers with an empty SetUserResponse
        /// element. The caller learns of success only from the call returning without an exception.
        /// </summary>
        public SetUserResponse() { }
    }

    [MessageContract(WrapperName = "GetWsdlUrl", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetWsdlUrlRequest
    {
        /// <summary>
        /// Empty request: the wrapper element alone names the operation.
        /// </summary>
        public GetWsdlUrlRequest() { }
    }

    [MessageContract(WrapperName = "GetWsdlUrlResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetWsdlUrlResponse
    {
        /// <summary>
        /// The only body member, carried as plain string text. Nothing here parses it as a URI.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] public string WsdlUrl;
        public GetWsdlUrlResponse() { }
        public GetWsdlUrlResponse(string WsdlUrl)
        {
            this.WsdlUrl = WsdlUrl;
        }
    }

    [MessageContract(WrapperName = "GetCapabilities", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetCapabilitiesRequest
    {
        /// <summary>
        /// Each requested category is written as a separate Category sibling. An empty array sends
        /// the bare wrapper.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("Category")] public CapabilityCategory[] Category;
        public GetCapabilitiesRequest() { }
        public GetCapabilitiesRequest(CapabilityCategory[] Category)
        {
            this.Category = Category;
        }
    }

    [MessageContract(WrapperName = "GetCapabilitiesResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetCapabilitiesResponse
    {
        /// <summary>
        /// A single Capabilities object comes back. Its Analytics part and its device Network part
        /// stay raw XmlElement values, so only the device system flags arrive typed.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] public Capabilities Capabilities;
        public GetCapabilitiesResponse() { }
        public GetCapabilitiesResponse(Capabilities Capabilities)
        {
            this.Capabilities = Capabilities;
        }
    }

    [MessageContract(WrapperName = "SetHostname", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class SetHostnameRequest
    {
        /// <summary>
        /// The new hostname is the only body member.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] public string Name;
        public SetHostnameRequest() { }
        public SetHostnameRequest(string Name)
        {
            this.Name = Name;
        }
    }

    [MessageContract(WrapperName = "SetHostnameResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class SetHostnameResponse
    {
        public SetHostnameResponse() { }
    }

    [MessageContract(WrapperName = "SetDNS", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class SetDNSRequest
    {
        /// <summary>
        /// Order fixes the element sequence inside the wrapper, which here is FromDHCP, then
        /// SearchDomain, then DNSManual. Reordering the field declarations leaves the wire
        /// unchanged, but changing an Order value does not.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] public bool FromDHCP;
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 1)] [XmlElement("SearchDomain")] public string[] SearchDomain;
        /// <summary>
        /// The request has no list of DHCP-supplied servers. Only manual servers can be set, as
        /// IPAddress entries repeated without a container.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 2)] [XmlElement("DNSManual")] public IPAddress[] DNSManual;
        public SetDNSRequest() { }
        /// <summary>
        /// The arguments are assigned in the same order as their Order values, so the constructor
        /// reads like the element sequence.
        /// </summary>
        public SetDNSRequest(bool FromDHCP, string[] SearchDomain, IPAddress[] DNSManual)
        {
            this.FromDHCP = FromDHCP;
            this.SearchDomain = SearchDomain;
            this.DNSManual = DNSManual;
        }
    }

    [MessageContract(WrapperName = "SetDNSResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class SetDNSResponse
    {
        public SetDNSResponse() { }
    }

    [MessageContract(WrapperName = "SetNTP", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class SetNTPRequest
    {
        /// <summary>
        /// FromDHCP is a non-nullable bool and is always sent, even as false.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] public bool FromDHCP;
        /// <summary>
        /// The manual servers use NetworkHost, so each entry can be an IPv4 or IPv6 address or a
        /// DNS name. A null array sends none.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 1)] [XmlElement("NTPManual")] public NetworkHost[] NTPManual;
        public SetNTPRequest() { }
        public SetNTPRequest(bool FromDHCP, NetworkHost[] NTPManual)
        {
            this.FromDHCP = FromDHCP;
            this.NTPManual = NTPManual;
        }
    }

    [MessageContract(WrapperName = "SetNTPResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class SetNTPResponse
    {
        public SetNTPResponse() { }
    }

    [MessageContract(WrapperName = "SetDynamicDNS", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class SetDynamicDNSRequest
    {
        /// <summary>
        /// The three members go out in this Order sequence: Type, then Name, then TTL.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] public DynamicDNSType Type;
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 1)] public string Name;
        /// <summary>
        /// TTL has no duration DataType here, unlike DynamicDNSInformation.TTL, so the caller's
        /// text, such as "PT1H", is sent without any check.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 2)] public string TTL;
        public SetDynamicDNSRequest() { }
        public SetDynamicDNSRequest(DynamicDNSType Type, string Name, string TTL)
        {
            this.Type = Type;
            this.Name = Name;
            this.TTL = TTL;
        }
    }

    [MessageContract(WrapperName = "SetDynamicDNSResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class SetDynamicDNSResponse
    {
        public SetDynamicDNSResponse() { }
    }

    [MessageContract(WrapperName = "GetNetworkInterfaces", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetNetworkInterfacesRequest
    {
        public GetNetworkInterfacesRequest() { }
    }

    [MessageContract(WrapperName = "GetNetworkInterfacesResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetNetworkInterfacesResponse
    {
        /// <summary>
        /// One NetworkInterfaces element per interface, repeated directly inside the response
        /// wrapper. Each item keeps its token attribute for later calls.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("NetworkInterfaces")] public NetworkInterface[] NetworkInterfaces;
        public GetNetworkInterfacesResponse() { }
        public GetNetworkInterfacesResponse(NetworkInterface[] NetworkInterfaces)
        {
            this.NetworkInterfaces = NetworkInterfaces;
        }
    }

    [MessageContract(WrapperName = "GetNetworkProtocols", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetNetworkProtocolsRequest
    {
        public GetNetworkProtocolsRequest() { }
    }

    [MessageContract(WrapperName = "GetNetworkProtocolsResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetNetworkProtocolsResponse
    {
        /// <summary>
        /// The same NetworkProtocol type is used for reading and writing. A list read here can be
        /// changed and passed to SetNetworkProtocols with its Any elements intact.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("NetworkProtocols")] public NetworkProtocol[] NetworkProtocols;
        public GetNetworkProtocolsResponse() { }
        public GetNetworkProtocolsResponse(NetworkProtocol[] NetworkProtocols)
        {
            this.NetworkProtocols = NetworkProtocols;
        }
    }

    [MessageContract(WrapperName = "SetNetworkProtocols", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class SetNetworkProtocolsRequest
    {
        /// <summary>
        /// Each protocol is a separate NetworkProtocols sibling. Entries left out of the array are
        /// not sent at all.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("NetworkProtocols")] public NetworkProtocol[] NetworkProtocols;
        public SetNetworkProtocolsRequest() { }
        public SetNetworkProtocolsRequest(NetworkProtocol[] NetworkProtocols)
        {
            this.NetworkProtocols = NetworkProtocols;
        }
    }

    [MessageContract(WrapperName = "SetNetworkProtocolsResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class SetNetworkProtocolsResponse
    {
        public SetNetworkProtocolsResponse() { }
    }

    [MessageContract(WrapperName = "SetNetworkDefaultGateway", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class SetNetworkDefaultGatewayRequest
    {
        /// <summary>
        /// IPv4 gateways are written first, then IPv6 gateways (Order 1). Either array may be null,
        /// in which case that family sends no elements.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("IPv4Address")] public string[] IPv4Address;
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 1)] [XmlElement("IPv6Address")] public string[] IPv6Address;
        public SetNetworkDefaultGatewayRequest() { }
        public SetNetworkDefaultGatewayRequest(string[] IPv4Address, string[] IPv6Address)
        {
            this.IPv4Address = IPv4Address;
            this.IPv6Address = IPv6Address;
        }
    }

    [MessageContract(WrapperName = "SetNetworkDefaultGatewayResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class SetNetworkDefaultGatewayResponse
    {
        public SetNetworkDefaultGatewayResponse() { }
    }

    [MessageContract(WrapperName = "CreateCertificate", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class CreateCertificateRequest
    {
        /// <summary>
        /// The CertificateID and Subject strings come first in Order.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] public string CertificateID;
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 1)] public string Subject;
        /// <summary>
        /// The type is written as System.DateTime because the bare name DateTime here means this
        /// namespace's own date-and-time class. As a value type, an unset field is still sent, as
        /// DateTime.MinValue.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 2)] public System.DateTime ValidNotBefore;
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 3)] public System.DateTime ValidNotAfter;
        public CreateCertificateRequest() { }
        public CreateCertificateRequest(string CertificateID, string Subject, System.DateTime ValidNotBefore, System.DateTime ValidNotAfter)
        {
            this.CertificateID = CertificateID;
            this.Subject = Subject;
            this.ValidNotBefore = ValidNotBefore;
            this.ValidNotAfter = ValidNotAfter;
        }
    }

    [MessageContract(WrapperName = "CreateCertificateResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class CreateCertificateResponse
    {
        /// <summary>
        /// The created certificate comes back as one Certificate, holding its ID and the base64
        /// BinaryData.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] public Certificate NvtCertificate;
        public CreateCertificateResponse() { }
        public CreateCertificateResponse(Certificate NvtCertificate)
        {
            this.NvtCertificate = NvtCertificate;
        }
    }

    [MessageContract(WrapperName = "GetCertificates", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetCertificatesRequest
    {
        public GetCertificatesRequest() { }
    }

    [MessageContract(WrapperName = "GetCertificatesResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetCertificatesResponse
    {
        /// <summary>
        /// Each certificate is a repeated NvtCertificate element with no container.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("NvtCertificate")] public Certificate[] NvtCertificate;
        public GetCertificatesResponse() { }
        public GetCertificatesResponse(Certificate[] NvtCertificate)
        {
            this.NvtCertificate = NvtCertificate;
        }
    }

    [MessageContract(WrapperName = "GetCertificatesStatus", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetCertificatesStatusRequest
    {
        public GetCertificatesStatusRequest() { }
    }

    [MessageContract(WrapperName = "GetCertificatesStatusResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetCertificatesStatusResponse
    {
        /// <summary>
        /// Each status pairs a certificate ID with a bool, one CertificateStatus element per entry.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("CertificateStatus")] public CertificateStatus[] CertificateStatus;
        public GetCertificatesStatusResponse() { }
        public GetCertificatesStatusResponse(CertificateStatus[] CertificateStatus)
        {
            this.CertificateStatus = CertificateStatus;
        }
    }

    [MessageContract(WrapperName = "SetCertificatesStatus", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class SetCertificatesStatusRequest
    {
        /// <summary>
        /// Uses the same CertificateStatus shape that GetCertificatesStatus returns, so a list read
        /// there can be changed and sent back.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("CertificateStatus")] public CertificateStatus[] CertificateStatus;
        public SetCertificatesStatusRequest() { }
        public SetCertificatesStatusRequest(CertificateStatus[] CertificateStatus)
        {
            this.CertificateStatus = CertificateStatus;
        }
    }

    [MessageContract(WrapperName = "SetCertificatesStatusResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class SetCertificatesStatusResponse
    {
        public SetCertificatesStatusResponse() { }
    }

    [MessageContract(WrapperName = "DeleteCertificates", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class DeleteCertificatesRequest
    {
        /// <summary>
        /// Certificates are named by ID only, as repeated CertificateID strings.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("CertificateID")] public string[] CertificateID;
        public DeleteCertificatesRequest() { }
        public DeleteCertificatesRequest(string[] CertificateID)
        {
            this.CertificateID = CertificateID;
        }
    }

    [MessageContract(WrapperName = "DeleteCertificatesResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class DeleteCertificatesResponse
    {
        public DeleteCertificatesResponse() { }
    }

    [MessageContract(WrapperName = "GetPkcs10Request", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetPkcs10RequestRequest
    {
        /// <summary>
        /// Every request contract class here ends in Request. For an operation whose name already
        /// ends in Request, the class name doubles the suffix, while WrapperName keeps the wire
        /// name GetPkcs10Request.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] public string CertificateID;
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 1)] public string Subject;
        /// <summary>
        /// Attributes is optional BinaryData, written after CertificateID and Subject (Order 2).
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 2)] public BinaryData Attributes;
        public GetPkcs10RequestRequest() { }
        public GetPkcs10RequestRequest(string CertificateID, string Subject, BinaryData Attributes)
        {
            this.CertificateID = CertificateID;
            this.Subject = Subject;
            this.Attributes = Attributes;
        }
    }

    [MessageContract(WrapperName = "GetPkcs10RequestResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetPkcs10RequestResponse
    {
        /// <summary>
        /// The request comes back as BinaryData, so its bytes arrive base64 decoded in Data.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] public BinaryData Pkcs10Request;
        public GetPkcs10RequestResponse() { }
        public GetPkcs10RequestResponse(BinaryData Pkcs10Request)
        {
            this.Pkcs10Request = Pkcs10Request;
        }
    }

    [MessageContract(WrapperName = "LoadCertificates", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class LoadCertificatesRequest
    {
        /// <summary>
        /// The element name NVTCertificate differs only in case from NvtCertificate in
        /// GetCertificatesResponse. XML names are case-sensitive, so each must stay exactly as
        /// written.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("NVTCertificate")] public Certificate[] NVTCertificate;
        public LoadCertificatesRequest() { }
        public LoadCertificatesRequest(Certificate[] NVTCertificate)
        {
            this.NVTCertificate = NVTCertificate;
        }
    }

    [MessageContract(WrapperName = "LoadCertificatesResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class LoadCertificatesResponse
    {
        public LoadCertificatesResponse() { }
    }

    [MessageContract(WrapperName = "GetRelayOutputs", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetRelayOutputsRequest
    {
        public GetRelayOutputsRequest() { }
    }

    [MessageContract(WrapperName = "GetRelayOutputsResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetRelayOutputsResponse
    {
        /// <summary>
        /// Each relay output is a separate RelayOutputs element carrying its token attribute.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("RelayOutputs")] public RelayOutput[] RelayOutputs;
        public GetRelayOutputsResponse() { }
        public GetRelayOutputsResponse(RelayOutput[] RelayOutputs)
        {
            this.RelayOutputs = RelayOutputs;
        }
    }

    [MessageContract(WrapperName = "GetCACertificates", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetCACertificatesRequest
    {
        public GetCACertificatesRequest() { }
    }

    [MessageContract(WrapperName = "GetCACertificatesResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetCACertificatesResponse
    {
        /// <summary>
        /// CA certificates come back in the same Certificate shape as device certificates, under
        /// the element name CACertificate.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("CACertificate")] public Certificate[] CACertificate;
        public GetCACertificatesResponse() { }
        public GetCACertificatesResponse(Certificate[] CACertificate)
        {
            this.CACertificate = CACertificate;
        }
    }

    [MessageContract(WrapperName = "LoadCertificateWithPrivateKey", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class LoadCertificateWithPrivateKeyRequest
    {
        /// <summary>
        /// Each certificate and private key pair is its own element. The key bytes travel base64
        /// encoded in this request body.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("CertificateWithPrivateKey")] public CertificateWithPrivateKey[] CertificateWithPrivateKey;
        public LoadCertificateWithPrivateKeyRequest() { }
        public LoadCertificateWithPrivateKeyRequest(CertificateWithPrivateKey[] CertificateWithPrivateKey)
        {
            this.CertificateWithPrivateKey = CertificateWithPrivateKey;
        }
    }

    [MessageContract(WrapperName = "LoadCertificateWithPrivateKeyResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class LoadCertificateWithPrivateKeyResponse
    {
        public LoadCertificateWithPrivateKeyResponse() { }
    }

    [MessageContract(WrapperName = "GetCertificateInformation", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetCertificateInformationRequest
    {
        /// <summary>
        /// A single ID selects the certificate to describe.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] public string CertificateID;
        public GetCertificateInformationRequest() { }
        public GetCertificateInformationRequest(string CertificateID)
        {
            this.CertificateID = CertificateID;
        }
    }

    [MessageContract(WrapperName = "GetCertificateInformationResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetCertificateInformationResponse
    {
        /// <summary>
        /// The answer holds issuer and subject text. Any unrecognised child elements are kept in
        /// its Any array.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] public CertificateInformation CertificateInformation;
        public GetCertificateInformationResponse() { }
        public GetCertificateInformationResponse(CertificateInformation CertificateInformation)
        {
            this.CertificateInformation = CertificateInformation;
        }
    }

    [MessageContract(WrapperName = "LoadCACertificates", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class LoadCACertificatesRequest
    {
        /// <summary>
        /// Same element name and type as GetCACertificatesResponse, so certificates read there can
        /// be sent back unchanged.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("CACertificate")] public Certificate[] CACertificate;
        public LoadCACertificatesRequest() { }
        public LoadCACertificatesRequest(Certificate[] CACertificate)
        {
            this.CACertificate = CACertificate;
        }
    }

    [MessageContract(WrapperName = "LoadCACertificatesResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class LoadCACertificatesResponse
    {
        public LoadCACertificatesResponse() { }
    }

    [MessageContract(WrapperName = "GetDot1XConfigurations", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetDot1XConfigurationsRequest
    {
        public GetDot1XConfigurationsRequest() { }
    }

    [MessageContract(WrapperName = "GetDot1XConfigurationsResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetDot1XConfigurationsResponse
    {
        /// <summary>
        /// Each configuration is a separate Dot1XConfiguration element, including its token used
        /// for deletion.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("Dot1XConfiguration")] public Dot1XConfiguration[] Dot1XConfiguration;
        public GetDot1XConfigurationsResponse() { }
        public GetDot1XConfigurationsResponse(Dot1XConfiguration[] Dot1XConfiguration)
        {
            this.Dot1XConfiguration = Dot1XConfiguration;
        }
    }

    [MessageContract(WrapperName = "DeleteDot1XConfiguration", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class DeleteDot1XConfigurationRequest
    {
        /// <summary>
        /// Configurations are deleted by token, each token in its own repeated element.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("Dot1XConfigurationToken")] public string[] Dot1XConfigurationToken;
        public DeleteDot1XConfigurationRequest() { }
        public DeleteDot1XConfigurationRequest(string[] Dot1XConfigurationToken)
        {
            this.Dot1XConfigurationToken = Dot1XConfigurationToken;
        }
    }

    [MessageContract(WrapperName = "DeleteDot1XConfigurationResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class DeleteDot1XConfigurationResponse
    {
        public DeleteDot1XConfigurationResponse() { }
    }

    [MessageContract(WrapperName = "GetDot11Capabilities", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetDot11CapabilitiesRequest
    {
        public GetDot11CapabilitiesRequest() { }
    }

    [MessageContract(WrapperName = "GetDot11CapabilitiesResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetDot11CapabilitiesResponse
    {
        /// <summary>
        /// The field is named Capabilities like the one in GetCapabilitiesResponse but has type
        /// Dot11Capabilities. The two live in different wrappers, so they do not clash.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] public Dot11Capabilities Capabilities;
        public GetDot11CapabilitiesResponse() { }
        public GetDot11CapabilitiesResponse(Dot11Capabilities Capabilities)
        {
            this.Capabilities = Capabilities;
        }
    }

    [MessageContract(WrapperName = "ScanAvailableDot11Networks", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class ScanAvailableDot11NetworksRequest
    {
        /// <summary>
        /// The token names the interface to scan, as returned in NetworkInterface.token.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] public string InterfaceToken;
        public ScanAvailableDot11NetworksRequest() { }
        public ScanAvailableDot11NetworksRequest(string InterfaceToken)
        {
            this.InterfaceToken = InterfaceToken;
        }
    }

    [MessageContract(WrapperName = "ScanAvailableDot11NetworksResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class ScanAvailableDot11NetworksResponse
    {
        /// <summary>
        /// One Networks element per network found. A null array means the response listed none.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("Networks")] public Dot11AvailableNetworks[] Networks;
        public ScanAvailableDot11NetworksResponse() { }
        public ScanAvailableDot11NetworksResponse(Dot11AvailableNetworks[] Networks)
        {
            this.Networks = Networks;
        }
    }

    [MessageContract(WrapperName = "GetSystemUris", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetSystemUrisRequest
    {
        public GetSystemUrisRequest() { }
    }

    [MessageContract(WrapperName = "GetSystemUrisResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetSystemUrisResponse
    {
        /// <summary>
        /// Unlike the XmlElement arrays elsewhere, XmlArrayItem keeps a container. Two logs give
        /// one SystemLogUris element in the device namespace holding two SystemLog children in the
        /// schema namespace.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlArrayItem("SystemLog", Namespace = OnvifNamespace.Schema, IsNullable = false)] public SystemLogUri[] SystemLogUris;
        /// <summary>
        /// SupportInfoUri and SystemBackupUri are plain strings, and either may be null when the
        /// device omits it.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 1)] public string SupportInfoUri;
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 2)] public string SystemBackupUri;
        /// <summary>
        /// Extension is kept as raw XML and is not parsed.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 3)] public XmlElement Extension;
        public GetSystemUrisResponse() { }
        public GetSystemUrisResponse(SystemLogUri[] SystemLogUris, string SupportInfoUri, string SystemBackupUri, XmlElement Extension)
        {
            this.SystemLogUris = SystemLogUris;
            this.SupportInfoUri = SupportInfoUri;
            this.SystemBackupUri = SystemBackupUri;
            this.Extension = Extension;
        }
    }

    [MessageContract(WrapperName = "StartFirmwareUpgrade", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class StartFirmwareUpgradeRequest
    {
        public StartFirmwareUpgradeRequest() { }
    }

    [MessageContract(WrapperName = "StartFirmwareUpgradeResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class StartFirmwareUpgradeResponse
    {
        /// <summary>
        /// The three values come back as plain text. UploadDelay and ExpectedDownTime are not
        /// parsed into TimeSpan, so callers must interpret them before waiting on them.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] public string UploadUri;
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 1)] public string UploadDelay;
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 2)] public string ExpectedDownTime;
        public StartFirmwareUpgradeResponse() { }
        public StartFirmwareUpgradeResponse(string UploadUri, string UploadDelay, string ExpectedDownTime)
        {
            this.UploadUri = UploadUri;
            this.UploadDelay = UploadDelay;
            this.ExpectedDownTime = ExpectedDownTime;
        }
    }

    [MessageContract(WrapperName = "StartSystemRestore", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class StartSystemRestoreRequest
    {
        public StartSystemRestoreRequest() { }
    }

    [MessageContract(WrapperName = "StartSystemRestoreResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class StartSystemRestoreResponse
    {
        /// <summary>
        /// Same shape as the firmware upgrade response, minus the upload delay.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] public string UploadUri;
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 1)] public string ExpectedDownTime;
        public StartSystemRestoreResponse() { }
        public StartSystemRestoreResponse(string UploadUri, string ExpectedDownTime)
        {
            this.UploadUri = UploadUri;
            this.ExpectedDownTime = ExpectedDownTime;
        }
    }

    [MessageContract(WrapperName = "GetServices", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetServicesRequest
    {
        /// <summary>
        /// As a non-nullable bool, IncludeCapability is always sent. Leaving it at its default
        /// explicitly sends false.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] public bool IncludeCapability;
        public GetServicesRequest() { }
        public GetServicesRequest(bool IncludeCapability)
        {
            this.IncludeCapability = IncludeCapability;
        }
    }

    [MessageContract(WrapperName = "GetServicesResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetServicesResponse
    {
        /// <summary>
        /// Each service is a repeated Service element with no container.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("Service")] public Service[] Service;
        public GetServicesResponse() { }
        public GetServicesResponse(Service[] Service)
        {
            this.Service = Service;
        }
    }

    [MessageContract(WrapperName = "GetDeviceInformation", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetDeviceInformationRequest
    {
        public GetDeviceInformationRequest() { }
    }

    [MessageContract(WrapperName = "GetDeviceInformationResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetDeviceInformationResponse
    {
        /// <summary>
        /// The five identity strings come back in fixed Order 0 to 4. Any of them may be null if
        /// its element is missing.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] public string Manufacturer;
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 1)] public string Model;
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 2)] public string FirmwareVersion;
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 3)] public string SerialNumber;
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 4)] public string HardwareId;
        public GetDeviceInformationResponse() { }
        public GetDeviceInformationResponse(string Manufacturer, string Model, string FirmwareVersion, string SerialNumber, string HardwareId)
        {
            this.Manufacturer = Manufacturer;
            this.Model = Model;
            this.FirmwareVersion = FirmwareVersion;
            this.SerialNumber = SerialNumber;
            this.HardwareId = HardwareId;
        }
    }

    [MessageContract(WrapperName = "RestoreSystem", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class RestoreSystemRequest
    {
        /// <summary>
        /// Each backup file is a BackupFiles element whose data is AttachmentData, so the bytes are
        /// the element's own text content.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("BackupFiles")] public BackupFile[] BackupFiles;
        public RestoreSystemRequest() { }
        public RestoreSystemRequest(BackupFile[] BackupFiles)
        {
            this.BackupFiles = BackupFiles;
        }
    }

    [MessageContract(WrapperName = "RestoreSystemResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class RestoreSystemResponse
    {
        public RestoreSystemResponse() { }
    }

    [MessageContract(WrapperName = "GetSystemBackup", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetSystemBackupRequest
    {
        public GetSystemBackupRequest() { }
    }

    [MessageContract(WrapperName = "GetSystemBackupResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetSystemBackupResponse
    {
        /// <summary>
        /// Uses the same BackupFile shape as RestoreSystem, so a backup read here can be passed
        /// back for a restore.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("BackupFiles")] public BackupFile[] BackupFiles;
        public GetSystemBackupResponse() { }
        public GetSystemBackupResponse(BackupFile[] BackupFiles)
        {
            this.BackupFiles = BackupFiles;
        }
    }

    [MessageContract(WrapperName = "GetScopes", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetScopesRequest
    {
        public GetScopesRequest() { }
    }

    [MessageContract(WrapperName = "GetScopesResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetScopesResponse
    {
        /// <summary>
        /// Scopes arrive as Scope objects carrying ScopeDef and ScopeItem.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("Scopes")] public Scope[] Scopes;
        public GetScopesResponse() { }
        public GetScopesResponse(Scope[] Scopes)
        {
            this.Scopes = Scopes;
        }
    }

    [MessageContract(WrapperName = "SetScopes", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class SetScopesRequest
    {
        /// <summary>
        /// Here Scopes is a plain string array. Feeding back a GetScopes result therefore means
        /// taking each ScopeItem, and the Fixed or Configurable mark is not sent.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("Scopes")] public string[] Scopes;
        public SetScopesRequest() { }
        public SetScopesRequest(string[] Scopes)
        {
            this.Scopes = Scopes;
        }
    }

    [MessageContract(WrapperName = "SetScopesResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class SetScopesResponse
    {
        public SetScopesResponse() { }
    }

    [MessageContract(WrapperName = "AddScopes", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class AddScopesRequest
    {
        /// <summary>
        /// Each added scope is a repeated ScopeItem URI string.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("ScopeItem")] public string[] ScopeItem;
        public AddScopesRequest() { }
        public AddScopesRequest(string[] ScopeItem)
        {
            this.ScopeItem = ScopeItem;
        }
    }

    [MessageContract(WrapperName = "AddScopesResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class AddScopesResponse
    {
        public AddScopesResponse() { }
    }

    [MessageContract(WrapperName = "RemoveScopes", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class RemoveScopesRequest
    {
        /// <summary>
        /// Removal takes the same ScopeItem strings that AddScopes sends.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("ScopeItem")] public string[] ScopeItem;
        public RemoveScopesRequest() { }
        public RemoveScopesRequest(string[] ScopeItem)
        {
            this.ScopeItem = ScopeItem;
        }
    }

    [MessageContract(WrapperName = "RemoveScopesResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class RemoveScopesResponse
    {
        /// <summary>
        /// The response lists ScopeItem strings in the same form as the request, so callers can
        /// compare the two.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("ScopeItem")] public string[] ScopeItem;
        public RemoveScopesResponse() { }
        public RemoveScopesResponse(string[] ScopeItem)
        {
            this.ScopeItem = ScopeItem;
        }
    }

    [MessageContract(WrapperName = "GetDPAddresses", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetDPAddressesRequest
    {
        public GetDPAddressesRequest() { }
    }

    [MessageContract(WrapperName = "GetDPAddressesResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetDPAddressesResponse
    {
        /// <summary>
        /// Each address is a NetworkHost, so it can be an IPv4 or IPv6 address or a DNS name.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("DPAddress")] public NetworkHost[] DPAddress;
        public GetDPAddressesResponse() { }
        public GetDPAddressesResponse(NetworkHost[] DPAddress)
        {
            this.DPAddress = DPAddress;
        }
    }

    [MessageContract(WrapperName = "SetDPAddresses", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class SetDPAddressesRequest
    {
        /// <summary>
        /// The same DPAddress list shape as the Get response, so a list read there can be edited
        /// and sent back.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("DPAddress")] public NetworkHost[] DPAddress;
        public SetDPAddressesRequest() { }
        public SetDPAddressesRequest(NetworkHost[] DPAddress)
        {
            this.DPAddress = DPAddress;
        }
    }

    [MessageContract(WrapperName = "SetDPAddressesResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class SetDPAddressesResponse
    {
        public SetDPAddressesResponse() { }
    }

    [MessageContract(WrapperName = "GetEndpointReference", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetEndpointReferenceRequest
    {
        public GetEndpointReferenceRequest() { }
    }

    [MessageContract(WrapperName = "GetEndpointReferenceResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetEndpointReferenceResponse
    {
        /// <summary>
        /// GUID is kept as plain text. It is not parsed into System.Guid.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] public string GUID;
        public GetEndpointReferenceResponse() { }
        public GetEndpointReferenceResponse(string GUID)
        {
            this.GUID = GUID;
        }
    }

    [MessageContract(WrapperName = "GetUsers", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetUsersRequest
    {
        public GetUsersRequest() { }
    }

    [MessageContract(WrapperName = "GetUsersResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class GetUsersResponse
    {
        /// <summary>
        /// Users come back in the same User type that SetUser and CreateUsers send.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("User")] public User[] User;
        public GetUsersResponse() { }
        public GetUsersResponse(User[] User)
        {
            this.User = User;
        }
    }

    [MessageContract(WrapperName = "CreateUsers", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class CreateUsersRequest
    {
        /// <summary>
        /// Each new user is its own User element. Password and UserLevel are sent exactly as set on
        /// each object.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("User")] public User[] User;
        public CreateUsersRequest() { }
        public CreateUsersRequest(User[] User)
        {
            this.User = User;
        }
    }

    [MessageContract(WrapperName = "CreateUsersResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class CreateUsersResponse
    {
        public CreateUsersResponse() { }
    }

    [MessageContract(WrapperName = "DeleteUsers", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class DeleteUsersRequest
    {
        /// <summary>
        /// Deletion sends bare usernames, not User objects, each in its own Username element.
        /// </summary>
        [MessageBodyMember(Namespace = OnvifNamespace.Device, Order = 0)] [XmlElement("Username")] public string[] Username;
        public DeleteUsersRequest() { }
        public DeleteUsersRequest(string[] Username)
        {
            this.Username = Username;
        }
    }

    [MessageContract(WrapperName = "DeleteUsersResponse", WrapperNamespace = OnvifNamespace.Device, IsWrapped = true)]
    public partial class DeleteUsersResponse
    {
        /// <summary>
        /// An empty response: the call completing is the only confirmation.
        /// </summary>
        public DeleteUsersResponse() { }
    }
}
