#pragma warning disable 1591

namespace PriteTia.Communication.AccessControl {
    using System.ServiceModel;
    using System.Xml.Serialization;

    [MessageContract(WrapperName="GetAccessPointInfoList", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessPointInfoListRequest {

        /// <summary>
        /// Order 0 puts Limit first and StartReference (Order 1) second inside the
        /// GetAccessPointInfoList wrapper, and both ends read the body in this sequence, so
        /// renumbering changes the message layout. Because Limit is a plain int it cannot be null,
        /// and an unset value is simply 0.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public int Limit;

        /// <summary>
        /// Null asks for the first page. Under ONVIF paging, a later call passes the previous
        /// response's NextStartReference here, so the listing resumes after the last item already
        /// returned.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public string StartReference;

        /// <summary>
        /// Lets the request be created empty and filled field by field, as a serializer or a caller
        /// may do; it leaves Limit at 0 and StartReference null.
        /// </summary>
        public GetAccessPointInfoListRequest() { }

        /// <summary>
        /// Copies both arguments without any check, so a negative limit or an empty reference is
        /// sent exactly as given; nothing in this class rejects or adjusts them.
        /// </summary>
        public GetAccessPointInfoListRequest(int limit, string startReference) {
            this.Limit = limit;
            this.StartReference = startReference;
        }
    }

    [MessageContract(WrapperName="GetAccessPointInfoListResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessPointInfoListResponse {

        /// <summary>
        /// Feeding this value back as the StartReference of the next GetAccessPointInfoListRequest
        /// walks the whole list one page at a time. In ONVIF paging its absence marks the last
        /// page, so a loop over pages stops when it comes back null.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string NextStartReference;

        /// <summary>
        /// XmlElement names each item AccessPointInfo, and when XmlSerializer writes the body it
        /// lays the items out as repeated siblings after NextStartReference, with no enclosing
        /// array element. Code reading the reply should not assume the array is non-null.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        [XmlElement("AccessPointInfo")]
        public AccessPointInfo[] AccessPointInfo;
    }

    [MessageContract(WrapperName="GetAccessPointInfo", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessPointInfoRequest {

        /// <summary>
        /// Each string becomes its own Token element, so a single request can name several access
        /// points at once. The list request pages through everything instead, whereas this one
        /// fetches only the tokens it names.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        /// <summary>
        /// Leaves Token null until a caller assigns an array.
        /// </summary>
        public GetAccessPointInfoRequest() { }

        /// <summary>
        /// Stores the caller's array reference rather than a copy, so edits made to that array
        /// before the call goes out also change this request.
        /// </summary>
        public GetAccessPointInfoRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="GetAccessPointInfoResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessPointInfoResponse {

        /// <summary>
        /// This is the only body member. Unlike the list reply there is no NextStartReference, so
        /// everything returned for the named tokens arrives in this one array.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("AccessPointInfo")]
        public AccessPointInfo[] AccessPointInfo;
    }

    [MessageContract(WrapperName="GetAreaInfoList", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAreaInfoListRequest {

        /// <summary>
        /// Uses the same Limit-then-StartReference order as the access point info list request,
        /// here for area info.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public int Limit;

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public string StartReference;

        // Not part of the message: the count of items the caller expects back.
        public int CountReturnedItems;

        /// <summary>
        /// Leaves Limit and CountReturnedItems at 0 and StartReference null.
        /// </summary>
        public GetAreaInfoListRequest() { }

        /// <summary>
        /// Leaves CountReturnedItems at 0. Within this class, only the three-argument overload
        /// below sets it.
        /// </summary>
        public GetAreaInfoListRequest(int limit, string startReference) {
            this.Limit = limit;
            this.StartReference = startReference;
        }

        /// <summary>
        /// Chains to the two-argument constructor, which sets Limit and StartReference first; this
        /// body then assigns only the count. For example, (10, null, 10) gives Limit 10,
        /// StartReference null and CountReturnedItems 10. Nothing in this class compares the count
        /// with what the reply actually holds.
        /// </summary>
        public GetAreaInfoListRequest(int limit, string startReference, int countReturnedItems) : this(limit, startReference) {
            this.CountReturnedItems = countReturnedItems;
        }
    }

    [MessageContract(WrapperName="GetAreaInfoListResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAreaInfoListResponse {

        /// <summary>
        /// Pass this back as StartReference on the next GetAreaInfoListRequest to continue the area
        /// listing; per ONVIF paging, null means no further page.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string NextStartReference;

        /// <summary>
        /// Repeated AreaInfo elements follow NextStartReference in the body, as ordered by Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        [XmlElement("AreaInfo")]
        public AreaInfo[] AreaInfo;
    }

    [MessageContract(WrapperName="GetAreaInfo", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAreaInfoRequest {

        /// <summary>
        /// Each requested area is written as its own Token element.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        /// <summary>
        /// Leaves Token null until assigned.
        /// </summary>
        public GetAreaInfoRequest() { }

        /// <summary>
        /// Keeps the caller's array itself, so later edits made to it before sending show up in the
        /// request.
        /// </summary>
        public GetAreaInfoRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="GetAreaInfoResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAreaInfoResponse {

        /// <summary>
        /// Carries the AreaInfo items for the tokens asked for, with no paging reference.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("AreaInfo")]
        public AreaInfo[] AreaInfo;
    }

    [MessageContract(WrapperName="GetAccessPointList", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessPointListRequest {

        /// <summary>
        /// Limit at Order 0 and StartReference at Order 1 page over full AccessPoint records,
        /// whereas GetAccessPointInfoList pages over AccessPointInfo items.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public int Limit;

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public string StartReference;

        /// <summary>
        /// Leaves Limit 0 and StartReference null.
        /// </summary>
        public GetAccessPointListRequest() { }

        /// <summary>
        /// Assigns both values as passed; a zero limit is not replaced by any default here.
        /// </summary>
        public GetAccessPointListRequest(int limit, string startReference) {
            this.Limit = limit;
            this.StartReference = startReference;
        }
    }

    [MessageContract(WrapperName="GetAccessPointListResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessPointListResponse {

        /// <summary>
        /// The start reference for the next GetAccessPointListRequest. Its Order 0 places it ahead
        /// of the AccessPoint items in the body.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string NextStartReference;

        /// <summary>
        /// Each record is written as an AccessPoint element directly under the response wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        [XmlElement("AccessPoint")]
        public AccessPoint[] AccessPoint;
    }

    [MessageContract(WrapperName="GetAccessPoint", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessPointRequest {

        /// <summary>
        /// Tokens of the access points to fetch, each written as a separate Token element.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public GetAccessPointRequest() { }

        /// <summary>
        /// Stores the array reference as given, so a null argument leaves Token null.
        /// </summary>
        public GetAccessPointRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="GetAccessPointResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessPointResponse {

        /// <summary>
        /// Full AccessPoint records for the requested tokens, without a paging field.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("AccessPoint")]
        public AccessPoint[] AccessPoint;
    }

    [MessageContract(WrapperName="SetAccessPoint", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class SetAccessPointRequest {

        /// <summary>
        /// Records to write to the device, each serialized as an AccessPoint element; the whole
        /// array travels in one SetAccessPoint call.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("AccessPoint")]
        public AccessPoint[] AccessPoint;

        public SetAccessPointRequest() { }

        /// <summary>
        /// Stores the caller's array reference. Records changed after construction but before
        /// sending therefore go out in their changed form.
        /// </summary>
        public SetAccessPointRequest(AccessPoint[] accessPoint) {
            this.AccessPoint = accessPoint;
        }
    }

    [MessageContract(WrapperName="SetAccessPointResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class SetAccessPointResponse {

        /// <summary>
        /// The reply lists tokens as repeated Token elements rather than echoing the records back.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;
    }

    [MessageContract(WrapperName="RemoveAccessPoint", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class RemoveAccessPointRequest {

        /// <summary>
        /// Tokens of the access points to delete. RemoveAccessPointResponse has no body members, so
        /// its reply carries nothing beyond the empty wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public RemoveAccessPointRequest() { }

        /// <summary>
        /// One call can remove several access points, with one Token element each.
        /// </summary>
        public RemoveAccessPointRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="RemoveAccessPointResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class RemoveAccessPointResponse {
    }

    [MessageContract(WrapperName="GetAreaList", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAreaListRequest {

        /// <summary>
        /// Paging fields for full Area records: Limit first, then StartReference.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public int Limit;

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public string StartReference;

        public GetAreaListRequest() { }

        /// <summary>
        /// Copies the values unchanged, so a zero limit stays zero.
        /// </summary>
        public GetAreaListRequest(int limit, string startReference) {
            this.Limit = limit;
            this.StartReference = startReference;
        }
    }

    [MessageContract(WrapperName="GetAreaListResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAreaListResponse {

        /// <summary>
        /// The start reference for the page that follows this one of Area records.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string NextStartReference;

        /// <summary>
        /// Area records are written as repeated Area elements after the paging reference.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        [XmlElement("Area")]
        public Area[] Area;
    }

    [MessageContract(WrapperName="GetArea", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAreaRequest {

        /// <summary>
        /// Either of the token constructors below can fill this array.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public GetAreaRequest() { }

        /// <summary>
        /// Array form for several areas; the reference is stored as it is given.
        /// </summary>
        public GetAreaRequest(string[] token) {
            this.Token = token;
        }

        /// <summary>
        /// Overload for a single area that wraps the token in a new one-element array. Passing null
        /// therefore yields an array of length 1 holding null, not a null array.
        /// </summary>
        public GetAreaRequest(string token) {
            this.Token = new string[] { token };
        }
    }

    [MessageContract(WrapperName="GetAreaResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAreaResponse {

        /// <summary>
        /// Area records for the requested tokens, written as repeated Area elements.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Area")]
        public Area[] Area;
    }

    [MessageContract(WrapperName="SetArea", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class SetAreaRequest {

        /// <summary>
        /// Area records to store on the device, with one Area element each.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Area")]
        public Area[] Area;

        public SetAreaRequest() { }

        /// <summary>
        /// Keeps the caller's array reference rather than copying it.
        /// </summary>
        public SetAreaRequest(Area[] area) {
            this.Area = area;
        }
    }

    [MessageContract(WrapperName="SetAreaResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class SetAreaResponse {

        /// <summary>
        /// Tokens returned for the stored areas, with one Token element each.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;
    }

    [MessageContract(WrapperName="RemoveArea", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class RemoveAreaRequest {

        /// <summary>
        /// Tokens of the areas to delete; RemoveAreaResponse has no body members.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public RemoveAreaRequest() { }

        public RemoveAreaRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="RemoveAreaResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class RemoveAreaResponse {
    }

    [MessageContract(WrapperName="GetAccessControllerInfoList", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessControllerInfoListRequest {

        /// <summary>
        /// Paging over AccessControllerInfo items, using the same field order as the other list
        /// requests.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public int Limit;

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public string StartReference;

        public GetAccessControllerInfoListRequest() { }

        /// <summary>
        /// Copies both values unchanged.
        /// </summary>
        public GetAccessControllerInfoListRequest(int limit, string startReference) {
            this.Limit = limit;
            this.StartReference = startReference;
        }
    }

    [MessageContract(WrapperName="GetAccessControllerInfoListResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessControllerInfoListResponse {

        /// <summary>
        /// The start reference for the next AccessControllerInfo page.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string NextStartReference;

        /// <summary>
        /// AccessControllerInfo items form a flat run of elements in the reply body.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        [XmlElement("AccessControllerInfo")]
        public AccessControllerInfo[] AccessControllerInfo;
    }

    [MessageContract(WrapperName="GetAccessControllerInfo", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessControllerInfoRequest {

        /// <summary>
        /// Tokens of the controllers to describe, with one Token element each.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public GetAccessControllerInfoRequest() { }

        public GetAccessControllerInfoRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="GetAccessControllerInfoResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessControllerInfoResponse {

        /// <summary>
        /// AccessControllerInfo items for the requested tokens, with no paging field.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("AccessControllerInfo")]
        public AccessControllerInfo[] AccessControllerInfo;
    }

    [MessageContract(WrapperName="GetAccessControllerList", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessControllerListRequest {

        /// <summary>
        /// Paging over full AccessController records rather than info items.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public int Limit;

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public string StartReference;

        public GetAccessControllerListRequest() { }

        public GetAccessControllerListRequest(int limit, string startReference) {
            this.Limit = limit;
            this.StartReference = startReference;
        }
    }

    [MessageContract(WrapperName="GetAccessControllerListResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessControllerListResponse {

        /// <summary>
        /// The start reference for the next AccessController page.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string NextStartReference;

        /// <summary>
        /// AccessController records, repeated under the reply wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        [XmlElement("AccessController")]
        public AccessController[] AccessController;
    }

    [MessageContract(WrapperName="GetAccessController", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessControllerRequest {

        /// <summary>
        /// Tokens of the controllers to fetch.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public GetAccessControllerRequest() { }

        public GetAccessControllerRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="GetAccessControllerResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessControllerResponse {

        /// <summary>
        /// Full records for the requested controllers.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("AccessController")]
        public AccessController[] AccessController;
    }

    [MessageContract(WrapperName="SetAccessController", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class SetAccessControllerRequest {

        /// <summary>
        /// Controller records written in one SetAccessController call.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("AccessController")]
        public AccessController[] AccessController;

        public SetAccessControllerRequest() { }

        /// <summary>
        /// Stores the caller's array reference, not a copy.
        /// </summary>
        public SetAccessControllerRequest(AccessController[] accessController) {
            this.AccessController = accessController;
        }
    }

    [MessageContract(WrapperName="SetAccessControllerResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class SetAccessControllerResponse {

        /// <summary>
        /// Tokens returned for the written controllers.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;
    }

    [MessageContract(WrapperName="RemoveAccessController", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class RemoveAccessControllerRequest {

        /// <summary>
        /// Tokens of the controllers to delete; the matching response type is empty.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public RemoveAccessControllerRequest() { }

        public RemoveAccessControllerRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="RemoveAccessControllerResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class RemoveAccessControllerResponse {
    }

    [MessageContract(WrapperName="GetStandardAttributeList", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetStandardAttributeListRequest {
    }

    [MessageContract(WrapperName="GetStandardAttributeListResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetStandardAttributeListResponse {

        /// <summary>
        /// The request for this list has no body members, so only its empty wrapper is sent. The
        /// reply returns the entries as repeated Attribute elements.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Attribute")]
        public Attribute[] Attribute;
    }

    [MessageContract(WrapperName="GetVendorAttributeList", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetVendorAttributeListRequest {
    }

    [MessageContract(WrapperName="GetVendorAttributeListResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetVendorAttributeListResponse {

        /// <summary>
        /// Has the same shape as the standard list reply, this time for the vendor request, which
        /// likewise sends an empty wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Attribute")]
        public Attribute[] Attribute;
    }

    [MessageContract(WrapperName="VerifyRequest", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class VerifyRequestRequest {

        /// <summary>
        /// Unlike the get and remove requests, Token here is a single string, written as one Token
        /// element at Order 0.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string Token;

        /// <summary>
        /// Identification data entries, each written as an IdData element, placed between Token and
        /// SourceToken by Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        [XmlElement("IdData")]
        public IdData[] IdData;

        /// <summary>
        /// Orders 2 to 4 fix SourceToken, TargetToken and Action in that sequence after the IdData
        /// run. Reordering them changes the body layout that the peer parses.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=2)]
        public string SourceToken;

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=3)]
        public string TargetToken;

        /// <summary>
        /// Sent as a single string element, just before the Environment pairs.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=4)]
        public string Action;

        /// <summary>
        /// NameValue pairs written last, as repeated Environment elements.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=5)]
        [XmlElement("Environment")]
        public NameValue[] Environment;

        /// <summary>
        /// Leaves every field null, including both arrays.
        /// </summary>
        public VerifyRequestRequest() { }

        /// <summary>
        /// Assigns all six values in the same sequence as their Order numbers and stores the array
        /// references as given; null arguments stay null.
        /// </summary>
        public VerifyRequestRequest(string token, IdData[] idData, string sourceToken, string targetToken, string action, NameValue[] environment) {
            this.Token = token;
            this.IdData = idData;
            this.SourceToken = sourceToken;
            this.TargetToken = targetToken;
            this.Action = action;
            this.Environment = environment;
        }
    }

    [MessageContract(WrapperName="VerifyRequestResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class VerifyRequestResponse {

        /// <summary>
        /// A bool has no null state, so a reply deserialized without this element leaves it false,
        /// which a caller would read as access not granted.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public bool AccessGranted;

        /// <summary>
        /// A string returned alongside the decision; it stays null when the reply carries no such
        /// element.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public string Reason;
    }

    [MessageContract(WrapperName="RequestAccess", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class RequestAccessRequest {

        /// <summary>
        /// Uses the same single-string Token as VerifyRequestRequest, at Order 0 inside the
        /// RequestAccess wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string Token;

        /// <summary>
        /// IdData entries at Order 1, laid out identically to the verify request.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        [XmlElement("IdData")]
        public IdData[] IdData;

        /// <summary>
        /// Source, target and action follow at Orders 2 to 4, so both access operations share one
        /// body sequence.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=2)]
        public string SourceToken;

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=3)]
        public string TargetToken;

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=4)]
        public string Action;

        /// <summary>
        /// The Environment pairs close the body at Order 5.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=5)]
        [XmlElement("Environment")]
        public NameValue[] Environment;

        public RequestAccessRequest() { }

        /// <summary>
        /// Mirrors the VerifyRequestRequest constructor field for field, storing the arrays by
        /// reference.
        /// </summary>
        public RequestAccessRequest(string token, IdData[] idData, string sourceToken, string targetToken, string action, NameValue[] environment) {
            this.Token = token;
            this.IdData = idData;
            this.SourceToken = sourceToken;
            this.TargetToken = targetToken;
            this.Action = action;
            this.Environment = environment;
        }
    }

    [MessageContract(WrapperName="RequestAccessResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class RequestAccessResponse {

        /// <summary>
        /// Stays false when not set, as in the verify reply.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public bool AccessGranted;

        /// <summary>
        /// A string that accompanies the access decision.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public string Reason;
    }

    [MessageContract(WrapperName="GetCredentialInfoList", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetCredentialInfoListRequest {

        /// <summary>
        /// Paging over CredentialInfo items, with Limit preceding StartReference.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public int Limit;

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public string StartReference;

        public GetCredentialInfoListRequest() { }

        /// <summary>
        /// Copies both values without validation.
        /// </summary>
        public GetCredentialInfoListRequest(int limit, string startReference) {
            this.Limit = limit;
            this.StartReference = startReference;
        }
    }

    [MessageContract(WrapperName="GetCredentialInfoListResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetCredentialInfoListResponse {

        /// <summary>
        /// The start reference for the next CredentialInfo page.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string NextStartReference;

        /// <summary>
        /// CredentialInfo items, repeated after the paging reference.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        [XmlElement("CredentialInfo")]
        public CredentialInfo[] CredentialInfo;
    }

    [MessageContract(WrapperName="GetCredentialInfo", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetCredentialInfoRequest {

        /// <summary>
        /// Tokens of the credentials to describe.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public GetCredentialInfoRequest() { }

        public GetCredentialInfoRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="GetCredentialInfoResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetCredentialInfoResponse {

        /// <summary>
        /// CredentialInfo items for the given tokens.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("CredentialInfo")]
        public CredentialInfo[] CredentialInfo;
    }

    [MessageContract(WrapperName="GetCredentialList", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetCredentialListRequest {

        /// <summary>
        /// Paging over full Credential records.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public int Limit;

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public string StartReference;

        public GetCredentialListRequest() { }

        public GetCredentialListRequest(int limit, string startReference) {
            this.Limit = limit;
            this.StartReference = startReference;
        }
    }

    [MessageContract(WrapperName="GetCredentialListResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetCredentialListResponse {

        /// <summary>
        /// The start reference for the next Credential page.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string NextStartReference;

        /// <summary>
        /// Credential records, written as repeated Credential elements.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        [XmlElement("Credential")]
        public Credential[] Credential;
    }

    [MessageContract(WrapperName="GetCredential", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetCredentialRequest {

        /// <summary>
        /// Tokens of the credentials to fetch.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public GetCredentialRequest() { }

        public GetCredentialRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="GetCredentialResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetCredentialResponse {

        /// <summary>
        /// Full Credential records for the given tokens.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Credential")]
        public Credential[] Credential;
    }

    [MessageContract(WrapperName="SetCredential", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class SetCredentialRequest {

        /// <summary>
        /// Credential records written in one SetCredential call.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Credential")]
        public Credential[] Credential;

        public SetCredentialRequest() { }

        /// <summary>
        /// Stores the caller's array reference.
        /// </summary>
        public SetCredentialRequest(Credential[] credential) {
            this.Credential = credential;
        }
    }

    [MessageContract(WrapperName="SetCredentialResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class SetCredentialResponse {

        /// <summary>
        /// Tokens returned for the stored credentials.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;
    }

    [MessageContract(WrapperName="RemoveCredential", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class RemoveCredentialRequest {

        /// <summary>
        /// Tokens of the credentials to delete; RemoveCredentialResponse is empty.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public RemoveCredentialRequest() { }

        public RemoveCredentialRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="RemoveCredentialResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class RemoveCredentialResponse {
    }

    [MessageContract(WrapperName="GetAccessProfileInfoList", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessProfileInfoListRequest {

        /// <summary>
        /// Paging over AccessProfileInfo items.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public int Limit;

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public string StartReference;

        public GetAccessProfileInfoListRequest() { }

        public GetAccessProfileInfoListRequest(int limit, string startReference) {
            this.Limit = limit;
            this.StartReference = startReference;
        }
    }

    [MessageContract(WrapperName="GetAccessProfileInfoListResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessProfileInfoListResponse {

        /// <summary>
        /// The start reference for the next AccessProfileInfo page.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string NextStartReference;

        /// <summary>
        /// AccessProfileInfo items, repeated after the paging reference.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        [XmlElement("AccessProfileInfo")]
        public AccessProfileInfo[] AccessProfileInfo;
    }

    [MessageContract(WrapperName="GetAccessProfileInfo", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessProfileInfoRequest {

        /// <summary>
        /// Tokens of the access profiles to describe.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public GetAccessProfileInfoRequest() { }

        public GetAccessProfileInfoRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="GetAccessProfileInfoResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessProfileInfoResponse {

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("AccessProfileInfo")]
        public AccessProfileInfo[] AccessProfileInfo;
    }

    [MessageContract(WrapperName="GetAccessProfileList", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessProfileListRequest {

        /// <summary>
        /// Paging over full AccessProfile records.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public int Limit;

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public string StartReference;

        public GetAccessProfileListRequest() { }

        public GetAccessProfileListRequest(int limit, string startReference) {
            this.Limit = limit;
            this.StartReference = startReference;
        }
    }

    [MessageContract(WrapperName="GetAccessProfileListResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessProfileListResponse {

        /// <summary>
        /// The start reference for the next AccessProfile page.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string NextStartReference;

        /// <summary>
        /// AccessProfile records, written as repeated AccessProfile elements.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        [XmlElement("AccessProfile")]
        public AccessProfile[] AccessProfile;
    }

    [MessageContract(WrapperName="GetAccessProfile", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessProfileRequest {

        /// <summary>
        /// Tokens of the access profiles to fetch.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public GetAccessProfileRequest() { }

        public GetAccessProfileRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="GetAccessProfileResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessProfileResponse {

        /// <summary>
        /// Full AccessProfile records for the given tokens.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("AccessProfile")]
        public AccessProfile[] AccessProfile;
    }

    [MessageContract(WrapperName="SetAccessProfile", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class SetAccessProfileRequest {

        /// <summary>
        /// Profiles written in one SetAccessProfile call.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("AccessProfile")]
        public AccessProfile[] AccessProfile;

        public SetAccessProfileRequest() { }

        /// <summary>
        /// Keeps the caller's array reference rather than copying it.
        /// </summary>
        public SetAccessProfileRequest(AccessProfile[] accessProfile) {
            this.AccessProfile = accessProfile;
        }
    }

    [MessageContract(WrapperName="SetAccessProfileResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class SetAccessProfileResponse {

        /// <summary>
        /// Tokens returned for the stored profiles.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;
    }

    [MessageContract(WrapperName="RemoveAccessProfile", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class RemoveAccessProfileRequest {

        /// <summary>
        /// Tokens of the profiles to delete; RemoveAccessProfileResponse is empty.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public RemoveAccessProfileRequest() { }

        public RemoveAccessProfileRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="RemoveAccessProfileResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class RemoveAccessProfileResponse {
    }

    [MessageContract(WrapperName="GetAuthenticationProfileInfoList", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAuthenticationProfileInfoListRequest {

        /// <summary>
        /// Paging fields for AuthenticationProfileInfo items. Like GetAreaInfoListRequest, this
        /// request also keeps a local expected count.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public int Limit;

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public string StartReference;

        // Not part of the message: the count of items the caller expects back.
        public int CountReturnedItems;

        /// <summary>
        /// Leaves Limit and CountReturnedItems at 0 and StartReference null.
        /// </summary>
        public GetAuthenticationProfileInfoListRequest() { }

        /// <summary>
        /// CountReturnedItems stays 0 with this overload.
        /// </summary>
        public GetAuthenticationProfileInfoListRequest(int limit, string startReference) {
            this.Limit = limit;
            this.StartReference = startReference;
        }

        /// <summary>
        /// Runs the two-argument constructor first, then stores the count. For example, (5, "r", 5)
        /// gives Limit 5, StartReference "r" and CountReturnedItems 5.
        /// </summary>
        public GetAuthenticationProfileInfoListRequest(int limit, string startReference, int countReturnedItems) : this(limit, startReference) {
            this.CountReturnedItems = countReturnedItems;
        }
    }

    [MessageContract(WrapperName="GetAuthenticationProfileInfoListResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAuthenticationProfileInfoListResponse {

        /// <summary>
        /// The start reference for the next AuthenticationProfileInfo page.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string NextStartReference;

        /// <summary>
        /// AuthenticationProfileInfo items, repeated after the paging reference.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        [XmlElement("AuthenticationProfileInfo")]
        public AuthenticationProfileInfo[] AuthenticationProfileInfo;
    }

    [MessageContract(WrapperName="GetAuthenticationProfileInfo", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAuthenticationProfileInfoRequest {

        /// <summary>
        /// Tokens of the authentication profiles to describe.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public GetAuthenticationProfileInfoRequest() { }

        public GetAuthenticationProfileInfoRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="GetAuthenticationProfileInfoResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAuthenticationProfileInfoResponse {

        /// <summary>
        /// AuthenticationProfileInfo items for the given tokens.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("AuthenticationProfileInfo")]
        public AuthenticationProfileInfo[] AuthenticationProfileInfo;
    }

    [MessageContract(WrapperName="GetAuthenticationProfileList", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAuthenticationProfileListRequest {

        /// <summary>
        /// Paging over full AuthenticationProfile records.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public int Limit;

        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public string StartReference;

        public GetAuthenticationProfileListRequest() { }

        public GetAuthenticationProfileListRequest(int limit, string startReference) {
            this.Limit = limit;
            this.StartReference = startReference;
        }
    }

    [MessageContract(WrapperName="GetAuthenticationProfileListResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAuthenticationProfileListResponse {

        /// <summary>
        /// The start reference for the next AuthenticationProfile page.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string NextStartReference;

        /// <summary>
        /// AuthenticationProfile records, written as repeated elements.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        [XmlElement("AuthenticationProfile")]
        public AuthenticationProfile[] AuthenticationProfile;
    }

    [MessageContract(WrapperName="GetAuthenticationProfile", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAuthenticationProfileRequest {

        /// <summary>
        /// Either of the token constructors below can fill this array.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public GetAuthenticationProfileRequest() { }

        /// <summary>
        /// Array form, stored by reference.
        /// </summary>
        public GetAuthenticationProfileRequest(string[] token) {
            this.Token = token;
        }

        /// <summary>
        /// Single-token overload that wraps the argument in a new one-element array, so a null
        /// argument gives a one-element array holding null.
        /// </summary>
        public GetAuthenticationProfileRequest(string token) {
            this.Token = new string[] { token };
        }
    }

    [MessageContract(WrapperName="GetAuthenticationProfileResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAuthenticationProfileResponse {

        /// <summary>
        /// Full AuthenticationProfile records for the given tokens.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("AuthenticationProfile")]
        public AuthenticationProfile[] AuthenticationProfile;
    }

    [MessageContract(WrapperName="SetAuthenticationProfile", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class SetAuthenticationProfileRequest {

        /// <summary>
        /// Profiles written in one SetAuthenticationProfile call.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("AuthenticationProfile")]
        public AuthenticationProfile[] AuthenticationProfile;

        public SetAuthenticationProfileRequest() { }

        /// <summary>
        /// Stores the caller's array reference.
        /// </summary>
        public SetAuthenticationProfileRequest(AuthenticationProfile[] authenticationProfile) {
            this.AuthenticationProfile = authenticationProfile;
        }
    }

    [MessageContract(WrapperName="SetAuthenticationProfileResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class SetAuthenticationProfileResponse {

        /// <summary>
        /// Tokens returned for the stored profiles.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;
    }

    [MessageContract(WrapperName="RemoveAuthenticationProfile", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class RemoveAuthenticationProfileRequest {

        /// <summary>
        /// Tokens of the profiles to delete; the response type has no body members.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public RemoveAuthenticationProfileRequest() { }

        public RemoveAuthenticationProfileRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="RemoveAuthenticationProfileResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class RemoveAuthenticationProfileResponse {
    }

    [MessageContract(WrapperName="GetIdMatchOperators", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetIdMatchOperatorsRequest {
    }

    [MessageContract(WrapperName="GetIdMatchOperatorsResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetIdMatchOperatorsResponse {

        /// <summary>
        /// The request for this reply is an empty wrapper; the operators come back as repeated
        /// IdMatchOperator elements.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("IdMatchOperator")]
        public IdMatchOperator[] IdMatchOperator;
    }

    [MessageContract(WrapperName="GetRuleOperators", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetRuleOperatorsRequest {
    }

    [MessageContract(WrapperName="GetRuleOperatorsResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetRuleOperatorsResponse {

        /// <summary>
        /// Also answers an empty request, returning repeated RuleOperator elements.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        [XmlElement("RuleOperator")]
        public RuleOperator[] RuleOperator;
    }
}
