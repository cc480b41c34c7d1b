/*
 * Defines two protocol buffer message types nested in RemoteProtocol: a builder for
 * MetadataEntryProtocol whose upper-case methods forward to lower-case counterparts, and the
 * PropsProtocol message itself. PropsProtocol keeps five optional fields plus a presence mask,
 * bitField0_, whose bits 1, 2, 4, 8 and 16 stand for fields 1 to 5; the has* checks, the size
 * computation and writeTo all consult those same bits. Each of the two text fields is stored as
 * either a string or a ByteString and switches form lazily when it is read or encoded. Validity
 * and encoded size are each cached with a -1 sentinel, and writeTo computes the size before it
 * emits any field. Builders come from newBuilder or toBuilder, and parsing runs through a builder
 * and then BuildParsed.
 */
namespace akka.remote
{
    public sealed partial class RemoteProtocol : java.lang.Object
    {
        [System.Serializable()]
        [global::IKVM.Attributes.Implements(new string[] {
            "akka.remote.RemoteProtocol$MetadataEntryProtocolOrBuilder"})]
        [global::IKVM.Attributes.SourceFile("RemoteProtocol.java")]
        public sealed partial class MetadataEntryProtocol : com.google.protobuf.GeneratedMessage, akka.remote.RemoteProtocol.MetadataEntryProtocolOrBuilder, com.google.protobuf.MessageOrBuilder, com.google.protobuf.MessageLiteOrBuilder
        {
            [global::IKVM.Attributes.Implements(new string[] {
                "akka.remote.RemoteProtocol$MetadataEntryProtocolOrBuilder"})]
            [global::IKVM.Attributes.SourceFile("RemoteProtocol.java")]
            [global::IKVM.Attributes.Signature("Lcom/google/protobuf/GeneratedMessage$Builder<Lakka/remote/RemoteProtocol$MetadataEntryProt" +
                "ocol$Builder;>;Lakka/remote/RemoteProtocol$MetadataEntryProtocolOrBuilder;")]
            public sealed partial class Builder : com.google.protobuf.GeneratedMessage.Builder, akka.remote.RemoteProtocol.MetadataEntryProtocolOrBuilder, com.google.protobuf.MessageOrBuilder, com.google.protobuf.MessageLiteOrBuilder
            {
                // Exposes mergeFrom under the Message-taking signature of the base builder types
                // and returns the builder, so calls can chain.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic))]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                [global::IKVM.Attributes.LineNumberTable(3395)]
                public com.google.protobuf.AbstractMessage.Builder MergeFrom(com.google.protobuf.Message m)
                {
                    return this.mergeFrom(m);
                }
                
                // Forwards to clear; the override lets a caller that holds the builder as
                // AbstractMessage.Builder reset it through the base type.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic))]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                [global::IKVM.Attributes.LineNumberTable(3395)]
                public override com.google.protobuf.AbstractMessage.Builder Clear()
                {
                    return this.clear();
                }
                
                // Forwards to buildPartial, which in protocol buffers yields a message even when
                // required fields are missing; Build below is the checked variant that rejects
                // such a message.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic))]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                [global::IKVM.Attributes.LineNumberTable(3395)]
                public com.google.protobuf.Message BuildPartial()
                {
                    return this.buildPartial();
                }
                
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic))]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                [global::IKVM.Attributes.LineNumberTable(3395)]
                public com.google.protobuf.Message Build()
                {
                    return this.build();
                }
                
