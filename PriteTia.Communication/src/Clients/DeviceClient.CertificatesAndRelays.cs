using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriteTia.Communication.Device;

namespace PriteTia.Communication.Clients
{
  /// <summary>
  /// Client to use when performing operations on a device represented by
  /// <see cref="Device.Device"/>.
  /// </summary>
  public partial class DeviceClient
    : ClientBase<Device.DeviceClient, Device.Device>
  {
    /// <summary>
    /// Gets the status of the certificates.
    /// </summary>
    public async Task<IEnumerable<CertificateStatus>> GetCertificatesStatusAsync()
    {
      var request = new GetCertificatesStatusRequest();
      // ConfigureAwait(false) resumes off the caller's synchronization context, so a caller that
      // blocks on this task from a UI or ASP.NET thread does not deadlock waiting for the
      // continuation.
      var response = await CallWithRetryAsync(() => Client.GetCertificatesStatusAsync(request)).ConfigureAwait(false);
      return response.CertificateStatus;
    }

    /// <summary>
    /// Sets the status of the certificates.
    /// </summary>
    public void SetCertificatesStatus(IEnumerable<CertificateStatus> statuses)
    {
      // ToArray runs before the retry wrapper, so the sequence is enumerated exactly once and
      // every retry sends the same array; a lazy query would otherwise be re-run or see changed
      // data between attempts. A null sequence throws here, before any network call.
      var request = new SetCertificatesStatusRequest(statuses.ToArray());
      this.CallWithRetry(() => Client.SetCertificatesStatus(request));
    }

    /// <summary>
    /// Sets the status of the certificates.
    /// </summary>
    public async Task SetCertificatesStatusAsync(IEnumerable<CertificateStatus> statuses)
    {
      var request = new SetCertificatesStatusRequest(statuses.ToArray());
      await CallWithRetryAsync(() => Client.SetCertificatesStatusAsync(request)).ConfigureAwait(false);
    }

    /// <summary>
    /// Deletes certificates from a device.
    /// </summary>
    public void DeleteCertificates(IEnumerable<string> certificateId)
    {
      // The sequence is materialized once up front, so a retried call deletes the same set of
      // identifiers; an empty sequence still sends a request with an empty array.
      var request = new DeleteCertificatesRequest(certificateId.ToArray());
      this.CallWithRetry(() => Client.DeleteCertificates(request));
    }

    /// <summary>
    /// Deletes certificates from a device.
    /// </summary>
    public async Task DeleteCertificatesAsync(IEnumerable<string> certificateId)
    {
      var request = new DeleteCertificatesRequest(certificateId.ToArray());
      await CallWithRetryAsync(() => Client.DeleteCertificatesAsync(request)).ConfigureAwait(false);
    }

    /// <summary>
    /// Create a request with the public key of an existing certificate
    /// and to sign it with the private key.
    /// </summary>
    public BinaryData GetPkcs10Request(string certificateId, string subject, BinaryData attributes)
    {
      // The request object is built outside the retried lambda, so all attempts reuse one request
      // instance with identical certificate id, subject and attributes.
      var request = new GetPkcs10RequestRequest(certificateId, subject, attributes);
      var response = this.CallWithRetry(() => Client.GetPkcs10Request(request));
      // Only the PKCS#10 payload is returned; the rest of the response wrapper is dropped.
      return response.Pkcs10Request;
    }

    /// <summary>
    /// Create a request with the public key of an existing certificate
    /// and to sign it with the private key.
    /// </summary>
    public async Task<BinaryData> GetPkcs10RequestAsync(string certificateId, string subject, BinaryData attributes)
    {
      var request = new GetPkcs10RequestRequest(certificateId, subject, attributes);
      var response = await CallWithRetryAsync(() => Client.GetPkcs10RequestAsync(request)).ConfigureAwait(false);
      return response.Pkcs10Request;
    }

    /// <summary>
    /// Load a new certificate and remove (if already loaded) the certificate file name.
    /// </summary>
    public void LoadCertificates(IEnumerable<Certificate> nvtCertificates)
    {
      // Materializing before the call keeps the certificate list fixed across retries; if the
      // device applied the load before a failure was reported, the retry sends the same
      // certificates again.
      var request = new LoadCertificatesRequest(nvtCertificates.ToArray());
      this.CallWithRetry(() => Client.LoadCertificates(request));
    }

    /// <summary>
    /// Load a new certificate and remove (if already loaded) the certificate file name.
    /// </summary>
    public async Task LoadCertificatesAsync(IEnumerable<Certificate> nvtCertificates)
    {
      var request = new LoadCertificatesRequest(nvtCertificates.ToArray());
      await CallWithRetryAsync(() => Client.LoadCertificatesAsync(request)).ConfigureAwait(false);
    }

    /// <summary>
    /// Get the current state of the client certificate mode.
    /// </summary>
    public bool GetClientCertificateMode()
    {
      // The method group is passed directly because the operation takes no request object; the
      // retry wrapper invokes it fresh on each attempt.
      var response = this.CallWithRetry( Client.GetClientCertificateMode );
      return response;
    }

    /// <summary>
    /// Get the current state of the client certificate mode.
    /// </summary>
    public async Task<bool> GetClientCertificateModeAsync()
    {
      // Passing the async method group lets each retry start a new task rather than awaiting a
      // task that has already faulted.
      var response = await CallWithRetryAsync( Client.GetClientCertificateModeAsync ).ConfigureAwait(false);
      return response;
    }

    /// <summary>
    /// Enable or disable client certificate mode.
    /// </summary>
    public void SetClientCertificateMode(bool enabled)
    {
      // Setting the mode to the same value twice leaves the same end state, so a retry after a
      // lost reply does not change the outcome.
      this.CallWithRetry(() => Client.SetClientCertificateMode(enabled));
    }

    /// <summary>
    /// Enable or disable client certificate mode.
    /// </summary>
    public async Task SetClientCertificateModeAsync(bool enabled)
    {
      await CallWithRetryAsync( () => Client.SetClientCertificateModeAsync( enabled ) ).ConfigureAwait(false);
    }

    /// <summary>
    /// List all logical relays available from the device
    /// </summary>
    public IEnumerable<RelayOutput> GetRelayOutputs()
    {
      var request = new GetRelayOutputsRequest();
      var response = this.CallWithRetry(() => Client.GetRelayOutputs(request));
      // The array from the response is returned as is; an empty or null value from the device
      // reaches the caller unchanged.
      return response.RelayOutputs;
    }

    /// <summary>
    /// List all logical relays available from the device
    /// </summary>
    public async Task<IEnumerable<RelayOutput>> GetRelayOutputsAsync()
    {
      var request = new GetRelayOutputsRequest();
      var response = await CallWithRetryAsync( () => Client.GetRelayOutputsAsync( request ) ).ConfigureAwait(false);
      return response.RelayOutputs;
    }

    /// <summary>
    /// Configure a logical relay's properties
    /// </summary>
    public void SetRelayOutputSettings(string relayOutputToken, RelayOutputSettings properties)
    {
      // Token and settings are captured by the lambda, so each retry sends the same values;
      // changes the caller makes to the settings object while a retry is pending are sent on the
      // next attempt.
      this.CallWithRetry(() => Client.SetRelayOutputSettings(relayOutputToken, properties));
    }

    /// <summary>
    /// Configure a logical relay's properties
    /// </summary>
    public async Task SetRelayOutputSettingsAsync(string relayOutputToken, RelayOutputSettings properties)
    {
      await CallWithRetryAsync(() => Client.SetRelayOutputSettingsAsync(relayOutputToken, properties)).ConfigureAwait(false);
    }

    /// <summary>
    /// Set the state of the logical relays
    /// </summary>
    public void SetRelayOutputState(string relayOutputToken, RelayLogicalState logicalState)
    {
      // Relay state writes are retried like every other call; a retry after a lost reply sets the
      // same logical state again, which can drive the relay a second time if its mode is pulsed.
      this.CallWithRetry(() => Client.SetRelayOutputState(relayOutputToken, logicalState));
    }

    /// <summary>
    /// Set the state of the logical relays
    /// </summary>
    public async Task SetRelayOutputStateAsync(string relayOutputToken, RelayLogicalState logicalState)
    {
      await CallWithRetryAsync(() => Client.SetRelayOutputStateAsync(relayOutputToken, logicalState)).ConfigureAwait(false);
    }

    /// <summary>
    /// Method to trigger predefined auxiliary commands at runtime.
    /// </summary>
    public string SendAuxiliaryCommand(string auxiliaryCommand)
    {
      // The device's reply string is passed through without interpretation. A retry sends the
      // command again, so a command with side effects can run more than once.
      var response = this.CallWithRetry(() => Client.SendAuxiliaryCommand(auxiliaryCommand));
      return response;
    }

    /// <summary>
    /// Method to trigger predefined auxiliary commands at runtime.
    /// </summary>
    public async Task<string> SendAuxiliaryCommandAsync(string auxiliaryCommand)
    {
      var response = await CallWithRetryAsync(() => Client.SendAuxiliaryCommandAsync(auxiliaryCommand)).ConfigureAwait(false);
      return response;
    }

    /// <summary>
    /// Return Certificate Authority certificates
    /// </summary>
    public IEnumerable<Certificate> GetCACertificates()
    {
      var request = new GetCACertificatesRequest();
      var response = this.CallWithRetry(() => Client.GetCACertificates(request));
      // The CA list is returned directly from the response without copying.
      return response.CACertificate;
    }

    /// <summary>
    /// Return Certificate Authority certificates.
    /// </summary>
    public async Task<IEnumerable<Certificate>> GetCACertificatesAsync()
    {
      var request = new GetCACertificatesRequest();
      var response = await CallWithRetryAsync(() => Client.GetCACertificatesAsync(request)).ConfigureAwait(false);
      return response.CACertificate;
    }

    /// <summary>
    /// Load a new certificate and the corresponding private key.
    /// </summary>
    public void LoadCertificateWithPrivateKey(IEnumerable<CertificateWithPrivateKey> certificateWithPrivateKeys)
    {
      // The certificate and private key data are materialized once and reused on every retry, so
      // the key material stays in memory in the request until the call finishes.
      var request = new LoadCertificateWithPrivateKeyRequest(certificateWithPrivateKeys.ToArray());
      this.CallWithRetry(() => Client.LoadCertificateWithPrivateKey(request));
    }

    /// <summary>
    /// Load a new certificate and the corresponding private key.
    /// </summary>
    public async Task LoadCertificateWithPrivateKeyAsync(IEnumerable<CertificateWithPrivateKey> certificateWithPrivateKeys)
    {
      var request = new LoadCertificateWithPrivateKeyRequest(certificateWithPrivateKeys.ToArray());
      await CallWithRetryAsync(() => Client.LoadCertificateWithPrivateKeyAsync(request)).ConfigureAwait(false);
    }

    /// <summary>
    /// Get X509v3 certificate information.
    /// </summary>
    public CertificateInformation GetCertificateInformation(string certificateId)
    {
      var request = new GetCertificateInformationRequest(certificateId);
      // This call omits the explicit this qualifier used elsewhere; it resolves to the same
      // inherited CallWithRetry.
      var response = CallWithRetry(() => Client.GetCertificateInformation(request));
      return response.CertificateInformation;
    }

    /// <summary>
    /// Get X509v3 certificate information.
    /// </summary>
    public async Task<CertificateInformation> GetCertificateInformationAsync(string certificateId)
    {
      var request = new GetCertificateInformationRequest(certificateId);
      var response = await CallWithRetryAsync(() => Client.GetCertificateInformationAsync(request)).ConfigureAwait(false);
      return response.CertificateInformation;
    }

    /// <summary>
    /// Load a new certificate authority (CA) certificate.
    /// </summary>
    public void LoadCACertificates(IEnumerable<Certificate> certificates)
    {
      // Materialized once so the CA certificates sent are identical on every attempt.
      var request = new LoadCACertificatesRequest(certificates.ToArray());
      this.CallWithRetry(() => Client.LoadCACertificates(request));
    }

    /// <summary>
    /// Load a new certificate authority (CA) certificate.
    /// </summary>
    public async Task LoadCACertificatesAsync(IEnumerable<Certificate> certificates)
    {
      var request = new LoadCACertificatesRequest(certificates.ToArray());
      await CallWithRetryAsync(() => Client.LoadCACertificatesAsync(request)).ConfigureAwait(false);
    }

    /// <summary>
    /// Configure a new IEEE 802.1X configuration identified by a token
    /// </summary>
    public void CreateDot1XConfiguration(Dot1XConfiguration configuration)
    {
      // If the create succeeded on the device but the reply was lost, the retry sends the same
      // configuration again, and the device may reject the duplicate token.
      this.CallWithRetry(() => Client.CreateDot1XConfiguration(configuration));
    }

    /// <summary>
    /// Configure a new IEEE 802.1X configuration identified by a token
    /// </summary>
    public async Task CreateDot1XConfigurationAsync(Dot1XConfiguration configuration)
    {
      await CallWithRetryAsync(() => Client.CreateDot1XConfigurationAsync(configuration)).ConfigureAwait(false);
    }

    /// <summary>
    /// Configure an IEEE 802.1X configuration
    /// </summary>
    public void SetDot1XConfiguration(Dot1XConfiguration configuration)
    {
      this.CallWithRetry(() => Client.SetDot1XConfiguration(configuration));
    }

    /// <summary>
    /// Configure an IEEE 802.1X configuration
    /// </summary>
    public async Task SetDot1XConfigurationAsync(Dot1XConfiguration configuration)
    {
      await CallWithRetryAsync(() => Client.SetDot1XConfigurationAsync(configuration)).ConfigureAwait(false);
    }

    /// <summary>
    /// Get an IEEE 802.1X configuration
    /// </summary>
    public Dot1XConfiguration GetDot1XConfiguration(string dot1XConfigurationToken)
    {
      var response = this.CallWithRetry(() => Client.GetDot1XConfiguration(dot1XConfigurationToken));
      return response;
    }

    /// <summary>
    /// Get an IEEE 802.1X configuration
    /// </summary>
    public async Task<Dot1XConfiguration> GetDot1XConfigurationAsync(string dot1XConfigurationToken)
    {
      var response = await CallWithRetryAsync( () => Client.GetDot1XConfigurationAsync( dot1XConfigurationToken ) ).ConfigureAwait(false);
      return response;
    }

    /// <summary>
    /// List all IEEE 802.1X configurations
    /// </summary>
    public IEnumerable<Dot1XConfiguration> GetDot1XConfigurations()
    {
      var request = new GetDot1XConfigurationsRequest();
      // Returns the configuration array from the response wrapper; no filtering or copying happens
      // here.
      var response = this.CallWithRetry(() => Client.GetDot1XConfigurations(request));
      return response.Dot1XConfiguration;
    }

    /// <summary>
    /// List all IEEE 802.1X configurations
    /// </summary>
    public async Task<IEnumerable<Dot1XConfiguration>> GetDot1XConfigurationsAsync()
    {
      var request = new GetDot1XConfigurationsRequest();
      var response = await CallWithRetryAsync( () => Client.GetDot1XConfigurationsAsync( request ) ).ConfigureAwait(false);
      return response.Dot1XConfiguration;
    }

    /// <summary>
    /// Delete IEEE 802.1X configurations
    /// </summary>
    public void DeleteDot1XConfiguration(IEnumerable<string> dot1XConfigurationToken)
    {
      // All tokens are sent in one request, so the device receives the whole set in a single
      // operation rather than one call per token.
      var request = new DeleteDot1XConfigurationRequest(dot1XConfigurationToken.ToArray());
      this.CallWithRetry(() => Client.DeleteDot1XConfiguration(request));
    }

    /// <summary>
    /// Delete IEEE 802.1X configurations
    /// </summary>
    public async Task DeleteDot1XConfigurationAsync(IEnumerable<string> dot1XConfigurationToken)
    {
      var request = new DeleteDot1XConfigurationRequest(dot1XConfigurationToken.ToArray());
      await CallWithRetryAsync(() => Client.DeleteDot1XConfigurationAsync(request)).ConfigureAwait(false);
    }

    /// <summary>
    /// Return the IEEE 802.11 capabilities of the device.
    /// </summary>
    public Dot11Capabilities GetDot11Capabilities()
    {
      var request = new GetDot11CapabilitiesRequest();
      var response = this.CallWithRetry(() => Client.GetDot11Capabilities(request));
      return response.Capabilities;
    }

    /// <summary>
    /// Return the IEEE 802.11 capabilities of the device.
    /// </summary>
    public async Task<Dot11Capabilities> GetDot11CapabilitiesAsync()
    {
      var request = new GetDot11CapabilitiesRequest();
      var response = await CallWithRetryAsync(() => Client.GetDot11CapabilitiesAsync(request)).ConfigureAwait(false);
      return response.Capabilities;
    }

    /// <summary>
    /// Get wireless status.
    /// </summary>
    public Dot11Status GetDot11Status(string interfaceToken)
    {
      var response = this.CallWithRetry(() => Client.GetDot11Status(interfaceToken));
      return response;
    }

    /// <summary>
    /// Get wireless status.
    /// </summary>
    public async Task<Dot11Status> GetDot11StatusAsync(string interfaceToken)
    {
      var response = await CallWithRetryAsync(() => Client.GetDot11StatusAsync(interfaceToken)).ConfigureAwait(false);
      return response;
    }

    /// <summary>
    /// Scan for available wireless networks.
    /// </summary>
    public IEnumerable<Dot11AvailableNetworks> ScanAvailableDot11Networks(string interfaceToken)
    {
      var request = new ScanAvailableDot11NetworksRequest(interfaceToken);
      // Scanning can take longer than ordinary calls, and every retry triggers a new scan on the
      // device.
      var response = this.CallWithRetry(() => Client.ScanAvailableDot11Networks(request));
      return response.Networks;
    }

    /// <summary>
    /// Scan for available wireless networks.
    /// </summary>
    public async Task<IEnumerable<Dot11AvailableNetworks>> ScanAvailableDot11NetworksAsync(string interfaceToken)
    {
      var request = new ScanAvailableDot11NetworksRequest(interfaceToken);
      var response = await CallWithRetryAsync(() => Client.ScanAvailableDot11NetworksAsync(request)).ConfigureAwait(false);
      return response.Networks;
    }

    /// <summary>
    /// Return the system URIs, such as the one for the system upgrade.
    /// </summary>
    public GetSystemUrisResponse GetSystemUris()
    {
      var request = new GetSystemUrisRequest();
      // The whole response is returned rather than one field because it carries several URIs.
      var response = this.CallWithRetry(() => Client.GetSystemUris(request));
      return response;
    }

    /// <summary>
    /// Return the system URIs, such as the one for the system upgrade.
    /// </summary>
    public async Task<GetSystemUrisResponse> GetSystemUrisAsync()
    {
      var request = new GetSystemUrisRequest();
      var response = await CallWithRetryAsync(() => Client.GetSystemUrisAsync(request)).ConfigureAwait(false);
      return response;
    }

    /// <summary>
    /// Start a firmware upgrade
    /// </summary>
    public StartFirmwareUpgradeResponse StartFirmwareUpgrade()
    {
      var request = new StartFirmwareUpgradeRequest();
      // The full response is returned so the caller gets whatever the device supplies to continue
      // the upgrade. A retry after a lost reply starts the upgrade again.
      var response = this.CallWithRetry(() => Client.StartFirmwareUpgrade(request));
      return response;
    }

    /// <summary>
    /// Start a firmware upgrade
    /// </summary>
    public async Task<StartFirmwareUpgradeResponse> StartFirmwareUpgradeAsync()
    {
      var request = new StartFirmwareUpgradeRequest();
      var response = await CallWithRetryAsync(() => Client.StartFirmwareUpgradeAsync(request)).ConfigureAwait(false);
      return response;
    }

    /// <summary>
    /// Start the system restore
    /// </summary>
    public StartSystemRestoreResponse StartSystemRestore()
    {
      var request = new StartSystemRestoreRequest();
      // As with the firmware upgrade, the whole response is returned for the caller to continue
      // the restore, and a retried call starts the restore again.
      var response = this.CallWithRetry(() => Client.StartSystemRestore(request));
      return response;
    }

    /// <summary>
    /// Start the system restore.
    /// </summary>
    public async Task<StartSystemRestoreResponse> StartSystemRestoreAsync()
    {
      var request = new StartSystemRestoreRequest();
      var response = await CallWithRetryAsync(() => Client.StartSystemRestoreAsync(request)).ConfigureAwait(false);
      return response;
    }

  }
}
