using System;

/**
    Extension methods on DateTime used when building dive log metadata.
*/
namespace ExtendedCoreParserUtilities
{
    /// <summary>
    /// Turns a DateTime into the Unix time stamps that the metadata classes store.
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Whole seconds from 1970-01-01 00:00:00 to the DateTime's own clock reading, with no
        /// time-zone conversion.
        /// </summary>
        public static UInt32 ToUnixTimeStamp(this DateTime dateTime)
        {
            return (UInt32) ((dateTime.Ticks - DateTime.UnixEpoch.Ticks) / TimeSpan.TicksPerSecond);
        }
    }
}
