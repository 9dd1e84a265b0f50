using System;
using System.Collections.Generic;
using System.IO;
using DiveLogParser;
using RawDiveLogs;

/**
    Example caller: reads a raw dive log file, pairs its metadata with its bytes and prints both.
    Arguments: TYPE PATH DB_VERSION [HARDWARE_TYPE]
*/
namespace Example
{
    /// <summary>
    /// Builds a RawDiveLog from the command line's arguments and prints what it holds.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Prints the metadata's class, each key with its value and the number of bytes.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: TYPE PATH DB_VERSION [HARDWARE_TYPE]");
                return 2;
            }

            RawDiveLog log = new RawDiveLog
            {
                MetaData = MetadataFactory.MakeMetaData(
                    new RawDiveLogType { Type = args[0] },
                    args[1],
                    UInt32.Parse(args[2]),
                    args.Length > 3 ? args[3] : ""),
                DiveLogBytes = File.ReadAllBytes(args[1])
            };

            Console.WriteLine(log.MetaData.GetType().Name);
            if (log.MetaData.metadata == null)
            {
                Console.WriteLine("no metadata");
            }
            else
            {
                foreach (KeyValuePair<string, object> entry in log.MetaData.metadata)
                {
                    Console.WriteLine(entry.Key + " = " + entry.Value);
                }
            }
            Console.WriteLine(log.DiveLogBytes.Length + " bytes");
            return 0;
        }
    }
}
