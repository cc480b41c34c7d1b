namespace akka.util
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "scala.collection.immutable.IndexedSeq", "scala.collection.IndexedSeqOptimized" })]
    [global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Lscala/collection/immutable/IndexedSeq<Ljava/lang/Object;>;Lscala/collection/IndexedSeqOptimized<Ljava/lang/Object;Lakka/util/ByteString;>;")]
    [global::IKVM.Attributes.SourceFileAttribute("ByteString.scala")]
    [global::scala.reflect.ScalaSignatureAttribute(new object[] { (byte)64, "Lscala/reflect/ScalaSignature;", "bytes", "" })]
    public abstract partial class ByteString : global::java.lang.Object, global::scala.collection.immutable.IndexedSeq, global::scala.collection.immutable.Seq, global::scala.collection.immutable.Iterable, global::scala.collection.immutable.Traversable, global::scala.collection.Traversable, global::scala.collection.TraversableLike, global::scala.collection.generic.HasNewBuilder, global::scala.collection.generic.FilterMonadic, global::scala.collection.TraversableOnce, global::scala.collection.GenTraversableOnce, global::scala.collection.GenTraversableLike, global::scala.collection.Parallelizable, global::scala.collection.GenTraversable, global::scala.collection.generic.GenericTraversableTemplate, global::scala.Immutable, global::scala.collection.Iterable, global::scala.collection.GenIterable, global::scala.collection.GenIterableLike, global::scala.collection.IterableLike, global::scala.Equals, global::scala.collection.Seq, global::scala.PartialFunction, global::scala.Function1, global::scala.collection.GenSeq, global::scala.collection.GenSeqLike, global::scala.collection.SeqLike, global::scala.collection.IndexedSeq, global::scala.collection.IndexedSeqLike, global::scala.collection.IndexedSeqOptimized
    {
        [global::IKVM.Attributes.HideFromJavaAttribute]
        object global::scala.collection.IterableLike.take(int a) { return this.Take(a); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        object global::scala.collection.IterableLike.drop(int a) { return this.Drop(a); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        object global::scala.collection.IterableLike.takeWhile(global::scala.Function1 a) { return this.TakeWhile(a); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        object global::scala.collection.IterableLike.takeRight(int a) { return this.TakeRight(a); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        object global::scala.collection.IterableLike.dropRight(int a) { return this.DropRight(a); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        global::scala.collection.IterableView global::scala.collection.IterableLike.view() { return this.AsIterableView(); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        global::scala.collection.IterableView global::scala.collection.IterableLike.view(int a, int b) { return this.SliceView(a, b); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        global::scala.collection.Seq global::scala.collection.Seq.seq() { return this.AsIndexedSeq(); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        global::scala.Function1 global::scala.Function1.andThen(global::scala.Function1 a) { return this.AndThen(a); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        global::scala.collection.Seq global::scala.collection.GenSeq.seq() { return this.AsIndexedSeq(); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        global::scala.collection.Seq global::scala.collection.GenSeqLike.seq() { return this.AsIndexedSeq(); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        global::scala.collection.GenSeq global::scala.collection.GenSeqLike.toSeq() { return this.AsGenSeq(); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        global::scala.collection.Seq global::scala.collection.SeqLike.thisCollection() { return this.ThisIterable(); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        global::scala.collection.Seq global::scala.collection.SeqLike.toCollection(object a) { return this.ToIterableCollection(a); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        global::scala.collection.Seq global::scala.collection.SeqLike.toSeq() { return this.AsGenSeq(); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        global::scala.collection.IndexedSeq global::scala.collection.IndexedSeq.seq() { return this.AsIndexedSeq(); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        global::scala.collection.IndexedSeq global::scala.collection.IndexedSeqLike.seq() { return this.AsIndexedSeq(); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        global::scala.collection.Iterator global::scala.collection.IndexedSeqLike.iterator() { return this.CreateIterator(); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        object global::scala.collection.IndexedSeqOptimized.slice(int a, int b) { return this.Slice(a, b); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        object global::scala.collection.IndexedSeqOptimized.head() { return this.Head(); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        object global::scala.collection.IndexedSeqOptimized.tail() { return this.Tail(); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        object global::scala.collection.IndexedSeqOptimized.last() { return this.Last(); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        object global::scala.collection.IndexedSeqOptimized.init() { return this.Init(); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        object global::scala.collection.IndexedSeqOptimized.take(int a) { return this.Take(a); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        object global::scala.collection.IndexedSeqOptimized.drop(int a) { return this.Drop(a); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        object global::scala.collection.IndexedSeqOptimized.takeRight(int a) { return this.TakeRight(a); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        object global::scala.collection.IndexedSeqOptimized.dropRight(int a) { return this.DropRight(a); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        object global::scala.collection.IndexedSeqOptimized.takeWhile(global::scala.Function1 a) { return this.TakeWhile(a); }
        [global::IKVM.Attributes.HideFromJavaAttribute]
        object global::scala.collection.IndexedSeqOptimized.dropWhile(global::scala.Function1 a) { return this.DropWhile(a); }
    }
}
