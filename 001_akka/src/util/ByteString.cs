/*
 * Gives ByteString its predicate searches, folds, reductions, zips, element comparison and length
 * check by forwarding each call, with this as the receiver, to the matching static helper in
 * IndexedSeqOptimizedClass. Those helpers walk the sequence by index through the
 * IndexedSeqOptimized interface the class implements. No method here keeps state of its own.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using scala;
using scala.collection;
using scala.collection.generic;
using scala.collection.immutable;
using scala.reflect;
using scala.runtime;

namespace akka.util
{
	public abstract partial class ByteString : java.lang.Object, scala.collection.immutable.IndexedSeq, scala.collection.immutable.Seq, scala.collection.immutable.Iterable, scala.collection.immutable.Traversable, scala.collection.Traversable, scala.collection.TraversableLike, scala.collection.generic.HasNewBuilder, scala.collection.generic.FilterMonadic, scala.collection.TraversableOnce, scala.collection.GenTraversableOnce, scala.collection.GenTraversableLike, scala.collection.Parallelizable, scala.collection.GenTraversable, scala.collection.generic.GenericTraversableTemplate, scala.Immutable, scala.collection.Iterable, scala.collection.GenIterable, scala.collection.GenIterableLike, scala.collection.IterableLike, scala.Equals, scala.collection.Seq, scala.PartialFunction, scala.Function1, scala.collection.GenSeq, scala.collection.GenSeqLike, scala.collection.SeqLike, scala.collection.IndexedSeq, scala.collection.IndexedSeqLike, scala.collection.IndexedSeqOptimized
	{
		/// <summary>
		/// The Signature attribute records the generic type that the C# parameter erases to a plain
		/// Function1; elements reach p as boxed objects.
		/// </summary>
		[LineNumberTable(251)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lscala/Function1<Ljava/lang/Object;Ljava/lang/Object;>;)Z")]
		public virtual bool forall(scala.Function1 p)
		{
			// Per Scala collection rules, the result is true for an empty ByteString, and the walk
			// stops at the first element for which p is false.
			return IndexedSeqOptimizedClass.forall(this, p);
		}
        [LineNumberTable(251)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lscala/Function1<Ljava/lang/Object;Ljava/lang/Object;>;)Z")]
        public virtual bool exists(scala.Function1 p)
        {
            // Stops at the first element for which p holds; an empty ByteString gives false.
            return IndexedSeqOptimizedClass.exists(this, p);
        }
        [LineNumberTable(251)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lscala/Function1<Ljava/lang/Object;Ljava/lang/Object;>;)Lscala/Option<Ljava/lang/Object;>;")]
        public virtual scala.Option find(scala.Function1 p)
        {
            // Yields Some of the first matching element in index order, or None when nothing
            // matches.
            return IndexedSeqOptimizedClass.find(this, p);
        }
        [LineNumberTable(251)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<B:Ljava/lang/Object;>(TB;Lscala/Function2<TB;Ljava/lang/Object;TB;>;)TB;")]
        public virtual object foldLeft(object z, scala.Function2 op)
        {
            // Folds from index 0 upward; an empty ByteString returns z unchanged. Example: start 0
            // with addition over bytes 1, 2, 3 gives ((0+1)+2)+3 = 6.
            return IndexedSeqOptimizedClass.foldLeft(this, z, op);
        }
        [LineNumberTable(251)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<B:Ljava/lang/Object;>(TB;Lscala/Function2<Ljava/lang/Object;TB;TB;>;)TB;")]
        public virtual object foldRight(object z, scala.Function2 op)
        {
            // Folds from the last index down to 0, so op receives each element first and the
            // running value second.
            return IndexedSeqOptimizedClass.foldRight(this, z, op);
        }
        [LineNumberTable(251)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<B:Ljava/lang/Object;>(Lscala/Function2<TB;Ljava/lang/Object;TB;>;)TB;")]
        public virtual object reduceLeft(scala.Function2 op)
        {
            // Has no start value, so an empty ByteString throws rather than returning a result.
            return IndexedSeqOptimizedClass.reduceLeft(this, op);
        }
        [LineNumberTable(251)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<B:Ljava/lang/Object;>(Lscala/Function2<Ljava/lang/Object;TB;TB;>;)TB;")]
        public virtual object reduceRight(scala.Function2 op)
        {
            // Also throws on an empty ByteString and combines from the right end.
            return IndexedSeqOptimizedClass.reduceRight(this, op);
        }
        [LineNumberTable(251)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<A1:Ljava/lang/Object;B:Ljava/lang/Object;That:Ljava/lang/Object;>(Lscala/collection/GenIterable<TB;>;Lscala/collection/generic/CanBuildFrom<Lakka/util/ByteString;Lscala/Tuple2<TA1;TB;>;TThat;>;)TThat;")]
        public virtual object zip(scala.collection.GenIterable that, CanBuildFrom bf)
        {
            // The result is as long as the shorter of the two sequences, and bf decides what kind
            // of collection is built.
            return IndexedSeqOptimizedClass.zip(this, that, bf);
        }
        [LineNumberTable(251)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<A1:Ljava/lang/Object;That:Ljava/lang/Object;>(Lscala/collection/generic/CanBuildFrom<Lakka/util/ByteString;Lscala/Tuple2<TA1;Ljava/lang/Object;>;TThat;>;)TThat;")]
        public virtual object zipWithIndex(CanBuildFrom bf)
        {
            // Pairs each element with its zero-based index, giving (b0, 0), (b1, 1) and so on.
            return IndexedSeqOptimizedClass.zipWithIndex(this, bf);
        }
        [LineNumberTable(251)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<B:Ljava/lang/Object;>(Lscala/collection/GenIterable<TB;>;)Z")]
        public virtual bool sameElements(scala.collection.GenIterable that)
        {
            // True only when both have the same length and equal elements at every position.
            return IndexedSeqOptimizedClass.sameElements(this, that);
        }
        [LineNumberTable(251)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int lengthCompare(int len)
        {
            // Negative, zero or positive as the length is below, equal to or above len. For
            // example, length 3 against len 5 gives a negative value.
            return IndexedSeqOptimizedClass.lengthCompare(this, len);
        }
	}
}
