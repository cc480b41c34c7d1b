/*
 * Gives ByteString ten virtual andThen-style members for Double and Float inputs in this part of
 * the partial class. Each one passes itself and the argument function g to the static helper of
 * the same name on Function1Class and returns that helper's result unchanged. No state is kept
 * here and the methods never call one another, so calls can come in any order. The class
 * declaration lists the Scala collection and function interfaces ByteString implements, among them
 * scala.Function1, whose members these methods provide.
 */
namespace akka.util {
    using System;
    using scala;
    
    [IKVM.Attributes.ImplementsAttribute(new string[] {
        "scala.collection.immutable.IndexedSeq", "scala.collection.IndexedSeqOptimized"})]
    [IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Lscala/collection/immutable/IndexedSeq<Ljava/lang/Object;>;Lscala/collection/IndexedSeqOptimized<Ljava/lang/Object;Lakka/util/ByteString;>;")]
    [IKVM.Attributes.SourceFileAttribute("ByteString.scala")]
    [scala.reflect.ScalaSignatureAttribute(new object[] {
        ((byte)64), 
        "Lscala/reflect/ScalaSignature;", 
        "bytes", 
        ""})]
    public abstract partial class ByteString : java.lang.Object, scala.collection.immutable.IndexedSeq, scala.collection.immutable.Seq, scala.collection.immutable.Iterable, scala.collection.immutable.Traversable, scala.collection.Traversable, scala.collection.TraversableLike, scala.collection.generic.HasNewBuilder, scala.collection.generic.FilterMonadic, scala.collection.TraversableOnce, scala.collection.GenTraversableOnce, scala.collection.GenTraversableLike, scala.collection.Parallelizable, scala.collection.GenTraversable, scala.collection.generic.GenericTraversableTemplate, scala.Immutable, scala.collection.Iterable, scala.collection.GenIterable, scala.collection.GenIterableLike, scala.collection.IterableLike, scala.Equals, scala.collection.Seq, scala.PartialFunction, scala.Function1, scala.collection.GenSeq, scala.collection.GenSeqLike, scala.collection.SeqLike, scala.collection.IndexedSeq, scala.collection.IndexedSeqLike, scala.collection.IndexedSeqOptimized {
        // NoInlining keeps each forwarder a separate call rather than letting it be folded into
        // its callers. The SignatureAttribute keeps the generic shape that the plain
        // scala.Function1 types erase: g maps Object to A, and the returned function also maps
        // Object to A.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
        [IKVM.Attributes.LineNumberTableAttribute(((ushort)(251)))]
        public virtual scala.Function1 AndThenDoubleToFloat(scala.Function1 g) {
            // This ByteString goes in as the first argument, so the helper treats it as the
            // receiving function. A null g is not checked here and reaches the helper as it is.
            return Function1Class.AndThenDoubleToFloat(this, g);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
        [IKVM.Attributes.LineNumberTableAttribute(((ushort)(251)))]
        public virtual scala.Function1 AndThenDoubleToInt(scala.Function1 g) {
            // This uses the same delegation as the Float variant, and only the helper named
            // differs, so the output type in the name is the sole difference in behaviour this
            // class adds.
            return Function1Class.AndThenDoubleToInt(this, g);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
        [IKVM.Attributes.LineNumberTableAttribute(((ushort)(251)))]
        public virtual scala.Function1 AndThenDoubleToLong(scala.Function1 g) {
            return Function1Class.AndThenDoubleToLong(this, g);
        }
        
        // Unlike the numeric variants, the signature types g as taking BoxedUnit, while the
        // returned function still takes Object.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("<A:Ljava/lang/Object;>(Lscala/Function1<Lscala/runtime/BoxedUnit;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
        [IKVM.Attributes.LineNumberTableAttribute(((ushort)(251)))]
        public virtual scala.Function1 AndThenDoubleToUnit(scala.Function1 g) {
            return Function1Class.AndThenDoubleToUnit(this, g);
        }
        
        // The Float group mirrors the Double group one for one, differing only in which
        // Function1Class helper is called. FloatToBoolean and FloatToDouble have no Double
        // counterpart in this part of the class.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
        [IKVM.Attributes.LineNumberTableAttribute(((ushort)(251)))]
        public virtual scala.Function1 AndThenFloatToBoolean(scala.Function1 g) {
            return Function1Class.AndThenFloatToBoolean(this, g);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
        [IKVM.Attributes.LineNumberTableAttribute(((ushort)(251)))]
        public virtual scala.Function1 AndThenFloatToDouble(scala.Function1 g) {
            return Function1Class.AndThenFloatToDouble(this, g);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
        [IKVM.Attributes.LineNumberTableAttribute(((ushort)(251)))]
        public virtual scala.Function1 AndThenFloatToFloat(scala.Function1 g) {
            // The helper's result is returned directly and nothing is cached here, so every call
            // goes back to Function1Class.
            return Function1Class.AndThenFloatToFloat(this, g);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
        [IKVM.Attributes.LineNumberTableAttribute(((ushort)(251)))]
        public virtual scala.Function1 AndThenFloatToInt(scala.Function1 g) {
            return Function1Class.AndThenFloatToInt(this, g);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("<A:Ljava/lang/Object;>(Lscala/Function1<Ljava/lang/Object;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
        [IKVM.Attributes.LineNumberTableAttribute(((ushort)(251)))]
        public virtual scala.Function1 AndThenFloatToLong(scala.Function1 g) {
            return Function1Class.AndThenFloatToLong(this, g);
        }
        
        // As with AndThenDoubleToUnit, g is declared over BoxedUnit rather than Object.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("<A:Ljava/lang/Object;>(Lscala/Function1<Lscala/runtime/BoxedUnit;TA;>;)Lscala/Function1<Ljava/lang/Object;TA;>;")]
        [IKVM.Attributes.LineNumberTableAttribute(((ushort)(251)))]
        public virtual scala.Function1 AndThenFloatToUnit(scala.Function1 g) {
            // Any added variant needs a matching static helper on Function1Class, because each
            // call is bound at compile time to a named method of that class.
            return Function1Class.AndThenFloatToUnit(this, g);
        }
    }
}
