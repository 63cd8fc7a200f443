using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PriteTia.Communication.AccessControl;
using Attribute = PriteTia.Communication.AccessControl.Attribute;

namespace PriteTia.Communication.Clients
{
  /// <summary>
  /// Holds methods to a proxy for the WCF service IPACSPort
  /// </summary>
  public partial class PacsClient : ClientBase<PACSPortClient, PACSPort>
  {
    #region Methods

    #region Areas

    /// <summary>
    /// Gets information of all available areas.
    /// </summary>
    /// <returns>Each item holds information of one area.</returns>
    public async Task<IEnumerable<Area>> GetAreaListAsync()
    {
      // Collects every page, so the caller gets one list only after the last page has been read.
      var areas = new List<Area>();
      // A null start reference asks for the first page. After that, each request continues from
      // the reference the previous response returned.
      string startReference = null;

      // We do not know how many areas there are, so we have to
      // loop until we are done.
      while (true)
      {
        // Manual retry during startup while the service is booting
        var request = new GetAreaListRequest(100, startReference);
        // The page size of 100 is an upper bound per call, not a promise of how many items come
        // back. Any area arriving with this call is kept before the reference is checked, so the
        // last page is never dropped.
        var response = await CallWithRetryAsync(Client.GetAreaListAsync(request));

        // Put the area infos in the complete list array
        areas.AddRange(response.Area);

        // An empty or missing reference ends the loop. For example, 250 areas arrive in three
        // calls of up to 100 items each, and only the last call returns no reference.
        startReference = response.NextStartReference;

        // Check if the list contains any areas not yet returned.
        // If no we are done
        if (string.IsNullOrEmpty(startReference))
          return areas;
      }
    }

    /// <summary>
    /// Gets detailed information of the specified areas.
    /// </summary>
    /// <param name="ids">A list of area IDs.</param>
    /// <returns>Specified areas' detailed information.</returns>
    public async Task<IEnumerable<Area>> GetAreaAsync(params string[] ids)
    {
      // Create request
      var request = new GetAreaRequest(ids);

      // Get response
      var response = await CallWithRetryAsync(Client.GetAreaAsync(request));

      // Use response
      return response.Area;
    }

    /// <summary>
    /// Creates or modifies an area.
    /// </summary>
    /// <param name="areas">A list of areas in which to perform the request.</param>
    /// <returns>A list of request tokens.</returns>
    public async Task<IEnumerable<string>> SetAreaAsync(params Area[] areas)
    {
      // Create request
      var request = new SetAreaRequest(areas);

      // Get response
      var response = await CallWithRetryAsync(Client.SetAreaAsync(request));

      // Use response
      return response.Token;
    }

#if REPEATS
    /// <summary>
    /// Removes one or more areas.
    /// [Warning] If removing an area which is used by doors (either as access area
    /// or according to the value of elevatorReaderAreaExitPolicy attribute), 
    /// then those doors will be removed. Removing a non-existing area is treated as a success.
    /// </summary>
    /// <param name="ids">A list of area IDs, which specify the areas to remove.</param>
    public async Task RemoveAreaAsync(params string[] ids)
    {
      // Create request
      var request = new RemoveAreaRequest(ids);

      // Get response
      await CallWithRetryAsync(Client.RemoveAreaAsync(request));
    }
#endif

    #endregion

