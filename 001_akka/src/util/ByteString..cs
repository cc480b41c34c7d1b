namespace akka.util
{
    public abstract partial class ByteString : global::java.lang.Object, global::scala.collection.immutable.IndexedSeq, global::scala.collection.immutable.Seq, global::scala.collection.immutable.Iterable, global::scala.collection.immutable.Traversable, global::scala.collection.Traversable, global::scala.collection.TraversableLike, global::scala.collection.generic.HasNewBuilder, global::scala.collection.generic.FilterMonadic, global::scala.collection.TraversableOnce, global::scala.collection.GenTraversableOnce, global::scala.collection.GenTraversableLike, global::scala.collection.Parallelizable, global::scala.collection.GenTraversable, global::scala.collection.generic.GenericTraversableTemplate, global::scala.Immutable, global::scala.collection.Iterable, global::scala.collection.GenIterable, global::scala.collection.GenIterableLike, global::scala.collection.IterableLike, global::scala.Equals, global::scala.collection.Seq, global::scala.PartialFunction, global::scala.Function1, global::scala.collection.GenSeq, global::scala.collection.GenSeqLike, global::scala.collection.SeqLike, global::scala.collection.IndexedSeq, global::scala.collection.IndexedSeqLike, global::scala.collection.IndexedSeqOptimized
    {
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        scala.collection.Seq scala.collection.TraversableOnce.toSeq()
        {
            return this.AsGenSeq();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        scala.collection.TraversableOnce scala.collection.GenTraversableOnce.seq()
        {
            return this.AsSequential();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        scala.collection.GenTraversable scala.collection.GenTraversableOnce.toTraversable()
        {
            return this.ToTraversable();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        scala.collection.GenIterable scala.collection.GenTraversableOnce.toIterable()
        {
            return this.ToIterable();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        scala.collection.GenSeq scala.collection.GenTraversableOnce.toSeq()
        {
            return this.AsGenSeq();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        scala.collection.GenSet scala.collection.GenTraversableOnce.toSet()
        {
            return this.ToSet();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        scala.collection.GenMap scala.collection.GenTraversableOnce.toMap(global::scala.Predef.baa a)
        {
            return this.ToMap(a);
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        object scala.collection.GenTraversableLike.head()
        {
            return this.Head();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        object scala.collection.GenTraversableLike.tail()
        {
            return this.Tail();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        object scala.collection.GenTraversableLike.last()
        {
            return this.Last();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        object scala.collection.GenTraversableLike.init()
        {
            return this.Init();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        scala.collection.GenMap scala.collection.GenTraversableLike.groupBy(global::scala.Function1 a)
        {
            return this.GroupBy(a);
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        object scala.collection.GenTraversableLike.take(int a)
        {
            return this.Take(a);
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        object scala.collection.GenTraversableLike.drop(int a)
        {
            return this.Drop(a);
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        object scala.collection.GenTraversableLike.slice(int a, int b)
        {
            return this.Slice(a, b);
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        object scala.collection.GenTraversableLike.takeWhile(global::scala.Function1 a)
        {
            return this.TakeWhile(a);
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        object scala.collection.GenTraversableLike.dropWhile(global::scala.Function1 a)
        {
            return this.DropWhile(a);
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        scala.collection.TraversableOnce scala.collection.Parallelizable.seq()
        {
            return this.AsSequential();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        scala.collection.Traversable scala.collection.GenTraversable.seq()
        {
            return this.AsSequential();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        object scala.collection.generic.GenericTraversableTemplate.head()
        {
            return this.Head();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        scala.collection.mutable.Builder scala.collection.generic.GenericTraversableTemplate.newBuilder()
        {
            return this.CreateBuilder();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        scala.collection.Iterable scala.collection.Iterable.seq()
        {
            return this.AsSequential();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        scala.collection.Iterable scala.collection.GenIterable.seq()
        {
            return this.AsSequential();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        scala.collection.Iterator scala.collection.GenIterableLike.iterator()
        {
            return this.CreateIterator();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        scala.collection.Iterable scala.collection.IterableLike.thisCollection()
        {
            return this.ThisIterable();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        scala.collection.Iterable scala.collection.IterableLike.toCollection(object a)
        {
            return this.ToIterableCollection(a);
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        scala.collection.Iterator scala.collection.IterableLike.iterator()
        {
            return this.CreateIterator();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        object scala.collection.IterableLike.head()
        {
            return this.Head();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        object scala.collection.IterableLike.slice(int a, int b)
        {
            return this.Slice(a, b);
        }
    }
}
