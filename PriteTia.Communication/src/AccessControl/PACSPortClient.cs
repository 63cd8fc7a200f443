using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;
namespace PriteTia.Communication.AccessControl
{
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class PACSPortClient : System.ServiceModel.ClientBase<PriteTia.Communication.AccessControl.PACSPort>, PriteTia.Communication.AccessControl.PACSPort
    {

        public PACSPortClient()
        {
        }
        
        public PACSPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public PACSPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public PACSPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public PACSPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public PriteTia.Communication.AccessControl.ServiceCapabilities GetServiceCapabilities()
        {
            return base.Channel.GetServiceCapabilities();
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.ServiceCapabilities> GetServiceCapabilitiesAsync()
        {
            return base.Channel.GetServiceCapabilitiesAsync();
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetAccessPointInfoListResponse PriteTia.Communication.AccessControl.PACSPort.GetAccessPointInfoList(PriteTia.Communication.AccessControl.GetAccessPointInfoListRequest request)
        {
            return base.Channel.GetAccessPointInfoList(request);
        }
        
        public string GetAccessPointInfoList(int Limit, string StartReference, out PriteTia.Communication.AccessControl.AccessPointInfo[] AccessPointInfo)
        {
            PriteTia.Communication.AccessControl.GetAccessPointInfoListRequest inValue = new PriteTia.Communication.AccessControl.GetAccessPointInfoListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            PriteTia.Communication.AccessControl.GetAccessPointInfoListResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAccessPointInfoList(inValue);
            AccessPointInfo = retVal.AccessPointInfo;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAccessPointInfoListResponse> GetAccessPointInfoListAsync(PriteTia.Communication.AccessControl.GetAccessPointInfoListRequest request)
        {
            return base.Channel.GetAccessPointInfoListAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetAccessPointInfoResponse PriteTia.Communication.AccessControl.PACSPort.GetAccessPointInfo(PriteTia.Communication.AccessControl.GetAccessPointInfoRequest request)
        {
            return base.Channel.GetAccessPointInfo(request);
        }
        
        public PriteTia.Communication.AccessControl.AccessPointInfo[] GetAccessPointInfo(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetAccessPointInfoRequest inValue = new PriteTia.Communication.AccessControl.GetAccessPointInfoRequest();
            inValue.Token = Token;
            PriteTia.Communication.AccessControl.GetAccessPointInfoResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAccessPointInfo(inValue);
            return retVal.AccessPointInfo;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAccessPointInfoResponse> PriteTia.Communication.AccessControl.PACSPort.GetAccessPointInfoAsync(PriteTia.Communication.AccessControl.GetAccessPointInfoRequest request)
        {
            return base.Channel.GetAccessPointInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAccessPointInfoResponse> GetAccessPointInfoAsync(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetAccessPointInfoRequest inValue = new PriteTia.Communication.AccessControl.GetAccessPointInfoRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAccessPointInfoAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetAreaInfoListResponse PriteTia.Communication.AccessControl.PACSPort.GetAreaInfoList(PriteTia.Communication.AccessControl.GetAreaInfoListRequest request)
        {
            return base.Channel.GetAreaInfoList(request);
        }
        
        public string GetAreaInfoList(int Limit, string StartReference, out PriteTia.Communication.AccessControl.AreaInfo[] AreaInfo)
        {
            PriteTia.Communication.AccessControl.GetAreaInfoListRequest inValue = new PriteTia.Communication.AccessControl.GetAreaInfoListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            PriteTia.Communication.AccessControl.GetAreaInfoListResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAreaInfoList(inValue);
            AreaInfo = retVal.AreaInfo;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAreaInfoListResponse> GetAreaInfoListAsync(PriteTia.Communication.AccessControl.GetAreaInfoListRequest request)
        {
            return base.Channel.GetAreaInfoListAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetAreaInfoResponse PriteTia.Communication.AccessControl.PACSPort.GetAreaInfo(PriteTia.Communication.AccessControl.GetAreaInfoRequest request)
        {
            return base.Channel.GetAreaInfo(request);
        }
        
        public PriteTia.Communication.AccessControl.AreaInfo[] GetAreaInfo(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetAreaInfoRequest inValue = new PriteTia.Communication.AccessControl.GetAreaInfoRequest();
            inValue.Token = Token;
            PriteTia.Communication.AccessControl.GetAreaInfoResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAreaInfo(inValue);
            return retVal.AreaInfo;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAreaInfoResponse> PriteTia.Communication.AccessControl.PACSPort.GetAreaInfoAsync(PriteTia.Communication.AccessControl.GetAreaInfoRequest request)
        {
            return base.Channel.GetAreaInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAreaInfoResponse> GetAreaInfoAsync(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetAreaInfoRequest inValue = new PriteTia.Communication.AccessControl.GetAreaInfoRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAreaInfoAsync(inValue);
        }
        
        public PriteTia.Communication.AccessControl.AccessPointState GetAccessPointState(string Token)
        {
            return base.Channel.GetAccessPointState(Token);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.AccessPointState> GetAccessPointStateAsync(string Token)
        {
            return base.Channel.GetAccessPointStateAsync(Token);
        }
        
        public void EnableAccessPoint(string Token)
        {
            base.Channel.EnableAccessPoint(Token);
        }
        
        public System.Threading.Tasks.Task EnableAccessPointAsync(string Token)
        {
            return base.Channel.EnableAccessPointAsync(Token);
        }
        
        public void DisableAccessPoint(string Token)
        {
            base.Channel.DisableAccessPoint(Token);
        }
        
        public System.Threading.Tasks.Task DisableAccessPointAsync(string Token)
        {
            return base.Channel.DisableAccessPointAsync(Token);
        }
        
        public void ExternalAuthorization(string AccessPointToken, string CredentialToken, string Reason, PriteTia.Communication.AccessControl.Decision Decision)
        {
            base.Channel.ExternalAuthorization(AccessPointToken, CredentialToken, Reason, Decision);
        }
        
        public System.Threading.Tasks.Task ExternalAuthorizationAsync(string AccessPointToken, string CredentialToken, string Reason, PriteTia.Communication.AccessControl.Decision Decision)
        {
            return base.Channel.ExternalAuthorizationAsync(AccessPointToken, CredentialToken, Reason, Decision);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetAccessPointListResponse PriteTia.Communication.AccessControl.PACSPort.GetAccessPointList(PriteTia.Communication.AccessControl.GetAccessPointListRequest request)
        {
            return base.Channel.GetAccessPointList(request);
        }
        
        public string GetAccessPointList(int Limit, string StartReference, out PriteTia.Communication.AccessControl.AccessPoint[] AccessPoint)
        {
            PriteTia.Communication.AccessControl.GetAccessPointListRequest inValue = new PriteTia.Communication.AccessControl.GetAccessPointListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            PriteTia.Communication.AccessControl.GetAccessPointListResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAccessPointList(inValue);
            AccessPoint = retVal.AccessPoint;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAccessPointListResponse> GetAccessPointListAsync(PriteTia.Communication.AccessControl.GetAccessPointListRequest request)
        {
            return base.Channel.GetAccessPointListAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetAccessPointResponse PriteTia.Communication.AccessControl.PACSPort.GetAccessPoint(PriteTia.Communication.AccessControl.GetAccessPointRequest request)
        {
            return base.Channel.GetAccessPoint(request);
        }
        
        public PriteTia.Communication.AccessControl.AccessPoint[] GetAccessPoint(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetAccessPointRequest inValue = new PriteTia.Communication.AccessControl.GetAccessPointRequest();
            inValue.Token = Token;
            PriteTia.Communication.AccessControl.GetAccessPointResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAccessPoint(inValue);
            return retVal.AccessPoint;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAccessPointResponse> PriteTia.Communication.AccessControl.PACSPort.GetAccessPointAsync(PriteTia.Communication.AccessControl.GetAccessPointRequest request)
        {
            return base.Channel.GetAccessPointAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAccessPointResponse> GetAccessPointAsync(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetAccessPointRequest inValue = new PriteTia.Communication.AccessControl.GetAccessPointRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAccessPointAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.SetAccessPointResponse PriteTia.Communication.AccessControl.PACSPort.SetAccessPoint(PriteTia.Communication.AccessControl.SetAccessPointRequest request)
        {
            return base.Channel.SetAccessPoint(request);
        }
        
        public string[] SetAccessPoint(PriteTia.Communication.AccessControl.AccessPoint[] AccessPoint)
        {
            PriteTia.Communication.AccessControl.SetAccessPointRequest inValue = new PriteTia.Communication.AccessControl.SetAccessPointRequest();
            inValue.AccessPoint = AccessPoint;
            PriteTia.Communication.AccessControl.SetAccessPointResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).SetAccessPoint(inValue);
            return retVal.Token;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.SetAccessPointResponse> PriteTia.Communication.AccessControl.PACSPort.SetAccessPointAsync(PriteTia.Communication.AccessControl.SetAccessPointRequest request)
        {
            return base.Channel.SetAccessPointAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.SetAccessPointResponse> SetAccessPointAsync(PriteTia.Communication.AccessControl.AccessPoint[] AccessPoint)
        {
            PriteTia.Communication.AccessControl.SetAccessPointRequest inValue = new PriteTia.Communication.AccessControl.SetAccessPointRequest();
            inValue.AccessPoint = AccessPoint;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).SetAccessPointAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.RemoveAccessPointResponse PriteTia.Communication.AccessControl.PACSPort.RemoveAccessPoint(PriteTia.Communication.AccessControl.RemoveAccessPointRequest request)
        {
            return base.Channel.RemoveAccessPoint(request);
        }
        
        public void RemoveAccessPoint(string[] Token)
        {
            PriteTia.Communication.AccessControl.RemoveAccessPointRequest inValue = new PriteTia.Communication.AccessControl.RemoveAccessPointRequest();
            inValue.Token = Token;
            ((PriteTia.Communication.AccessControl.PACSPort)(this)).RemoveAccessPoint(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.RemoveAccessPointResponse> PriteTia.Communication.AccessControl.PACSPort.RemoveAccessPointAsync(PriteTia.Communication.AccessControl.RemoveAccessPointRequest request)
        {
            return base.Channel.RemoveAccessPointAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.RemoveAccessPointResponse> RemoveAccessPointAsync(string[] Token)
        {
            PriteTia.Communication.AccessControl.RemoveAccessPointRequest inValue = new PriteTia.Communication.AccessControl.RemoveAccessPointRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).RemoveAccessPointAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetAreaListResponse PriteTia.Communication.AccessControl.PACSPort.GetAreaList(PriteTia.Communication.AccessControl.GetAreaListRequest request)
        {
            return base.Channel.GetAreaList(request);
        }
        
        public string GetAreaList(int Limit, string StartReference, out PriteTia.Communication.AccessControl.Area[] Area)
        {
            PriteTia.Communication.AccessControl.GetAreaListRequest inValue = new PriteTia.Communication.AccessControl.GetAreaListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            PriteTia.Communication.AccessControl.GetAreaListResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAreaList(inValue);
            Area = retVal.Area;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAreaListResponse> GetAreaListAsync(PriteTia.Communication.AccessControl.GetAreaListRequest request)
        {
            return base.Channel.GetAreaListAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetAreaResponse PriteTia.Communication.AccessControl.PACSPort.GetArea(PriteTia.Communication.AccessControl.GetAreaRequest request)
        {
            return base.Channel.GetArea(request);
        }
        
        public PriteTia.Communication.AccessControl.Area[] GetArea(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetAreaRequest inValue = new PriteTia.Communication.AccessControl.GetAreaRequest();
            inValue.Token = Token;
            PriteTia.Communication.AccessControl.GetAreaResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetArea(inValue);
            return retVal.Area;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAreaResponse> PriteTia.Communication.AccessControl.PACSPort.GetAreaAsync(PriteTia.Communication.AccessControl.GetAreaRequest request)
        {
            return base.Channel.GetAreaAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAreaResponse> GetAreaAsync(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetAreaRequest inValue = new PriteTia.Communication.AccessControl.GetAreaRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAreaAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.SetAreaResponse PriteTia.Communication.AccessControl.PACSPort.SetArea(PriteTia.Communication.AccessControl.SetAreaRequest request)
        {
            return base.Channel.SetArea(request);
        }
        
        public string[] SetArea(PriteTia.Communication.AccessControl.Area[] Area)
        {
            PriteTia.Communication.AccessControl.SetAreaRequest inValue = new PriteTia.Communication.AccessControl.SetAreaRequest();
            inValue.Area = Area;
            PriteTia.Communication.AccessControl.SetAreaResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).SetArea(inValue);
            return retVal.Token;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.SetAreaResponse> PriteTia.Communication.AccessControl.PACSPort.SetAreaAsync(PriteTia.Communication.AccessControl.SetAreaRequest request)
        {
            return base.Channel.SetAreaAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.SetAreaResponse> SetAreaAsync(PriteTia.Communication.AccessControl.Area[] Area)
        {
            PriteTia.Communication.AccessControl.SetAreaRequest inValue = new PriteTia.Communication.AccessControl.SetAreaRequest();
            inValue.Area = Area;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).SetAreaAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.RemoveAreaResponse PriteTia.Communication.AccessControl.PACSPort.RemoveArea(PriteTia.Communication.AccessControl.RemoveAreaRequest request)
        {
            return base.Channel.RemoveArea(request);
        }
        
        public void RemoveArea(string[] Token)
        {
            PriteTia.Communication.AccessControl.RemoveAreaRequest inValue = new PriteTia.Communication.AccessControl.RemoveAreaRequest();
            inValue.Token = Token;
            ((PriteTia.Communication.AccessControl.PACSPort)(this)).RemoveArea(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.RemoveAreaResponse> PriteTia.Communication.AccessControl.PACSPort.RemoveAreaAsync(PriteTia.Communication.AccessControl.RemoveAreaRequest request)
        {
            return base.Channel.RemoveAreaAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.RemoveAreaResponse> RemoveAreaAsync(string[] Token)
        {
            PriteTia.Communication.AccessControl.RemoveAreaRequest inValue = new PriteTia.Communication.AccessControl.RemoveAreaRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).RemoveAreaAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetAccessControllerInfoListResponse PriteTia.Communication.AccessControl.PACSPort.GetAccessControllerInfoList(PriteTia.Communication.AccessControl.GetAccessControllerInfoListRequest request)
        {
            return base.Channel.GetAccessControllerInfoList(request);
        }
        
        public string GetAccessControllerInfoList(int Limit, string StartReference, out PriteTia.Communication.AccessControl.AccessControllerInfo[] AccessControllerInfo)
        {
            PriteTia.Communication.AccessControl.GetAccessControllerInfoListRequest inValue = new PriteTia.Communication.AccessControl.GetAccessControllerInfoListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            PriteTia.Communication.AccessControl.GetAccessControllerInfoListResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAccessControllerInfoList(inValue);
            AccessControllerInfo = retVal.AccessControllerInfo;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAccessControllerInfoListResponse> GetAccessControllerInfoListAsync(PriteTia.Communication.AccessControl.GetAccessControllerInfoListRequest request)
        {
            return base.Channel.GetAccessControllerInfoListAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetAccessControllerInfoResponse PriteTia.Communication.AccessControl.PACSPort.GetAccessControllerInfo(PriteTia.Communication.AccessControl.GetAccessControllerInfoRequest request)
        {
            return base.Channel.GetAccessControllerInfo(request);
        }
        
        public PriteTia.Communication.AccessControl.AccessControllerInfo[] GetAccessControllerInfo(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetAccessControllerInfoRequest inValue = new PriteTia.Communication.AccessControl.GetAccessControllerInfoRequest();
            inValue.Token = Token;
            PriteTia.Communication.AccessControl.GetAccessControllerInfoResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAccessControllerInfo(inValue);
            return retVal.AccessControllerInfo;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAccessControllerInfoResponse> PriteTia.Communication.AccessControl.PACSPort.GetAccessControllerInfoAsync(PriteTia.Communication.AccessControl.GetAccessControllerInfoRequest request)
        {
            return base.Channel.GetAccessControllerInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAccessControllerInfoResponse> GetAccessControllerInfoAsync(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetAccessControllerInfoRequest inValue = new PriteTia.Communication.AccessControl.GetAccessControllerInfoRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAccessControllerInfoAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetAccessControllerListResponse PriteTia.Communication.AccessControl.PACSPort.GetAccessControllerList(PriteTia.Communication.AccessControl.GetAccessControllerListRequest request)
        {
            return base.Channel.GetAccessControllerList(request);
        }
        
        public string GetAccessControllerList(int Limit, string StartReference, out PriteTia.Communication.AccessControl.AccessController[] AccessController)
        {
            PriteTia.Communication.AccessControl.GetAccessControllerListRequest inValue = new PriteTia.Communication.AccessControl.GetAccessControllerListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            PriteTia.Communication.AccessControl.GetAccessControllerListResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAccessControllerList(inValue);
            AccessController = retVal.AccessController;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAccessControllerListResponse> GetAccessControllerListAsync(PriteTia.Communication.AccessControl.GetAccessControllerListRequest request)
        {
            return base.Channel.GetAccessControllerListAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetAccessControllerResponse PriteTia.Communication.AccessControl.PACSPort.GetAccessController(PriteTia.Communication.AccessControl.GetAccessControllerRequest request)
        {
            return base.Channel.GetAccessController(request);
        }
        
        public PriteTia.Communication.AccessControl.AccessController[] GetAccessController(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetAccessControllerRequest inValue = new PriteTia.Communication.AccessControl.GetAccessControllerRequest();
            inValue.Token = Token;
            PriteTia.Communication.AccessControl.GetAccessControllerResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAccessController(inValue);
            return retVal.AccessController;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAccessControllerResponse> PriteTia.Communication.AccessControl.PACSPort.GetAccessControllerAsync(PriteTia.Communication.AccessControl.GetAccessControllerRequest request)
        {
            return base.Channel.GetAccessControllerAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAccessControllerResponse> GetAccessControllerAsync(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetAccessControllerRequest inValue = new PriteTia.Communication.AccessControl.GetAccessControllerRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAccessControllerAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.SetAccessControllerResponse PriteTia.Communication.AccessControl.PACSPort.SetAccessController(PriteTia.Communication.AccessControl.SetAccessControllerRequest request)
        {
            return base.Channel.SetAccessController(request);
        }
        
        public string[] SetAccessController(PriteTia.Communication.AccessControl.AccessController[] AccessController)
        {
            PriteTia.Communication.AccessControl.SetAccessControllerRequest inValue = new PriteTia.Communication.AccessControl.SetAccessControllerRequest();
            inValue.AccessController = AccessController;
            PriteTia.Communication.AccessControl.SetAccessControllerResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).SetAccessController(inValue);
            return retVal.Token;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.SetAccessControllerResponse> PriteTia.Communication.AccessControl.PACSPort.SetAccessControllerAsync(PriteTia.Communication.AccessControl.SetAccessControllerRequest request)
        {
            return base.Channel.SetAccessControllerAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.SetAccessControllerResponse> SetAccessControllerAsync(PriteTia.Communication.AccessControl.AccessController[] AccessController)
        {
            PriteTia.Communication.AccessControl.SetAccessControllerRequest inValue = new PriteTia.Communication.AccessControl.SetAccessControllerRequest();
            inValue.AccessController = AccessController;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).SetAccessControllerAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.RemoveAccessControllerResponse PriteTia.Communication.AccessControl.PACSPort.RemoveAccessController(PriteTia.Communication.AccessControl.RemoveAccessControllerRequest request)
        {
            return base.Channel.RemoveAccessController(request);
        }
        
        public void RemoveAccessController(string[] Token)
        {
            PriteTia.Communication.AccessControl.RemoveAccessControllerRequest inValue = new PriteTia.Communication.AccessControl.RemoveAccessControllerRequest();
            inValue.Token = Token;
            ((PriteTia.Communication.AccessControl.PACSPort)(this)).RemoveAccessController(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.RemoveAccessControllerResponse> PriteTia.Communication.AccessControl.PACSPort.RemoveAccessControllerAsync(PriteTia.Communication.AccessControl.RemoveAccessControllerRequest request)
        {
            return base.Channel.RemoveAccessControllerAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.RemoveAccessControllerResponse> RemoveAccessControllerAsync(string[] Token)
        {
            PriteTia.Communication.AccessControl.RemoveAccessControllerRequest inValue = new PriteTia.Communication.AccessControl.RemoveAccessControllerRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).RemoveAccessControllerAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetStandardAttributeListResponse PriteTia.Communication.AccessControl.PACSPort.GetStandardAttributeList(PriteTia.Communication.AccessControl.GetStandardAttributeListRequest request)
        {
            return base.Channel.GetStandardAttributeList(request);
        }
        
        public PriteTia.Communication.AccessControl.Attribute[] GetStandardAttributeList()
        {
            PriteTia.Communication.AccessControl.GetStandardAttributeListRequest inValue = new PriteTia.Communication.AccessControl.GetStandardAttributeListRequest();
            PriteTia.Communication.AccessControl.GetStandardAttributeListResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetStandardAttributeList(inValue);
            return retVal.Attribute;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetStandardAttributeListResponse> PriteTia.Communication.AccessControl.PACSPort.GetStandardAttributeListAsync(PriteTia.Communication.AccessControl.GetStandardAttributeListRequest request)
        {
            return base.Channel.GetStandardAttributeListAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetStandardAttributeListResponse> GetStandardAttributeListAsync()
        {
            PriteTia.Communication.AccessControl.GetStandardAttributeListRequest inValue = new PriteTia.Communication.AccessControl.GetStandardAttributeListRequest();
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetStandardAttributeListAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetVendorAttributeListResponse PriteTia.Communication.AccessControl.PACSPort.GetVendorAttributeList(PriteTia.Communication.AccessControl.GetVendorAttributeListRequest request)
        {
            return base.Channel.GetVendorAttributeList(request);
        }
        
        public PriteTia.Communication.AccessControl.Attribute[] GetVendorAttributeList()
        {
            PriteTia.Communication.AccessControl.GetVendorAttributeListRequest inValue = new PriteTia.Communication.AccessControl.GetVendorAttributeListRequest();
            PriteTia.Communication.AccessControl.GetVendorAttributeListResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetVendorAttributeList(inValue);
            return retVal.Attribute;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetVendorAttributeListResponse> PriteTia.Communication.AccessControl.PACSPort.GetVendorAttributeListAsync(PriteTia.Communication.AccessControl.GetVendorAttributeListRequest request)
        {
            return base.Channel.GetVendorAttributeListAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetVendorAttributeListResponse> GetVendorAttributeListAsync()
        {
            PriteTia.Communication.AccessControl.GetVendorAttributeListRequest inValue = new PriteTia.Communication.AccessControl.GetVendorAttributeListRequest();
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetVendorAttributeListAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.VerifyRequestResponse PriteTia.Communication.AccessControl.PACSPort.VerifyRequest(PriteTia.Communication.AccessControl.VerifyRequestRequest request)
        {
            return base.Channel.VerifyRequest(request);
        }
        
        public bool VerifyRequest(string Token, PriteTia.Communication.AccessControl.IdData[] IdData, string SourceToken, string TargetToken, string Action, PriteTia.Communication.AccessControl.NameValue[] Environment, out string Reason)
        {
            PriteTia.Communication.AccessControl.VerifyRequestRequest inValue = new PriteTia.Communication.AccessControl.VerifyRequestRequest();
            inValue.Token = Token;
            inValue.IdData = IdData;
            inValue.SourceToken = SourceToken;
            inValue.TargetToken = TargetToken;
            inValue.Action = Action;
            inValue.Environment = Environment;
            PriteTia.Communication.AccessControl.VerifyRequestResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).VerifyRequest(inValue);
            Reason = retVal.Reason;
            return retVal.AccessGranted;
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.VerifyRequestResponse> VerifyRequestAsync(PriteTia.Communication.AccessControl.VerifyRequestRequest request)
        {
            return base.Channel.VerifyRequestAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.RequestAccessResponse PriteTia.Communication.AccessControl.PACSPort.RequestAccess(PriteTia.Communication.AccessControl.RequestAccessRequest request)
        {
            return base.Channel.RequestAccess(request);
        }
        
        public bool RequestAccess(string Token, PriteTia.Communication.AccessControl.IdData[] IdData, string SourceToken, string TargetToken, string Action, PriteTia.Communication.AccessControl.NameValue[] Environment, out string Reason)
        {
            PriteTia.Communication.AccessControl.RequestAccessRequest inValue = new PriteTia.Communication.AccessControl.RequestAccessRequest();
            inValue.Token = Token;
            inValue.IdData = IdData;
            inValue.SourceToken = SourceToken;
            inValue.TargetToken = TargetToken;
            inValue.Action = Action;
            inValue.Environment = Environment;
            PriteTia.Communication.AccessControl.RequestAccessResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).RequestAccess(inValue);
            Reason = retVal.Reason;
            return retVal.AccessGranted;
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.RequestAccessResponse> RequestAccessAsync(PriteTia.Communication.AccessControl.RequestAccessRequest request)
        {
            return base.Channel.RequestAccessAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetCredentialInfoListResponse PriteTia.Communication.AccessControl.PACSPort.GetCredentialInfoList(PriteTia.Communication.AccessControl.GetCredentialInfoListRequest request)
        {
            return base.Channel.GetCredentialInfoList(request);
        }
        
        public string GetCredentialInfoList(int Limit, string StartReference, out PriteTia.Communication.AccessControl.CredentialInfo[] CredentialInfo)
        {
            PriteTia.Communication.AccessControl.GetCredentialInfoListRequest inValue = new PriteTia.Communication.AccessControl.GetCredentialInfoListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            PriteTia.Communication.AccessControl.GetCredentialInfoListResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetCredentialInfoList(inValue);
            CredentialInfo = retVal.CredentialInfo;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetCredentialInfoListResponse> GetCredentialInfoListAsync(PriteTia.Communication.AccessControl.GetCredentialInfoListRequest request)
        {
            return base.Channel.GetCredentialInfoListAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetCredentialInfoResponse PriteTia.Communication.AccessControl.PACSPort.GetCredentialInfo(PriteTia.Communication.AccessControl.GetCredentialInfoRequest request)
        {
            return base.Channel.GetCredentialInfo(request);
        }
        
        public PriteTia.Communication.AccessControl.CredentialInfo[] GetCredentialInfo(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetCredentialInfoRequest inValue = new PriteTia.Communication.AccessControl.GetCredentialInfoRequest();
            inValue.Token = Token;
            PriteTia.Communication.AccessControl.GetCredentialInfoResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetCredentialInfo(inValue);
            return retVal.CredentialInfo;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetCredentialInfoResponse> PriteTia.Communication.AccessControl.PACSPort.GetCredentialInfoAsync(PriteTia.Communication.AccessControl.GetCredentialInfoRequest request)
        {
            return base.Channel.GetCredentialInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetCredentialInfoResponse> GetCredentialInfoAsync(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetCredentialInfoRequest inValue = new PriteTia.Communication.AccessControl.GetCredentialInfoRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetCredentialInfoAsync(inValue);
        }
        
        public void EnableCredential(string Token)
        {
            base.Channel.EnableCredential(Token);
        }
        
        public System.Threading.Tasks.Task EnableCredentialAsync(string Token)
        {
            return base.Channel.EnableCredentialAsync(Token);
        }
        
        public void DisableCredential(string Token, PriteTia.Communication.AccessControl.CredentialStatusEnum Status)
        {
            base.Channel.DisableCredential(Token, Status);
        }
        
        public System.Threading.Tasks.Task DisableCredentialAsync(string Token, PriteTia.Communication.AccessControl.CredentialStatusEnum Status)
        {
            return base.Channel.DisableCredentialAsync(Token, Status);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetCredentialListResponse PriteTia.Communication.AccessControl.PACSPort.GetCredentialList(PriteTia.Communication.AccessControl.GetCredentialListRequest request)
        {
            return base.Channel.GetCredentialList(request);
        }
        
        public string GetCredentialList(int Limit, string StartReference, out PriteTia.Communication.AccessControl.Credential[] Credential)
        {
            PriteTia.Communication.AccessControl.GetCredentialListRequest inValue = new PriteTia.Communication.AccessControl.GetCredentialListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            PriteTia.Communication.AccessControl.GetCredentialListResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetCredentialList(inValue);
            Credential = retVal.Credential;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetCredentialListResponse> GetCredentialListAsync(PriteTia.Communication.AccessControl.GetCredentialListRequest request)
        {
            return base.Channel.GetCredentialListAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetCredentialResponse PriteTia.Communication.AccessControl.PACSPort.GetCredential(PriteTia.Communication.AccessControl.GetCredentialRequest request)
        {
            return base.Channel.GetCredential(request);
        }
        
        public PriteTia.Communication.AccessControl.Credential[] GetCredential(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetCredentialRequest inValue = new PriteTia.Communication.AccessControl.GetCredentialRequest();
            inValue.Token = Token;
            PriteTia.Communication.AccessControl.GetCredentialResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetCredential(inValue);
            return retVal.Credential;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetCredentialResponse> PriteTia.Communication.AccessControl.PACSPort.GetCredentialAsync(PriteTia.Communication.AccessControl.GetCredentialRequest request)
        {
            return base.Channel.GetCredentialAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetCredentialResponse> GetCredentialAsync(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetCredentialRequest inValue = new PriteTia.Communication.AccessControl.GetCredentialRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetCredentialAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.SetCredentialResponse PriteTia.Communication.AccessControl.PACSPort.SetCredential(PriteTia.Communication.AccessControl.SetCredentialRequest request)
        {
            return base.Channel.SetCredential(request);
        }
        
        public string[] SetCredential(PriteTia.Communication.AccessControl.Credential[] Credential)
        {
            PriteTia.Communication.AccessControl.SetCredentialRequest inValue = new PriteTia.Communication.AccessControl.SetCredentialRequest();
            inValue.Credential = Credential;
            PriteTia.Communication.AccessControl.SetCredentialResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).SetCredential(inValue);
            return retVal.Token;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.SetCredentialResponse> PriteTia.Communication.AccessControl.PACSPort.SetCredentialAsync(PriteTia.Communication.AccessControl.SetCredentialRequest request)
        {
            return base.Channel.SetCredentialAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.SetCredentialResponse> SetCredentialAsync(PriteTia.Communication.AccessControl.Credential[] Credential)
        {
            PriteTia.Communication.AccessControl.SetCredentialRequest inValue = new PriteTia.Communication.AccessControl.SetCredentialRequest();
            inValue.Credential = Credential;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).SetCredentialAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.RemoveCredentialResponse PriteTia.Communication.AccessControl.PACSPort.RemoveCredential(PriteTia.Communication.AccessControl.RemoveCredentialRequest request)
        {
            return base.Channel.RemoveCredential(request);
        }
        
        public void RemoveCredential(string[] Token)
        {
            PriteTia.Communication.AccessControl.RemoveCredentialRequest inValue = new PriteTia.Communication.AccessControl.RemoveCredentialRequest();
            inValue.Token = Token;
            ((PriteTia.Communication.AccessControl.PACSPort)(this)).RemoveCredential(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.RemoveCredentialResponse> PriteTia.Communication.AccessControl.PACSPort.RemoveCredentialAsync(PriteTia.Communication.AccessControl.RemoveCredentialRequest request)
        {
            return base.Channel.RemoveCredentialAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.RemoveCredentialResponse> RemoveCredentialAsync(string[] Token)
        {
            PriteTia.Communication.AccessControl.RemoveCredentialRequest inValue = new PriteTia.Communication.AccessControl.RemoveCredentialRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).RemoveCredentialAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetAccessProfileInfoListResponse PriteTia.Communication.AccessControl.PACSPort.GetAccessProfileInfoList(PriteTia.Communication.AccessControl.GetAccessProfileInfoListRequest request)
        {
            return base.Channel.GetAccessProfileInfoList(request);
        }
        
        public string GetAccessProfileInfoList(int Limit, string StartReference, out PriteTia.Communication.AccessControl.AccessProfileInfo[] AccessProfileInfo)
        {
            PriteTia.Communication.AccessControl.GetAccessProfileInfoListRequest inValue = new PriteTia.Communication.AccessControl.GetAccessProfileInfoListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            PriteTia.Communication.AccessControl.GetAccessProfileInfoListResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAccessProfileInfoList(inValue);
            AccessProfileInfo = retVal.AccessProfileInfo;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAccessProfileInfoListResponse> GetAccessProfileInfoListAsync(PriteTia.Communication.AccessControl.GetAccessProfileInfoListRequest request)
        {
            return base.Channel.GetAccessProfileInfoListAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetAccessProfileInfoResponse PriteTia.Communication.AccessControl.PACSPort.GetAccessProfileInfo(PriteTia.Communication.AccessControl.GetAccessProfileInfoRequest request)
        {
            return base.Channel.GetAccessProfileInfo(request);
        }
        
        public PriteTia.Communication.AccessControl.AccessProfileInfo[] GetAccessProfileInfo(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetAccessProfileInfoRequest inValue = new PriteTia.Communication.AccessControl.GetAccessProfileInfoRequest();
            inValue.Token = Token;
            PriteTia.Communication.AccessControl.GetAccessProfileInfoResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAccessProfileInfo(inValue);
            return retVal.AccessProfileInfo;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAccessProfileInfoResponse> PriteTia.Communication.AccessControl.PACSPort.GetAccessProfileInfoAsync(PriteTia.Communication.AccessControl.GetAccessProfileInfoRequest request)
        {
            return base.Channel.GetAccessProfileInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAccessProfileInfoResponse> GetAccessProfileInfoAsync(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetAccessProfileInfoRequest inValue = new PriteTia.Communication.AccessControl.GetAccessProfileInfoRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAccessProfileInfoAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetAccessProfileListResponse PriteTia.Communication.AccessControl.PACSPort.GetAccessProfileList(PriteTia.Communication.AccessControl.GetAccessProfileListRequest request)
        {
            return base.Channel.GetAccessProfileList(request);
        }
        
        public string GetAccessProfileList(int Limit, string StartReference, out PriteTia.Communication.AccessControl.AccessProfile[] AccessProfile)
        {
            PriteTia.Communication.AccessControl.GetAccessProfileListRequest inValue = new PriteTia.Communication.AccessControl.GetAccessProfileListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            PriteTia.Communication.AccessControl.GetAccessProfileListResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAccessProfileList(inValue);
            AccessProfile = retVal.AccessProfile;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAccessProfileListResponse> GetAccessProfileListAsync(PriteTia.Communication.AccessControl.GetAccessProfileListRequest request)
        {
            return base.Channel.GetAccessProfileListAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetAccessProfileResponse PriteTia.Communication.AccessControl.PACSPort.GetAccessProfile(PriteTia.Communication.AccessControl.GetAccessProfileRequest request)
        {
            return base.Channel.GetAccessProfile(request);
        }
        
        public PriteTia.Communication.AccessControl.AccessProfile[] GetAccessProfile(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetAccessProfileRequest inValue = new PriteTia.Communication.AccessControl.GetAccessProfileRequest();
            inValue.Token = Token;
            PriteTia.Communication.AccessControl.GetAccessProfileResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAccessProfile(inValue);
            return retVal.AccessProfile;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAccessProfileResponse> PriteTia.Communication.AccessControl.PACSPort.GetAccessProfileAsync(PriteTia.Communication.AccessControl.GetAccessProfileRequest request)
        {
            return base.Channel.GetAccessProfileAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAccessProfileResponse> GetAccessProfileAsync(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetAccessProfileRequest inValue = new PriteTia.Communication.AccessControl.GetAccessProfileRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAccessProfileAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.SetAccessProfileResponse PriteTia.Communication.AccessControl.PACSPort.SetAccessProfile(PriteTia.Communication.AccessControl.SetAccessProfileRequest request)
        {
            return base.Channel.SetAccessProfile(request);
        }
        
        public string[] SetAccessProfile(PriteTia.Communication.AccessControl.AccessProfile[] AccessProfile)
        {
            PriteTia.Communication.AccessControl.SetAccessProfileRequest inValue = new PriteTia.Communication.AccessControl.SetAccessProfileRequest();
            inValue.AccessProfile = AccessProfile;
            PriteTia.Communication.AccessControl.SetAccessProfileResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).SetAccessProfile(inValue);
            return retVal.Token;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.SetAccessProfileResponse> PriteTia.Communication.AccessControl.PACSPort.SetAccessProfileAsync(PriteTia.Communication.AccessControl.SetAccessProfileRequest request)
        {
            return base.Channel.SetAccessProfileAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.SetAccessProfileResponse> SetAccessProfileAsync(PriteTia.Communication.AccessControl.AccessProfile[] AccessProfile)
        {
            PriteTia.Communication.AccessControl.SetAccessProfileRequest inValue = new PriteTia.Communication.AccessControl.SetAccessProfileRequest();
            inValue.AccessProfile = AccessProfile;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).SetAccessProfileAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.RemoveAccessProfileResponse PriteTia.Communication.AccessControl.PACSPort.RemoveAccessProfile(PriteTia.Communication.AccessControl.RemoveAccessProfileRequest request)
        {
            return base.Channel.RemoveAccessProfile(request);
        }
        
        public void RemoveAccessProfile(string[] Token)
        {
            PriteTia.Communication.AccessControl.RemoveAccessProfileRequest inValue = new PriteTia.Communication.AccessControl.RemoveAccessProfileRequest();
            inValue.Token = Token;
            ((PriteTia.Communication.AccessControl.PACSPort)(this)).RemoveAccessProfile(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.RemoveAccessProfileResponse> PriteTia.Communication.AccessControl.PACSPort.RemoveAccessProfileAsync(PriteTia.Communication.AccessControl.RemoveAccessProfileRequest request)
        {
            return base.Channel.RemoveAccessProfileAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.RemoveAccessProfileResponse> RemoveAccessProfileAsync(string[] Token)
        {
            PriteTia.Communication.AccessControl.RemoveAccessProfileRequest inValue = new PriteTia.Communication.AccessControl.RemoveAccessProfileRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).RemoveAccessProfileAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetAuthenticationProfileInfoListResponse PriteTia.Communication.AccessControl.PACSPort.GetAuthenticationProfileInfoList(PriteTia.Communication.AccessControl.GetAuthenticationProfileInfoListRequest request)
        {
            return base.Channel.GetAuthenticationProfileInfoList(request);
        }
        
        public string GetAuthenticationProfileInfoList(int Limit, string StartReference, out PriteTia.Communication.AccessControl.AuthenticationProfileInfo[] AuthenticationProfileInfo)
        {
            PriteTia.Communication.AccessControl.GetAuthenticationProfileInfoListRequest inValue = new PriteTia.Communication.AccessControl.GetAuthenticationProfileInfoListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            PriteTia.Communication.AccessControl.GetAuthenticationProfileInfoListResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAuthenticationProfileInfoList(inValue);
            AuthenticationProfileInfo = retVal.AuthenticationProfileInfo;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAuthenticationProfileInfoListResponse> GetAuthenticationProfileInfoListAsync(PriteTia.Communication.AccessControl.GetAuthenticationProfileInfoListRequest request)
        {
            return base.Channel.GetAuthenticationProfileInfoListAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetAuthenticationProfileInfoResponse PriteTia.Communication.AccessControl.PACSPort.GetAuthenticationProfileInfo(PriteTia.Communication.AccessControl.GetAuthenticationProfileInfoRequest request)
        {
            return base.Channel.GetAuthenticationProfileInfo(request);
        }
        
        public PriteTia.Communication.AccessControl.AuthenticationProfileInfo[] GetAuthenticationProfileInfo(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetAuthenticationProfileInfoRequest inValue = new PriteTia.Communication.AccessControl.GetAuthenticationProfileInfoRequest();
            inValue.Token = Token;
            PriteTia.Communication.AccessControl.GetAuthenticationProfileInfoResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAuthenticationProfileInfo(inValue);
            return retVal.AuthenticationProfileInfo;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAuthenticationProfileInfoResponse> PriteTia.Communication.AccessControl.PACSPort.GetAuthenticationProfileInfoAsync(PriteTia.Communication.AccessControl.GetAuthenticationProfileInfoRequest request)
        {
            return base.Channel.GetAuthenticationProfileInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAuthenticationProfileInfoResponse> GetAuthenticationProfileInfoAsync(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetAuthenticationProfileInfoRequest inValue = new PriteTia.Communication.AccessControl.GetAuthenticationProfileInfoRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAuthenticationProfileInfoAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetAuthenticationProfileListResponse PriteTia.Communication.AccessControl.PACSPort.GetAuthenticationProfileList(PriteTia.Communication.AccessControl.GetAuthenticationProfileListRequest request)
        {
            return base.Channel.GetAuthenticationProfileList(request);
        }
        
        public string GetAuthenticationProfileList(int Limit, string StartReference, out PriteTia.Communication.AccessControl.AuthenticationProfile[] AuthenticationProfile)
        {
            PriteTia.Communication.AccessControl.GetAuthenticationProfileListRequest inValue = new PriteTia.Communication.AccessControl.GetAuthenticationProfileListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            PriteTia.Communication.AccessControl.GetAuthenticationProfileListResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAuthenticationProfileList(inValue);
            AuthenticationProfile = retVal.AuthenticationProfile;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAuthenticationProfileListResponse> GetAuthenticationProfileListAsync(PriteTia.Communication.AccessControl.GetAuthenticationProfileListRequest request)
        {
            return base.Channel.GetAuthenticationProfileListAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetAuthenticationProfileResponse PriteTia.Communication.AccessControl.PACSPort.GetAuthenticationProfile(PriteTia.Communication.AccessControl.GetAuthenticationProfileRequest request)
        {
            return base.Channel.GetAuthenticationProfile(request);
        }
        
        public PriteTia.Communication.AccessControl.AuthenticationProfile[] GetAuthenticationProfile(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetAuthenticationProfileRequest inValue = new PriteTia.Communication.AccessControl.GetAuthenticationProfileRequest();
            inValue.Token = Token;
            PriteTia.Communication.AccessControl.GetAuthenticationProfileResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAuthenticationProfile(inValue);
            return retVal.AuthenticationProfile;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAuthenticationProfileResponse> PriteTia.Communication.AccessControl.PACSPort.GetAuthenticationProfileAsync(PriteTia.Communication.AccessControl.GetAuthenticationProfileRequest request)
        {
            return base.Channel.GetAuthenticationProfileAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetAuthenticationProfileResponse> GetAuthenticationProfileAsync(string[] Token)
        {
            PriteTia.Communication.AccessControl.GetAuthenticationProfileRequest inValue = new PriteTia.Communication.AccessControl.GetAuthenticationProfileRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetAuthenticationProfileAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.SetAuthenticationProfileResponse PriteTia.Communication.AccessControl.PACSPort.SetAuthenticationProfile(PriteTia.Communication.AccessControl.SetAuthenticationProfileRequest request)
        {
            return base.Channel.SetAuthenticationProfile(request);
        }
        
        public string[] SetAuthenticationProfile(PriteTia.Communication.AccessControl.AuthenticationProfile[] AuthenticationProfile)
        {
            PriteTia.Communication.AccessControl.SetAuthenticationProfileRequest inValue = new PriteTia.Communication.AccessControl.SetAuthenticationProfileRequest();
            inValue.AuthenticationProfile = AuthenticationProfile;
            PriteTia.Communication.AccessControl.SetAuthenticationProfileResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).SetAuthenticationProfile(inValue);
            return retVal.Token;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.SetAuthenticationProfileResponse> PriteTia.Communication.AccessControl.PACSPort.SetAuthenticationProfileAsync(PriteTia.Communication.AccessControl.SetAuthenticationProfileRequest request)
        {
            return base.Channel.SetAuthenticationProfileAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.SetAuthenticationProfileResponse> SetAuthenticationProfileAsync(PriteTia.Communication.AccessControl.AuthenticationProfile[] AuthenticationProfile)
        {
            PriteTia.Communication.AccessControl.SetAuthenticationProfileRequest inValue = new PriteTia.Communication.AccessControl.SetAuthenticationProfileRequest();
            inValue.AuthenticationProfile = AuthenticationProfile;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).SetAuthenticationProfileAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.RemoveAuthenticationProfileResponse PriteTia.Communication.AccessControl.PACSPort.RemoveAuthenticationProfile(PriteTia.Communication.AccessControl.RemoveAuthenticationProfileRequest request)
        {
            return base.Channel.RemoveAuthenticationProfile(request);
        }
        
        public void RemoveAuthenticationProfile(string[] Token)
        {
            PriteTia.Communication.AccessControl.RemoveAuthenticationProfileRequest inValue = new PriteTia.Communication.AccessControl.RemoveAuthenticationProfileRequest();
            inValue.Token = Token;
            ((PriteTia.Communication.AccessControl.PACSPort)(this)).RemoveAuthenticationProfile(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.RemoveAuthenticationProfileResponse> PriteTia.Communication.AccessControl.PACSPort.RemoveAuthenticationProfileAsync(PriteTia.Communication.AccessControl.RemoveAuthenticationProfileRequest request)
        {
            return base.Channel.RemoveAuthenticationProfileAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.RemoveAuthenticationProfileResponse> RemoveAuthenticationProfileAsync(string[] Token)
        {
            PriteTia.Communication.AccessControl.RemoveAuthenticationProfileRequest inValue = new PriteTia.Communication.AccessControl.RemoveAuthenticationProfileRequest();
            inValue.Token = Token;
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).RemoveAuthenticationProfileAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetIdMatchOperatorsResponse PriteTia.Communication.AccessControl.PACSPort.GetIdMatchOperators(PriteTia.Communication.AccessControl.GetIdMatchOperatorsRequest request)
        {
            return base.Channel.GetIdMatchOperators(request);
        }
        
        public PriteTia.Communication.AccessControl.IdMatchOperator[] GetIdMatchOperators()
        {
            PriteTia.Communication.AccessControl.GetIdMatchOperatorsRequest inValue = new PriteTia.Communication.AccessControl.GetIdMatchOperatorsRequest();
            PriteTia.Communication.AccessControl.GetIdMatchOperatorsResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetIdMatchOperators(inValue);
            return retVal.IdMatchOperator;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetIdMatchOperatorsResponse> PriteTia.Communication.AccessControl.PACSPort.GetIdMatchOperatorsAsync(PriteTia.Communication.AccessControl.GetIdMatchOperatorsRequest request)
        {
            return base.Channel.GetIdMatchOperatorsAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetIdMatchOperatorsResponse> GetIdMatchOperatorsAsync()
        {
            PriteTia.Communication.AccessControl.GetIdMatchOperatorsRequest inValue = new PriteTia.Communication.AccessControl.GetIdMatchOperatorsRequest();
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetIdMatchOperatorsAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PriteTia.Communication.AccessControl.GetRuleOperatorsResponse PriteTia.Communication.AccessControl.PACSPort.GetRuleOperators(PriteTia.Communication.AccessControl.GetRuleOperatorsRequest request)
        {
            return base.Channel.GetRuleOperators(request);
        }
        
        public PriteTia.Communication.AccessControl.RuleOperator[] GetRuleOperators()
        {
            PriteTia.Communication.AccessControl.GetRuleOperatorsRequest inValue = new PriteTia.Communication.AccessControl.GetRuleOperatorsRequest();
            PriteTia.Communication.AccessControl.GetRuleOperatorsResponse retVal = ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetRuleOperators(inValue);
            return retVal.RuleOperator;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetRuleOperatorsResponse> PriteTia.Communication.AccessControl.PACSPort.GetRuleOperatorsAsync(PriteTia.Communication.AccessControl.GetRuleOperatorsRequest request)
        {
            return base.Channel.GetRuleOperatorsAsync(request);
        }
        
        public System.Threading.Tasks.Task<PriteTia.Communication.AccessControl.GetRuleOperatorsResponse> GetRuleOperatorsAsync()
        {
            PriteTia.Communication.AccessControl.GetRuleOperatorsRequest inValue = new PriteTia.Communication.AccessControl.GetRuleOperatorsRequest();
            return ((PriteTia.Communication.AccessControl.PACSPort)(this)).GetRuleOperatorsAsync(inValue);
        }
    }
}
