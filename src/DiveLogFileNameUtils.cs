using System;
using System.Globalization;
using System.IO;

/**
    Reads the values that a raw dive log's file name holds. The name, folder and extension aside,
    is SERIAL_DIVENUMBER_YYYYMMDD_HHMMSS in decimal digits, e.g. 2401513_57_20240315_093012.bin.
*/
namespace ShearwaterUtils
{
    /// <summary>
    /// Takes the serial number, dive number and start time from a dive log's file name; a name that
    /// does not fit the format throws FormatException.
    /// </summary>
    public static class DiveLogFileNameUtils
    {
        /// <summary>
        /// The dive number, the second part of the name.
        /// </summary>
        public static UInt32 GetDiveNumberFromFilename(string filename)
        {
            return ParseNumber(SplitFileName(filename)[1]);
        }

        /// <summary>
        /// The serial number, the first part of the name.
        /// </summary>
        public static UInt32 GetSerialNumberFromFileName(string filename)
        {
            return ParseNumber(SplitFileName(filename)[0]);
        }

        /// <summary>
        /// The dive's start time, the date and time parts of the name, as they stand.
        /// </summary>
        public static DateTime GetDiveDateTimeFromFilename(string filename)
        {
            string[] parts = SplitFileName(filename);
            return DateTime.ParseExact(parts[2] + parts[3], "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
        }

        private static string[] SplitFileName(string filename)
        {
            string[] parts = Path.GetFileNameWithoutExtension(filename).Split('_');
            if (parts.Length != 4 || parts[2].Length != 8 || parts[3].Length != 6)
            {
                throw new FormatException("Dive log file name is not SERIAL_DIVENUMBER_YYYYMMDD_HHMMSS: " + filename);
            }
            return parts;
        }

        private static UInt32 ParseNumber(string part)
        {
            return UInt32.Parse(part, NumberStyles.None, CultureInfo.InvariantCulture);
        }
    }
}
