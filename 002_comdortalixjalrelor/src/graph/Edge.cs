namespace com.dortalix.jalrelor.graph
{
    /// <summary>
    /// An edge of a graph: it joins two vertices.
    /// </summary>
    public interface Edge
    {
        /// <returns>the vertex this edge leads to from <code>v</code>, or null when the edge cannot be
        /// followed from <code>v</code></returns>
        object neighbor(object v);
    }
}
