// Stand-in for the parts of the generated akka.remote.RemoteProtocol (protoc output for
// RemoteProtocol.proto) that no 001_akka file holds: the file's descriptors, the access marker, the
// ...OrBuilder interfaces and the DeployProtocol message, written as protoc writes them for the messages
// and fields the pieces name:
//   message DeployProtocol { required string path = 1; }
//   message PropsProtocol { required string dispatcher = 1; required DeployProtocol deploy = 2;
//     optional string fromClassCreator = 3; optional bytes creator = 4; optional bytes routerConfig = 5; }
//   message MetadataEntryProtocol { required string key = 1; required bytes value = 2; }
// Hands on to the protobuf stand-in (com.google.protobuf) and Google.Protobuf's descriptor types.
using com.google.protobuf;
using PBR = global::Google.Protobuf.Reflection;

namespace akka.remote
{
    public sealed partial class RemoteProtocol
    {
        private static readonly Descriptors.Descriptor[] messageTypes = Descriptors.buildMessageTypes(FileProto());

        private static readonly GeneratedMessage.FieldAccessorTable deployProtocolFieldAccessorTable =
            new GeneratedMessage.FieldAccessorTable(messageTypes[0], new[] { "Path" });

        private static readonly GeneratedMessage.FieldAccessorTable propsProtocolFieldAccessorTable =
            new GeneratedMessage.FieldAccessorTable(messageTypes[1], new[] { "Dispatcher", "Deploy", "FromClassCreator", "Creator", "RouterConfig" });

        private static readonly GeneratedMessage.FieldAccessorTable metadataEntryProtocolFieldAccessorTable =
            new GeneratedMessage.FieldAccessorTable(messageTypes[2], new[] { "Key", "Value" });

        private RemoteProtocol() { }

        // The descriptor and the field accessor table of PropsProtocol.
        internal static Descriptors.Descriptor PropsProtocolDescriptor() => messageTypes[1];

        internal static GeneratedMessage.FieldAccessorTable PropsProtocolFieldAccessorTable() => propsProtocolFieldAccessorTable;

        private static PBR.FileDescriptorProto FileProto()
        {
            var file = new PBR.FileDescriptorProto
            {
                Name = "RemoteProtocol.proto",
                Options = new PBR.FileOptions { JavaPackage = "akka.remote", OptimizeFor = PBR.FileOptions.Types.OptimizeMode.Speed }
            };
            file.MessageType.Add(MessageProto("DeployProtocol",
                Field("path", 1, PBR.FieldDescriptorProto.Types.Label.Required, PBR.FieldDescriptorProto.Types.Type.String)));
            file.MessageType.Add(MessageProto("PropsProtocol",
                Field("dispatcher", 1, PBR.FieldDescriptorProto.Types.Label.Required, PBR.FieldDescriptorProto.Types.Type.String),
                Field("deploy", 2, PBR.FieldDescriptorProto.Types.Label.Required, PBR.FieldDescriptorProto.Types.Type.Message, ".DeployProtocol"),
                Field("fromClassCreator", 3, PBR.FieldDescriptorProto.Types.Label.Optional, PBR.FieldDescriptorProto.Types.Type.String),
                Field("creator", 4, PBR.FieldDescriptorProto.Types.Label.Optional, PBR.FieldDescriptorProto.Types.Type.Bytes),
                Field("routerConfig", 5, PBR.FieldDescriptorProto.Types.Label.Optional, PBR.FieldDescriptorProto.Types.Type.Bytes)));
            file.MessageType.Add(MessageProto("MetadataEntryProtocol",
                Field("key", 1, PBR.FieldDescriptorProto.Types.Label.Required, PBR.FieldDescriptorProto.Types.Type.String),
                Field("value", 2, PBR.FieldDescriptorProto.Types.Label.Required, PBR.FieldDescriptorProto.Types.Type.Bytes)));
            return file;
        }

        private static PBR.DescriptorProto MessageProto(string name, params PBR.FieldDescriptorProto[] fields)
        {
            var message = new PBR.DescriptorProto { Name = name };
            message.Field.Add(fields);
            return message;
        }

        private static PBR.FieldDescriptorProto Field(string name, int number, PBR.FieldDescriptorProto.Types.Label label, PBR.FieldDescriptorProto.Types.Type type, string typeName = null)
        {
            var field = new PBR.FieldDescriptorProto { Name = name, Number = number, Label = label, Type = type };
            if (typeName != null) field.TypeName = typeName;
            return field;
        }

        // Marks the package-private constructors that the nested classes call on each other.
        internal sealed class ConstructorMarker : java.lang.Object
        {
            private ConstructorMarker() { }
        }

        public interface DeployProtocolOrBuilder : MessageOrBuilder
        {
            bool hasPath();
            string getPath();
        }

        public interface PropsProtocolOrBuilder : MessageOrBuilder
        {
            bool hasDispatcher();
            string getDispatcher();
            bool hasDeploy();
            DeployProtocol getDeploy();
            DeployProtocolOrBuilder getDeployOrBuilder();
            bool hasFromClassCreator();
            string getFromClassCreator();
            bool hasCreator();
            ByteString getCreator();
            bool hasRouterConfig();
            ByteString getRouterConfig();
        }

        public interface MetadataEntryProtocolOrBuilder : MessageOrBuilder
        {
            bool hasKey();
            string getKey();
            bool hasValue();
            ByteString getValue();
        }

