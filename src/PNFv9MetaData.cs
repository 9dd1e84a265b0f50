using System.Collections.Generic;

/**
    A metadata class used to store values regarding the metadata associated with
    a "dive log" for PNFv9 dive computers.
*/
namespace RawDiveLogs
{
    /// <summary>
    /// This is the first version without a serial number, and its keys match those of versions 10
    /// to 17.
    /// </summary>
    public class PNFv9MetaData : IDiveLogMetaData
    {

        public const string DIVE_NUMBER_KEY = "DIVE_NUMBER_KEY";
        public const string HARDWARE_TYPE_KEY = "HARDWARE_TYPE_KEY";
        public const string DIVE_START_TIME = "DIVE_START_TIME";
        public const string DIVE_END_TIME = "DIVE_END_TIME";
        public const string DB_VERSION = "DB_VERSION";

        public Dictionary<string, object> metadata { get; set; }

        public PNFv9MetaData(uint diveNumber, string hardwareType, uint diveStartTime, uint diveEndTime,
                             uint dbVersion)
        {
            // All five keys are set at construction, and the public setter can replace the whole
            // dictionary.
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
            // An exact uint unboxing cast; any other stored numeric type throws
            // InvalidCastException.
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
            // This is 0 for every record built by the factory.
            get { return (uint) metadata[DIVE_END_TIME]; }
        }

        // Property to retrieve db version
        public uint DbVersion
        {
            get { return (uint) metadata[DB_VERSION]; }
        }
    }
}
