namespace PriteTia.Models
{
    using Communication;
    using Communication.AccessControl;
    using Communication.Clients;
    using Communication.IdPoint;
    using Communication.IdPointAxis;
    using Communication.IoConf;
    using Telerik.OpenAccess;

    using Gurock.SmartInspect;

    using Newtonsoft.Json;

    using PrilaRio.dnaFusion;

    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Diagnostics.CodeAnalysis;
    using System.Dynamic;
    using System.Linq;
    using System.Threading.Tasks;

    public partial class A1001<T> : AxisControllerBase<T>
        where T : IControllerMessenger
    {
        /// <summary>
        /// Pushes every door stored for this controller to the device, one stage at a time: door,
        /// entry reader, optional exit device, optional second reader and exit device, then the IO
        /// assignments. Each door that passes every stage adds its access points to one list, which
        /// is registered with the controller once the loop ends. Doors flagged for fire alarm
        /// override then get an action rule if they lack one. The mode only picks the
        /// authentication profile given to the access points.
        /// </summary>
        private async Task SetDoors(DNAFusionDbContext context, DNADoorMode mode)
        {
            // EnterMethod is paired with LeaveMethod in the finally block, so the log stays
            // balanced even when an exception leaves the method.
            this.SiSession.EnterMethod(Level.Debug, this, "SetDoors");

            try
            {
                List<AccessPoint> accessPoints = new List<AccessPoint>();

                // The query is deferred, so the Any check and the foreach below each run it
                // against the database, filtered to rows whose Controller matches this UniqueKey.
                IQueryable<dboAxisDoor> doors = context.dboAxisDoors.Where(p => p.Controller == this.UniqueKey);

                // With no doors, the controller is registered with an empty list and
                // EnableAccessPoints gets an empty array. The method returns early, skipping card
                // formats and fire alarm rules.
                if (!doors.Any())
                {
                    await this.AddAccessControllerAsync(accessPoints);

                    await this.EnableAccessPoints(new AccessPoint[0]);

                    return;
                }

                // Card format IDs are sent as strings. When none are stored for this controller,
                // the Ids returned by GetIdDataConfigurationAsync are used instead, so readers
                // always get the same list.
                string[] cardFormats = context.dboAxisControllerCardFormats.Where(p => p.Controller == this.UniqueKey).Select(p => p.CardFormatID.ToString()).ToArray();

                if (!cardFormats.Any())
                {
                    var response = await this.GetIdDataConfigurationAsync();

                    cardFormats = response.Select(x => x.Id.ToString()).ToArray();
                }

                // Keyed by door name, valued by that door's group from SetDoor. Names must be
                // unique among flagged doors, since Add throws on a repeated key outside any inner
                // try.
                Dictionary<string, string> fireAlarms = new Dictionary<string, string>();

                foreach (var door in doors)
                {
                    // doorGroup and sensorGroup are always set before use, because a failed stage
                    // skips the door. The optional groups start null, so BuildIoAssignments gets
                    // null when no exit device or second reader is configured.
                    string doorGroup;
                    string sensorGroup;
                    string externalDoorGroup = null;
                    string secondaryDoorGroup = null;
                    string secondaryExternalDoorGroup = null;

                    // Each stage has its own try. A failure logs and continues with the next door,
                    // so that door adds no access point, though settings sent in earlier stages
                    // remain.
                    try
                    {
                        doorGroup = await this.SetDoor(door.BuildDoor(), door.BuildDoorConfiguration());
                    }
                    catch (Exception ex)
                    {
                        this.SiSession.LogException("Unable to download door, SetDoor failed", ex);

                        continue;
                    }

                    try
                    {
                        sensorGroup = await this.SetIdPoint(door.BuildReader(door.doorReader), door.BuildReaderConfiguration(door.doorReader, cardFormats));
                    }
                    catch (Exception ex)
                    {
                        this.SiSession.LogException("Unable to download reader settings, SetIdPoint failed", ex);

                        continue;
                    }

                    try
                    {
                        // Rex is nullable, and the exit device is configured only when a value is
                        // present.
                        if (door.Rex.HasValue)
                        {
                            externalDoorGroup = await this.SetIdPoint(door.BuildRex(door.doorRex), door.BuildRexConfiguration(door.doorRex));
                        }
                    }
                    catch (Exception ex)
                    {
                        this.SiSession.LogException("Unable to download rex settings, SetIdPoint failed", ex);

                        continue;
                    }

                    try
                    {
                        // The second reader uses the same card formats as the entry reader.
                        if (door.ReaderOut.HasValue)
                        {
                            secondaryDoorGroup = await this.SetIdPoint(door.BuildReader(door.doorReaderOut), door.BuildReaderConfiguration(door.doorReaderOut, cardFormats));
                        }
                    }
                    catch (Exception ex)
                    {
                        this.SiSession.LogException("Unable to download reader settings, SetIdPoint failed", ex);

                        continue;
                    }

                    try
                    {
                        if (door.RexSecondary.HasValue)
                        {
                            secondaryExternalDoorGroup = await this.SetIdPoint(door.BuildRex(door.doorRexSecondary), door.BuildRexConfiguration(door.doorRexSecondary));
                        }
                    }
                    catch (Exception ex)
                    {
                        this.SiSession.LogException("Unable to download rex settings, SetIdPoint failed", ex);

                        continue;
                    }

                    // The client and current assignments are fetched again for each door, after
                    // the previous door's SetIoAssignment calls. These calls sit outside any try,
                    // so a failure here ends the whole loop.
                    var ioMapper = this.GetClient<IoConfClient>();

                    var communicationIoAssignments = await this.GetIoAssignment(ioMapper);

                    IoAssignment[] standardIoAssignments = communicationIoAssignments.ToArray();

                    try
                    {
                        // The primary set pairs the reader, contact, exit, tamper, LED, beeper and
                        // strike inputs with doorGroup, sensorGroup and externalDoorGroup.
                        var response = await this.SetIoAssignment(door.BuildIoAssignments(door.Reader, door.doorReader, door.Contact, door.doorContact, door.Rex, door.doorRex, door.ReaderTampering, door.doorReaderTampering, door.ReaderLedSingle, door.doorReaderLedSingle, door.ReaderBeeper, door.doorReaderBeeper, door.Strike, door.doorStrike, doorGroup, sensorGroup, externalDoorGroup, standardIoAssignments), ioMapper);

                        // Every returned item is logged field by field at Error level. An empty
                        // response logs nothing.
                        foreach (var item in response)
                        {
                            this.SiSession.LogString(Level.Error, "IoMode", item.IoMode);
                            this.SiSession.LogString(Level.Error, "IoName", item.IoName);
                            this.SiSession.LogString(Level.Error, "Error", item.Error.ToString());
                            this.SiSession.LogBool(Level.Error, "IoUser.MultiIo", item.IoUser.MultiIo);
                            this.SiSession.LogString(Level.Error, "IoUser.Type", item.IoUser.Type);
                            this.SiSession.LogString(Level.Error, "IoUser.Usage", item.IoUser.Usage);
                            this.SiSession.LogString(Level.Error, "IoUser.token", item.IoUser.token);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.SiSession.LogException("Unable to download IoAssignment settings", ex);

                        continue;
                    }

                    // The secondary set is sent only when at least one of the four secondary
                    // inputs exists. It keeps doorGroup but uses the secondary groups, which can
                    // still be null. For example, with only ContactSecondary set, both are null.
                    if (door.ReaderOut.HasValue || door.ContactSecondary.HasValue || door.RexSecondary.HasValue || door.StrikeSecondary.HasValue)
                    {
                        try
                        {
                            var response = await this.SetIoAssignment(door.BuildIoAssignments(door.ReaderOut, door.doorReaderOut, door.ContactSecondary, door.doorContactSecondary, door.RexSecondary, door.doorRexSecondary, door.ReaderOutTampering, door.doorReaderOutTampering, door.ReaderOutLedSingle, door.doorReaderOutLedSingle, door.ReaderOutBeeper, door.doorReaderOutBeeper, door.StrikeSecondary, door.doorStrikeSecondary, doorGroup, secondaryDoorGroup, secondaryExternalDoorGroup, standardIoAssignments), ioMapper);

                            foreach (var item in response)
                            {
                                this.SiSession.LogString(Level.Error, "IoMode", item.IoMode);
                                this.SiSession.LogString(Level.Error, "IoName", item.IoName);
                                this.SiSession.LogString(Level.Error, "Error", item.Error.ToString());
                                this.SiSession.LogBool(Level.Error, "IoUser.MultiIo", item.IoUser.MultiIo);
                                this.SiSession.LogString(Level.Error, "IoUser.Type", item.IoUser.Type);
                                this.SiSession.LogString(Level.Error, "IoUser.Usage", item.IoUser.Usage);
                                this.SiSession.LogString(Level.Error, "IoUser.token", item.IoUser.token);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.SiSession.LogException("Unable to download IoAssignment settings", ex);

                            continue;
                        }
                    }

                    // Reached only when every stage above succeeded, so the list holds only fully
                    // configured doors.
                    accessPoints.AddRange(this.BuildAccessPoint(door, this.AuthenticationProfileForDoorMode(mode)));

                    // The app setting applies to all doors at once. Both comparisons are exact
                    // string matches, so "True" or "yes" would not count.
                    if (door.Configurations.GetValue("Internal.FireAlarmOverride", "0") == "1" || ConfigurationManager.AppSettings["FireAlarmOverride"] == "true")
                    {
                        fireAlarms.Add(door.Name, doorGroup);
                    }
                }

                // All collected access points are registered in one call after the loop, then
                // passed to DisableAccessPoints.
                await this.AddAccessControllerAsync(accessPoints);

                this.DisableAccessPoints(accessPoints);

                if (fireAlarms.Any())
                {
                    foreach (var item in fireAlarms)
                    {
                        // The rule name comes from the door name. Checking for an existing rule
                        // with that name on this controller keeps repeated runs from creating
                        // duplicate fire alarm rules.
                        string name = string.Format("Fire alarm override ({0})", item.Key);

                        if (!context.dboAxisActionRules.Where(p => p.Controller == this.UniqueKey).Any(p => p.Name == name))
                        {
                            this.CreateFireAlarmOverride(context, item.Key, item.Value);
                        }
                    }
                }
            }
            finally
            {
                // Runs on both the normal path and the early return.
                this.SiSession.LeaveMethod(Level.Debug, this, "SetDoors");
            }
        }
    }
}
