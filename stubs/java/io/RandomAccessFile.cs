// Stand-in for java.io.RandomAccessFile, opened for reading ("r") or reading and writing ("rw",
// which creates the file), with its FileChannel. It hands on to System.IO.FileStream.
using System.IO;

namespace java.io
{
    public class RandomAccessFile : java.lang.Object, Closeable
    {
        private readonly FileStream stream;

        private readonly java.nio.channels.FileChannel channel;

        /// <exception cref="FileNotFoundException">when the file cannot be opened</exception>
        public RandomAccessFile(File file, string mode)
        {
            try
            {
                stream = mode == "r"
                    ? new FileStream(file.getPath(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)
                    : new FileStream(file.getPath(), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            }
            catch (global::System.Exception e) when (e is global::System.IO.IOException || e is global::System.UnauthorizedAccessException)
            {
                throw new FileNotFoundException(file.getPath() + " (" + e.Message + ")");
            }
            channel = new java.nio.channels.FileChannel(stream);
        }

        public virtual java.nio.channels.FileChannel getChannel()
        {
            return channel;
        }

        public virtual void close()
        {
            stream.Dispose();
        }
    }
}
