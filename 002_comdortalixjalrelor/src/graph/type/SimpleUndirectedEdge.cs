namespace com.dortalix.jalrelor.graph.type
{
    /// <summary>
    /// An undirected edge between two vertices.
    /// </summary>
    public class SimpleUndirectedEdge : java.lang.Object, UndirectedEdge
    {
        private readonly object vertex1;
        private readonly object vertex2;

        public SimpleUndirectedEdge(object v1, object v2)
        {
            this.vertex1 = v1;
            this.vertex2 = v2;
        }

        public virtual object v1()
        {
            return vertex1;
        }

        public virtual object v2()
        {
            return vertex2;
        }

        /// <returns>the other end when <code>v</code> is one end, else null</returns>
        public virtual object neighbor(object v)
        {
            // Ends are matched with Equals, so a null v matches a null end. For a loop with equal
            // ends, either one matches.
            if (object.Equals(v, vertex1))
            {
                return vertex2;
            }
            if (object.Equals(v, vertex2))
            {
                return vertex1;
            }
            return null;
        }

        public override string toString()
        {
            // Each end is printed with %s, so null prints as "null".
            return java.lang.String.format("(%s, %s)", new object[] { vertex1, vertex2 });
        }
    }
}
