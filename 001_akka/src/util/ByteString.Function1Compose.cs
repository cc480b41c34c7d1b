namespace akka.util
{
    public abstract partial class ByteString : global::java.lang.Object, global::scala.collection.immutable.IndexedSeq, global::scala.collection.immutable.Seq, global::scala.collection.immutable.Iterable, global::scala.collection.immutable.Traversable, global::scala.collection.Traversable, global::scala.collection.TraversableLike, global::scala.collection.generic.HasNewBuilder, global::scala.collection.generic.FilterMonadic, global::scala.collection.TraversableOnce, global::scala.collection.GenTraversableOnce, global::scala.collection.GenTraversableLike, global::scala.collection.Parallelizable, global::scala.collection.GenTraversable, global::scala.collection.generic.GenericTraversableTemplate, global::scala.Immutable, global::scala.collection.Iterable, global::scala.collection.GenIterable, global::scala.collection.GenIterableLike, global::scala.collection.IterableLike, global::scala.Equals, global::scala.collection.Seq, global::scala.PartialFunction, global::scala.Function1, global::scala.collection.GenSeq, global::scala.collection.GenSeqLike, global::scala.collection.SeqLike, global::scala.collection.IndexedSeq, global::scala.collection.IndexedSeqLike, global::scala.collection.IndexedSeqOptimized
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.Function1 LiftElementPredicate(global::scala.Function1 g)
        {
            return global::scala.ByteStringOps.koi(this, g);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Lscala/runtime/BoxedUnit;>;")]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.Function1 ApplyElementAction(global::scala.Function1 g)
        {
            return global::scala.ByteStringOps.koj(this, g);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.Function1 NegateElementPredicate(global::scala.Function1 g)
        {
            return global::scala.ByteStringOps.kok(this, g);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.Function1 ConjoinElementPredicate(global::scala.Function1 g)
        {
            return global::scala.ByteStringOps.kol(this, g);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.Function1 DisjoinElementPredicate(global::scala.Function1 g)
        {
            return global::scala.ByteStringOps.kom(this, g);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.Function1 TestElementPredicate(global::scala.Function1 g)
        {
            return global::scala.ByteStringOps.kon(this, g);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Ljava/lang/Object;>;")]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.Function1 ElementPredicateClosure(global::scala.Function1 g)
        {
            return global::scala.ByteStringOps.koo(this, g);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<A:Ljava/lang/Object;>(Lscala/Function1<TA;Ljava/lang/Object;>;)Lscala/Function1<TA;Lscala/runtime/BoxedUnit;>;")]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.Function1 ElementActionClosure(global::scala.Function1 g)
        {
            return global::scala.ByteStringOps.kop(this, g);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.Function1 MapIndexToElement(global::scala.Function1 g)
        {
            return global::scala.ByteStringOps.koq(this, g);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.Function1 MapIndexToElementInverse(global::scala.Function1 g)
        {
            return global::scala.ByteStringOps.kor(this, g);
        }
    }
}
