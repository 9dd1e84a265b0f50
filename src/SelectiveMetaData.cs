using System.Collections.Generic;

/**
    A metadata class used to store values regarding the metadata associated with
    a "dive log" read by the selective parser.
*/
namespace RawDiveLogs
{
    /// <summary>
    /// There is no constructor, so metadata stays null until a caller assigns it.
    /// </summary>
    public class SelectiveMetaData : IDiveLogMetaData
    {
        public Dictionary<string, object> metadata { get; set; }
    }
}
