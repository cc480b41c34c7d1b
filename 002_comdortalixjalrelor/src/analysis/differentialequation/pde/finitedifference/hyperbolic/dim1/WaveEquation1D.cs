using UnivariateRealFunction = com.dortalix.jalrelor.analysis.function.rn2r1.univariate.UnivariateRealFunction;
using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
using Package = com.dortalix.jalrelor.misc.license.Package;
using Double = java.lang.Double;

namespace com.dortalix.jalrelor.analysis.differentialequation.pde.finitedifference.hyperbolic.dim1;

/// <summary>
/// This class is a model of a 1-dimensional wave equation.
/// 1-dimensional wave equation can be described as equation
/// 
///   ∂<sup>2</sup>u/∂t<sup>2</sup> = β ∂<sup>2</sup>u/∂x<sup>2</sup>,
///   u(x, t) = f(x) and ∂u(x, t)/∂t = g(x) at t = 0,
///   0 &lt; x &lt; a,
///   u(0, t) = u(a, t) = 0 for all t,
///   0 &lt; t &lt; T
///   
/// </summary>
/// <seealso cref="com.dortalix.jalrelor.analysis.differentialequation.pde.PDE"/>
/// <seealso cref="PoissonEquation2D"/>
/// <seealso cref="ExplicitCentralDifference1D"/>
public class WaveEquation1D : java.lang.Object, PDE
{
    /// <summary>
    /// Model of u_tt = β u_xx on (0, a) with u = 0 at both ends; only positive β, T and a are
    /// accepted.
    /// </summary>
    private double duration;
    private double coefficient;
    private UnivariateRealFunction initialDisplacement;
    private double length;
    private UnivariateRealFunction initialVelocity;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    public static void clinit()
    {
    }

    public virtual double GetDuration()
    {
        return duration;
    }

    public virtual double beta()
    {
        return coefficient;
    }

    /// <summary>
    /// u(x, 0) = f(x)
    /// </summary>
    /// <param name="x"> a point in (0, a) </param>
    /// <returns> the initial displacement at x </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 136, 255, 7, 35 })]
    public virtual double InitialDisplacementAt(double x)
    {
        // The interval is open, so x = 0 and x = a are rejected; the ends are fixed at zero and
        // never need f.
        ArgumentAssertion.assertRangeOpen(Double.valueOf(x), Double.valueOf(0.0), Double.valueOf(length), "x");
        return initialDisplacement.evaluate(x);
    }

    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 46, 235, 160, 185 })]
    static WaveEquation1D()
    {
        // Runs once, before the first use of the type; a failed check here stops the type from
        // being used at all.
        Package.validate("OPDE");
    }

    /// <param name="beta"> β, the coefficient of ∂<sup>2</sup>u/∂x<sup>2</sup> </param>
    /// <param name="T"> the time horizon </param>
    /// <param name="a"> the length of the space domain </param>
    /// <param name="f"> f(x) </param>
    /// <param name="g"> g(x) </param>
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 37, 232, 160, 193, 241, 158, 248, 241, 160, 142, 241, 160, 86, 233, 159, 68, 233, 160, 173, 233, 84, 232, 159, 143, 232, 160, 76 })]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public WaveEquation1D(double beta, double T, double a, UnivariateRealFunction f, UnivariateRealFunction g)
    {
        // Lengths and β must be strictly positive; a zero length would give a zero step size, and
        // the solver divides by it.
        ArgumentAssertion.assertPositive(Double.valueOf(beta), "beta");
        ArgumentAssertion.assertPositive(Double.valueOf(T), "T");
        ArgumentAssertion.assertPositive(Double.valueOf(a), "a");

        coefficient = beta;
        duration = T;
        length = a;
        // f and g are stored without checks; a null function only fails later, when a displacement
        // or velocity is evaluated.
        initialDisplacement = f;
        initialVelocity = g;
    }

    /// <summary>
    /// ∂u(x, t)/∂t evaluated at t = 0
    /// </summary>
    /// <param name="x"> a point in (0, a) </param>
    /// <returns> the initial velocity at x </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 5, 255, 7, 89 })]
    public virtual double InitialVelocityAt(double x)
    {
        // Open interval for the same reason as the displacement: the fixed ends have no velocity
        // to evaluate.
        ArgumentAssertion.assertRangeOpen(Double.valueOf(x), Double.valueOf(0.0), Double.valueOf(length), "x");
        return initialVelocity.evaluate(x);
    }

    public virtual double GetLength()
    {
        return length;
    }
}
