/*
 * Pairs a dive log's raw bytes with its metadata object.
 */
namespace RawDiveLogs
{
    public class RawDiveLog
    {
        public IDiveLogMetaData MetaData { get; set; }

        public byte[] DiveLogBytes { get; set; }
    }
}
