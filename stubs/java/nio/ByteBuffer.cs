// Stand-in for java.nio.ByteBuffer and MappedByteBuffer: a file region mapped into memory, read and
// written as big-endian doubles at byte offsets. It hands on to a
// System.IO.MemoryMappedFiles.MemoryMappedViewAccessor.
using System.Buffers.Binary;
using System.IO.MemoryMappedFiles;

namespace java.nio
{
    public abstract class ByteBuffer : java.lang.Object
    {
        private readonly MemoryMappedViewAccessor view;

        internal ByteBuffer(MemoryMappedViewAccessor view)
        {
            this.view = view;
        }

        public virtual double getDouble(int index)
        {
            long bits = view.ReadInt64(index);
            return global::System.BitConverter.Int64BitsToDouble(global::System.BitConverter.IsLittleEndian ? BinaryPrimitives.ReverseEndianness(bits) : bits);
        }

        public virtual ByteBuffer putDouble(int index, double value)
        {
            long bits = global::System.BitConverter.DoubleToInt64Bits(value);
            view.Write(index, global::System.BitConverter.IsLittleEndian ? BinaryPrimitives.ReverseEndianness(bits) : bits);
            return this;
        }
    }

    public class MappedByteBuffer : ByteBuffer
    {
        internal MappedByteBuffer(MemoryMappedViewAccessor view) : base(view)
        {
        }
    }
}
