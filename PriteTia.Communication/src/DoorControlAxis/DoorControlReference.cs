#pragma warning disable 1591

namespace PriteTia.Communication.DoorControlAxis {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl")]
    public enum DoorActionType {
        
        NoAction,
        
        Release,
        
        LockDownRelease,
        
        LockOpenRelease,
        
        Lock,
        
        Unlock,
        
        Access,
        
        Block,
        
        LockDown,
        
        LockOpen,
        
        DoubleLock,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.axis.com/vapix/ws/DoorControl", ConfigurationName="DoorControlAxis.AxisDoorControlPort")]
    public interface AxisDoorControlPort {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/DoorControl/GetDoorConfigurationList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        GetDoorConfigurationListResponse GetDoorConfigurationList(GetDoorConfigurationListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/DoorControl/GetDoorConfigurationList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDoorConfigurationListResponse> GetDoorConfigurationListAsync(GetDoorConfigurationListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/DoorControl/GetDoorConfiguration", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="DoorConfiguration")]
        GetDoorConfigurationResponse GetDoorConfiguration(GetDoorConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/DoorControl/GetDoorConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDoorConfigurationResponse> GetDoorConfigurationAsync(GetDoorConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/DoorControl/SetDoorConfiguration", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        SetDoorConfigurationResponse SetDoorConfiguration(SetDoorConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/DoorControl/SetDoorConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task<SetDoorConfigurationResponse> SetDoorConfigurationAsync(SetDoorConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/DoorControl/RemoveDoorConfiguration", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RemoveDoorConfigurationResponse RemoveDoorConfiguration(RemoveDoorConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/DoorControl/RemoveDoorConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task<RemoveDoorConfigurationResponse> RemoveDoorConfigurationAsync(RemoveDoorConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/DoorControl/GetDoorConfigurationInfo", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ConfigurationInfo")]
        GetDoorConfigurationInfoResponse GetDoorConfigurationInfo(GetDoorConfigurationInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/DoorControl/GetDoorConfigurationInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDoorConfigurationInfoResponse> GetDoorConfigurationInfoAsync(GetDoorConfigurationInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/DoorControl/SetDoorScheduleConfiguration", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        SetDoorScheduleConfigurationResponse SetDoorScheduleConfiguration(SetDoorScheduleConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/DoorControl/SetDoorScheduleConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task<SetDoorScheduleConfigurationResponse> SetDoorScheduleConfigurationAsync(SetDoorScheduleConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/DoorControl/GetDoorScheduleConfigurationList", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetDoorScheduleConfigurationListResponse GetDoorScheduleConfigurationList(GetDoorScheduleConfigurationListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/DoorControl/GetDoorScheduleConfigurationList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDoorScheduleConfigurationListResponse> GetDoorScheduleConfigurationListAsync(GetDoorScheduleConfigurationListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/DoorControl/GetDoorScheduleConfiguration", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="DoorScheduleConfiguration")]
        GetDoorScheduleConfigurationResponse GetDoorScheduleConfiguration(GetDoorScheduleConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/DoorControl/GetDoorScheduleConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDoorScheduleConfigurationResponse> GetDoorScheduleConfigurationAsync(GetDoorScheduleConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/DoorControl/RemoveDoorScheduleConfiguration", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RemoveDoorScheduleConfigurationResponse RemoveDoorScheduleConfiguration(RemoveDoorScheduleConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/DoorControl/RemoveDoorScheduleConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task<RemoveDoorScheduleConfigurationResponse> RemoveDoorScheduleConfigurationAsync(RemoveDoorScheduleConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/DoorControl/AccessDoorWithoutUnlock", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AccessDoorWithoutUnlockResponse AccessDoorWithoutUnlock(AccessDoorWithoutUnlockRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/DoorControl/AccessDoorWithoutUnlock", ReplyAction="*")]
        System.Threading.Tasks.Task<AccessDoorWithoutUnlockResponse> AccessDoorWithoutUnlockAsync(AccessDoorWithoutUnlockRequest request);
    }
}

#pragma warning restore 1591
