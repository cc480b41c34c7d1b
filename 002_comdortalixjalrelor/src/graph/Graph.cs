namespace com.dortalix.jalrelor.graph
{
    using java.util;

    /// <summary>
    /// A graph: a set of vertices and, for each vertex, the edges that touch it.
    /// </summary>
    public interface Graph
    {
        /// <returns>the vertices of the graph</returns>
        Set vertices();

        /// <returns>the edges that touch <code>v</code>; empty when <code>v</code> is not in the graph</returns>
        Collection edges(object v);
    }
}
