namespace com.dortalix.jalrelor.graph
{
    /// <summary>
    /// A directed edge: it goes from its head to its tail, and is followed only that way.
    /// </summary>
    public interface Arc : Edge
    {
        /// <returns>the vertex the arc starts from</returns>
        object head();

        /// <returns>the vertex the arc ends at</returns>
        object tail();
    }
}
