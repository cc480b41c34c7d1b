using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using scala;
using scala.collection;
using scala.collection.immutable;
using scala.collection.mutable;

namespace akka.util
{
    public abstract partial class ByteString : java.lang.Object, scala.collection.immutable.IndexedSeq, scala.collection.IndexedSeqOptimized
    {
        /// <summary>
        /// Delegates to the shared trait helper in TraversableOnceClass, passing this as the
        /// collection, so the result is built by iterating over the bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<B:Ljava/lang/Object;>()Lscala/collection/immutable/Set<TB;>;")]
        [LineNumberTable(251)]
        public virtual scala.collection.immutable.Set toSet()
        {
            return TraversableOnceClass.toSet(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Lscala/collection/immutable/Vector<Ljava/lang/Object;>;")]
        [LineNumberTable(251)]
        public virtual Vector toVector()
        {
            return TraversableOnceClass.toVector(this);
        }

        /// <summary>
        /// The ev argument is the evidence that each element converts to a Tuple2, and it is passed
        /// through unchanged to the helper that builds the map.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature(
            "<T:Ljava/lang/Object;U:Ljava/lang/Object;>(Lscala/Predef$$less$colon$less<Ljava/lang/Object;Lscala/Tuple2<TT;TU;>;>;)Lscala/collection/immutable/Map<TT;TU;>;"
            )]
        [LineNumberTable(251)]
        public virtual scala.collection.immutable.Map toMap(Predef.LessColonLess ev)
        {
            return TraversableOnceClass.toMap(this, ev);
        }

        /// <summary>
        /// All three mkString overloads and the three addString overloads below forward to
        /// TraversableOnceClass; the shorter overloads leave out the start, separator or end text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(251)]
        public virtual string mkString(string start, string sep, string end)
        {
            return TraversableOnceClass.mkString(this, start, sep, end);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(251)]
        public virtual string mkString(string sep)
        {
            return TraversableOnceClass.mkString(this, sep);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(251)]
        public virtual string mkString()
        {
            return TraversableOnceClass.mkString(this);
        }

        /// <summary>
        /// Appends to the caller's StringBuilder and returns it, so calls can be chained.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(251)]
        public virtual scala.collection.mutable.StringBuilder addString(scala.collection.mutable.StringBuilder b, string start, string sep, string end)
        {
            return TraversableOnceClass.addString(this, b, start, sep, end);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(251)]
        public virtual scala.collection.mutable.StringBuilder addString(scala.collection.mutable.StringBuilder b, string sep)
        {
            return TraversableOnceClass.addString(this, b, sep);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(251)]
        public virtual scala.collection.mutable.StringBuilder addString(scala.collection.mutable.StringBuilder b)
        {
            return TraversableOnceClass.addString(this, b);
        }

        /// <summary>
        /// Marked obsolete; it forwards the start value z and the two-argument op to
        /// GenTraversableOnceClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<A1:Ljava/lang/Object;>(TA1;Lscala/Function2<TA1;TA1;TA1;>;)TA1;")]
        [LineNumberTable(251)]
        [Obsolete]
        public virtual object FoldSameType(object z, Function2 op)
        {
            return GenTraversableOnceClass.FoldSameType(this, z, op);
        }

        /// <summary>
        /// Returns a pair whose first part is take(n) and whose second part is drop(n), so together
        /// the two parts cover the whole byte string. For example, a length-5 string split at 2
        /// gives the first 2 bytes and the last 3; for n outside 0..length, what each part holds
        /// depends on take and drop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(I)Lscala/Tuple2<Lakka/util/ByteString;Lakka/util/ByteString;>;")]
        [LineNumberTable(280)]
        public virtual Tuple2 splitAt(int n)
        {
            ByteString byteString = this.take(n);
            return new Tuple2(byteString, this.drop(n));
        }

        /// <summary>
        /// Each call walks a new iterator from the first byte, so the returned index counts from
        /// zero for this string. The predicate receives each byte as an Object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lscala/Function1<Ljava/lang/Object;Ljava/lang/Object;>;)I")]
        [LineNumberTable(282)]
        public virtual int indexWhere(Function1 p)
        {
            return this.iterator().indexWhere(p);
        }

        /// <summary>
        /// Goes through a new iterator in the same way and returns the position of the first
        /// element equal to elem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<B:Ljava/lang/Object;>(TB;)I")]
        [LineNumberTable(283)]
        public virtual int indexOf(object elem)
        {
            return this.iterator().indexOf(elem);
        }
    }
}
