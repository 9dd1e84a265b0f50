using System.Collections.Generic;

/**
    A metadata class used to store values regarding the metadata associated with
    a "dive log" for PNFv10 dive computers.
*/
namespace RawDiveLogs
{
    /// <summary>
    /// Every value is boxed into the dictionary, and each getter casts it back with an exact
    /// unboxing cast.
    /// </summary>
    public class PNFv10MetaData : IDiveLogMetaData
    {
        public const string DIVE_NUMBER_KEY = "DIVE_NUMBER_KEY";
        public const string HARDWARE_TYPE_KEY = "HARDWARE_TYPE_KEY";
        public const string DIVE_START_TIME = "DIVE_START_TIME";
        public const string DIVE_END_TIME = "DIVE_END_TIME";
        public const string DB_VERSION = "DB_VERSION";

        public Dictionary<string, object> metadata { get; set; }

        public PNFv10MetaData(uint diveNumber, string hardwareType, uint diveStartTime, uint diveEndTime,
                              uint dbVersion)
        {
            // All five keys are written here, so the getters will not throw on a missing key
            // unless the dictionary is later swapped or edited through the public setter.
            metadata = new Dictionary<string, object>()
            {
                {DIVE_NUMBER_KEY, diveNumber},
                {HARDWARE_TYPE_KEY, hardwareType},
                {DIVE_START_TIME, diveStartTime},
                {DIVE_END_TIME, diveEndTime},
                {DB_VERSION, dbVersion}
            };
        }

        // Property to retrieve dive number
        public uint DiveNumber
        {
            // Unboxing needs the exact type, so storing an int under this key instead of a uint
            // would make this getter throw InvalidCastException.
            get { return (uint) metadata[DIVE_NUMBER_KEY]; }
        }

        // Property to retrieve hardware type
        public string HardwareType
        {
            get { return (string) metadata[HARDWARE_TYPE_KEY]; }
        }

        // Property to retrieve dive start time
        public uint DiveStartTime
        {
            get { return (uint) metadata[DIVE_START_TIME]; }
        }

        // Property to retrieve dive end time
        public uint DiveEndTime
        {
            // The factory always passes 0 for the end time, so this returns 0 unless the
            // dictionary is changed afterwards.
            get { return (uint) metadata[DIVE_END_TIME]; }
        }

        // Property to retrieve db version
        public uint DbVersion
        {
            get { return (uint) metadata[DB_VERSION]; }
        }
    }
}
