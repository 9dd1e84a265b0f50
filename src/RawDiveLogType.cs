/**
    The type of a raw dive log, as a string such as "PNF_V7" to "PNF_V17" or "SELECTIVE".
*/
namespace DiveLogParser
{
    /// <summary>
    /// Names the format of a raw dive log; MetadataFactory picks the metadata class by its Type.
    /// </summary>
    public class RawDiveLogType
    {
        public string Type { get; set; }
    }
}
