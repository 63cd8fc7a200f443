namespace PriteTia.Communication.Clients
{
  using System.Collections.Generic;
  using System.Linq;
  using System.Threading.Tasks;
  using PriteTia.Communication.AccessControl;
  using JetBrains.Annotations;

  /// <summary>
  /// Contains methods which calls the A1001 Web services
  /// </summary>
  public partial class PacsClient : ClientBase<PACSPortClient, PACSPort>
  {
    public PacsClient(IAxisController axisController) : base(axisController)
    {
    }

    #region Methods
    /// <summary>Lists available authentication profiles.</summary>
    /// <returns>A list of authentication profiles</returns>
    [NotNull]
  public async Task<IEnumerable<AuthenticationProfile>> GetAuthenticationProfilesAsync()
    {
      // The start reference begins as null, and each later page asks from the server's
      // NextStartReference of the previous page, which also decides whether another page
      // is fetched.
      string start = null;
      var authenticationProfiles = new List<AuthenticationProfile>();

      string continuationToken;
      do
      {
        // Limit and count of returned items are both 100.
        var request = new GetAuthenticationProfileInfoListRequest(limit: 100, startReference: start, countReturnedItems: 100);
        // This call only lists profile infos to collect their tokens. The full profiles are
        // fetched by a second call for the same page.
        var response = await this.CallWithRetryAsync(() => Client.GetAuthenticationProfileInfoListAsync(request));
        // Tokens are copied into an array so their count can be tested and they can be passed to
        // the request constructor.
        var ids = response.AuthenticationProfileInfo.Select(info => info.AuthenticationProfileToken).ToArray();
        // With exactly one token, the single-token request constructor is used. Otherwise the
        // whole array is passed, which includes the case of an empty page. Single() cannot throw
        // here because the length is checked first.
        var authenticationProfileResponse = ids.Length == 1
          ? await this.CallWithRetryAsync(() => Client.GetAuthenticationProfileAsync(new GetAuthenticationProfileRequest(ids.Single())))
          : await this.CallWithRetryAsync(() => Client.GetAuthenticationProfileAsync(new GetAuthenticationProfileRequest(ids)));

        // List.AddRange throws on a null collection, so a response without any profiles is skipped
        // instead of ending the loop with an exception.
        if (authenticationProfileResponse.AuthenticationProfile != null)
        {
          authenticationProfiles.AddRange(authenticationProfileResponse.AuthenticationProfile);
        }

        // The loop runs again only while the controller returns a non-empty next start reference.
        // A null or empty value ends it after the current page.
        continuationToken = response.NextStartReference;

        // The next request starts from the reference returned by the controller.
        start = continuationToken;
      }
      while (!string.IsNullOrEmpty(continuationToken));
  
      // The result holds the profiles of every page in the order the pages and responses were
      // received.
      return authenticationProfiles;
    }

    /// <summary>Lists information about the authentication profiles.</summary>
    /// <param name="ids">Tokens to the authentication profiles.</param>
    /// <returns>A list of authentication profile infos</returns>
    [NotNull]
    public IEnumerable<AuthenticationProfileInfo> GetAuthenticationProfileInfo(params string[] ids)
    {
      // The params array is passed to the request as is. A call with no arguments sends an empty
      // token array.
      var request = new GetAuthenticationProfileInfoRequest(ids);
      // The blocking call goes through CallWithRetry, so a failed service call may be repeated
      // before an error reaches the caller.
      var response = this.CallWithRetry(() => Client.GetAuthenticationProfileInfo(request));
      return response.AuthenticationProfileInfo;
    }

    /// <summary>
    /// A method to support asynchronous Web service calls to GetAuthenticationProfileInfo.
    /// </summary>
    /// <param name="ids">Tokens to the authentication profiles.</param>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance. <see cref="Task.Result" />contains an <see cref="IEnumerable{AuthenticationProfileInfo}"/>.
    /// </returns>
    [NotNull]
    public async Task<IEnumerable<AuthenticationProfileInfo>> GetAuthenticationProfileInfoAsync(params string[] ids)
    {
      // Same request as the blocking variant. Only the transport call differs.
      var request = new GetAuthenticationProfileInfoRequest(ids);
      var response = await this.CallWithRetryAsync(() => Client.GetAuthenticationProfileInfoAsync(request));
      return response.AuthenticationProfileInfo;
    }

    /// <summary>Gets authentication profiles.</summary>
    /// <param name="ids">Tokens which identify authentication profiles.</param>
    /// <returns>The requested information about the authentication profiles.</returns>
    [NotNull]
    public IEnumerable<AuthenticationProfile> GetAuthenticationProfile(params string[] ids)
    {
      // Returns the full profiles for the given tokens, unlike the info call, which returns only
      // summary records.
      var request = new GetAuthenticationProfileRequest(ids);
      var response = this.CallWithRetry(() => Client.GetAuthenticationProfile(request));
      return response.AuthenticationProfile;
    }

    /// <summary>
    /// A method to support asynchronous Web service calls to GetAuthenticationProfile.
    /// </summary>
    /// <param name="ids">Tokens which identify authentication profiles.</param>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance. <see cref="Task.Result" />contains an <see cref="IEnumerable{AuthenticationProfile}"/>.
    /// </returns>
    [NotNull]
    public async Task<IEnumerable<AuthenticationProfile>> GetAuthenticationProfileAsync(params string[] ids)
    {
      var request = new GetAuthenticationProfileRequest(ids);
      var response = await this.CallWithRetryAsync(() => Client.GetAuthenticationProfileAsync(request));
      return response.AuthenticationProfile;
    }

    /// <summary>Creates or modifies authentication profiles.</summary>
    /// <param name="profiles">Authentication profiles to be created or modified.</param>
    /// <returns>Tokens which identifies the created or modified authentication profiles</returns>
    [NotNull]
    public IEnumerable<string> SetAuthenticationProfile(params AuthenticationProfile[] profiles)
    {
      // One request carries all the profiles, so they are created or modified in a single service
      // call.
      var request = new SetAuthenticationProfileRequest(profiles);
      var response = this.CallWithRetry(() => Client.SetAuthenticationProfile(request));
      // The returned tokens identify the created or modified profiles. New profiles can only be
      // addressed afterwards through these tokens.
      return response.Token;
    }

    /// <summary>
    /// A method to support asynchronous Web service calls to SetAuthenticationProfile.
    /// </summary>
    /// <param name="profiles">Authentication profiles to be created or modified.</param>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance. <see cref="Task.Result" />contains an <see cref="IEnumerable{String}"/>.
    /// </returns>
    [NotNull]
    public async Task<IEnumerable<string>> SetAuthenticationProfileAsync(params AuthenticationProfile[] profiles)
    {
      var request = new SetAuthenticationProfileRequest(profiles);
      var response = await this.CallWithRetryAsync(() => Client.SetAuthenticationProfileAsync(request));
      return response.Token;
    }

    /// <summary>Creates or modifies access points.</summary>
    /// <param name="accessPoints">Access points to be created or modified.</param>
    /// <returns>Tokens which identify the created or modified access points.</returns>
    [NotNull]
    public async Task<IEnumerable<string>> SetAccessPointAsync(params AccessPoint[] accessPoints)
    {
      var request = new SetAccessPointRequest(accessPoints);
      var response = await this.CallWithRetryAsync(() => Client.SetAccessPointAsync(request));
      return response.Token;
    }

    /// <summary>Creates or modifies credentials.</summary>
    /// <param name="credentials">Credentials to be created or modified.</param>
    /// <returns>Tokens which identify the created or modified credentials.</returns>
    [NotNull]
    public async Task<IEnumerable<string>> SetCredentialAsync(params Credential[] credentials)
    {
      var request = new SetCredentialRequest(credentials);
      var response = await this.CallWithRetryAsync(() => Client.SetCredentialAsync(request));
      return response.Token;
    }

    /// <summary>Creates or modifies access profiles.</summary>
    /// <param name="profiles">Access profiles to be created or modified.</param>
    /// <returns>Tokens which identify the created or modified access profiles.</returns>
    [NotNull]
    public async Task<IEnumerable<string>> SetAccessProfileAsync(params AccessProfile[] profiles)
    {
      var request = new SetAccessProfileRequest(profiles);
      var response = await this.CallWithRetryAsync(() => Client.SetAccessProfileAsync(request));
      return response.Token;
    }

    /// <summary>Creates or modifies access controllers.</summary>
    /// <param name="controllers">Access controllers to be created or modified.</param>
    /// <returns>Tokens which identify the created or modified access controllers.</returns>
    [NotNull]
    public async Task<IEnumerable<string>> SetAccessControllerAsync(params AccessController[] controllers)
    {
      var request = new SetAccessControllerRequest(controllers);
      var response = await this.CallWithRetryAsync(() => Client.SetAccessControllerAsync(request));
      return response.Token;
    }
  
    /// <summary>Removes access controller(s).</summary>
    /// <param name="ids">Access controller tokens, which identifies the access controller to be removed.</param>
    public void RemoveAccessController(params string[] ids)
    {
      // All given tokens are removed in a single request. The method returns nothing, so success
      // is only signalled by the absence of an exception.
      var request = new RemoveAccessControllerRequest(ids);
      this.CallWithRetry(() => Client.RemoveAccessController(request));
    }

    /// <summary>
    /// A method to support asynchronous Web service calls to RemoveAccessController.
    /// </summary>
    /// <param name="ids">Access controller tokens, which identifies the access controller to be removed.</param>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance.
    /// </returns>
    [NotNull]
    public async Task RemoveAccessControllerAsync(params string[] ids)
    {
      // Awaiting the retried call means a failure is rethrown to the awaiting caller.
      var request = new RemoveAccessControllerRequest(ids);
      await this.CallWithRetryAsync(() => Client.RemoveAccessControllerAsync(request));
    }

    /// <summary>Removes access point element(s).</summary>
    /// <param name="ids">Access point element tokens, which identifies the access point element to be removed.</param>
    public void RemoveAccessPoint(params string[] ids)
    {
      // All given access point tokens are sent together in one request.
      var request = new RemoveAccessPointRequest(ids);
      this.CallWithRetry(() => Client.RemoveAccessPoint(request));
    }

    /// <summary>
    /// A method to support asynchronous Web service calls to RemoveAccessPoint.
    /// </summary>
    /// <param name="ids">Access point element tokens, which identifies the access point element to be removed.</param>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance.
    /// </returns>
    [NotNull]
    public async Task RemoveAccessPointAsync(params string[] ids)
    {
      var request = new RemoveAccessPointRequest(ids);
      await this.CallWithRetryAsync(() => Client.RemoveAccessPointAsync(request));
    }

    /// <summary>Removes access profile(s).
    /// </summary>
    /// <param name="ids">Access profile tokens, which identifies the access profile to be removed.</param>
    public void RemoveAccessProfile(params string[] ids)
    {
      // All given access profile tokens are sent together in one request.
      var request = new RemoveAccessProfileRequest(ids);
      this.CallWithRetry(() => Client.RemoveAccessProfile(request));
    }

    /// <summary>
    /// A method to support asynchronous Web service calls to RemoveAccessProfile.
    /// </summary>
    /// <param name="ids">Access profile tokens, which identifies the access profile to be removed.</param>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance.
    /// </returns>
    [NotNull]
    public async Task RemoveAccessProfileAsync(params string[] ids)
    {
      var request = new RemoveAccessProfileRequest(ids);
      await this.CallWithRetryAsync(() => Client.RemoveAccessProfileAsync(request));
    }

    /// <summary>Removes authentication profile(s).</summary>
    /// <param name="ids">Authentication profile tokens, which identifies the authentication profile to be removed.</param>
    public void RemoveAuthenticationProfile(params string[] ids)
    {
      // All given authentication profile tokens are sent together in one request.
      var request = new RemoveAuthenticationProfileRequest(ids);
      this.CallWithRetry(() => Client.RemoveAuthenticationProfile(request));
    }

    /// <summary>
    /// A method to support asynchronous Web service calls to RemoveAuthenticationProfile.
    /// </summary>
    /// <param name="ids">Authentication profile tokens, which identifies the authentication profile to be removed.</param>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance.
    /// </returns>
    [NotNull]
    public async Task RemoveAuthenticationProfileAsync(params string[] ids)
    {
      var request = new RemoveAuthenticationProfileRequest(ids);
      await this.CallWithRetryAsync(() => Client.RemoveAuthenticationProfileAsync(request));
    }

    /// <summary>Removes credential(s).</summary>
    /// <param name="ids">Credential tokens, which identifies the credential to be removed.</param>
    public void RemoveCredential(params string[] ids)
    {
      // All given credential tokens are sent together in one request.
      var request = new RemoveCredentialRequest(ids);
      this.CallWithRetry(() => Client.RemoveCredential(request));
    }

    /// <summary>
    /// A method to support asynchronous Web service calls to RemoveCredential.
    /// </summary>
    /// <param name="ids">Credential tokens, which identifies the credential to be removed.</param>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance.
    /// </returns>
    [NotNull]
    public async Task RemoveCredentialAsync(params string[] ids)
    {
      var request = new RemoveCredentialRequest(ids);
      await this.CallWithRetryAsync(() => Client.RemoveCredentialAsync(request));
    }
  
    /// <summary>Lists available areas and their child areas.</summary>
    /// <returns>The requested areas</returns>
    [NotNull]
  public async Task<IEnumerable<Area>> GetAreasAsync()
    {
      // Paging works as in GetAuthenticationProfilesAsync. The start reference is null first and
      // then the returned NextStartReference, and the loop runs while it is non-empty.
      string start = null;
      var areas = new List<Area>();

      string continuationToken;
      do
      {
        // Page size and returned count are both 100.
        var request = new GetAreaInfoListRequest(limit: 100, startReference: start, countReturnedItems: 100);
        var response = await this.CallWithRetryAsync(() => Client.GetAreaInfoListAsync(request));
        // Area tokens of this page are collected so the full areas can be fetched in a second
        // call.
        var ids = response.AreaInfo.Select(info => info.AreaToken).ToArray();
        // One token uses the single-token request constructor. Any other count, including zero,
        // passes the array.
        if (ids.Length == 1)
        {
          // SingleOrDefault is reached only when the array holds exactly one token, so it yields
          // that token.
          var getAreaRequest = new GetAreaRequest(ids.SingleOrDefault());
          var areaResponse = await this.CallWithRetryAsync(() => Client.GetAreaAsync(getAreaRequest));
          // A null area list is skipped because List.AddRange throws on null.
          if (areaResponse.Area != null)
          {
            areas.AddRange(areaResponse.Area);
          }
        }
        else
        {
          var getAreaRequest = new GetAreaRequest(ids);
          var areaResponse = await this.CallWithRetryAsync(() => Client.GetAreaAsync(getAreaRequest));

          // Same null guard as the single-token branch, so an empty response does not throw.
          if (areaResponse.Area != null)
          {
            areas.AddRange(areaResponse.Area);
          }
        }

        // An empty or null next start reference ends paging after this page.
        continuationToken = response.NextStartReference;

        // The next request starts from the reference returned by the controller.
        start = continuationToken;
      }
      while (!string.IsNullOrEmpty(continuationToken));

      // Contains the areas of all pages in the order they were received.
      return areas;
    }


    /// <summary>Gets the requested areas.</summary>
    /// <param name="ids">Tokens which identify areas or child areas.</param>
    /// <returns>The requested areas.</returns>
    [NotNull]
    public IEnumerable<Area> GetAreas(params string[] ids)
    {
      // Fetches only the areas whose tokens are given. Unlike the parameterless overload, it does
      // no paging.
      var request = new GetAreaRequest(ids);
      var response = this.CallWithRetry(() => Client.GetArea(request));
      return response.Area;
    }

    /// <summary>
    /// A method to support asynchronous Web service calls to GetAreas.
    /// </summary>
    /// <param name="ids">Tokens which identify areas or child areas.</param>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance. <see cref="Task.Result" />contains an <see cref="IEnumerable{Area}"/>.
    /// </returns>
    [NotNull]
    public async Task<IEnumerable<Area>> GetAreasAsync(params string[] ids)
    {
      var request = new GetAreaRequest(ids);
      var response = await this.CallWithRetryAsync(() => Client.GetAreaAsync(request));
      return response.Area;
    }

    /// <summary>Creates or modifies an area or its configuration.</summary>
    /// <param name="areas">Areas to be created or modified</param>
    /// <returns>Tokens which identify the areas.</returns>
    [NotNull]
    public IEnumerable<string> SetAreas(params Area[] areas)
    {
      // All areas are sent in one request. The response tokens identify them afterwards.
      var request = new SetAreaRequest(areas);
      var response = this.CallWithRetry(() => Client.SetArea(request));
      return response.Token;
    }

    /// <summary>
    /// A method to support asynchronous Web service calls to SetAreas.
    /// </summary>
    /// <param name="areas">Areas to be created or modified.</param>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance. <see cref="Task.Result" />contains an <see cref="IEnumerable{String}"/>.
    /// </returns>
    [NotNull]
    public async Task<IEnumerable<string>> SetAreasAsync(params Area[] areas)
    {
      var request = new SetAreaRequest(areas);
      var response = await this.CallWithRetryAsync(() => Client.SetAreaAsync(request));
      return response.Token;
    }
  
    /// <summary>
    /// A method to support asynchronous Web service calls to RemoveArea.
    /// </summary>
    /// <param name="ids">Area tokens, which identifies the area to be removed.</param>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance.
    /// </returns>
    [NotNull]
    public async Task RemoveAreaAsync(params string[] ids)
    {
      // All given area tokens are removed in a single request.
      var request = new RemoveAreaRequest(ids);
      await this.CallWithRetryAsync(() => Client.RemoveAreaAsync(request));
    }

    /// <summary>Lists available access controllers.</summary>
    /// <returns>List of access controllers.</returns>
    [NotNull]
    public IEnumerable<AccessControllerInfo> GetAccessControllerInfos()
    {
      // Paging here starts from a null start reference and then passes back the token the
      // controller returned, as in the paging used for profiles and areas.
      var infos = new List<AccessControllerInfo>();
      string token = null;

      // A do-while loop always makes at least one call, even when no controllers exist.
      do
      {
        // The first request sends a null start reference. Later requests send the previous
        // response's NextStartReference.
        var request = new GetAccessControllerInfoListRequest(limit: 100, startReference: token);
        var response = this.CallWithRetry(() => Client.GetAccessControllerInfoList(request));
        infos.AddRange(response.AccessControllerInfo);
        // A null or empty next start reference ends the loop.
        token = response.NextStartReference;
      }
      while (!string.IsNullOrEmpty(token));

      return infos;
    }

    /// <summary>
    /// A method to support asynchronous Web service calls to GetAccessControllerInfos.
    /// </summary>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance. <see cref="Task.Result" />contains an <see cref="IEnumerable{AccessControllerInfo}"/>.
    /// </returns>
    [NotNull]
    public async Task<IEnumerable<AccessControllerInfo>> GetAccessControllerInfosAsync()
    {
      // Same token-based paging as the blocking variant, starting from a null start reference.
      var infos = new List<AccessControllerInfo>();
      string token = null;

      do
      {
        // The start reference is the token returned by the previous page, or null on the first
        // pass.
        var request = new GetAccessControllerInfoListRequest(limit: 100, startReference: token);
        var response = await this.CallWithRetryAsync(() => Client.GetAccessControllerInfoListAsync(request));
        infos.AddRange(response.AccessControllerInfo);
        // Paging stops once the controller returns no further start reference.
        token = response.NextStartReference;
      }
      while (!string.IsNullOrEmpty(token));

      return infos;
    }

    /// <summary>Gets information about requested access controllers.</summary>
    /// <param name="ids">Tokens which identify access controllers.</param>
    /// <returns>An array with the requested information.</returns>
    [NotNull]
    public IEnumerable<AccessControllerInfo> GetAccessControllerInfo(params string[] ids)
    {
      // Looks up only the given controllers, in a single call with no paging.
      var request = new GetAccessControllerInfoRequest(ids);
      var response = this.CallWithRetry(() => Client.GetAccessControllerInfo(request));
      return response.AccessControllerInfo;
    }

    /// <summary>
    /// A method to support asynchronous Web service calls to GetAccessControllerInfo.
    /// </summary>
    /// <param name="ids">Tokens which identify access controllers.</param>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance. <see cref="Task.Result" />contains an <see cref="IEnumerable{AccessControllerInfo}"/>.
    /// </returns>
    [NotNull]
    public async Task<IEnumerable<AccessControllerInfo>> GetAccessControllerInfoAsync(params string[] ids)
    {
      var request = new GetAccessControllerInfoRequest(ids);
      var response = await this.CallWithRetryAsync(() => Client.GetAccessControllerInfoAsync(request));
      return response.AccessControllerInfo;
    }

    /// <summary>Lists A1001 standard attributes defined by A1001</summary>
    /// <returns>List of standard attributes defined by A1001</returns>
    [NotNull]
    public IEnumerable<Attribute> GetStandardAttributes()
    {
      // The request carries no parameters. All standard attributes come back in one response.
      var request = new GetStandardAttributeListRequest();
      var response = this.CallWithRetry(() => Client.GetStandardAttributeList(request));
      return response.Attribute;
    }

    /// <summary>
    /// A method to support asynchronous Web service calls to GetStandardAttributes.
    /// </summary>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance. <see cref="Task.Result" />contains an <see cref="IEnumerable{Attribute}"/>.
    /// </returns>
    [NotNull]
    public async Task<IEnumerable<Attribute>> GetStandardAttributesAsync()
    {
      var request = new GetStandardAttributeListRequest();
      var response = await this.CallWithRetryAsync(() => Client.GetStandardAttributeListAsync(request));
      return response.Attribute;
    }

    /// <summary>Lists vendor defined attributes.</summary>
    /// <returns>List of vendor defined attributes</returns>
    [NotNull]
    public IEnumerable<Attribute> GetVendorAttributes()
    {
      // The request carries no parameters. All vendor attributes come back in one response.
      var request = new GetVendorAttributeListRequest();
      var response = this.CallWithRetry(() => Client.GetVendorAttributeList(request));
      return response.Attribute;
    }

    /// <summary>
    /// A method to support asynchronous Web service calls to GetVendorAttributes.
    /// </summary>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance. <see cref="Task.Result" />contains an <see cref="IEnumerable{Attribute}"/>.
    /// </returns>
    [NotNull]
    public async Task<IEnumerable<Attribute>> GetVendorAttributesAsync()
    {
      var request = new GetVendorAttributeListRequest();
      var response = await this.CallWithRetryAsync(() => Client.GetVendorAttributeListAsync(request));
      return response.Attribute;
    }

    /// <summary>Verifies if a subject is allowed to interact with an object.
    /// </summary>
    /// <param name="token">Subject token</param>
    /// <param name="idData">Objects, types of objects or system capabilities that subject wants to interact with. Can also target operations</param>
    /// <param name="sourceToken">Token to the access point from which the subject is making the request.</param>
    /// <param name="targetToken">Token to the access point target</param>
    /// <param name="action">Action that is requested (entry, etc.)</param>
    /// <param name="environment">List of parameters such as, time of day, day of week, etc.  The environment object type is a vendor-controlled parameter object.</param>
    /// <returns> The response object has a field for each matching object from the request. Each of the matching objects or system capabilities is included in a VerifyRequestResponse type object. The VerifyRequestResponse type object has three fields: one for the action that is going to be verified, one for the corresponding object and one for the set of statements that applies to the verification. Statements are defined by the set of restrictions connected to the AP and from policy obligations associated with common categories, e.g. location, action, environment and access authority. Statements are basically the policy obligations that are not automatically enforced by the access control system. Some policy statements are automatically enforced, which means that these restrictions are not returned but are internally tested by the access control system in conjunction with the verification process.</returns>
    [NotNull]
    public VerifyRequestResponse VerifyRequest(string token, IdData[] idData, string sourceToken, string targetToken, string action, NameValue[] environment)
    {
      // All arguments are passed through unchanged. The whole response object is returned, not a
      // single field.
      var verifyRequestRequest = new VerifyRequestRequest(token, idData, sourceToken, targetToken, action, environment);
      var response = this.CallWithRetry(() => Client.VerifyRequest(verifyRequestRequest));
      return response;
    }

    /// <summary>
    /// A method to support asynchronous Web service calls to VerifyRequest.
    /// </summary>
    /// <param name="token">Subject token</param>
    /// <param name="idData">Objects, types of objects or system capabilities that subject wants to interact with. Can also target operations.</param>
    /// <param name="sourceToken">Token to the access point from which the subject is making the request.</param>
    /// <param name="targetToken">Token to the access point target</param>
    /// <param name="action">Action that is requested (entry, etc.).</param>
    /// <param name="environment">List of parameters such as, time of day, day of week, etc.  The environment object type is a vendor-controlled parameter object.</param>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance. <see cref="Task.Result" />contains an <see cref="VerifyRequestResponse"/>.
    /// </returns>
    [NotNull]
    public async Task<VerifyRequestResponse> VerifyRequestAsync(string token, IdData[] idData, string sourceToken, string targetToken, string action, NameValue[] environment)
    {
      // Same request as the blocking variant, with the whole response returned.
      var verifyRequestRequest = new VerifyRequestRequest(token, idData, sourceToken, targetToken, action, environment);
      var response = await this.CallWithRetryAsync(() => Client.VerifyRequestAsync(verifyRequestRequest));
      return response;
    }

    /// <summary>Verifies if a subject is allowed to access to an area defined in the security model. This interface is not used in A1001. An example is an elevator controller that wants to verify if a subject is allowed to change the floor via an access point (e.g. card reader or keypad). The elevator controller (or its proxy) may need to go through several areas and check that the subject has access to underlying areas in order to move to a certain floor.
    /// </summary>
    /// <param name="token">Subject token</param>
    /// <param name="idData">Objects, types of objects or system capabilities that subject wants to interact with. Can also target operations</param>
    /// <param name="sourceToken">Token to the access point from which the subject is making the request.</param>
    /// <param name="targetToken">Token to the access point target</param>
    /// <param name="action">Action that is requested (entry, etc.).</param>
    /// <param name="environment">List of parameters such as, time of day, day of week, etc. The environment object type is a vendor-controlled parameter object.</param>
    /// <returns> The response object has a field for each matching object from the request. Each of the matching objects or system capabilities is included in a VerifyRequestResponse type object. The VerifyRequestResponse type object has three fields: one for the action that is going to be verified, one for the corresponding object and one for the set of statements that applies to the verification. Statements are defined by the set of restrictions connected to the AP and from policy obligations associated with common categories, e.g. location, action, environment and access authority. Statements are basically the policy obligations that are not automatically enforced by the access control system. Some policy statements are automatically enforced, which means that these restrictions are not returned but are internally tested by the access control system in conjunction with the verification process.</returns>
    [NotNull]
    public RequestAccessResponse RequestAccess(string token, IdData[] idData, string sourceToken, string targetToken, string action, NameValue[] environment)
    {
      // The request is built from the same six arguments as VerifyRequest but is sent to the
      // RequestAccess operation.
      var verifyRequestRequest = new RequestAccessRequest(token, idData, sourceToken, targetToken, action, environment);
      var response = this.CallWithRetry(() => Client.RequestAccess(verifyRequestRequest));
      return response;
    }

    /// <summary>
    /// A method to support asynchronous Web service calls to RequestAccess. This interface is not used in A1001. An example is an elevator controller that wants to verify if a subject is allowed to change the floor via an access point (e.g. card reader or keypad). The elevator controller (or its proxy) may need to go through several areas and check that the subject has access to underlying areas in order to move to a certain floor.
    /// </summary>
    /// <param name="token">Subject token</param>
    /// <param name="idData">Objects, types of objects or system capabilities that subject wants to interact with. Can also target operations</param>
    /// <param name="sourceToken">Token to the access point from which the subject is making the request.</param>
    /// <param name="targetToken">Token to the access point target</param>
    /// <param name="action">Action that is requested (entry, etc.).</param>
    /// <param name="environment">List of parameters such as, time of day, day of week, etc.  The environment object type is a vendor-controlled parameter object.</param>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance. <see cref="Task.Result" />contains an <see cref="RequestAccessResponse"/>.
    /// </returns>
    [NotNull]
    public async Task<RequestAccessResponse> RequestAccessAsync(string token, IdData[] idData, string sourceToken, string targetToken, string action, NameValue[] environment)
    {
      // Same request as the blocking RequestAccess, sent asynchronously.
      var verifyRequestRequest = new RequestAccessRequest(token, idData, sourceToken, targetToken, action, environment);
      var response = await this.CallWithRetryAsync(() => Client.RequestAccessAsync(verifyRequestRequest));
      return response;
    }

    /// <summary>Gets information about the requested credentials.</summary>
    /// <param name="ids"> Token which identifies a previously registered credential.</param>
    /// <returns>Information about the requested credentials.</returns>
    [NotNull]
    public IEnumerable<CredentialInfo> GetCredentialInfo(params string[] ids)
    {
      // All given credential tokens are looked up in one call.
      var request = new GetCredentialInfoRequest(ids);
      var response = this.CallWithRetry(() => Client.GetCredentialInfo(request));
      return response.CredentialInfo;
    }

    /// <summary>
    /// A method to support asynchronous Web service calls to GetCredentialInfo.
    /// </summary>
    /// <param name="ids"> Token which identifies a previously registered credential.</param>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance. <see cref="Task.Result" />contains an <see cref="IEnumerable{CredentialInfo}"/>.
    /// </returns>
    [NotNull]
    public async Task<IEnumerable<CredentialInfo>> GetCredentialInfoAsync(params string[] ids)
    {
      var request = new GetCredentialInfoRequest(ids);
      var response = await this.CallWithRetryAsync(() => Client.GetCredentialInfoAsync(request));
      return response.CredentialInfo;
    }
    
    /// <summary>Enables a credential.</summary>
    /// <param name="token">Token which identifies a previously registered credential.</param>
    public void EnableCredential(string token)
    {
      // The token is passed directly to the service call without wrapping it in a request object.
      this.CallWithRetry(() => Client.EnableCredential(token));
    }

    /// <summary>
    /// A method to support asynchronous Web service calls to EnableCredential.
    /// </summary>
    /// <param name="token">Token which identifies a previously registered credential.</param>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance.
    /// </returns>
    [NotNull]
    public async Task EnableCredentialAsync(string token)
    {
      await this.CallWithRetryAsync(() => Client.EnableCredentialAsync(token));
    }

    /// <summary>Disables a credential.</summary>
    /// <param name="token">Token which identifies a previously registered credential.</param>
    /// <param name="status">Specifies the status to apply to the credential. Only used when the Status element has the enumeration value disabled.</param>
    public void DisableCredential(string token, CredentialStatusEnum status )
    {
      // The status is passed through unchanged together with the token.
      this.CallWithRetry(() => Client.DisableCredential(token, status ));
    }

    /// <summary>
    /// A method to support asynchronous Web service calls to DisableCredential.
    /// </summary>
    /// <param name="token">Token which identifies a previously registered credential.</param>
    /// <param name="status">Specifies the status to apply to the credential. Only used when the Status element has the enumeration value disabled.</param>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance.
    /// </returns>
    [NotNull]
    public async Task DisableCredentialAsync(string token, CredentialStatusEnum status )
    {
      // The status is passed through unchanged together with the token.
      await this.CallWithRetryAsync(() => Client.DisableCredentialAsync(token, status));
    }

    /// <summary>Lists available access profiles.</summary>
    /// <returns>List of access profiles.</returns>
    [NotNull]
    public IEnumerable<AccessProfile> GetAccessProfiles()
    {
      // Token-based paging, as for access controllers: the first request has a null start
      // reference, and each later request uses the returned NextStartReference.
      var accessProfiles = new List<AccessProfile>();
      string token = null;

      do
      {
        // Each page asks for at most 100 access profiles.
        var request = new GetAccessProfileListRequest(limit: 100, startReference: token);
        var response = this.CallWithRetry(() => Client.GetAccessProfileList(request));
        if (response.AccessProfile != null)
          accessProfiles.AddRange(response.AccessProfile);
        // A null or empty next start reference ends the loop.
        token = response.NextStartReference;
      }
      while (!string.IsNullOrEmpty(token));

      return accessProfiles;
    }

    /// <summary>
    /// A method to support asynchronous Web service calls to GetAccessProfiles.
    /// </summary>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance. <see cref="Task.Result" />contains an <see cref="IEnumerable{AccessProfile}"/>.
    /// </returns>
    [NotNull]
    public async Task<IEnumerable<AccessProfile>> GetAccessProfilesAsync()
    {
      // Same token-based paging as the blocking variant.
      var accessProfiles = new List<AccessProfile>();
      string token = null;

      do
      {
        // Start reference is null on the first pass and the returned token afterwards.
        var request = new GetAccessProfileListRequest(limit: 100, startReference: token);
        var response = await this.CallWithRetryAsync(() => Client.GetAccessProfileListAsync(request));
        if (response.AccessProfile != null)
          accessProfiles.AddRange(response.AccessProfile);
        // Paging stops when no further start reference is returned.
        token = response.NextStartReference;
      }
      while (!string.IsNullOrEmpty(token));

      return accessProfiles;
    }

    /// <summary>Gets information about requested access profiles.</summary>
    /// <param name="ids">Tokens which identify access profiles.</param>
    /// <returns>An array with the requested information.</returns>
    [NotNull]
    public IEnumerable<AccessProfile> GetAccessProfile(params string[] ids)
    {
      // Fetches only the given access profiles, in one call with no paging.
      var request = new GetAccessProfileRequest(ids);
      var response = this.CallWithRetry(() => Client.GetAccessProfile(request));
      return response?.AccessProfile ?? new AccessProfile[0];
    }

    /// <summary>
    /// A method to support asynchronous Web service calls to GetAccessProfile.
    /// </summary>
    /// <param name="ids">Tokens which identify access profiles.</param>
    /// <returns>
    /// The method returns a <see cref="Task" /> instance. <see cref="Task.Result" />contains an <see cref="IEnumerable{AccessProfile}"/>.
    /// </returns>
    [NotNull]
    public async Task<IEnumerable<AccessProfile>> GetAccessProfileAsync(params string[] ids)
    {
      var request = new GetAccessProfileRequest(ids);
      var response = await this.CallWithRetryAsync(() => Client.GetAccessProfileAsync(request));
      return response?.AccessProfile ?? new AccessProfile[0];
    }

    /// <summary>Lists available operators (of variable type: entryExit and facility code) for matching identification credentials.</summary>
    /// <returns>Information about the ID Match Operators for each IdType</returns>
    [NotNull]
    public IEnumerable<IdMatchOperator> GetIdMatchOperators()
    {
      // The request carries no parameters. The operators for every id type come back in one
      // response.
      var request = new GetIdMatchOperatorsRequest();
      var response = this.CallWithRetry(() => Client.GetIdMatchOperators(request));
      return response.IdMatchOperator;
    }
    #endregion
  }
}
