namespace PriteTia.Communication.Connection {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddPeersResponse", WrapperNamespace="http://www.axis.com/vapix/ws/connection", IsWrapped=true)]
    public class AddPeersResponse {

        public AddPeersResponse() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemovePeers", WrapperNamespace="http://www.axis.com/vapix/ws/connection", IsWrapped=true)]
    public class RemovePeersRequest {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.axis.com/vapix/ws/connection", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Peer")]
        public PeerInfo[] Peer;

        public RemovePeersRequest() {
        }

        public RemovePeersRequest(PeerInfo[] Peer) {
            this.Peer = Peer;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemovePeersResponse", WrapperNamespace="http://www.axis.com/vapix/ws/connection", IsWrapped=true)]
    public class RemovePeersResponse {

        public RemovePeersResponse() {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ConnectionPortClient : System.ServiceModel.ClientBase<ConnectionPort>, ConnectionPort {

        /// <remarks/>
        public ConnectionPortClient() {
        }

        /// <remarks/>
        public ConnectionPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        /// <remarks/>
        public ConnectionPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        /// <remarks/>
        public ConnectionPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        /// <remarks/>
        public ConnectionPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPeerListResponse ConnectionPort.GetPeerList(GetPeerListRequest request) {
            return base.Channel.GetPeerList(request);
        }

        /// <remarks/>
        public Peer GetPeerList(out Peer[] Peer) {
            GetPeerListRequest inValue = new GetPeerListRequest();
            GetPeerListResponse retVal = ((ConnectionPort)(this)).GetPeerList(inValue);
            Peer = retVal.Peer;
            return retVal.Self;
        }

        /// <remarks/>
        public System.Threading.Tasks.Task<GetPeerListResponse> GetPeerListAsync(GetPeerListRequest request) {
            return base.Channel.GetPeerListAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddPeersResponse ConnectionPort.AddPeers(AddPeersRequest request) {
            return base.Channel.AddPeers(request);
        }

        /// <remarks/>
        public void AddPeers(PeerInfo[] Peer) {
            AddPeersRequest inValue = new AddPeersRequest();
            inValue.Peer = Peer;
            ((ConnectionPort)(this)).AddPeers(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddPeersResponse> ConnectionPort.AddPeersAsync(AddPeersRequest request) {
            return base.Channel.AddPeersAsync(request);
        }

        /// <remarks/>
        public System.Threading.Tasks.Task<AddPeersResponse> AddPeersAsync(PeerInfo[] Peer) {
            AddPeersRequest inValue = new AddPeersRequest();
            inValue.Peer = Peer;
            return ((ConnectionPort)(this)).AddPeersAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemovePeersResponse ConnectionPort.RemovePeers(RemovePeersRequest request) {
            return base.Channel.RemovePeers(request);
        }

        /// <remarks/>
        public void RemovePeers(PeerInfo[] Peer) {
            RemovePeersRequest inValue = new RemovePeersRequest();
            inValue.Peer = Peer;
            ((ConnectionPort)(this)).RemovePeers(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemovePeersResponse> ConnectionPort.RemovePeersAsync(RemovePeersRequest request) {
            return base.Channel.RemovePeersAsync(request);
        }

        /// <remarks/>
        public System.Threading.Tasks.Task<RemovePeersResponse> RemovePeersAsync(PeerInfo[] Peer) {
            RemovePeersRequest inValue = new RemovePeersRequest();
            inValue.Peer = Peer;
            return ((ConnectionPort)(this)).RemovePeersAsync(inValue);
        }

        /// <remarks/>
        public void SetStandAloneMode(bool StandAlone) {
            base.Channel.SetStandAloneMode(StandAlone);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task SetStandAloneModeAsync(bool StandAlone) {
            return base.Channel.SetStandAloneModeAsync(StandAlone);
        }
        
        /// <remarks/>
        public bool GetStandAloneMode() {
            return base.Channel.GetStandAloneMode();
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<bool> GetStandAloneModeAsync() {
            return base.Channel.GetStandAloneModeAsync();
        }
        
        /// <remarks/>
        public void LeaveNetwork() {
            base.Channel.LeaveNetwork();
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task LeaveNetworkAsync() {
            return base.Channel.LeaveNetworkAsync();
        }
    }
}
