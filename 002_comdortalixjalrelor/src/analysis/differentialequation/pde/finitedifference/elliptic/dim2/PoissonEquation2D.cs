/*
 * Models a Poisson problem on the rectangle from 0 to a in x and from 0 to b in y. It stores the
 * two lengths and two bivariate functions supplied by the caller. The constructor checks only that
 * both lengths are positive, then keeps f and g as given; they are evaluated on each query, not
 * sampled up front. SourceTermAt evaluates f and ExactSolutionAt evaluates g. Each first checks
 * that x lies between 0 and the x-length and y between 0 and the y-length, so a grid solver can
 * sample them at any grid point of the rectangle, edges included.
 */
using BivariateRealFunction = com.dortalix.jalrelor.analysis.function.rn2r1.BivariateRealFunction;
using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
using Package = com.dortalix.jalrelor.misc.license.Package;
using Double = java.lang.Double;

namespace com.dortalix.jalrelor.analysis.differentialequation.pde.finitedifference.elliptic.dim2;

/// <summary>
/// This class is a model of a 2-dimensional Poisson equation.
/// 2-dimensional Poisson equation can be described as equation
/// 
///   ∂<sup>2</sup>u/∂x<sup>2</sup> + ∂<sup>2</sup>u/∂y<sup>2</sup> = f(x, y)
///   u(x, y) = g(x, y) at x=0, x=a, y=0, y=b,
///   0 &lt; x &lt; a,  0 &lt; y &lt; b
/// 
/// </summary>
/// <seealso cref="com.dortalix.jalrelor.analysis.differentialequation.pde.PDE"/>
/// <seealso cref="WaveEquation1D"/>
/// <seealso cref="com.dortalix.jalrelor.number.DoubleUtils"/>
public class PoissonEquation2D : java.lang.Object, PDE
{
    /// <summary>
    /// The right-hand side f from the constructor; SourceTermAt evaluates it afresh on every call.
    /// </summary>
    private BivariateRealFunction sourceTerm;
    /// <summary>
    /// Holds g, which ExactSolutionAt evaluates; in the equation it gives u on the four edges x =
    /// 0, x = a, y = 0 and y = b.
    /// </summary>
    private BivariateRealFunction exactSolution;
    private double xLength;
    private double yLength;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    public static void clinit()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 88, 255, 7, 159, 111, 255, 7, 160, 166 })]
    public virtual double SourceTermAt(double x, double y)
    {
        // Both coordinates are checked before f is evaluated, so a point outside the rectangle
        // fails in the assertion and never reaches f; with a = 2, x = 2.5 is rejected.
        ArgumentAssertion.assertRange(Double.valueOf(x), Double.valueOf(0.0), Double.valueOf(xLength), "x");
        ArgumentAssertion.assertRange(Double.valueOf(y), Double.valueOf(0.0), Double.valueOf(yLength), "y");
        return sourceTerm.evaluate(x, y);
    }

    public virtual double XLength()
    {
        return xLength;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 67, 255, 7, 103, 255, 7, 60 })]
    public virtual double ExactSolutionAt(double x, double y)
    {
        ArgumentAssertion.assertRange(Double.valueOf(x), Double.valueOf(0.0), Double.valueOf(xLength), "x");
        ArgumentAssertion.assertRange(Double.valueOf(y), Double.valueOf(0.0), Double.valueOf(yLength), "y");
        return exactSolution.evaluate(x, y);
    }

    /// <summary>
    /// Runs Package.validate once, when the type is first initialized, so a failing check stops
    /// every use of the class, static or instance.
    /// </summary>
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 167, 235, 158, 233 })]
    static PoissonEquation2D()
    {
        Package.validate("OPDE");
    }

    public virtual double YLength()
    {
        return yLength;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 111, 232, 27, 241, 159, 107, 241, 112, 233, 160, 121, 233, 160, 72, 231, 158, 248, 232, 160, 142 })]
    public PoissonEquation2D(double a, double b, BivariateRealFunction f, BivariateRealFunction g)
    {
        // Zero or negative lengths are rejected before any field is set; f and g are not checked
        // here, so problems with them show up only when a query evaluates them.
        ArgumentAssertion.assertPositive(Double.valueOf(a), "a");
        ArgumentAssertion.assertPositive(Double.valueOf(b), "b");

        xLength = a;
        yLength = b;
        sourceTerm = f;
        exactSolution = g;
    }
}