    /// <summary>
    /// Gets information of all available access controllers.
    /// </summary>
    /// <returns>Each item holds information of one access controller.</returns>
    public async Task<IEnumerable<AccessControllerInfo>> GetAccessControllerInfoListAsync()
    {
      // Accumulates the access controllers across all pages before returning.
      var accessControllerInfo = new List<AccessControllerInfo>();
      // Null asks for the first page of access controllers.
      string startReference = null;

      // We do not know how many access controller there are, so we have to
      // loop until we are done.
      while (true)
      {
        // Manual retry during startup while the service is booting
        var request = new GetAccessControllerInfoListRequest(100, startReference);
        // Each page is fetched through the same retry helper, so a page requested while the
        // service is still booting is retried like any other call.
        var response = await CallWithRetryAsync(Client.GetAccessControllerInfoListAsync(request));

        // Put the access controller infos in the complete list array
        accessControllerInfo.AddRange(response.AccessControllerInfo);

        // The same end rule as for areas applies: the loop stops on an empty or null reference.
        // Items from the current page are already added by then.
        startReference = response.NextStartReference;

        // Check if the list contains any access controllers not yet returned.
        // If no we are done
        if (string.IsNullOrEmpty(startReference))
          return accessControllerInfo;
      }
    }

#if REPEATS
    /// <summary>
    /// Gets detailed information about all access controllers that match the
    /// access controller IDs in the request.
    /// </summary>
    /// <param name="ids">A list of access controller IDs.</param>
    /// <returns>Detailed information of specified access controllers.</returns>
    public async Task<IEnumerable<AccessControllerInfo>> GetAccessControllerInfoAsync(
      params string[] ids)
    {
      // Create request
      var request = new GetAccessControllerInfoRequest(ids);
      
      // Get response
      var response = await CallWithRetryAsync(Client.GetAccessControllerInfoAsync(request));

      // Use response
      return response.AccessControllerInfo;
    }
#endif

#if REPEATS
    /// <summary>
    /// Gets information of all credentials.
    /// </summary>
    public async Task<IEnumerable<CredentialInfo>> GetCredentialInfoAsync(params string[] ids)
    {
      // Create request
      var request = new GetCredentialInfoRequest(ids);

      // Get response
      var response = await CallWithRetryAsync(Client.GetCredentialInfoAsync(request));

      // Use response
      return response.CredentialInfo;
    }
#endif

    /// <summary>
    /// Gets a list of standard attributes.
    /// </summary>
    /// <returns>A list of standard attributes.</returns>
    public async Task<IEnumerable<Attribute>> GetStandardAttributeListAsync()
    {
      // This request carries no parameters, and the whole attribute list comes back in one
      // response without paging.
      var request = new GetStandardAttributeListRequest();

      // Get response
      var response = await CallWithRetryAsync(Client.GetStandardAttributeListAsync(request));

      // Use response
      return response.Attribute;
    }

    /// <summary>
    /// Gets a list of specific attributes that are supported by the extension component
    /// that provides access control.
    /// </summary>
    /// <returns>A list of specific attributes.</returns>
    public async Task<IEnumerable<Attribute>> GetVendorAttributeListAsync()
    {
      // This call also takes no parameters and is not paged. It returns only the attributes of the
      // access control extension, as distinct from the standard ones.
      var request = new GetVendorAttributeListRequest();

      // Get response
      var response = await CallWithRetryAsync(Client.GetVendorAttributeListAsync(request));

      // Use response
      return response.Attribute;
    }

#if REPEATS
    /// <summary>
    /// Request verification that an access request is not privileged in the external
    /// access control part.
    /// </summary>
    /// <param name="token">The reference token</param>
    /// <param name="idData">The object that requests access</param>
    /// <param name="sourceToken">The source object that the access requestor is
    /// attempting to get access to.</param>
    /// <param name="targetToken">The targtet object the requestor is attempting
    /// to access.</param>
    /// <param name="action">The action that the object is requesting.</param>
    /// <param name="environment">A list of name/value pairs that expand the command
    /// e.g. for specifying an SSL certificate.</param>
    /// <returns>An indication if this request should be privileged.</returns>
    public async Task<VerifyRequestResponse> VerifyRequestAsync(
      string token, IdData[] idData, string sourceToken, string targetToken, string action,
      NameValue[] environment)
    {
      // The arguments are passed through unchanged. This method does no validation of the token,
      // the identity data or the environment pairs.
      var request = new VerifyRequestRequest(token, idData, sourceToken, targetToken, action, environment);
      // The full response is returned rather than a single field, so the caller decides how to
      // interpret the verification result.
      var response = await CallWithRetryAsync(Client.VerifyRequestAsync(request));

      // Use response
      return response;
    }
#endif

#if REPEATS
    /// <summary>
    /// Asks the service to grant access for the given identity data, using the same arguments as
    /// the verification call. The whole response is handed back, so the caller reads the decision
    /// from it.
    /// </summary>
    public async Task<RequestAccessResponse> RequestAccessAsync(
      string token, IdData[] idData, string sourceToken, string targetToken, string action,
      NameValue[] environment)
    {
      // The arguments go to the service unchanged, including nulls.
      var request = new RequestAccessRequest(token, idData, sourceToken, targetToken, action,
        environment);
      // Like the other calls, this goes through the startup retry helper, so a request made while
      // the service boots may take longer to complete.
      var response = await CallWithRetryAsync(Client.RequestAccessAsync(request));

      // Use response
      return response;
    }
#endif

    #endregion
  }
}
