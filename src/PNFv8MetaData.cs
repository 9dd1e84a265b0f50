using System.Collections.Generic;

/**
    A metadata class used to store values regarding the metadata associated with
    a "dive log" for PNFv8 dive computers.
*/
namespace RawDiveLogs
{
    /// <summary>
    /// Same layout as PNFv7MetaData, including the serial number key.
    /// </summary>
    public class PNFv8MetaData : IDiveLogMetaData
    {

        public const string DIVE_NUMBER_KEY = "DIVE_NUMBER_KEY";
        public const string SERIAL_NUMBER_KEY = "SERIAL_NUMBER_KEY";
        public const string HARDWARE_TYPE_KEY = "HARDWARE_TYPE_KEY";
        public const string DIVE_START_TIME = "DIVE_START_TIME";
        public const string DIVE_END_TIME = "DIVE_END_TIME";
        public const string DB_VERSION = "DB_VERSION";

        public Dictionary<string, object> metadata { get; set; }

        public PNFv8MetaData(uint diveNumber, uint serialNumber, string hardwareType, uint diveStartTime, uint diveEndTime,
                             uint dbVersion)
        {
            // All six keys are set at construction, and the public setter can replace the whole
            // dictionary.
            metadata = new Dictionary<string, object>()
            {
                {DIVE_NUMBER_KEY, diveNumber},
                {SERIAL_NUMBER_KEY, serialNumber},
                {HARDWARE_TYPE_KEY, hardwareType},
                {DIVE_START_TIME, diveStartTime},
                {DIVE_END_TIME, diveEndTime},
                {DB_VERSION, dbVersion}
            };
        }

        // Property to retrieve dive number
        public uint DiveNumber
        {
            get { return (uint) metadata[DIVE_NUMBER_KEY]; }
        }

        // Property to retrieve serial number
        public uint SerialNumber
        {
            // The serial number is parsed from the file name by the factory, and the cast requires
            // it to be stored as a uint.
            get { return (uint) metadata[SERIAL_NUMBER_KEY]; }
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
