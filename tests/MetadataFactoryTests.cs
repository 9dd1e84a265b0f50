/*
 * Checks MetadataFactory through its public calls, comparing each result against values worked out
 * by hand from a fixed file name. The shared Make helper fixes DB version 3 and hardware type
 * "HW1", so only the type string and file name vary between tests. The tests cover class choice
 * for each type string, the key set in the metadata dictionary, direct builder calls, pairing with
 * file bytes in RawDiveLog, and rejection of malformed names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DiveLogParser;
using Xunit;

/**
    Tests of MetadataFactory as a caller uses it: the type string picks the class, the file name
    gives dive number, serial number and start time, and a name that does not fit is refused.
*/
namespace RawDiveLogs.Tests
{
    /// <summary>
    /// Jobs of MetadataFactory and RawDiveLog, and the file name rules they rest on.
    /// </summary>
    public class MetadataFactoryTests
    {
        /// <summary>
        /// Serial 2401513, dive 57, start 2024-03-15 09:30:12; the folder and extension are dropped
        /// before the name is split.
        /// </summary>
        private const string FileName = "logs/2401513_57_20240315_093012.bin";

        private static IDiveLogMetaData Make(string type, string filename = FileName)
        {
            return MetadataFactory.MakeMetaData(new RawDiveLogType { Type = type }, filename, 3, "HW1");
        }

        [Theory]
        [InlineData("PNF_V7", typeof(PNFv7MetaData))]
        [InlineData("PNF_V8", typeof(PNFv8MetaData))]
        [InlineData("PNF_V9", typeof(PNFv9MetaData))]
        [InlineData("PNF_V10", typeof(PNFv10MetaData))]
        [InlineData("PNF_V11", typeof(PNFv11MetaData))]
        [InlineData("PNF_V12", typeof(PNFv12MetaData))]
        [InlineData("PNF_V13", typeof(PNFv13MetaData))]
        [InlineData("PNF_V17", typeof(PNFv13MetaData))]
        public void TypeStringPicksClassAndFileNameGivesValues(string type, Type expectedClass)
        {
            IDiveLogMetaData metaData = Make(type);

            // The start time is 2024-03-15 09:30:12 counted as seconds since 1970 with no zone
            // shift, which gives 1710495012.
            Dictionary<string, object> expected = new Dictionary<string, object>()
            {
                {"DIVE_NUMBER_KEY", 57u},
                {"HARDWARE_TYPE_KEY", "HW1"},
                {"DIVE_START_TIME", 1710495012u},
                {"DIVE_END_TIME", 0u},
                {"DB_VERSION", 3u}
            };
            // Only the PNF_V7 and PNF_V8 classes are expected to hold a serial number key.
            if (type == "PNF_V7" || type == "PNF_V8")
            {
                expected.Add("SERIAL_NUMBER_KEY", 2401513u);
            }
            Assert.IsType(expectedClass, metaData);
            Assert.Equal(expected, metaData.metadata);
        }

        [Theory]
        [InlineData("SELECTIVE")]
        [InlineData("PNF_V18")]
        public void SelectiveAndUnknownTypesGiveEmptySelectiveMetaData(string type)
        {
            // This name would fail parsing, so it passing here shows these types never read the
            // file name.
            IDiveLogMetaData metaData = Make(type, "not a dive log name");

            Assert.IsType<SelectiveMetaData>(metaData);
            Assert.Null(metaData.metadata);
        }

        [Fact]
        public void BuilderCalledStraightKeepsEachValueInItsPlace()
        {
            // 1970-01-02 00:00:00 is one day after the epoch, so the start time is 86400.
            PNFv7MetaData metaData = (PNFv7MetaData) MetadataFactory.MakePNF7MetaData(
                12, 345, new DateTime(1970, 1, 2), 6, "HW2");

            Assert.Equal(12u, metaData.DiveNumber);
            Assert.Equal(345u, metaData.SerialNumber);
            Assert.Equal("HW2", metaData.HardwareType);
            Assert.Equal(86400u, metaData.DiveStartTime);
            Assert.Equal(0u, metaData.DiveEndTime);
            Assert.Equal(6u, metaData.DbVersion);
        }

        [Fact]
        public void RawDiveLogPairsMetaDataWithFileBytes()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            string path = Path.Combine(folder, "2401513_58_20240315_093012.bin");
            File.WriteAllBytes(path, new byte[] { 1, 2, 3 });

            RawDiveLog log = new RawDiveLog
            {
                MetaData = Make("PNF_V9", path),
                DiveLogBytes = File.ReadAllBytes(path)
            };
            // The folder is deleted before the asserts, so they check only what was already read
            // into memory.
            Directory.Delete(folder, true);

            Assert.Equal(58u, ((PNFv9MetaData) log.MetaData).DiveNumber);
            Assert.Equal(new byte[] { 1, 2, 3 }, log.DiveLogBytes);
        }

        /// <summary>
        /// In order, these names have three parts, date and time parts of seven characters, a sign
        /// that NumberStyles.None refuses, and a month 13 that ParseExact rejects.
        /// </summary>
        [Theory]
        [InlineData("2401513_57_20240315.bin")]
        [InlineData("2401513_57_2024031_5093012.bin")]
        [InlineData("2401513_+57_20240315_093012.bin")]
        [InlineData("2401513_57_20241315_093012.bin")]
        public void FileNameThatDoesNotFitThrowsFormatException(string filename)
        {
            Assert.Throws<FormatException>(() => Make("PNF_V7", filename));
        }
    }
}
