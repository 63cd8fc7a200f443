/*
 * Wraps the door-control service proxy so callers can list, fetch, store and remove door and
 * door-schedule configurations, read configuration info for one id, and send an
 * access-without-unlock command. Each operation comes as a blocking method and an awaitable one.
 * Both build the same request and differ only in which proxy method they call and whether its
 * result goes through CallWithRetry or CallWithRetryAsync. The proxy comes from CreateClient and
 * is reached through the inherited Client property. The two list operations page through the
 * service, asking for up to 100 items per request and following the reference each response
 * returns.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PriteTia.Communication.DoorControlAxis;

namespace PriteTia.Communication.Clients
{
    /// <summary>
    /// The two type arguments tie the base class to the generated proxy class and its port
    /// interface, and CreateClient supplies the concrete proxy.
    /// </summary>
    public class DoorConfigurationClient
        :ClientBase<AxisDoorControlPortClient,AxisDoorControlPort>
    {
        /// <summary>
        /// The controller goes straight to the base class and is not stored here.
        /// </summary>
        public DoorConfigurationClient(IAxisController axisController) : base(axisController)
        {
        }

        /// <summary>
        /// Builds a new proxy from the binding and endpoint address the base class provides; when
        /// this runs is decided by the base class.
        /// </summary>
        protected override AxisDoorControlPortClient CreateClient()
        {
            return new AxisDoorControlPortClient(Binding(),EndpointAddress() );
        }


        /// <summary>
        /// Collects every door configuration into one list by repeating the list request until the
        /// service stops returning a continuation reference.
        /// </summary>
        public IEnumerable<DoorConfiguration> GetDoorConfigurations()
        {
            List<DoorConfiguration> list = new List<DoorConfiguration>();
            // A null start reference asks for the first page.
            string nextStartReference = null;

            do
            {
                // 100 is the page size sent on every request, including the first.
                var request = new GetDoorConfigurationListRequest(100, nextStartReference);
                GetDoorConfigurationListResponse response = CallWithRetry(Client.GetDoorConfigurationList(request));
                // List.AddRange throws ArgumentNullException if a page's array is null, so each
                // response is expected to carry an array, possibly empty.
                list.AddRange(response.DoorConfiguration);
                // Null or empty ends the loop. If the service answers with 100, 100 and then 50
                // items and gives no reference after the third, three requests build a list of
                // 250.
                nextStartReference = response.NextStartReference;
            } while (!string.IsNullOrEmpty(nextStartReference));

            return list;
        }

        /// <summary>
        /// Same paging as GetDoorConfigurations, but each page is awaited before the next request
        /// is built, so pages are still fetched one at a time and in order.
        /// </summary>
        public async Task<IEnumerable<DoorConfiguration>> GetDoorConfigurationsAsync()
        {
            List<DoorConfiguration> list = new List<DoorConfiguration>();
            string nextStartReference = null;

            do
            {
                var request = new GetDoorConfigurationListRequest(100, nextStartReference);
                // The proxy call runs first, and only its task is passed to CallWithRetryAsync.
                GetDoorConfigurationListResponse response = await CallWithRetryAsync(Client.GetDoorConfigurationListAsync(request));
                list.AddRange(response.DoorConfiguration);
                nextStartReference = response.NextStartReference;
            } while (!string.IsNullOrEmpty(nextStartReference));

            return list;
        }


        /// <summary>
        /// Called with no arguments, params gives an empty array; ids are forwarded unchanged and
        /// the response array is returned without copying.
        /// </summary>
        public IEnumerable<DoorConfiguration> GetDoorConfiguration(params string[] ids)
        {
            GetDoorConfigurationRequest request = new GetDoorConfigurationRequest(ids);
            GetDoorConfigurationResponse response = CallWithRetry(Client.GetDoorConfiguration(request));
            return response.DoorConfiguration;
        }

        public async Task<IEnumerable<DoorConfiguration>> GetDoorConfigurationAsync(params string[] ids)
        {
            GetDoorConfigurationRequest request = new GetDoorConfigurationRequest(ids);
            GetDoorConfigurationResponse response = await CallWithRetryAsync(Client.GetDoorConfigurationAsync(request));
            return response.DoorConfiguration;
        }

        /// <summary>
        /// The returned strings are the Token values from the service's response.
        /// </summary>
        public IEnumerable<string> SetDoorConfiguration( params DoorConfiguration[] configurations)
        {
            SetDoorConfigurationRequest request = new SetDoorConfigurationRequest(configurations);
            SetDoorConfigurationResponse response = CallWithRetry(Client.SetDoorConfiguration(request));
            return response.Token;
        }

        public async Task<IEnumerable<string>> SetDoorConfigurationAsync(params DoorConfiguration[] configurations)
        {
            SetDoorConfigurationRequest request = new SetDoorConfigurationRequest(configurations);
            SetDoorConfigurationResponse response = await CallWithRetryAsync(Client.SetDoorConfigurationAsync(request));
            return response.Token;
        }


        /// <summary>
        /// The response is not read, so this method reports nothing beyond what CallWithRetry does.
        /// </summary>
        public void RemoveDoorConfiguration(params string[] ids)
        {
            RemoveDoorConfigurationRequest request = new RemoveDoorConfigurationRequest(ids);
            CallWithRetry(Client.RemoveDoorConfiguration(request));
        }
        public async Task RemoveDoorConfigurationAsync(params string[] ids)
        {
            RemoveDoorConfigurationRequest request = new RemoveDoorConfigurationRequest(ids);
            await CallWithRetryAsync(Client.RemoveDoorConfigurationAsync(request));
        }

        /// <summary>
        /// Takes a single id but returns the response's ConfigurationInfo sequence as is.
        /// </summary>
        public IEnumerable<ConfigurationInfo> GetDoorConfigurationInfo(string id)
        {
            GetDoorConfigurationInfoRequest request = new GetDoorConfigurationInfoRequest(id);
            GetDoorConfigurationInfoResponse response = CallWithRetry(Client.GetDoorConfigurationInfo(request));
            return response.ConfigurationInfo;
        }
        public async Task<IEnumerable<ConfigurationInfo>> GetDoorConfigurationInfoAsync(string  id)
        {
            GetDoorConfigurationInfoRequest request = new GetDoorConfigurationInfoRequest(id);
            GetDoorConfigurationInfoResponse response = await CallWithRetryAsync(Client.GetDoorConfigurationInfoAsync(request));
            return response.ConfigurationInfo;
        }

        /// <summary>
        /// Works like SetDoorConfiguration but for schedules, returning the response's Token
        /// values.
        /// </summary>
        public IEnumerable<string> SetDoorScheduleConfiguration(params DoorScheduleConfiguration[] schedules)
        {
            SetDoorScheduleConfigurationRequest request = new SetDoorScheduleConfigurationRequest(schedules);
            SetDoorScheduleConfigurationResponse response = CallWithRetry(Client.SetDoorScheduleConfiguration(request));
            return response.Token;
        }


        public async Task<IEnumerable<string>> SetDoorScheduleConfigurationAsync(params DoorScheduleConfiguration[] schedules)
        {
            SetDoorScheduleConfigurationRequest request = new SetDoorScheduleConfigurationRequest(schedules);
            SetDoorScheduleConfigurationResponse response = await CallWithRetryAsync(Client.SetDoorScheduleConfigurationAsync(request));
            return response.Token;
        }



        /// <summary>
        /// Uses the same page size of 100 and the same null-or-empty stop rule as the door
        /// configuration list.
        /// </summary>
        public IEnumerable<DoorScheduleConfiguration> GetDoorScheduleConfigurations()
        {
            List<DoorScheduleConfiguration> list = new List<DoorScheduleConfiguration>();
            string nextStartReference = null;

            do
            {
                var request = new GetDoorScheduleConfigurationListRequest(100, nextStartReference);
                GetDoorScheduleConfigurationListResponse response = CallWithRetry(Client.GetDoorScheduleConfigurationList(request));
                list.AddRange(response.DoorScheduleConfiguration);
                nextStartReference = response.NextStartReference;
            } while (!string.IsNullOrEmpty(nextStartReference));

            return list;

        }

        /// <summary>
        /// The awaitable form of GetDoorScheduleConfigurations, fetching pages one after another.
        /// </summary>
        public async Task<IEnumerable<DoorScheduleConfiguration>> GetDoorScheduleConfigurationsAsync()
        {
            List<DoorScheduleConfiguration> list = new List<DoorScheduleConfiguration>();
            string nextStartReference = null;

            do
            {
                var request = new GetDoorScheduleConfigurationListRequest(100, nextStartReference);
                GetDoorScheduleConfigurationListResponse response = await CallWithRetryAsync(Client.GetDoorScheduleConfigurationListAsync(request));
                list.AddRange(response.DoorScheduleConfiguration); 
                nextStartReference = response.NextStartReference;
            } while (!string.IsNullOrEmpty(nextStartReference));

            return list;
        }


        /// <summary>
        /// Returns the schedules for the given ids exactly as the response holds them.
        /// </summary>
        public IEnumerable<DoorScheduleConfiguration> GetDoorScheduleConfiguration(params string[] ids)
        {
            GetDoorScheduleConfigurationRequest request = new GetDoorScheduleConfigurationRequest(ids);
            GetDoorScheduleConfigurationResponse response = CallWithRetry(Client.GetDoorScheduleConfiguration(request));
            return response.DoorScheduleConfiguration;
        }
        public async Task<IEnumerable<DoorScheduleConfiguration>> GetDoorScheduleConfigurationAsync(params string[] ids)
        {
            GetDoorScheduleConfigurationRequest request = new GetDoorScheduleConfigurationRequest(ids);
            GetDoorScheduleConfigurationResponse response = await CallWithRetryAsync(Client.GetDoorScheduleConfigurationAsync(request));
            return response.DoorScheduleConfiguration;
        }

        /// <summary>
        /// The response is discarded, as in RemoveDoorConfiguration.
        /// </summary>
        public void RemoveDoorScheduleConfiguration(params string[] ids)
        {
            RemoveDoorScheduleConfigurationRequest request = new RemoveDoorScheduleConfigurationRequest(ids);
            CallWithRetry(Client.RemoveDoorScheduleConfiguration(request));
        }
        public async Task RemoveDoorScheduleConfigurationAsync(params string[] ids)
        {
            RemoveDoorScheduleConfigurationRequest request = new RemoveDoorScheduleConfigurationRequest(ids);
            await CallWithRetryAsync(Client.RemoveDoorScheduleConfigurationAsync(request));
        }

        
        /// <summary>
        /// The time values are strings and go into the request unchanged, with no parsing or checks
        /// here, together with the token, the extended-time flag and the extension object.
        /// </summary>
        public void AccessDoorWithoutUnlock(string token, bool useExtendedTime, string accessTime, string openTooLongTime, string preAlarmTime, AccessDoorWithoutUnlockExtension extension)
        {
            AccessDoorWithoutUnlockRequest request = new AccessDoorWithoutUnlockRequest(token, useExtendedTime, accessTime, openTooLongTime, preAlarmTime, extension);
            CallWithRetry(Client.AccessDoorWithoutUnlock(request));
        }
        /// <summary>
        /// Builds the same request as AccessDoorWithoutUnlock and awaits the proxy's task through
        /// CallWithRetryAsync.
        /// </summary>
        public async Task AccessDoorWithoutUnlockAsync(string token, bool useExtendedTime, string accessTime, string openTooLongTime, string preAlarmTime, AccessDoorWithoutUnlockExtension extension)
        {
            AccessDoorWithoutUnlockRequest request = new AccessDoorWithoutUnlockRequest(token, useExtendedTime, accessTime, openTooLongTime, preAlarmTime, extension);
            await CallWithRetryAsync(Client.AccessDoorWithoutUnlockAsync(request));
        }

    }
}
