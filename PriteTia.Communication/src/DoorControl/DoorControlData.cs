// ReSharper disable InconsistentNaming

using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace PriteTia.Communication.DoorControl
{
    /// <summary>
    /// Declares the XML data types exchanged with the ONVIF door control service, and holds the
    /// namespace URI that they share with every message contract and action in the port interface.
    /// Doors form a chain of types, DataEntity to DoorInfoBase to DoorInfo to Door, where each
    /// level adds fields. XmlInclude lets XmlSerializer read or write a derived instance where its
    /// base type is declared. Command extensions share one base, with an empty subclass for each
    /// door command. Timing and state values are kept as plain strings, so device values are not
    /// parsed.
    /// </summary>
    internal static class DoorControlNamespace
    {
        /// <summary>
        /// Action strings in DoorControlPort are built as this value plus a slash and the operation
        /// name, such as this URI followed by /GetDoorState, so changing it changes both the XML
        /// names and the SOAP actions.
        /// </summary>
        internal const string Uri = "http://www.onvif.org/ver10/doorcontrol/wsdl";
    }

    // Data types of the ONVIF door control service. Members without a typed property are kept in
    // Any/AnyAttr, so an item read from the device and sent back keeps what the device gave.

    [Serializable, XmlType(Namespace = DoorControlNamespace.Uri), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class ServiceCapabilities
    {
        /// <summary>
        /// There is no MaxLimitSpecified member, so this attribute is always written, and when a
        /// reply omits it the value reads as 0.
        /// </summary>
        [XmlAttribute] public uint MaxLimit { get; set; }
        /// <summary>
        /// Likewise always written; an omitted attribute reads as false, which cannot be told apart
        /// from an explicit false.
        /// </summary>
        [XmlAttribute] public bool SetDoorSupported { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
        [XmlAnyAttribute] public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable, XmlType(Namespace = DoorControlNamespace.Uri), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class DoorCapabilities
    {
        [XmlAnyElement] public XmlElement[] Any { get; set; }
        [XmlAnyAttribute] public XmlAttribute[] AnyAttr { get; set; }
    }

    /// <summary>
    /// Together with the include on DoorInfo, this lets a DoorInfoBase slot carry a DoorInfo or a
    /// Door, written with an xsi:type attribute.
    /// </summary>
    [Serializable, XmlType(Namespace = DoorControlNamespace.Uri), GeneratedCode("System.Xml", "4.0.30319.33440")]
    [XmlInclude(typeof(DoorInfo))]
    public class DoorInfoBase : DataEntity
    {
        /// <summary>
        /// XmlSerializer writes these after the members inherited from DataEntity, in declaration
        /// order.
        /// </summary>
        public string Name { get; set; }
        public string Description { get; set; }
    }

    [Serializable, XmlType(Namespace = DoorControlNamespace.Uri), GeneratedCode("System.Xml", "4.0.30319.33440")]
    [XmlInclude(typeof(Door))]
    public class DoorInfo : DoorInfoBase
    {
        /// <summary>
        /// Holds only raw elements and attributes, so capability flags must be read from its Any
        /// and AnyAttr by name.
        /// </summary>
        public DoorCapabilities Capabilities { get; set; }
    }

    [Serializable, XmlType(Namespace = DoorControlNamespace.Uri), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class Timings
    {
        /// <summary>
        /// Each duration is text in xs:duration form, such as PT10S for ten seconds, and is neither
        /// parsed nor checked here; a null value leaves the element out.
        /// </summary>
        [XmlElement(DataType = "duration")] public string ReleaseTime { get; set; }
        [XmlElement(DataType = "duration")] public string OpenTime { get; set; }
        [XmlElement(DataType = "duration")] public string ExtendedReleaseTime { get; set; }
        [XmlElement(DataType = "duration")] public string DelayTimeBeforeRelock { get; set; }
        [XmlElement(DataType = "duration")] public string ExtendedOpenTime { get; set; }
        [XmlElement(DataType = "duration")] public string PreAlarmTime { get; set; }
        /// <summary>
        /// There is no AnyAttr member here, so unknown attributes on Timings are lost when it is
        /// read.
        /// </summary>
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    [Serializable, XmlType(Namespace = DoorControlNamespace.Uri), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class Door : DoorInfo
    {
        [XmlElement(DataType = "anyURI")] public string DoorType { get; set; }
        public Timings Timings { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    /// <summary>
    /// The state of a door; every part is kept as the device reports it.
    /// </summary>
    [Serializable, XmlType(Namespace = DoorControlNamespace.Uri), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class DoorState
    {
        /// <summary>
        /// A string rather than an enum, so a value outside any fixed list still deserializes
        /// instead of throwing.
        /// </summary>
        public string DoorPhysicalState { get; set; }
        public string LockPhysicalState { get; set; }
        public string DoubleLockPhysicalState { get; set; }
        public string Alarm { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    [Serializable, XmlType(Namespace = DoorControlNamespace.Uri), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class DoorPriorityAction
    {
        [XmlAnyElement] public XmlElement[] Any { get; set; }
        [XmlAnyAttribute] public XmlAttribute[] AnyAttr { get; set; }
    }

    /// <summary>
    /// Everything past the DataEntity members is held raw in Any.
    /// </summary>
    [Serializable, XmlType(Namespace = DoorControlNamespace.Uri), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class PriorityConfiguration : DataEntity
    {
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    /// <summary>
    /// Vendor additions sent with a door command.
    /// </summary>
    [Serializable, XmlType(Namespace = DoorControlNamespace.Uri), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class DoorCommandExtension
    {
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    /// <summary>
    /// Each door command operation in DoorControlPort takes its own one of these empty subclasses,
    /// and all of them store content in the inherited Any.
    /// </summary>
    public class AccessDoorExtension : DoorCommandExtension { }
    public class LockDoorExtension : DoorCommandExtension { }
    public class UnlockDoorExtension : DoorCommandExtension { }
    public class BlockDoorExtension : DoorCommandExtension { }
    public class LockDownDoorExtension : DoorCommandExtension { }
    public class LockDownReleaseDoorExtension : DoorCommandExtension { }
    public class LockOpenDoorExtension : DoorCommandExtension { }
    public class LockOpenReleaseDoorExtension : DoorCommandExtension { }
    public class DoubleLockDoorExtension : DoorCommandExtension { }
    public class ReleaseDoorExtension : DoorCommandExtension { }
}
