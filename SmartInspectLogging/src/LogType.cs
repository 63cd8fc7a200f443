/*
 * Enumerates four log entry kinds; Message, the first, is the default value.
 */
using System;
using Gurock.SmartInspect;

namespace SmartInspectLogging
{
    public enum LogType
    {
        Message,
        Warning,
        Error,
        Exception
    }
}
