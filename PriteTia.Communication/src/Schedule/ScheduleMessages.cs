// ReSharper disable InconsistentNaming

using System.CodeDom.Compiler;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PriteTia.Communication.Schedule
{

    [MessageContract(WrapperName = "GetScheduleInfoList", WrapperNamespace = ScheduleNamespace.Uri, IsWrapped = true)]
    public partial class GetScheduleInfoListRequest
    {
        [MessageBodyMember(Namespace = ScheduleNamespace.Uri, Order = 0)] public int Limit;
        [MessageBodyMember(Namespace = ScheduleNamespace.Uri, Order = 1)] public string StartReference;
        public GetScheduleInfoListRequest() { }
        public GetScheduleInfoListRequest(int Limit, string StartReference)
        {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }

    [MessageContract(WrapperName = "GetScheduleInfoListResponse", WrapperNamespace = ScheduleNamespace.Uri, IsWrapped = true)]
    public partial class GetScheduleInfoListResponse
    {
        [MessageBodyMember(Namespace = ScheduleNamespace.Uri, Order = 0)] public string NextStartReference;
        [MessageBodyMember(Namespace = ScheduleNamespace.Uri, Order = 1)] [XmlElement("ScheduleInfo")] public ScheduleInfo[] ScheduleInfo;
        public GetScheduleInfoListResponse() { }
        public GetScheduleInfoListResponse(string NextStartReference, ScheduleInfo[] ScheduleInfo)
        {
            this.NextStartReference = NextStartReference;
            this.ScheduleInfo = ScheduleInfo;
        }
    }

    [MessageContract(WrapperName = "GetScheduleInfo", WrapperNamespace = ScheduleNamespace.Uri, IsWrapped = true)]
    public partial class GetScheduleInfoRequest
    {
        [MessageBodyMember(Namespace = ScheduleNamespace.Uri, Order = 0)] [XmlElement("Token")] public string[] Token;
        public GetScheduleInfoRequest() { }
        public GetScheduleInfoRequest(string[] Token)
        {
            this.Token = Token;
        }
    }

    [MessageContract(WrapperName = "GetScheduleInfoResponse", WrapperNamespace = ScheduleNamespace.Uri, IsWrapped = true)]
    public partial class GetScheduleInfoResponse
    {
        [MessageBodyMember(Namespace = ScheduleNamespace.Uri, Order = 0)] [XmlElement("ScheduleInfo")] public ScheduleInfo[] ScheduleInfo;
        public GetScheduleInfoResponse() { }
        public GetScheduleInfoResponse(ScheduleInfo[] ScheduleInfo)
        {
            this.ScheduleInfo = ScheduleInfo;
        }
    }

    [MessageContract(WrapperName = "GetScheduleList", WrapperNamespace = ScheduleNamespace.Uri, IsWrapped = true)]
    public partial class GetScheduleListRequest
    {
        [MessageBodyMember(Namespace = ScheduleNamespace.Uri, Order = 0)] public int Limit;
        [MessageBodyMember(Namespace = ScheduleNamespace.Uri, Order = 1)] public string StartReference;
        public GetScheduleListRequest() { }
        public GetScheduleListRequest(int Limit, string StartReference)
        {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }

    [MessageContract(WrapperName = "GetScheduleListResponse", WrapperNamespace = ScheduleNamespace.Uri, IsWrapped = true)]
    public partial class GetScheduleListResponse
    {
        [MessageBodyMember(Namespace = ScheduleNamespace.Uri, Order = 0)] public string NextStartReference;
        [MessageBodyMember(Namespace = ScheduleNamespace.Uri, Order = 1)] [XmlElement("Schedule")] public Schedule[] Schedule;
        public GetScheduleListResponse() { }
        public GetScheduleListResponse(string NextStartReference, Schedule[] Schedule)
        {
            this.NextStartReference = NextStartReference;
            this.Schedule = Schedule;
        }
    }

    [MessageContract(WrapperName = "GetSchedule", WrapperNamespace = ScheduleNamespace.Uri, IsWrapped = true)]
    public partial class GetScheduleRequest
    {
        [MessageBodyMember(Namespace = ScheduleNamespace.Uri, Order = 0)] [XmlElement("Token")] public string[] Token;
        public GetScheduleRequest() { }
        public GetScheduleRequest(string[] Token)
        {
            this.Token = Token;
        }
    }

    [MessageContract(WrapperName = "GetScheduleResponse", WrapperNamespace = ScheduleNamespace.Uri, IsWrapped = true)]
    public partial class GetScheduleResponse
    {
        [MessageBodyMember(Namespace = ScheduleNamespace.Uri, Order = 0)] [XmlElement("Schedule")] public Schedule[] Schedule;
        public GetScheduleResponse() { }
        public GetScheduleResponse(Schedule[] Schedule)
        {
            this.Schedule = Schedule;
        }
    }

    [MessageContract(WrapperName = "SetSchedule", WrapperNamespace = ScheduleNamespace.Uri, IsWrapped = true)]
    public partial class SetScheduleRequest
    {
        [MessageBodyMember(Namespace = ScheduleNamespace.Uri, Order = 0)] [XmlElement("Schedule")] public Schedule[] Schedule;
        public SetScheduleRequest() { }
        public SetScheduleRequest(Schedule[] Schedule)
        {
            this.Schedule = Schedule;
        }
    }

    [MessageContract(WrapperName = "SetScheduleResponse", WrapperNamespace = ScheduleNamespace.Uri, IsWrapped = true)]
    public partial class SetScheduleResponse
    {
        [MessageBodyMember(Namespace = ScheduleNamespace.Uri, Order = 0)] [XmlElement("Token")] public string[] Token;
        public SetScheduleResponse() { }
        public SetScheduleResponse(string[] Token)
        {
            this.Token = Token;
        }
    }

    [MessageContract(WrapperName = "RemoveSchedule", WrapperNamespace = ScheduleNamespace.Uri, IsWrapped = true)]
    public partial class RemoveScheduleRequest
    {
        [MessageBodyMember(Namespace = ScheduleNamespace.Uri, Order = 0)] [XmlElement("Token")] public string[] Token;
        public RemoveScheduleRequest() { }
        public RemoveScheduleRequest(string[] Token)
        {
            this.Token = Token;
        }
    }

    [MessageContract(WrapperName = "RemoveScheduleResponse", WrapperNamespace = ScheduleNamespace.Uri, IsWrapped = true)]
    public partial class RemoveScheduleResponse
    {
        public RemoveScheduleResponse() { }
    }

    [MessageContract(WrapperName = "ScheduleActive", WrapperNamespace = ScheduleNamespace.Uri, IsWrapped = true)]
    public partial class ScheduleActiveRequest
    {
        [MessageBodyMember(Namespace = ScheduleNamespace.Uri, Order = 0)] public string Token;
        public ScheduleActiveRequest() { }
        public ScheduleActiveRequest(string Token)
        {
            this.Token = Token;
        }
    }

    [MessageContract(WrapperName = "ScheduleActiveResponse", WrapperNamespace = ScheduleNamespace.Uri, IsWrapped = true)]
    public partial class ScheduleActiveResponse
    {
        [MessageBodyMember(Namespace = ScheduleNamespace.Uri, Order = 0)] public bool Active;
        public ScheduleActiveResponse() { }
        public ScheduleActiveResponse(bool Active)
        {
            this.Active = Active;
        }
    }

    [MessageContract(WrapperName = "ScheduleStatusReport", WrapperNamespace = ScheduleNamespace.Uri, IsWrapped = true)]
    public partial class ScheduleStatusReportRequest
    {
        [MessageBodyMember(Namespace = ScheduleNamespace.Uri, Order = 0)] public string Token;
        public ScheduleStatusReportRequest() { }
        public ScheduleStatusReportRequest(string Token)
        {
            this.Token = Token;
        }
    }

    [MessageContract(WrapperName = "ScheduleStatusReportResponse", WrapperNamespace = ScheduleNamespace.Uri, IsWrapped = true)]
    public partial class ScheduleStatusReportResponse
    {
        [MessageBodyMember(Namespace = ScheduleNamespace.Uri, Order = 0)] public string Status;
        public ScheduleStatusReportResponse() { }
        public ScheduleStatusReportResponse(string Status)
        {
            this.Status = Status;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class SchedulePortClient : ClientBase<SchedulePort>, SchedulePort
    {
        public SchedulePortClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public ServiceCapabilities GetServiceCapabilities() => Channel.GetServiceCapabilities();
        public Task<ServiceCapabilities> GetServiceCapabilitiesAsync() => Channel.GetServiceCapabilitiesAsync();
        public GetScheduleInfoListResponse GetScheduleInfoList(GetScheduleInfoListRequest request) => Channel.GetScheduleInfoList(request);
        public Task<GetScheduleInfoListResponse> GetScheduleInfoListAsync(GetScheduleInfoListRequest request) => Channel.GetScheduleInfoListAsync(request);
        public GetScheduleInfoResponse GetScheduleInfo(GetScheduleInfoRequest request) => Channel.GetScheduleInfo(request);
        public Task<GetScheduleInfoResponse> GetScheduleInfoAsync(GetScheduleInfoRequest request) => Channel.GetScheduleInfoAsync(request);
        public GetScheduleListResponse GetScheduleList(GetScheduleListRequest request) => Channel.GetScheduleList(request);
        public Task<GetScheduleListResponse> GetScheduleListAsync(GetScheduleListRequest request) => Channel.GetScheduleListAsync(request);
        public GetScheduleResponse GetSchedule(GetScheduleRequest request) => Channel.GetSchedule(request);
        public Task<GetScheduleResponse> GetScheduleAsync(GetScheduleRequest request) => Channel.GetScheduleAsync(request);
        public SetScheduleResponse SetSchedule(SetScheduleRequest request) => Channel.SetSchedule(request);
        public Task<SetScheduleResponse> SetScheduleAsync(SetScheduleRequest request) => Channel.SetScheduleAsync(request);
        public RemoveScheduleResponse RemoveSchedule(RemoveScheduleRequest request) => Channel.RemoveSchedule(request);
        public Task<RemoveScheduleResponse> RemoveScheduleAsync(RemoveScheduleRequest request) => Channel.RemoveScheduleAsync(request);
        public ScheduleActiveResponse ScheduleActive(ScheduleActiveRequest request) => Channel.ScheduleActive(request);
        public Task<ScheduleActiveResponse> ScheduleActiveAsync(ScheduleActiveRequest request) => Channel.ScheduleActiveAsync(request);
        public ScheduleStatusReportResponse ScheduleStatusReport(ScheduleStatusReportRequest request) => Channel.ScheduleStatusReport(request);
        public Task<ScheduleStatusReportResponse> ScheduleStatusReportAsync(ScheduleStatusReportRequest request) => Channel.ScheduleStatusReportAsync(request);
    }
}
