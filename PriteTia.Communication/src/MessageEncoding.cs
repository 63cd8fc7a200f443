namespace PriteTia.Communication
{
    /// <summary>
    /// How SOAP messages to the controller are encoded: Binary is the plain (text) envelope, Mtom
    /// sends binary parts as MTOM attachments.
    /// </summary>
    public enum MessageEncoding
    {
        Binary,
        Mtom,
        MTOM = Mtom
    }
}
