namespace com.dortalix.jalrelor.graph
{
    using com.dortalix.jalrelor.graph.algorithm.traversal;
    using com.dortalix.jalrelor.graph.type;
    using java.util;

    /// <summary>
    /// Conversions between kinds of graphs.
    /// </summary>
    public class GraphUtils : java.lang.Object
    {
        private GraphUtils()
        {
        }

        /// <summary>
        /// Makes the directed acyclic graph of the shortest paths from <code>source</code>: an edge of
        /// <code>g</code> between a vertex at depth d and one at depth d + 1 (counted from the source)
        /// becomes an arc from the first to the second, made by <code>factory</code>. Edges between
        /// vertices at the same depth, and the parts of <code>g</code> not reachable from the source,
        /// are left out.
        /// </summary>
        /// <param name="g">an undirected graph</param>
        /// <param name="source">the vertex the paths start from</param>
        /// <param name="factory">makes each arc from its two ends and the edge it stands for</param>
        /// <returns>the DAG, whose vertices are the ends of the arcs</returns>
        public static DAGraph unDi2DAGraph(UnDiGraph g, object source, EdgeFactory factory)
        {
            SimpleDAGraph dag = new SimpleDAGraph();
            List order = BFS.bfsOrder(g, source, 0);
            IdentityHashMap depths = new IdentityHashMap();
            for (Iterator it = order.iterator(); it.hasNext(); )
            {
                BFS.Node node = (BFS.Node)it.next();
                depths.put(node.vertex(), java.lang.Integer.valueOf(node.depth()));
            }
            for (Iterator it = order.iterator(); it.hasNext(); )
            {
                BFS.Node node = (BFS.Node)it.next();
                object v = node.vertex();
                for (Iterator edges = g.edges(v).iterator(); edges.hasNext(); )
                {
                    Edge edge = (Edge)edges.next();
                    object w = edge.neighbor(v);
                    java.lang.Integer depth = (java.lang.Integer)depths.get(w);
                    if (depth != null && depth.intValue() == node.depth() + 1)
                    {
                        dag.addArc((Arc)factory.getEdge(v, w, edge));
                    }
                }
            }
            return dag;
        }

        /// <summary>
        /// Makes the edge of a new graph from its two ends and the edge of the old graph that it
        /// stands for.
        /// </summary>
        public interface EdgeFactory
        {
            Edge getEdge(object head, object tail, object edge);
        }
    }
}
