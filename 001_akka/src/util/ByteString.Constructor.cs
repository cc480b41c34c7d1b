/*
 * Makes ByteString an abstract, immutable indexed sequence that plugs into the Scala collection
 * interfaces it implements. The constructor runs the per-interface setup for every one of those
 * interfaces. Builder creation goes through a loop: HasNewBuilder.newBuilder calls the public
 * virtual CreateBuilder, which calls the class's own newBuilder. Any caller that asks through the
 * interface therefore gets the same builder as direct callers.
 */
namespace akka.util
{
    using System = global::System;

    [global::IKVM.Attributes.ImplementsAttribute("scala.collection.immutable.IndexedSeq", "scala.collection.IndexedSeqOptimized"), global::IKVM.Attributes.SourceFileAttribute("ByteString.scala"), global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Lscala/collection/immutable/IndexedSeq<Ljava/lang/Object;>;Lscala/collection/IndexedSeqOptimized<Ljava/lang/Object;Lakka/util/ByteString;>;"), global::scala.reflect.ScalaSignatureAttribute(new object[]
    {
        (byte)64,
        "Lscala/reflect/ScalaSignature;",
        "bytes",
        ""
    })]
    public abstract partial class ByteString : java.lang.Object, scala.collection.immutable.IndexedSeq, scala.collection.immutable.Seq, scala.collection.immutable.Iterable, scala.collection.immutable.Traversable, scala.collection.Traversable, scala.collection.TraversableLike, scala.collection.generic.HasNewBuilder, scala.collection.generic.FilterMonadic, scala.collection.TraversableOnce, scala.collection.GenTraversableOnce, scala.collection.GenTraversableLike, scala.collection.Parallelizable, scala.collection.GenTraversable, scala.collection.generic.GenericTraversableTemplate, scala.Immutable, scala.collection.Iterable, scala.collection.GenIterable, scala.collection.GenIterableLike, scala.collection.IterableLike, scala.Equals, scala.collection.Seq, scala.PartialFunction, scala.Function1, scala.collection.GenSeq, scala.collection.GenSeqLike, scala.collection.SeqLike, scala.collection.IndexedSeq, scala.collection.IndexedSeqLike, scala.collection.IndexedSeqOptimized
    {

        // Public entry point that the explicit HasNewBuilder.newBuilder implementation forwards
        // to. Because it is virtual, a subclass override changes what callers get through the
        // interface as well. It is hidden from Java and from editor browsing, so it is meant for
        // that forwarding rather than direct use.
        [global::IKVM.Attributes.HideFromJavaAttribute, global::IKVM.Attributes.LineNumberTableAttribute((ushort)251), global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never), global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual scala.collection.mutable.Builder CreateBuilder()
        {
            return newBuilder();
        }

        // Being abstract, ByteString only runs this when a concrete subclass is constructed. Each
        // Initialize call receives this, so every interface's setup acts on the new instance
        // before the subclass constructor body continues.
        [global::IKVM.Attributes.LineNumberTableAttribute((ushort)251), global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ByteString()
        {
            // The calls go from the broadest traversal interfaces down to IndexedSeqOptimized.
            // Keep that sequence when adding or removing an interface, since a later setup may
            // build on an earlier one.
            scala.collection.GenTraversableOnceClass.Initialize(this);
            scala.collection.TraversableOnceClass.Initialize(this);
            scala.collection.ParallelizableClass.Initialize(this);
            scala.collection.TraversableLikeClass.Initialize(this);
            scala.collection.generic.GenericTraversableTemplateClass.Initialize(this);
            scala.collection.GenTraversableClass.Initialize(this);
            scala.collection.TraversableClass.Initialize(this);
            scala.collection.immutable.TraversableClass.Initialize(this);
            scala.collection.GenIterableClass.Initialize(this);
            scala.collection.IterableLikeClass.Initialize(this);
            scala.collection.IterableClass.Initialize(this);
            scala.collection.immutable.IterableClass.Initialize(this);
            scala.Function1Class.Initialize(this);
            scala.PartialFunctionClass.Initialize(this);
            scala.collection.GenSeqLikeClass.Initialize(this);
            scala.collection.GenSeqClass.Initialize(this);
            scala.collection.SeqLikeClass.Initialize(this);
            scala.collection.SeqClass.Initialize(this);
            scala.collection.immutable.SeqClass.Initialize(this);
            scala.collection.IndexedSeqLikeClass.Initialize(this);
            scala.collection.IndexedSeqClass.Initialize(this);
            scala.collection.immutable.IndexedSeqClass.Initialize(this);
            scala.collection.IndexedSeqOptimizedClass.Initialize(this);
        }

        // Explicit interface implementation, reachable only through a HasNewBuilder reference. It
        // forwards to CreateBuilder instead of building directly, which keeps one override point
        // for both paths.
        [global::IKVM.Attributes.HideFromJavaAttribute]
        scala.collection.mutable.Builder scala.collection.generic.HasNewBuilder.newBuilder()
        {
            return CreateBuilder();
        }

    }
}
