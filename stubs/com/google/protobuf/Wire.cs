// Stand-in for the protobuf-java wire classes that generated messages call: ByteString, Internal
// (UTF-8 check), CodedInputStream, CodedOutputStream, UnknownFieldSet, ExtensionRegistryLite and the
// parse exceptions. Hands on to the NuGet package Google.Protobuf for the wire format.
using System.Text;
using PB = global::Google.Protobuf;

namespace com.google.protobuf
{
    public sealed class ByteString : java.lang.Object
    {
        public static readonly ByteString EMPTY = new ByteString(PB.ByteString.Empty);

        internal readonly PB.ByteString bytes;

        internal ByteString(PB.ByteString bytes) { this.bytes = bytes; }

        public static ByteString copyFrom(byte[] bytes) => new ByteString(PB.ByteString.CopyFrom(bytes));

        public static ByteString copyFromUtf8(string text) => new ByteString(PB.ByteString.CopyFromUtf8(text));

        public int size() => bytes.Length;

        public bool isEmpty() => bytes.IsEmpty;

        public byte[] toByteArray() => bytes.ToByteArray();

        public string toStringUtf8() => bytes.ToStringUtf8();

        public CodedInputStream newCodedInput() => new CodedInputStream(bytes.ToByteArray());

        public override bool equals(object obj) => obj is ByteString o && o.bytes.Equals(bytes);

        public override int hashCode() => bytes.GetHashCode();

        public override string toString() => "<ByteString@" + java.lang.Integer.toHexString(hashCode()) + " size=" + size() + ">";
    }

    public static class Internal
    {
        private static readonly UTF8Encoding strict = new UTF8Encoding(false, true);

        public static bool isValidUtf8(ByteString bs)
        {
            try
            {
                strict.GetString(bs.toByteArray());
                return true;
            }
            catch (DecoderFallbackException)
            {
                return false;
            }
        }
    }

    public sealed class ExtensionRegistryLite : java.lang.Object
    {
        private static readonly ExtensionRegistryLite empty = new ExtensionRegistryLite();

        public static ExtensionRegistryLite getEmptyRegistry() => empty;
    }

    public sealed class CodedInputStream : java.lang.Object
    {
        internal readonly PB.CodedInputStream input;
        private int lastTag;

        internal CodedInputStream(byte[] buffer) { input = new PB.CodedInputStream(buffer); }

        public static CodedInputStream newInstance(byte[] buffer) => new CodedInputStream(buffer);

        // The next field's tag, or 0 at the end of the input.
        public int readTag()
        {
            try
            {
                lastTag = (int)input.ReadTag();
                return lastTag;
            }
            catch (PB.InvalidProtocolBufferException e)
            {
                throw new InvalidProtocolBufferException(e.Message);
            }
        }

        public void checkLastTagWas(int value)
        {
            if (lastTag != value) throw new InvalidProtocolBufferException("Protocol message end-group tag did not match expected tag.");
        }

        public ByteString readBytes()
        {
            try
            {
                return new ByteString(input.ReadBytes());
            }
            catch (PB.InvalidProtocolBufferException e)
            {
                throw new InvalidProtocolBufferException(e.Message);
            }
        }

        // A length-delimited embedded message, merged into the builder.
        public void readMessage(AbstractMessageLite.Builder builder, ExtensionRegistryLite extensionRegistry)
        {
            // Each nested message is read from a fresh stream, so nesting depth is never counted
            // across levels. protobuf-java's readMessage throws once the nesting passes its
            // recursion limit.
            CodedInputStream nested = readBytes().newCodedInput();
            builder.MergeFrom(nested, extensionRegistry);
            nested.checkLastTagWas(0);
        }
    }

    public sealed class CodedOutputStream : java.lang.Object
    {
        internal readonly PB.CodedOutputStream output;

        private CodedOutputStream(byte[] buffer) { output = new PB.CodedOutputStream(buffer); }

        public static CodedOutputStream newInstance(byte[] buffer) => new CodedOutputStream(buffer);

        public static int computeBytesSize(int fieldNumber, ByteString value)
            => PB.CodedOutputStream.ComputeTagSize(fieldNumber) + PB.CodedOutputStream.ComputeBytesSize(value.bytes);

        public static int computeMessageSize(int fieldNumber, AbstractMessageLite value)
        {
            int size = value.getSerializedSize();
            return PB.CodedOutputStream.ComputeTagSize(fieldNumber) + PB.CodedOutputStream.ComputeLengthSize(size) + size;
        }

        public void writeBytes(int fieldNumber, ByteString value)
        {
            output.WriteTag(fieldNumber, PB.WireFormat.WireType.LengthDelimited);
            output.WriteBytes(value.bytes);
        }

        public void writeMessage(int fieldNumber, AbstractMessageLite value)
        {
            output.WriteTag(fieldNumber, PB.WireFormat.WireType.LengthDelimited);
            output.WriteLength(value.getSerializedSize());
            value.writeTo(this);
        }

        public void flush() => output.Flush();

        public void checkNoSpaceLeft()
        {
            if (output.SpaceLeft != 0) throw new java.lang.IllegalStateException("Did not write as much data as expected.");
        }
    }

    // The fields of a message that its schema does not know, kept as read so that they are written back.
    public sealed class UnknownFieldSet : java.lang.Object
    {
        private static readonly UnknownFieldSet empty = new UnknownFieldSet(null);

        internal readonly PB.UnknownFieldSet fields;

        private UnknownFieldSet(PB.UnknownFieldSet fields) { this.fields = fields; }

        public static UnknownFieldSet getDefaultInstance() => empty;

        public static Builder newBuilder(UnknownFieldSet copyFrom) => new Builder(copyFrom.fields);

        public int getSerializedSize() => fields == null ? 0 : fields.CalculateSize();

        public void writeTo(CodedOutputStream output) => fields?.WriteTo(output.output);

        public sealed class Builder : java.lang.Object
        {
            private PB.UnknownFieldSet fields;

            internal Builder(PB.UnknownFieldSet fields) { this.fields = PB.UnknownFieldSet.Clone(fields); }

            // Keeps the field whose tag was just read; false when the tag ends a group.
            public bool mergeFieldFrom(int tag, CodedInputStream input)
            {
                if ((tag & 7) == 4) return false;
                fields = PB.UnknownFieldSet.MergeFieldFrom(fields, input.input);
                return true;
            }

            public Builder mergeFrom(UnknownFieldSet other)
            {
                fields = PB.UnknownFieldSet.MergeFrom(fields, other.fields);
                return this;
            }

            public UnknownFieldSet build() => fields == null ? empty : new UnknownFieldSet(fields);
        }
    }

    public class InvalidProtocolBufferException : java.io.IOException
    {
        public InvalidProtocolBufferException(string message) : base(message) { }
    }

    public class UninitializedMessageException : java.lang.RuntimeException
    {
        public UninitializedMessageException(string message) : base(message) { }

        public InvalidProtocolBufferException asInvalidProtocolBufferException() => new InvalidProtocolBufferException(getMessage());
    }
}
