/*
 * Exposes IP address filter removal, access policy, certificate, client-certificate mode and relay
 * output operations by forwarding them to the shared Client proxy. Each method starts the proxy
 * call and hands the resulting task to CallWithRetryAsync from the base class. Where the proxy
 * uses request and response objects, the method builds the request from its arguments and returns
 * one field of the response. None of the methods keep state of their own beyond Client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using PriteTia.Communication.Device;

namespace PriteTia.Communication.Clients
{
    public partial class DeviceClient : ClientBase<Device.DeviceClient, Device.Device>
    {
        public async Task RemoveIPAddressFilterAsync(IPAddressFilter ipAddressFilter)
        {
            // The proxy call is already started when its task is passed in, so CallWithRetryAsync
            // receives a running task rather than a way to start the call.
            await CallWithRetryAsync(Client.RemoveIPAddressFilterAsync(ipAddressFilter));
        }

        public async Task<BinaryData> GetAccessPolicyAsync()
        {
            // The policy is returned exactly as the proxy gives it, with no parsing.
            BinaryData policy = await CallWithRetryAsync(Client.GetAccessPolicyAsync());
            return policy;
        }

        public async Task SetAccessPolicyAsync(BinaryData policyFile)
        {
            await CallWithRetryAsync(Client.SetAccessPolicyAsync(policyFile));
        }

        public async Task<Certificate> CreateCertificateAsync(string certificateId, string subject, DateTime validNotBefore, DateTime validNotAfter)
        {
            // The subject and validity dates are sent to the device without any check on this
            // side.
            CreateCertificateRequest request = new CreateCertificateRequest(certificateId, subject, validNotBefore, validNotAfter);
            CreateCertificateResponse response = await CallWithRetryAsync(Client.CreateCertificateAsync(request));
            // Only the response's NvtCertificate field is returned.
            return response.NvtCertificate;
        }

        public async Task<IEnumerable<Certificate>> GetCertificatesAsync()
        {
            GetCertificatesRequest request = new GetCertificatesRequest();
            GetCertificatesResponse response = await CallWithRetryAsync(Client.GetCertificatesAsync(request));
            return response.NvtCertificate;
        }

        public async Task<IEnumerable<CertificateStatus>> GetCertificatesStatusAsync()
        {
            GetCertificatesStatusRequest request = new GetCertificatesStatusRequest();
            GetCertificatesStatusResponse response = await CallWithRetryAsync(Client.GetCertificatesStatusAsync(request));
            return response.CertificateStatus;
        }

        public async Task SetCertificatesStatusAsync(IEnumerable<CertificateStatus> statuses)
        {
            // ToArray copies the sequence once before the call. A null sequence throws
            // ArgumentNullException before anything is sent, and an empty one sends an empty
            // array.
            SetCertificatesStatusRequest request = new SetCertificatesStatusRequest(statuses.ToArray());
            await CallWithRetryAsync(Client.SetCertificatesStatusAsync(request));
        }

        public async Task DeleteCertificatesAsync(IEnumerable<string> certificateId)
        {
            // The same ToArray rule applies here: a null sequence throws before the call, and an
            // empty one deletes nothing.
            DeleteCertificatesRequest request = new DeleteCertificatesRequest(certificateId.ToArray());
            await CallWithRetryAsync(Client.DeleteCertificatesAsync(request));
        }

        public async Task<BinaryData> GetPkcs10RequestAsync(string certificateId, string subject, BinaryData attributes)
        {
            GetPkcs10RequestRequest request = new GetPkcs10RequestRequest(certificateId, subject, attributes);
            GetPkcs10RequestResponse response = await CallWithRetryAsync(Client.GetPkcs10RequestAsync(request));
            // The PKCS#10 request comes back as raw bytes from the response.
            return response.Pkcs10Request;
        }

        public async Task LoadCertificatesAsync(IEnumerable<Certificate> nvtCertificates)
        {
            // As above, the certificates are copied into an array before the call.
            LoadCertificatesRequest request = new LoadCertificatesRequest(nvtCertificates.ToArray());
            await CallWithRetryAsync(Client.LoadCertificatesAsync(request));
        }

        public async Task<bool> GetClientCertificateModeAsync()
        {
            bool enabled = await CallWithRetryAsync(Client.GetClientCertificateModeAsync());
            return enabled;
        }

        public async Task SetClientCertificateModeAsync(bool enabled)
        {
            await CallWithRetryAsync(Client.SetClientCertificateModeAsync(enabled));
        }

        public async Task<IEnumerable<RelayOutput>> GetRelayOutputsAsync()
        {
            GetRelayOutputsRequest request = new GetRelayOutputsRequest();
            GetRelayOutputsResponse response = await CallWithRetryAsync(Client.GetRelayOutputsAsync(request));
            // The RelayOutputs field of the response is returned as is, exposed as an enumerable.
            return response.RelayOutputs;
        }
    }
}
