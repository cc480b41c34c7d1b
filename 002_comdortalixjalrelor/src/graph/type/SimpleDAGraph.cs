namespace com.dortalix.jalrelor.graph.type
{
    using java.util;

    /// <summary>
    /// A directed graph that keeps, for each vertex, the arcs that start from it and those that end at
    /// it. Vertices and arcs are listed in the order they were added. The caller adds no arc that
    /// closes a cycle.
    /// </summary>
    public class SimpleDAGraph : java.lang.Object, DAGraph
    {
        /// <summary>
        /// each vertex with the set of arcs that start from it
        /// </summary>
        private readonly Map outgoing = new LinkedHashMap();

        /// <summary>
        /// each vertex with the set of arcs that end at it
        /// </summary>
        private readonly Map incoming = new LinkedHashMap();

        /// <returns>true iff the vertex was not yet in the graph</returns>
        public virtual bool addVertex(object v)
        {
            if (outgoing.containsKey(v))
            {
                return false;
            }
            outgoing.put(v, new LinkedHashSet());
            incoming.put(v, new LinkedHashSet());
            return true;
        }

        /// <summary>
        /// Adds the arc, and its ends when they are not yet in the graph.
        /// </summary>
        public virtual void addArc(Arc arc)
        {
            addVertex(arc.head());
            addVertex(arc.tail());
            ((Set)outgoing.get(arc.head())).add(arc);
            ((Set)incoming.get(arc.tail())).add(arc);
        }

        public virtual Set vertices()
        {
            return Collections.unmodifiableSet(outgoing.keySet());
        }

        /// <returns>the arcs that start from <code>v</code>, then those that end at it</returns>
        public virtual Collection edges(object v)
        {
            ArrayList edges = new ArrayList();
            if (outgoing.containsKey(v))
            {
                edges.addAll((Collection)outgoing.get(v));
                edges.addAll((Collection)incoming.get(v));
            }
            return edges;
        }

        public virtual Collection outgoingArcs(object v)
        {
            Set arcs = (Set)outgoing.get(v);
            return arcs == null ? new ArrayList() : new ArrayList(arcs);
        }

        public virtual Set children(object v)
        {
            LinkedHashSet children = new LinkedHashSet();
            for (Iterator it = outgoingArcs(v).iterator(); it.hasNext(); )
            {
                children.add(((Arc)it.next()).tail());
            }
            return children;
        }

        public virtual Set parents(object v)
        {
            LinkedHashSet parents = new LinkedHashSet();
            Set arcs = (Set)incoming.get(v);
            if (arcs != null)
            {
                for (Iterator it = arcs.iterator(); it.hasNext(); )
                {
                    parents.add(((Arc)it.next()).head());
                }
            }
            return parents;
        }
    }
}
