// ReSharper disable InconsistentNaming

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;

namespace PriteTia.Communication.Connection
{
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.axis.com/vapix/ws/connection")]
    [GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class Peer : INotifyPropertyChanged
    {
        private string idField;
        private string expectedAddressField;
        private string lastKnownAddressField;
        private string deviceUUIDField;
        private PeerTrustState trustStateField;
        private PeerConnectionState connectionStateField;

        [XmlElement(Order = 0)]
        public string ID
        {
            get
            {
                return idField;
            }
            set
            {
                idField = value;
                RaisePropertyChanged("ID");
            }
        }

        [XmlElement(Order = 1)]
        public string ExpectedAddress
        {
            get
            {
                return expectedAddressField;
            }
            set
            {
                expectedAddressField = value;
                RaisePropertyChanged("ExpectedAddress");
            }
        }

        [XmlElement(Order = 2)]
        public string LastKnownAddress
        {
            get
            {
                return lastKnownAddressField;
            }
            set
            {
                lastKnownAddressField = value;
                RaisePropertyChanged("LastKnownAddress");
            }
        }

        [XmlElement(Order = 3)]
        public string DeviceUUID
        {
            get
            {
                return deviceUUIDField;
            }
            set
            {
                deviceUUIDField = value;
                RaisePropertyChanged("DeviceUUID");
            }
        }

        [XmlElement(Order = 4)]
        public PeerTrustState TrustState
        {
            get
            {
                return trustStateField;
            }
            set
            {
                trustStateField = value;
                RaisePropertyChanged("TrustState");
            }
        }

        [XmlElement(Order = 5)]
        public PeerConnectionState ConnectionState
        {
            get
            {
                return connectionStateField;
            }
            set
            {
                connectionStateField = value;
                RaisePropertyChanged("ConnectionState");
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
    [XmlType(Namespace = "http://www.axis.com/vapix/ws/connection")]
    [GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class PeerInfo : INotifyPropertyChanged
    {
        private string idField;
        private string expectedAddressField;

        [XmlElement(Order = 0)]
        public string ID
        {
            get
            {
                return idField;
            }
            set
            {
                idField = value;
                RaisePropertyChanged("ID");
            }
        }

        [XmlElement(Order = 1)]
        public string ExpectedAddress
        {
            get
            {
                return expectedAddressField;
            }
            set
            {
                expectedAddressField = value;
                RaisePropertyChanged("ExpectedAddress");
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

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "GetPeerList", WrapperNamespace = "http://www.axis.com/vapix/ws/connection", IsWrapped = true)]
    public class GetPeerListRequest
    {
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "GetPeerListResponse", WrapperNamespace = "http://www.axis.com/vapix/ws/connection", IsWrapped = true)]
    public class GetPeerListResponse
    {
        [MessageBodyMember(Namespace = "http://www.axis.com/vapix/ws/connection", Order = 0)]
        public Peer Self;

        [XmlElement("Peer")]
        [MessageBodyMember(Namespace = "http://www.axis.com/vapix/ws/connection", Order = 1)]
        public Peer[] Peer;

        public GetPeerListResponse()
        {
        }

        public GetPeerListResponse(Peer Self, Peer[] Peer)
        {
            this.Self = Self;
            this.Peer = Peer;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "AddPeers", WrapperNamespace = "http://www.axis.com/vapix/ws/connection", IsWrapped = true)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class AddPeersRequest
    {
        [XmlElement("Peer")]
        [MessageBodyMember(Namespace = "http://www.axis.com/vapix/ws/connection", Order = 0)]
        public PeerInfo[] Peer;

        public AddPeersRequest()
        {
        }

        public AddPeersRequest(PeerInfo[] Peer)
        {
            this.Peer = Peer;
        }
    }
}
