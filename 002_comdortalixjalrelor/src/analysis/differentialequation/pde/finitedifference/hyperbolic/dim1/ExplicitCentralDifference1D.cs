/*
 * Solves the 1D wave equation with fixed zero ends by an explicit central difference scheme in
 * time and space. solve lays out a uniform time grid of m steps and a space grid of n interior
 * points plus the two ends, then builds a symmetric tridiagonal matrix A from mu = beta·dt²/dx².
 * It advances one vector of interior displacements per time level. Level 0 samples the initial
 * displacement. Level 1 is half of A times those displacements plus dt times the initial velocity.
 * Every later level follows w[k+1] = A·w[k] − w[k−1]. The m+1 vectors and both coordinate arrays
 * go to SolutionGrid1D, which answers queries.
 */
using Matrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.Matrix;
using DenseVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector;
using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;
using TridiagonalMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.diagonal.TridiagonalMatrix;
using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
using Package = com.dortalix.jalrelor.misc.license.Package;
using DoubleUtils = com.dortalix.jalrelor.number.DoubleUtils;
using Arrays = java.util.Arrays;
using Integer = java.lang.Integer;

namespace com.dortalix.jalrelor.analysis.differentialequation.pde.finitedifference.hyperbolic.dim1;

/// <summary>
/// This class provide an explicit finite difference method for solving
/// wave equation.
/// 2nd-order central difference is applied to construct the ODEs.
/// </summary>
public class ExplicitCentralDifference1D : java.lang.Object, PDESolver
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    public static void clinit()
    {
    }

    /// <summary>
    /// Row j of A·w gives 2(1−mu)·w[j] + mu·(w[j−1] + w[j+1]), the central difference update; the
    /// missing neighbours in the first and last rows stand for the zero boundary values. For mu =
    /// 0.5 and size 3 the diagonal is 1.0 and both off-diagonals are 0.5. The same offDiagonal
    /// array serves as sub- and super-diagonal, so A is symmetric.
    /// </summary>
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 25, 231, 160, 115, 248, 159, 167, 233, 160, 150, 232, 46 })]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static Matrix CreateIterationMatrix(double mu, int size)
    {
        double[] diagonal = new double[size];
        Arrays.fill(diagonal, 2.0 * (1.0 - mu));

        // There are size − 1 off-diagonal entries; solve requires n ≥ 2, so this length is at
        // least 1.
        double[] offDiagonal = new double[size - 1];
        Arrays.fill(offDiagonal, mu);

        TridiagonalMatrix.clinit();
        return new TridiagonalMatrix(new double[][] { offDiagonal, diagonal, offDiagonal });
    }

    /// <summary>
    /// Samples f only at the interior points space[1] through space[count], setting indices 1 to
    /// count, so the vector is used with 1-based positions. The two end coordinates are skipped
    /// because InitialDisplacementAt asserts an open range that rejects x = 0 and x = a.
    /// </summary>
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 67, 229, 47, 231, 107, 230, 47, 240, 81, 230, 160, 79 })]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static Vector InitialDisplacements(WaveEquation1D pde, double[] space)
    {
        int count = space.Length - 2;
        DenseVector vector = new DenseVector(count);

        for (int i = 1; i <= count; i++)
        {
            vector.@set(i, pde.InitialDisplacementAt(space[i]));
        }
        return vector;
    }

    /// <summary>
    /// Same sampling as InitialDisplacements but for the initial velocity g, giving the vector that
    /// the first time step scales by dt.
    /// </summary>
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 133, 229, 159, 141, 231, 34, 230, 12, 240, 116, 230, 160, 135 })]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static Vector InitialVelocities(WaveEquation1D pde, double[] space)
    {
        int count = space.Length - 2;
        DenseVector vector = new DenseVector(count);

        for (int i = 1; i <= count; i++)
        {
            vector.@set(i, pde.InitialVelocityAt(space[i]));
        }
        return vector;
    }

    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 181, 246, 112, 246, 160, 98, 244, 123, 244, 159, 68, 233, 160, 173, 228, 84, 229, 159, 126, 233, 160, 88, 232, 97, 244, 31, 232, 117, 243, 159, 182, 234, 160, 78, 233, 159, 73, 233, 159, 185, 255, 8, 160, 177, 232, 69, 252, 59, 232, 159, 116 })]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual PDESolutionTimeSpaceGrid1D solve(WaveEquation1D pde, int m, int n)
    {
        // Both counts must exceed 1: n ≥ 2 keeps the tridiagonal matrix at least 2 by 2, and m ≥ 2
        // lets the recurrence run at least once.
        ArgumentAssertion.assertGreaterThan(Integer.valueOf(m), Integer.valueOf(1), "the number of time-axis grid points");
        ArgumentAssertion.assertGreaterThan(Integer.valueOf(n), Integer.valueOf(1), "the number of space-axis grid points");

        // consider both the time dimension and the space dimension as two independent uniform axes
        // divide the time and space dimensions into m and n equal parts respectively
        // and finally, we get a time-space grid
        double[] time = DoubleUtils.seq(0.0, pde.GetDuration(), m + 1);
        // Here m + 1 points split [0, T] into m steps, and n + 2 points give n interior points
        // plus both ends; for a = 1 and n = 3 the space grid is 0, 0.25, 0.5, 0.75, 1.
        double[] space = DoubleUtils.seq(0.0, pde.GetLength(), n + 2);

        Vector[] solution = new Vector[m + 1];
        // Both grids are uniform and start at 0, so their second entries equal the steps: T/m for
        // time and a/(n+1) for space.
        double timeStepSize = time[1];
        double spaceStepSize = space[1];

        // Level 0 holds the initial displacement at the interior points; it has the same content
        // as vt below but is built separately.
        solution[0] = new DenseVector(n);
        for (int i = 1; i <= n; i++)
        {
            solution[0].@set(i, pde.InitialDisplacementAt(space[i]));
        }

        // With beta = 1, T = 1, m = 4, a = 1 and n = 3, both steps are 0.25 and mu = 1, which
        // makes the diagonal 0. Explicit schemes of this kind are known to stay bounded only when
        // mu is at most 1, so m and n together decide whether the results blow up.
        double miu = pde.beta() * (timeStepSize * timeStepSize) / (spaceStepSize * spaceStepSize);
        Matrix mtx = CreateIterationMatrix(miu, n);

        Vector vt = InitialDisplacements(pde, space); //initial displacements at the interior space points
        // vt and vt1 feed the first step, w[1] = 0.5·A·f + dt·g, which takes the place of the
        // unknown w[−1] by using the initial velocity.
        Vector vt1 = InitialVelocities(pde, space); //initial velocities at the interior space points

        //various methods are used to calculate w[k+1] based on whether k = 0.
        solution[1] = mtx.multiply(vt).scaled(0.5).@add(vt1.scaled(timeStepSize));

        // Each later level needs the two before it; the loop stops at k = m − 1, so the last level
        // written is solution[m].
        for (int k = 1; k < m; k++)
        {
            solution[k + 1] = mtx.multiply(solution[k]).minus(solution[k - 1]);
        }

        // m and n are passed as counts, while time and space keep m + 1 and n + 2 entries, so the
        // grid can index from 0 to m and from 0 to n + 1.
        return new SolutionGrid1D(this, m, n, solution, time, space);
    }

    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 154, 235, 161, 1 })]
    static ExplicitCentralDifference1D()
    {
        Package.validate("OPDE");
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(105)]
    public ExplicitCentralDifference1D()
    {
    }
}
