/*
 * Declares the COM interop types through which managed code receives a native media parser's
 * events: a delegate for error codes, a delegate for metadata samples with start and stop times
 * and a string payload, and an enum naming error codes. The TypeIdentifier attributes share one
 * scope GUID, so the runtime can treat these as equivalent to identically identified types in
 * other assemblies.
 */
namespace AxisMediaParserLib
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("951be58f-1ef5-4ecf-9556-4a350eade8a8", "AxisMediaParserLib.IAxisMediaParserEvents_OnErrorEventHandler")]
    public delegate void IAxisMediaParserEvents_OnErrorEventHandler([MarshalAs(UnmanagedType.I4), In] int ErrorCode);

    /// <summary>
    /// The two times are marshalled as unsigned 64-bit integers and the metadata as a COM BSTR, and
    /// every argument is input-only.
    /// </summary>
    [TypeIdentifier("951be58f-1ef5-4ecf-9556-4a350eade8a8", "AxisMediaParserLib.IAxisMediaParserEvents_OnMetaDataSampleEventHandler")]
    public delegate void IAxisMediaParserEvents_OnMetaDataSampleEventHandler([MarshalAs(UnmanagedType.I4), In] int CookieID, [MarshalAs(UnmanagedType.I4), In] int SampleType, [MarshalAs(UnmanagedType.I4), In] int SampleFlags, [MarshalAs(UnmanagedType.U8), In] ulong StartTime, [MarshalAs(UnmanagedType.U8), In] ulong StopTime, [MarshalAs(UnmanagedType.BStr), In] string MetaData);

    /// <summary>
    /// All values fit the default int base type, so an ErrorCode from the error handler casts
    /// directly to this enum. A code not listed still casts without error but matches no member.
    /// </summary>
    [TypeIdentifier("951be58f-1ef5-4ecf-9556-4a350eade8a8", "AxisMediaParserLib.AMP_ERROR")]
    public enum AMP_ERROR
    {
        AMP_E_ALREADY_CONNECTED = -2147220992,
        AMP_E_DX9_CLASS = -2147220991,
        AMP_E_NET_PROBLEMS = -2147220990,
        AMP_E_NO_MORE_STREAM = -2147220989,
        AMP_E_NO_VIDEO_STREAM_STARTED = -2147220988,
        AMP_E_NO_CONFIG_CHANGED = -2147220987,
        AMP_E_NOT_CONNECTED = -2147220986,
        AMP_E_ACCESSDENIED = -2147220985,
        AMP_E_SERVICE_UNAVAILABLE = -2147220984,
        AMP_E_INVALID_SAFEARRAY = -2147220983,
        AMP_E_NOT_STARTED = -2147220976,
        AMP_E_ALREADY_STARTED = -2147220975,
        AMP_E_NO_VIDEO = -2147220974,
        AMP_E_NO_AUDIO = -2147220973,
        AMP_E_INVALID_PROPERTY = -2147220972,
        AMP_E_CONNECT_SOURCE = -2147220971,
        AMP_E_UNSUPPORTED_MEDIA_TYPE = -2147220970,
        AMP_E_UNTRUSTED_CA = -2147220927,
        AMP_E_RTP_SF_OLD_VERSION = -2147220736,
        AMP_E_RTP_SF_NOT_INSTALLED = -2147220735,
        AMP_E_MJPEG_SF_NOT_INSTALLED = -2147220734,
        AMP_E_MJPEG_SF_OLD_VERSION = -2147220733,
        AMP_E_FAIL_ADD_CALLBACK = -2147220480,
        AMP_E_BUILD_DIRECTSHOW_GRAPH = -2147220479,
        AMP_E_CONTENT_TYPE = -2147220478,
        AMP_E_OPERATION_CANCELLED = -2147220477,
        AMP_E_FAIL = -2147220224,
        AMP_E_RECONNECT_REQUIRED = -2147219456,
        AMP_E_END_OF_STREAM = -2147219455
    }
}
