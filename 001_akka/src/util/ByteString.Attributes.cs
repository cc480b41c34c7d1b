namespace akka.util
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "scala.collection.immutable.IndexedSeq", "scala.collection.IndexedSeqOptimized" })]
    [global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Lscala/collection/immutable/IndexedSeq<Ljava/lang/Object;>;Lscala/collection/IndexedSeqOptimized<Ljava/lang/Object;Lakka/util/ByteString;>;")]
    [global::IKVM.Attributes.SourceFileAttribute("ByteString.scala")]
    [global::scala.reflect.ScalaSignatureAttribute(new object[] { (byte)64, "Lscala/reflect/ScalaSignature;", "bytes", "" })]
    public abstract partial class ByteString : global::java.lang.Object, global::scala.collection.immutable.IndexedSeq, global::scala.collection.immutable.Seq, global::scala.collection.immutable.Iterable, global::scala.collection.immutable.Traversable, global::scala.collection.Traversable, global::scala.collection.TraversableLike, global::scala.collection.generic.HasNewBuilder, global::scala.collection.generic.FilterMonadic, global::scala.collection.TraversableOnce, global::scala.collection.GenTraversableOnce, global::scala.collection.GenTraversableLike, global::scala.collection.Parallelizable, global::scala.collection.GenTraversable, global::scala.collection.generic.GenericTraversableTemplate, global::scala.Immutable, global::scala.collection.Iterable, global::scala.collection.GenIterable, global::scala.collection.GenIterableLike, global::scala.collection.IterableLike, global::scala.Equals, global::scala.collection.Seq, global::scala.PartialFunction, global::scala.Function1, global::scala.collection.GenSeq, global::scala.collection.GenSeqLike, global::scala.collection.SeqLike, global::scala.collection.IndexedSeq, global::scala.collection.IndexedSeqLike, global::scala.collection.IndexedSeqOptimized
    {
    }
}
