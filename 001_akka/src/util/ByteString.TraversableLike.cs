/*
 * Gives ByteString the traversal operations of a Scala collection by forwarding each call to the
 * matching static helper on TraversableLikeClass, passing the instance itself as the first
 * argument. None of these members holds state or reads the bytes directly: every result comes from
 * the helper, which sees the data only through the collection interfaces the class implements.
 * Each method is public virtual, so a subclass can replace any one of them with a byte-specific
 * version without changing callers.
 */
using System;

namespace akka.util {
    public abstract partial class ByteString : java.lang.Object, scala.collection.immutable.IndexedSeq, scala.collection.IndexedSeqOptimized {
        /// <summary>
        /// Builds the running results of op from the left, seeded with z, so the output has one
        /// more element than this sequence. For example, z of 0 with addition over bytes 1 and 2
        /// yields 0, 1, 3. bf picks the result's collection type, which is why the return type is
        /// object and the Signature attribute keeps the generic types B and That.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(251)]
        [IKVM.Attributes.Signature("<B:Ljava/lang/Object;That:Ljava/lang/Object;>(TB;Lscala/Function2<TB;Ljava/lang/Object;TB;>;Lscala/collection/generic/CanBuildFrom<Lakka/util/ByteString;TB;TThat;>;)TThat;")]
        public virtual object scanLeft(object z, global::scala.Function2 op, global::scala.collection.generic.CanBuildFrom bf)
            { return global::scala.collection.TraversableLikeClass.scanLeft(this, z, op, bf); }

        /// <summary>
        /// Mirrors scanLeft but works from the right end. As the signature shows, op takes the
        /// element first and the accumulator second, the reverse of scanLeft's order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(251)]
        [IKVM.Attributes.Signature("<B:Ljava/lang/Object;That:Ljava/lang/Object;>(TB;Lscala/Function2<Ljava/lang/Object;TB;TB;>;Lscala/collection/generic/CanBuildFrom<Lakka/util/ByteString;TB;TThat;>;)TThat;")]
        public virtual object scanRight(object z, global::scala.Function2 op, global::scala.collection.generic.CanBuildFrom bf)
            { return global::scala.collection.TraversableLikeClass.scanRight(this, z, op, bf); }

        /// <summary>
        /// Returns an empty Option for an empty ByteString instead of throwing; otherwise returns a
        /// Some that wraps the first element typed as Object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(251)]
        [IKVM.Attributes.Signature("()Lscala/Option<Ljava/lang/Object;>;")]
        public virtual global::scala.Option headOption()
            { return global::scala.collection.TraversableLikeClass.headOption(this); }

        /// <summary>
        /// Same contract as headOption, applied to the last element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(251)]
        [IKVM.Attributes.Signature("()Lscala/Option<Ljava/lang/Object;>;")]
        public virtual global::scala.Option lastOption()
            { return global::scala.collection.TraversableLikeClass.lastOption(this); }

        /// <summary>
        /// Passes from, until and delta to the helper unchanged; this type does no bounds checking
        /// of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(251)]
        public virtual object sliceWithKnownDelta(int from, int until, int delta)
            { return global::scala.collection.TraversableLikeClass.sliceWithKnownDelta(this, from, until, delta); }

        /// <summary>
        /// Like sliceWithKnownDelta, the arguments go straight to the helper with no local checks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(251)]
        public virtual object sliceWithKnownBound(int from, int until)
            { return global::scala.collection.TraversableLikeClass.sliceWithKnownBound(this, from, until); }

        /// <summary>
        /// Yields this ByteString, then each shorter suffix; per the signature, every element is
        /// itself a ByteString.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(251)]
        [IKVM.Attributes.Signature("()Lscala/collection/Iterator<Lakka/util/ByteString;>;")]
        public virtual global::scala.collection.Iterator tails()
            { return global::scala.collection.TraversableLikeClass.tails(this); }

        /// <summary>
        /// Counterpart of tails that removes elements from the end, so it yields prefixes of this
        /// ByteString.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(251)]
        [IKVM.Attributes.Signature("()Lscala/collection/Iterator<Lakka/util/ByteString;>;")]
        public virtual global::scala.collection.Iterator inits()
            { return global::scala.collection.TraversableLikeClass.inits(this); }

        /// <summary>
        /// The result's element type is Object, so bytes come back boxed rather than as ByteString.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(251)]
        [IKVM.Attributes.Signature("()Lscala/collection/Traversable<Ljava/lang/Object;>;")]
        public virtual global::scala.collection.Traversable toTraversable()
            { return global::scala.collection.TraversableLikeClass.toTraversable(this); }

        /// <summary>
        /// The result's collection type is chosen entirely by cbf, so the same call can yield
        /// different collection kinds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(251)]
        [IKVM.Attributes.Signature("<Col:Ljava/lang/Object;>(Lscala/collection/generic/CanBuildFrom<Lscala/runtime/Nothing$;Ljava/lang/Object;TCol;>;)TCol;")]
        public virtual object to(global::scala.collection.generic.CanBuildFrom cbf)
            { return global::scala.collection.TraversableLikeClass.to(this, cbf); }

        /// <summary>
        /// The helper derives the text prefix used when this collection is rendered as a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(251)]
        public virtual string stringPrefix()
            { return global::scala.collection.TraversableLikeClass.stringPrefix(this); }

        /// <summary>
        /// The predicate p is not applied here; it is applied later, when the returned
        /// FilterMonadic is mapped, flat-mapped or iterated.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(251)]
        [IKVM.Attributes.Signature("(Lscala/Function1<Ljava/lang/Object;Ljava/lang/Object;>;)Lscala/collection/generic/FilterMonadic<Ljava/lang/Object;Lakka/util/ByteString;>;")]
        public virtual global::scala.collection.generic.FilterMonadic withFilter(global::scala.Function1 p)
            { return global::scala.collection.TraversableLikeClass.withFilter(this, p); }
    }
}
