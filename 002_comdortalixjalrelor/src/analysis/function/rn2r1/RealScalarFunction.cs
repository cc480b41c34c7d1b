namespace com.dortalix.jalrelor.analysis.function.rn2r1
{
    /// <summary>
    /// A function from R^n to R: evaluate takes a Vector and gives a java.lang.Double.
    /// </summary>
    public interface RealScalarFunction : Function
    {
    }
}
