#pragma warning disable 1591

namespace PriteTia.Communication.DoorControl {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDoorPriorityStateResponse", WrapperNamespace="http://www.onvif.org/ver10/doorcontrol/wsdl", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetDoorPriorityStateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("DoorPriorityAction")]
        public DoorPriorityAction[] DoorPriorityAction;
        
        public GetDoorPriorityStateResponse() {
        }
        
        public GetDoorPriorityStateResponse(DoorPriorityAction[] DoorPriorityAction) {
            this.DoorPriorityAction = DoorPriorityAction;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetPriorityConfiguration", WrapperNamespace="http://www.onvif.org/ver10/doorcontrol/wsdl", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SetPriorityConfigurationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PriorityConfiguration")]
        public PriorityConfiguration[] PriorityConfiguration;
        
        public SetPriorityConfigurationRequest() {
        }
        
        public SetPriorityConfigurationRequest(PriorityConfiguration[] PriorityConfiguration) {
            this.PriorityConfiguration = PriorityConfiguration;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetPriorityConfigurationResponse", WrapperNamespace="http://www.onvif.org/ver10/doorcontrol/wsdl", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SetPriorityConfigurationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Token")]
        public string[] Token;
        
        public SetPriorityConfigurationResponse() {
        }
        
        public SetPriorityConfigurationResponse(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPriorityConfigurationList", WrapperNamespace="http://www.onvif.org/ver10/doorcontrol/wsdl", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetPriorityConfigurationListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl", Order=0)]
        public int Limit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl", Order=1)]
        public string StartReference;
        
        public GetPriorityConfigurationListRequest() {
        }
        
        public GetPriorityConfigurationListRequest(int Limit, string StartReference) {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPriorityConfigurationListResponse", WrapperNamespace="http://www.onvif.org/ver10/doorcontrol/wsdl", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetPriorityConfigurationListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl", Order=0)]
        public string NextStartReference;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("PriorityConfiguration")]
        public PriorityConfiguration[] PriorityConfiguration;
        
        public GetPriorityConfigurationListResponse() {
        }
        
        public GetPriorityConfigurationListResponse(string NextStartReference, PriorityConfiguration[] PriorityConfiguration) {
            this.NextStartReference = NextStartReference;
            this.PriorityConfiguration = PriorityConfiguration;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPriorityConfiguration", WrapperNamespace="http://www.onvif.org/ver10/doorcontrol/wsdl", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetPriorityConfigurationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Token")]
        public string[] Token;
        
        public GetPriorityConfigurationRequest() {
        }
        
        public GetPriorityConfigurationRequest(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPriorityConfigurationResponse", WrapperNamespace="http://www.onvif.org/ver10/doorcontrol/wsdl", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetPriorityConfigurationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PriorityConfiguration")]
        public PriorityConfiguration[] PriorityConfiguration;
        
        public GetPriorityConfigurationResponse() {
        }
        
        public GetPriorityConfigurationResponse(PriorityConfiguration[] PriorityConfiguration) {
            this.PriorityConfiguration = PriorityConfiguration;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemovePriorityConfiguration", WrapperNamespace="http://www.onvif.org/ver10/doorcontrol/wsdl", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RemovePriorityConfigurationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Token")]
        public string[] Token;
        
        public RemovePriorityConfigurationRequest() {
        }
        
        public RemovePriorityConfigurationRequest(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemovePriorityConfigurationResponse", WrapperNamespace="http://www.onvif.org/ver10/doorcontrol/wsdl", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RemovePriorityConfigurationResponse {
        
        public RemovePriorityConfigurationResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DoorControlPortClient : System.ServiceModel.ClientBase<PriteTia.Communication.DoorControl.DoorControlPort>, PriteTia.Communication.DoorControl.DoorControlPort {

        public DoorControlPortClient() {
        }

        public DoorControlPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public DoorControlPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public DoorControlPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public DoorControlPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public PriteTia.Communication.DoorControl.ServiceCapabilities GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.ServiceCapabilities> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PriteTia.Communication.DoorControl.GetDoorInfoListResponse PriteTia.Communication.DoorControl.DoorControlPort.GetDoorInfoList(PriteTia.Communication.DoorControl.GetDoorInfoListRequest request) {
            return base.Channel.GetDoorInfoList(request);
        }
        
        public string GetDoorInfoList(int Limit, string StartReference, out PriteTia.Communication.DoorControl.DoorInfo[] DoorInfo) {
            PriteTia.Communication.DoorControl.GetDoorInfoListRequest inValue = new PriteTia.Communication.DoorControl.GetDoorInfoListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            PriteTia.Communication.DoorControl.GetDoorInfoListResponse retVal = ((PriteTia.Communication.DoorControl.DoorControlPort)(this)).GetDoorInfoList(inValue);
            DoorInfo = retVal.DoorInfo;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.GetDoorInfoListResponse> GetDoorInfoListAsync(PriteTia.Communication.DoorControl.GetDoorInfoListRequest request) {
            return base.Channel.GetDoorInfoListAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PriteTia.Communication.DoorControl.GetDoorInfoResponse PriteTia.Communication.DoorControl.DoorControlPort.GetDoorInfo(PriteTia.Communication.DoorControl.GetDoorInfoRequest request) {
            return base.Channel.GetDoorInfo(request);
        }
        
        public PriteTia.Communication.DoorControl.DoorInfo[] GetDoorInfo(string[] Token) {
            PriteTia.Communication.DoorControl.GetDoorInfoRequest inValue = new PriteTia.Communication.DoorControl.GetDoorInfoRequest();
            inValue.Token = Token;
            PriteTia.Communication.DoorControl.GetDoorInfoResponse retVal = ((PriteTia.Communication.DoorControl.DoorControlPort)(this)).GetDoorInfo(inValue);
            return retVal.DoorInfo;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.GetDoorInfoResponse> PriteTia.Communication.DoorControl.DoorControlPort.GetDoorInfoAsync(PriteTia.Communication.DoorControl.GetDoorInfoRequest request) {
            return base.Channel.GetDoorInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.GetDoorInfoResponse> GetDoorInfoAsync(string[] Token) {
            PriteTia.Communication.DoorControl.GetDoorInfoRequest inValue = new PriteTia.Communication.DoorControl.GetDoorInfoRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.DoorControl.DoorControlPort)(this)).GetDoorInfoAsync(inValue);
        }
        
        public PriteTia.Communication.DoorControl.DoorState GetDoorState(string Token) {
            return base.Channel.GetDoorState(Token);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.DoorState> GetDoorStateAsync(string Token) {
            return base.Channel.GetDoorStateAsync(Token);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PriteTia.Communication.DoorControl.AccessDoorResponse PriteTia.Communication.DoorControl.DoorControlPort.AccessDoor(PriteTia.Communication.DoorControl.AccessDoorRequest request) {
            return base.Channel.AccessDoor(request);
        }
        
        public void AccessDoor(string Token, bool UseExtendedTime, string AccessTime, string OpenTooLongTime, string PreAlarmTime, PriteTia.Communication.DoorControl.AccessDoorExtension Extension) {
            PriteTia.Communication.DoorControl.AccessDoorRequest inValue = new PriteTia.Communication.DoorControl.AccessDoorRequest();
            inValue.Token = Token;
            inValue.UseExtendedTime = UseExtendedTime;
            inValue.AccessTime = AccessTime;
            inValue.OpenTooLongTime = OpenTooLongTime;
            inValue.PreAlarmTime = PreAlarmTime;
            inValue.Extension = Extension;
            ((PriteTia.Communication.DoorControl.DoorControlPort)(this)).AccessDoor(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.AccessDoorResponse> PriteTia.Communication.DoorControl.DoorControlPort.AccessDoorAsync(PriteTia.Communication.DoorControl.AccessDoorRequest request) {
            return base.Channel.AccessDoorAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.AccessDoorResponse> AccessDoorAsync(string Token, bool UseExtendedTime, string AccessTime, string OpenTooLongTime, string PreAlarmTime, PriteTia.Communication.DoorControl.AccessDoorExtension Extension) {
            PriteTia.Communication.DoorControl.AccessDoorRequest inValue = new PriteTia.Communication.DoorControl.AccessDoorRequest();
            inValue.Token = Token;
            inValue.UseExtendedTime = UseExtendedTime;
            inValue.AccessTime = AccessTime;
            inValue.OpenTooLongTime = OpenTooLongTime;
            inValue.PreAlarmTime = PreAlarmTime;
            inValue.Extension = Extension;
            return ((PriteTia.Communication.DoorControl.DoorControlPort)(this)).AccessDoorAsync(inValue);
        }
        
        public void LockDoor(string Token, string PriorityLevel, PriteTia.Communication.DoorControl.LockDoorExtension Extension) {
            base.Channel.LockDoor(Token, PriorityLevel, Extension);
        }
        
        public System.Threading.Tasks.Task LockDoorAsync(string Token, string PriorityLevel, PriteTia.Communication.DoorControl.LockDoorExtension Extension) {
            return base.Channel.LockDoorAsync(Token, PriorityLevel, Extension);
        }
        
        public void UnlockDoor(string Token, string PriorityLevel, PriteTia.Communication.DoorControl.UnlockDoorExtension Extension) {
            base.Channel.UnlockDoor(Token, PriorityLevel, Extension);
        }
        
        public System.Threading.Tasks.Task UnlockDoorAsync(string Token, string PriorityLevel, PriteTia.Communication.DoorControl.UnlockDoorExtension Extension) {
            return base.Channel.UnlockDoorAsync(Token, PriorityLevel, Extension);
        }
        
        public void BlockDoor(string Token, string PriorityLevel, PriteTia.Communication.DoorControl.BlockDoorExtension Extension) {
            base.Channel.BlockDoor(Token, PriorityLevel, Extension);
        }
        
        public System.Threading.Tasks.Task BlockDoorAsync(string Token, string PriorityLevel, PriteTia.Communication.DoorControl.BlockDoorExtension Extension) {
            return base.Channel.BlockDoorAsync(Token, PriorityLevel, Extension);
        }
        
        public void LockDownDoor(string Token, string PriorityLevel, PriteTia.Communication.DoorControl.LockDownDoorExtension Extension) {
            base.Channel.LockDownDoor(Token, PriorityLevel, Extension);
        }
        
        public System.Threading.Tasks.Task LockDownDoorAsync(string Token, string PriorityLevel, PriteTia.Communication.DoorControl.LockDownDoorExtension Extension) {
            return base.Channel.LockDownDoorAsync(Token, PriorityLevel, Extension);
        }
        
        public void LockDownReleaseDoor(string Token, string PriorityLevel, PriteTia.Communication.DoorControl.LockDownReleaseDoorExtension Extension) {
            base.Channel.LockDownReleaseDoor(Token, PriorityLevel, Extension);
        }
        
        public System.Threading.Tasks.Task LockDownReleaseDoorAsync(string Token, string PriorityLevel, PriteTia.Communication.DoorControl.LockDownReleaseDoorExtension Extension) {
            return base.Channel.LockDownReleaseDoorAsync(Token, PriorityLevel, Extension);
        }
        
        public void LockOpenDoor(string Token, string PriorityLevel, PriteTia.Communication.DoorControl.LockOpenDoorExtension Extension) {
            base.Channel.LockOpenDoor(Token, PriorityLevel, Extension);
        }
        
        public System.Threading.Tasks.Task LockOpenDoorAsync(string Token, string PriorityLevel, PriteTia.Communication.DoorControl.LockOpenDoorExtension Extension) {
            return base.Channel.LockOpenDoorAsync(Token, PriorityLevel, Extension);
        }
        
        public void LockOpenReleaseDoor(string Token, string PriorityLevel, PriteTia.Communication.DoorControl.LockOpenReleaseDoorExtension Extension) {
            base.Channel.LockOpenReleaseDoor(Token, PriorityLevel, Extension);
        }
        
        public System.Threading.Tasks.Task LockOpenReleaseDoorAsync(string Token, string PriorityLevel, PriteTia.Communication.DoorControl.LockOpenReleaseDoorExtension Extension) {
            return base.Channel.LockOpenReleaseDoorAsync(Token, PriorityLevel, Extension);
        }
        
        public void DoubleLockDoor(string Token, string PriorityLevel, PriteTia.Communication.DoorControl.DoubleLockDoorExtension Extension) {
            base.Channel.DoubleLockDoor(Token, PriorityLevel, Extension);
        }
        
        public System.Threading.Tasks.Task DoubleLockDoorAsync(string Token, string PriorityLevel, PriteTia.Communication.DoorControl.DoubleLockDoorExtension Extension) {
            return base.Channel.DoubleLockDoorAsync(Token, PriorityLevel, Extension);
        }
        
        public void ReleaseDoor(string Token, string PriorityLevel, PriteTia.Communication.DoorControl.ReleaseDoorExtension Extension) {
            base.Channel.ReleaseDoor(Token, PriorityLevel, Extension);
        }
        
        public System.Threading.Tasks.Task ReleaseDoorAsync(string Token, string PriorityLevel, PriteTia.Communication.DoorControl.ReleaseDoorExtension Extension) {
            return base.Channel.ReleaseDoorAsync(Token, PriorityLevel, Extension);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PriteTia.Communication.DoorControl.SetDoorResponse PriteTia.Communication.DoorControl.DoorControlPort.SetDoor(PriteTia.Communication.DoorControl.SetDoorRequest request) {
            return base.Channel.SetDoor(request);
        }
        
        public string[] SetDoor(PriteTia.Communication.DoorControl.Door[] Door) {
            PriteTia.Communication.DoorControl.SetDoorRequest inValue = new PriteTia.Communication.DoorControl.SetDoorRequest();
            inValue.Door = Door;
            PriteTia.Communication.DoorControl.SetDoorResponse retVal = ((PriteTia.Communication.DoorControl.DoorControlPort)(this)).SetDoor(inValue);
            return retVal.Token;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.SetDoorResponse> PriteTia.Communication.DoorControl.DoorControlPort.SetDoorAsync(PriteTia.Communication.DoorControl.SetDoorRequest request) {
            return base.Channel.SetDoorAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.SetDoorResponse> SetDoorAsync(PriteTia.Communication.DoorControl.Door[] Door) {
            PriteTia.Communication.DoorControl.SetDoorRequest inValue = new PriteTia.Communication.DoorControl.SetDoorRequest();
            inValue.Door = Door;
            return ((PriteTia.Communication.DoorControl.DoorControlPort)(this)).SetDoorAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PriteTia.Communication.DoorControl.GetDoorListResponse PriteTia.Communication.DoorControl.DoorControlPort.GetDoorList(PriteTia.Communication.DoorControl.GetDoorListRequest request) {
            return base.Channel.GetDoorList(request);
        }
        
        public string GetDoorList(int Limit, string StartReference, out PriteTia.Communication.DoorControl.Door[] Door) {
            PriteTia.Communication.DoorControl.GetDoorListRequest inValue = new PriteTia.Communication.DoorControl.GetDoorListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            PriteTia.Communication.DoorControl.GetDoorListResponse retVal = ((PriteTia.Communication.DoorControl.DoorControlPort)(this)).GetDoorList(inValue);
            Door = retVal.Door;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.GetDoorListResponse> GetDoorListAsync(PriteTia.Communication.DoorControl.GetDoorListRequest request) {
            return base.Channel.GetDoorListAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PriteTia.Communication.DoorControl.GetDoorResponse PriteTia.Communication.DoorControl.DoorControlPort.GetDoor(PriteTia.Communication.DoorControl.GetDoorRequest request) {
            return base.Channel.GetDoor(request);
        }
        
        public PriteTia.Communication.DoorControl.Door[] GetDoor(string[] Token) {
            PriteTia.Communication.DoorControl.GetDoorRequest inValue = new PriteTia.Communication.DoorControl.GetDoorRequest();
            inValue.Token = Token;
            PriteTia.Communication.DoorControl.GetDoorResponse retVal = ((PriteTia.Communication.DoorControl.DoorControlPort)(this)).GetDoor(inValue);
            return retVal.Door;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.GetDoorResponse> PriteTia.Communication.DoorControl.DoorControlPort.GetDoorAsync(PriteTia.Communication.DoorControl.GetDoorRequest request) {
            return base.Channel.GetDoorAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.GetDoorResponse> GetDoorAsync(string[] Token) {
            PriteTia.Communication.DoorControl.GetDoorRequest inValue = new PriteTia.Communication.DoorControl.GetDoorRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.DoorControl.DoorControlPort)(this)).GetDoorAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PriteTia.Communication.DoorControl.RemoveDoorResponse PriteTia.Communication.DoorControl.DoorControlPort.RemoveDoor(PriteTia.Communication.DoorControl.RemoveDoorRequest request) {
            return base.Channel.RemoveDoor(request);
        }
        
        public void RemoveDoor(string[] Token) {
            PriteTia.Communication.DoorControl.RemoveDoorRequest inValue = new PriteTia.Communication.DoorControl.RemoveDoorRequest();
            inValue.Token = Token;
            ((PriteTia.Communication.DoorControl.DoorControlPort)(this)).RemoveDoor(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.RemoveDoorResponse> PriteTia.Communication.DoorControl.DoorControlPort.RemoveDoorAsync(PriteTia.Communication.DoorControl.RemoveDoorRequest request) {
            return base.Channel.RemoveDoorAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.RemoveDoorResponse> RemoveDoorAsync(string[] Token) {
            PriteTia.Communication.DoorControl.RemoveDoorRequest inValue = new PriteTia.Communication.DoorControl.RemoveDoorRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.DoorControl.DoorControlPort)(this)).RemoveDoorAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PriteTia.Communication.DoorControl.GetDoorPriorityStateResponse PriteTia.Communication.DoorControl.DoorControlPort.GetDoorPriorityState(PriteTia.Communication.DoorControl.GetDoorPriorityStateRequest request) {
            return base.Channel.GetDoorPriorityState(request);
        }
        
        public PriteTia.Communication.DoorControl.DoorPriorityAction[] GetDoorPriorityState(string Token) {
            PriteTia.Communication.DoorControl.GetDoorPriorityStateRequest inValue = new PriteTia.Communication.DoorControl.GetDoorPriorityStateRequest();
            inValue.Token = Token;
            PriteTia.Communication.DoorControl.GetDoorPriorityStateResponse retVal = ((PriteTia.Communication.DoorControl.DoorControlPort)(this)).GetDoorPriorityState(inValue);
            return retVal.DoorPriorityAction;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.GetDoorPriorityStateResponse> PriteTia.Communication.DoorControl.DoorControlPort.GetDoorPriorityStateAsync(PriteTia.Communication.DoorControl.GetDoorPriorityStateRequest request) {
            return base.Channel.GetDoorPriorityStateAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.GetDoorPriorityStateResponse> GetDoorPriorityStateAsync(string Token) {
            PriteTia.Communication.DoorControl.GetDoorPriorityStateRequest inValue = new PriteTia.Communication.DoorControl.GetDoorPriorityStateRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.DoorControl.DoorControlPort)(this)).GetDoorPriorityStateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PriteTia.Communication.DoorControl.SetPriorityConfigurationResponse PriteTia.Communication.DoorControl.DoorControlPort.SetPriorityConfiguration(PriteTia.Communication.DoorControl.SetPriorityConfigurationRequest request) {
            return base.Channel.SetPriorityConfiguration(request);
        }
        
        public string[] SetPriorityConfiguration(PriteTia.Communication.DoorControl.PriorityConfiguration[] PriorityConfiguration) {
            PriteTia.Communication.DoorControl.SetPriorityConfigurationRequest inValue = new PriteTia.Communication.DoorControl.SetPriorityConfigurationRequest();
            inValue.PriorityConfiguration = PriorityConfiguration;
            PriteTia.Communication.DoorControl.SetPriorityConfigurationResponse retVal = ((PriteTia.Communication.DoorControl.DoorControlPort)(this)).SetPriorityConfiguration(inValue);
            return retVal.Token;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.SetPriorityConfigurationResponse> PriteTia.Communication.DoorControl.DoorControlPort.SetPriorityConfigurationAsync(PriteTia.Communication.DoorControl.SetPriorityConfigurationRequest request) {
            return base.Channel.SetPriorityConfigurationAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.SetPriorityConfigurationResponse> SetPriorityConfigurationAsync(PriteTia.Communication.DoorControl.PriorityConfiguration[] PriorityConfiguration) {
            PriteTia.Communication.DoorControl.SetPriorityConfigurationRequest inValue = new PriteTia.Communication.DoorControl.SetPriorityConfigurationRequest();
            inValue.PriorityConfiguration = PriorityConfiguration;
            return ((PriteTia.Communication.DoorControl.DoorControlPort)(this)).SetPriorityConfigurationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PriteTia.Communication.DoorControl.GetPriorityConfigurationListResponse PriteTia.Communication.DoorControl.DoorControlPort.GetPriorityConfigurationList(PriteTia.Communication.DoorControl.GetPriorityConfigurationListRequest request) {
            return base.Channel.GetPriorityConfigurationList(request);
        }
        
        public string GetPriorityConfigurationList(int Limit, string StartReference, out PriteTia.Communication.DoorControl.PriorityConfiguration[] PriorityConfiguration) {
            PriteTia.Communication.DoorControl.GetPriorityConfigurationListRequest inValue = new PriteTia.Communication.DoorControl.GetPriorityConfigurationListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            PriteTia.Communication.DoorControl.GetPriorityConfigurationListResponse retVal = ((PriteTia.Communication.DoorControl.DoorControlPort)(this)).GetPriorityConfigurationList(inValue);
            PriorityConfiguration = retVal.PriorityConfiguration;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.GetPriorityConfigurationListResponse> GetPriorityConfigurationListAsync(PriteTia.Communication.DoorControl.GetPriorityConfigurationListRequest request) {
            return base.Channel.GetPriorityConfigurationListAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PriteTia.Communication.DoorControl.GetPriorityConfigurationResponse PriteTia.Communication.DoorControl.DoorControlPort.GetPriorityConfiguration(PriteTia.Communication.DoorControl.GetPriorityConfigurationRequest request) {
            return base.Channel.GetPriorityConfiguration(request);
        }
        
        public PriteTia.Communication.DoorControl.PriorityConfiguration[] GetPriorityConfiguration(string[] Token) {
            PriteTia.Communication.DoorControl.GetPriorityConfigurationRequest inValue = new PriteTia.Communication.DoorControl.GetPriorityConfigurationRequest();
            inValue.Token = Token;
            PriteTia.Communication.DoorControl.GetPriorityConfigurationResponse retVal = ((PriteTia.Communication.DoorControl.DoorControlPort)(this)).GetPriorityConfiguration(inValue);
            return retVal.PriorityConfiguration;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.GetPriorityConfigurationResponse> PriteTia.Communication.DoorControl.DoorControlPort.GetPriorityConfigurationAsync(PriteTia.Communication.DoorControl.GetPriorityConfigurationRequest request) {
            return base.Channel.GetPriorityConfigurationAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.GetPriorityConfigurationResponse> GetPriorityConfigurationAsync(string[] Token) {
            PriteTia.Communication.DoorControl.GetPriorityConfigurationRequest inValue = new PriteTia.Communication.DoorControl.GetPriorityConfigurationRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.DoorControl.DoorControlPort)(this)).GetPriorityConfigurationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PriteTia.Communication.DoorControl.RemovePriorityConfigurationResponse PriteTia.Communication.DoorControl.DoorControlPort.RemovePriorityConfiguration(PriteTia.Communication.DoorControl.RemovePriorityConfigurationRequest request) {
            return base.Channel.RemovePriorityConfiguration(request);
        }
        
        public void RemovePriorityConfiguration(string[] Token) {
            PriteTia.Communication.DoorControl.RemovePriorityConfigurationRequest inValue = new PriteTia.Communication.DoorControl.RemovePriorityConfigurationRequest();
            inValue.Token = Token;
            ((PriteTia.Communication.DoorControl.DoorControlPort)(this)).RemovePriorityConfiguration(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.RemovePriorityConfigurationResponse> PriteTia.Communication.DoorControl.DoorControlPort.RemovePriorityConfigurationAsync(PriteTia.Communication.DoorControl.RemovePriorityConfigurationRequest request) {
            return base.Channel.RemovePriorityConfigurationAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.DoorControl.RemovePriorityConfigurationResponse> RemovePriorityConfigurationAsync(string[] Token) {
            PriteTia.Communication.DoorControl.RemovePriorityConfigurationRequest inValue = new PriteTia.Communication.DoorControl.RemovePriorityConfigurationRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.DoorControl.DoorControlPort)(this)).RemovePriorityConfigurationAsync(inValue);
        }
    }
}
#pragma warning restore 1591