        // A string field holds a string or, as parsed, its UTF-8 bytes; each read keeps the form it needs.
        internal static string AsString(ref object field)
        {
            if (field is string s) return s;
            var bytes = (ByteString)field;
            string text = bytes.toStringUtf8();
            if (Internal.isValidUtf8(bytes)) field = text;
            return text;
        }

        internal static ByteString AsBytes(ref object field)
        {
            if (field is string s)
            {
                ByteString bytes = ByteString.copyFromUtf8(s);
                field = bytes;
                return bytes;
            }
            return (ByteString)field;
        }

        public sealed class DeployProtocol : GeneratedMessage, DeployProtocolOrBuilder
        {
            private static readonly DeployProtocol defaultInstance;

            static DeployProtocol()
            {
                defaultInstance = new DeployProtocol(true);
                defaultInstance.initFields();
            }

            private int bitField0_;
            private object path_;
            private byte memoizedIsInitialized = unchecked((byte)-1);
            private int memoizedSerializedSize = -1;

            private DeployProtocol(Builder builder) : base(builder) { }

            private DeployProtocol(bool noInit) { }

            public static DeployProtocol getDefaultInstance() => defaultInstance;

            public DeployProtocol getDefaultInstanceForType() => defaultInstance;

            com.google.protobuf.Message MessageOrBuilder.getDefaultInstanceForType() => defaultInstance;

            MessageLite MessageLiteOrBuilder.getDefaultInstanceForType() => defaultInstance;

            public static Descriptors.Descriptor getDescriptor() => messageTypes[0];

            protected internal override FieldAccessorTable internalGetFieldAccessorTable() => deployProtocolFieldAccessorTable;

            public bool hasPath() => (bitField0_ & 1) == 1;

            public string getPath() => AsString(ref path_);

            private void initFields() { path_ = ""; }

            public override bool isInitialized()
            {
                int isInitialized = (sbyte)memoizedIsInitialized;
                if (isInitialized != -1) return isInitialized == 1;
                if (!hasPath())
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
                if ((bitField0_ & 1) == 1) size += CodedOutputStream.computeBytesSize(1, AsBytes(ref path_));
                size += getUnknownFields().getSerializedSize();
                memoizedSerializedSize = size;
                return size;
            }

            public override void writeTo(CodedOutputStream output)
            {
                getSerializedSize();
                if ((bitField0_ & 1) == 1) output.writeBytes(1, AsBytes(ref path_));
                getUnknownFields().writeTo(output);
            }

            public static DeployProtocol parseFrom(ByteString data) => ((Builder)newBuilder().mergeFrom(data)).buildParsed();

            public static Builder newBuilder() => Builder.create();

            public static Builder newBuilder(DeployProtocol prototype) => newBuilder().mergeFrom(prototype);

            public Builder newBuilderForType() => newBuilder();

            public Builder toBuilder() => newBuilder(this);

            public new sealed class Builder : GeneratedMessage.Builder, DeployProtocolOrBuilder
            {
                private int bitField0_;
                private object path_ = "";

                private Builder() { }

                internal static Builder create() => new Builder();

                /// <summary>
                /// Unknown fields are kept here. In protobuf-java the generated clear first calls
                /// the base clear, which also resets the unknown fields to the empty set.
                /// </summary>
                public Builder clear()
                {
                    path_ = "";
                    bitField0_ &= ~1;
                    return this;
                }

                public Builder clone() => create().mergeFrom(buildPartial());

                public DeployProtocol getDefaultInstanceForType() => DeployProtocol.getDefaultInstance();

                com.google.protobuf.Message MessageOrBuilder.getDefaultInstanceForType() => DeployProtocol.getDefaultInstance();

                MessageLite MessageLiteOrBuilder.getDefaultInstanceForType() => DeployProtocol.getDefaultInstance();

                public DeployProtocol build()
                {
                    DeployProtocol result = buildPartial();
                    if (!result.isInitialized()) throw newUninitializedMessageException(result);
                    return result;
                }

                internal DeployProtocol buildParsed()
                {
                    DeployProtocol result = buildPartial();
                    if (!result.isInitialized()) throw newUninitializedMessageException(result).asInvalidProtocolBufferException();
                    return result;
                }

                public DeployProtocol buildPartial()
                {
                    var result = new DeployProtocol(this);
                    result.path_ = path_;
                    result.bitField0_ = bitField0_ & 1;
                    return result;
                }

                public Builder mergeFrom(DeployProtocol other)
                {
                    if (other == DeployProtocol.getDefaultInstance()) return this;
                    if (other.hasPath()) setPath(other.getPath());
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
                                path_ = input.readBytes();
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

                public bool isInitialized() => hasPath();

                public bool hasPath() => (bitField0_ & 1) == 1;

                /// <summary>
                /// The decoded text is stored back only when the bytes are valid UTF-8. The
                /// protobuf-java generated builder getter always stores the decoded string.
                /// </summary>
                public string getPath() => AsString(ref path_);

                public Builder setPath(string value)
                {
                    if (value == null) throw new java.lang.NullPointerException();
                    bitField0_ |= 1;
                    path_ = value;
                    onChanged();
                    return this;
                }

                public override AbstractMessageLite.Builder MergeFrom(CodedInputStream input, ExtensionRegistryLite extensionRegistry) => mergeFrom(input, extensionRegistry);

                public override AbstractMessageLite.Builder Clone() => clone();

                public override AbstractMessage.Builder Clear() => clear();
            }
        }
    }
}
