namespace com.dortalix.jalrelor.graph
{
    /// <summary>
    /// A graph whose edges are <tt>UndirectedEdge</tt>s.
    /// </summary>
    public interface UnDiGraph : Graph
    {
    }
}
