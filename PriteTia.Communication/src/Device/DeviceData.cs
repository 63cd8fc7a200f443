// ReSharper disable InconsistentNaming

using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace PriteTia.Communication.Device
{
    /// <summary>
    /// Holds the three namespace URIs that the XmlType and XmlAttribute declarations below refer
    /// to. Being const, each value is baked into the attribute arguments, so editing one renames on
    /// the wire every type or attribute that uses it.
    /// </summary>
    internal static class OnvifNamespace
    {
        /// <summary>
        /// Namespace of every data type here except SystemCapabilities1 and
        /// DeviceServiceCapabilities. If the namespace a device writes differs from the one
        /// declared, the serializer does not match the element, and the typed property stays unset.
        /// </summary>
        internal const string Schema = "http://www.onvif.org/ver10/schema";
        /// <summary>
        /// Namespace of the service's own elements: the two capability types that use it here, and
        /// every wrapper and body member in the message contracts.
        /// </summary>
        internal const string Device = "http://www.onvif.org/ver10/device/wsdl";
        /// <summary>
        /// Used only for the qualified contentType attributes on BinaryData and AttachmentData.
        /// Because of it, those attributes are written with a prefix bound to this URI rather than
        /// left unqualified.
        /// </summary>
        internal const string XmlMime = "http://www.w3.org/2005/05/xmlmime";
    }

    // Data types of the ONVIF device service (types in ver10/schema, service capabilities in
    // ver10/device/wsdl). Members without a typed property are kept in Any, so an item read from
    // the device and sent back keeps every element the device gave.

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public enum UserLevel { Administrator, Operator, User, Anonymous, Extended }

    /// <summary>
    /// UserLevel is a plain enum element, so text that matches none of its five members makes
    /// deserialization fail instead of landing in Any. Password is carried as ordinary element text
    /// in whatever message holds the User.
    /// </summary>
    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class User
    {
        public string Username { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// The enum is written by member name, so Operator goes out as the text "Operator".
        /// Renaming a member changes what the device receives.
        /// </summary>
        public UserLevel UserLevel { get; set; }
        /// <summary>
        /// On write, the serializer emits these captured elements after the typed ones. A null
        /// array adds nothing.
        /// </summary>
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    /// <summary>
    /// UseDerivedPassword has no Specified companion, so it is always written, and false goes out
    /// as an explicit element.
    /// </summary>
    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class RemoteUser
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public bool UseDerivedPassword { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    /// <summary>
    /// FromDHCP is always written. A null Name is left out rather than sent as an empty element.
    /// </summary>
    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class HostnameInformation
    {
        public bool FromDHCP { get; set; }
        public string Name { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public enum IPType { IPv4, IPv6 }

    /// <summary>
    /// There is no Any here, so unknown children of an address are dropped on read. Nothing ties
    /// Type to which address string is filled: Type IPv6 with only IPv4Address set is sent exactly
    /// as given.
    /// </summary>
    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class IPAddress
    {
        public IPType Type { get; set; }
        [XmlElement(DataType = "token")] public string IPv4Address { get; set; }
        [XmlElement(DataType = "token")] public string IPv6Address { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class DNSInformation
    {
        public bool FromDHCP { get; set; }
        /// <summary>
        /// XmlElement on an array makes each entry its own SearchDomain sibling with no container.
        /// Two domains give two SearchDomain elements, and a null array gives none.
        /// </summary>
        [XmlElement("SearchDomain", DataType = "token")] public string[] SearchDomain { get; set; }
        /// <summary>
        /// DNSFromDHCP and DNSManual are independent lists, written in declaration order after
        /// SearchDomain. Either may be null when the device sends no entries.
        /// </summary>
        [XmlElement("DNSFromDHCP")] public IPAddress[] DNSFromDHCP { get; set; }
        [XmlElement("DNSManual")] public IPAddress[] DNSManual { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public enum NetworkHostType { IPv4, IPv6, DNS }

    /// <summary>
    /// Carries one host in one of three forms. As with IPAddress, the class does not check that the
    /// filled field matches Type.
    /// </summary>
    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class NetworkHost
    {
        public NetworkHostType Type { get; set; }
        [XmlElement(DataType = "token")] public string IPv4Address { get; set; }
        [XmlElement(DataType = "token")] public string IPv6Address { get; set; }
        [XmlElement(DataType = "token")] public string DNSname { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class NTPInformation
    {
        public bool FromDHCP { get; set; }
        /// <summary>
        /// The DHCP-supplied and manually set servers are kept apart. Both use NetworkHost, so an
        /// entry can be an address or a DNS name.
        /// </summary>
        [XmlElement("NTPFromDHCP")] public NetworkHost[] NTPFromDHCP { get; set; }
        [XmlElement("NTPManual")] public NetworkHost[] NTPManual { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public enum DynamicDNSType { NoUpdate, ClientUpdates, ServerUpdates }

    /// <summary>
    /// TTL is kept as the raw duration text, such as "PT1H", and is never parsed into a TimeSpan.
    /// Callers convert it themselves, and a malformed value passes through unchanged.
    /// </summary>
    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class DynamicDNSInformation
    {
        public DynamicDNSType Type { get; set; }
        [XmlElement(DataType = "token")] public string Name { get; set; }
        [XmlElement(DataType = "duration")] public string TTL { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class PrefixedIPv4Address
    {
        [XmlElement(DataType = "token")] public string Address { get; set; }
        public int PrefixLength { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class PrefixedIPv6Address
    {
        /// <summary>
        /// Same shape as the IPv4 form, with the prefix counted out of 128 bits. PrefixLength 64
        /// leaves 2^64 interface addresses.
        /// </summary>
        [XmlElement(DataType = "token")] public string Address { get; set; }
        public int PrefixLength { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class NetworkInterfaceInfo
    {
        public string Name { get; set; }
        [XmlElement(DataType = "token")] public string HwAddress { get; set; }
        /// <summary>
        /// MTU is written only when MTUSpecified is true, and a read sets the flag when the element
        /// is present. An MTU of 1500 with the flag false is omitted, and a read without the
        /// element leaves MTU at 0.
        /// </summary>
        public int MTU { get; set; }
        [XmlIgnore] public bool MTUSpecified { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class IPv4Configuration
    {
        /// <summary>
        /// Manual repeats once per static address. LinkLocal and FromDHCP are single optional
        /// elements that stay null when absent.
        /// </summary>
        [XmlElement("Manual")] public PrefixedIPv4Address[] Manual { get; set; }
        public PrefixedIPv4Address LinkLocal { get; set; }
        public PrefixedIPv4Address FromDHCP { get; set; }
        public bool DHCP { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class IPv4NetworkInterface
    {
        public bool Enabled { get; set; }
        public IPv4Configuration Config { get; set; }
    }

    /// <summary>
    /// Link and IPv6 stay raw XmlElement values, so their contents pass through uninterpreted,
    /// while IPv4 is fully typed.
    /// </summary>
    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class NetworkInterface
    {
        public bool Enabled { get; set; }
        public NetworkInterfaceInfo Info { get; set; }
        public XmlElement Link { get; set; }
        public IPv4NetworkInterface IPv4 { get; set; }
        public XmlElement IPv6 { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
        /// <summary>
        /// token is written as an attribute on the interface element, not as a child. It is the
        /// handle other calls use to name this interface.
        /// </summary>
        [XmlAttribute(DataType = "token")] public string token { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class IPv4NetworkInterfaceSetConfiguration
    {
        /// <summary>
        /// Enabled and DHCP each go out only when their Specified flag is true. A fresh object
        /// sends neither, and setting Enabled = true without EnabledSpecified = true still sends
        /// nothing.
        /// </summary>
        public bool Enabled { get; set; }
        [XmlIgnore] public bool EnabledSpecified { get; set; }
        [XmlElement("Manual")] public PrefixedIPv4Address[] Manual { get; set; }
        public bool DHCP { get; set; }
        [XmlIgnore] public bool DHCPSpecified { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class NetworkInterfaceSetConfiguration
    {
        /// <summary>
        /// Every scalar here has a Specified flag, so a caller sets only the parts to change. Link
        /// and IPv6 are forwarded as raw XML.
        /// </summary>
        public bool Enabled { get; set; }
        [XmlIgnore] public bool EnabledSpecified { get; set; }
        public XmlElement Link { get; set; }
        public int MTU { get; set; }
        [XmlIgnore] public bool MTUSpecified { get; set; }
        public IPv4NetworkInterfaceSetConfiguration IPv4 { get; set; }
        public XmlElement IPv6 { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public enum NetworkProtocolType { HTTP, HTTPS, RTSP }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class NetworkProtocol
    {
        public NetworkProtocolType Name { get; set; }
        public bool Enabled { get; set; }
        /// <summary>
        /// Each port is its own Port element. Ports 80 and 8080 produce two siblings, and a null
        /// array writes none.
        /// </summary>
        [XmlElement("Port")] public int[] Port { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class NetworkGateway
    {
        /// <summary>
        /// Both families are plain string lists repeated without a container, and either may be
        /// null.
        /// </summary>
        [XmlElement("IPv4Address", DataType = "token")] public string[] IPv4Address { get; set; }
        [XmlElement("IPv6Address", DataType = "token")] public string[] IPv6Address { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class NetworkZeroConfiguration
    {
        public string InterfaceToken { get; set; }
        public bool Enabled { get; set; }
        /// <summary>
        /// Addresses repeats as sibling elements. Enabled is always written, even when false.
        /// </summary>
        [XmlElement("Addresses", DataType = "token")] public string[] Addresses { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public enum IPAddressFilterType { Allow, Deny }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class IPAddressFilter
    {
        /// <summary>
        /// Type applies to both address lists at once, so a single filter cannot allow some
        /// addresses and deny others.
        /// </summary>
        public IPAddressFilterType Type { get; set; }
        [XmlElement("IPv4Address")] public PrefixedIPv4Address[] IPv4Address { get; set; }
        [XmlElement("IPv6Address")] public PrefixedIPv6Address[] IPv6Address { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class BinaryData
    {
        /// <summary>
        /// Data is written as base64 text. Three bytes become four characters, so the XML is about
        /// a third larger than the raw bytes.
        /// </summary>
        [XmlElement(DataType = "base64Binary")] public byte[] Data { get; set; }
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = OnvifNamespace.XmlMime)] public string contentType { get; set; }
    }

    /// <summary>
    /// Binary content sent as an attachment: with MTOM the bytes travel as an xop:Include part.
    /// </summary>
    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class AttachmentData
    {
        /// <summary>
        /// XmlText puts the base64 bytes straight into the element's own text instead of a child
        /// element. That is the slot an MTOM encoder replaces with an include reference.
        /// </summary>
        [XmlText(DataType = "base64Binary")] public byte[] Include { get; set; }
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = OnvifNamespace.XmlMime)] public string contentType { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class Certificate
    {
        [XmlElement(DataType = "token")] public string CertificateID { get; set; }
        /// <summary>
        /// A member cannot share its enclosing class's name in C#, so the property is Certificate1,
        /// while XmlElement keeps the element name Certificate.
        /// </summary>
        [XmlElement("Certificate")] public BinaryData Certificate1 { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class CertificateStatus
    {
        [XmlElement(DataType = "token")] public string CertificateID { get; set; }
        public bool Status { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class CertificateWithPrivateKey
    {
        [XmlElement(DataType = "token")] public string CertificateID { get; set; }
        /// <summary>
        /// The private key travels in the same message as its certificate, base64 encoded in a
        /// BinaryData like the certificate.
        /// </summary>
        public BinaryData Certificate { get; set; }
        public BinaryData PrivateKey { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class CertificateInformation
    {
        [XmlElement(DataType = "token")] public string CertificateID { get; set; }
        public string IssuerDN { get; set; }
        public string SubjectDN { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public enum RelayMode { Monostable, Bistable }

    /// <summary>
    /// The member names are lower-case because they are the exact wire text. Capitalising them
    /// would change what is sent and read.
    /// </summary>
    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public enum RelayIdleState { closed, open }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public enum RelayLogicalState { active, inactive }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class RelayOutputSettings
    {
        public RelayMode Mode { get; set; }
        /// <summary>
        /// DelayTime is raw duration text, as with TTL above. It is not parsed or range-checked.
        /// </summary>
        [XmlElement(DataType = "duration")] public string DelayTime { get; set; }
        public RelayIdleState IdleState { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class RelayOutput
    {
        public RelayOutputSettings Properties { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
        /// <summary>
        /// token is an attribute naming this relay output, as on NetworkInterface.
        /// </summary>
        [XmlAttribute(DataType = "token")] public string token { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class Dot1XConfiguration
    {
        public string Dot1XConfigurationToken { get; set; }
        public string Identity { get; set; }
        public string AnonymousID { get; set; }
        /// <summary>
        /// EAPMethod is a bare int with no enum or range check, so the value is sent exactly as
        /// set.
        /// </summary>
        public int EAPMethod { get; set; }
        [XmlElement("CACertificateID", DataType = "token")] public string[] CACertificateID { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class Dot11Capabilities
    {
        public bool TKIP { get; set; }
        public bool ScanAvailableNetworks { get; set; }
        public bool MultipleConfiguration { get; set; }
        public bool AdHocStationMode { get; set; }
        public bool WEP { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public enum Dot11Cipher { CCMP, TKIP, Any, Extended }

    /// <summary>
    /// XmlEnum maps the two spaced wire values, "Very Bad" and "Very Good", to legal C# names. The
    /// other members are written as their own names.
    /// </summary>
    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public enum Dot11SignalStrength { None, [XmlEnum("Very Bad")] VeryBad, Bad, Good, [XmlEnum("Very Good")] VeryGood, Extended }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public enum Dot11AuthAndMangementSuite { None, Dot1X, PSK, Extended }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class Dot11Status
    {
        /// <summary>
        /// hexBinary writes two hex digits per byte, so the SSID bytes 0x41 0x42 become "4142". The
        /// SSID is held as bytes rather than a string.
        /// </summary>
        [XmlElement(DataType = "hexBinary")] public byte[] SSID { get; set; }
        public string BSSID { get; set; }
        public Dot11Cipher PairCipher { get; set; }
        /// <summary>
        /// PairCipher, GroupCipher and SignalStrength are optional. Each is written only when its
        /// flag is true, and a read sets the flag when the element is present.
        /// </summary>
        [XmlIgnore] public bool PairCipherSpecified { get; set; }
        public Dot11Cipher GroupCipher { get; set; }
        [XmlIgnore] public bool GroupCipherSpecified { get; set; }
        public Dot11SignalStrength SignalStrength { get; set; }
        [XmlIgnore] public bool SignalStrengthSpecified { get; set; }
        public string ActiveConfigAlias { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    /// <summary>
    /// An ONVIF version (Major.Minor); versions compare by Major, then Minor.
    /// </summary>
    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class OnvifVersion : IComparable<OnvifVersion>, IComparable
    {
        /// <summary>
        /// A shared static instance. Being static, it is not part of any serialized object.
        /// </summary>
        public static readonly OnvifVersion v2_1 = new OnvifVersion { Major = 2, Minor = 1 };

        public int Major { get; set; }
        public int Minor { get; set; }

        /// <summary>
        /// A null other ranks below any version, so it returns 1. Otherwise Minor decides only when
        /// Major ties: 2.1 vs 2.40 gives Major 2 = 2, then 1 &lt; 40, so the result is negative.
        /// </summary>
        public int CompareTo(OnvifVersion other)
        {
            if (other == null) return 1;
            return Major != other.Major ? Major.CompareTo(other.Major) : Minor.CompareTo(other.Minor);
        }

        /// <summary>
        /// The as-cast turns any object that is not an OnvifVersion into null, so such an object
        /// compares as smaller instead of causing an exception.
        /// </summary>
        public int CompareTo(object obj) => CompareTo(obj as OnvifVersion);

        /// <summary>
        /// A null left side counts as the lowest version. null &gt;= null is true, and null &gt;=
        /// 2.1 is false.
        /// </summary>
        public static bool operator >=(OnvifVersion a, OnvifVersion b) => a == null ? b == null : a.CompareTo(b) >= 0;
        /// <summary>
        /// A null left side is always &lt;= anything, consistent with null ranking lowest. A
        /// non-null left side compares with the typed CompareTo.
        /// </summary>
        public static bool operator <=(OnvifVersion a, OnvifVersion b) => a == null || a.CompareTo(b) <= 0;

        /// <summary>
        /// Yields "Major.Minor" with no padding, so version 2 minor 1 prints as "2.1".
        /// </summary>
        public override string ToString() => Major + "." + Minor;
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class SystemCapabilities
    {
        public bool DiscoveryResolve { get; set; }
        public bool DiscoveryBye { get; set; }
        public bool RemoteDiscovery { get; set; }
        public bool SystemBackup { get; set; }
        public bool SystemLogging { get; set; }
        public bool FirmwareUpgrade { get; set; }
        /// <summary>
        /// Each supported version is its own SupportedVersions element. The list can then be sorted
        /// or compared through IComparable.
        /// </summary>
        [XmlElement("SupportedVersions")] public OnvifVersion[] SupportedVersions { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class DeviceCapabilities
    {
        [XmlElement(DataType = "anyURI")] public string XAddr { get; set; }
        /// <summary>
        /// Network stays raw XML, while System is typed. Only the system capabilities are read into
        /// properties here.
        /// </summary>
        public XmlElement Network { get; set; }
        public SystemCapabilities System { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class Capabilities
    {
        public XmlElement Analytics { get; set; }
        public DeviceCapabilities Device { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    /// <summary>
    /// The system part of the device service capabilities (attributes of tds:SystemCapabilities).
    /// </summary>
    [Serializable, XmlType("SystemCapabilities", Namespace = OnvifNamespace.Device), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class SystemCapabilities1
    {
        /// <summary>
        /// Unlike the schema SystemCapabilities, these flags are attributes. Each is written only
        /// when its Specified partner is true, so an unset flag is absent rather than false.
        /// </summary>
        [XmlAttribute] public bool DiscoveryResolve { get; set; }
        [XmlIgnore] public bool DiscoveryResolveSpecified { get; set; }
        [XmlAttribute] public bool DiscoveryBye { get; set; }
        [XmlIgnore] public bool DiscoveryByeSpecified { get; set; }
        [XmlAttribute] public bool RemoteDiscovery { get; set; }
        [XmlIgnore] public bool RemoteDiscoverySpecified { get; set; }
        [XmlAttribute] public bool SystemBackup { get; set; }
        [XmlIgnore] public bool SystemBackupSpecified { get; set; }
        [XmlAttribute] public bool SystemLogging { get; set; }
        [XmlIgnore] public bool SystemLoggingSpecified { get; set; }
        [XmlAttribute] public bool FirmwareUpgrade { get; set; }
        [XmlIgnore] public bool FirmwareUpgradeSpecified { get; set; }
        [XmlAttribute] public bool HttpFirmwareUpgrade { get; set; }
        [XmlIgnore] public bool HttpFirmwareUpgradeSpecified { get; set; }
        [XmlAttribute] public bool HttpSystemBackup { get; set; }
        [XmlIgnore] public bool HttpSystemBackupSpecified { get; set; }
        [XmlAttribute] public bool HttpSystemLogging { get; set; }
        [XmlIgnore] public bool HttpSystemLoggingSpecified { get; set; }
        [XmlAttribute] public bool HttpSupportInformation { get; set; }
        [XmlIgnore] public bool HttpSupportInformationSpecified { get; set; }
        /// <summary>
        /// AnyAttr collects attributes that match none of the typed ones. They are written back
        /// when the object is serialized.
        /// </summary>
        [XmlAnyAttribute] public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Device), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class DeviceServiceCapabilities
    {
        /// <summary>
        /// Network and Security stay raw XmlElement values, and only System is parsed, into the
        /// attribute-based SystemCapabilities1.
        /// </summary>
        public XmlElement Network { get; set; }
        public XmlElement Security { get; set; }
        public SystemCapabilities1 System { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public enum SetDateTimeType { Manual, NTP }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class TimeZone
    {
        /// <summary>
        /// TZ is the time zone text exactly as the device reports it. It is not parsed.
        /// </summary>
        [XmlElement(DataType = "token")] public string TZ { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class Time
    {
        /// <summary>
        /// The fields are plain ints with no range checks, so an hour of 25 is held and sent
        /// unchanged.
        /// </summary>
        public int Hour { get; set; }
        public int Minute { get; set; }
        public int Second { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class Date
    {
        public int Year { get; set; }
        public int Month { get; set; }
        public int Day { get; set; }
    }

    /// <summary>
    /// This class shares its name with System.DateTime, so inside this namespace DateTime means
    /// this Time plus Date pair, and the framework type must be written out in full.
    /// </summary>
    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class DateTime
    {
        public Time Time { get; set; }
        public Date Date { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class SystemDateTime
    {
        /// <summary>
        /// DateTimeType and DaylightSavings are always written. TimeZone, UTCDateTime and
        /// LocalDateTime are left out when null.
        /// </summary>
        public SetDateTimeType DateTimeType { get; set; }
        public bool DaylightSavings { get; set; }
        public TimeZone TimeZone { get; set; }
        public DateTime UTCDateTime { get; set; }
        public DateTime LocalDateTime { get; set; }
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public enum FactoryDefaultType { Hard, Soft }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class BackupFile
    {
        public string Name { get; set; }
        /// <summary>
        /// Data is AttachmentData, so the file's bytes are the element's own text content. An
        /// encoder can then carry them as an attachment.
        /// </summary>
        public AttachmentData Data { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public enum SystemLogType { System, Access }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class SystemLog
    {
        /// <summary>
        /// Binary and String are separate optional members, and either may be null depending on how
        /// the device returns the log.
        /// </summary>
        public AttachmentData Binary { get; set; }
        public string String { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class SupportInformation
    {
        public AttachmentData Binary { get; set; }
        public string String { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public enum ScopeDefinition { Fixed, Configurable }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class Scope
    {
        public ScopeDefinition ScopeDef { get; set; }
        /// <summary>
        /// ScopeItem is kept as URI text, and ScopeDef records whether it is Fixed or Configurable.
        /// </summary>
        [XmlElement(DataType = "anyURI")] public string ScopeItem { get; set; }
    }

    [Serializable, XmlType(Namespace = OnvifNamespace.Schema), GeneratedCode("System.Xml", "4.0.30319.33440")]
    public enum DiscoveryMode { Discoverable, NonDiscoverable }
}
