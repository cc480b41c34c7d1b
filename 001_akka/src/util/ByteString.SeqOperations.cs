/*
 * Adds sequence operations to ByteString by forwarding each call to a static method on
 * SeqLikeClass, with this instance as the first argument. These operations are slice search,
 * membership, set-style combination, de-duplication, patching, single-element update and
 * prepend/append. No state is held here, and every method is a one-line delegation, so each result
 * comes from SeqLikeClass and whatever ByteString members it calls. Methods that build a new
 * collection take a CanBuildFrom, which is handed through unchanged and fixes the result type.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using scala.collection;
using scala.collection.generic;
using scala.reflect;

namespace akka.util
{
    public abstract partial class ByteString : java.lang.Object, scala.collection.immutable.IndexedSeq, scala.collection.immutable.Seq, scala.collection.immutable.Iterable, scala.collection.immutable.Traversable, scala.collection.Traversable, scala.collection.TraversableLike, scala.collection.generic.HasNewBuilder, scala.collection.generic.FilterMonadic, scala.collection.TraversableOnce, scala.collection.GenTraversableOnce, scala.collection.GenTraversableLike, scala.collection.Parallelizable, scala.collection.GenTraversable, scala.collection.generic.GenericTraversableTemplate, scala.Immutable, scala.collection.Iterable, scala.collection.GenIterable, scala.collection.GenIterableLike, scala.collection.IterableLike, scala.Equals, scala.collection.Seq, scala.PartialFunction, scala.Function1, scala.collection.GenSeq, scala.collection.GenSeqLike, scala.collection.SeqLike, scala.collection.IndexedSeq, scala.collection.IndexedSeqLike, scala.collection.IndexedSeqOptimized
    {
        /// <summary>
        /// The Signature attribute keeps the generic Java signature that the C# parameter types
        /// erase; here it records that end is an int and the result is an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<B:Ljava/lang/Object;>(Lscala/collection/GenSeq<TB;>;I)I")]
        public virtual int lastIndexOfSlice(GenSeq that, int end)
        {
            // this is passed explicitly because SeqLikeClass exposes the shared implementation as
            // static methods that take the receiver first.
            return SeqLikeClass.lastIndexOfSlice(this, that, end);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<B:Ljava/lang/Object;>(Lscala/collection/GenSeq<TB;>;)Z")]
        public virtual bool containsSlice(GenSeq that)
        {
            return SeqLikeClass.containsSlice(this, that);
        }

        /// <summary>
        /// contains takes a plain object and has no Signature attribute, so the element is passed
        /// through untyped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool contains(object elem)
        {
            return SeqLikeClass.contains(this, elem);
        }

        /// <summary>
        /// The declared return type is object; the Signature shows the real type is the That
        /// parameter chosen by bf.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<B:Ljava/lang/Object;That:Ljava/lang/Object;>(Lscala/collection/GenSeq<TB;>;Lscala/collection/generic/CanBuildFrom<Lakka/util/ByteString;TB;TThat;>;)TThat;")]
        public virtual object union(GenSeq that, CanBuildFrom bf)
        {
            return SeqLikeClass.union(this, that, bf);
        }

        /// <summary>
        /// Although the C# return type is object, the Signature states that diff yields an
        /// akka.util.ByteString, as do intersect and distinct.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<B:Ljava/lang/Object;>(Lscala/collection/GenSeq<TB;>;)Lakka/util/ByteString;")]
        public virtual object diff(GenSeq that)
        {
            return SeqLikeClass.diff(this, that);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<B:Ljava/lang/Object;>(Lscala/collection/GenSeq<TB;>;)Lakka/util/ByteString;")]
        public virtual object intersect(GenSeq that)
        {
            return SeqLikeClass.intersect(this, that);
        }

        /// <summary>
        /// distinct takes no arguments, so its result comes solely from SeqLikeClass.distinct
        /// applied to this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object distinct()
        {
            return SeqLikeClass.distinct(this);
        }

        /// <summary>
        /// from, patch and replaced are forwarded in the order they arrive, so the patch sequence
        /// sits between the two ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<B:Ljava/lang/Object;That:Ljava/lang/Object;>(ILscala/collection/GenSeq<TB;>;ILscala/collection/generic/CanBuildFrom<Lakka/util/ByteString;TB;TThat;>;)TThat;")]
        public virtual object patch(int from, GenSeq patch, int replaced, CanBuildFrom bf)
        {
            return SeqLikeClass.patch(this, from, patch, replaced, bf);
        }

        [Signature("<B:Ljava/lang/Object;That:Ljava/lang/Object;>(ITB;Lscala/collection/generic/CanBuildFrom<Lakka/util/ByteString;TB;TThat;>;)TThat;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object updated(int index, object elem, CanBuildFrom bf)
        {
            // index and elem are passed straight through, and no range check on index happens in
            // this method.
            return SeqLikeClass.updated(this, index, elem, bf);
        }

        /// <summary>
        /// PrependElement and AppendElement share one signature shape and differ only in the
        /// SeqLikeClass method they forward to.
        /// </summary>
        [Signature("<B:Ljava/lang/Object;That:Ljava/lang/Object;>(TB;Lscala/collection/generic/CanBuildFrom<Lakka/util/ByteString;TB;TThat;>;)TThat;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object PrependElement(object elem, CanBuildFrom bf)
        {
            return SeqLikeClass.PrependElement(this, elem, bf);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<B:Ljava/lang/Object;That:Ljava/lang/Object;>(TB;Lscala/collection/generic/CanBuildFrom<Lakka/util/ByteString;TB;TThat;>;)TThat;")]
        public virtual object AppendElement(object elem, CanBuildFrom bf)
        {
            return SeqLikeClass.AppendElement(this, elem, bf);
        }
    }
}
