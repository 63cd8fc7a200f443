/*
 * Defines the WCF message contracts and data types for the Axis door control service. It covers
 * paged listing, fetching, setting and removing of door configurations and of door schedule
 * configurations, a name and value lookup for one door configuration, and the
 * AccessDoorWithoutUnlock command. Every wrapper and element sits in the Axis namespace, and Order
 * values fix the sequence of body elements. Request classes pair a parameterless constructor, used
 * by the serializer, with one that fills each field; response classes have only fields, which are
 * filled when a reply is read. The configuration types keep all their content beyond DataEntity as
 * raw XML, so items read from the device can be sent back unchanged.
 */
#pragma warning disable 1591

namespace PriteTia.Communication.DoorControlAxis {
    using System;
    using System.ServiceModel;
    using System.Xml;
    using System.Xml.Serialization;

    [MessageContract(WrapperName="GetDoorConfigurationList", WrapperNamespace="http://www.axis.com/vapix/ws/DoorControl", IsWrapped=true)]
    public partial class GetDoorConfigurationListRequest {

        /// <summary>
        /// A plain int is always written, so a request built with the parameterless constructor
        /// sends 0.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=0)]
        public int Limit;

        /// <summary>
        /// Order 1 puts this element after Limit; to fetch the next page, pass the
        /// NextStartReference of the previous response.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=1)]
        public string StartReference;

        /// <summary>
        /// Used by the serializer, which needs a public parameterless constructor to build the
        /// message.
        /// </summary>
        public GetDoorConfigurationListRequest() { }

        /// <summary>
        /// Arguments follow the wire order, with Limit first.
        /// </summary>
        public GetDoorConfigurationListRequest(int limit, string startReference) {
            this.Limit = limit;
            this.StartReference = startReference;
        }
    }

    [MessageContract(WrapperName="GetDoorConfigurationListResponse", WrapperNamespace="http://www.axis.com/vapix/ws/DoorControl", IsWrapped=true)]
    public partial class GetDoorConfigurationListResponse {

        /// <summary>
        /// The value to send back as StartReference for the next page; it stays null when the reply
        /// has no such element.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=0)]
        public string NextStartReference;

        /// <summary>
        /// XmlElement makes each item a DoorConfiguration element directly inside the wrapper, with
        /// no enclosing array element; callers should allow for null when no items come back.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=1)]
        [XmlElement("DoorConfiguration")]
        public DoorConfiguration[] DoorConfiguration;
    }

    [MessageContract(WrapperName="GetDoorConfiguration", WrapperNamespace="http://www.axis.com/vapix/ws/DoorControl", IsWrapped=true)]
    public partial class GetDoorConfigurationRequest {

        /// <summary>
        /// Each token is written as its own Token element, so several configurations can be
        /// requested in one call.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public GetDoorConfigurationRequest() { }

