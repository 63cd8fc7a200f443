/*
 * Data classes that XmlSerializer maps to and from the ONVIF access-control namespace, which every
 * type here declares. Each Info class holds descriptive text, and the class derived from it adds
 * extension slots and, for some, state and string references. Base-class elements are written
 * before derived ones, so Order starts again at 0 in each class. Any and AnyAttr hold whatever XML
 * no property maps, so it survives a read followed by a write. Warning 1591 is off for the whole
 * file.
 */
#pragma warning disable 1591

namespace PriteTia.Communication.AccessControl {
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class ServiceCapabilities {

        /// <summary>
        /// No MaxLimitSpecified flag exists, so the attribute is always written; a value never
        /// assigned goes out as MaxLimit="0".
        /// </summary>
        [XmlAttribute]
        public uint MaxLimit { get; set; }

        /// <summary>
        /// Takes every attribute on the element that no property maps, so extra attributes from a
        /// reply can be written back unchanged.
        /// </summary>
        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class AccessPointInfo : DataEntity {

        /// <summary>
        /// Orders 0 to 4 fix the sequence Name, Description, AreaFrom, AreaTo, Entity. Once any
        /// element member of a class has an Order, XmlSerializer refuses the type unless all of
        /// them do.
        /// </summary>
        [XmlElement(Order=0)]
        public string Name { get; set; }

        [XmlElement(Order=1)]
        public string Description { get; set; }

        [XmlElement(Order=2)]
        public string AreaFrom { get; set; }

        [XmlElement(Order=3)]
        public string AreaTo { get; set; }

        [XmlElement(Order=4)]
        public string Entity { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class AccessPoint : AccessPointInfo {

        /// <summary>
        /// Order 0 still places Enabled after the five AccessPointInfo elements. As a bool with no
        /// Specified flag, false is written when it was never set.
        /// </summary>
        [XmlElement(Order=0)]
        public bool Enabled { get; set; }

        [XmlElement(Order=1)]
        public string AuthenticationProfileToken { get; set; }

        /// <summary>
        /// An unnamed XmlAnyElement takes every child element not matched above. At the highest
        /// Order, it writes them back after AuthenticationProfileToken.
        /// </summary>
        [XmlAnyElement(Order=2)]
        public XmlElement[] Any { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class AreaInfo : DataEntity {

        [XmlElement(Order=0)]
        public string Name { get; set; }

        [XmlElement(Order=1)]
        public string Description { get; set; }

        /// <summary>The area's token, read under the name the wrappers use.</summary>
        [XmlIgnore]
        public string AreaToken { get { return token; } set { token = value; } }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class Area : AreaInfo {

        [XmlAnyElement(Order=0)]
        public XmlElement[] Any { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class AccessControllerInfo : DataEntity {

        [XmlElement(Order=0)]
        public string Name { get; set; }

        [XmlElement(Order=1)]
        public string Description { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class AccessController : AccessControllerInfo {

        /// <summary>
        /// A named XmlElement flattens the array: {"a","b"} becomes two sibling AccessPoint
        /// elements with no list wrapper, and a null or empty array writes none.
        /// </summary>
        [XmlElement("AccessPoint", Order=0)]
        public string[] AccessPoint { get; set; }

        [XmlAnyElement(Order=1)]
        public XmlElement[] Any { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class CredentialInfo : DataEntity {

        [XmlElement(Order=0)]
        public string Description { get; set; }

        [XmlElement(Order=1)]
        public string UserToken { get; set; }

        /// <summary>
        /// XmlSerializer writes ValidFrom only while ValidFromSpecified is true, and sets that flag
        /// on reading when the element is present, so set the date and the flag together; ValidTo
        /// pairs the same way.
        /// </summary>
        [XmlElement(Order=2)]
        public DateTime ValidFrom { get; set; }

        [XmlIgnore]
        public bool ValidFromSpecified { get; set; }

        [XmlElement(Order=3)]
        public DateTime ValidTo { get; set; }

        [XmlIgnore]
        public bool ValidToSpecified { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class Credential : CredentialInfo {

        [XmlElement(Order=0)]
        public bool Enabled { get; set; }

        [XmlElement("IdData", Order=1)]
        public IdData[] IdData { get; set; }

        [XmlElement("AccessProfile", Order=2)]
        public string[] AccessProfile { get; set; }

        [XmlAnyElement(Order=3)]
        public XmlElement[] Any { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class AccessProfileInfo : DataEntity {

        [XmlElement(Order=0)]
        public string Name { get; set; }

        [XmlElement(Order=1)]
        public string Description { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class AccessProfile : AccessProfileInfo {

        [XmlElement(Order=0)]
        public bool Enabled { get; set; }

        [XmlElement("Schedule", Order=1)]
        public string[] Schedule { get; set; }

        /// <summary>
        /// Unlike Schedule just above, these are full objects: each becomes an AccessPolicy element
        /// with its own AccessPoint and Schedule children.
        /// </summary>
        [XmlElement("AccessPolicy", Order=2)]
        public AccessPolicy[] AccessPolicy { get; set; }

        [XmlAnyElement(Order=3)]
        public XmlElement[] Any { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class AccessPolicy {

        /// <summary>
        /// With no AnyAttr here, unknown attributes on an AccessPolicy element are not kept, though
        /// unknown child elements still reach Any.
        /// </summary>
        [XmlElement(Order=0)]
        public string AccessPoint { get; set; }

        [XmlElement("Schedule", Order=1)]
        public string[] Schedule { get; set; }

        [XmlAnyElement(Order=2)]
        public XmlElement[] Any { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class AuthenticationProfileInfo : DataEntity {

        [XmlElement(Order=0)]
        public string Name { get; set; }

        [XmlElement(Order=1)]
        public string Description { get; set; }

        /// <summary>The profile's token, read under the name the wrappers use.</summary>
        [XmlIgnore]
        public string AuthenticationProfileToken { get { return token; } set { token = value; } }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class AuthenticationProfile : AuthenticationProfileInfo {

        [XmlAnyElement(Order=0)]
        public XmlElement[] Any { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class Attribute {

        /// <summary>
        /// Inside this namespace the name Attribute means this class, not System.Attribute, so code
        /// here must spell out System.Attribute for the framework type.
        /// </summary>
        [XmlElement(Order=0)]
        public string Name { get; set; }

        [XmlElement(Order=1)]
        public string Value { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class IdData {

        [XmlElement(Order=0)]
        public string Name { get; set; }

        [XmlElement(Order=1)]
        public string Value { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class NameValue {

        [XmlElement(Order=0)]
        public string Name { get; set; }

        [XmlElement(Order=1)]
        public string Value { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class IdMatchOperator {

        [XmlElement(Order=0)]
        public string IdType { get; set; }

        [XmlElement("Operator", Order=1)]
        public string[] Operator { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class RuleOperator {

        [XmlElement(Order=0)]
        public string Name { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class AccessPointState {

        [XmlElement(Order=0)]
        public bool Enabled { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class DateTimeRange {

        /// <summary>
        /// From and Until have no Specified flags, so both are always written; a bound never
        /// assigned goes out as DateTime.MinValue.
        /// </summary>
        [XmlElement(Order=0)]
        public DateTime From { get; set; }

        [XmlElement(Order=1)]
        public DateTime Until { get; set; }
    }

    /// <summary>
    /// XmlSerializer writes a Decision as the member name, Granted or Denied, not as its number,
    /// and reading any other text throws.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public enum Decision {
        /// <summary>
        /// First member, value 0, so a Decision field never assigned serializes as Granted.
        /// </summary>
        Granted,
        Denied,
    }

    [Serializable]
    [XmlType(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public enum CredentialStatusEnum {
        Enabled,
        Disabled,
    }
}
