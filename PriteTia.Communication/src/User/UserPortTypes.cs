/*
 * Message contracts, XML data types and a client for the ONVIF user service. Each request class is
 * the wrapped body of one operation, and each response class is the wrapped body that operation
 * returns. UserPortClient sends them through its ClientBase channel. Every client method forwards
 * to the same-named channel method and returns its result or task unchanged, with no checks,
 * paging or retries of its own. The list members are public array fields on message-contract
 * types, so SyncOperationChannel's EmptyArrays can replace a null list in a response with an empty
 * array when a call passes through it.
 */
#pragma warning disable 1591

namespace PriteTia.Communication.User {
    using System;
    using System.ServiceModel;
    using System.Xml;
    using System.Xml.Serialization;

    [MessageContract(WrapperName="GetUserInfoList", WrapperNamespace="http://www.onvif.org/ver10/user/wsdl", IsWrapped=true)]
    public partial class GetUserInfoListRequest {

        /// <summary>
        /// Order sets the element sequence in the wrapped body, so Limit is written before
        /// StartReference; changing these numbers changes what goes on the wire.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/user/wsdl", Order=0)]
        public int Limit;

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/user/wsdl", Order=1)]
        public string StartReference;

        public GetUserInfoListRequest() { }

        /// <summary>
        /// Declaring this constructor removes the implicit parameterless one, so the explicit empty
        /// constructor above is what keeps a parameterless constructor on the type.
        /// </summary>
        public GetUserInfoListRequest(int limit, string startReference) {
            this.Limit = limit;
            this.StartReference = startReference;
        }
    }

    [MessageContract(WrapperName="GetUserInfoListResponse", WrapperNamespace="http://www.onvif.org/ver10/user/wsdl", IsWrapped=true)]
    public partial class GetUserInfoListResponse {

        /// <summary>
        /// A plain string sent by the device next to the items; it stays null when the reply has no
        /// such element.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/user/wsdl", Order=0)]
        public string NextStartReference;

        /// <summary>
        /// Under XmlSerializer, XmlElement makes each item a repeated UserInfo element directly in
        /// the body, with no enclosing list element. A reply with zero items therefore carries no
        /// element, and the field can stay null; EmptyArrays turns that null into a zero-length
        /// array.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/user/wsdl", Order=1)]
        [XmlElement("UserInfo")]
        public UserInfo[] UserInfo;
    }

    [MessageContract(WrapperName="GetUserInfo", WrapperNamespace="http://www.onvif.org/ver10/user/wsdl", IsWrapped=true)]
    public partial class GetUserInfoRequest {

        /// <summary>
        /// Several tokens can go in one request as repeated Token elements; a null array writes no
        /// Token element at all.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/user/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public GetUserInfoRequest() { }

