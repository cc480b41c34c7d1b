// Stand-in for the Scala collection traits (scala.collection, .generic, .immutable, .mutable) that the
// 001_akka pieces name. A plain stand-in: the traits are interfaces in Scala's inheritance order, empty
// markers except for the members the trait classes (TraversableOnceClass, ...) call through them:
// iterator, apply and length, newBuilder, stringPrefix; a Builder takes elements and gives its result.
namespace scala.collection
{
    public interface GenTraversableOnce { }
    public interface TraversableOnce : GenTraversableOnce { }
    public interface Parallelizable { }
    public interface Parallel { }
    public interface GenTraversableLike : GenTraversableOnce, Parallelizable
    {
        string stringPrefix();
    }
    public interface GenTraversable : GenTraversableLike, generic.GenericTraversableTemplate { }
    public interface TraversableLike : generic.HasNewBuilder, generic.FilterMonadic, TraversableOnce, GenTraversableLike { }
    public interface Traversable : TraversableLike, GenTraversable { }
    public interface GenIterableLike : GenTraversableLike
    {
        Iterator iterator();
    }
    public interface GenIterable : GenIterableLike, GenTraversable { }
    public interface IterableLike : Equals, TraversableLike, GenIterableLike { }
    public interface Iterable : Traversable, GenIterable, IterableLike { }
    public interface GenSeqLike : GenIterableLike, Equals
    {
        object apply(int idx);
        int length();
    }
    public interface GenSeq : GenSeqLike, GenIterable { }
    public interface SeqLike : IterableLike, GenSeqLike { }
    public interface Seq : Iterable, GenSeq, SeqLike { }
    public interface IndexedSeqLike : SeqLike { }
    public interface IndexedSeq : Seq, IndexedSeqLike { }
    public interface IndexedSeqOptimized : IndexedSeqLike { }
    public interface GenSet : GenIterable { }
    public interface GenMap : GenIterable { }
    public interface TraversableView : TraversableLike { }
    public interface IterableView : TraversableView, IterableLike { }
    public interface SeqView : IterableView, SeqLike { }

    public interface Iterator : TraversableOnce
    {
        bool hasNext();
        object next();
    }
}

namespace scala.collection.generic
{
    public interface HasNewBuilder
    {
        mutable.Builder newBuilder();
    }
    public interface FilterMonadic { }
    public interface GenericTraversableTemplate : HasNewBuilder { }

    public interface CanBuildFrom
    {
        mutable.Builder apply(object from);
        mutable.Builder apply();
    }
}

namespace scala.collection.immutable
{
    public interface Traversable : collection.Traversable, Immutable { }
    public interface Iterable : Traversable, collection.Iterable { }
    public interface Seq : Iterable, collection.Seq { }
    public interface IndexedSeq : Seq, collection.IndexedSeq { }
    public interface Set : Iterable, GenSet { }
    public interface Map : Iterable, GenMap { }
}

namespace scala.collection.mutable
{
    public interface Builder
    {
        Builder add(object elem);
        object result();
    }

    public interface Buffer
    {
        Buffer add(object elem);
    }
}
