/*
 * Message contracts and a client for the IO port SOAP service, with a small type for one IO's
 * mode. Each operation has a wrapped request and response class: the body members go inside an
 * element named by WrapperName, in the service's namespace. The three list requests carry no body.
 * Their responses, and the set request and its response, carry arrays written as repeated sibling
 * elements. AxisIoPortClient sends each call, plain or Task-based, through the channel that
 * ClientBase builds from the binding and address given to its constructor. Warning 1591 (missing
 * XML doc comments) is off for this part and restored before IoConfiguration.
 */
#pragma warning disable 1591

namespace PriteTia.Communication.IoConf {
    using System;
    using System.ServiceModel;
    using System.Xml;
    using System.Xml.Serialization;

    [MessageContract(WrapperName="GetIoAssignmentList", WrapperNamespace="http://www.axis.com/vapix/ws/AxisIo", IsWrapped=true)]
    public partial class GetIoAssignmentListRequest {
    }

    [MessageContract(WrapperName="GetIoAssignmentListResponse", WrapperNamespace="http://www.axis.com/vapix/ws/AxisIo", IsWrapped=true)]
    public partial class GetIoAssignmentListResponse {

        /// <summary>
        /// XmlElement on the array writes each item as its own IoAssignment element with no
        /// enclosing list element; a null array writes none.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/AxisIo", Order=0)]
        [XmlElement("IoAssignment")]
        public IoAssignment[] IoAssignment;
    }

    [MessageContract(WrapperName="GetIoUserInfoList", WrapperNamespace="http://www.axis.com/vapix/ws/AxisIo", IsWrapped=true)]
    public partial class GetIoUserInfoListRequest {
    }

    [MessageContract(WrapperName="GetIoUserInfoListResponse", WrapperNamespace="http://www.axis.com/vapix/ws/AxisIo", IsWrapped=true)]
    public partial class GetIoUserInfoListResponse {

        /// <summary>
        /// Each user info is a separate IoUserInfo element directly inside the response wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/AxisIo", Order=0)]
        [XmlElement("IoUserInfo")]
        public IoUserInfo[] IoUserInfo;
    }

    [MessageContract(WrapperName="GetIoInfoList", WrapperNamespace="http://www.axis.com/vapix/ws/AxisIo", IsWrapped=true)]
    public partial class GetIoInfoListRequest {
    }

    [MessageContract(WrapperName="GetIoInfoListResponse", WrapperNamespace="http://www.axis.com/vapix/ws/AxisIo", IsWrapped=true)]
    public partial class GetIoInfoListResponse {

        /// <summary>
        /// Each IO is a separate IoInfo element directly inside the response wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/AxisIo", Order=0)]
        [XmlElement("IoInfo")]
        public IoInfo[] IoInfo;
    }

    [MessageContract(WrapperName="SetIoAssignment", WrapperNamespace="http://www.axis.com/vapix/ws/AxisIo", IsWrapped=true)]
    public partial class SetIoAssignmentRequest {

        /// <summary>
        /// The assignments to apply, each sent as its own IoAssignment element in the request body.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/AxisIo", Order=0)]
        [XmlElement("IoAssignment")]
        public IoAssignment[] IoAssignment;

        /// <summary>
        /// Leaves IoAssignment null, so a request built this way goes out with no assignment
        /// elements.
        /// </summary>
        public SetIoAssignmentRequest() { }

        /// <summary>
        /// Keeps the caller's array itself, so changes made to it before the call is sent show in
        /// the request.
        /// </summary>
        public SetIoAssignmentRequest(IoAssignment[] ioAssignment) {
            this.IoAssignment = ioAssignment;
        }
    }

    [MessageContract(WrapperName="SetIoAssignmentResponse", WrapperNamespace="http://www.axis.com/vapix/ws/AxisIo", IsWrapped=true)]
    public partial class SetIoAssignmentResponse {

        /// <summary>
        /// Errors the device reports for the assignments, each as its own IoAssignmentError
        /// element.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/AxisIo", Order=0)]
        [XmlElement("IoAssignmentError")]
        public IoAssignmentError[] IoAssignmentError;
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/AxisIo")]
    public partial class IoUserInfo {
        /// <summary>
        /// Once one element member has an Order, XmlSerializer wants it on all of them; Type, then
        /// the Usage elements, then any unknown elements.
        /// </summary>
        [XmlElement(Order=0)]
        public string Type { get; set; }

        /// <summary>
        /// Each usage is written as a separate Usage element.
        /// </summary>
        [XmlElement("Usage", Order=1)]
        public string[] Usage { get; set; }

        /// <summary>
        /// With no name given, the attribute takes the member name, so it is serialized as
        /// lowercase token.
        /// </summary>
        [XmlAttribute]
        public string token { get; set; }

        /// <summary>
        /// Collects child elements that match no typed member, so a read object keeps them and
        /// writes them back.
        /// </summary>
        [XmlAnyElement(Order=2)]
        public XmlElement[] Any { get; set; }

        /// <summary>
        /// Collects attributes that match no typed member, so they are not lost on a read and write
        /// back.
        /// </summary>
        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    public partial class AxisIoPortClient : System.ServiceModel.ClientBase<AxisIoPort>, AxisIoPort {

        /// <summary>
        /// The binding and address come from the caller.
        /// </summary>
        public AxisIoPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress) {
        }

        /// <summary>
        /// base.Channel is created on first use; a fault or transport error from the service is
        /// thrown from this call.
        /// </summary>
        public GetIoAssignmentListResponse GetIoAssignmentList(GetIoAssignmentListRequest request) {
            return base.Channel.GetIoAssignmentList(request);
        }

        /// <summary>
        /// Returns the channel's task as is, without awaiting it.
        /// </summary>
        public System.Threading.Tasks.Task<GetIoAssignmentListResponse> GetIoAssignmentListAsync(GetIoAssignmentListRequest request) {
            return base.Channel.GetIoAssignmentListAsync(request);
        }

        public GetIoUserInfoListResponse GetIoUserInfoList(GetIoUserInfoListRequest request) {
            return base.Channel.GetIoUserInfoList(request);
        }

        public System.Threading.Tasks.Task<GetIoUserInfoListResponse> GetIoUserInfoListAsync(GetIoUserInfoListRequest request) {
            return base.Channel.GetIoUserInfoListAsync(request);
        }

        public GetIoInfoListResponse GetIoInfoList(GetIoInfoListRequest request) {
            return base.Channel.GetIoInfoList(request);
        }

        public System.Threading.Tasks.Task<GetIoInfoListResponse> GetIoInfoListAsync(GetIoInfoListRequest request) {
            return base.Channel.GetIoInfoListAsync(request);
        }

        public SetIoAssignmentResponse SetIoAssignment(SetIoAssignmentRequest request) {
            return base.Channel.SetIoAssignment(request);
        }

        public System.Threading.Tasks.Task<SetIoAssignmentResponse> SetIoAssignmentAsync(SetIoAssignmentRequest request) {
            return base.Channel.SetIoAssignmentAsync(request);
        }
    }
}
#pragma warning restore 1591
namespace PriteTia.Communication.IoConf {
    /// <summary>
    /// The mode one IO is to be put in (IoConfClient.ControlIO).
    /// </summary>
    public class IoConfiguration {
        /// <summary>
        /// Neither value is checked here; any string, null included, is kept as given.
        /// </summary>
        public string IoName { get; set; }

        public string IoMode { get; set; }
    }
}
