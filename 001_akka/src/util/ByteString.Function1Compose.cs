/*
 * Lets a ByteString, which as a Scala Seq is also a Function1 from index to element, take part in
 * function composition. Each specialized compose and andThen entry point forwards to a matching
 * static helper in scala.Function1Class. Every method passes this as one function and g as the
 * other, and returns whatever Function1 the helper builds, so the ByteString itself keeps no
 * composition state. Compose places g before this, as in Scala's compose, and andThen places g
 * after it. Apart from the helper each one calls, the methods differ only in the generic types
 * recorded for g and for the result.
 */
namespace akka.util
{
    public abstract partial class ByteString : global::java.lang.Object, global::scala.collection.immutable.IndexedSeq, global::scala.collection.immutable.Seq, global::scala.collection.immutable.Iterable, global::scala.collection.immutable.Traversable, global::scala.collection.Traversable, global::scala.collection.TraversableLike, global::scala.collection.generic.HasNewBuilder, global::scala.collection.generic.FilterMonadic, global::scala.collection.TraversableOnce, global::scala.collection.GenTraversableOnce, global::scala.collection.GenTraversableLike, global::scala.collection.Parallelizable, global::scala.collection.GenTraversable, global::scala.collection.generic.GenericTraversableTemplate, global::scala.Immutable, global::scala.collection.Iterable, global::scala.collection.GenIterable, global::scala.collection.GenIterableLike, global::scala.collection.IterableLike, global::scala.Equals, global::scala.collection.Seq, global::scala.PartialFunction, global::scala.Function1, global::scala.collection.GenSeq, global::scala.collection.GenSeqLike, global::scala.collection.SeqLike, global::scala.collection.IndexedSeq, global::scala.collection.IndexedSeqLike, global::scala.collection.IndexedSeqOptimized
    {
        /// <summary>
        /// NoInlining keeps the JIT from folding this forwarder into its caller. The Signature
        /// attribute records the generic form, in which g maps some type A to an Object and the
        /// returned function also maps A to Object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.Function1 ComposeIntToLong(global::scala.Function1 g)
        {
            // The receiver goes first so the helper treats this ByteString as the outer function
            // and g as the inner one whose output feeds it.
            return global::scala.Function1Class.ComposeIntToLong(this, g);
        }

        /// <summary>
        /// Unlike the ToLong variant, the recorded result type is a Function1 from A to BoxedUnit,
        /// the boxed form of Scala's Unit.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Lscala/runtime/BoxedUnit;>;")]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.Function1 ComposeIntToUnit(global::scala.Function1 g)
        {
            // Same forwarding pattern as ComposeIntToLong, with this as the outer function and g
            // as the inner one.
            return global::scala.Function1Class.ComposeIntToUnit(this, g);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.Function1 ComposeLongToBoolean(global::scala.Function1 g)
        {
            // No null check on g happens here, so whatever a null g does is decided by the helper.
            return global::scala.Function1Class.ComposeLongToBoolean(this, g);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.Function1 ComposeLongToDouble(global::scala.Function1 g)
        {
            // Only the chosen helper differs from the other Long-input compose forwarders, and the
            // arguments are passed unchanged.
            return global::scala.Function1Class.ComposeLongToDouble(this, g);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.Function1 ComposeLongToFloat(global::scala.Function1 g)
        {
            // The result is returned directly, so callers get the helper's Function1 with no
            // wrapping or caching by ByteString.
            return global::scala.Function1Class.ComposeLongToFloat(this, g);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.Function1 ComposeLongToInt(global::scala.Function1 g)
        {
            // Each call builds a new composition through the helper, and nothing is stored on this
            // instance between calls.
            return global::scala.Function1Class.ComposeLongToInt(this, g);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.Function1 ComposeLongToLong(global::scala.Function1 g)
        {
            // Even when input and output are both Long, the recorded generic signature still types
            // g and the result as A to Object.
            return global::scala.Function1Class.ComposeLongToLong(this, g);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Lscala/runtime/BoxedUnit;>;")]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.Function1 ComposeLongToUnit(global::scala.Function1 g)
        {
            // As with ComposeIntToUnit, the recorded result type maps A to BoxedUnit rather than
            // to Object.
            return global::scala.Function1Class.ComposeLongToUnit(this, g);
        }

        /// <summary>
        /// The andThen signature is reversed: g takes an Object and produces A, and the result maps
        /// Object to A, because g runs on this function's output.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.Function1 AndThenDoubleToBoolean(global::scala.Function1 g)
        {
            // The argument order is the same as in the Compose forwarders, this then g. Only the
            // helper's own behaviour decides that g is applied after this.
            return global::scala.Function1Class.AndThenDoubleToBoolean(this, g);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.Function1 AndThenDoubleToDouble(global::scala.Function1 g)
        {
            // Matches AndThenDoubleToBoolean except that it calls the helper for the
            // DoubleToDouble case.
            return global::scala.Function1Class.AndThenDoubleToDouble(this, g);
        }
    }
}
