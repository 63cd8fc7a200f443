// ReSharper disable InconsistentNaming

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

namespace PriteTia.Communication.Device
{
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    [GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class Service : INotifyPropertyChanged
    {
        private string namespaceField;
        private string xAddrField;
        private XmlElement capabilitiesField;
        private OnvifVersion versionField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(DataType = "anyURI", Order = 0)]
        public string Namespace
        {
            get
            {
                return namespaceField;
            }
            set
            {
                namespaceField = value;
                RaisePropertyChanged("Namespace");
            }
        }

        [XmlElement(DataType = "anyURI", Order = 1)]
        public string XAddr
        {
            get
            {
                return xAddrField;
            }
            set
            {
                xAddrField = value;
                RaisePropertyChanged("XAddr");
            }
        }

        [XmlElement(Order = 2)]
        public XmlElement Capabilities
        {
            get
            {
                return capabilitiesField;
            }
            set
            {
                capabilitiesField = value;
                RaisePropertyChanged("Capabilities");
            }
        }

        [XmlElement(Order = 3)]
        public OnvifVersion Version
        {
            get
            {
                return versionField;
            }
            set
            {
                versionField = value;
                RaisePropertyChanged("Version");
            }
        }

        [XmlAnyElement(Order = 4)]
        public XmlElement[] Any
        {
            get
            {
                return anyField;
            }
            set
            {
                anyField = value;
                RaisePropertyChanged("Any");
            }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get
            {
                return anyAttrField;
            }
            set
            {
                anyAttrField = value;
                RaisePropertyChanged("AnyAttr");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler eh = PropertyChanged;
            if ((eh != null))
            {
                eh(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    [GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class SystemLogUri : INotifyPropertyChanged
    {
        private SystemLogType typeField;
        private string uriField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public SystemLogType Type
        {
            get
            {
                return typeField;
            }
            set
            {
                typeField = value;
                RaisePropertyChanged("Type");
            }
        }

        [XmlElement(DataType = "anyURI", Order = 1)]
        public string Uri
        {
            get
            {
                return uriField;
            }
            set
            {
                uriField = value;
                RaisePropertyChanged("Uri");
            }
        }

        [XmlAnyElement(Order = 2)]
        public XmlElement[] Any
        {
            get
            {
                return anyField;
            }
            set
            {
                anyField = value;
                RaisePropertyChanged("Any");
            }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get
            {
                return anyAttrField;
            }
            set
            {
                anyAttrField = value;
                RaisePropertyChanged("AnyAttr");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler eh = PropertyChanged;
            if ((eh != null))
            {
                eh(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    [GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class Dot11AvailableNetworksExtension : INotifyPropertyChanged
    {
        private XmlElement[] anyField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get
            {
                return anyField;
            }
            set
            {
                anyField = value;
                RaisePropertyChanged("Any");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler eh = PropertyChanged;
            if ((eh != null))
            {
                eh(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    [GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class Dot11AvailableNetworks : INotifyPropertyChanged
    {
        private byte[] sSIDField;
        private string bSSIDField;
        private Dot11AuthAndMangementSuite[] authAndMangementSuiteField;
        private Dot11Cipher[] pairCipherField;
        private Dot11Cipher[] groupCipherField;
        private Dot11SignalStrength signalStrengthField;
        private bool signalStrengthFieldSpecified;
        private Dot11AvailableNetworksExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(DataType = "hexBinary", Order = 0)]
        public byte[] SSID
        {
            get
            {
                return sSIDField;
            }
            set
            {
                sSIDField = value;
                RaisePropertyChanged("SSID");
            }
        }

        [XmlElement(Order = 1)]
        public string BSSID
        {
            get
            {
                return bSSIDField;
            }
            set
            {
                bSSIDField = value;
                RaisePropertyChanged("BSSID");
            }
        }

        [XmlElement("AuthAndMangementSuite", Order = 2)]
        public Dot11AuthAndMangementSuite[] AuthAndMangementSuite
        {
            get
            {
                return authAndMangementSuiteField;
            }
            set
            {
                authAndMangementSuiteField = value;
                RaisePropertyChanged("AuthAndMangementSuite");
            }
        }

        [XmlElement("PairCipher", Order = 3)]
        public Dot11Cipher[] PairCipher
        {
            get
            {
                return pairCipherField;
            }
            set
            {
                pairCipherField = value;
                RaisePropertyChanged("PairCipher");
            }
        }

        [XmlElement("GroupCipher", Order = 4)]
        public Dot11Cipher[] GroupCipher
        {
            get
            {
                return groupCipherField;
            }
            set
            {
                groupCipherField = value;
                RaisePropertyChanged("GroupCipher");
            }
        }

        [XmlElement(Order = 5)]
        public Dot11SignalStrength SignalStrength
        {
            get
            {
                return signalStrengthField;
            }
            set
            {
                signalStrengthField = value;
                RaisePropertyChanged("SignalStrength");
            }
        }

        [XmlIgnore]
        public bool SignalStrengthSpecified
        {
            get
            {
                return signalStrengthFieldSpecified;
            }
            set
            {
                signalStrengthFieldSpecified = value;
                RaisePropertyChanged("SignalStrengthSpecified");
            }
        }

        [XmlElement(Order = 6)]
        public Dot11AvailableNetworksExtension Extension
        {
            get
            {
                return extensionField;
            }
            set
            {
                extensionField = value;
                RaisePropertyChanged("Extension");
            }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get
            {
                return anyAttrField;
            }
            set
            {
                anyAttrField = value;
                RaisePropertyChanged("AnyAttr");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler eh = PropertyChanged;
            if ((eh != null))
            {
                eh(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
