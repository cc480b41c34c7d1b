namespace com.dortalix.jalrelor.graph.algorithm.traversal
{
    using java.util;

    /// <summary>
    /// Breadth-first traversal that records for each node its visit time, its depth (the number of
    /// edges from the root) and the vertex it was reached from.
    /// </summary>
    public class BFS : TraversalFromRoots, GraphTraversal
    {
        public BFS(Graph g)
            : base(g)
        {
        }

        /// <summary>
        /// Visits the vertices reachable from <code>root</code>, nearest first. Vertices are matched by
        /// reference, and the neighbours of a vertex are taken in the order its edges are listed.
        /// </summary>
        /// <param name="g">the graph</param>
        /// <param name="root">the vertex to start from</param>
        /// <param name="time">the visit time of the root; each next vertex gets the next time</param>
        /// <returns>the nodes in visit order, the root first at depth 0; empty when the root is not in
        /// the graph</returns>
        public static List bfsOrder(Graph g, object root, int time)
        {
            ArrayList order = new ArrayList();
            if (root == null || !g.vertices().contains(root))
            {
                return order;
            }
            IdentityHashMap seen = new IdentityHashMap();
            BFS.Node rootNode = new BFS.Node(root);
            rootNode.setVisitTime(time++);
            seen.put(root, rootNode);
            order.add(rootNode);
            // the list of visited nodes is also the queue: next is the node whose edges are followed
            for (int next = 0; next < order.size(); ++next)
            {
                BFS.Node node = (BFS.Node)order.get(next);
                for (Iterator it = g.edges(node.vertex()).iterator(); it.hasNext(); )
                {
                    Edge edge = (Edge)it.next();
                    object w = edge.neighbor(node.vertex());
                    if (w == null || seen.containsKey(w))
                    {
                        continue;
                    }
                    BFS.Node child = new BFS.Node(w);
                    child.setVisitTime(time++);
                    child.setParent(node.vertex());
                    child.depthValue = node.depth() + 1;
                    seen.put(w, child);
                    order.add(child);
                }
            }
            return order;
        }

        public override List track(object root, int time)
        {
            return BFS.bfsOrder(this.graph, root, time);
        }

        /// <summary>
        /// Traversal record for one vertex, with its depth below the root.
        /// </summary>
        public class Node : GraphTraversal.Node
        {
            internal int depthValue;

            protected internal Node(object vertex)
                : base(vertex)
            {
                this.depthValue = 0;
            }

            /// <returns>the number of edges between the root and this node</returns>
            public virtual int depth()
            {
                return depthValue;
            }
        }
    }
}
