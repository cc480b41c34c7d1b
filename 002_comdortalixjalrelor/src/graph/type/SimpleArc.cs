namespace com.dortalix.jalrelor.graph.type
{
    /// <summary>
    /// An arc from <code>head</code> to <code>tail</code>.
    /// </summary>
    public class SimpleArc : java.lang.Object, Arc
    {
        private readonly object headVertex;
        private readonly object tailVertex;

        public SimpleArc(object head, object tail)
        {
            this.headVertex = head;
            this.tailVertex = tail;
        }

        public virtual object head()
        {
            return headVertex;
        }

        public virtual object tail()
        {
            return tailVertex;
        }

        /// <returns>the tail when <code>v</code> is the head, else null: an arc is followed only from
        /// its head</returns>
        public virtual object neighbor(object v)
        {
            return object.Equals(v, headVertex) ? tailVertex : null;
        }

        public override string toString()
        {
            return java.lang.String.format("%s->%s", new object[] { headVertex, tailVertex });
        }
    }
}
