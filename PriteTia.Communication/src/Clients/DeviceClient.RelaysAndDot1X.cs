using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriteTia.Communication.Device;

namespace PriteTia.Communication.Clients
{
    public partial class DeviceClient : ClientBase<Device.DeviceClient, Device.Device>
    {
        /// <summary>
        /// This returns the array from the response as-is. Callers receive whatever the service
        /// returned, with no filtering or copying.
        /// </summary>
        public async Task<IEnumerable<RelayOutput>> RelayOutputs()
        {
            var request = new GetRelayOutputsRequest();

            // The service call starts here, before CallWithRetryAsync receives it, so the argument
            // is a task that is already running rather than a deferred operation.
            var response = await CallWithRetryAsync(Client.GetRelayOutputsAsync(request));

            var relayOutputs = response.RelayOutputs;

            return relayOutputs;
        }

#if REPEATS
        public async Task SetRelayOutputSettings(string relayOutputToken, RelayOutputSettings properties)
        {
            await CallWithRetryAsync(Client.SetRelayOutputSettingsAsync(relayOutputToken, properties));
        }
#endif

#if REPEATS
        public async Task SetRelayOutputState(string relayOutputToken, RelayLogicalState logicalState)
        {
            await CallWithRetryAsync(Client.SetRelayOutputStateAsync(relayOutputToken, logicalState));
        }
#endif

#if REPEATS
        /// <summary>
        ///     Sends an auxiliary command to a device. An auxiliary command is a vendor specific
        ///     extension or functionality which is not supported by ONVIF.
        /// </summary>
        public async Task<string> SendAuxiliaryCommand(string auxiliaryCommand)
        {
            // The reply string is returned unparsed, because auxiliary command syntax is vendor
            // specific.
            var result = await CallWithRetryAsync(Client.SendAuxiliaryCommandAsync(auxiliaryCommand));

            return result;
        }
#endif

#if REPEATS
        /// <summary>
        ///     Gets the CA certificates currently available in the device.
        /// </summary>
        public async Task<IEnumerable<Certificate>> GetCACertificates()
        {
            var request = new GetCACertificatesRequest();

            var response = await CallWithRetryAsync(Client.GetCACertificatesAsync(request));

            // The property name is singular, but it holds the whole collection of CA certificates.
            var certificates = response.CACertificate;

            return certificates;
        }
#endif

#if REPEATS
        /// <summary>
        ///     Loads one or more certificates with their private keys into the device memory.
        /// </summary>
        public async Task LoadCertificateWithPrivateKey(IEnumerable<CertificateWithPrivateKey> certificateWithPrivateKeys)
        {
            // ToArray enumerates the sequence once, so a lazy query is evaluated only here. A null
            // sequence throws before anything is sent, and an empty one becomes a zero-length
            // request.
            var request = new LoadCertificateWithPrivateKeyRequest(certificateWithPrivateKeys.ToArray());

            await CallWithRetryAsync(Client.LoadCertificateWithPrivateKeyAsync(request));
        }
#endif

#if REPEATS
        /// <summary>
        ///     Get all the information about a specific certificate
        /// </summary>
        public async Task<CertificateInformation> GetCertificateInformation(string certificateId)
        {
            var request = new GetCertificateInformationRequest(certificateId);

            var response = await CallWithRetryAsync(Client.GetCertificateInformationAsync(request));

            var certificates = response.CertificateInformation;

            return certificates;
        }
#endif

#if REPEATS
        /// <summary>
        ///     Loads the CA certificates onto the device
        /// </summary>
        public async Task LoadCACertificates(IEnumerable<Certificate> certificates)
        {
            // The same rules apply as for private-key loading: a null sequence throws locally, and
            // an empty sequence still produces a request.
            var request = new LoadCACertificatesRequest(certificates.ToArray());

            await CallWithRetryAsync(Client.LoadCACertificatesAsync(request));
        }
#endif

#if REPEATS
        /// <summary>
        ///     Creates an IEEE 802.1x configuration for a given PhysicalNetworkInterface
        /// </summary>
        public async Task CreateDot1XConfiguration(Dot1XConfiguration configuration)
        {
            await CallWithRetryAsync(Client.CreateDot1XConfigurationAsync(configuration));
        }
#endif

#if REPEATS
        /// <summary>
        ///     Set an IEEE 802.1X configuration for a given PhysicalNetworkInterface
        /// </summary>
        public async Task SetDot1XConfiguration(Dot1XConfiguration configuration)
        {
            await CallWithRetryAsync(Client.SetDot1XConfigurationAsync(configuration));
        }
#endif

#if REPEATS
        /// <summary>
        ///     Returns a specific IEEE 802.1X configuration for a given PhysicalNetworkInterface
        /// </summary>
        public async Task<Dot1XConfiguration> GetDot1XConfiguration(string dot1XConfigurationToken)
        {
            // Unlike the list calls, this response is the configuration itself, so it needs no
            // unwrapping.
            var response =
                await CallWithRetryAsync(Client.GetDot1XConfigurationAsync(dot1XConfigurationToken));

            return response;
        }
#endif

#if REPEATS
        /// <summary>
        ///     Returns a list of IEEE 802.1X configurations.
        /// </summary>
        public async Task<IEnumerable<Dot1XConfiguration>> GetDot1XConfigurations()
        {
            var request = new GetDot1XConfigurationsRequest();

            var response = await CallWithRetryAsync(Client.GetDot1XConfigurationsAsync(request));

            // The property name is singular, but it holds all configurations returned by the
            // device.
            var dot1XConfigurations = response.Dot1XConfiguration;

            return dot1XConfigurations;
        }
#endif

#if REPEATS
        /// <summary>
        ///     Deletes one or more Dot1X configurations
        /// </summary>
        public async Task DeleteDot1XConfiguration(IEnumerable<string> dot1XConfigurationToken)
        {
            // All tokens go in a single request rather than one call per token. A null sequence
            // throws before any request is made, and duplicate tokens are passed through
            // unchanged.
            var request = new DeleteDot1XConfigurationRequest(dot1XConfigurationToken.ToArray());

            await CallWithRetryAsync(Client.DeleteDot1XConfigurationAsync(request));
        }
#endif
    }
}
