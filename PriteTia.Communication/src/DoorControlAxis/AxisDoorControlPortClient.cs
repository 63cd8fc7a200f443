namespace PriteTia.Communication.DoorControlAxis {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AxisDoorControlPortClient : System.ServiceModel.ClientBase<AxisDoorControlPort>, AxisDoorControlPort {
        
        public AxisDoorControlPortClient() {
        }
        
        public AxisDoorControlPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AxisDoorControlPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AxisDoorControlPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AxisDoorControlPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDoorConfigurationListResponse AxisDoorControlPort.GetDoorConfigurationList(GetDoorConfigurationListRequest request) {
            return base.Channel.GetDoorConfigurationList(request);
        }
        
        public string GetDoorConfigurationList(int Limit, string StartReference, out DoorConfiguration[] DoorConfiguration) {
            GetDoorConfigurationListRequest inValue = new GetDoorConfigurationListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            GetDoorConfigurationListResponse retVal = ((AxisDoorControlPort)(this)).GetDoorConfigurationList(inValue);
            DoorConfiguration = retVal.DoorConfiguration;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<GetDoorConfigurationListResponse> GetDoorConfigurationListAsync(GetDoorConfigurationListRequest request) {
            return base.Channel.GetDoorConfigurationListAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDoorConfigurationResponse AxisDoorControlPort.GetDoorConfiguration(GetDoorConfigurationRequest request) {
            return base.Channel.GetDoorConfiguration(request);
        }
        
        public DoorConfiguration[] GetDoorConfiguration(string[] Token) {
            GetDoorConfigurationRequest inValue = new GetDoorConfigurationRequest();
            inValue.Token = Token;
            GetDoorConfigurationResponse retVal = ((AxisDoorControlPort)(this)).GetDoorConfiguration(inValue);
            return retVal.DoorConfiguration;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDoorConfigurationResponse> AxisDoorControlPort.GetDoorConfigurationAsync(GetDoorConfigurationRequest request) {
            return base.Channel.GetDoorConfigurationAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDoorConfigurationResponse> GetDoorConfigurationAsync(string[] Token) {
            GetDoorConfigurationRequest inValue = new GetDoorConfigurationRequest();
            inValue.Token = Token;
            return ((AxisDoorControlPort)(this)).GetDoorConfigurationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetDoorConfigurationResponse AxisDoorControlPort.SetDoorConfiguration(SetDoorConfigurationRequest request) {
            return base.Channel.SetDoorConfiguration(request);
        }
        
        public string[] SetDoorConfiguration(DoorConfiguration[] DoorConfiguration) {
            SetDoorConfigurationRequest inValue = new SetDoorConfigurationRequest();
            inValue.DoorConfiguration = DoorConfiguration;
            SetDoorConfigurationResponse retVal = ((AxisDoorControlPort)(this)).SetDoorConfiguration(inValue);
            return retVal.Token;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetDoorConfigurationResponse> AxisDoorControlPort.SetDoorConfigurationAsync(SetDoorConfigurationRequest request) {
            return base.Channel.SetDoorConfigurationAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetDoorConfigurationResponse> SetDoorConfigurationAsync(DoorConfiguration[] DoorConfiguration) {
            SetDoorConfigurationRequest inValue = new SetDoorConfigurationRequest();
            inValue.DoorConfiguration = DoorConfiguration;
            return ((AxisDoorControlPort)(this)).SetDoorConfigurationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveDoorConfigurationResponse AxisDoorControlPort.RemoveDoorConfiguration(RemoveDoorConfigurationRequest request) {
            return base.Channel.RemoveDoorConfiguration(request);
        }
        
        public void RemoveDoorConfiguration(string[] Token) {
            RemoveDoorConfigurationRequest inValue = new RemoveDoorConfigurationRequest();
            inValue.Token = Token;
            ((AxisDoorControlPort)(this)).RemoveDoorConfiguration(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveDoorConfigurationResponse> AxisDoorControlPort.RemoveDoorConfigurationAsync(RemoveDoorConfigurationRequest request) {
            return base.Channel.RemoveDoorConfigurationAsync(request);
        }
        
        public System.Threading.Tasks.Task<RemoveDoorConfigurationResponse> RemoveDoorConfigurationAsync(string[] Token) {
            RemoveDoorConfigurationRequest inValue = new RemoveDoorConfigurationRequest();
            inValue.Token = Token;
            return ((AxisDoorControlPort)(this)).RemoveDoorConfigurationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDoorConfigurationInfoResponse AxisDoorControlPort.GetDoorConfigurationInfo(GetDoorConfigurationInfoRequest request) {
            return base.Channel.GetDoorConfigurationInfo(request);
        }
        
        public ConfigurationInfo[] GetDoorConfigurationInfo(string Token) {
            GetDoorConfigurationInfoRequest inValue = new GetDoorConfigurationInfoRequest();
            inValue.Token = Token;
            GetDoorConfigurationInfoResponse retVal = ((AxisDoorControlPort)(this)).GetDoorConfigurationInfo(inValue);
            return retVal.ConfigurationInfo;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDoorConfigurationInfoResponse> AxisDoorControlPort.GetDoorConfigurationInfoAsync(GetDoorConfigurationInfoRequest request) {
            return base.Channel.GetDoorConfigurationInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDoorConfigurationInfoResponse> GetDoorConfigurationInfoAsync(string Token) {
            GetDoorConfigurationInfoRequest inValue = new GetDoorConfigurationInfoRequest();
            inValue.Token = Token;
            return ((AxisDoorControlPort)(this)).GetDoorConfigurationInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetDoorScheduleConfigurationResponse AxisDoorControlPort.SetDoorScheduleConfiguration(SetDoorScheduleConfigurationRequest request) {
            return base.Channel.SetDoorScheduleConfiguration(request);
        }
        
        public string[] SetDoorScheduleConfiguration(DoorScheduleConfiguration[] DoorScheduleConfiguration) {
            SetDoorScheduleConfigurationRequest inValue = new SetDoorScheduleConfigurationRequest();
            inValue.DoorScheduleConfiguration = DoorScheduleConfiguration;
            SetDoorScheduleConfigurationResponse retVal = ((AxisDoorControlPort)(this)).SetDoorScheduleConfiguration(inValue);
            return retVal.Token;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetDoorScheduleConfigurationResponse> AxisDoorControlPort.SetDoorScheduleConfigurationAsync(SetDoorScheduleConfigurationRequest request) {
            return base.Channel.SetDoorScheduleConfigurationAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetDoorScheduleConfigurationResponse> SetDoorScheduleConfigurationAsync(DoorScheduleConfiguration[] DoorScheduleConfiguration) {
            SetDoorScheduleConfigurationRequest inValue = new SetDoorScheduleConfigurationRequest();
            inValue.DoorScheduleConfiguration = DoorScheduleConfiguration;
            return ((AxisDoorControlPort)(this)).SetDoorScheduleConfigurationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDoorScheduleConfigurationListResponse AxisDoorControlPort.GetDoorScheduleConfigurationList(GetDoorScheduleConfigurationListRequest request) {
            return base.Channel.GetDoorScheduleConfigurationList(request);
        }
        
        public string GetDoorScheduleConfigurationList(int Limit, string StartReference, out DoorScheduleConfiguration[] DoorScheduleConfiguration) {
            GetDoorScheduleConfigurationListRequest inValue = new GetDoorScheduleConfigurationListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            GetDoorScheduleConfigurationListResponse retVal = ((AxisDoorControlPort)(this)).GetDoorScheduleConfigurationList(inValue);
            DoorScheduleConfiguration = retVal.DoorScheduleConfiguration;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<GetDoorScheduleConfigurationListResponse> GetDoorScheduleConfigurationListAsync(GetDoorScheduleConfigurationListRequest request) {
            return base.Channel.GetDoorScheduleConfigurationListAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDoorScheduleConfigurationResponse AxisDoorControlPort.GetDoorScheduleConfiguration(GetDoorScheduleConfigurationRequest request) {
            return base.Channel.GetDoorScheduleConfiguration(request);
        }
        
        public DoorScheduleConfiguration[] GetDoorScheduleConfiguration(string[] Token) {
            GetDoorScheduleConfigurationRequest inValue = new GetDoorScheduleConfigurationRequest();
            inValue.Token = Token;
            GetDoorScheduleConfigurationResponse retVal = ((AxisDoorControlPort)(this)).GetDoorScheduleConfiguration(inValue);
            return retVal.DoorScheduleConfiguration;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDoorScheduleConfigurationResponse> AxisDoorControlPort.GetDoorScheduleConfigurationAsync(GetDoorScheduleConfigurationRequest request) {
            return base.Channel.GetDoorScheduleConfigurationAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDoorScheduleConfigurationResponse> GetDoorScheduleConfigurationAsync(string[] Token) {
            GetDoorScheduleConfigurationRequest inValue = new GetDoorScheduleConfigurationRequest();
            inValue.Token = Token;
            return ((AxisDoorControlPort)(this)).GetDoorScheduleConfigurationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveDoorScheduleConfigurationResponse AxisDoorControlPort.RemoveDoorScheduleConfiguration(RemoveDoorScheduleConfigurationRequest request) {
            return base.Channel.RemoveDoorScheduleConfiguration(request);
        }
        
        public void RemoveDoorScheduleConfiguration(string[] Token) {
            RemoveDoorScheduleConfigurationRequest inValue = new RemoveDoorScheduleConfigurationRequest();
            inValue.Token = Token;
            ((AxisDoorControlPort)(this)).RemoveDoorScheduleConfiguration(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveDoorScheduleConfigurationResponse> AxisDoorControlPort.RemoveDoorScheduleConfigurationAsync(RemoveDoorScheduleConfigurationRequest request) {
            return base.Channel.RemoveDoorScheduleConfigurationAsync(request);
        }
        
        public System.Threading.Tasks.Task<RemoveDoorScheduleConfigurationResponse> RemoveDoorScheduleConfigurationAsync(string[] Token) {
            RemoveDoorScheduleConfigurationRequest inValue = new RemoveDoorScheduleConfigurationRequest();
            inValue.Token = Token;
            return ((AxisDoorControlPort)(this)).RemoveDoorScheduleConfigurationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AccessDoorWithoutUnlockResponse AxisDoorControlPort.AccessDoorWithoutUnlock(AccessDoorWithoutUnlockRequest request) {
            return base.Channel.AccessDoorWithoutUnlock(request);
        }
        
        public void AccessDoorWithoutUnlock(string Token, bool UseExtendedTime, string AccessTime, string OpenTooLongTime, string PreAlarmTime, AccessDoorWithoutUnlockExtension Extension) {
            AccessDoorWithoutUnlockRequest inValue = new AccessDoorWithoutUnlockRequest();
            inValue.Token = Token;
            inValue.UseExtendedTime = UseExtendedTime;
            inValue.AccessTime = AccessTime;
            inValue.OpenTooLongTime = OpenTooLongTime;
            inValue.PreAlarmTime = PreAlarmTime;
            inValue.Extension = Extension;
            ((AxisDoorControlPort)(this)).AccessDoorWithoutUnlock(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AccessDoorWithoutUnlockResponse> AxisDoorControlPort.AccessDoorWithoutUnlockAsync(AccessDoorWithoutUnlockRequest request) {
            return base.Channel.AccessDoorWithoutUnlockAsync(request);
        }
        
        public System.Threading.Tasks.Task<AccessDoorWithoutUnlockResponse> AccessDoorWithoutUnlockAsync(string Token, bool UseExtendedTime, string AccessTime, string OpenTooLongTime, string PreAlarmTime, AccessDoorWithoutUnlockExtension Extension) {
            AccessDoorWithoutUnlockRequest inValue = new AccessDoorWithoutUnlockRequest();
            inValue.Token = Token;
            inValue.UseExtendedTime = UseExtendedTime;
            inValue.AccessTime = AccessTime;
            inValue.OpenTooLongTime = OpenTooLongTime;
            inValue.PreAlarmTime = PreAlarmTime;
            inValue.Extension = Extension;
            return ((AxisDoorControlPort)(this)).AccessDoorWithoutUnlockAsync(inValue);
        }
    }
}
