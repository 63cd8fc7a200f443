namespace PriteTia.Communication.Device
{
    using System.CodeDom.Compiler;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    public enum AutoFocusMode
    {
        AUTO,
        
        MANUAL,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    public enum BacklightCompensationMode
    {
        OFF,
        
        ON,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    public enum CapabilityCategory
    {
        All,
        
        Analytics,
        
        Device,
        
        Events,
        
        Imaging,
        
        Media,
        
        PTZ,
    }
}
