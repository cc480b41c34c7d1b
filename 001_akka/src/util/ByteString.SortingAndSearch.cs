/*
 * Supplies ByteString's sequence operations for padding, element-wise comparison, sorting, index
 * ranges, lazy views, string rendering and searching. Each method passes the ByteString itself to
 * a static Scala helper class that holds the shared implementation. Nothing is stored here; the
 * helpers read the sequence back through its own members. Return types are erased to object or to
 * Scala interfaces, and the Signature attributes keep the generic JVM types, such as sortWith
 * yielding a ByteString.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
using scala;
using scala.collection;
using scala.collection.generic;
using scala.collection.immutable;
using scala.math;
using scala.reflect;

namespace akka.util
{
    public abstract partial class ByteString : global::java.lang.Object, scala.collection.immutable.IndexedSeq
    {
        [LineNumberTable(251), MethodImpl(MethodImplOptions.NoInlining), Signature("<B:Ljava/lang/Object;That:Ljava/lang/Object;>(ITB;Lscala/collection/generic/CanBuildFrom<Lakka/util/ByteString;TB;TThat;>;)TThat;")]
        public virtual object padTo(int len, object elem, CanBuildFrom bf)
        {
            // The builder from bf decides the result type. Elements are appended until the length
            // reaches len; for example, 3 bytes padded to 5 gain two copies of elem, while a len
            // at or below the current length adds nothing.
            return scala.collection.SeqLikeClass.padTo(this, len, elem, bf);
        }

        [LineNumberTable(251), MethodImpl(MethodImplOptions.NoInlining), Signature("<B:Ljava/lang/Object;>(Lscala/collection/GenSeq<TB;>;Lscala/Function2<Ljava/lang/Object;TB;Ljava/lang/Object;>;)Z")]
        public virtual bool corresponds(GenSeq that, Function2 p)
        {
            // Gives true only when both sequences have equal length and p holds for every pair at
            // the same index.
            return scala.collection.SeqLikeClass.corresponds(this, that, p);
        }

        [LineNumberTable(251), MethodImpl(MethodImplOptions.NoInlining), Signature("(Lscala/Function2<Ljava/lang/Object;Ljava/lang/Object;Ljava/lang/Object;>;)Lakka/util/ByteString;")]
        public virtual object sortWith(Function2 lt)
        {
            // lt must act as a strict less-than test, and the sort keeps equal elements in their
            // original order.
            return scala.collection.SeqLikeClass.sortWith(this, lt);
        }

        [LineNumberTable(251), MethodImpl(MethodImplOptions.NoInlining), Signature("<B:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TB;>;Lscala/math/Ordering<TB;>;)Lakka/util/ByteString;")]
        public virtual object sortBy(Function1 f, scala.math.Ordering ord)
        {
            // The key f is computed per element and compared with ord, so the bytes are reordered
            // by their keys rather than by their own values.
            return scala.collection.SeqLikeClass.sortBy(this, f, ord);
        }

        [LineNumberTable(251), MethodImpl(MethodImplOptions.NoInlining), Signature("<B:Ljava/lang/Object;>(Lscala/math/Ordering<TB;>;)Lakka/util/ByteString;")]
        public virtual object sorted(scala.math.Ordering ord)
        {
            return scala.collection.SeqLikeClass.sorted(this, ord);
        }

        [LineNumberTable(251), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual scala.collection.immutable.Range indices()
        {
            // Gives the range 0 until length, which is empty for an empty ByteString.
            return scala.collection.SeqLikeClass.indices(this);
        }

        [LineNumberTable(251), MethodImpl(MethodImplOptions.NoInlining), Signature("()Ljava/lang/Object;")]
        public virtual SeqView view()
        {
            return SeqLikeClass.view(this);
        }

        [LineNumberTable(251), MethodImpl(MethodImplOptions.NoInlining), Signature("(II)Lscala/collection/SeqView<Ljava/lang/Object;Lakka/util/ByteString;>;")]
        public virtual SeqView view(int from, int until)
        {
            // The view is lazy and copies no bytes, so changes to from and until only reshape the
            // window over this sequence.
            return SeqLikeClass.view(this, from, until);
        }

        [LineNumberTable(251), MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            return SeqLikeClass.toString(this);
        }

        [LineNumberTable(251), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isDefinedAt(int idx)
        {
            // Gives true for 0 <= idx < length; any negative idx gives false.
            return GenSeqLikeClass.isDefinedAt(this, idx);
        }

        [LineNumberTable(251), MethodImpl(MethodImplOptions.NoInlining), Signature("(Lscala/Function1<Ljava/lang/Object;Ljava/lang/Object;>;)I")]
        public virtual int prefixLength(Function1 p)
        {
            // Counts leading elements until p first fails; for example, p rejecting the third byte
            // gives 2.
            return GenSeqLikeClass.prefixLength(this, p);
        }

        [LineNumberTable(251), MethodImpl(MethodImplOptions.NoInlining), Signature("<B:Ljava/lang/Object;>(TB;I)I")]
        public virtual int indexOf(object elem, int from)
        {
            // The search starts at from and gives -1 when elem is not found.
            return GenSeqLikeClass.indexOf(this, elem, from);
        }
    }
}