                // GetDefaultMessageLite and GetDefaultMessage return the same default instance,
                // typed for the lite and full interfaces respectively; the explicit interface
                // methods at the end of the builder route to them.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic))]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                [global::IKVM.Attributes.LineNumberTable(3395)]
                public com.google.protobuf.MessageLite GetDefaultMessageLite()
                {
                    return this.getDefaultInstanceForType();
                }
                
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic))]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                [global::IKVM.Attributes.LineNumberTable(3395)]
                public com.google.protobuf.Message GetDefaultMessage()
                {
                    return this.getDefaultInstanceForType();
                }
                
                // Reads encoded fields from the stream into this builder; the registry is passed
                // through for extension lookup, and an IOException from the stream reaches the
                // caller.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [global::IKVM.Attributes.Throws(new string[] {
                    "java.io.IOException"})]
                [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic))]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                [global::IKVM.Attributes.LineNumberTable(3395)]
                public override com.google.protobuf.AbstractMessageLite.Builder MergeFrom(com.google.protobuf.CodedInputStream cis, com.google.protobuf.ExtensionRegistryLite erl)
                {
                    return this.mergeFrom(cis, erl);
                }
                
                // Exposes clone under the AbstractMessageLite.Builder return type so it can be
                // called through that base type.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic))]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                [global::IKVM.Attributes.LineNumberTable(3395)]
                public override com.google.protobuf.AbstractMessageLite.Builder Clone()
                {
                    return this.clone();
                }
                
                // Static entry used by parsing; it is declared to throw
                // InvalidProtocolBufferException, which is what a caller of parseFrom sees when
                // the parsed result is rejected.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [global::IKVM.Attributes.Throws(new string[] {
                    "com.google.protobuf.InvalidProtocolBufferException"})]
                [global::IKVM.Attributes.LineNumberTable(3395)]
                internal static akka.remote.RemoteProtocol.MetadataEntryProtocol BuildParsed(akka.remote.RemoteProtocol.MetadataEntryProtocol.Builder builder)
                {
                    return builder.buildParsed();
                }
                
                // Static factory for a fresh builder; PropsProtocol.newBuilder reaches its own
                // builder through a Create method in the same way.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [global::IKVM.Attributes.LineNumberTable(3395)]
                internal static akka.remote.RemoteProtocol.MetadataEntryProtocol.Builder Create()
                {
                    return akka.remote.RemoteProtocol.MetadataEntryProtocol.Builder.create();
                }
                
                // The ConstructorMarker argument only selects this overload so the parent-taking
                // constructor can be reached from elsewhere in the type; callers pass null and it
                // is never read.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [global::IKVM.Attributes.LineNumberTable(3395)]
                internal Builder(com.google.protobuf.GeneratedMessage.BuilderParent parent, ConstructorMarker marker) : 
                        this(parent)
                {
                }
                
                // Explicit implementation that satisfies MessageOrBuilder by routing to
                // GetDefaultMessage, so both interfaces see the same default instance.
                [global::IKVM.Attributes.HideFromJava()]
                com.google.protobuf.Message com.google.protobuf.MessageOrBuilder.getDefaultInstanceForType()
                {
                    return this.GetDefaultMessage();
                }
                
                // The same routing for the lite interface, through GetDefaultMessageLite.
                [global::IKVM.Attributes.HideFromJava()]
                com.google.protobuf.MessageLite com.google.protobuf.MessageLiteOrBuilder.getDefaultInstanceForType()
                {
                    return this.GetDefaultMessageLite();
                }
            }
        }
        
        [System.Serializable()]
        [global::IKVM.Attributes.Implements(new string[] {
            "akka.remote.RemoteProtocol$PropsProtocolOrBuilder"})]
        [global::IKVM.Attributes.SourceFile("RemoteProtocol.java")]
        public sealed partial class PropsProtocol : com.google.protobuf.GeneratedMessage, akka.remote.RemoteProtocol.PropsProtocolOrBuilder, com.google.protobuf.MessageOrBuilder, com.google.protobuf.MessageLiteOrBuilder
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::System.Runtime.CompilerServices.SpecialName()]
            public static void clinit()
            {
            }
            
            // Returns the shared instance held in the static defaultInstance field;
            // getDefaultInstanceForType returns this same object.
            public static akka.remote.RemoteProtocol.PropsProtocol getDefaultInstance()
            {
                return defaultInstance;
            }
            
            // Checks the required fields once and caches the answer in memoizedIsInitialized,
            // where -1 means not yet checked, 0 means false and 1 means true.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    179, 216, 104, 137, 104, 103, 130, 104, 
                    103, 130, 109, 103, 130, 103})]
            public override sealed bool isInitialized()
            {
                // The field is a byte, so a stored -1 reads back as 255; the sbyte cast turns 255
                // back into -1 so the sentinel test works, while 0 and 1 pass through unchanged.
                int i = (sbyte)(this.memoizedIsInitialized);
                if ((i) != -1)
                {
                    return (i) == 1;
                }
                // Dispatcher and deploy must both be present, and deploy must itself be
                // initialized; the other three fields are optional and go unchecked. Each failure
                // caches 0, so later calls return false without checking again.
                if (!(this.hasDispatcher()))
                {
                    this.memoizedIsInitialized = 0;
                    return false;
                }
                if (!(this.hasDeploy()))
                {
                    this.memoizedIsInitialized = 0;
                    return false;
                }
                // The nested check means a deploy message missing one of its own required fields
                // makes this message uninitialized even when bit 2 is set.
                if (!(this.getDeploy().isInitialized()))
                {
                    this.memoizedIsInitialized = 0;
                    return false;
                }
                // Cached as 1 only after every check has passed; nothing here resets the cache, so
                // the answer holds for the life of the object.
                this.memoizedIsInitialized = 1;
                return true;
            }
            
            // The builder starts empty; the overload below starts from an existing message
            // instead.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(5339)]
            public static akka.remote.RemoteProtocol.PropsProtocol.Builder newBuilder()
            {
                return akka.remote.RemoteProtocol.PropsProtocol.Builder.Create();
            }
            
            // Starts from an empty builder and merges the prototype into it, so fields present in
            // the prototype are copied and absent ones keep their defaults.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(5342)]
            public static akka.remote.RemoteProtocol.PropsProtocol.Builder newBuilder(akka.remote.RemoteProtocol.PropsProtocol prototype)
            {
                return akka.remote.RemoteProtocol.PropsProtocol.newBuilder().mergeFrom(prototype);
            }
            
            // Reports the library-wide alwaysUseFieldBuilders flag, which builder code reads to
            // decide whether to create nested field builders eagerly.
            internal static bool UseFieldBuilders()
            {
                return com.google.protobuf.GeneratedMessage.alwaysUseFieldBuilders;
            }
            
            // The descriptor comes from the enclosing RemoteProtocol and describes fields 1 to 5,
            // the numbers that getSerializedSize and writeTo use.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers.Public | 
                global::IKVM.Attributes.Modifiers.Static | 
                global::IKVM.Attributes.Modifiers.Final))]
            [global::IKVM.Attributes.LineNumberTable(5079)]
            public static com.google.protobuf.Descriptors.Descriptor getDescriptor()
            {
                return akka.remote.RemoteProtocol.PropsProtocolDescriptor();
            }
            
            // This marker-taking overload delegates to the private builder constructor; the marker
            // only makes that private constructor reachable.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(5059)]
            internal PropsProtocol(akka.remote.RemoteProtocol.PropsProtocol.Builder builder, ConstructorMarker marker) : 
                    this(builder)
            {
            }
            
            // This setter and the ones after it write a field directly and return the value
            // written, so a caller can assign and use it in one expression. None of them touches
            // bitField0_: presence is recorded only through SetBitField0, and a has* method stays
            // false until its bit is set there.
            [global::IKVM.Attributes.LineNumberTable(5059)]
            internal static object SetDispatcher(akka.remote.RemoteProtocol.PropsProtocol message, object value)
            {
                // dispatcher_ is typed object because it may hold either a string or a ByteString;
                // the getters convert between the two forms.
                message.dispatcher_ = value;
                return value;
            }
            
            [global::IKVM.Attributes.LineNumberTable(5059)]
            internal static akka.remote.RemoteProtocol.DeployProtocol SetDeploy(akka.remote.RemoteProtocol.PropsProtocol message, akka.remote.RemoteProtocol.DeployProtocol value)
            {
                message.deploy_ = value;
                return value;
            }
            
            [global::IKVM.Attributes.LineNumberTable(5059)]
            internal static object SetFromClassCreator(akka.remote.RemoteProtocol.PropsProtocol message, object value)
            {
                message.fromClassCreator_ = value;
                return value;
            }
            
            [global::IKVM.Attributes.LineNumberTable(5059)]
            internal static com.google.protobuf.ByteString SetCreator(akka.remote.RemoteProtocol.PropsProtocol message, com.google.protobuf.ByteString value)
            {
                message.creator_ = value;
                return value;
            }
            
            [global::IKVM.Attributes.LineNumberTable(5059)]
            internal static com.google.protobuf.ByteString SetRouterConfig(akka.remote.RemoteProtocol.PropsProtocol message, com.google.protobuf.ByteString value)
            {
                message.routerConfig_ = value;
                return value;
            }
            
            // Replaces the whole presence mask at once; a value of 3 marks dispatcher and deploy
            // present, and 19 (16 + 2 + 1) also marks routerConfig.
            [global::IKVM.Attributes.LineNumberTable(5059)]
            internal static int SetBitField0(akka.remote.RemoteProtocol.PropsProtocol message, int value)
            {
                message.bitField0_ = value;
                return value;
            }
            
            // Bit 1 of bitField0_ marks field 1, the dispatcher; the other has* methods test bits
            // 2, 4, 8 and 16 for fields 2 to 5 in the same way.
            public bool hasDispatcher()
            {
                return (this.bitField0_ & 1) == 1;
            }
            
            // Returns the dispatcher as a string, decoding it from UTF-8 when it is still held as
            // bytes.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    179, 117, 103, 104, 135, 135, 103, 104, 
                    135})]
            public string getDispatcher()
            {
                object obj = this.dispatcher_;
                if ((obj) is string)
                {
                    return (string)obj;
                }
                com.google.protobuf.ByteString byteString = (com.google.protobuf.ByteString)obj;
                string text = byteString.toStringUtf8();
                // The decoded string replaces the bytes only when they are valid UTF-8. Invalid
                // bytes stay as they arrived, so encoding writes them back unchanged, at the cost
                // of decoding them again on every call.
                if (com.google.protobuf.Internal.isValidUtf8(byteString))
                {
                    this.dispatcher_ = text;
                }
                return text;
            }
            
            public bool hasDeploy()
            {
                return (this.bitField0_ & 2) == 2;
            }
            
            // Returns the stored deploy message; after initFields this is DeployProtocol's default
            // instance rather than null, so hasDeploy is what tells an absent value from a default
            // one.
            public akka.remote.RemoteProtocol.DeployProtocol getDeploy()
            {
                return this.deploy_;
            }
            
            public bool hasFromClassCreator()
            {
                return (this.bitField0_ & 4) == 4;
            }
            
            // Applies the same lazy decoding as getDispatcher, here to field 3.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    179, 162, 103, 104, 135, 135, 103, 104, 
                    135})]
            public string getFromClassCreator()
            {
                object obj = this.fromClassCreator_;
                if ((obj) is string)
                {
                    return (string)obj;
                }
                com.google.protobuf.ByteString byteString = (com.google.protobuf.ByteString)obj;
                string text = byteString.toStringUtf8();
                // As with the dispatcher, a decoded string is cached back into the field only when
                // the bytes are valid UTF-8.
                if (com.google.protobuf.Internal.isValidUtf8(byteString))
                {
                    this.fromClassCreator_ = text;
                }
                return text;
            }
            
            public bool hasCreator()
            {
                return (this.bitField0_ & 8) == 8;
            }
            
            // Creator and router config are raw bytes and are returned as stored, with no
            // conversion.
            public com.google.protobuf.ByteString getCreator()
            {
                return this.creator_;
            }
            
            public bool hasRouterConfig()
            {
                return (this.bitField0_ & 16) == 16;
            }
            
            public com.google.protobuf.ByteString getRouterConfig()
            {
                return this.routerConfig_;
            }
            
            // The builder-based constructor sets both caches to the -1 sentinel, so the first
            // calls to isInitialized and getSerializedSize compute their values.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    179, 86, 233, 160, 128, 231, 106, 231, 
                    159, 87})]
            private PropsProtocol(akka.remote.RemoteProtocol.PropsProtocol.Builder builder) : 
                    base(builder)
            {
                // unchecked is needed because -1 lies outside the byte range; the value is stored
                // as 255 and read back as -1 through the sbyte cast in isInitialized.
                this.memoizedIsInitialized = unchecked((byte)-1);
                this.memoizedSerializedSize = -1;
            }
            
            // Computes the encoded length once and caches it in memoizedSerializedSize; later
            // calls return the cached value.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    180, 002, 103, 134, 98, 107, 175, 107, 
                    175, 107, 175, 107, 175, 109, 175, 110, 
                    103})]
            public override int getSerializedSize()
            {
                int num = this.memoizedSerializedSize;
                if ((num) != -1)
                {
                    return num;
                }
                // Each present field adds its tag, its length prefix and its payload. With only
                // the dispatcher present and set to "ab", field 1 costs 1 tag byte, 1 length byte
                // and 2 data bytes, so num is 4 before the unknown fields are added.
                num = 0;
                if ((this.bitField0_ & 1) == 1)
                {
                    num += com.google.protobuf.CodedOutputStream.computeBytesSize(1, this.getDispatcherBytes());
                }
                if ((this.bitField0_ & 2) == 2)
                {
                    // computeMessageSize asks deploy_ for its own size, so the nested message's
                    // size is also computed before writeTo needs it.
                    num += com.google.protobuf.CodedOutputStream.computeMessageSize(2, this.deploy_);
                }
                if ((this.bitField0_ & 4) == 4)
                {
                    num += com.google.protobuf.CodedOutputStream.computeBytesSize(3, this.getFromClassCreatorBytes());
                }
                if ((this.bitField0_ & 8) == 8)
                {
                    num += com.google.protobuf.CodedOutputStream.computeBytesSize(4, this.creator_);
                }
                if ((this.bitField0_ & 16) == 16)
                {
                    num += com.google.protobuf.CodedOutputStream.computeBytesSize(5, this.routerConfig_);
                }
                // Fields that were read but not recognized are kept in the unknown field set and
                // counted here, so encoding the message again keeps them.
                num += ((com.google.protobuf.GeneratedMessage)(this)).getUnknownFields().getSerializedSize();
                // A size of 0 is a valid cached value; only -1 means the size has not been
                // computed yet.
                this.memoizedSerializedSize = num;
                return num;
            }
            
            // Returns the dispatcher as bytes for encoding; a string is converted to UTF-8 once
            // and the bytes are kept in the field, so later writes skip the conversion.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    179, 131, 103, 104, 140, 103, 130})]
            private com.google.protobuf.ByteString getDispatcherBytes()
            {
                object value = this.dispatcher_;
                if ((value) is string)
                {
                    com.google.protobuf.ByteString byteString = com.google.protobuf.ByteString.copyFromUtf8(
                        (string)value);
                    // From here on, getDispatcher decodes these bytes again on its next call, so
                    // the field's form depends on which side used it last.
                    this.dispatcher_ = byteString;
                    return byteString;
                }
                else
                {
                    return (com.google.protobuf.ByteString)value;
                }
            }
            
            // Performs the same string-to-bytes conversion for fromClassCreator, field 3.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    179, 176, 103, 104, 140, 103, 130})]
            private com.google.protobuf.ByteString getFromClassCreatorBytes()
            {
                object value = this.fromClassCreator_;
                if ((value) is string)
                {
                    com.google.protobuf.ByteString byteString = com.google.protobuf.ByteString.copyFromUtf8(
                        (string)value);
                    this.fromClassCreator_ = byteString;
                    return byteString;
                }
                else
                {
                    return (com.google.protobuf.ByteString)value;
                }
            }
            
            // Creates a builder attached to a parent builder, for when this message is edited as
            // part of an enclosing one; the null marker only selects the internal constructor.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    180, 115, 104})]
            protected internal akka.remote.RemoteProtocol.PropsProtocol.Builder newBuilderForType(com.google.protobuf.GeneratedMessage.BuilderParent parent)
            {
                akka.remote.RemoteProtocol.PropsProtocol.Builder builder = new akka.remote.RemoteProtocol.PropsProtocol.Builder(parent, (ConstructorMarker)null);
                return builder;
            }

            // Returns a builder seeded with this message's fields through newBuilder(this).
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(5344)]
            public akka.remote.RemoteProtocol.PropsProtocol.Builder toBuilder()
            {
                return akka.remote.RemoteProtocol.PropsProtocol.newBuilder(this);
            }
            
            // Returns an empty builder, unlike toBuilder, which copies this message's fields.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(5340)]
            public akka.remote.RemoteProtocol.PropsProtocol.Builder newBuilderForType()
            {
                return akka.remote.RemoteProtocol.PropsProtocol.newBuilder();
            }
            
            // Returns the same shared instance as the static getDefaultInstance.
            public akka.remote.RemoteProtocol.PropsProtocol getDefaultInstanceForType()
            {
                return akka.remote.RemoteProtocol.PropsProtocol.defaultInstance;
            }
            
            // This constructor takes no builder; it only sets the two caches to the -1 sentinel
            // and assigns no field values itself.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    179, 88, 232, 160, 126, 231, 106, 231, 
                    159, 88})]
            private PropsProtocol(bool noInit)
            {
                this.memoizedIsInitialized = unchecked((byte)-1);
                this.memoizedSerializedSize = -1;
            }
            
            // Gives each field its empty default: empty strings for the two text fields, empty
            // byte strings for creator and router config, and DeployProtocol's default instance
            // for deploy. Presence bits are left untouched, so every has* method still reports
            // absence.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    179, 208, 107, 107, 107, 107, 107})]
            private void initFields()
            {
                this.dispatcher_ = "";
                this.deploy_ = akka.remote.RemoteProtocol.DeployProtocol.getDefaultInstance();
                this.fromClassCreator_ = "";
                this.creator_ = com.google.protobuf.ByteString.EMPTY;
                this.routerConfig_ = com.google.protobuf.ByteString.EMPTY;
            }
            
            // The accessor table from the enclosing RemoteProtocol maps descriptor fields to this
            // type's accessors for reflection-based access.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(5084)]
            protected internal override com.google.protobuf.GeneratedMessage.FieldAccessorTable internalGetFieldAccessorTable()
            {
                return akka.remote.RemoteProtocol.PropsProtocolFieldAccessorTable();
            }
            
            // Returns the same object as getDeploy, typed as the read-only DeployProtocolOrBuilder
            // view.
            public akka.remote.RemoteProtocol.DeployProtocolOrBuilder getDeployOrBuilder()
            {
                return this.deploy_;
            }
            
            // Writes the present fields in field-number order, 1 to 5, then the unknown fields, so
            // the output matches what getSerializedSize counted.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Throws(new string[] {
                    "java.io.IOException"})]
            [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    179, 237, 103, 107, 141, 107, 141, 107, 
                    141, 107, 141, 109, 141, 110})]
            public override void writeTo(com.google.protobuf.CodedOutputStream cos)
            {
                // The result is discarded. The call makes sure the sizes, including the nested
                // deploy message's, are computed and cached before writeMessage writes deploy_
                // with its length prefix.
                this.getSerializedSize();
                if ((this.bitField0_ & 1) == 1)
                {
                    // getDispatcherBytes may turn a cached string back into bytes here, so writing
                    // can change which form dispatcher_ holds but not its content.
                    cos.writeBytes(1, this.getDispatcherBytes());
                }
                if ((this.bitField0_ & 2) == 2)
                {
                    cos.writeMessage(2, this.deploy_);
                }
                if ((this.bitField0_ & 4) == 4)
                {
                    cos.writeBytes(3, this.getFromClassCreatorBytes());
                }
                if ((this.bitField0_ & 8) == 8)
                {
                    cos.writeBytes(4, this.creator_);
                }
                if ((this.bitField0_ & 16) == 16)
                {
                    cos.writeBytes(5, this.routerConfig_);
                }
                ((com.google.protobuf.GeneratedMessage)(this)).getUnknownFields().writeTo(cos);
            }
            
            // Delegates to the base class, which chooses the object written in place of this
            // message during Java serialization.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Throws(new string[] {
                    "java.io.ObjectStreamException"})]
            [global::IKVM.Attributes.LineNumberTable(5269)]
            protected internal override object writeReplace()
            {
                return base.writeReplace();
            }
            
            // The casts are needed because mergeFrom(ByteString) is reached through
            // AbstractMessage.Builder and returns that type; the result is cast back to
            // PropsProtocol.Builder before it goes to BuildParsed. Malformed bytes raise
            // InvalidProtocolBufferException.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Throws(new string[] {
                    "com.google.protobuf.InvalidProtocolBufferException"})]
            [global::IKVM.Attributes.LineNumberTable(5275)]
            public static akka.remote.RemoteProtocol.PropsProtocol parseFrom(com.google.protobuf.ByteString bs)
            {
                // Parsing merges the bytes into a new builder and then builds through BuildParsed, which
                // is where a parse that lacks required fields is rejected.
                return akka.remote.RemoteProtocol.PropsProtocol.Builder.BuildParsed((akka.remote.RemoteProtocol.PropsProtocol.Builder)((com.google.protobuf.AbstractMessage.Builder)akka.remote.RemoteProtocol.PropsProtocol.newBuilder()).mergeFrom(bs));
            }
        }
    }
}
