/*
 * Supplies ByteString's Scala sequence search, equality and partial-function operations by passing
 * each call, with this as the receiver, to the static helpers GenSeqLikeClass and
 * PartialFunctionClass. No state is kept here, and every result comes straight from the helper.
 * The Signature attributes record the generic signatures that the plain object and scala.Function1
 * parameters no longer carry.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace akka.util
{
    public abstract partial class ByteString : java.lang.Object, scala.collection.immutable.IndexedSeq
    {
        /// <summary>
        /// The element type B is erased to object here; the search runs from the end and returns -1
        /// when elem does not occur.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<B:Ljava/lang/Object;>(TB;)I")]
        [LineNumberTable((ushort)251)]
        public virtual int lastIndexOf(object elem)
        {
            return scala.collection.GenSeqLikeClass.lastIndexOf(this, elem);
        }

        /// <summary>
        /// end is an inclusive upper index. For byte values [1,2,1], searching 1 with end 1 skips
        /// index 2 and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<B:Ljava/lang/Object;>(TB;I)I")]
        [LineNumberTable((ushort)251)]
        public virtual int lastIndexOf(object elem, int end)
        {
            return scala.collection.GenSeqLikeClass.lastIndexOf(this, elem, end);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lscala/Function1<Ljava/lang/Object;Ljava/lang/Object;>;)I")]
        [LineNumberTable((ushort)251)]
        public virtual int lastIndexWhere(scala.Function1 p)
        {
            return scala.collection.GenSeqLikeClass.lastIndexWhere(this, p);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<B:Ljava/lang/Object;>(Lscala/collection/GenSeq<TB;>;)Z")]
        [LineNumberTable((ushort)251)]
        public virtual bool startsWith(scala.collection.GenSeq that)
        {
            return scala.collection.GenSeqLikeClass.startsWith(this, that);
        }

        /// <summary>
        /// Overrides java.lang.Object reference equality, so the comparison of this ByteString with
        /// that is made by GenSeqLikeClass.equals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)251)]
        public override bool equals(object that)
        {
            return scala.collection.GenSeqLikeClass.equals(this, that);
        }

        /// <summary>
        /// An indexed sequence acts as a partial function from index to element, so orElse falls
        /// back to that only for indices outside this sequence's range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<A1:Ljava/lang/Object;B1:Ljava/lang/Object;>(Lscala/PartialFunction<TA1;TB1;>;)Lscala/PartialFunction<TA1;TB1;>;")]
        [LineNumberTable((ushort)251)]
        public virtual scala.PartialFunction orElse(scala.PartialFunction that)
        {
            return scala.PartialFunctionClass.orElse(this, that);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<C:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TC;>;)Lscala/PartialFunction<Ljava/lang/Object;TC;>;")]
        [LineNumberTable((ushort)251)]
        public virtual scala.PartialFunction andThen(scala.Function1 k)
        {
            return scala.PartialFunctionClass.andThen(this, k);
        }

        /// <summary>
        /// The lifted function is total: an out-of-range index yields None instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Lscala/Function1<Ljava/lang/Object;Lscala/Option<Ljava/lang/Object;>;>;")]
        [LineNumberTable((ushort)251)]
        public virtual scala.Function1 lift()
        {
            return scala.PartialFunctionClass.lift(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<A1:Ljava/lang/Object;B1:Ljava/lang/Object;>(TA1;Lscala/Function1<TA1;TB1;>;)TB1;")]
        [LineNumberTable((ushort)251)]
        public virtual object applyOrElse(object x, scala.Function1 @default)
        {
            return scala.PartialFunctionClass.applyOrElse(this, x, @default);
        }

        /// <summary>
        /// The returned function applies action to the element at a valid index and yields true, or
        /// yields false for an index out of range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<U:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TU;>;)Lscala/Function1<Ljava/lang/Object;Ljava/lang/Object;>;")]
        [LineNumberTable((ushort)251)]
        public virtual scala.Function1 runWith(scala.Function1 action)
        {
            return scala.PartialFunctionClass.runWith(this, action);
        }
    }
}
