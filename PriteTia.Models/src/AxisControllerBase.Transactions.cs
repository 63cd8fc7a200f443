using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using PriteTia.Communication;
using PriteTia.Communication.Clients;
using PriteTia.Communication.IdPointAxis;
using PriteTia.Communication.IdPoint;
using PriteTia.Communication.AccessControl;
using PriteTia.Communication.Schedule;
using PriteTia.Communication.IoConf;
using Newtonsoft.Json;
using PrilaRio.dnaFusion;

// ReSharper disable InconsistentNaming

namespace PriteTia.Models
{
    public abstract partial class AxisControllerBase<T> : NameTokenModel<string>, IAxisController
        where T : IControllerMessenger
    {
#if REPEATS
        protected async Task<IEnumerable<IoAssignmentError>> SetIoAssignment(
            IEnumerable<IoAssignment> assignments,
            IoConfClient wrapper = null)
        {
            var context = new MessageContext();
            var request = new SetIOAssignmentsRequest
            {
                IOAssignmentData = new IoConfigurationData
                {
                    IOAssignment = assignments.ToArray()
                }
            };

            var response =
                await
                    TryTransaction(
                        async messenger =>
                            (await
                                (wrapper ?? messenger.GetIoConfClient()).SetIOAssignmentsAsync(request))
                                .SetIOAssignmentsResult, context);

            var noError = new IoAssignmentError
            {
                Error = AddIOError.NoError
            };

            // An empty error list from the device means every assignment was accepted, so a single
            // NoError entry is returned in its place. Callers can then always read at least one
            // result after a completed call. A null response yields an empty list, which tells "no
            // answer" apart from "no errors".
            return response != null
                ? (response.ErrorList.Length > 0 ? response.ErrorList : new[] {noError})
                    .Select(t => t.ConvertTo<IoAssignmentError>())
                    .ToList()
                : new List<IoAssignmentError>();
        }
#endif
        

        #region Slim Integration
        public virtual void UpdateBaseInfo()
        {
            //intended to be overridden by implementers that require using public contracts from services
            //intended to be used by server code to clean up publishing needs

            ////this base method provides DRY to ensure implementers get latest control 
            ////data from the database
            using (var context = DNAFusion.DbContext())
            {
                var original = context.dboAxisControllers.FirstOrDefault(p => p.UniqueKey == UniqueKey);

                if (original == null)
                    return;

                // Only the address, name and credentials are refreshed from the database. When no
                // row matches UniqueKey, the current values are kept.
                Address = original.Address;
                Name = original.Name;

                Password = original.Password;

                Username = original.Username;
            }
        }

        /// <summary>
        /// Determine if the 3 secret profiles exist on the device.
        /// </summary>
        /// <returns></returns>
        public async Task<bool> HasOurSecretProfile()
        {
            try
            {
                // Any exception from either call, including from the profile read, makes this
                // return false.
                var prof = await GetAccessProfile(Credential.SecretAccessProfile);

                return await HasAccessProfile(Credential.SecretAccessProfile);
            }
            catch
            {
                return false;
            }
        }

#if REPEATS
        /// <summary>
        /// Insert the secret profiles needed to manage the cards on this account.
        /// </summary>
        /// <returns></returns>
        protected async Task AddOurSecretProfile()
        {
            var controller = await GetAccessController();

            var cardInfo = await new Credential().GetSecretCardRegistry(this);

            // Start and End are both midnight and Days is everyday. The approach carries the same
            // "Always" intent as the credential's schedule.
            var approach = new AccessTime
            {
                Days = AccessWeeks.Everyday,
                Enabled = true,
                End = new ClockTime("00:00:00"),
                Start = new ClockTime("00:00:00")
            };

            // These card fields come from the secret card registry, so the device holds the same
            // card number the account uses to manage cards.
            var credential = new AccessCredentialShort
            {
#pragma warning disable 612
                CardFormat = cardInfo.CardFormat,
                CardNr = cardInfo.TransactionId,
                CardType = cardInfo.CardTypeName,
#pragma warning restore 612
                Schedule = "Always",
                Credentials = "IDData_Card"
            };

            // This builds three privileges that share one approach and one credential. Each
            // targets its own door, using the secret door constant as both ID and Name.
            await Task.Run(() =>
                ////do multiple secrets in the profiles to multiple doors
                controller.DoorPrivilegesList = new[]
                {
                    new AccessPrivilegeShort
                    {
                        // These door privileges are only assigned in memory. Nothing reaches the
                        // device until SetAccessController runs below.
                        Approach = "Exterior",
                        CardholderApproach = new[] {approach},
                        CardholderCredential = new[] {credential},
                        ID = Credential.SecretDoor1,
                        Door = "DoorOne",
                        Mode = "Card",
                        Name = Credential.SecretDoor1
                    },
                    new AccessPrivilegeShort
                    {
                        Approach = "Exterior",
                        CardholderApproach = new[] {approach},
                        CardholderCredential = new[] {credential},
                        ID = Credential.SecretDoor2,
                        Door = "DoorTwo",
                        Mode = "Card",
                        Name = Credential.SecretDoor2
                    },
                    new AccessPrivilegeShort
                    {
                        Approach = "Exterior",
                        CardholderApproach = new[] {approach},
                        CardholderCredential = new[] {credential},
                        ID = Credential.SecretDoor3,
                        Door = "DoorThree",
                        Mode = "Card",
                        Name = Credential.SecretDoor3
                    }
                });

            ////all to just once... (even 3 times takes ~200ms on a test unit)  would be better efficiency to 
            ////bulk this operation.
            await SetAccessController(Credential.SecretDoor1, Credential.SecretDoor2, Credential.SecretDoor3);
        }

        /// <summary>
        /// Determines if the profile exists on the device.
        /// </summary>
        public Task<bool> HasAccessProfile(string id)
        {
            return TryTransaction(
                async messenger =>
                {
                    try
                    {
                        var response =
                            await
                                messenger.GetPacsClient()
                                    .GetAccessProfileInfoAsync(new[] {id});

                        // A profile counts as present when the info query returns at least one
                        // result for the id.
                        return response.AccessProfileInfoResult.Results.Length > 0;
                    }
                    catch (Exception exception)
                    {
                        // The debugger breaks only when one is attached. In production the
                        // exception is logged and reported as "profile missing".
                        if (Debugger.IsAttached)
                            Debugger.Break();

                        SiSession.LogException(exception);

                        return false;
                    }
                },
                new MessageContext());
        }

        /// <summary>
        /// Determines if the profile exists on the device.
        /// </summary>
        protected async Task<bool> HasAccessProfile(PacsClient wrapper, string id)
        {
            var response = await wrapper.GetAccessProfileInfoAsync(new[] {id});

            return response.AccessProfileInfoResult.Results.Length > 0;
        }

        /// <summary>
        /// Gets a profile on the device.
        /// </summary>
        protected Task<AccessProfile> GetAccessProfile(string id)
        {
            return TryTransaction(
                async messenger =>
                {
                    try
                    {
                        var response =
                            await
                                messenger.GetPacsClient()
                                    .GetAccessProfilesAsync(
                                        new GetAccessProfilesRequest {Token = new[] {id}});

                        var axisAccessProfile = response.Profiles.FirstOrDefault();

                        // When no profile matches the id, the method returns null rather than
                        // throwing.
                        if (axisAccessProfile != null)
                            axisAccessProfile.DoorPrivilegesList = axisAccessProfile.DoorPrivileges.Select(t =>
                            {
                                var axisAccessPrivilegeShort = new AccessPrivilegeShort();
                                axisAccessPrivilegeShort.InjectFrom(t);

                                // The null-conditional reads let privileges without an approach or
                                // credentials map to null fields instead of throwing.
                                axisAccessPrivilegeShort.Approach = t.Approach?.Token;
                                axisAccessPrivilegeShort.CardholderApproach =
                                    t.CardholderApproach?.Select(ta => ta.Token).ToArray();

                                if (t.CardholderCredentials != null)
                                    axisAccessPrivilegeShort.CardholderCredential = t.CardholderCredentials.Select(
                                        c =>
                                        {
                                            var credential = new AccessCredentialShort();
                                            credential.InjectFrom(c);
                                            credential.CardFormat = c.Card.Format;
                                            credential.CardNr = c.Card.Id;
#pragma warning disable 612
                                            credential.CardType = c.Card.Type;
#pragma warning restore 612
                                            credential.CredentialID = c.Credential;
                                            credential.Schedule = c.Schedule;
                                            // Credentials and CredentialID both take the device's
                                            // credential token.
                                            credential.Credentials = c.Credential;

                                            return credential;
                                        })
                                        .ToArray();

                                axisAccessPrivilegeShort.TimedOverrideSchedule = t.TimedSoftOverride?.Schedule;

                                return axisAccessPrivilegeShort;
                            })
                                .ToArray();

                        return axisAccessProfile;
                    }
                    catch (Exception exception)
                    {
                        SiSession.LogException(exception);

                        // On failure this returns an empty profile, not null. Callers cannot tell
                        // a failed call from a missing profile by a null check alone.
                        return new AccessProfile();
                    }
                },
                new MessageContext());
        }

        /// <summary>
        /// Gets a profile on the device.
        /// </summary>
        protected async Task<AccessProfile> GetAccessProfile(PacsClient wrapper, string id)
        {
            var request = new GetAccessProfilesRequest {Token = new[] {id}};

            var response = await wrapper.GetAccessProfilesAsync(request);

            var axisAccessProfile = response.Profiles.FirstOrDefault();

            if (axisAccessProfile != null)
                axisAccessProfile.DoorPrivilegesList = axisAccessProfile.DoorPrivileges.Select(t =>
                {
                    var axisAccessPrivilegeShort = new AccessPrivilegeShort();
                    axisAccessPrivilegeShort.InjectFrom(t);

                    // Unlike the messenger overload, this mapping has no null guards. A privilege
                    // without an approach, approaches or credentials throws here.
                    axisAccessPrivilegeShort.Approach = t.Approach.Token;
                    axisAccessPrivilegeShort.CardholderApproach = t.CardholderApproach
                        .Select(ta => ta.Token).ToArray();
                    axisAccessPrivilegeShort.CardholderCredential = t.CardholderCredentials
                        .Select(c =>
                        {
                            var credential = new AccessCredentialShort();
                            credential.InjectFrom(c);
                            credential.CardFormat = c.Card.Format;
                            credential.CardNr = c.Card.Id;
#pragma warning disable 612
                            credential.CardType = c.Card.Type;
#pragma warning restore 612
                            credential.CredentialID = c.Credential;
                            credential.Schedule = c.Schedule;

                            return credential;
                        })
                        .ToArray();

                    axisAccessPrivilegeShort.TimedOverrideSchedule = t.TimedSoftOverride?.Schedule;

                    return axisAccessPrivilegeShort;
                })
                    .ToArray();

            return axisAccessProfile;
        }

        /// <summary>
        /// Sets a profile on the device. Only one profile will be affected by this event.
        /// </summary>
        protected Task<string> SetAccessProfile(AccessProfile profile)
        {
            return TryTransaction(
                async messenger =>
                    await SetAccessProfile(messenger.GetPacsClient(), profile),
                new MessageContext());
        }

        /// <summary>
        /// Sets a profile on the device. Only one profile will be affected by this event.
        /// </summary>
        protected async Task<string> SetAccessProfile(PacsClient wrapper, AccessProfile profile)
        {
            var response =
                await
                    wrapper.SetAccessProfilesAsync(
                        new SetAccessProfilesRequest {Profiles = new[] {profile}});

            // Only the first successfully inserted token is returned. When nothing succeeded, the
            // result is null.
            return response.SetAccessProfilesResult.Where(p => p.Result == InsertResult.Success).Select(p => p.Token)
                .FirstOrDefault();
        }

        /// <summary>
        /// Inserts profiles.
        /// </summary>
        protected Task<IEnumerable<string>> SetAccessProfiles(params AccessProfile[] profiles)
        {
            return TryTransaction(
                async messenger => await SetAccessProfiles(messenger.GetPacsClient(), profiles),
                new MessageContext());
        }

        /// <summary>
        /// Inserts profiles.
        /// </summary>
        protected async Task<IEnumerable<string>> SetAccessProfiles(
            PacsClient wrapper = null,
            params AccessProfile[] profiles)
        {
            var response =
                await
                    wrapper.SetAccessProfilesAsync(new SetAccessProfilesRequest {Profiles = profiles});

            // The query is deferred, so the Where filter runs when the caller enumerates the
            // result.
            return response.SetAccessProfilesResult.Where(p => p.Result == InsertResult.Success).Select(p => p.Token);
        }

        /// <summary>
        /// Inserts Access Points for actual door usage.
        /// </summary>
        protected Task<IEnumerable<string>> SetAccessController(params string[] accessPoints)
        {
            return TryTransaction(
                async messenger =>
                    await
                        SetAccessController(
                            messenger.GetPacsClient(), accessPoints),
                new MessageContext());
        }

        /// <summary>
        /// Inserts Access Points for actual door usage.
        /// </summary>
        protected async Task<IEnumerable<string>> SetAccessController(
            PacsClient wrapper = null,
            params string[] accessPoints)
        {
            // One controller is built per access point, and each uses the point string as its
            // name, token and only privilege. For example, the points "A" and "B" give two
            // controllers, named "A" and "B".
            var accessList =
                accessPoints.Select(
                    ap =>
                        new AccessController
                        {
                            CardholderAcContact = new AccessContactShort
                            {
                                TimedOverride = new AccessTimedOverride
                                {
                                    DefaultDuration = new Timespan("PT0S"),
                                    Enabled = true,
                                    MaxDuration = new Timespan("PT0S"),
                                    Schedule = "Never"
                                },
                                StrikeTime = new Timespan("PT5S")
                            },
                            DoorPrivileges = new[] {ap},
                            Name = ap,
                            Source = new SourceReference {Token = uint.Parse(Token)},
                            Token = ap
                        })
                        .ToArray();

            var response =
                await
                    wrapper.SetAccessControllersAsync(new SetAccessControllersRequest {AccessControllers = accessList});

            // ToArray runs the filter now, so the result holds only the tokens that were inserted
            // successfully.
            return response.SetAccessControllersResult.Where(p => p.Result == InsertResult.Success).Select(p => p.Token)
                .ToArray();
        }

        protected Task SetAccessControllerConfig(PacsAxisClient wrapper = null)
        {
            var rp = new RecognitionPattern {Text = "%N;%W;%C;%F;%FC;%SC;%DC"};
            var wc = new WiegandConfiguration
            {
                BitCount = 26,
                Name = "Wiegand"
            };

            // The request is built on a background task that first reads the current controller.
            // Its Wiegand and recognition settings are then overwritten, and the other fields are
            // sent back as read.
            var request = Task.Run(async () =>
                {
                    var controller = await GetAccessController();

                    controller.WiegandConfiguration = wc;
                    controller.RecognitionPattern = rp;

                    var accessList = new[] { controller };

                    return new SetAccessControllersRequest { AccessControllers = accessList };
                });

            // The built request is awaited inside the transaction, so any failure from reading the
            // controller surfaces there.
            return TryTransaction(
                async messenger => await (wrapper ?? messenger.GetPacsAxisClient()).SetAccessControllersConfigAsync(
                        await request),
                new MessageContext());
        }

        protected Task<AccessController> GetAccessController(PacsClient wrapper = null)
        {
            return TryTransaction(
                async messenger
                    =>
                {
                    var response =
                        await
                            (wrapper ?? messenger.GetPacsClient()).GetAccessControllersAsync(
                                new GetAccessControllersRequest { Token = new[] { Token } });

                    // This asks only for this controller's own Token. When the device knows no
                    // such token, it returns null.
                    return response.AccessControllers.FirstOrDefault();
                },
                new MessageContext());
        }

        public Task<IEnumerable<IdData>> GetLastCredential(string token)
        {
            ////note this now when it runs and the device returns when there is no service running it hangs the device on this request.
            return
                TryTransaction(
                    async messenger => (await messenger.GetIpAClient().GetIdDataBookmarkAsync(token)).Results,
                    new MessageContext());
        }

        protected Task<IEnumerable<IoInfo>> GetIOs(IoConfClient wrapper = null) => TryTransaction(
            async r => (await (wrapper ?? r.GetIoConfClient()).GetIOsAsync()).IOInfoResult, new MessageContext());

        protected Task<IEnumerable<IoUserInfo>> GetIoUserInfo() => TryTransaction(
            m => m.GetIdPointAxisClient().GetIOUserInfoAsync().ToTask(c => c.IOUserInfoResult), new MessageContext());

        protected async Task<IdPointCapabilities> GetIdPointCapabilities(string token)
        {
            return await TryTransaction(
                async messenger =>
                {
                    var response =
                        await
                            messenger.GetIpAClient().GetIdPointCapabilitiesAsync(token);

                    return response.IdPointCapabilities;
                },
                new MessageContext());
        }

        protected async Task<IEnumerable<ConfigurationInfo>> GetIdPointConfigurationInfo(string token)
        {
            return await TryTransaction(
                async messenger =>
                {
                    var response =
                        await
                            messenger.GetIpAClient().GetIdPointConfigurationInfoAsync(token);

                    return response.IdPointConfigurationInfo;
                },
                new MessageContext());
        }

        protected Task<IEnumerable<IdDataConfiguration>> GetIdDataConfigurations() => TryTransaction(
            async m => (await m.GetIdPointAxisClient().GetIdDataConfigurationAsync()).Configurations, new MessageContext());

        protected Task<IEnumerable<IdPointConfiguration>> GetIdPointConfigurations() => TryTransaction(
            m => m.GetIdPointAxisClient().GetIdPointConfigurationAsync().ToTask(a => a.Configurations),
            new MessageContext());

        protected async Task<IEnumerable<string>> SetIdDataConfiguration(params IdDataConfiguration[] configurations)
        {
            return await TryTransaction(
                async messenger =>
                {
                    return await SetIdDataConfiguration(messenger.GetIdPointAxisClient(), configurations);
                },
                new MessageContext());
        }

        protected async Task<IEnumerable<string>> SetIdDataConfiguration(IdPointAxisClient wrapper, params IdDataConfiguration[] configurations)
        {
            return (await wrapper.SetIdDataConfigurationAsync(configurations)).SetIdDataConfigurationResult;
        }

        /// <summary>
        /// Assignes a profile to an ID Point device biometrics or basic card. It is a convenience method.
        /// </summary>
        /// <param name="point"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        protected async Task<string> SetIdPoint(IdPoint point, IdPointConfiguration config)
        {
            var result = await TryTransaction(
                messenger => messenger.GetIpAClient().SetIdPointAsync(point),
                new MessageContext());

            // When the point insert does not succeed, null is returned and no configuration is
            // claimed.
            if (result.SetIdPointResult != InsertResult.Success)
                return null;

            // The configuration takes the point's ID before it is claimed, so the claim refers to
            // the point that was just written.
            config.ID = point.ID;

            var sdk = new ConfigurationSdk();
            var configurationResult =
                await TryTransaction(messenger => sdk.ClaimPointAsync(messenger, config), new MessageContext());

            return configurationResult;
        }
#endif
        #endregion

        #region Time Schedule management
        /// <summary>
        /// Loads the time schedule information
        /// </summary>
        protected void LoadTimeSchedulesFromDatabase(DNAFusionDbContext context, dboAxisController controller)
        {
            // The list is cleared first, so repeated loads replace the schedules rather than
            // adding duplicates.
            Schedules.Clear();
            // The query keeps only mode 2 rows from the controller's schedule set, with set 0 used
            // when none is assigned. The "Always" and "Never" rows are skipped whatever their
            // case, because those names are used as schedule tokens directly elsewhere in this
            // class.
            foreach (var schedule in context.dboTimeSchedules.Where(item => item.TimeScheduleSet == (controller.TimeScheduleSet ?? 0))
                                                             .Where(item => item.Mode == 2)
                                                             .Where(item => !item.Description.Equals("Always", StringComparison.InvariantCultureIgnoreCase))
                                                             .Where(item => !item.Description.Equals("Never", StringComparison.InvariantCultureIgnoreCase)))
            {
                // The controller's holiday set, or 0 when none is assigned, is passed into each
                // converted schedule.
                Schedules.Add(schedule.ToAxisSchedule(context, controller.HolidaySet ?? 0));
            }
        }

        /// <summary>
        /// Loads the time schedule information
        /// </summary>
        protected void LoadTimeSchedulesFromDatabase(DNAFusionDbContext context)
        {
            this.SiSession.EnterMethod(Gurock.SmartInspect.Level.Debug, this, "LoadTimeSchedulesFromDatabase");
            try
            {
                // The controller is matched by Token here, whereas UpdateBaseInfo matches by
                // UniqueKey. If no row matches, the current Schedules are left untouched.
                var controller = context.dboAxisControllers.FirstOrDefault(p => p.Token == Token);

                if (controller == null)
                    return;

                LoadTimeSchedulesFromDatabase(context, controller);
            }
            finally
            {
                // LeaveMethod is in the finally block so that it is paired with EnterMethod on the
                // early return and on exceptions.
                this.SiSession.LeaveMethod(Gurock.SmartInspect.Level.Debug, this, "LoadTimeSchedulesFromDatabase");
            }
        }
        
#if REPEATS
        /// <summary>
        /// Sends a schedule to be written to the device
        /// </summary>
        /// <param name="schedule">The schedule to be written to the device</param>
        protected Task<IEnumerable<string>> SetSchedule(Schedule schedule)
        {
          return TryTransaction(
                async messenger => await SetSchedule(messenger.GetScheduleClient(), schedule),
                new MessageContext());
        }

        /// <summary>
        /// Sends a schedule to be written to the device
        /// </summary>
        /// <param name="wrapper">The wrapped connection with the Axis Device</param>
        /// <param name="schedule">The schedule to be written to the device</param>
        protected async Task<IEnumerable<string>> SetSchedule(ScheduleClient wrapper, Schedule schedule)
        {
            var response = await wrapper.SetSchedulesAsync(new[] {schedule});

            // Every returned token is listed, with no filter on a success result.
            return response.SetSchedulesResult.Select(tuple => tuple.Token).ToList();
        }

        /// <summary>
        /// Sends a schedules to be written to the device.
        /// </summary>
        /// <param name="schedules">The schedules to send to the device</param>
        protected Task<IEnumerable<string>> SetSchedules(params Schedule[] schedules)
        {
            return TryTransaction(async messenger => await SetSchedulesAsync(messenger.GetScheduleClient(), schedules),
                new MessageContext());
        }

        /// <summary>
        /// Sends a schedules to be written to the device.
        /// </summary>
        /// <param name="schedules">The schedules to send to the device</param>
        protected async Task<IEnumerable<string>> SetSchedulesAsync(ScheduleClient wrapper,
            params Schedule[] schedules) =>
                (await wrapper.SetSchedulesAsync(schedules)).SetSchedulesResult.Select(tuple => tuple.Token).ToList();

        /// <summary>
        /// Removes a schedule from the device and the database.
        /// </summary>
        protected void RemoveSchedule(string id)
        {
            RemoveSchedule(null, id);
        }

        /// <summary>
        /// Removes a schedule from the device and the database.
        /// </summary>
        protected void RemoveSchedule(ScheduleClient wrapper, string id)
        {
            RemoveSchedules(wrapper, id);
        }

        /// <summary>
        /// Removes the device schedules from the database.
        /// </summary>
        protected void RemoveSchedules(params string[] ids)
        {
            RemoveSchedules(null, ids);
        }

        /// <summary>
        /// Removes the device schedules from the database.
        /// </summary>
        protected async void RemoveSchedules(ScheduleClient wrapper, params string[] ids)
        {
            await TryTransaction(async messenger =>
            {
                var client = wrapper ?? messenger.GetScheduleClient();
                var schedulesResponse = await client.GetSchedulesInfoAsync(ids);
                // The Select index pairs each info entry with the id at the same position, so the
                // device must return results in the order of the ids sent. If the device returns more
                // results than ids were sent, ids[i] throws.
                var schedules = schedulesResponse.GetSchedulesInfoResult.Select(t => t.Info).Select((info, i) => new
                    {
                        info,
                        item = ids[i]
                    });

                foreach (var obj in schedules)
                {
                    if (schedulesResponse.GetSchedulesInfoResult.Length > 1)
                        client.SetSchedules(new[] { new Schedule { Info = obj.info, Type = obj.item } });
                }

                return true;
            }, new MessageContext());

            using (var context = DNAFusion.DbContext())
            {
                // Database rows are removed by token for every requested id, whatever the device
                // reported.
                var qsr = context.dboAxisTimeSchedule.Where(s => ids.Contains(s.Token));

                foreach (PrilaRio.dnaFusion.dboAxisTimeSchedule d in qsr)
                    context.dboAxisTimeSchedule.Remove(d);

                // A single SaveChanges call commits all removals together.
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Retrieve the time schedules from the device, write to database, and load this object
        /// </summary>
        public async Task DownloadTimeSchedules()
        {
            SiSession.EnterMethod(Gurock.SmartInspect.Level.Debug, this, "DownloadTimeSchedules");
            try
            {
                IEnumerable<Schedule> results = new List<Schedule>();

                //Schedule commands do not work for Axis 1001.  It will hang the device, and clients must ignore it.
                var getScheduleServicesRequest = new GetScheduleServicesRequest();
                var getScheduleServicesResponse =
                    await
                        TryTransaction(
                            async messenger =>
                                await messenger.GetScheduleClient().GetScheduleServicesAsync(getScheduleServicesRequest),
                            new MessageContext());
                // Schedules are only requested when the device reports capabilities and allows
                // more than one schedule. Otherwise the request is never sent.
                if (getScheduleServicesResponse.HasCapabilities)
                {
                    if (getScheduleServicesResponse.Capabilities.MaxSchedules > 1)
                    {

                        var requested =
                            await
                                TryTransaction(
                                    async messenger =>
                                        await
                                            messenger.GetScheduleClient()
                                                .GetSchedulesAsync(new GetSchedulesRequest {Limit = new[] { ScheduleMode.Schedule }}),
                                    new MessageContext());
#pragma warning disable 168
                        if (requested.HasScheduleList)
                        {
                            SiSession.LogXml(Gurock.SmartInspect.Level.Debug, "Schedules.Response={0}".Build(requested.ToXmlString()));
                            // Only the long-term schedules from the response are kept before they
                            // are loaded.
                            results = requested.Schedules.WhereLongTerm();
                            LoadSchedules(results);
                        }
#pragma warning restore 168
                    }
                }
                // Using the expanded TimeSchedule API or with the clustering method.
                // This schedule will be exactly the same for all Axis 1001 door controllers with teh same version.
                results = AxisTimeSchedules.TimeSchedule;
                // This runs whether or not the device reported schedules, so the fixed
                // AxisTimeSchedules set is the last one passed to LoadSchedules.
                LoadSchedules(results);
            }
            catch (Exception exception)
            {
                // The inner exception's message is added on a new indented line so that the cause
                // of the failure is logged. Failures are logged and not rethrown, so callers never
                // see an exception from this method.
                var exceptionMessage =
                    exception.Message +
                    (exception.InnerException != null ? "\r\n\t" + exception.InnerException.Message : "");

                SiSession.LogException(exception, string.Format("Message: {0}", exceptionMessage));
            }
            // This sits outside the finally block, so LeaveMethod also runs after a caught
            // exception. Because every exception is caught, the Enter and Leave calls always stay
            // paired.
            SiSession.LeaveMethod(Gurock.SmartInspect.Level.Debug, this, "DownloadTimeSchedules");
        }
#endif
        #endregion
    }
}
