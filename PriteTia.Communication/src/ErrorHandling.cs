namespace PriteTia.Communication
{
    /// <summary>
    /// What a client does after a failed call: try again, end quietly with the default result, or
    /// throw. Halt ends the call like Abort.
    /// </summary>
    public enum ErrorHandling
    {
        Retry,
        Abort,
        Throw,
        Halt = Abort
    }
}
