namespace com.dortalix.jalrelor.graph.community {
    using java.util;
    /// <summary>
    /// find the edge-betweeness for the graph the <code>source</code> is in, using <code>source</code> as a source
    /// </summary>
    internal sealed class CreditTask : java.lang.Object, java.util.concurrent.Callable {
        internal readonly object vertex;
        internal readonly UnDiGraph graph;
        /// <returns> the edge-betweeness of the graph, using <code>source</code> as a source</returns>
        public Map call() {
            // Each call builds its own DAG and Nodes, so tasks share only the graph, which
            // getCredits reads and does not change.
            return EdgeBetweeness.getCredits(graph, vertex);
        }
        object java.util.concurrent.Callable.call() {
            return call();
        }
        internal CreditTask(UnDiGraph graph, object vertex) {
            this.graph = graph;
            this.vertex = vertex;
        }
    }
}
