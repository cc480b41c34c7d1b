using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
using Package = com.dortalix.jalrelor.misc.license.Package;
using DoubleUtils = com.dortalix.jalrelor.number.DoubleUtils;
using Integer = java.lang.Integer;

namespace com.dortalix.jalrelor.analysis.differentialequation.pde.finitedifference.hyperbolic.dim2;

/// <summary>
/// This class provides an explicit finite difference method for solving the 2-dimensional
/// wave equation. 2nd-order central differences in time and in both space directions give
/// 
///   u<sup>k+1</sup><sub>i,j</sub> = 2(1 − μx − μy) u<sup>k</sup><sub>i,j</sub>
///     + μx (u<sup>k</sup><sub>i−1,j</sub> + u<sup>k</sup><sub>i+1,j</sub>)
///     + μy (u<sup>k</sup><sub>i,j−1</sub> + u<sup>k</sup><sub>i,j+1</sub>) − u<sup>k−1</sup><sub>i,j</sub>,
/// 
/// with μx = β Δt²/Δx² and μy = β Δt²/Δy². Like its 1-dimensional sibling, the scheme is stable
/// only for small enough steps in time (here μx + μy ≤ 1), and this is not checked.
/// </summary>
public class ExplicitCentralDifference2D : java.lang.Object, PDESolver
{
    static ExplicitCentralDifference2D()
    {
        Package.validate("OPDE");
    }

    /// <param name="pde"> the wave equation </param>
    /// <param name="m"> the number of time steps; the grid has m + 1 time levels </param>
    /// <param name="n"> the number of interior points along x </param>
    /// <param name="l"> the number of interior points along y </param>
    /// <returns> the solution on the grid, with the zero boundary values stored </returns>
    public virtual PDESolutionTimeSpaceGrid2D solve(WaveEquation2D pde, int m, int n, int l)
    {
        ArgumentAssertion.assertGreaterThan(Integer.valueOf(m), Integer.valueOf(1), "the number of time-axis grid points");
        ArgumentAssertion.assertGreaterThan(Integer.valueOf(n), Integer.valueOf(1), "the number of x-axis grid points");
        ArgumentAssertion.assertGreaterThan(Integer.valueOf(l), Integer.valueOf(1), "the number of y-axis grid points");

        double[] time = DoubleUtils.seq(0.0, pde.GetDuration(), m + 1);
        double[] x = DoubleUtils.seq(0.0, pde.XLength(), n + 2);
        double[] y = DoubleUtils.seq(0.0, pde.YLength(), l + 2);
        double dt = time[1];
        double muX = pde.beta() * dt * dt / (x[1] * x[1]);
        double muY = pde.beta() * dt * dt / (y[1] * y[1]);

        // [time][x][y]; the boundary rows and columns stay 0
        double[][][] u = new double[m + 1][][];
        for (int k = 0; k <= m; ++k)
        {
            u[k] = new double[n + 2][];
            for (int i = 0; i < n + 2; ++i)
            {
                u[k][i] = new double[l + 2];
            }
        }

        for (int i = 1; i <= n; ++i)
        {
            for (int j = 1; j <= l; ++j)
            {
                u[0][i][j] = pde.InitialDisplacementAt(x[i], y[j]);
            }
        }

        // at t = 0 the central difference of ∂u/∂t gives u^{-1} = u^1 − 2Δt g, so the first level
        // is half a step plus Δt g
        for (int i = 1; i <= n; ++i)
        {
            for (int j = 1; j <= l; ++j)
            {
                u[1][i][j] = 0.5 * Step(u[0], i, j, muX, muY) + dt * pde.InitialVelocityAt(x[i], y[j]);
            }
        }

        for (int k = 1; k < m; ++k)
        {
            for (int i = 1; i <= n; ++i)
            {
                for (int j = 1; j <= l; ++j)
                {
                    u[k + 1][i][j] = Step(u[k], i, j, muX, muY) - u[k - 1][i][j];
                }
            }
        }

        return new SolutionGrid2D(this, m, n, l, u, time, x, y);
    }

    /// <summary>
    /// 2(1 − μx − μy) u<sub>i,j</sub> + μx (u<sub>i−1,j</sub> + u<sub>i+1,j</sub>) + μy (u<sub>i,j−1</sub> + u<sub>i,j+1</sub>).
    /// </summary>
    private static double Step(double[][] u, int i, int j, double muX, double muY)
    {
        return 2.0 * (1.0 - muX - muY) * u[i][j]
            + muX * (u[i - 1][j] + u[i + 1][j])
            + muY * (u[i][j - 1] + u[i][j + 1]);
    }
}
