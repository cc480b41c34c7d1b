/*
 * Keeps a dense matrix of doubles in a file mapped into memory read-write, so element reads and
 * writes go straight to the mapped pages instead of a heap array. The constructor opens the file
 * and maps it as consecutive chunks of at most MaxBufferSize bytes. get and set turn a 1-based
 * (row, col) into a byte position, then pick the chunk and the offset inside it. close clears the
 * volatile valid flag, drops the chunks, closes the file and, unless permanent was set, deletes
 * it; after that every get or set fails in getBuffer.
 */
namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense
{
    using System.Runtime.CompilerServices;

    using global::IKVM.Attributes;
    using global::com.dortalix.jalrelor.misc.datastructure;
    using global::java.io;
    using global::java.lang;
    using global::java.nio;
    using global::java.nio.channels;
    using global::java.util;

    [Implements(new string[] { "java.io.Closeable", "com.dortalix.jalrelor.algebra.linear.matrix.doubles.MatrixTable" })]
    [SourceFile("xob")]
    internal class FileMatrixData : Object, Closeable, AutoCloseable, MatrixTable, Table, MatrixAccess
    {
        // Mapped chunks in file order: chunk k covers bytes from k * MaxBufferSize up to the next
        // multiple, so a byte position belongs to chunk position / MaxBufferSize.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/List<Ljava/nio/MappedByteBuffer;>;")]
        private List buffers;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private File file;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private RandomAccessFile randomAccessFile;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int rowCount;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int colCount;

        // Volatile so that a close on one thread is seen by get and set on other threads through
        // the check in getBuffer.
        private volatile bool valid = true;

        // When false, close deletes the backing file.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool permanent;

        /// <summary>
        /// size in bytes of each memory-mapped chunk of the file
        /// </summary>
        private const int MaxBufferSize = 1073741824;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.io.IOException" })]
        [LineNumberTable(new byte[]
        {
            159, 138, 67, 232, 160, 105, 238, 101, 231, 91,
            231, 123, 231, 159, 68, 231, 160, 173, 241, 159,
            163, 233, 160, 76, 236, 159, 163, 236, 160, 88,
            233, 97, 241, 159, 79, 255, 6, 160, 144, 255,
            0, 159, 85, 226, 160, 247, 226, 41, 235, 31,
            232, 23
        })]
        public FileMatrixData(int nRows, int nCols, File file, bool permanent)
        {
            this.valid = true;
            global::System.Threading.Thread.MemoryBarrier();
            this.file = file;
            this.rowCount = nRows;
            this.colCount = nCols;
            this.permanent = permanent;
            this.randomAccessFile = new RandomAccessFile(file, "rw");
            try
            {
                // Each double takes 8 bytes; long arithmetic keeps 20000 x 20000 (3,200,000,000
                // bytes) from overflowing int.
                long totalBytes = 8L * (long)nRows * (long)nCols;
                // Only a capacity hint: 3,200,000,000 / 1073741824 = 2, plus 1 gives 3, the number
                // of chunks the loop maps.
                int bufferCount = (int)(totalBytes / MaxBufferSize) + 1;
                this.buffers = new ArrayList(bufferCount);
                // For 3,200,000,000 bytes the offsets are 0, 1073741824 and 2147483648, with sizes
                // 1073741824, 1073741824 and 1052516352. Zero rows or columns map nothing, so any
                // later get or set finds no chunk.
                for (long offset = 0L; offset < totalBytes; offset += MaxBufferSize)
                {
                    long size = Math.min(totalBytes - offset, MaxBufferSize);
                    this.buffers.add(this.randomAccessFile.getChannel().map(FileChannel.MapMode.READ_WRITE, offset, size));
                }
            }
            catch (IOException)
            {
                // Closes the file when mapping fails, so the handle is not left open, then
                // rethrows the same exception.
                this.randomAccessFile.close();
                throw;
            }
        }

        // Row-major element index of the 1-based (row, col) in long arithmetic; row * colCount
        // may exceed int range for large matrices.
        private long index(int row, int col)
        {
            return (long)(row - 1) * (long)this.colCount + (long)(col - 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 154, 234, 159, 23, 240, 113
        })]
        private MappedByteBuffer getBuffer(int bufferIndex)
        {
            if (!this.valid)
            {
                throw new IllegalStateException("this instance is closed");
            }
            return (MappedByteBuffer)this.buffers.get(bufferIndex);
        }

        private static void unmap(MappedByteBuffer buffer)
        {
            if ((object)buffer == null)
            {
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 134, 235, 159, 182, 234, 160, 99, 245, 159, 181 })]
        public virtual double get(int row, int col)
        {
            // Shift by 3 multiplies by 8 bytes. Element index 134217728 gives position 1073741824,
            // which is chunk 1 at offset 0.
            long position = this.index(row, col) << 3;
            int bufferIndex = (int)(position / MaxBufferSize);
            int offset = (int)(position % MaxBufferSize);
            return this.getBuffer(bufferIndex).getDouble(offset);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.io.IOException" })]
        [LineNumberTable(new byte[]
        {159, 162, 238, 160, 246, 255, 1, 159, 110, 232, 160, 158, 235, 159, 95, 235, 47, 232, 107, 236, 160, 85})]
        public virtual void close()
        {
            // The flag is cleared before the chunk list is emptied, so a get or set running at the
            // same time fails with the closed-state error instead of reading a list that is being
            // cleared.
            this.valid = false;
            global::System.Threading.Thread.MemoryBarrier();
            Iterator iterator = this.buffers.iterator();
            while (iterator.hasNext())
            {
                MappedByteBuffer buffer = (MappedByteBuffer)iterator.next();
                FileMatrixData.unmap(buffer);
            }
            this.buffers.clear();
            this.randomAccessFile.close();
            if (!this.permanent)
            {
                this.file.delete();
            }
        }

        public virtual File getFile()
        {
            return this.file;
        }

        public virtual int nCols()
        {
            return this.colCount;
        }

        // Backs the matrix with a new temporary file that close deletes.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.io.IOException" })]
        [LineNumberTable(new byte[] { 160, 83, 250, 159, 132 })]
        public FileMatrixData(int nRows, int nCols)
        : this(nRows, nCols, File.createTempFile("jalrelor", ".mtx"), false)
        {
        }

        public virtual bool isValid()
        {
            return this.valid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 179, 235, 160, 147, 234, 61, 245, 103, 240, 60 })]
        public virtual void set(int row, int col, double value)
        {
            long position = this.index(row, col) << 3;
            int bufferIndex = (int)(position / MaxBufferSize);
            int offset = (int)(position % MaxBufferSize);
            this.getBuffer(bufferIndex).putDouble(offset, value);
        }

        public virtual int nRows()
        {
            return this.rowCount;
        }

        // Lets a C# using block close the matrix.
        [HideFromJava]
        void global::System.IDisposable.Dispose()
        {
            this.close();
        }
    }
}