        public GetUserInfoRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="GetUserInfoResponse", WrapperNamespace="http://www.onvif.org/ver10/user/wsdl", IsWrapped=true)]
    public partial class GetUserInfoResponse {

        /// <summary>
        /// Uses the same list layout as GetUserInfoListResponse.UserInfo, but comes without a
        /// NextStartReference.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/user/wsdl", Order=0)]
        [XmlElement("UserInfo")]
        public UserInfo[] UserInfo;
    }

    [MessageContract(WrapperName="GetUserList", WrapperNamespace="http://www.onvif.org/ver10/user/wsdl", IsWrapped=true)]
    public partial class GetUserListRequest {

        /// <summary>
        /// Limit is a signed int here, while ServiceCapabilities.MaxLimit is an unsigned uint.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/user/wsdl", Order=0)]
        public int Limit;

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/user/wsdl", Order=1)]
        public string StartReference;

        public GetUserListRequest() { }

        public GetUserListRequest(int limit, string startReference) {
            this.Limit = limit;
            this.StartReference = startReference;
        }
    }

    [MessageContract(WrapperName="GetUserListResponse", WrapperNamespace="http://www.onvif.org/ver10/user/wsdl", IsWrapped=true)]
    public partial class GetUserListResponse {

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/user/wsdl", Order=0)]
        public string NextStartReference;

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/user/wsdl", Order=1)]
        [XmlElement("User")]
        public User[] User;
    }

    [MessageContract(WrapperName="GetUser", WrapperNamespace="http://www.onvif.org/ver10/user/wsdl", IsWrapped=true)]
    public partial class GetUserRequest {

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/user/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public GetUserRequest() { }

        public GetUserRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="GetUserResponse", WrapperNamespace="http://www.onvif.org/ver10/user/wsdl", IsWrapped=true)]
    public partial class GetUserResponse {

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/user/wsdl", Order=0)]
        [XmlElement("User")]
        public User[] User;
    }

    [MessageContract(WrapperName="SetUser", WrapperNamespace="http://www.onvif.org/ver10/user/wsdl", IsWrapped=true)]
    public partial class SetUserRequest {

        /// <summary>
        /// SetUser sends whole User items, and its response hands back a Token array rather than
        /// the users.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/user/wsdl", Order=0)]
        [XmlElement("User")]
        public User[] User;

        public SetUserRequest() { }

        public SetUserRequest(User[] user) {
            this.User = user;
        }
    }

    [MessageContract(WrapperName="SetUserResponse", WrapperNamespace="http://www.onvif.org/ver10/user/wsdl", IsWrapped=true)]
    public partial class SetUserResponse {

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/user/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;
    }

    [MessageContract(WrapperName="RemoveUser", WrapperNamespace="http://www.onvif.org/ver10/user/wsdl", IsWrapped=true)]
    public partial class RemoveUserRequest {

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/user/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public RemoveUserRequest() { }

        public RemoveUserRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="RemoveUserResponse", WrapperNamespace="http://www.onvif.org/ver10/user/wsdl", IsWrapped=true)]
    public partial class RemoveUserResponse {
    }

    [MessageContract(WrapperName="GetUserInfoByCredentialToken", WrapperNamespace="http://www.onvif.org/ver10/user/wsdl", IsWrapped=true)]
    public partial class GetUserInfoByCredentialTokenRequest {

        /// <summary>
        /// Unlike the other lookups, this one takes a single token rather than an array, yet its
        /// response still holds a UserInfo array.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/user/wsdl", Order=0)]
        public string CredentialToken;

        public GetUserInfoByCredentialTokenRequest() { }

        public GetUserInfoByCredentialTokenRequest(string credentialToken) {
            this.CredentialToken = credentialToken;
        }
    }

    [MessageContract(WrapperName="GetUserInfoByCredentialTokenResponse", WrapperNamespace="http://www.onvif.org/ver10/user/wsdl", IsWrapped=true)]
    public partial class GetUserInfoByCredentialTokenResponse {

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/user/wsdl", Order=0)]
        [XmlElement("UserInfo")]
        public UserInfo[] UserInfo;
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/user/wsdl")]
    public partial class ServiceCapabilities {
        /// <summary>
        /// Written as an XML attribute on the capabilities element, not as a child element.
        /// </summary>
        [XmlAttribute]
        public uint MaxLimit { get; set; }

        /// <summary>
        /// Holds any child elements the class does not map, so they survive a read.
        /// GetServiceCapabilities returns this type directly, and it is not a message contract, so
        /// EmptyArrays leaves a null Any here as it is.
        /// </summary>
        [XmlAnyElement(Order=0)]
        public XmlElement[] Any { get; set; }

        /// <summary>
        /// Holds any attributes besides MaxLimit that the class does not map.
        /// </summary>
        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/user/wsdl")]
    public partial class UserInfo : DataEntity {
        /// <summary>
        /// Once any member of a class has an XmlSerializer Order, all element members need one, so
        /// Name, Description and Any are numbered 0 to 2 and read in that sequence.
        /// </summary>
        [XmlElement(Order=0)]
        public string Name { get; set; }

        [XmlElement(Order=1)]
        public string Description { get; set; }

        /// <summary>
        /// Unknown child elements after Description land here. EmptyArrays only changes fields of
        /// the response object itself, so a null value on this nested property is not replaced.
        /// </summary>
        [XmlAnyElement(Order=2)]
        public XmlElement[] Any { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/user/wsdl")]
    public partial class User : DataEntity {
        /// <summary>
        /// Has the same members as UserInfo but is a separate XML type, so a value of one cannot be
        /// passed where the other is expected.
        /// </summary>
        [XmlElement(Order=0)]
        public string Name { get; set; }

        [XmlElement(Order=1)]
        public string Description { get; set; }

        [XmlAnyElement(Order=2)]
        public XmlElement[] Any { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    public partial class UserPortClient : System.ServiceModel.ClientBase<UserPort>, UserPort {

        /// <summary>
        /// Takes the binding and endpoint address from the caller and hands both to ClientBase.
        /// </summary>
        public UserPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress) {
        }

        /// <summary>
        /// base.Channel is the channel ClientBase creates; any fault or communication exception it
        /// throws reaches the caller unchanged.
        /// </summary>
        public ServiceCapabilities GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }

        /// <summary>
        /// Returns the channel's task as is, so SyncOperationChannel.Reissue can start the call
        /// again only if that channel registered this task.
        /// </summary>
        public System.Threading.Tasks.Task<ServiceCapabilities> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }

        /// <summary>
        /// Passes the request object through without checking Limit or StartReference; a null
        /// request also goes to the channel as is.
        /// </summary>
        public GetUserInfoListResponse GetUserInfoList(GetUserInfoListRequest request) {
            return base.Channel.GetUserInfoList(request);
        }

        public System.Threading.Tasks.Task<GetUserInfoListResponse> GetUserInfoListAsync(GetUserInfoListRequest request) {
            return base.Channel.GetUserInfoListAsync(request);
        }

        public GetUserInfoResponse GetUserInfo(GetUserInfoRequest request) {
            return base.Channel.GetUserInfo(request);
        }

        public System.Threading.Tasks.Task<GetUserInfoResponse> GetUserInfoAsync(GetUserInfoRequest request) {
            return base.Channel.GetUserInfoAsync(request);
        }

        public GetUserListResponse GetUserList(GetUserListRequest request) {
            return base.Channel.GetUserList(request);
        }

        public System.Threading.Tasks.Task<GetUserListResponse> GetUserListAsync(GetUserListRequest request) {
            return base.Channel.GetUserListAsync(request);
        }

        public GetUserResponse GetUser(GetUserRequest request) {
            return base.Channel.GetUser(request);
        }

        public System.Threading.Tasks.Task<GetUserResponse> GetUserAsync(GetUserRequest request) {
            return base.Channel.GetUserAsync(request);
        }

        public SetUserResponse SetUser(SetUserRequest request) {
            return base.Channel.SetUser(request);
        }

        public System.Threading.Tasks.Task<SetUserResponse> SetUserAsync(SetUserRequest request) {
            return base.Channel.SetUserAsync(request);
        }

        public RemoveUserResponse RemoveUser(RemoveUserRequest request) {
            return base.Channel.RemoveUser(request);
        }

        public System.Threading.Tasks.Task<RemoveUserResponse> RemoveUserAsync(RemoveUserRequest request) {
            return base.Channel.RemoveUserAsync(request);
        }

        public GetUserInfoByCredentialTokenResponse GetUserInfoByCredentialToken(GetUserInfoByCredentialTokenRequest request) {
            return base.Channel.GetUserInfoByCredentialToken(request);
        }

        public System.Threading.Tasks.Task<GetUserInfoByCredentialTokenResponse> GetUserInfoByCredentialTokenAsync(GetUserInfoByCredentialTokenRequest request) {
            return base.Channel.GetUserInfoByCredentialTokenAsync(request);
        }
    }
}
#pragma warning restore 1591
