/*
 * Pushes one stored door's configuration to the controller in a fixed order: door schedule, door,
 * main reader, then the optional REX, outgoing reader and secondary REX, then IO assignments. The
 * status strings returned by the door and reader/REX calls feed the IO assignment builders, so
 * those steps must come first. A failure in any try-wrapped step is logged and ends the method,
 * and nothing after it is sent. After that it may add access points for a requested mode, and it
 * creates a fire alarm override rule when one is enabled and not yet stored.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using PriteTia.Communication;
using PriteTia.Communication.Clients;
using Gurock.SmartInspect;
using MoreLinq;
using PrilaRio.dnaFusion;

namespace PriteTia.Models
{
    public partial class A1001<T> : AxisControllerBase<T> where T : IControllerMessenger
    {
        /// <summary>
        /// The uniqueKey selects the door row. A null mode skips the access point step.
        /// </summary>
        public async Task SetDoor(Guid uniqueKey, DNADoorMode? mode)
        {
            // The matching LeaveMethod sits in the finally block, so every early return and every
            // thrown exception still closes this log scope.
            SiSession.EnterMethod(Level.Debug, this, "SetDoor");
            try
            {
                // The context stays open for the whole method because the fire alarm override
                // check at the end also queries it.
                using (var context = DNAFusion.DbContext())
                {
                    var a1001Door = context.dboAxisDoors.FirstOrDefault(p => p.UniqueKey == uniqueKey);
                    // An unknown key returns quietly: nothing is sent and nothing is logged.
                    if (a1001Door == null) return;

                    try
                    {
                        // The schedule goes out before the door, so a schedule failure stops the
                        // run before the door itself is changed.
                        await SetDoorSchedule(a1001Door, null);
                    }
                    catch (Exception e)
                    {
                        SiSession.LogException("Unable to download door schedule configuration", e);
                        return;
                    }

                    // If SetDoor throws, the method returns, so later steps only ever see the
                    // value SetDoor returned.
                    var setDoorStatus = String.Empty;
                    try
                    {
                        setDoorStatus = await SetDoor(a1001Door.BuildDoor(), a1001Door.BuildDoorConfiguration());
                    }
                    catch (Exception e)
                    {
                        SiSession.LogException("Unable to download door, SetDoor failed", e);
                        // Failure to set door is a big deal, no point in sending out the rest -> return
                        return;
                    }

                    // These card formats are looked up by this controller's UniqueKey, not by the
                    // door's key.
                    var cardFormat = context.dboAxisControllerCardFormats.Where(p => p.Controller == UniqueKey).Select(p => p.CardFormatID.ToString()).ToArray();
                    // With no stored formats, the method falls back to the distinct formats in the
                    // device's ID data configuration. For example, points reporting formats 1, 1
                    // and 3 give ["1", "3"].
                    if (!cardFormat.Any())
                    {
                        var communicatingIdPoints = await GetIdDataConfigurationAsync();
                        cardFormat = communicatingIdPoints.DistinctBy(p => p.CardFormatID).Select(p => p.CardFormatID.ToString()).ToArray();
                    }

                    var setIdPointReaderStatus = String.Empty;
                    try
                    {
                        // The same card format list goes to the main reader here and to the
                        // outgoing reader further down.
                        setIdPointReaderStatus = await SetIdPoint(a1001Door.BuildReader(a1001Door.doorReader), a1001Door.BuildReaderConfiguration(a1001Door.doorReader, cardFormat));
                    }
                    catch (Exception e)
                    {
                        SiSession.LogException("Unable to download reader settings, SetIdPoint failed", e);
                        // Failure to set reader config is a big deal, no point in sending out the rest -> return
                        return;
                    }
                    // This stays null when the door has no REX, and that null is passed as-is into
                    // the primary IO assignment build.
                    string setIdPointRexStatus = null;
                    try
                    {
                        if (a1001Door.Rex.HasValue)
                            setIdPointRexStatus = await SetIdPoint(a1001Door.BuildRex(a1001Door.doorRex), a1001Door.BuildRexConfiguration(a1001Door.doorRex));
                    }
                    catch (Exception e)
                    {
                        SiSession.LogException("Unable to download rex settings, SetIdPoint failed", e);
                        // Failure to set rex config is a big deal, no point in sending out the rest -> return
                        return;
                    }
                    // This stays null without an outgoing reader and feeds only the secondary IO
                    // assignment pass.
                    string setIdPointReaderOutStatus = null;
                    try
                    {
                        if (a1001Door.ReaderOut.HasValue)
                            setIdPointReaderOutStatus = await SetIdPoint(a1001Door.BuildReader(a1001Door.doorReaderOut), a1001Door.BuildReaderConfiguration(a1001Door.doorReaderOut, cardFormat));
                    }
                    catch (Exception e)
                    {
                        SiSession.LogException("Unable to download reader settings, SetIdPoint failed", e);
                        // Failure to set reader out config is a big deal, no point in sending out the rest -> return
                        return;
                    }
                    string setIdPointRexSecondaryStatus = null;

                    try
                    {
                        if (a1001Door.RexSecondary.HasValue)
                            setIdPointRexSecondaryStatus = await SetIdPoint(a1001Door.BuildRex(a1001Door.doorRexSecondary), a1001Door.BuildRexConfiguration(a1001Door.doorRexSecondary));
                    }
                    catch (Exception e)
                    {
                        SiSession.LogException("Unable to download rex settings, SetIdPoint failed", e);
                        // Failure to set configuration is a big deal, no point in sending out the rest -> return
                        return;
                    }

                    // A single IoConfClient serves the read and both assignment writes.
                    var client = GetClient<IoConfClient>();

                    // The current assignments are read once, before either write, and both passes
                    // build from this same snapshot. This call is not wrapped, so an exception
                    // here leaves the method without the usual log message.
                    var ioAssignments = (await GetIoAssignment(client)).ToArray();

                    try
                    {
                        // The primary pass covers reader, contact, REX, tampering, LED, beeper and
                        // strike, along with the door, reader and REX statuses. Errors returned in
                        // the result are logged field by field but do not stop the method.
                        var errors = await SetIoAssignment(a1001Door.BuildIoAssignments(a1001Door.Reader, a1001Door.doorReader, a1001Door.Contact, a1001Door.doorContact, a1001Door.Rex, a1001Door.doorRex, a1001Door.ReaderTampering, a1001Door.doorReaderTampering, a1001Door.ReaderLedSingle, a1001Door.doorReaderLedSingle, a1001Door.ReaderBeeper, a1001Door.doorReaderBeeper, a1001Door.Strike, a1001Door.doorStrike, setDoorStatus, setIdPointReaderStatus, setIdPointRexStatus, ioAssignments), client);
                        foreach (var e in errors)
                        {
                            SiSession.LogString(Level.Error, "IoMode", e.IoMode);
                            SiSession.LogString(Level.Error, "IoName", e.IoName);
                            SiSession.LogString(Level.Error, "Error", e.Error.ToString());
                            SiSession.LogBool(Level.Error, "IoUser.MultiIo", e.IoUser.MultiIo);
                            SiSession.LogString(Level.Error, "IoUser.Type", e.IoUser.Type);
                            SiSession.LogString(Level.Error, "IoUser.Usage", e.IoUser.Usage);
                            SiSession.LogString(Level.Error, "IoUser.token", e.IoUser.token);
                        }
                    }
                    catch (Exception e)
                    {
                        SiSession.LogException("Unable to download IoAssignment settings", e);
                        // Failure to set configuration is a big deal, no point in sending out the rest -> return
                        return;
                    }

                    // The secondary pass runs only if at least one of these four parts is set. The
                    // outgoing reader's tampering, LED or beeper inputs alone do not trigger it.
                    if (a1001Door.ReaderOut != null ||
                        a1001Door.ContactSecondary != null ||
                        a1001Door.RexSecondary != null ||
                        a1001Door.StrikeSecondary != null)
                    {
                        try
                        {
                            // This pass reuses the door status and the same assignment snapshot,
                            // paired with the outgoing reader and secondary REX statuses.
                            var errors = await SetIoAssignment(a1001Door.BuildIoAssignments(a1001Door.ReaderOut, a1001Door.doorReaderOut, a1001Door.ContactSecondary, a1001Door.doorContactSecondary, a1001Door.RexSecondary, a1001Door.doorRexSecondary, a1001Door.ReaderOutTampering, a1001Door.doorReaderOutTampering, a1001Door.ReaderOutLedSingle, a1001Door.doorReaderOutLedSingle, a1001Door.ReaderOutBeeper, a1001Door.doorReaderOutBeeper, a1001Door.StrikeSecondary, a1001Door.doorStrikeSecondary, setDoorStatus, setIdPointReaderOutStatus, setIdPointRexSecondaryStatus, ioAssignments), client);
                            foreach (var e in errors)
                            {
                                SiSession.LogString(Level.Error, "IoMode", e.IoMode);
                                SiSession.LogString(Level.Error, "IoName", e.IoName);
                                SiSession.LogString(Level.Error, "Error", e.Error.ToString());
                                SiSession.LogBool(Level.Error, "IoUser.MultiIo", e.IoUser.MultiIo);
                                SiSession.LogString(Level.Error, "IoUser.Type", e.IoUser.Type);
                                SiSession.LogString(Level.Error, "IoUser.Usage", e.IoUser.Usage);
                                SiSession.LogString(Level.Error, "IoUser.token", e.IoUser.token);
                            }
                        }
                        catch (Exception e)
                        {
                            SiSession.LogException("Unable to download IoAssignment settings", e);
                            // Failure to set configuration is a big deal, no point in sending out the rest -> return
                            return;
                        }

                    }


                    if (mode != null)
                    {
                        // The access points are added to the controller first and only then passed
                        // to DisableAccessPoints, so that order is kept.
                        var accessPoints = BuildAccessPoint(a1001Door, AuthenticationProfileForDoorMode(mode.Value)).ToArray();
                        await AddAccessControllerAsync(accessPoints);
                        DisableAccessPoints(accessPoints);
                    }

                    // Fire alarm override configured ? Set correct configuration for the access policy
                    if (a1001Door.Configurations.GetValue("Internal.FireAlarmOverride", "0") == "1" || ConfigurationManager.AppSettings["FireAlarmOverride"] == "true")
                    {
                        // The override applies if the door's internal setting is exactly "1" or
                        // the app setting is exactly "true", both compared case-sensitively. For a
                        // door named "Lobby", the rule name is "Fire alarm override (Lobby)".
                        var name = String.Format("Fire alarm override ({0})", a1001Door.Name);
                        // The lookup by controller and name prevents a duplicate rule when the
                        // door is sent again. A renamed door gets a new rule, because the name
                        // changes.
                        if (!context.dboAxisActionRules.Where(p => p.Controller == UniqueKey && p.Name == name).Any())
                        {
                            // Create the new config
                            CreateFireAlarmOverride(context, a1001Door.Name, setDoorStatus);
                        }
                    }
                }
            }
            finally
            {
                // This runs on every path out of the method, whether it returns normally, returns
                // early or throws.
                SiSession.LeaveMethod(Level.Debug, this, "SetDoor");
            }
        }
    }
}
