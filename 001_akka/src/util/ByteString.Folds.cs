using System;

namespace akka.util {
    public abstract partial class ByteString : java.lang.Object, scala.collection.immutable.IndexedSeq, scala.collection.immutable.Seq, scala.collection.immutable.Iterable, scala.collection.immutable.Traversable, scala.collection.Traversable, scala.collection.TraversableLike, scala.collection.generic.HasNewBuilder, scala.collection.generic.FilterMonadic, scala.collection.TraversableOnce, scala.collection.GenTraversableOnce, scala.collection.GenTraversableLike, scala.collection.Parallelizable, scala.collection.GenTraversable, scala.collection.generic.GenericTraversableTemplate, scala.Immutable, scala.collection.Iterable, scala.collection.GenIterable, scala.collection.GenIterableLike, scala.collection.IterableLike, scala.Equals, scala.collection.Seq, scala.PartialFunction, scala.Function1, scala.collection.GenSeq, scala.collection.GenSeqLike, scala.collection.SeqLike, scala.collection.IndexedSeq, scala.collection.IndexedSeqLike, scala.collection.IndexedSeqOptimized {
        /// <attribute>
        /// <c>
        /// <hr></hr><i>&lt;Scala-specific&gt;</i>
        /// </c>
        /// Returns a parallel implementation of this immutable indexed sequence.
        /// </attribute>
        /// <returns type="ParSeq">
        /// a parallel implementation of this sequence
        /// </returns>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::scala.collection.Parallel par() {
            return scala.collection.ParallelizableClass.par(this);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::scala.collection.immutable.List reversed() {
            return scala.collection.TraversableOnceClass.reversed(this);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool nonEmpty() {
            return scala.collection.TraversableOnceClass.nonEmpty(this);
        }
        /// <summary>
        /// Counts the number of elements in the $coll which satisfy a predicate.
        /// </summary>
        /// <param name="p">
        /// the predicate  used to test elements.
        /// </param>
        /// <returns type="">
        /// the number of elements satisfying the predicate <code>p</code>.
        /// </returns>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual int count(global::scala.Function1 p) {
            return scala.collection.TraversableOnceClass.count(this, p);
        }
        /// <attribute>
        /// Use <code>collect</code> instead of <code>filter</code> and <code>map</code>
        /// to transform a collection's first element
        /// that matches a pattern.
        /// </attribute>
        /// <param name="pf">
        /// the partial function which filters and maps the $coll.
        /// </param>
        /// <returns type="Option">
        /// an option containing the transformed first
        /// element of the $coll for which the given partial function
        /// is defined, or <code>None</code> if no element
        /// matches.
        /// </returns>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::scala.Option collectFirst(global::scala.PartialFunction pf) {
            return scala.collection.TraversableOnceClass.collectFirst(this, pf);
        }
        /// <attribute>
        /// <c>
        /// <hr></hr><i>&lt;Scala-specific&gt;</i>
        /// </c>
        /// <code>/:</code>is the alias for <code>foldLeft</code>. It's a little more concise. 
        ///       
        /// </attribute>
        /// <attribute>
        /// Examples:
        /// </attribute>
        /// <code>    
        /// (z /: List(a, b, c)) { op } equals op(op(op(z, a), b), c)
        /// 
        /// </code>
        /// <param name="z">
        /// the start value.
        /// </param>
        /// <param name="op">
        /// the binary operator.
        /// </param>
        /// <returns type="B">
        /// the result of inserting <code>op</code> between consecutive elements of this $coll,
        /// going left to right  with the start value <code>z</code> on the left:
        /// <code>
        /// op(...op(z,x<sub>1</sub>),x<sub>2</sub>,...,x<sub>n</sub>)
        /// </code>
        /// where <code>x,,1,,, ..., x,,n,, </code> are the elements of this $coll.
        /// </returns>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual object FoldLeft(object z, scala.Function2 op) {
            return scala.collection.TraversableOnceClass.FoldLeft(this, z, op);
        }
        /// <attribute>
        /// <c>
        /// <hr></hr><i>&lt;Scala-specific&gt;</i>
        /// </c>
        /// <code>:\</code>is an alias for <code>foldRight</code>. It's a little more concise. 
        ///       
        /// </attribute>
        /// <attribute>
        /// Example:
        /// </attribute>
        /// <code>    
        /// (List(a, b, c) :\ z)(op) equals op(a, op(b, op(c, z)))
        /// 
        /// </code>
        /// <param name="z">
        /// the start value
        /// </param>
        /// <param name="op">
        /// the binary operator
        /// </param>
        /// <returns type="B">
        /// the result of inserting <code>op</code> between consecutive elements of this $coll,
        /// going right to left with the start value <code>z</code> on the right:
        /// <code>
        /// op(x,,1,, op(x,,2,, ... op(x,,n,,, z)...))
        /// </code>
        /// where <code>x,,1,,, ..., x,,n,, </code> are the elements of this $coll.
        /// </returns>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual object FoldRight(object z, scala.Function2 op) {
            return scala.collection.TraversableOnceClass.FoldRight(this, z, op);
        }
        /// <summary>
        /// Optionally applies a binary operator to all elements of this $coll,
        /// going left to right.
        /// </summary>
        /// <param name="op">
        /// the binary operator.
        /// </param>
        /// <returns type="B">
        /// an option value containing the result of <code>reduceLeft(op)</code> if this $coll is nonempty,
        /// <code>None</code> otherwise.
        /// </returns>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::scala.Option reduceLeftOption(scala.Function2 op) {
            return scala.collection.TraversableOnceClass.reduceLeftOption(this, op);
        }
        /// <summary>
        /// Optionally applies a binary operator to all elements of this $coll, going right to left.
        /// </summary>
        /// <param name="op">
        /// the binary operator.
        /// </param>
        /// <returns type="B">
        /// an option value containing the result of <code>reduceRight(op)</code> if
        /// this $coll is nonempty,<code>None</code> otherwise.
        /// </returns>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::scala.Option reduceRightOption(scala.Function2 op) {
            return scala.collection.TraversableOnceClass.reduceRightOption(this, op);
        }
        /// <summary>
        /// Reduces the elements of this $coll using the specified associative binary operator.
        /// </summary>
        /// <param name="op">
        /// the binary operator.
        /// </param>
        /// <returns type="A1">
        /// the result of applying <code>op</code> between all the elements of this $coll.
        /// </returns>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual object reduce(scala.Function2 op) {
            return scala.collection.TraversableOnceClass.reduce(this, op);
        }
        /// <summary>
        /// Optionally applies a binary operator to all elements of this $coll,
        /// going left to right.
        /// </summary>
        /// <param name="op">
        /// the binary operator.
        /// </param>
        /// <returns type="A1">
        /// an option value containing the result of <code>reduceLeft(op)</code> if this $coll is nonempty,
        /// <code>None</code> otherwise.
        /// </returns>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::scala.Option reduceOption(scala.Function2 op) {
            return scala.collection.TraversableOnceClass.reduceOption(this, op);
        }
        /// <summary>
        /// Folds the elements of this $coll using the specified associative binary
        /// operator.
        /// 
        /// </summary>
        /// <attribute>
        /// The order in which operations are performed on
        /// elements is unspecified and may be nondeterministic.
        /// </attribute>
        /// <param name="z">
        /// a neutral element for the fold operation, it may be added
        /// to the result an arbitrary number of
        /// times, not changing the result (e.g. <code>Nil</code> for list concatenation,
        /// 0 for addition, or 1 for multiplication)
        /// </param>
        /// <param name="op">
        /// a binary operator that must be
        /// associative.
        /// </param>
        /// <returns type="A1">
        /// the result of applying fold operator <code>op</code> between all the elements and <code>z</code>.
        /// </returns>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual object fold(object z, scala.Function2 op) {
            return scala.collection.TraversableOnceClass.fold(this, z, op);
        }
    }
}
