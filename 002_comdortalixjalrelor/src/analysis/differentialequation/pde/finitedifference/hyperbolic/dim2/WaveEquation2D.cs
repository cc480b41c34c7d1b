using BivariateRealFunction = com.dortalix.jalrelor.analysis.function.rn2r1.BivariateRealFunction;
using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
using Package = com.dortalix.jalrelor.misc.license.Package;
using Double = java.lang.Double;

namespace com.dortalix.jalrelor.analysis.differentialequation.pde.finitedifference.hyperbolic.dim2;

/// <summary>
/// This class is a model of a 2-dimensional wave equation.
/// 
///   ∂<sup>2</sup>u/∂t<sup>2</sup> = β (∂<sup>2</sup>u/∂x<sup>2</sup> + ∂<sup>2</sup>u/∂y<sup>2</sup>),
///   u(x, y, t) = f(x, y) and ∂u(x, y, t)/∂t = g(x, y) at t = 0,
///   0 &lt; x &lt; a, 0 &lt; y &lt; b,
///   u = 0 on the boundary of the rectangle for all t,
///   0 &lt; t &lt; T
/// 
/// </summary>
/// <seealso cref="ExplicitCentralDifference2D"/>
public class WaveEquation2D : java.lang.Object, PDE
{
    private double coefficient;
    private double duration;
    private double xLength;
    private double yLength;
    private BivariateRealFunction initialDisplacement;
    private BivariateRealFunction initialVelocity;

    static WaveEquation2D()
    {
        Package.validate("OPDE");
    }

    /// <param name="beta"> β </param>
    /// <param name="T"> the time horizon </param>
    /// <param name="a"> the length of the space domain along x </param>
    /// <param name="b"> the length of the space domain along y </param>
    /// <param name="f"> f(x, y) </param>
    /// <param name="g"> g(x, y) </param>
    public WaveEquation2D(double beta, double T, double a, double b, BivariateRealFunction f, BivariateRealFunction g)
    {
        ArgumentAssertion.assertPositive(Double.valueOf(beta), "beta");
        ArgumentAssertion.assertPositive(Double.valueOf(T), "T");
        ArgumentAssertion.assertPositive(Double.valueOf(a), "a");
        ArgumentAssertion.assertPositive(Double.valueOf(b), "b");
        coefficient = beta;
        duration = T;
        xLength = a;
        yLength = b;
        initialDisplacement = f;
        initialVelocity = g;
    }

    public virtual double beta()
    {
        return coefficient;
    }

    public virtual double GetDuration()
    {
        return duration;
    }

    public virtual double XLength()
    {
        return xLength;
    }

    public virtual double YLength()
    {
        return yLength;
    }

    /// <summary>
    /// u(x, y, 0) = f(x, y) at an interior point.
    /// </summary>
    public virtual double InitialDisplacementAt(double x, double y)
    {
        ArgumentAssertion.assertRangeOpen(Double.valueOf(x), Double.valueOf(0.0), Double.valueOf(xLength), "x");
        ArgumentAssertion.assertRangeOpen(Double.valueOf(y), Double.valueOf(0.0), Double.valueOf(yLength), "y");
        return initialDisplacement.evaluate(x, y);
    }

    /// <summary>
    /// ∂u(x, y, t)/∂t at t = 0 at an interior point.
    /// </summary>
    public virtual double InitialVelocityAt(double x, double y)
    {
        ArgumentAssertion.assertRangeOpen(Double.valueOf(x), Double.valueOf(0.0), Double.valueOf(xLength), "x");
        ArgumentAssertion.assertRangeOpen(Double.valueOf(y), Double.valueOf(0.0), Double.valueOf(yLength), "y");
        return initialVelocity.evaluate(x, y);
    }
}
