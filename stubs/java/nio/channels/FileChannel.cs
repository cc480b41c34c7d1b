// Stand-in for java.nio.channels.FileChannel: the channel of a RandomAccessFile, which maps regions
// of the file into memory (growing the file when a region passes its end). It hands on to
// System.IO.MemoryMappedFiles.MemoryMappedFile over the file's FileStream.
using System.IO;
using System.IO.MemoryMappedFiles;

namespace java.nio.channels
{
    public class FileChannel : java.lang.Object
    {
        private readonly FileStream stream;

        internal FileChannel(FileStream stream)
        {
            this.stream = stream;
        }

        public sealed class MapMode : java.lang.Object
        {
            public static readonly MapMode READ_ONLY = new MapMode(MemoryMappedFileAccess.Read);

            public static readonly MapMode READ_WRITE = new MapMode(MemoryMappedFileAccess.ReadWrite);

            internal readonly MemoryMappedFileAccess access;

            private MapMode(MemoryMappedFileAccess access)
            {
                this.access = access;
            }
        }

        /// <exception cref="java.io.IOException">when the region cannot be mapped</exception>
        public virtual java.nio.MappedByteBuffer map(MapMode mode, long position, long size)
        {
            try
            {
                long capacity = global::System.Math.Max(stream.Length, position + size);
                MemoryMappedFile file = MemoryMappedFile.CreateFromFile(stream, null, capacity, mode.access, HandleInheritability.None, true);
                return new java.nio.MappedByteBuffer(file.CreateViewAccessor(position, size, mode.access));
            }
            catch (IOException e)
            {
                throw new java.io.IOException(e.Message);
            }
        }
    }
}
