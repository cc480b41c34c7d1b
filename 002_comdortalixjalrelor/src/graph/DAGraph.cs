namespace com.dortalix.jalrelor.graph
{
    using java.util;

    /// <summary>
    /// A directed acyclic graph, whose edges are <tt>Arc</tt>s. The parents of a vertex are the heads of
    /// the arcs that end at it; its children are the tails of the arcs that start from it.
    /// </summary>
    public interface DAGraph : Graph
    {
        /// <returns>the vertices that arcs from <code>v</code> lead to</returns>
        Set children(object v);

        /// <returns>the vertices whose arcs lead to <code>v</code></returns>
        Set parents(object v);

        /// <returns>the arcs that start from <code>v</code></returns>
        Collection outgoingArcs(object v);
    }
}
