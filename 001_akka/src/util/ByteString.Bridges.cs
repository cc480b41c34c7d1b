/*
 * Lets callers that reach a ByteString through its general Scala collection and function
 * interfaces get to its own collection operations by forwarding each call. Most methods pass their
 * arguments unchanged to a lowercase method of the same meaning and return its result under the
 * wider interface type. ForEach and ForEachUnit instead walk the elements through iterator().
 * isDefinedAt unboxes its argument to an int first. No method keeps state of its own, so they can
 * be called in any order.
 */
using System.Runtime.CompilerServices;

namespace akka.util {
    public abstract partial class ByteString : global::java.lang.Object, global::scala.collection.immutable.IndexedSeq, global::scala.collection.immutable.Seq, global::scala.collection.immutable.Iterable, global::scala.collection.immutable.Traversable, global::scala.collection.Traversable, global::scala.collection.TraversableLike, global::scala.collection.generic.HasNewBuilder, global::scala.collection.generic.FilterMonadic, global::scala.collection.TraversableOnce, global::scala.collection.GenTraversableOnce, global::scala.collection.GenTraversableLike, global::scala.collection.Parallelizable, global::scala.collection.GenTraversable, global::scala.collection.generic.GenericTraversableTemplate, global::scala.Immutable, global::scala.collection.Iterable, global::scala.collection.GenIterable, global::scala.collection.GenIterableLike, global::scala.collection.IterableLike, global::scala.Equals, global::scala.collection.Seq, global::scala.PartialFunction, global::scala.Function1, global::scala.collection.GenSeq, global::scala.collection.GenSeqLike, global::scala.collection.SeqLike, global::scala.collection.IndexedSeq, global::scala.collection.IndexedSeqLike, global::scala.collection.IndexedSeqOptimized {


        /// <summary>
        /// NoInlining keeps each of these forwarding methods a separate call on the stack rather
        /// than folding it into its caller; the Signature attribute records that f takes an Object
        /// and returns an Object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Lscala/Function1<Ljava/lang/Object;Ljava/lang/Object;>;)V")]
        [global::IKVM.Attributes.LineNumberTable(289)]
        public virtual void ForEach(global::scala.Function1 f)
        {
            // Gets a fresh walk from iterator() and lets it call f once per element in index
            // order; whatever f returns is dropped, because the method is void.
            iterator().ForEach(f);
        }

        /// <summary>
        /// Same walk as ForEach, but the Signature attribute types f as returning BoxedUnit, so it
        /// matches callers that pass a function with a Unit result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Lscala/Function1<Ljava/lang/Object;Lscala/runtime/BoxedUnit;>;)V")]
        [global::IKVM.Attributes.LineNumberTable(289)]
        public virtual void ForEachUnit(global::scala.Function1 f)
        {
            // Uses the iterator's ForEachUnit so that the Unit-returning function type is matched
            // there as well.
            iterator().ForEachUnit(f);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.collection.GenMap ToMap(global::scala.Predef.LessColonLess ev)
        {
            // ev is the evidence that each element can be seen as a key-value pair; it is passed
            // on unchanged, and the result is widened to GenMap for callers typed against the
            // general map interface.
            return toMap(ev);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.collection.GenSet ToSet()
        {
            // Returns toSet() widened to GenSet; equal elements collapse into one entry.
            return toSet();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.collection.GenTraversable ToTraversable()
        {
            // Returns toTraversable() under the GenTraversable type.
            return toTraversable();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.collection.GenMap GroupBy(global::scala.Function1 f)
        {
            // f maps each element to a key, and groupBy builds the map from each key to the
            // elements that share it; this method only widens that result to GenMap.
            return groupBy(f);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.collection.GenIterable ToIterable()
        {
            // Returns toIterable() under the GenIterable type.
            return toIterable();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.Function1 AndThen(global::scala.Function1 g)
        {
            // Composes the sequence, used as a function from index to element, with g, and returns
            // the composed function.
            return andThen(g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual bool isDefinedAt(object x)
        {
            // Unboxing x to int makes C# pick the int overload; without the unboxing the call
            // would pick this object overload again and recurse without end.
            return isDefinedAt(global::scala.runtime.BoxesRunTime.unboxToInt(x));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.LineNumberTable(251)]
        public virtual global::scala.collection.TraversableView SliceView(int from, int until)
        {
            // Follows the usual Scala slice rule, with from inclusive and until exclusive, so from
            // 2 and until 5 covers the elements at indices 2, 3 and 4.
            return view(from, until);
        }



    }
}
