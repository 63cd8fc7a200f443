/*
 * Turns raw state strings from device events into localized display text taken from
 * StringResources, and maps door mode strings to the DoorMode enum and then to integer event
 * indices. Each method is a stateless static lookup, so the methods can be called in any order.
 * Most name methods fall back to the input itself when it matches no known value, or to an empty
 * string when it is null, so unknown states still show as their raw text. GetAccessDeniedReason
 * and GetStandardTimeScheduleName return empty instead. The port and input methods format
 * GetPortName and GetEnabledStateName into a resource format string.
 */
using PriteTia.Communication.DoorControl;
using System;

namespace PrilaRio.dnaFusion.Axis
{
    #region EventTranslator

    /// <summary>
    /// Responsible for translating device event states to readable event names
    /// </summary>
    public class EventTranslator
    {
        public static string GetAccessDeniedReason(string reasonCode)
        {
            // Null or empty codes return empty before the switch, and unrecognized codes reach the
            // default and also return empty, so a raw reason code is never passed back to the
            // caller as text.
            if (String.IsNullOrEmpty(reasonCode))
                return String.Empty;

            switch (reasonCode)
            {
                case "CredentialNotEnabled":
                    return StringResources.Reason_CredentialNotEnabled;
                case "CredentialNotActive":
                    return StringResources.Reason_CredentialNotActive;
                case "CredentialExpired":
                    return StringResources.Reason_CredentialExpired;
                case "InvalidPIN":
                    return StringResources.Reason_InvalidPIN;
                case "NotPermittedAtThisTime":
                    return StringResources.Reason_NotPermittedAtThisTime;
                case "Unauthorized":
                    return StringResources.Reason_Unauthorized;
                default:
                    return String.Empty;
            }
        }

        public static string GetAccessPointEnabledState(string state)
        {
            // The state arrives as the string "0" or "1"; any other value, such as "2", is
            // returned as it came, and null becomes empty.
            if (state == "0")
                return StringResources.Event_AccessPointDisabled;
            else if (state == "1")
                return StringResources.Event_AccessPointEnabled;

            return state ?? String.Empty;
        }

        public static string GetDeviceCasingOpenName(string state)
        {
            // Same 0/1 scheme as GetAccessPointEnabledState, with "1" giving the casing-open text.
            if (state == "0")
                return StringResources.Event_ControllerCasingNotOpen;
            else if (state == "1")
                return StringResources.Event_ControllerCasingOpen;

            return state ?? String.Empty;
        }

        public static string GetDeviceIOPortName(string port, string state)
        {
            // Formats two arguments into the resource: the port from GetPortName and the state
            // from GetEnabledStateName. For example, port "-1" with state "1" fills in the
            // any-port text and the active text, while port "3" with state "0" fills in "3" and
            // the not-active text.
            return string.Format(StringResources.Event_DigitalInputPort, GetPortName(port), GetEnabledStateName(state));
        }

        public static string GetDeviceIOVirtualPortName(string state)
        {
            // Only the state is passed to string.Format, so a resource that referenced a second
            // placeholder would throw FormatException here.
            return string.Format(StringResources.Event_ManualTrigger, GetEnabledStateName(state));
        }

        public static string GetDeviceNetworkLostName(string state)
        {
            // Unlike the other 0/1 methods, "0" here yields the network-lost text and "1" the
            // not-lost text.
            if (state == "0")
                return StringResources.Event_NetworkLost;
            else if (state == "1")
                return StringResources.Event_NetworkNotLost;

            return state ?? String.Empty;
        }

        public static string GetDevicePeerConnectionName(string state, string peerName = null)
        {
            // A non-empty peerName switches from the plain event text to the message resource with
            // the name formatted in. For example, "ConnectionLost" with peerName "Door 2" yields
            // EventMessage_PeerConnectionLost formatted with "Door 2", while a null or empty
            // peerName yields Event_PeerConnectionLost.
            if (state == "ConnectionLost")
                return String.IsNullOrEmpty(peerName) ? StringResources.Event_PeerConnectionLost : String.Format(StringResources.EventMessage_PeerConnectionLost, peerName);
            else if (state == "ConnectionEstablished")
                return String.IsNullOrEmpty(peerName) ? StringResources.Event_PeerConnectionEstablished : String.Format(StringResources.EventMessage_PeerConnectionEstablished, peerName);

            return state ?? String.Empty;
        }

        public static string GetDoorAlarmStateName(string state)
        {
            // Matching is exact and case-sensitive, so "normal" falls through and is returned
            // unchanged.
            if (state == "DoorForcedOpen")
                return StringResources.Event_DoorAlarmForcedOpen;
            else if (state == "DoorOpenTooLong")
                return StringResources.Event_DoorAlarmDoorOpenTooLong;
            else if (state == "Normal")
                return StringResources.Event_DoorAlarmNormal;

            return state ?? String.Empty;
        }

        public static string GetDoorModeStateName(string state)
        {
            // A null state matches no case and reaches the default, which returns empty rather
            // than null.
            switch (state)
            {
                case "Accessed":
                    return StringResources.Event_DoorModeAccessed;
                case "Blocked":
                    return StringResources.Event_DoorModeBlocked;
                case "DoubleLocked":
                    return StringResources.Event_DoorModeDoubleLocked;
                case "Locked":
                    return StringResources.Event_DoorModeLocked;
                case "LockedDown":
                    return StringResources.Event_DoorModeLockedDown;
                case "LockedOpen":
                    return StringResources.Event_DoorModeLockedOpen;
                case "Unknown":
                    return StringResources.Event_DoorModeUnknown;
                case "Unlocked":
                    return StringResources.Event_DoorModeUnlocked;
                default:
                    return state ?? String.Empty;
            }
        }

