using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PriteTia.Communication.IdPoint
{
    [MessageContract(WrapperName = "GetIdPoint", WrapperNamespace = "http://www.onvif.org/ver10/idpoint/wsdl", IsWrapped = true)]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class GetIdPointRequest
    {
        [XmlElement("Token")]
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/idpoint/wsdl", Order = 0)]
        public string[] Token;

        public GetIdPointRequest()
        {
        }

        public GetIdPointRequest(string[] Token)
        {
            this.Token = Token;
        }
    }

    [MessageContract(WrapperName = "GetIdPointResponse", WrapperNamespace = "http://www.onvif.org/ver10/idpoint/wsdl", IsWrapped = true)]
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class GetIdPointResponse
    {
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/idpoint/wsdl", Order = 0)]
        [XmlElement("IdPoint")]
        public IdPoint[] IdPoint;

        public GetIdPointResponse()
        {
        }

        public GetIdPointResponse(IdPoint[] IdPoint)
        {
            this.IdPoint = IdPoint;
        }
    }

    [MessageContract(WrapperName = "SetIdPoint", WrapperNamespace = "http://www.onvif.org/ver10/idpoint/wsdl", IsWrapped = true)]
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class SetIdPointRequest
    {
        [XmlElement("IdPoint")]
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/idpoint/wsdl", Order = 0)]
        public IdPoint[] IdPoint;

        public SetIdPointRequest()
        {
        }

        public SetIdPointRequest(IdPoint[] IdPoint)
        {
            this.IdPoint = IdPoint;
        }
    }

    [MessageContract(WrapperName = "SetIdPointResponse", WrapperNamespace = "http://www.onvif.org/ver10/idpoint/wsdl", IsWrapped = true)]
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class SetIdPointResponse
    {
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/idpoint/wsdl", Order = 0)]
        [XmlElement("Token")]
        public string[] Token;

        public SetIdPointResponse()
        {
        }

        public SetIdPointResponse(string[] Token)
        {
            this.Token = Token;
        }
    }

    [MessageContract(WrapperName = "RemoveIdPoint", WrapperNamespace = "http://www.onvif.org/ver10/idpoint/wsdl", IsWrapped = true)]
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class RemoveIdPointRequest
    {
        [XmlElement("Token")]
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/idpoint/wsdl", Order = 0)]
        public string[] Token;

        public RemoveIdPointRequest()
        {
        }

        public RemoveIdPointRequest(string[] Token)
        {
            this.Token = Token;
        }
    }

    [MessageContract(WrapperName = "RemoveIdPointResponse", WrapperNamespace = "http://www.onvif.org/ver10/idpoint/wsdl", IsWrapped = true)]
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class RemoveIdPointResponse
    {
        public RemoveIdPointResponse()
        {
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class IdPointPortClient : ClientBase<IdPointPort>, IdPointPort
    {
        public IdPointPortClient()
        {
        }

        public IdPointPortClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public IdPointPortClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public IdPointPortClient(string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public IdPointPortClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public ServiceCapabilities GetServiceCapabilities()
        {
            return base.Channel.GetServiceCapabilities();
        }

        public Task<ServiceCapabilities> GetServiceCapabilitiesAsync()
        {
            return base.Channel.GetServiceCapabilitiesAsync();
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetIdPointInfoListResponse PriteTia.Communication.IdPoint.IdPointPort.GetIdPointInfoList(GetIdPointInfoListRequest request)
        {
            return base.Channel.GetIdPointInfoList(request);
        }

        public string GetIdPointInfoList(int Limit, string StartReference, out IdPointInfo[] IdPointInfo)
        {
            GetIdPointInfoListRequest inValue = new GetIdPointInfoListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            GetIdPointInfoListResponse retVal = ((IdPointPort)(this)).GetIdPointInfoList(inValue);
            IdPointInfo = retVal.IdPointInfo;
            return retVal.NextStartReference;
        }

        public Task<GetIdPointInfoListResponse> GetIdPointInfoListAsync(GetIdPointInfoListRequest request)
        {
            return base.Channel.GetIdPointInfoListAsync(request);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetIdPointInfoResponse PriteTia.Communication.IdPoint.IdPointPort.GetIdPointInfo(GetIdPointInfoRequest request)
        {
            return base.Channel.GetIdPointInfo(request);
        }

        public IdPointInfo[] GetIdPointInfo(string[] Token)
        {
            GetIdPointInfoRequest inValue = new GetIdPointInfoRequest();
            inValue.Token = Token;
            GetIdPointInfoResponse retVal = ((IdPointPort)(this)).GetIdPointInfo(inValue);
            return retVal.IdPointInfo;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<GetIdPointInfoResponse> PriteTia.Communication.IdPoint.IdPointPort.GetIdPointInfoAsync(GetIdPointInfoRequest request)
        {
            return base.Channel.GetIdPointInfoAsync(request);
        }

        public Task<GetIdPointInfoResponse> GetIdPointInfoAsync(string[] Token)
        {
            GetIdPointInfoRequest inValue = new GetIdPointInfoRequest();
            inValue.Token = Token;
            return ((IdPointPort)(this)).GetIdPointInfoAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetIdPointListResponse PriteTia.Communication.IdPoint.IdPointPort.GetIdPointList(GetIdPointListRequest request)
        {
            return base.Channel.GetIdPointList(request);
        }

        public string GetIdPointList(int Limit, string StartReference, out IdPoint[] IdPoint)
        {
            GetIdPointListRequest inValue = new GetIdPointListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            GetIdPointListResponse retVal = ((IdPointPort)(this)).GetIdPointList(inValue);
            IdPoint = retVal.IdPoint;
            return retVal.NextStartReference;
        }

        public Task<GetIdPointListResponse> GetIdPointListAsync(GetIdPointListRequest request)
        {
            return base.Channel.GetIdPointListAsync(request);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetIdPointResponse PriteTia.Communication.IdPoint.IdPointPort.GetIdPoint(GetIdPointRequest request)
        {
            return base.Channel.GetIdPoint(request);
        }

        public IdPoint[] GetIdPoint(string[] Token)
        {
            GetIdPointRequest inValue = new GetIdPointRequest();
            inValue.Token = Token;
            GetIdPointResponse retVal = ((IdPointPort)(this)).GetIdPoint(inValue);
            return retVal.IdPoint;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<GetIdPointResponse> PriteTia.Communication.IdPoint.IdPointPort.GetIdPointAsync(GetIdPointRequest request)
        {
            return base.Channel.GetIdPointAsync(request);
        }

        public Task<GetIdPointResponse> GetIdPointAsync(string[] Token)
        {
            GetIdPointRequest inValue = new GetIdPointRequest();
            inValue.Token = Token;
            return ((IdPointPort)(this)).GetIdPointAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SetIdPointResponse PriteTia.Communication.IdPoint.IdPointPort.SetIdPoint(SetIdPointRequest request)
        {
            return base.Channel.SetIdPoint(request);
        }

        public string[] SetIdPoint(IdPoint[] IdPoint)
        {
            SetIdPointRequest inValue = new SetIdPointRequest();
            inValue.IdPoint = IdPoint;
            SetIdPointResponse retVal = ((IdPointPort)(this)).SetIdPoint(inValue);
            return retVal.Token;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<SetIdPointResponse> PriteTia.Communication.IdPoint.IdPointPort.SetIdPointAsync(SetIdPointRequest request)
        {
            return base.Channel.SetIdPointAsync(request);
        }

        public Task<SetIdPointResponse> SetIdPointAsync(IdPoint[] IdPoint)
        {
            SetIdPointRequest inValue = new SetIdPointRequest();
            inValue.IdPoint = IdPoint;
            return ((IdPointPort)(this)).SetIdPointAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        RemoveIdPointResponse PriteTia.Communication.IdPoint.IdPointPort.RemoveIdPoint(RemoveIdPointRequest request)
        {
            return base.Channel.RemoveIdPoint(request);
        }

        public void RemoveIdPoint(string[] Token)
        {
            RemoveIdPointRequest inValue = new RemoveIdPointRequest();
            inValue.Token = Token;
            ((IdPointPort)(this)).RemoveIdPoint(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<RemoveIdPointResponse> PriteTia.Communication.IdPoint.IdPointPort.RemoveIdPointAsync(RemoveIdPointRequest request)
        {
            return base.Channel.RemoveIdPointAsync(request);
        }

        public Task<RemoveIdPointResponse> RemoveIdPointAsync(string[] Token)
        {
            RemoveIdPointRequest inValue = new RemoveIdPointRequest();
            inValue.Token = Token;
            return ((IdPointPort)(this)).RemoveIdPointAsync(inValue);
        }

        public IdPointCapabilities GetIdPointCapabilities(string Token)
        {
            return base.Channel.GetIdPointCapabilities(Token);
        }

        public Task<IdPointCapabilities> GetIdPointCapabilitiesAsync(string Token)
        {
            return base.Channel.GetIdPointCapabilitiesAsync(Token);
        }

        public void FeedbackMessage(string Token, IdPointFeedback Profile, string OtherProfile, string Message, BinaryData Graphics, BinaryData Audio)
        {
            base.Channel.FeedbackMessage(Token, Profile, OtherProfile, Message, Graphics, Audio);
        }

        public Task FeedbackMessageAsync(string Token, IdPointFeedback Profile, string OtherProfile, string Message, BinaryData Graphics, BinaryData Audio)
        {
            return base.Channel.FeedbackMessageAsync(Token, Profile, OtherProfile, Message, Graphics, Audio);
        }
    }
}
