/*
 * Message contracts for the access-controller configuration and master-database calls of the PACS
 * service, plus the configuration entity they carry. Each request or response body sits inside a
 * wrapper element named by WrapperName, with members written in Order. Every request with body
 * members has a parameterless constructor and one taking all its members.
 * AccessControllerConfiguration maps DeviceUUID and keeps all other content as raw XML.
 */
#pragma warning disable 1591

namespace PriteTia.Communication.AccessControlAxis {
    using System;
    using System.ServiceModel;
    using System.Xml;
    using System.Xml.Serialization;

    [MessageContract(WrapperName="GetAccessControllerConfigurationList", WrapperNamespace="http://www.axis.com/vapix/ws/pacs", IsWrapped=true)]
    public partial class GetAccessControllerConfigurationListRequest {

        /// <summary>
        /// An int is always written, so a Limit never assigned goes out as 0.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/pacs", Order=0)]
        public int Limit;

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/pacs", Order=1)]
        public string StartReference;

        /// <summary>
        /// Declaring the two-argument constructor removes the implicit parameterless one; this
        /// restores it so a message can be created empty and filled field by field.
        /// </summary>
        public GetAccessControllerConfigurationListRequest() { }

        /// <summary>
        /// Parameters follow the body Order: limit, then startReference.
        /// </summary>
        public GetAccessControllerConfigurationListRequest(int limit, string startReference) {
            this.Limit = limit;
            this.StartReference = startReference;
        }
    }

    [MessageContract(WrapperName="GetAccessControllerConfigurationListResponse", WrapperNamespace="http://www.axis.com/vapix/ws/pacs", IsWrapped=true)]
    public partial class GetAccessControllerConfigurationListResponse {

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/pacs", Order=0)]
        public string NextStartReference;

        /// <summary>
        /// XmlElement maps the array to repeated AccessControllerConfiguration elements directly
        /// under the wrapper, after NextStartReference, with no list element between.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/pacs", Order=1)]
        [XmlElement("AccessControllerConfiguration")]
        public AccessControllerConfiguration[] AccessControllerConfiguration;
    }

    [MessageContract(WrapperName="GetAccessControllerConfiguration", WrapperNamespace="http://www.axis.com/vapix/ws/pacs", IsWrapped=true)]
    public partial class GetAccessControllerConfigurationRequest {

        /// <summary>
        /// Several tokens fetch several configurations in one call: {"t1","t2"} goes out as two
        /// Token elements.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/pacs", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public GetAccessControllerConfigurationRequest() { }

        public GetAccessControllerConfigurationRequest(string[] token) {
            // The caller's array is stored, not copied, so changing it before the call changes the
            // request.
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="GetAccessControllerConfigurationResponse", WrapperNamespace="http://www.axis.com/vapix/ws/pacs", IsWrapped=true)]
    public partial class GetAccessControllerConfigurationResponse {

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/pacs", Order=0)]
        [XmlElement("AccessControllerConfiguration")]
        public AccessControllerConfiguration[] AccessControllerConfiguration;
    }

    [MessageContract(WrapperName="SetAccessControllerConfiguration", WrapperNamespace="http://www.axis.com/vapix/ws/pacs", IsWrapped=true)]
    public partial class SetAccessControllerConfigurationRequest {

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/pacs", Order=0)]
        [XmlElement("AccessControllerConfiguration")]
        public AccessControllerConfiguration[] AccessControllerConfiguration;

        public SetAccessControllerConfigurationRequest() { }

        public SetAccessControllerConfigurationRequest(AccessControllerConfiguration[] accessControllerConfiguration) {
            this.AccessControllerConfiguration = accessControllerConfiguration;
        }
    }

    [MessageContract(WrapperName="SetAccessControllerConfigurationResponse", WrapperNamespace="http://www.axis.com/vapix/ws/pacs", IsWrapped=true)]
    public partial class SetAccessControllerConfigurationResponse {

        /// <summary>
        /// Tokens come back as repeated Token elements under the response wrapper.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/pacs", Order=0)]
        [XmlElement("Token")]
        public string[] Token;
    }

    [MessageContract(WrapperName="RemoveAccessControllerConfiguration", WrapperNamespace="http://www.axis.com/vapix/ws/pacs", IsWrapped=true)]
    public partial class RemoveAccessControllerConfigurationRequest {

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/pacs", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public RemoveAccessControllerConfigurationRequest() { }

        public RemoveAccessControllerConfigurationRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="RemoveAccessControllerConfigurationResponse", WrapperNamespace="http://www.axis.com/vapix/ws/pacs", IsWrapped=true)]
    public partial class RemoveAccessControllerConfigurationResponse {
    }

    [MessageContract(WrapperName="GetMasterDBState", WrapperNamespace="http://www.axis.com/vapix/ws/pacs", IsWrapped=true)]
    public partial class GetMasterDBStateRequest {
    }

    [MessageContract(WrapperName="GetMasterDBStateResponse", WrapperNamespace="http://www.axis.com/vapix/ws/pacs", IsWrapped=true)]
    public partial class GetMasterDBStateResponse {
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/pacs")]
    public partial class AccessControllerConfiguration : DataEntity {

        /// <summary>
        /// The only element this class maps. It is written after whatever DataEntity contributes,
        /// since base-class members come first.
        /// </summary>
        [XmlElement(Order=0)]
        public string DeviceUUID { get; set; }

        /// <summary>
        /// Every other child element lands here and is written back after DeviceUUID. A
        /// configuration read from a Get call and passed to SetAccessControllerConfiguration
        /// therefore keeps content this class does not model.
        /// </summary>
        [XmlAnyElement(Order=1)]
        public XmlElement[] Any { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }
}
