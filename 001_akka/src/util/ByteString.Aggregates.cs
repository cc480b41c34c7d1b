/*
 * Gives ByteString the whole-sequence reductions and copy operations of a Scala immutable indexed
 * sequence. Every method passes this and its own arguments, unchanged, to the static helper of the
 * same name on scala.collection.TraversableOnceClass, which walks the elements in index order.
 * Nothing here keeps state or needs its calls in any set order. The generic type parameters from
 * the Scala signatures are erased to object, so elements reach the helpers boxed and callers must
 * cast the results.
 */
namespace akka.util
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "scala.collection.immutable.IndexedSeq", "scala.collection.IndexedSeqOptimized" })]
	[global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Lscala/collection/immutable/IndexedSeq<Ljava/lang/Object;>;Lscala/collection/IndexedSeqOptimized<Ljava/lang/Object;Lakka/util/ByteString;>;")]
	[global::IKVM.Attributes.SourceFileAttribute("ByteString.scala")]
	[global::scala.reflect.ScalaSignatureAttribute(new object[] {
		(byte) 64,
		"Lscala/reflect/ScalaSignature;",
		"bytes",
		""
	})]
	public abstract partial class ByteString : global::java.lang.Object, global::scala.collection.immutable.IndexedSeq, global::scala.collection.immutable.Seq, global::scala.collection.immutable.Iterable, global::scala.collection.immutable.Traversable, global::scala.collection.Traversable, global::scala.collection.TraversableLike, global::scala.collection.generic.HasNewBuilder, global::scala.collection.generic.FilterMonadic, global::scala.collection.TraversableOnce, global::scala.collection.GenTraversableOnce, global::scala.collection.GenTraversableLike, global::scala.collection.Parallelizable, global::scala.collection.GenTraversable, global::scala.collection.generic.GenericTraversableTemplate, global::scala.Immutable, global::scala.collection.Iterable, global::scala.collection.GenIterable, global::scala.collection.GenIterableLike, global::scala.collection.IterableLike, global::scala.Equals, global::scala.collection.Seq, global::scala.PartialFunction, global::scala.Function1, global::scala.collection.GenSeq, global::scala.collection.GenSeqLike, global::scala.collection.SeqLike, global::scala.collection.IndexedSeq, global::scala.collection.IndexedSeqLike, global::scala.collection.IndexedSeqOptimized
	{
		// On this sequential collection the shared helper folds left from z, applying seqop to
		// each byte in turn. combop only merges partial results from parallel runs, so it has no
		// effect here. An empty ByteString returns z unchanged.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<B:Ljava/lang/Object;>(TB;Lscala/Function2<TB;Ljava/lang/Object;TB;>;Lscala/Function2<TB;TB;TB;>;)TB;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(251)]
		public virtual object aggregate(object z, global::scala.Function2 seqop, global::scala.Function2 combop)
		{
			return global::scala.collection.TraversableOnceClass.aggregate(this, z, seqop, combop);
		}

		// Folds the elements with num.plus, starting from num.zero, so an empty ByteString gives
		// zero. For the bytes 2, 3 and 4 it gives 9, returned boxed as object.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<B:Ljava/lang/Object;>(Lscala/math/Numeric<TB;>;)TB;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(251)]
		public virtual object sum(global::scala.math.Numeric num)
		{
			return global::scala.collection.TraversableOnceClass.sum(this, num);
		}

		// Runs the same fold with num.times, starting from num.one. The bytes 2, 3 and 4 give 24,
		// and an empty ByteString gives one.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<B:Ljava/lang/Object;>(Lscala/math/Numeric<TB;>;)TB;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(251)]
		public virtual object product(global::scala.math.Numeric num)
		{
			return global::scala.collection.TraversableOnceClass.product(this, num);
		}

		// Compares the elements with cmp and keeps the smallest. On an empty ByteString the helper
		// throws UnsupportedOperationException, so callers must guard against a zero length.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<B:Ljava/lang/Object;>(Lscala/math/Ordering<TB;>;)B")]
		[global::IKVM.Attributes.LineNumberTableAttribute(251)]
		public virtual object min(global::scala.math.Ordering cmp)
		{
			return global::scala.collection.TraversableOnceClass.min(this, cmp);
		}

		// Works like min but keeps the largest element, and it throws the same way on empty input.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<B:Ljava/lang/Object;>(Lscala/math/Ordering<TB;>;)B")]
		[global::IKVM.Attributes.LineNumberTableAttribute(251)]
		public virtual object max(global::scala.math.Ordering cmp)
		{
			return global::scala.collection.TraversableOnceClass.max(this, cmp);
		}

		// Maps each byte through f and returns the byte whose key ranks highest under cmp, not the
		// key itself. Empty input throws.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<B:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TB;>;Lscala/math/Ordering<TB;>;)B")]
		[global::IKVM.Attributes.LineNumberTableAttribute(251)]
		public virtual object maxBy(global::scala.Function1 f, global::scala.math.Ordering cmp)
		{
			return global::scala.collection.TraversableOnceClass.maxBy(this, f, cmp);
		}

		// Returns the byte whose key, computed by f, ranks lowest under cmp. Like maxBy, it throws
		// on empty input.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<B:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TB;>;Lscala/math/Ordering<TB;>;)B")]
		[global::IKVM.Attributes.LineNumberTableAttribute(251)]
		public virtual object minBy(global::scala.Function1 f, global::scala.math.Ordering cmp)
		{
			return global::scala.collection.TraversableOnceClass.minBy(this, f, cmp);
		}

		// Appends every byte, in order, to the end of dest and leaves the existing contents of
		// dest in place.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<B:Ljava/lang/Object;>(Lscala/collection/mutable/Buffer<TB;>;)V")]
		[global::IKVM.Attributes.LineNumberTableAttribute(251)]
		public virtual void copyToBuffer(global::scala.collection.mutable.Buffer dest)
		{
			global::scala.collection.TraversableOnceClass.copyToBuffer(this, dest);
		}

		// Copies as many bytes as fit between index start of xs and the end of xs. For example,
		// five bytes copied into a four-slot array with start 2 fill only slots 2 and 3.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<B:Ljava/lang/Object;>(Ljava/lang/Object;I)V")]
		[global::IKVM.Attributes.LineNumberTableAttribute(251)]
		public virtual void copyToArray(object xs, int start)
		{
			global::scala.collection.TraversableOnceClass.copyToArray(this, xs, start);
		}

		// Works like the overload above with start set to 0, so it fills xs from its first slot.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<B:Ljava/lang/Object;>(Ljava/lang/Object;)V")]
		[global::IKVM.Attributes.LineNumberTableAttribute(251)]
		public virtual void copyToArray(object xs)
		{
			global::scala.collection.TraversableOnceClass.copyToArray(this, xs);
		}

		// Builds a new immutable Scala List that holds the bytes in index order. An empty
		// ByteString gives the empty list.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("()Lscala/collection/immutable/List<Ljava/lang/Object;>;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(251)]
		public virtual global::scala.collection.immutable.List toList()
		{
			return global::scala.collection.TraversableOnceClass.toList(this);
		}

	}

}
