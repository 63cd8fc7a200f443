// ReSharper disable InconsistentNaming

using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PriteTia.Communication.DoorControl
{

    [MessageContract(WrapperName = "GetDoorInfoList", WrapperNamespace = DoorControlNamespace.Uri, IsWrapped = true)]
    public partial class GetDoorInfoListRequest
    {
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 0)] public int Limit;
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 1)] public string StartReference;
        public GetDoorInfoListRequest() { }
        public GetDoorInfoListRequest(int Limit, string StartReference)
        {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }

    [MessageContract(WrapperName = "GetDoorInfoListResponse", WrapperNamespace = DoorControlNamespace.Uri, IsWrapped = true)]
    public partial class GetDoorInfoListResponse
    {
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 0)] public string NextStartReference;
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 1)] [XmlElement("DoorInfo")] public DoorInfo[] DoorInfo;
        public GetDoorInfoListResponse() { }
        public GetDoorInfoListResponse(string NextStartReference, DoorInfo[] DoorInfo)
        {
            this.NextStartReference = NextStartReference;
            this.DoorInfo = DoorInfo;
        }
    }

    [MessageContract(WrapperName = "GetDoorInfo", WrapperNamespace = DoorControlNamespace.Uri, IsWrapped = true)]
    public partial class GetDoorInfoRequest
    {
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 0)] [XmlElement("Token")] public string[] Token;
        public GetDoorInfoRequest() { }
        public GetDoorInfoRequest(string[] Token)
        {
            this.Token = Token;
        }
    }

    [MessageContract(WrapperName = "GetDoorInfoResponse", WrapperNamespace = DoorControlNamespace.Uri, IsWrapped = true)]
    public partial class GetDoorInfoResponse
    {
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 0)] [XmlElement("DoorInfo")] public DoorInfo[] DoorInfo;
        public GetDoorInfoResponse() { }
        public GetDoorInfoResponse(DoorInfo[] DoorInfo)
        {
            this.DoorInfo = DoorInfo;
        }
    }

    [MessageContract(WrapperName = "AccessDoor", WrapperNamespace = DoorControlNamespace.Uri, IsWrapped = true)]
    public partial class AccessDoorRequest
    {
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 0)] public string Token;
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 1)] public bool UseExtendedTime;
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 2)] public string AccessTime;
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 3)] public string OpenTooLongTime;
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 4)] public string PreAlarmTime;
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 5)] public AccessDoorExtension Extension;
        public AccessDoorRequest() { }
        public AccessDoorRequest(string Token, bool UseExtendedTime, string AccessTime, string OpenTooLongTime, string PreAlarmTime, AccessDoorExtension Extension)
        {
            this.Token = Token;
            this.UseExtendedTime = UseExtendedTime;
            this.AccessTime = AccessTime;
            this.OpenTooLongTime = OpenTooLongTime;
            this.PreAlarmTime = PreAlarmTime;
            this.Extension = Extension;
        }
    }

    [MessageContract(WrapperName = "AccessDoorResponse", WrapperNamespace = DoorControlNamespace.Uri, IsWrapped = true)]
    public partial class AccessDoorResponse
    {
        public AccessDoorResponse() { }
    }

    [MessageContract(WrapperName = "SetDoor", WrapperNamespace = DoorControlNamespace.Uri, IsWrapped = true)]
    public partial class SetDoorRequest
    {
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 0)] [XmlElement("Door")] public Door[] Door;
        public SetDoorRequest() { }
        public SetDoorRequest(Door[] Door)
        {
            this.Door = Door;
        }
    }

    [MessageContract(WrapperName = "SetDoorResponse", WrapperNamespace = DoorControlNamespace.Uri, IsWrapped = true)]
    public partial class SetDoorResponse
    {
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 0)] [XmlElement("Token")] public string[] Token;
        public SetDoorResponse() { }
        public SetDoorResponse(string[] Token)
        {
            this.Token = Token;
        }
    }

    [MessageContract(WrapperName = "GetDoorList", WrapperNamespace = DoorControlNamespace.Uri, IsWrapped = true)]
    public partial class GetDoorListRequest
    {
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 0)] public int Limit;
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 1)] public string StartReference;
        public GetDoorListRequest() { }
        public GetDoorListRequest(int Limit, string StartReference)
        {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }

    [MessageContract(WrapperName = "GetDoorListResponse", WrapperNamespace = DoorControlNamespace.Uri, IsWrapped = true)]
    public partial class GetDoorListResponse
    {
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 0)] public string NextStartReference;
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 1)] [XmlElement("Door")] public Door[] Door;
        public GetDoorListResponse() { }
        public GetDoorListResponse(string NextStartReference, Door[] Door)
        {
            this.NextStartReference = NextStartReference;
            this.Door = Door;
        }
    }

    [MessageContract(WrapperName = "GetDoor", WrapperNamespace = DoorControlNamespace.Uri, IsWrapped = true)]
    public partial class GetDoorRequest
    {
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 0)] [XmlElement("Token")] public string[] Token;
        public GetDoorRequest() { }
        public GetDoorRequest(string[] Token)
        {
            this.Token = Token;
        }
    }

    [MessageContract(WrapperName = "GetDoorResponse", WrapperNamespace = DoorControlNamespace.Uri, IsWrapped = true)]
    public partial class GetDoorResponse
    {
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 0)] [XmlElement("Door")] public Door[] Door;
        public GetDoorResponse() { }
        public GetDoorResponse(Door[] Door)
        {
            this.Door = Door;
        }
    }

    [MessageContract(WrapperName = "RemoveDoor", WrapperNamespace = DoorControlNamespace.Uri, IsWrapped = true)]
    public partial class RemoveDoorRequest
    {
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 0)] [XmlElement("Token")] public string[] Token;
        public RemoveDoorRequest() { }
        public RemoveDoorRequest(string[] Token)
        {
            this.Token = Token;
        }
    }

    [MessageContract(WrapperName = "RemoveDoorResponse", WrapperNamespace = DoorControlNamespace.Uri, IsWrapped = true)]
    public partial class RemoveDoorResponse
    {
        public RemoveDoorResponse() { }
    }

    [MessageContract(WrapperName = "GetDoorPriorityState", WrapperNamespace = DoorControlNamespace.Uri, IsWrapped = true)]
    public partial class GetDoorPriorityStateRequest
    {
        [MessageBodyMember(Namespace = DoorControlNamespace.Uri, Order = 0)] public string Token;
        public GetDoorPriorityStateRequest() { }
        public GetDoorPriorityStateRequest(string Token)
        {
            this.Token = Token;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = DoorControlNamespace.Uri, ConfigurationName = "DoorControl.DoorControlPort")]
    [ServiceKnownType(typeof(DataEntity))]
    public interface DoorControlPort
    {
        [OperationContract(Action = DoorControlNamespace.Uri + "/GetServiceCapabilities", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Capabilities")]
        ServiceCapabilities GetServiceCapabilities();

        [OperationContract(Action = DoorControlNamespace.Uri + "/GetServiceCapabilities", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "Capabilities")]
        Task<ServiceCapabilities> GetServiceCapabilitiesAsync();

        [OperationContract(Action = DoorControlNamespace.Uri + "/GetDoorInfoList", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetDoorInfoListResponse GetDoorInfoList(GetDoorInfoListRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/GetDoorInfoList", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetDoorInfoListResponse> GetDoorInfoListAsync(GetDoorInfoListRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/GetDoorInfo", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetDoorInfoResponse GetDoorInfo(GetDoorInfoRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/GetDoorInfo", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetDoorInfoResponse> GetDoorInfoAsync(GetDoorInfoRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/GetDoorState", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "DoorState")]
        DoorState GetDoorState(string Token);

        [OperationContract(Action = DoorControlNamespace.Uri + "/GetDoorState", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "DoorState")]
        Task<DoorState> GetDoorStateAsync(string Token);

        [OperationContract(Action = DoorControlNamespace.Uri + "/AccessDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        AccessDoorResponse AccessDoor(AccessDoorRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/AccessDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<AccessDoorResponse> AccessDoorAsync(AccessDoorRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/LockDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void LockDoor(string Token, string PriorityLevel, LockDoorExtension Extension);

        [OperationContract(Action = DoorControlNamespace.Uri + "/LockDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task LockDoorAsync(string Token, string PriorityLevel, LockDoorExtension Extension);

        [OperationContract(Action = DoorControlNamespace.Uri + "/UnlockDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void UnlockDoor(string Token, string PriorityLevel, UnlockDoorExtension Extension);

        [OperationContract(Action = DoorControlNamespace.Uri + "/UnlockDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task UnlockDoorAsync(string Token, string PriorityLevel, UnlockDoorExtension Extension);

        [OperationContract(Action = DoorControlNamespace.Uri + "/BlockDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void BlockDoor(string Token, string PriorityLevel, BlockDoorExtension Extension);

        [OperationContract(Action = DoorControlNamespace.Uri + "/BlockDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task BlockDoorAsync(string Token, string PriorityLevel, BlockDoorExtension Extension);

        [OperationContract(Action = DoorControlNamespace.Uri + "/LockDownDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void LockDownDoor(string Token, string PriorityLevel, LockDownDoorExtension Extension);

        [OperationContract(Action = DoorControlNamespace.Uri + "/LockDownDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task LockDownDoorAsync(string Token, string PriorityLevel, LockDownDoorExtension Extension);

        [OperationContract(Action = DoorControlNamespace.Uri + "/LockDownReleaseDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void LockDownReleaseDoor(string Token, string PriorityLevel, LockDownReleaseDoorExtension Extension);

        [OperationContract(Action = DoorControlNamespace.Uri + "/LockDownReleaseDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task LockDownReleaseDoorAsync(string Token, string PriorityLevel, LockDownReleaseDoorExtension Extension);

        [OperationContract(Action = DoorControlNamespace.Uri + "/LockOpenDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void LockOpenDoor(string Token, string PriorityLevel, LockOpenDoorExtension Extension);

        [OperationContract(Action = DoorControlNamespace.Uri + "/LockOpenDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task LockOpenDoorAsync(string Token, string PriorityLevel, LockOpenDoorExtension Extension);

        [OperationContract(Action = DoorControlNamespace.Uri + "/LockOpenReleaseDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void LockOpenReleaseDoor(string Token, string PriorityLevel, LockOpenReleaseDoorExtension Extension);

        [OperationContract(Action = DoorControlNamespace.Uri + "/LockOpenReleaseDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task LockOpenReleaseDoorAsync(string Token, string PriorityLevel, LockOpenReleaseDoorExtension Extension);

        [OperationContract(Action = DoorControlNamespace.Uri + "/DoubleLockDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void DoubleLockDoor(string Token, string PriorityLevel, DoubleLockDoorExtension Extension);

        [OperationContract(Action = DoorControlNamespace.Uri + "/DoubleLockDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task DoubleLockDoorAsync(string Token, string PriorityLevel, DoubleLockDoorExtension Extension);

        [OperationContract(Action = DoorControlNamespace.Uri + "/ReleaseDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        void ReleaseDoor(string Token, string PriorityLevel, ReleaseDoorExtension Extension);

        [OperationContract(Action = DoorControlNamespace.Uri + "/ReleaseDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task ReleaseDoorAsync(string Token, string PriorityLevel, ReleaseDoorExtension Extension);

        [OperationContract(Action = DoorControlNamespace.Uri + "/SetDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        SetDoorResponse SetDoor(SetDoorRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/SetDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<SetDoorResponse> SetDoorAsync(SetDoorRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/GetDoorList", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetDoorListResponse GetDoorList(GetDoorListRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/GetDoorList", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetDoorListResponse> GetDoorListAsync(GetDoorListRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/GetDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetDoorResponse GetDoor(GetDoorRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/GetDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetDoorResponse> GetDoorAsync(GetDoorRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/RemoveDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        RemoveDoorResponse RemoveDoor(RemoveDoorRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/RemoveDoor", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<RemoveDoorResponse> RemoveDoorAsync(RemoveDoorRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/GetDoorPriorityState", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetDoorPriorityStateResponse GetDoorPriorityState(GetDoorPriorityStateRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/GetDoorPriorityState", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetDoorPriorityStateResponse> GetDoorPriorityStateAsync(GetDoorPriorityStateRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/SetPriorityConfiguration", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        SetPriorityConfigurationResponse SetPriorityConfiguration(SetPriorityConfigurationRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/SetPriorityConfiguration", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<SetPriorityConfigurationResponse> SetPriorityConfigurationAsync(SetPriorityConfigurationRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/GetPriorityConfigurationList", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetPriorityConfigurationListResponse GetPriorityConfigurationList(GetPriorityConfigurationListRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/GetPriorityConfigurationList", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetPriorityConfigurationListResponse> GetPriorityConfigurationListAsync(GetPriorityConfigurationListRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/GetPriorityConfiguration", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        GetPriorityConfigurationResponse GetPriorityConfiguration(GetPriorityConfigurationRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/GetPriorityConfiguration", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<GetPriorityConfigurationResponse> GetPriorityConfigurationAsync(GetPriorityConfigurationRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/RemovePriorityConfiguration", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        RemovePriorityConfigurationResponse RemovePriorityConfiguration(RemovePriorityConfigurationRequest request);

        [OperationContract(Action = DoorControlNamespace.Uri + "/RemovePriorityConfiguration", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        Task<RemovePriorityConfigurationResponse> RemovePriorityConfigurationAsync(RemovePriorityConfigurationRequest request);
    }
}
