/*
 * Gives ByteString the Scala function and iterable operations by forwarding each call, with the
 * instance itself as first argument, to the static helpers in Function1Class, IterableLikeClass
 * and GenericTraversableTemplateClass. No state is kept here, so each result is whatever the
 * helper computes from this sequence and the arguments. The Signature attributes record generic
 * types that the plain C# types such as Function1, Iterator and object cannot express.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using scala;
using scala.collection;
using scala.collection.generic;
using scala.collection.immutable;
using scala.collection.mutable;
using scala.runtime;

using Iterable = scala.collection.Iterable;
using Iterator = scala.collection.Iterator;
using Seq = scala.collection.Seq;

namespace akka.util
{
	public abstract partial class ByteString : global::java.lang.Object, global::scala.collection.immutable.IndexedSeq
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(251)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 AndThenLongToLong(Function1 g)
		{
			return Function1Class.AndThenLongToLong(this, g);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(251)]
		[Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Lscala/runtime/BoxedUnit;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
		public virtual Function1 AndThenLongToUnit(Function1 g)
		{
			return Function1Class.AndThenLongToUnit(this, g);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(251)]
		[Signature("()Lscala/collection/Iterable<Ljava/lang/Object;>;")]
		public virtual Iterable toIterable()
		{
			return IterableLikeClass.toIterable(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(251)]
		[Signature("()Lscala/collection/Iterator<Ljava/lang/Object;>;")]
		public virtual Iterator toIterator()
		{
			return IterableLikeClass.toIterator(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(251)]
		[Signature("(I)Lscala/collection/Iterator<Lakka/util/ByteString;>;")]
		public virtual Iterator grouped(int size)
		{
			// The Signature types the result as an iterator of ByteString chunks of the given
			// size, not of single bytes.
			return IterableLikeClass.grouped(this, size);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(251)]
		[Signature("(I)Lscala/collection/Iterator<Lakka/util/ByteString;>;")]
		public virtual Iterator sliding(int size)
		{
			return IterableLikeClass.sliding(this, size);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(251)]
		[Signature("(II)Lscala/collection/Iterator<Lakka/util/ByteString;>;")]
		public virtual Iterator sliding(int size, int step)
		{
			// Windows of length size start every step elements, so size 2 and step 1 over bytes 1,
			// 2, 3 yield 1, 2 and then 2, 3.
			return IterableLikeClass.sliding(this, size, step);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(251)]
		[Signature("<B:Ljava/lang/Object;A1:Ljava/lang/Object;That:Ljava/lang/Object;>(Lscala/collection/GenIterable<TB;>;TA1;TB;Lscala/collection/generic/CanBuildFrom<Lakka/util/ByteString;Lscala/Tuple2<TA1;TB;>;TThat;>;)TThat;")]
		public virtual object zipAll(GenIterable that, object thisElem, object thatElem, CanBuildFrom bf)
		{
			// thisElem pads this side when it is shorter and thatElem pads that side; bf decides
			// the result type That, which is why the return is object.
			return IterableLikeClass.zipAll(this, that, thisElem, thatElem, bf);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(251)]
		[Signature("()Lscala/collection/immutable/Stream<Ljava/lang/Object;>;")]
		public virtual Stream toStream()
		{
			return IterableLikeClass.toStream(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(251)]
		public virtual bool canEqual(object that)
		{
			return IterableLikeClass.canEqual(this, that);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(251)]
		[Signature("<B:Ljava/lang/Object;>()Lscala/collection/mutable/Builder<TB;Lscala/collection/immutable/IndexedSeq<TB;>;>;")]
		public virtual Builder genericBuilder()
		{
			// Per the Signature, the builder produces an immutable IndexedSeq of any element type
			// B, not a ByteString.
			return GenericTraversableTemplateClass.genericBuilder(this);
		}
	}
}
