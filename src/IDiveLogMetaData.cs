using System.Collections.Generic;

/**
    An interface intended to provide some amount of functionality geared towards
    representing the metadata associated with a given dive log. Other DiveLogparsers will provide
    implementations of this interface tailored to their purpose, i.e. SelectiveParser will have
    very little metadata associated with it, so the metadata implementation should reflect
    that.

    Essentially, an implementation of this class is just a wrapper for a dictionary
    of values.
*/
namespace RawDiveLogs
{
    /// <summary>
    /// Each implementation keeps its values in one dictionary, so readers that take
    /// IDiveLogMetaData must know the concrete type to pick the right keys and casts.
    /// </summary>
    public interface IDiveLogMetaData
    {
        Dictionary<string, object> metadata { get; set; }
    }
}
