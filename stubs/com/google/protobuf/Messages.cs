// Stand-in for the protobuf-java message classes that generated messages extend: the Message and
// MessageLite markers, the OrBuilder interfaces, AbstractMessageLite, AbstractMessage and GeneratedMessage
// with their Builders, and Descriptors.Descriptor. A message writes itself to bytes through
// CodedOutputStream; a builder merges bytes through its generated MergeFrom. Hands on to the NuGet
// package Google.Protobuf (wire format, descriptors).
using System.Linq;
using PB = global::Google.Protobuf;

namespace com.google.protobuf
{
    public interface MessageLite { }

    public interface Message : MessageLite { }

    public interface MessageLiteOrBuilder
    {
        MessageLite getDefaultInstanceForType();
    }

    public interface MessageOrBuilder : MessageLiteOrBuilder
    {
        new Message getDefaultInstanceForType();
    }

    public abstract class AbstractMessageLite : java.lang.Object, MessageLite
    {
        public abstract int getSerializedSize();

        public abstract void writeTo(CodedOutputStream output);

        /// <summary>
        /// In this stub this is always true unless a message overrides it. protobuf-java's
        /// AbstractMessage checks every required field, including those of nested messages.
        /// </summary>
        public virtual bool isInitialized() => true;

        public byte[] toByteArray()
        {
            var result = new byte[getSerializedSize()];
            CodedOutputStream output = CodedOutputStream.newInstance(result);
            writeTo(output);
            output.checkNoSpaceLeft();
            return result;
        }

        public ByteString toByteString() => ByteString.copyFrom(toByteArray());

        public abstract class Builder : java.lang.Object
        {
            public abstract AbstractMessageLite.Builder MergeFrom(CodedInputStream input, ExtensionRegistryLite extensionRegistry);

            public abstract AbstractMessageLite.Builder Clone();

            public virtual AbstractMessageLite.Builder mergeFrom(ByteString data)
            {
                CodedInputStream input = data.newCodedInput();
                MergeFrom(input, ExtensionRegistryLite.getEmptyRegistry());
                input.checkLastTagWas(0);
                return this;
            }

            public virtual AbstractMessageLite.Builder mergeFrom(byte[] data) => mergeFrom(ByteString.copyFrom(data));
        }
    }

    public abstract class AbstractMessage : AbstractMessageLite, Message
    {
        // Two messages are equal when they are of one type and write the same bytes.
        public override bool equals(object other)
            => other is AbstractMessage o && o.GetType() == GetType() && o.toByteString().equals(toByteString());

        /// <summary>
        /// Equality and hash here both come from the written bytes. protobuf-java compares and
        /// hashes the descriptor and the field values instead.
        /// </summary>
        public override int hashCode() => GetType().GetHashCode() * 31 + toByteString().hashCode();

        public new abstract class Builder : AbstractMessageLite.Builder
        {
            public abstract AbstractMessage.Builder Clear();

            /// <summary>
            /// This message names only the class. protobuf-java's message lists the paths of the
            /// missing required fields.
            /// </summary>
            protected static UninitializedMessageException newUninitializedMessageException(Message message)
                => new UninitializedMessageException("Message missing required fields: " + java.lang.Object.instancehelper_getClass(message).getName());
        }
    }

    public abstract class GeneratedMessage : AbstractMessage
    {
        public static bool alwaysUseFieldBuilders = false;

        private readonly UnknownFieldSet unknownFields;

        protected GeneratedMessage() { unknownFields = UnknownFieldSet.getDefaultInstance(); }

        protected GeneratedMessage(GeneratedMessage.Builder builder) { unknownFields = builder.getUnknownFields(); }

        public virtual UnknownFieldSet getUnknownFields() => unknownFields;

        protected internal abstract FieldAccessorTable internalGetFieldAccessorTable();

        // What Java serialization writes in place of the message: its class and its bytes.
        protected internal virtual object writeReplace() => new SerializedForm(GetType(), toByteArray());

        public interface BuilderParent
        {
            void markDirty();
        }

        public new abstract class Builder : AbstractMessage.Builder
        {
            private readonly BuilderParent builderParent;
            private UnknownFieldSet unknownFields = UnknownFieldSet.getDefaultInstance();

            protected Builder() { }

            protected Builder(BuilderParent builderParent) { this.builderParent = builderParent; }

            public UnknownFieldSet getUnknownFields() => unknownFields;

            public virtual GeneratedMessage.Builder setUnknownFields(UnknownFieldSet fields)
            {
                unknownFields = fields;
                onChanged();
                return this;
            }

            public virtual GeneratedMessage.Builder mergeUnknownFields(UnknownFieldSet fields)
            {
                unknownFields = UnknownFieldSet.newBuilder(unknownFields).mergeFrom(fields).build();
                onChanged();
                return this;
            }

            protected virtual void onChanged() => builderParent?.markDirty();

            protected virtual bool parseUnknownField(CodedInputStream input, UnknownFieldSet.Builder fields, ExtensionRegistryLite extensionRegistry, int tag)
                => fields.mergeFieldFrom(tag, input);
        }

        // The accessors of a message type's fields, by their camel-case names.
        public sealed class FieldAccessorTable : java.lang.Object
        {
            private readonly Descriptors.Descriptor descriptor;
            private readonly string[] camelCaseNames;

            public FieldAccessorTable(Descriptors.Descriptor descriptor, string[] camelCaseNames)
            {
                this.descriptor = descriptor;
                this.camelCaseNames = camelCaseNames;
            }

            public Descriptors.Descriptor getDescriptor() => descriptor;

            public string[] getFieldNames() => (string[])camelCaseNames.Clone();
        }

        [System.Serializable]
        internal sealed class SerializedForm : java.lang.Object
        {
            internal readonly System.Type messageClass;
            internal readonly byte[] asBytes;

            internal SerializedForm(System.Type messageClass, byte[] asBytes)
            {
                this.messageClass = messageClass;
                this.asBytes = asBytes;
            }
        }
    }

    public static class Descriptors
    {
        public sealed class Descriptor : java.lang.Object
        {
            private readonly PB.Reflection.MessageDescriptor descriptor;

            internal Descriptor(PB.Reflection.MessageDescriptor descriptor) { this.descriptor = descriptor; }

            public string getName() => descriptor.Name;

            public string getFullName() => descriptor.FullName;

            public string[] getFieldNames() => descriptor.Fields.InFieldNumberOrder().Select(f => f.Name).ToArray();
        }

        // The descriptors of the message types of one .proto file, built from its FileDescriptorProto.
        public static Descriptor[] buildMessageTypes(PB.Reflection.FileDescriptorProto file)
        {
            PB.Reflection.FileDescriptor built = PB.Reflection.FileDescriptor.BuildFromByteStrings(new[] { PB.MessageExtensions.ToByteString(file) })[0];
            return built.MessageTypes.Select(m => new Descriptor(m)).ToArray();
        }
    }
}
