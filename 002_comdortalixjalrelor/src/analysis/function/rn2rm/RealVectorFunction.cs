namespace com.dortalix.jalrelor.analysis.function.rn2rm
{
    /// <summary>
    /// A function from R^n to R^m: evaluate takes a Vector and gives a Vector.
    /// </summary>
    public interface RealVectorFunction : Function
    {
    }
}
