namespace PriteTia.Communication.Connection
{
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://www.axis.com/vapix/ws/connection", ConfigurationName="Connection.ConnectionPort")]
    public partial interface ConnectionPort
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/connection/GetPeerList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPeerListResponse GetPeerList(GetPeerListRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/connection/GetPeerList", ReplyAction="*")]
        Task<GetPeerListResponse> GetPeerListAsync(GetPeerListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/connection/AddPeers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AddPeersResponse AddPeers(AddPeersRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/connection/AddPeers", ReplyAction="*")]
        Task<AddPeersResponse> AddPeersAsync(AddPeersRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/connection/RemovePeers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RemovePeersResponse RemovePeers(RemovePeersRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/connection/RemovePeers", ReplyAction="*")]
        Task<RemovePeersResponse> RemovePeersAsync(RemovePeersRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/connection/SetStandAloneMode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetStandAloneMode(bool StandAlone);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/connection/SetStandAloneMode", ReplyAction="*")]
        Task SetStandAloneModeAsync(bool StandAlone);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/connection/GetStandAloneMode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="StandAlone")]
        bool GetStandAloneMode();
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/connection/GetStandAloneMode", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="StandAlone")]
        Task<bool> GetStandAloneModeAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/connection/LeaveNetwork", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void LeaveNetwork();
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/connection/LeaveNetwork", ReplyAction="*")]
        Task LeaveNetworkAsync();
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.axis.com/vapix/ws/connection")]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    public enum PeerTrustState
    {
        NotInPeerNetwork,
        
        AddingToPeerNetwork,
        
        InitialSyncWithPeerNetwork,
        
        InPeerNetwork,
        
        RemovingFromPeerNetwork,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.axis.com/vapix/ws/connection")]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    public enum PeerConnectionState
    {
        Disconnected,
        
        PairingFailed,
        
        Connected,
    }
}
