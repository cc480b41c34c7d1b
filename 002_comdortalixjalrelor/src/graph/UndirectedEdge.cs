namespace com.dortalix.jalrelor.graph
{
    /// <summary>
    /// An edge without a direction: it is followed from either of its two ends.
    /// </summary>
    public interface UndirectedEdge : Edge
    {
        /// <returns>one end of the edge</returns>
        object v1();

        /// <returns>the other end of the edge</returns>
        object v2();
    }
}