        public static DoorMode DoorModeStateToMode(string state)
        {
            // Accepts the same strings as GetDoorModeStateName; "Unknown", null and every
            // unrecognized string reach the default and become DoorMode.Unknown.
            switch (state)
            {
                case "Accessed":
                    {
                        return DoorMode.Accessed;
                    }
                case "Blocked":
                    {
                        return DoorMode.Blocked;
                    }
                case "DoubleLocked":
                    {
                        return DoorMode.DoubleLocked;
                    }
                case "Locked":
                    {
                        return DoorMode.Locked;
                    }
                case "LockedDown":
                    {
                        return DoorMode.LockedDown;
                    }
                case "LockedOpen":
                    {
                        return DoorMode.LockedOpen;
                    }
                case "Unlocked":
                    {
                        return DoorMode.Unlocked;
                    }
                default:
                    {
                        return DoorMode.Unknown;
                    }
            }
        }

        public static int DoorModeToEventIndex(DoorMode mode)
        {
            // Each listed DoorMode maps to a fixed index. Unknown has no case of its own and, like
            // any value outside the listed members, reaches the default and gets 6407, so
            // DoorModeToEventIndex(DoorModeStateToMode("Garbage")) is 6407.
            switch (mode)
            {
                case DoorMode.Accessed:
                    {
                        return 6401;
                    }
                case DoorMode.Blocked:
                    {
                        return 6402;
                    }
                case DoorMode.DoubleLocked:
                    {
                        return 6403;
                    }
                case DoorMode.Locked:
                    {
                        return 6404;
                    }
                case DoorMode.LockedDown:
                    {
                        return 6405;
                    }
                case DoorMode.LockedOpen:
                    {
                        return 6406;
                    }
                case DoorMode.Unlocked:
                    {
                        return 6408;
                    }
                default:
                    {
                        return 6407;
                    }
            }
        }

        public static string GetDoorPhysicalStateName(string state)
        {
            // Exact ordinal matches only; "Unknown" gets its own resource here, while unmatched
            // states are returned raw.
            if (state == "Closed")
                return StringResources.Event_DoorStateClosed;
            else if (state == "Fault")
                return StringResources.Event_DoorStateFault;
            else if (state == "Open")
                return StringResources.Event_DoorStateOpen;
            else if (state == "Unknown")
                return StringResources.Event_DoorStateUnknown;

            return state ?? String.Empty;
        }

        public static string GetDoorWarningStateName(string state)
        {
            // "Normal" is also handled by GetDoorAlarmStateName but maps to a different resource
            // here, so the same input gives different text depending on which method is called.
            if (state == "DoorOpenTooLongWarn")
                return StringResources.Event_DoorWarningOpenTooLong;
            else if (state == "Normal")
                return StringResources.Event_DoorWarningNormal;

            return state ?? String.Empty;
        }

        public static string GetEnabledStateName(string state)
        {
            // Shared by GetDeviceIOPortName, GetDeviceIOVirtualPortName and GetVirtualInputName,
            // so changing its wording or fallback changes all three formatted messages.
            if (state == "0")
                return StringResources.EventState_NotActive;
            else if (state == "1")
                return StringResources.EventState_Active;

            return state ?? String.Empty;
        }

        public static string GetPortName(string port)
        {
            // Only the literal "-1" is treated as any port; other values, including "0", pass
            // through unchanged, and null becomes empty.
            if (port == "-1")
                return StringResources.EventPort_Any;
            else
                return port ?? String.Empty;
        }

        public static string GetSystemReadyStateName(string state)
        {
            // "1" gives the ready text and "0" the not-ready text; other values come back raw.
            if (state == "0")
                return StringResources.Event_SystemNotReady;
            else if (state == "1")
                return StringResources.Event_SystemReady;

            return state ?? String.Empty;
        }

        public static string GetVirtualInputName(string port, string state)
        {
            // Built the same way as GetDeviceIOPortName, but with the virtual input resource as
            // the format string.
            return string.Format(StringResources.Event_VirtualInput, GetPortName(port), GetEnabledStateName(state));
        }

        /// <summary>
        /// Axis returns back non-user readable (ex. standard_always) names for the various Schedules.  Return a more user friendly readable name for a Schedule.
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public static string GetStandardTimeScheduleName(string token)
        {
            // Tokens outside the three standard ones, and null, reach the default and return
            // empty, so the caller gets no name rather than the raw token.
            switch (token)
            {
                case "standard_always":
                    return StringResources.standard_always;
                case "standard_office_hours":
                    return StringResources.standard_office_hours;
                case "standard_weekends":
                    return StringResources.standard_weekends;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Axis returns back non-user readable (ex. standard_always) names for the various Schedules
        /// Return the ID for standard types.
        /// Else return the token.
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public static string GetStandardTimeScheduleId(string token)
        {
            // Only "standard_always" is turned into an ID; "standard_office_hours",
            // "standard_weekends" and every other token, including null, are returned unchanged.
            if (token == "standard_always")
                return "1";

            return token;
        }
    }

    #endregion
}
