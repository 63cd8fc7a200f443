#pragma warning disable 1591

namespace PriteTia.Communication.IdPoint {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/idpoint/wsdl")]
    public enum IdPointFeedback {
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        Idle,
        
        /// <remarks/>
        DoorLocked,
        
        /// <remarks/>
        DoorUnlocked,
        
        /// <remarks/>
        DoorOpenTooLong,
        
        /// <remarks/>
        DoorPreAlarmWarning,
        
        /// <remarks/>
        RequirePIN,
        
        /// <remarks/>
        RequireCard,
        
        /// <remarks/>
        Processing,
        
        /// <remarks/>
        InvalidCredential,
        
        /// <remarks/>
        AccessGranted,
        
        /// <remarks/>
        AccessDenied,
        
        /// <remarks/>
        Ok,
        
        /// <remarks/>
        Fault,
        
        /// <remarks/>
        Warning,
        
        /// <remarks/>
        Alarm,
        
        /// <remarks/>
        Custom,
    }
}
#pragma warning restore 1591
