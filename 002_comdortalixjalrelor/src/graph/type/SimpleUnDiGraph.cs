namespace com.dortalix.jalrelor.graph.type
{
    using java.util;

    /// <summary>
    /// An undirected graph that keeps, for each vertex, the edges that touch it. Vertices and edges are
    /// listed in the order they were added.
    /// </summary>
    public class SimpleUnDiGraph : java.lang.Object, UnDiGraph
    {
        /// <summary>
        /// each vertex with the set of its edges
        /// </summary>
        private readonly Map edgesAt = new LinkedHashMap();

        /// <returns>true iff the vertex was not yet in the graph</returns>
        public virtual bool addVertex(object v)
        {
            if (edgesAt.containsKey(v))
            {
                return false;
            }
            edgesAt.put(v, new LinkedHashSet());
            return true;
        }

        /// <summary>
        /// Adds the edge, and its ends when they are not yet in the graph.
        /// </summary>
        public virtual void addEdge(UndirectedEdge edge)
        {
            addVertex(edge.v1());
            addVertex(edge.v2());
            ((Set)edgesAt.get(edge.v1())).add(edge);
            ((Set)edgesAt.get(edge.v2())).add(edge);
        }

        public virtual Set vertices()
        {
            return Collections.unmodifiableSet(edgesAt.keySet());
        }

        public virtual Collection edges(object v)
        {
            Set edges = (Set)edgesAt.get(v);
            return edges == null ? new ArrayList() : new ArrayList(edges);
        }
    }
}
