// ReSharper disable InconsistentNaming

using System.ServiceModel;
using System.Xml.Serialization;

namespace PriteTia.Communication.IdPoint
{

    [MessageContract(WrapperName = "GetIdPointInfoList", WrapperNamespace = IdPointNamespace.Uri, IsWrapped = true)]
    public partial class GetIdPointInfoListRequest
    {
        /// <summary>
        /// Order fixes the element order in the wrapper, so Limit is written before StartReference.
        /// </summary>
        [MessageBodyMember(Namespace = IdPointNamespace.Uri, Order = 0)] public int Limit;
        [MessageBodyMember(Namespace = IdPointNamespace.Uri, Order = 1)] public string StartReference;
        /// <summary>
        /// The parameterless constructor leaves Limit at 0 and StartReference null.
        /// </summary>
        public GetIdPointInfoListRequest() { }
        /// <summary>
        /// The parameters share the fields' names, so this. is needed to assign the fields.
        /// </summary>
        public GetIdPointInfoListRequest(int Limit, string StartReference)
        {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }

    [MessageContract(WrapperName = "GetIdPointInfoListResponse", WrapperNamespace = IdPointNamespace.Uri, IsWrapped = true)]
    public partial class GetIdPointInfoListResponse
    {
        [MessageBodyMember(Namespace = IdPointNamespace.Uri, Order = 0)] public string NextStartReference;
        /// <summary>
        /// XmlElement on the array writes each item as a repeated IdPointInfo element directly in
        /// the wrapper, with no enclosing array element. Through the XmlInclude on IdPointInfo, an
        /// item may also be an IdPoint.
        /// </summary>
        [MessageBodyMember(Namespace = IdPointNamespace.Uri, Order = 1)] [XmlElement("IdPointInfo")] public IdPointInfo[] IdPointInfo;
        public GetIdPointInfoListResponse() { }
        public GetIdPointInfoListResponse(string NextStartReference, IdPointInfo[] IdPointInfo)
        {
            this.NextStartReference = NextStartReference;
            this.IdPointInfo = IdPointInfo;
        }
    }

    [MessageContract(WrapperName = "GetIdPointInfo", WrapperNamespace = IdPointNamespace.Uri, IsWrapped = true)]
    public partial class GetIdPointInfoRequest
    {
        /// <summary>
        /// Each token becomes its own Token element, so one request can ask for several id points
        /// at once.
        /// </summary>
        [MessageBodyMember(Namespace = IdPointNamespace.Uri, Order = 0)] [XmlElement("Token")] public string[] Token;
        public GetIdPointInfoRequest() { }
        public GetIdPointInfoRequest(string[] Token)
        {
            this.Token = Token;
        }
    }

    [MessageContract(WrapperName = "GetIdPointInfoResponse", WrapperNamespace = IdPointNamespace.Uri, IsWrapped = true)]
    public partial class GetIdPointInfoResponse
    {
        [MessageBodyMember(Namespace = IdPointNamespace.Uri, Order = 0)] [XmlElement("IdPointInfo")] public IdPointInfo[] IdPointInfo;
        public GetIdPointInfoResponse() { }
        public GetIdPointInfoResponse(IdPointInfo[] IdPointInfo)
        {
            this.IdPointInfo = IdPointInfo;
        }
    }

    [MessageContract(WrapperName = "GetIdPointList", WrapperNamespace = IdPointNamespace.Uri, IsWrapped = true)]
    public partial class GetIdPointListRequest
    {
        /// <summary>
        /// This request has the same shape as the info-list request, with Limit first and
        /// StartReference second.
        /// </summary>
        [MessageBodyMember(Namespace = IdPointNamespace.Uri, Order = 0)] public int Limit;
        [MessageBodyMember(Namespace = IdPointNamespace.Uri, Order = 1)] public string StartReference;
        public GetIdPointListRequest() { }
        public GetIdPointListRequest(int Limit, string StartReference)
        {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }

    [MessageContract(WrapperName = "GetIdPointListResponse", WrapperNamespace = IdPointNamespace.Uri, IsWrapped = true)]
    public partial class GetIdPointListResponse
    {
        [MessageBodyMember(Namespace = IdPointNamespace.Uri, Order = 0)] public string NextStartReference;
        /// <summary>
        /// The items here are full IdPoint objects, each written as a repeated IdPoint element,
        /// where the info list returns IdPointInfo.
        /// </summary>
        [MessageBodyMember(Namespace = IdPointNamespace.Uri, Order = 1)] [XmlElement("IdPoint")] public IdPoint[] IdPoint;
        public GetIdPointListResponse() { }
        public GetIdPointListResponse(string NextStartReference, IdPoint[] IdPoint)
        {
            this.NextStartReference = NextStartReference;
            this.IdPoint = IdPoint;
        }
    }
}
