namespace com.dortalix.jalrelor.analysis.function
{
    /// <summary>
    /// A function from a domain to a range. evaluate takes and gives objects, so each kind of
    /// function says what it takes (a Vector, a double) and what it gives back.
    /// </summary>
    public interface Function
    {
        object evaluate(object x);

        int dimensionOfDomain();

        int dimensionOfRange();
    }
}
