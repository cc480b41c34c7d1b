// Stand-in for the body of the generated akka.remote.RemoteProtocol.MetadataEntryProtocol and the rest
// of its Builder (the 001_akka piece holds the Builder's bridges), written as protoc writes them for
// message MetadataEntryProtocol { required string key = 1; required bytes value = 2; }.
// Hands on to the protobuf stand-in (com.google.protobuf).
using com.google.protobuf;

namespace akka.remote
{
    public sealed partial class RemoteProtocol
    {
        public sealed partial class MetadataEntryProtocol
        {
            private static readonly MetadataEntryProtocol defaultInstance;

            static MetadataEntryProtocol()
            {
                defaultInstance = new MetadataEntryProtocol(true);
                defaultInstance.initFields();
            }

            private int bitField0_;
            private object key_;
            private ByteString value_;
            private byte memoizedIsInitialized = unchecked((byte)-1);
            private int memoizedSerializedSize = -1;

            private MetadataEntryProtocol(Builder builder) : base(builder) { }

            private MetadataEntryProtocol(bool noInit) { }

            public static MetadataEntryProtocol getDefaultInstance() => defaultInstance;

            public MetadataEntryProtocol getDefaultInstanceForType() => defaultInstance;

            com.google.protobuf.Message MessageOrBuilder.getDefaultInstanceForType() => defaultInstance;

            MessageLite MessageLiteOrBuilder.getDefaultInstanceForType() => defaultInstance;

            public static Descriptors.Descriptor getDescriptor() => messageTypes[2];

            protected internal override FieldAccessorTable internalGetFieldAccessorTable() => metadataEntryProtocolFieldAccessorTable;

            public bool hasKey() => (bitField0_ & 1) == 1;

            public string getKey() => AsString(ref key_);

            public bool hasValue() => (bitField0_ & 2) == 2;

            public ByteString getValue() => value_;

            private void initFields()
            {
                key_ = "";
                value_ = ByteString.EMPTY;
            }

            public override bool isInitialized()
            {
                int isInitialized = (sbyte)memoizedIsInitialized;
                if (isInitialized != -1) return isInitialized == 1;
                if (!hasKey() || !hasValue())
                {
                    memoizedIsInitialized = 0;
                    return false;
                }
                memoizedIsInitialized = 1;
                return true;
            }

            public override int getSerializedSize()
            {
                int size = memoizedSerializedSize;
                if (size != -1) return size;
                size = 0;
                if ((bitField0_ & 1) == 1) size += CodedOutputStream.computeBytesSize(1, AsBytes(ref key_));
                if ((bitField0_ & 2) == 2) size += CodedOutputStream.computeBytesSize(2, value_);
                size += getUnknownFields().getSerializedSize();
                memoizedSerializedSize = size;
                return size;
            }

            public override void writeTo(CodedOutputStream output)
            {
                getSerializedSize();
                if ((bitField0_ & 1) == 1) output.writeBytes(1, AsBytes(ref key_));
                if ((bitField0_ & 2) == 2) output.writeBytes(2, value_);
                getUnknownFields().writeTo(output);
            }

            public static MetadataEntryProtocol parseFrom(ByteString data) => Builder.BuildParsed((Builder)newBuilder().mergeFrom(data));

            public static Builder newBuilder() => Builder.Create();

            public static Builder newBuilder(MetadataEntryProtocol prototype) => newBuilder().mergeFrom(prototype);

            public Builder newBuilderForType() => newBuilder();

            public Builder toBuilder() => newBuilder(this);

            public sealed partial class Builder
            {
                private int bitField0_;
                private object key_ = "";
                private ByteString value_ = ByteString.EMPTY;

                private Builder() { }

                private Builder(BuilderParent parent) : base(parent) { }

                internal static Builder create() => new Builder();

                /// <summary>
                /// Protoc's generated clear() calls the base clear(), which also drops unknown
                /// fields. This one does not, so they stay in the builder.
                /// </summary>
                public Builder clear()
                {
                    key_ = "";
                    value_ = ByteString.EMPTY;
                    bitField0_ = 0;
                    return this;
                }

                public Builder clone() => create().mergeFrom(buildPartial());

                public MetadataEntryProtocol getDefaultInstanceForType() => MetadataEntryProtocol.getDefaultInstance();

                public MetadataEntryProtocol build()
                {
                    MetadataEntryProtocol result = buildPartial();
                    if (!result.isInitialized()) throw newUninitializedMessageException(result);
                    return result;
                }

                private MetadataEntryProtocol buildParsed()
                {
                    MetadataEntryProtocol result = buildPartial();
                    if (!result.isInitialized()) throw newUninitializedMessageException(result).asInvalidProtocolBufferException();
                    return result;
                }

                /// <summary>
                /// Protoc's generated buildPartial() calls onBuilt() before returning, but this one
                /// skips it.
                /// </summary>
                public MetadataEntryProtocol buildPartial()
                {
                    var result = new MetadataEntryProtocol(this);
                    result.key_ = key_;
                    result.value_ = value_;
                    result.bitField0_ = bitField0_ & 3;
                    return result;
                }

                public Builder mergeFrom(com.google.protobuf.Message other)
                {
                    if (other is MetadataEntryProtocol entry) return mergeFrom(entry);
                    throw new java.lang.IllegalArgumentException("mergeFrom(Message) can only merge messages of the same type.");
                }

                public Builder mergeFrom(MetadataEntryProtocol other)
                {
                    if (other == MetadataEntryProtocol.getDefaultInstance()) return this;
                    if (other.hasKey()) setKey(other.getKey());
                    if (other.hasValue()) setValue(other.getValue());
                    mergeUnknownFields(other.getUnknownFields());
                    return this;
                }

                public Builder mergeFrom(CodedInputStream input, ExtensionRegistryLite extensionRegistry)
                {
                    UnknownFieldSet.Builder unknownFields = UnknownFieldSet.newBuilder(getUnknownFields());
                    while (true)
                    {
                        int tag = input.readTag();
                        switch (tag)
                        {
                            case 0:
                                setUnknownFields(unknownFields.build());
                                return this;
                            case 10:
                                bitField0_ |= 1;
                                key_ = input.readBytes();
                                break;
                            case 18:
                                bitField0_ |= 2;
                                value_ = input.readBytes();
                                break;
                            default:
                                if (!parseUnknownField(input, unknownFields, extensionRegistry, tag))
                                {
                                    setUnknownFields(unknownFields.build());
                                    return this;
                                }
                                break;
                        }
                    }
                }

                public bool isInitialized() => hasKey() && hasValue();

                public bool hasKey() => (bitField0_ & 1) == 1;

                public string getKey() => AsString(ref key_);

                public Builder setKey(string value)
                {
                    if (value == null) throw new java.lang.NullPointerException();
                    bitField0_ |= 1;
                    key_ = value;
                    onChanged();
                    return this;
                }

                public bool hasValue() => (bitField0_ & 2) == 2;

                public ByteString getValue() => value_;

                public Builder setValue(ByteString value)
                {
                    if (value == null) throw new java.lang.NullPointerException();
                    bitField0_ |= 2;
                    value_ = value;
                    onChanged();
                    return this;
                }
            }
        }
    }
}
