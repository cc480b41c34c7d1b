namespace com.dortalix.jalrelor.graph.community {
    using com.dortalix.jalrelor.graph.type;
    using com.dortalix.jalrelor.graph.algorithm.traversal;
    using java.util;
    using com.dortalix.jalrelor.misc.datastructure;
    using com.dortalix.jalrelor.misc.parallel;

    /// @see <a href="http://en.wikipedia.org/wiki/Betweenness_centrality">Wikipedia</a>
    public class EdgeBetweeness : java.lang.Object {
        /// <summary>
        /// runs <i>n</i> times, each time taking one node as the source <i>s</i> and computing the credit flow from
        /// <i>s</i> to all other nodes in the graph
        /// </summary>
        private static readonly ParallelExecutor executor = new ParallelExecutor(((java.lang.Class)typeof(EdgeBetweeness)).getSimpleName());
        private UndirectedEdge cachedMaxEdge = null;
        private readonly Map edgeBetweeness;
        /// <param name="source"> the source node from which <tt>credit</tt> is calculated</param>
        internal static Map getCredits(UnDiGraph g, object source) {
            //step 1: compute each node's distance from the source and
            //also record of  its predecessor(s) as we want to know the shortest-path length.
            DAGraph dag = GraphUtils.unDi2DAGraph(g, source, new CreateArc());
            // Labels must be set before credit is spread, because each arc's share is weighted by
            // the label of the node at its lower end.
            dag = getLabels(dag, source);
            IdentityHashMap credits = new IdentityHashMap();
            //for each node,
            BottomUp sorter = new BottomUp(dag);
            //sort to the graph in the topological order
            List sortedNodes = sorter.getOrderedNodes();
            // Arcs whose lower node has not been credited yet would read a credit of zero, so this
            // loop depends on the bottom-up order.
            for (Iterator it = sortedNodes.iterator(); it.hasNext(); ) {
                GraphTraversal.Node sortedNode = (GraphTraversal.Node)it.next();
                //for each node,
                Node n = (Node)sortedNode.vertex();
                //STEP 3: The amount of flow to each incoming edge is <code>n.credit*(edge.head.label/sum(w.label for w in n.parents))</code>
                //allocate the credit to the incoming edges based on the above formula
                for (Iterator arcs = dag.outgoingArcs(n).iterator(); arcs.hasNext(); ) {
                    Arc pred = (Arc)arcs.next();
                    Node np = (Node)pred.tail();
                    double total = 0;
                    for (Iterator parents = dag.parents(np).iterator(); parents.hasNext(); ) {
                        Node p = (Node)parents.next();
                        total += p.label();
                    }
                    //divide in proportion to the number of each node's predecessors
                    double ratio = (double)n.label() / total;
                    // Example: if n has label 1 and np's parents have labels 1 and 2, the arc gets
                    // one third of np's credit; if np has no parents the total is zero and the
                    // ratio is not finite.
                    credits.put(pred, java.lang.Double.valueOf(ratio * np.credit()));
                }
                //STEP 2: Compute betweeness by traversing the graph from bottom up,
                //"allocating" credit to each node based on the number of each node's predecessors
                n.creditValue = 1;
                for (Iterator arcs = dag.outgoingArcs(n).iterator(); arcs.hasNext(); ) {
                    Arc pred = (Arc)arcs.next();
                    n.creditValue += ((java.lang.Double)credits.get(pred)).doubleValue();
                }
            }
            return credits;
        }
        internal static DAGraph getLabels(DAGraph dag, object source) {
            //add labels the nodes in the BFS order, with the labels of the successors dependent on those of their parents
            Node sourceNode = null;
            for (Iterator it = dag.vertices().iterator(); it.hasNext(); ) {
                Node n = (Node)it.next();
                // Nodes are matched to the source by reference, not by equals.
                if (n.vertex() == source) {
                    // The source counts as one shortest path to itself, and every other label is a
                    // sum of its parents' labels.
                    n.labelValue = 1;
                    sourceNode = n;
                    break;
                }
            }
            List bfsOrder = BFS.bfsOrder(dag, sourceNode, 0);
            for (Iterator it = bfsOrder.iterator(); it.hasNext(); ) {
                BFS.Node bn = (BFS.Node)it.next();
                ((Node)bn.vertex()).depthValue = bn.depth();
                Node n = (Node)bn.vertex();
                // A node's label is the sum of its parents' labels, so parents must be labelled
                // first, which BFS order ensures. Example: a node with parents labelled 1 and 2
                // gets 3.
                for (Iterator parents = dag.parents(n).iterator(); parents.hasNext(); ) {
                    Node pred = (Node)parents.next();
                    n.labelValue += pred.label();
                }
            }
            return dag;
        }
        /// <returns> the edge-betweeness <tt>map</tt> for all edges in the graph
        internal static Map getEdgeBetweeness(UnDiGraph g) {
            //STEP 1: find credit flow originated from each node v
            List creditFlows = new ArrayList();
            // The vertices are copied into a list so that each task gets a fixed source.
            ArrayList nodes = new ArrayList(g.vertices());
            //compute the credit flow from each node in parallel
            try {
                int nNodes = nodes.size();
                List tasks = new ArrayList(nNodes);
                for (int i = 0; i < nNodes; ++i) {
                    object source = nodes.get(i);
                    tasks.add(new CreditTask(g, source));
                }
                // Any failure of the parallel run drops all partial results and recomputes every
                // source on one thread, so a result is never mixed from both paths.
                creditFlows = executor.executeAll(tasks);
            } catch (java.lang.Exception) {
                //STEP 1: single thread
                creditFlows = new ArrayList();
                for (Iterator it = nodes.iterator(); it.hasNext(); ) {
                    object source = it.next();
                    Map credit = getCredits(g, source);
                    creditFlows.add(credit);
                }
            }
            //STEP 2: accumulate credit flows on each edge
            IdentityHashMap result = new IdentityHashMap();
            //for each credit flow,
            for (Iterator it = creditFlows.iterator(); it.hasNext(); ) {
                Map credit = (Map)it.next();
                //accumulate the credit for each edge
                for (Iterator arcs = credit.keySet().iterator(); arcs.hasNext(); ) {
                    Arc arc = (Arc)arcs.next();
                    // This cast holds only because every DAG is built with CreateArc, which always
                    // makes MySimpleArc; the arc is mapped back to its undirected edge so that
                    // credit from all sources adds up on one key.
                    CreateArc.MySimpleArc e = (CreateArc.MySimpleArc)arc;
                    UndirectedEdge ue = e.edge;
                    // The first sighting of an edge starts its total at zero.
                    double w = result.containsKey(ue) ? ((java.lang.Double)result.get(ue)).doubleValue() : 0;
                    double c = ((java.lang.Double)credit.get(arc)).doubleValue();
                    w += c;
                    result.put(ue, java.lang.Double.valueOf(w));
                }
            }
            // Divide betweeness by 2 to get normalized betweeness.
            for (Iterator it = result.keySet().iterator(); it.hasNext(); ) {
                UndirectedEdge ue = (UndirectedEdge)it.next();
                // Each shortest path is counted once from each of its two ends, so halving gives
                // the usual betweenness. Example: a total of 6.0 is stored as 3.0.
                result.put(ue, java.lang.Double.valueOf(((java.lang.Double)result.get(ue)).doubleValue() / 2));
            }
            return result;
        }
        /// <returns> the graph's set of edges</returns>
        public virtual Set edges() {
            // The result is a new identity set, so callers can change it without touching the map
            // of values.
            IdentityHashSet hs = new IdentityHashSet();
            hs.addAll(edgeBetweeness.keySet());
            return hs;
        }
        /// <param name="g"> the underlying graph</param>
        public EdgeBetweeness(UnDiGraph g) {
            this.cachedMaxEdge = null;
            this.edgeBetweeness = getEdgeBetweeness(g);
        }
        /// <returns> the edge with the maximum edge-betweeness</returns>
        public virtual UndirectedEdge maxEdge() {
            // The largest edge is searched for only once, since the map never changes after
            // construction.
            if (cachedMaxEdge != null) {
                return cachedMaxEdge;
            }
            double max = double.NegativeInfinity;
            for (Iterator it = edgeBetweeness.keySet().iterator(); it.hasNext(); ) {
                UndirectedEdge ue = (UndirectedEdge)it.next();
                double b = value(ue);
                // The strict comparison keeps the first edge found when values tie, and the order
                // of an IdentityHashMap decides which edge that is.
                if (b > max) {
                    max = b;
                    cachedMaxEdge = ue;
                }
            }
            // With no edges this returns null, which is why maxValue checks isEmpty first.
            return cachedMaxEdge;
        }
        public virtual double value(UndirectedEdge edge) {
            // Lookup is by identity, so an equal but different edge object gets 0.
            if (edgeBetweeness.containsKey(edge)) {
                return ((java.lang.Double)edgeBetweeness.get(edge)).doubleValue();
            } else {
                return 0;
            }
        }
        public virtual double maxValue() {
            if (isEmpty()) {
                return 0;
            }
            UndirectedEdge e = maxEdge();
            return value(e);
        }
        /// <param name="edge"> the edge</param>
        /// <returns> true iff this graph contains the edge</returns>
        public virtual bool contains(UndirectedEdge edge) {
            return edgeBetweeness.containsKey(edge);
        }
        /// <returns> true iff this graph is empty</returns>
        public virtual bool isEmpty() {
            return edgeBetweeness.isEmpty();
        }
        /// <returns> the edge betweenness</returns>
        public override string toString() {
            return edgeBetweeness.ToString();
        }
        /// <summary>
        /// The vertex in graph traversals
        /// </summary>
        internal class Node : java.lang.Object {
            /// <summary>
            /// the depth of this node computed in
            /// <tt>getLabels()</tt> </summary>
            internal int depthValue = -1;
            /// <summary>
            /// the node's attribute for this graph, which counts the number of shortest paths from the source node <i>s</i>
            /// to this node
            /// </summary>
            internal int labelValue = 0;
            /// <summary>
            /// the <tt>credit</tt> initialized to <tt>0</tt>
            /// </summary>
            internal double creditValue = 0;
            /// <summary>
            /// the actual vertex whose attribute this node captures
            /// </summary>
            private readonly object vertexValue;
            /// <summary>
            /// initialize the credit to <tt>0</tt> </summary>
            /// <param name="vertex"> the actual vertex whose attribute this node captures </param>
            internal Node(object vertex) {
                this.vertexValue = vertex;
            }
            /// <returns> the vertex </returns>
            internal virtual object vertex() {
                return vertexValue;
            }
            internal virtual int depth() {
                return depthValue;
            }
            internal virtual int label() {
                return labelValue;
            }
            internal virtual double credit() {
                return creditValue;
            }
            public override string toString() {
                return java.lang.String.format("%s,%d,%d", new object[] { vertexValue.ToString(), java.lang.Integer.valueOf(depth()), java.lang.Integer.valueOf(label()) });
            }
        }
        /// <summary>
        /// Implements a <tt>GraphUtils.EdgeFactory</tt> to work with this graph and make an acyclic BFS graph with it
        /// </summary>
        internal sealed class CreateArc : java.lang.Object, GraphUtils.EdgeFactory {
            /// <summary>
            /// Keys are compared by identity, so each vertex maps to exactly one Node within one
            /// factory, and arcs that share a vertex share its label and credit.
            /// </summary>
            private readonly Map nodeMap = new IdentityHashMap();
            private Node getNode(object v) {
                // A stored Node is never null, so null here means the vertex has not been seen
                // yet.
                if (nodeMap.get(v) == null) {
                    nodeMap.put(v, new Node(v));
                }
                return (Node)nodeMap.get(v);
            }
            public Arc getEdge(object head, object tail, UndirectedEdge edge) {
                Node n1 = getNode(head);
                Node n2 = getNode(tail);
                return new MySimpleArc(n1, n2, edge);
            }
            public Edge getEdge(object head, object tail, object edge) {
                return getEdge(head, tail, (UndirectedEdge)edge);
            }
            /// <summary>
            /// This class keeps track of a <tt>UndirectedEdge</tt>
            /// </summary>
            internal sealed class MySimpleArc : SimpleArc {
                /// <summary>
                /// The undirected edge is kept so that per-source credit can be added up per edge
                /// across different DAGs.
                /// </summary>
                internal readonly UndirectedEdge edge;
                internal MySimpleArc(Node head, Node tail, UndirectedEdge edge)
                    : base(head, tail) {
                    this.edge = edge;
                }
            }
        }
    }
}
