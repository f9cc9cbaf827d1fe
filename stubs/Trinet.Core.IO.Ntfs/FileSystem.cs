// Stand-in for the Trinet.Core.IO.Ntfs package. NTFS alternate data streams do not exist on this
// host; a file's or folder's named stream NAME is kept as its extended attribute "user.NAME",
// read and written through libc. Only the members that PCFerret calls are here; see the README.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Trinet.Core.IO.Ntfs
{
    public static class FileSystem
    {
        private const string Prefix = "user.";

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr listxattr(string path, byte[] list, IntPtr size);

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr getxattr(string path, string name, byte[] value, IntPtr size);

        [DllImport("libc", SetLastError = true)]
        private static extern int removexattr(string path, string name);

        /// <summary>
        /// The streams of a file or folder, one for each user.* attribute.
        /// </summary>
        public static IList<AlternateDataStreamInfo> ListAlternateDataStreams(FileSystemInfo file)
        {
            var result = new List<AlternateDataStreamInfo>();
            string path = HostPath(file);
            long size = listxattr(path, null, IntPtr.Zero).ToInt64();
            if (size < 0)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            byte[] names = new byte[size];
            size = listxattr(path, names, (IntPtr)names.Length).ToInt64();
            foreach (string name in Encoding.UTF8.GetString(names, 0, (int)Math.Max(size, 0)).Split('\0'))
            {
                if (name.StartsWith(Prefix, StringComparison.Ordinal))
                {
                    result.Add(new AlternateDataStreamInfo(path, name.Substring(Prefix.Length)));
                }
            }
            return result;
        }

        public static bool AlternateDataStreamExists(FileSystemInfo file, string streamName)
        {
            return getxattr(HostPath(file), Prefix + streamName, null, IntPtr.Zero).ToInt64() >= 0;
        }

        /// <summary>
        /// The named stream of a file or folder; throws FileNotFoundException when it has none.
        /// </summary>
        public static AlternateDataStreamInfo GetAlternateDataStream(FileSystemInfo file, string streamName)
        {
            if (!AlternateDataStreamExists(file, streamName))
            {
                throw new FileNotFoundException("No stream " + streamName, HostPath(file) + ":" + streamName);
            }
            return new AlternateDataStreamInfo(HostPath(file), streamName);
        }

        /// <summary>
        /// The file's path as libc takes it: the program joins folders and names with "\", which
        /// Mono's MONO_IOMAP maps for managed file access only.
        /// </summary>
        private static string HostPath(FileSystemInfo file)
        {
            return file.FullName.Replace('\\', '/');
        }

        internal static byte[] Read(string path, string streamName)
        {
            long size = getxattr(path, Prefix + streamName, null, IntPtr.Zero).ToInt64();
            if (size < 0)
            {
                throw new IOException("Cannot read stream " + path + ":" + streamName, Marshal.GetLastWin32Error());
            }
            byte[] value = new byte[size];
            size = getxattr(path, Prefix + streamName, value, (IntPtr)value.Length).ToInt64();
            if (size < 0)
            {
                throw new IOException("Cannot read stream " + path + ":" + streamName, Marshal.GetLastWin32Error());
            }
            Array.Resize(ref value, (int)size);
            return value;
        }

        internal static bool Remove(string path, string streamName)
        {
            return removexattr(path, Prefix + streamName) == 0;
        }
    }

    public sealed class AlternateDataStreamInfo
    {
        internal AlternateDataStreamInfo(string filePath, string name)
        {
            FilePath = filePath;
            Name = name;
        }

        public string FilePath { get; private set; }

        public string Name { get; private set; }

        public long Size
        {
            get { return FileSystem.Read(FilePath, Name).LongLength; }
        }

        public Stream OpenRead()
        {
            return new MemoryStream(FileSystem.Read(FilePath, Name), false);
        }

        public StreamReader OpenText()
        {
            return new StreamReader(OpenRead());
        }

        public bool Delete()
        {
            return FileSystem.Remove(FilePath, Name);
        }

        public override string ToString()
        {
            return FilePath + ":" + Name;
        }
    }
}
