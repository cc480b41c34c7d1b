// Stand-in for the parts of the generated akka.remote.RemoteProtocol.PropsProtocol that the 001_akka
// piece does not hold: its fields, default instance and Builder, written as protoc writes them for
// message PropsProtocol { required string dispatcher = 1; required DeployProtocol deploy = 2;
// optional string fromClassCreator = 3; optional bytes creator = 4; optional bytes routerConfig = 5; }.
// Hands on to the protobuf stand-in (com.google.protobuf).
using com.google.protobuf;

namespace akka.remote
{
    public sealed partial class RemoteProtocol
    {
        public sealed partial class PropsProtocol
        {
            private static readonly PropsProtocol defaultInstance;

            static PropsProtocol()
            {
                defaultInstance = new PropsProtocol(true);
                defaultInstance.initFields();
            }

            private int bitField0_;
            private object dispatcher_;
            private DeployProtocol deploy_;
            private object fromClassCreator_;
            private ByteString creator_;
            private ByteString routerConfig_;
            /// <summary>
            /// Protoc's output starts both memo fields at -1, meaning not yet computed. Here they
            /// start at 0.
            /// </summary>
            private byte memoizedIsInitialized;
            private int memoizedSerializedSize;

            com.google.protobuf.Message MessageOrBuilder.getDefaultInstanceForType() => defaultInstance;

            MessageLite MessageLiteOrBuilder.getDefaultInstanceForType() => defaultInstance;

            public new sealed class Builder : GeneratedMessage.Builder, PropsProtocolOrBuilder
            {
                private int bitField0_;
                private object dispatcher_ = "";
                private DeployProtocol deploy_ = DeployProtocol.getDefaultInstance();
                private object fromClassCreator_ = "";
                private ByteString creator_ = ByteString.EMPTY;
                private ByteString routerConfig_ = ByteString.EMPTY;

                private Builder() { }

                private Builder(BuilderParent parent) : base(parent) { }

                internal Builder(BuilderParent parent, ConstructorMarker marker) : this(parent) { }

                // create() and buildParsed(builder), as MetadataEntryProtocol.Builder has them.
                internal static Builder Create() => new Builder();

                internal static PropsProtocol BuildParsed(Builder builder) => builder.buildParsed();

                /// <summary>
                /// Unlike protoc's clear(), this does not call the base clear(), so unknown fields
                /// merged earlier are kept.
                /// </summary>
                public Builder clear()
                {
                    dispatcher_ = "";
                    deploy_ = DeployProtocol.getDefaultInstance();
                    fromClassCreator_ = "";
                    creator_ = ByteString.EMPTY;
                    routerConfig_ = ByteString.EMPTY;
                    bitField0_ = 0;
                    return this;
                }

                public Builder clone() => Create().mergeFrom(buildPartial());

                public PropsProtocol getDefaultInstanceForType() => PropsProtocol.getDefaultInstance();

                com.google.protobuf.Message MessageOrBuilder.getDefaultInstanceForType() => PropsProtocol.getDefaultInstance();

                MessageLite MessageLiteOrBuilder.getDefaultInstanceForType() => PropsProtocol.getDefaultInstance();

                public PropsProtocol build()
                {
                    PropsProtocol result = buildPartial();
                    if (!result.isInitialized()) throw newUninitializedMessageException(result);
                    return result;
                }

                private PropsProtocol buildParsed()
                {
                    PropsProtocol result = buildPartial();
                    if (!result.isInitialized()) throw newUninitializedMessageException(result).asInvalidProtocolBufferException();
                    return result;
                }

                /// <summary>
                /// Protoc's generated buildPartial() ends with onBuilt(), but this one never calls
                /// it.
                /// </summary>
                public PropsProtocol buildPartial()
                {
                    var result = new PropsProtocol(this, (ConstructorMarker)null);
                    SetDispatcher(result, dispatcher_);
                    SetDeploy(result, deploy_);
                    SetFromClassCreator(result, fromClassCreator_);
                    SetCreator(result, creator_);
                    SetRouterConfig(result, routerConfig_);
                    SetBitField0(result, bitField0_ & 31);
                    return result;
                }

                public Builder mergeFrom(PropsProtocol other)
                {
                    if (other == PropsProtocol.getDefaultInstance()) return this;
                    if (other.hasDispatcher()) setDispatcher(other.getDispatcher());
                    if (other.hasDeploy()) mergeDeploy(other.getDeploy());
                    if (other.hasFromClassCreator()) setFromClassCreator(other.getFromClassCreator());
                    if (other.hasCreator()) setCreator(other.getCreator());
                    if (other.hasRouterConfig()) setRouterConfig(other.getRouterConfig());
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
                                dispatcher_ = input.readBytes();
                                break;
                            case 18:
                                DeployProtocol.Builder subBuilder = DeployProtocol.newBuilder();
                                if (hasDeploy()) subBuilder.mergeFrom(getDeploy());
                                input.readMessage(subBuilder, extensionRegistry);
                                setDeploy(subBuilder.buildPartial());
                                break;
                            case 26:
                                bitField0_ |= 4;
                                fromClassCreator_ = input.readBytes();
                                break;
                            case 34:
                                bitField0_ |= 8;
                                creator_ = input.readBytes();
                                break;
                            case 42:
                                bitField0_ |= 16;
                                routerConfig_ = input.readBytes();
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

                public bool isInitialized() => hasDispatcher() && hasDeploy() && getDeploy().isInitialized();

                public bool hasDispatcher() => (bitField0_ & 1) == 1;

                public string getDispatcher() => AsString(ref dispatcher_);

                public Builder setDispatcher(string value)
                {
                    if (value == null) throw new java.lang.NullPointerException();
                    bitField0_ |= 1;
                    dispatcher_ = value;
                    onChanged();
                    return this;
                }

                public bool hasDeploy() => (bitField0_ & 2) == 2;

                public DeployProtocol getDeploy() => deploy_;

                public DeployProtocolOrBuilder getDeployOrBuilder() => deploy_;

                public Builder setDeploy(DeployProtocol value)
                {
                    if (value == null) throw new java.lang.NullPointerException();
                    deploy_ = value;
                    bitField0_ |= 2;
                    onChanged();
                    return this;
                }

                public Builder mergeDeploy(DeployProtocol value)
                {
                    deploy_ = hasDeploy() && deploy_ != DeployProtocol.getDefaultInstance()
                        ? DeployProtocol.newBuilder(deploy_).mergeFrom(value).buildPartial()
                        : value;
                    bitField0_ |= 2;
                    onChanged();
                    return this;
                }

                public bool hasFromClassCreator() => (bitField0_ & 4) == 4;

                public string getFromClassCreator() => AsString(ref fromClassCreator_);

                public Builder setFromClassCreator(string value)
                {
                    if (value == null) throw new java.lang.NullPointerException();
                    bitField0_ |= 4;
                    fromClassCreator_ = value;
                    onChanged();
                    return this;
                }

                public bool hasCreator() => (bitField0_ & 8) == 8;

                public ByteString getCreator() => creator_;

                public Builder setCreator(ByteString value)
                {
                    if (value == null) throw new java.lang.NullPointerException();
                    bitField0_ |= 8;
                    creator_ = value;
                    onChanged();
                    return this;
                }

                public bool hasRouterConfig() => (bitField0_ & 16) == 16;

                public ByteString getRouterConfig() => routerConfig_;

                public Builder setRouterConfig(ByteString value)
                {
                    if (value == null) throw new java.lang.NullPointerException();
                    bitField0_ |= 16;
                    routerConfig_ = value;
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
