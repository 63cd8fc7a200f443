namespace PriteTia.Communication.DoorControl
{
    /// <summary>
    /// A door's mode as the controller's door-control events name it (EventTranslator maps the event
    /// state to it and it to an event number).
    /// </summary>
    public enum DoorMode
    {
        Unknown,
        Locked,
        Unlocked,
        Accessed,
        Blocked,
        LockedDown,
        LockedOpen,
        DoubleLocked
    }
}
