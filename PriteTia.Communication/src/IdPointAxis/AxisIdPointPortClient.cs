using PriteTia.Communication.IdPointAxis;

namespace PriteTia.Communication.IdPointAxis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AxisIdPointPortClient : System.ServiceModel.ClientBase<AxisIdPointPort>, AxisIdPointPort {
        
        public AxisIdPointPortClient() {
        }
        
        public AxisIdPointPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AxisIdPointPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AxisIdPointPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AxisIdPointPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetIdPointConfigurationListResponse AxisIdPointPort.GetIdPointConfigurationList(GetIdPointConfigurationListRequest request) {
            return base.Channel.GetIdPointConfigurationList(request);
        }
        
        public string GetIdPointConfigurationList(int Limit, string StartReference, out IdPointConfiguration[] IdPointConfiguration) {
            GetIdPointConfigurationListRequest inValue = new GetIdPointConfigurationListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            GetIdPointConfigurationListResponse retVal = ((AxisIdPointPort)(this)).GetIdPointConfigurationList(inValue);
            IdPointConfiguration = retVal.IdPointConfiguration;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<GetIdPointConfigurationListResponse> GetIdPointConfigurationListAsync(GetIdPointConfigurationListRequest request) {
            return base.Channel.GetIdPointConfigurationListAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetIdPointConfigurationResponse AxisIdPointPort.GetIdPointConfiguration(GetIdPointConfigurationRequest request) {
            return base.Channel.GetIdPointConfiguration(request);
        }
        
        public IdPointConfiguration[] GetIdPointConfiguration(string[] Token) {
            GetIdPointConfigurationRequest inValue = new GetIdPointConfigurationRequest();
            inValue.Token = Token;
            GetIdPointConfigurationResponse retVal = ((AxisIdPointPort)(this)).GetIdPointConfiguration(inValue);
            return retVal.IdPointConfiguration;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetIdPointConfigurationResponse> AxisIdPointPort.GetIdPointConfigurationAsync(GetIdPointConfigurationRequest request) {
            return base.Channel.GetIdPointConfigurationAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetIdPointConfigurationResponse> GetIdPointConfigurationAsync(string[] Token) {
            GetIdPointConfigurationRequest inValue = new GetIdPointConfigurationRequest();
            inValue.Token = Token;
            return ((AxisIdPointPort)(this)).GetIdPointConfigurationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetIdPointConfigurationResponse AxisIdPointPort.SetIdPointConfiguration(SetIdPointConfigurationRequest request) {
            return base.Channel.SetIdPointConfiguration(request);
        }
        
        public string[] SetIdPointConfiguration(IdPointConfiguration[] IdPointConfiguration) {
            SetIdPointConfigurationRequest inValue = new SetIdPointConfigurationRequest();
            inValue.IdPointConfiguration = IdPointConfiguration;
            SetIdPointConfigurationResponse retVal = ((AxisIdPointPort)(this)).SetIdPointConfiguration(inValue);
            return retVal.Token;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetIdPointConfigurationResponse> AxisIdPointPort.SetIdPointConfigurationAsync(SetIdPointConfigurationRequest request) {
            return base.Channel.SetIdPointConfigurationAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetIdPointConfigurationResponse> SetIdPointConfigurationAsync(IdPointConfiguration[] IdPointConfiguration) {
            SetIdPointConfigurationRequest inValue = new SetIdPointConfigurationRequest();
            inValue.IdPointConfiguration = IdPointConfiguration;
            return ((AxisIdPointPort)(this)).SetIdPointConfigurationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveIdPointConfigurationResponse AxisIdPointPort.RemoveIdPointConfiguration(RemoveIdPointConfigurationRequest request) {
            return base.Channel.RemoveIdPointConfiguration(request);
        }
        
        public void RemoveIdPointConfiguration(string[] Token) {
            RemoveIdPointConfigurationRequest inValue = new RemoveIdPointConfigurationRequest();
            inValue.Token = Token;
            ((AxisIdPointPort)(this)).RemoveIdPointConfiguration(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveIdPointConfigurationResponse> AxisIdPointPort.RemoveIdPointConfigurationAsync(RemoveIdPointConfigurationRequest request) {
            return base.Channel.RemoveIdPointConfigurationAsync(request);
        }
        
        public System.Threading.Tasks.Task<RemoveIdPointConfigurationResponse> RemoveIdPointConfigurationAsync(string[] Token) {
            RemoveIdPointConfigurationRequest inValue = new RemoveIdPointConfigurationRequest();
            inValue.Token = Token;
            return ((AxisIdPointPort)(this)).RemoveIdPointConfigurationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetIdPointConfigurationInfoResponse AxisIdPointPort.GetIdPointConfigurationInfo(GetIdPointConfigurationInfoRequest request) {
            return base.Channel.GetIdPointConfigurationInfo(request);
        }
        
        public ConfigurationInfo[] GetIdPointConfigurationInfo(string Token) {
            GetIdPointConfigurationInfoRequest inValue = new GetIdPointConfigurationInfoRequest();
            inValue.Token = Token;
            GetIdPointConfigurationInfoResponse retVal = ((AxisIdPointPort)(this)).GetIdPointConfigurationInfo(inValue);
            return retVal.ConfigurationInfo;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetIdPointConfigurationInfoResponse> AxisIdPointPort.GetIdPointConfigurationInfoAsync(GetIdPointConfigurationInfoRequest request) {
            return base.Channel.GetIdPointConfigurationInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetIdPointConfigurationInfoResponse> GetIdPointConfigurationInfoAsync(string Token) {
            GetIdPointConfigurationInfoRequest inValue = new GetIdPointConfigurationInfoRequest();
            inValue.Token = Token;
            return ((AxisIdPointPort)(this)).GetIdPointConfigurationInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetLastCredentialResponse AxisIdPointPort.GetLastCredential(GetLastCredentialRequest request) {
            return base.Channel.GetLastCredential(request);
        }
        
        public IdData[] GetLastCredential(string Token) {
            GetLastCredentialRequest inValue = new GetLastCredentialRequest();
            inValue.Token = Token;
            GetLastCredentialResponse retVal = ((AxisIdPointPort)(this)).GetLastCredential(inValue);
            return retVal.IdData;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetLastCredentialResponse> AxisIdPointPort.GetLastCredentialAsync(GetLastCredentialRequest request) {
            return base.Channel.GetLastCredentialAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetLastCredentialResponse> GetLastCredentialAsync(string Token) {
            GetLastCredentialRequest inValue = new GetLastCredentialRequest();
            inValue.Token = Token;
            return ((AxisIdPointPort)(this)).GetLastCredentialAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetIdDataConfigurationListResponse AxisIdPointPort.GetIdDataConfigurationList(GetIdDataConfigurationListRequest request) {
            return base.Channel.GetIdDataConfigurationList(request);
        }
        
        public string GetIdDataConfigurationList(int Limit, string StartReference, out IdDataConfiguration[] IdDataConfiguration) {
            GetIdDataConfigurationListRequest inValue = new GetIdDataConfigurationListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            GetIdDataConfigurationListResponse retVal = ((AxisIdPointPort)(this)).GetIdDataConfigurationList(inValue);
            IdDataConfiguration = retVal.IdDataConfiguration;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<GetIdDataConfigurationListResponse> GetIdDataConfigurationListAsync(GetIdDataConfigurationListRequest request) {
            return base.Channel.GetIdDataConfigurationListAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetIdDataConfigurationResponse AxisIdPointPort.GetIdDataConfiguration(GetIdDataConfigurationRequest request) {
            return base.Channel.GetIdDataConfiguration(request);
        }
        
        public IdDataConfiguration[] GetIdDataConfiguration(string[] Token) {
            GetIdDataConfigurationRequest inValue = new GetIdDataConfigurationRequest();
            inValue.Token = Token;
            GetIdDataConfigurationResponse retVal = ((AxisIdPointPort)(this)).GetIdDataConfiguration(inValue);
            return retVal.IdDataConfiguration;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetIdDataConfigurationResponse> AxisIdPointPort.GetIdDataConfigurationAsync(GetIdDataConfigurationRequest request) {
            return base.Channel.GetIdDataConfigurationAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetIdDataConfigurationResponse> GetIdDataConfigurationAsync(string[] Token) {
            GetIdDataConfigurationRequest inValue = new GetIdDataConfigurationRequest();
            inValue.Token = Token;
            return ((AxisIdPointPort)(this)).GetIdDataConfigurationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetIdDataConfigurationResponse AxisIdPointPort.SetIdDataConfiguration(SetIdDataConfigurationRequest request) {
            return base.Channel.SetIdDataConfiguration(request);
        }
        
        public string[] SetIdDataConfiguration(IdDataConfiguration[] IdDataConfiguration) {
            SetIdDataConfigurationRequest inValue = new SetIdDataConfigurationRequest();
            inValue.IdDataConfiguration = IdDataConfiguration;
            SetIdDataConfigurationResponse retVal = ((AxisIdPointPort)(this)).SetIdDataConfiguration(inValue);
            return retVal.Token;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetIdDataConfigurationResponse> AxisIdPointPort.SetIdDataConfigurationAsync(SetIdDataConfigurationRequest request) {
            return base.Channel.SetIdDataConfigurationAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetIdDataConfigurationResponse> SetIdDataConfigurationAsync(IdDataConfiguration[] IdDataConfiguration) {
            SetIdDataConfigurationRequest inValue = new SetIdDataConfigurationRequest();
            inValue.IdDataConfiguration = IdDataConfiguration;
            return ((AxisIdPointPort)(this)).SetIdDataConfigurationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveIdDataConfigurationResponse AxisIdPointPort.RemoveIdDataConfiguration(RemoveIdDataConfigurationRequest request) {
            return base.Channel.RemoveIdDataConfiguration(request);
        }
        
        public void RemoveIdDataConfiguration(string[] Token) {
            RemoveIdDataConfigurationRequest inValue = new RemoveIdDataConfigurationRequest();
            inValue.Token = Token;
            ((AxisIdPointPort)(this)).RemoveIdDataConfiguration(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveIdDataConfigurationResponse> AxisIdPointPort.RemoveIdDataConfigurationAsync(RemoveIdDataConfigurationRequest request) {
            return base.Channel.RemoveIdDataConfigurationAsync(request);
        }
        
        public System.Threading.Tasks.Task<RemoveIdDataConfigurationResponse> RemoveIdDataConfigurationAsync(string[] Token) {
            RemoveIdDataConfigurationRequest inValue = new RemoveIdDataConfigurationRequest();
            inValue.Token = Token;
            return ((AxisIdPointPort)(this)).RemoveIdDataConfigurationAsync(inValue);
        }
        
        public IdPointFeedback GetFeedbackMessage(string Token) {
            return base.Channel.GetFeedbackMessage(Token);
        }
        
        public System.Threading.Tasks.Task<IdPointFeedback> GetFeedbackMessageAsync(string Token) {
            return base.Channel.GetFeedbackMessageAsync(Token);
        }
    }
}
