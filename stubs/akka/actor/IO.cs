// Stand-in for the rest of akka.actor.IO's Chain (the 001_akka piece holds its forwarders, :+ and the
// case-class members) and the iteratees it runs: Chain's fields and accessors, its apply and its Product
// members; Iteratee with Done (a result) and Next (a step that wants more input). Hands on to nothing.
using System.Collections.Generic;
using System.Linq;
using scala;
using scala.collection.immutable;

namespace akka.actor
{
    public sealed partial class IO
    {
        public abstract class Iteratee : java.lang.Object
        {
            // Feeds input to this iteratee: a (next iteratee, rest of the input) pair.
            public abstract Tuple2 apply(object input);
        }

        public sealed class Done : Iteratee
        {
            private readonly object result;
            public Done(object result) { this.result = result; }
            public object get() => result;
            public override Tuple2 apply(object input) => new Tuple2(this, input);
        }

        public sealed class Next : Iteratee
        {
            private readonly Function1 step;
            public Next(Function1 step) { this.step = step; }
            public Function1 get() => step;
            public override Tuple2 apply(object input) => (Tuple2)step.apply(input);
        }

        public sealed partial class Chain : scala.runtime.AbstractFunction1, Product, scala.Serializable
        {
            private readonly Function1 cur_;
            private readonly List queueOut_;
            private readonly List queueIn_;

            public Chain(Function1 cur, List queueOut, List queueIn)
            {
                cur_ = cur;
                queueOut_ = queueOut;
                queueIn_ = queueIn;
            }

            public Function1 cur() => cur_;

            public List queueOut() => queueOut_;

            public List queueIn() => queueIn_;

            // Runs cur on the input; while the result is Done and steps are queued, the next step (queueOut in
            // order, then queueIn oldest first) makes the next iteratee from the result and is fed the rest
            // of the input. A step that wants more input comes back as Next over a chain of what is left.
            public override object apply(object input)
            {
                var r = (Tuple2)cur_.apply(input);
                var pending = new Queue<object>(queueOut_.elems.Concat(queueIn_.elems.Reverse()));
                while (pending.Count > 0 && r._1() is Done done)
                {
                    var next = (Iteratee)((Function1)pending.Dequeue()).apply(done.get());
                    r = next.apply(r._2());
                }
                if (pending.Count > 0 && r._1() is Next more)
                {
                    return new Tuple2(new Next(new Chain(more.get(), new List(pending), List.Nil)), r._2());
                }
                return r;
            }

            public object productElement(int n)
            {
                switch (n)
                {
                    case 0: return cur_;
                    case 1: return queueOut_;
                    case 2: return queueIn_;
                    default: throw new java.lang.IndexOutOfBoundsException(n.ToString());
                }
            }

            public bool canEqual(object that) => that is Chain;

            public override bool equals(object that)
                => that is Chain c && Equals(c.cur_, cur_) && Equals(c.queueOut_, queueOut_) && Equals(c.queueIn_, queueIn_);

            public override int hashCode() => (cur_.GetHashCode() * 31 + queueOut_.GetHashCode()) * 31 + queueIn_.GetHashCode();
        }
    }
}
