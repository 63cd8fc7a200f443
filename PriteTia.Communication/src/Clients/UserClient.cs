/*
 * Wraps a generated user service proxy with blocking and async operations to look up, list, save
 * and remove users and to resolve credential tokens. Each operation builds a request object, sends
 * it through the base class's CallWithRetry or CallWithRetryAsync, and unwraps one field of the
 * response. Listing follows the service's continuation references page by page. The credential
 * lookup chains into the by-id lookup. Every sync method has an async twin with the same steps,
 * awaited with ConfigureAwait(false).
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using JetBrains.Annotations;

namespace PriteTia.Communication.Clients
{
  using PriteTia.Communication.User;

  [PublicAPI]
  public class UserClient : ClientBase<UserPortClient, UserPort>

  {
    public UserClient([NotNull] IAxisController axisController) : base(axisController)
    {
    }

    protected override UserPortClient CreateClient()
    {
      // Builds the proxy from the binding and endpoint address supplied by the base class.
      return new UserPortClient(Binding(), EndpointAddress());
    }

    public User GetUserByCredentialId(string credentialId)
    {
      var rts = new GetUserInfoByCredentialTokenRequest(credentialId);
      // This takes two round trips. The credential lookup yields user info entries, and the token
      // of the first entry is then used as the user id passed to GetUsers.
      var co = CallWithRetry(Client.GetUserInfoByCredentialToken(rts));
      // No matching entry means no user, so null is returned instead of the by-id call being made.
      if (!co.UserInfo.Any())
        return null;
      // Only the first info entry is resolved; any further entries are ignored.
      var user = GetUsers(co.UserInfo[0].token);
      // The result is materialized once, so FirstOrDefault gives null when the id lookup returned
      // no users.
      var userAsArray = user as User[] ?? user.ToArray();
      return userAsArray.FirstOrDefault();
    }

    [ItemCanBeNull]
    public async Task<User> GetUserByCredentialIdAsync(string credentialId)
    {
      var rts = new GetUserInfoByCredentialTokenRequest(credentialId);
      // This follows the same two-step lookup as GetUserByCredentialId, with each call awaited in
      // turn.
      var co = await CallWithRetryAsync(Client.GetUserInfoByCredentialTokenAsync(rts)).ConfigureAwait(false);
      if (!co.UserInfo.Any())
        return null;
      var user = await GetUsersAsync(co.UserInfo[0].token).ConfigureAwait(false);
      var userAsArray = user as User[] ?? user.ToArray();
      return userAsArray.FirstOrDefault();
    }

    public IEnumerable<User> GetUsers()
    {
      var co = new List<User>();

      string continuationToken = null;

      do
      {
        // Pages hold up to 100 users, and a null reference asks for the first page. The loop stops
        // once a response's reference is null or empty; with 250 users paged fully, three calls
        // return 100, 100 and 50.
        var rts = new GetUserListRequest(100, continuationToken);
        var response = CallWithRetry(Client.GetUserList(rts));

        // Add received items to cumulative result
        co.AddRange(response.User);

        continuationToken = response.NextStartReference;
      } while (!string.IsNullOrEmpty(continuationToken));

      return co;
    }

    public async Task<IEnumerable<User>> GetUsersAsync()
    {
      var co = new List<User>();

      string continuationToken = null;

      do
      {
        // This uses the same paging as GetUsers, awaiting each page before requesting the next
        // with its reference.
        var rts = new GetUserListRequest(100, continuationToken);
        var response = await CallWithRetryAsync(Client.GetUserListAsync(rts)).ConfigureAwait(false);

        // Add received items to cumulative result
        co.AddRange(response.User);

        continuationToken = response.NextStartReference;
      } while (!string.IsNullOrEmpty(continuationToken));

      return co;
    }


    [ItemCanBeNull]
    public IEnumerable<User> GetUsers(params string[] userIds)
    {
      // All ids go in one request, and the response's list is returned as is; its entries may be
      // null.
      var rts = new GetUserRequest(userIds);
      var response = CallWithRetry(Client.GetUser(rts));
      return response.User;
    }

    [ItemCanBeNull]
    public async Task<IEnumerable<User>> GetUsersAsync(params string[] userIds)
    {
      var rts = new GetUserRequest(userIds);
      var response = await CallWithRetryAsync(Client.GetUserAsync(rts)).ConfigureAwait(false);
      return response.User;
    }

    public IEnumerable<string> SetUsers(params User[] users)
    {
      // An empty batch skips the service call and returns an empty token list.
      if (!users.Any())
        return new string[0];
      var rts = new SetUserRequest(users);
      var response = CallWithRetry(Client.SetUser(rts));
      return response.Token;
    }

    [ItemCanBeNull]
    public async Task<IEnumerable<string>> SetUsersAsync(params User[] users)
    {
      if (!users.Any())
        return new string[0];

      var rts = new SetUserRequest(users);
      var response = await CallWithRetryAsync(Client.SetUserAsync(rts)).ConfigureAwait(false);
      return response.Token;
    }

    public void RemoveUsers(params string[] ids)
    {
      // An empty id list sends no request.
      if (!ids.Any())
        return;

      var rts = new RemoveUserRequest(ids);
      CallWithRetry(Client.RemoveUser(rts));
    }

    public async Task RemoveUsersAsync(params string[] ids)
    {
      if (!ids.Any())
        return;

      var rts = new RemoveUserRequest(ids);
      await CallWithRetryAsync(Client.RemoveUserAsync(rts)).ConfigureAwait(false);
    }


    public IEnumerable<UserInfo> GetUserInfoByCredentialToken(string credentialToken)
    {
      var rts = new GetUserInfoByCredentialTokenRequest(credentialToken);
      // Unlike GetUserByCredentialId, this returns every matching info entry and resolves no user.
      var rss = CallWithRetry(Client.GetUserInfoByCredentialToken(rts));
      return rss.UserInfo;
    }

    public async Task<IEnumerable<UserInfo>> GetUserInfoByCredentialTokenAsync(string credentialToken)
    {
      var rts = new GetUserInfoByCredentialTokenRequest(credentialToken);
      var rss = await CallWithRetryAsync(Client.GetUserInfoByCredentialTokenAsync(rts)).ConfigureAwait(false);
      return rss.UserInfo;
    }
  }
}
