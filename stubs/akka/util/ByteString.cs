// Stand-in for the rest of akka.util.ByteString (outside code; the 001_akka pieces hold its forwarders):
// the factory ByteString.apply(byte[]), the concrete ByteString1C over one byte array, indexing, length,
// take/drop, the iterator, the builder and the bridges that the pieces call (CreateIterator, groupBy).
// Elements are Scala bytes, boxed as java.lang.Byte. Hands on to nothing.
using System.Collections.Generic;
using System.Linq;
using scala.runtime;

namespace akka.util
{
    public abstract partial class ByteString
    {
        public static ByteString apply(byte[] bytes) => new ByteString1C((byte[])bytes.Clone());

        public abstract byte apply(int idx);

        public abstract int length();

        public abstract ByteIterator iterator();

        public abstract ByteString take(int n);

        public abstract ByteString drop(int n);

        public virtual object apply(object v1) => BoxesRunTime.boxToByte(apply(BoxesRunTime.unboxToInt(v1)));

        object scala.collection.GenSeqLike.apply(int idx) => BoxesRunTime.boxToByte(apply(idx));

        public virtual scala.collection.Iterator CreateIterator() => iterator();

        public virtual scala.collection.mutable.Builder newBuilder() => new ByteStringBuilder();

        public virtual scala.collection.immutable.Map groupBy(scala.Function1 f) => scala.collection.TraversableLikeClass.groupBy(this, f);

        /// <summary>
        /// The hash starts from the length and folds in each byte as a signed value times 31, so it
        /// differs from Akka's ByteString, which uses Scala's MurmurHash3 sequence hash.
        /// </summary>
        public override int hashCode()
        {
            int h = length();
            for (int i = 0; i < length(); i++) h = h * 31 + (sbyte)apply(i);
            return h;
        }

        public sealed class ByteString1C : ByteString
        {
            private readonly byte[] bytes;

            internal ByteString1C(byte[] bytes) { this.bytes = bytes; }

            public override byte apply(int idx)
            {
                if (idx < 0 || idx >= bytes.Length) throw new java.lang.IndexOutOfBoundsException(idx.ToString());
                return bytes[idx];
            }

            public override int length() => bytes.Length;

            public override ByteIterator iterator() => new ByteIterator(bytes, 0, bytes.Length);

            public override ByteString take(int n) => new ByteString1C(bytes.Take(System.Math.Max(n, 0)).ToArray());

            public override ByteString drop(int n) => new ByteString1C(bytes.Skip(System.Math.Max(n, 0)).ToArray());
        }

        internal sealed class ByteStringBuilder : java.lang.Object, scala.collection.mutable.Builder
        {
            private readonly List<byte> bytes = new List<byte>();

            public scala.collection.mutable.Builder add(object elem)
            {
                bytes.Add(BoxesRunTime.unboxToByte(elem));
                return this;
            }

            public object result() => new ByteString1C(bytes.ToArray());
        }
    }
}
