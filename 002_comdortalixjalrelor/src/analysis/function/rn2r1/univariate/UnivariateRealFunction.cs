namespace com.dortalix.jalrelor.analysis.function.rn2r1.univariate
{
    /// <summary>
    /// A real function of one variable, f(x).
    /// </summary>
    public interface UnivariateRealFunction : RealScalarFunction
    {
        double evaluate(double x);
    }
}
