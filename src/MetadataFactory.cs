/*
 * Turns a raw dive log's type tag, its filename and a database version into the matching metadata
 * object. MakeMetaData parses the dive number, the start time and, for PNF_V7 and PNF_V8 only, the
 * serial number out of the filename. It then passes them to one of the MakePNF*MetaData builders.
 * Each builder converts the start DateTime with ToUnixTimeStamp, fills the end time with 0 and
 * reorders the arguments to match its constructor. An unrecognized tag yields a bare
 * SelectiveMetaData.
 */
using System;
using ExtendedCoreParserUtilities;
using ShearwaterUtils;
using DiveLogParser;

namespace RawDiveLogs
{
    //Provides methods for creating and returning instances of IDiveLogMetaData implementations.
    public class MetadataFactory
    {
        /// <summary>
        /// hardwareType defaults to an empty string and is passed through unchanged. The filename
        /// is parsed only in the PNF branches, so the selective and fallback paths never read it.
        /// </summary>
        public static IDiveLogMetaData MakeMetaData(RawDiveLogType rawDiveLogType, string filename, UInt32 dbVersion, string hardwareType = "")
        {
            // Matching is an exact, case-sensitive string comparison, so a tag such as "pnf_v7"
            // falls through to the default branch.
            switch (rawDiveLogType.Type)
            {
                // Only the V7 and V8 branches parse a serial number from the filename, since only
                // those metadata classes have a serial number key.
                case "PNF_V7":
                    return MakePNF7MetaData(
                        DiveLogFileNameUtils.GetDiveNumberFromFilename(filename),
                        DiveLogFileNameUtils.GetSerialNumberFromFileName(filename),
                        DiveLogFileNameUtils.GetDiveDateTimeFromFilename(filename),
                        dbVersion,
                        hardwareType);

                case "PNF_V8":
                    return MakePNF8MetaData(
                        DiveLogFileNameUtils.GetDiveNumberFromFilename(filename),
                        DiveLogFileNameUtils.GetSerialNumberFromFileName(filename),
                        DiveLogFileNameUtils.GetDiveDateTimeFromFilename(filename),
                        dbVersion,
                        hardwareType);

                // From V9 on, the filename's serial number is not read, because these constructors
                // take no serial argument.
                case "PNF_V9":
                    return MakePNF9MetaData(
                        DiveLogFileNameUtils.GetDiveNumberFromFilename(filename),
                        DiveLogFileNameUtils.GetDiveDateTimeFromFilename(filename),
                        dbVersion,
                        hardwareType);

                case "PNF_V10":
                    return MakePNF10MetaData(
                        DiveLogFileNameUtils.GetDiveNumberFromFilename(filename),
                        DiveLogFileNameUtils.GetDiveDateTimeFromFilename(filename),
                        dbVersion,
                        hardwareType);

                case "PNF_V11":
                    return MakePNF11MetaData(
                        DiveLogFileNameUtils.GetDiveNumberFromFilename(filename),
                        DiveLogFileNameUtils.GetDiveDateTimeFromFilename(filename),
                        dbVersion,
                        hardwareType);

                case "PNF_V12":
                    return MakePNF12MetaData(
                        DiveLogFileNameUtils.GetDiveNumberFromFilename(filename),
                        DiveLogFileNameUtils.GetDiveDateTimeFromFilename(filename),
                        dbVersion,
                        hardwareType);

                // V13 through V17 all produce PNFv13MetaData, so the returned type alone does not
                // tell these five versions apart.
                case "PNF_V13":
                case "PNF_V14":
                case "PNF_V15":
                case "PNF_V16":
                case "PNF_V17":
                    return MakePNF13MetaData(
                        DiveLogFileNameUtils.GetDiveNumberFromFilename(filename),
                        DiveLogFileNameUtils.GetDiveDateTimeFromFilename(filename),
                        dbVersion,
                        hardwareType);

                // SELECTIVE and the default branch give the same result: a new SelectiveMetaData
                // whose metadata dictionary is not assigned here.
                case "SELECTIVE":
                    return new SelectiveMetaData();

                default:
                    return new SelectiveMetaData();
            }
        }

        /// <summary>
        /// The end time is always 0 here. The hardwareType parameter comes last but goes in as the
        /// third constructor argument, after the serial number.
        /// </summary>
        public static IDiveLogMetaData MakePNF7MetaData(UInt32 diveNumber, UInt32 serialNumber, DateTime diveStartTime, UInt32 dbVersion, string hardwareType = "")
        {
            return new PNFv7MetaData(
                diveNumber,
                serialNumber,
                hardwareType,
                diveStartTime.ToUnixTimeStamp(),
                0,
                dbVersion
            );
        }

        /// <summary>
        /// Builds the same six entries as the V7 builder, under the same keys, but as a
        /// PNFv8MetaData instance.
        /// </summary>
        public static IDiveLogMetaData MakePNF8MetaData(UInt32 diveNumber, UInt32 serialNumber, DateTime diveStartTime, UInt32 dbVersion, string hardwareType = "")
        {
            return new PNFv8MetaData(
                diveNumber,
                serialNumber,
                hardwareType,
                diveStartTime.ToUnixTimeStamp(),
                0,
                dbVersion
            );
        }

        /// <summary>
        /// The V9 through V13 builders differ only in which class they construct. Each stores the
        /// dive number, hardware type, start timestamp, an end time of 0 and dbVersion under the
        /// same five keys.
        /// </summary>
        public static IDiveLogMetaData MakePNF9MetaData(UInt32 diveNumber, DateTime diveStartTime, UInt32 dbVersion, string hardwareType = "")
        {
            return new PNFv9MetaData(
                diveNumber,
                hardwareType,
                diveStartTime.ToUnixTimeStamp(),
                0,
                dbVersion
            );
        }

        public static IDiveLogMetaData MakePNF10MetaData(UInt32 diveNumber, DateTime diveStartTime, UInt32 dbVersion, string hardwareType = "")
        {
            return new PNFv10MetaData(
                diveNumber,
                hardwareType,
                diveStartTime.ToUnixTimeStamp(),
                0,
                dbVersion
            );
        }

        public static IDiveLogMetaData MakePNF11MetaData(UInt32 diveNumber, DateTime diveStartTime, UInt32 dbVersion, string hardwareType = "")
        {
            return new PNFv11MetaData(
                diveNumber,
                hardwareType,
                diveStartTime.ToUnixTimeStamp(),
                0,
                dbVersion
            );
        }

        public static IDiveLogMetaData MakePNF12MetaData(UInt32 diveNumber, DateTime diveStartTime, UInt32 dbVersion, string hardwareType = "")
        {
            return new PNFv12MetaData(
                diveNumber,
                hardwareType,
                diveStartTime.ToUnixTimeStamp(),
                0,
                dbVersion
            );
        }


        public static IDiveLogMetaData MakePNF13MetaData(UInt32 diveNumber, DateTime diveStartTime, UInt32 dbVersion, string hardwareType = "")
        {
            return new PNFv13MetaData(
                diveNumber,
                hardwareType,
                diveStartTime.ToUnixTimeStamp(),
                0,
                dbVersion
            );
        }
    }
}
