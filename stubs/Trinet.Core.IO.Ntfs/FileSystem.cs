// Stand-in for the Trinet.Core.IO.Ntfs package: NTFS alternate data streams, which this host
// keeps as a file's user.* extended attributes; see the README.
using System.Collections.Generic;
using System.IO;

namespace Trinet.Core.IO.Ntfs
{
    public static class FileSystem
    {
        public static IList<AlternateDataStreamInfo> ListAlternateDataStreams(FileSystemInfo file) { throw new System.NotImplementedException(); }
        public static bool AlternateDataStreamExists(FileSystemInfo file, string streamName) { throw new System.NotImplementedException(); }
        public static AlternateDataStreamInfo GetAlternateDataStream(FileSystemInfo file, string streamName) { throw new System.NotImplementedException(); }
    }

    public sealed class AlternateDataStreamInfo
    {
        public string FilePath { get { throw new System.NotImplementedException(); } }
        public string Name { get { throw new System.NotImplementedException(); } }
        public long Size { get { throw new System.NotImplementedException(); } }
        public StreamReader OpenText() { throw new System.NotImplementedException(); }
        public Stream OpenRead() { throw new System.NotImplementedException(); }
        public bool Delete() { throw new System.NotImplementedException(); }
    }
}
