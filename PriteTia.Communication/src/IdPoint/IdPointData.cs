// ReSharper disable InconsistentNaming

using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace PriteTia.Communication.IdPoint
{
    internal static class IdPointNamespace
    {
        internal const string Uri = "http://www.onvif.org/ver10/idpoint/wsdl";
    }

    // Data types of the id point service. Members without a typed property are kept in
    // Any/AnyAttr, so an id point read from the device and sent back keeps what the device gave.

    [Serializable, XmlType(Namespace = IdPointNamespace.Uri), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class ServiceCapabilities
    {
        [XmlAttribute] public uint MaxLimit { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
        [XmlAnyAttribute] public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable, XmlType(Namespace = IdPointNamespace.Uri), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class IdPointCapabilities
    {
        [XmlAnyElement] public XmlElement[] Any { get; set; }
        [XmlAnyAttribute] public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable, XmlType(Namespace = IdPointNamespace.Uri), GeneratedCode("System.Xml", "4.0.30319.33440")]
    [XmlInclude(typeof(IdPoint))]
    public class IdPointInfo : DataEntity
    {
        public string Name { get; set; }
        public string Description { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    /// <summary>
    /// An id point (a reader or REX input): its info and every further element the device keeps.
    /// </summary>
    [Serializable, XmlType(Namespace = IdPointNamespace.Uri), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class IdPoint : IdPointInfo
    {
    }

    [Serializable, XmlType(Namespace = "http://www.onvif.org/ver10/schema"), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class BinaryData
    {
        [XmlElement(DataType = "base64Binary")] public byte[] Data { get; set; }
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/2005/05/xmlmime")] public string contentType { get; set; }
    }
}