        /// <summary>
        /// The array is stored by reference, so changing its items before the call changes what is
        /// sent.
        /// </summary>
        public GetDoorConfigurationRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="GetDoorConfigurationResponse", WrapperNamespace="http://www.axis.com/vapix/ws/DoorControl", IsWrapped=true)]
    public partial class GetDoorConfigurationResponse {

        /// <summary>
        /// Items come back as repeated DoorConfiguration elements, which are read into this array.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=0)]
        [XmlElement("DoorConfiguration")]
        public DoorConfiguration[] DoorConfiguration;
    }

    [MessageContract(WrapperName="SetDoorConfiguration", WrapperNamespace="http://www.axis.com/vapix/ws/DoorControl", IsWrapped=true)]
    public partial class SetDoorConfigurationRequest {

        /// <summary>
        /// Because DoorConfiguration holds its content as raw XML, an item from
        /// GetDoorConfiguration can be edited in Any and sent back whole here.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=0)]
        [XmlElement("DoorConfiguration")]
        public DoorConfiguration[] DoorConfiguration;

        public SetDoorConfigurationRequest() { }

        public SetDoorConfigurationRequest(DoorConfiguration[] doorConfiguration) {
            this.DoorConfiguration = doorConfiguration;
        }
    }

    [MessageContract(WrapperName="SetDoorConfigurationResponse", WrapperNamespace="http://www.axis.com/vapix/ws/DoorControl", IsWrapped=true)]
    public partial class SetDoorConfigurationResponse {

        /// <summary>
        /// Tokens that the device returns for the items that were set.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;
    }

    [MessageContract(WrapperName="RemoveDoorConfiguration", WrapperNamespace="http://www.axis.com/vapix/ws/DoorControl", IsWrapped=true)]
    public partial class RemoveDoorConfigurationRequest {

        /// <summary>
        /// Tokens of the configurations to remove, one Token element each; the response carries no
        /// body members.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public RemoveDoorConfigurationRequest() { }

        public RemoveDoorConfigurationRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="RemoveDoorConfigurationResponse", WrapperNamespace="http://www.axis.com/vapix/ws/DoorControl", IsWrapped=true)]
    public partial class RemoveDoorConfigurationResponse {
    }

    [MessageContract(WrapperName="GetDoorConfigurationInfo", WrapperNamespace="http://www.axis.com/vapix/ws/DoorControl", IsWrapped=true)]
    public partial class GetDoorConfigurationInfoRequest {

        /// <summary>
        /// A single token here, unlike the token arrays of the other get operations, so info is
        /// fetched for one configuration per call.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=0)]
        public string Token;

        public GetDoorConfigurationInfoRequest() { }

        public GetDoorConfigurationInfoRequest(string token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="GetDoorConfigurationInfoResponse", WrapperNamespace="http://www.axis.com/vapix/ws/DoorControl", IsWrapped=true)]
    public partial class GetDoorConfigurationInfoResponse {

        /// <summary>
        /// Each entry is a Name and Value pair of strings for the requested configuration.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=0)]
        [XmlElement("ConfigurationInfo")]
        public ConfigurationInfo[] ConfigurationInfo;
    }

    [MessageContract(WrapperName="GetDoorScheduleConfigurationList", WrapperNamespace="http://www.axis.com/vapix/ws/DoorControl", IsWrapped=true)]
    public partial class GetDoorScheduleConfigurationListRequest {

        /// <summary>
        /// Same paging fields as GetDoorConfigurationListRequest, applied to schedule
        /// configurations; Limit is sent as 0 when unset.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=0)]
        public int Limit;

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=1)]
        public string StartReference;

        public GetDoorScheduleConfigurationListRequest() { }

        public GetDoorScheduleConfigurationListRequest(int limit, string startReference) {
            this.Limit = limit;
            this.StartReference = startReference;
        }
    }

    [MessageContract(WrapperName="GetDoorScheduleConfigurationListResponse", WrapperNamespace="http://www.axis.com/vapix/ws/DoorControl", IsWrapped=true)]
    public partial class GetDoorScheduleConfigurationListResponse {

        /// <summary>
        /// Passed back as StartReference to continue paging; null when the reply omits it.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=0)]
        public string NextStartReference;

        /// <summary>
        /// Repeated DoorScheduleConfiguration elements, with no enclosing array element.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=1)]
        [XmlElement("DoorScheduleConfiguration")]
        public DoorScheduleConfiguration[] DoorScheduleConfiguration;
    }

    [MessageContract(WrapperName="GetDoorScheduleConfiguration", WrapperNamespace="http://www.axis.com/vapix/ws/DoorControl", IsWrapped=true)]
    public partial class GetDoorScheduleConfigurationRequest {

        /// <summary>
        /// Each token becomes a separate Token element.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public GetDoorScheduleConfigurationRequest() { }

        public GetDoorScheduleConfigurationRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="GetDoorScheduleConfigurationResponse", WrapperNamespace="http://www.axis.com/vapix/ws/DoorControl", IsWrapped=true)]
    public partial class GetDoorScheduleConfigurationResponse {

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=0)]
        [XmlElement("DoorScheduleConfiguration")]
        public DoorScheduleConfiguration[] DoorScheduleConfiguration;
    }

    [MessageContract(WrapperName="SetDoorScheduleConfiguration", WrapperNamespace="http://www.axis.com/vapix/ws/DoorControl", IsWrapped=true)]
    public partial class SetDoorScheduleConfigurationRequest {

        /// <summary>
        /// As with door configurations, items read earlier keep their raw content, so they can be
        /// sent back with edits.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=0)]
        [XmlElement("DoorScheduleConfiguration")]
        public DoorScheduleConfiguration[] DoorScheduleConfiguration;

        public SetDoorScheduleConfigurationRequest() { }

        public SetDoorScheduleConfigurationRequest(DoorScheduleConfiguration[] doorScheduleConfiguration) {
            this.DoorScheduleConfiguration = doorScheduleConfiguration;
        }
    }

    [MessageContract(WrapperName="SetDoorScheduleConfigurationResponse", WrapperNamespace="http://www.axis.com/vapix/ws/DoorControl", IsWrapped=true)]
    public partial class SetDoorScheduleConfigurationResponse {

        /// <summary>
        /// Tokens that the device returns for the schedule items that were set.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;
    }

    [MessageContract(WrapperName="RemoveDoorScheduleConfiguration", WrapperNamespace="http://www.axis.com/vapix/ws/DoorControl", IsWrapped=true)]
    public partial class RemoveDoorScheduleConfigurationRequest {

        /// <summary>
        /// Tokens of the schedule configurations to remove.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public RemoveDoorScheduleConfigurationRequest() { }

        public RemoveDoorScheduleConfigurationRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="RemoveDoorScheduleConfigurationResponse", WrapperNamespace="http://www.axis.com/vapix/ws/DoorControl", IsWrapped=true)]
    public partial class RemoveDoorScheduleConfigurationResponse {
    }

    [MessageContract(WrapperName="AccessDoorWithoutUnlock", WrapperNamespace="http://www.axis.com/vapix/ws/DoorControl", IsWrapped=true)]
    public partial class AccessDoorWithoutUnlockRequest {

        /// <summary>
        /// Token of the door that the command applies to.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=0)]
        public string Token;

        /// <summary>
        /// A plain bool, so it is always written and is false unless set.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=1)]
        public bool UseExtendedTime;

        /// <summary>
        /// AccessTime, OpenTooLongTime and PreAlarmTime are plain strings with no duration type
        /// given, so the text goes out exactly as set.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=2)]
        public string AccessTime;

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=3)]
        public string OpenTooLongTime;

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=4)]
        public string PreAlarmTime;

        /// <summary>
        /// Uses the Axis extension type, so an ONVIF AccessDoorExtension cannot be passed here.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/DoorControl", Order=5)]
        public AccessDoorWithoutUnlockExtension Extension;

        public AccessDoorWithoutUnlockRequest() { }

        /// <summary>
        /// Sets the six fields in their wire order.
        /// </summary>
        public AccessDoorWithoutUnlockRequest(string token, bool useExtendedTime, string accessTime, string openTooLongTime, string preAlarmTime, AccessDoorWithoutUnlockExtension extension) {
            this.Token = token;
            this.UseExtendedTime = useExtendedTime;
            this.AccessTime = accessTime;
            this.OpenTooLongTime = openTooLongTime;
            this.PreAlarmTime = preAlarmTime;
            this.Extension = extension;
        }
    }

    [MessageContract(WrapperName="AccessDoorWithoutUnlockResponse", WrapperNamespace="http://www.axis.com/vapix/ws/DoorControl", IsWrapped=true)]
    public partial class AccessDoorWithoutUnlockResponse {
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/DoorControl")]
    public partial class DoorConfiguration : DataEntity {

        /// <summary>
        /// All door configuration content past the DataEntity members lands here as elements, so a
        /// setting is read by finding its element by name.
        /// </summary>
        [XmlAnyElement(Order=0)]
        public XmlElement[] Any { get; set; }

        /// <summary>
        /// Unknown attributes are kept as well; attributes carry no Order because they are not part
        /// of the element sequence.
        /// </summary>
        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/DoorControl")]
    public partial class DoorScheduleConfiguration : DataEntity {

        /// <summary>
        /// Schedule content is kept raw in the same way as door configuration content.
        /// </summary>
        [XmlAnyElement(Order=0)]
        public XmlElement[] Any { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/DoorControl")]
    public partial class AccessDoorWithoutUnlockExtension {

        /// <summary>
        /// Extra elements carried with the AccessDoorWithoutUnlock command, kept raw.
        /// </summary>
        [XmlAnyElement(Order=0)]
        public XmlElement[] Any { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/DoorControl")]
    public partial class ConfigurationInfo {

        /// <summary>
        /// Orders 0 and 1 place Name before Value when the pair is written.
        /// </summary>
        [XmlElement(Order=0)]
        public string Name { get; set; }

        /// <summary>
        /// The value stays text and is not converted to any other type here.
        /// </summary>
        [XmlElement(Order=1)]
        public string Value { get; set; }
    }
}
