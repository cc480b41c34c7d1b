/*
 * Holds a three-dimensional array of values indexed by time level, x index and y index, together
 * with the coordinate array for each axis, and answers queries on it. Unlike the 1D grid, boundary
 * points are read from the array rather than returned as 0. Each slice must therefore hold x count
 * + 2 by y count + 2 entries. Each accessor checks its indexes before reading: k from 0 to the
 * time count, i from 0 to x count + 1 and j from 0 to y count + 1.
 */
namespace com.dortalix.jalrelor.analysis.differentialequation.pde.finitedifference.hyperbolic.dim2;

/*
 * The solution grid produced by ExplicitCentralDifference2D.solve.
 */

using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
using Integer = java.lang.Integer;

internal class SolutionGrid2D : java.lang.Object, PDESolutionTimeSpaceGrid2D
{
    /// <summary>
    /// Number of interior x points; XCoordinates holds XPointCount + 2 entries, indexed 0 through
    /// XPointCount + 1.
    /// </summary>
    internal int XPointCount;
    internal ExplicitCentralDifference2D Solver;
    /// <summary>
    /// Number of time steps; TimeCoordinates and the first dimension of Values need one more entry
    /// than this, because k may equal it.
    /// </summary>
    internal int TimePointCount;
    internal double[] XCoordinates;
    internal double[] YCoordinates;
    /// <summary>
    /// Number of interior y points; YCoordinates holds YPointCount + 2 entries, indexed 0 through
    /// YPointCount + 1.
    /// </summary>
    internal int YPointCount;
    internal double[] TimeCoordinates;
    /// <summary>
    /// ValueAt reads this directly after its range checks, so every checked index must be readable:
    /// at least (time count + 1) by (x count + 2) by (y count + 2).
    /// </summary>
    internal double[][][] Values; // time, x, y

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(118)]
    internal SolutionGrid2D(ExplicitCentralDifference2D solver, int timePointCount, int xPointCount, int yPointCount, double[][][] values, double[] timeCoordinates, double[] xCoordinates, double[] yCoordinates)
    {
        Solver = solver;
        TimePointCount = timePointCount;
        XPointCount = xPointCount;
        YPointCount = yPointCount;
        Values = values;
        TimeCoordinates = timeCoordinates;
        XCoordinates = xCoordinates;
        YCoordinates = yCoordinates;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 51, 255, 4, 160, 150 })]
    public virtual double YCoordinate(int j)
    {
        ArgumentAssertion.assertRange(Integer.valueOf(j), Integer.valueOf(0), Integer.valueOf(YPointCount + 1), "j");
        return YCoordinates[j];
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 81, 255, 4, 123 })]
    public virtual double XCoordinate(int i)
    {
        ArgumentAssertion.assertRange(Integer.valueOf(i), Integer.valueOf(0), Integer.valueOf(XPointCount + 1), "i");
        return XCoordinates[i];
    }

    public virtual int TimeLevels()
    {
        return TimePointCount;
    }

    public virtual int XPoints()
    {
        return XPointCount;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 154, 255, 2, 159, 23, 255, 4, 160, 110, 255, 4, 3 })]
    public virtual double ValueAt(int k, int i, int j)
    {
        // With 4 time steps, 3 x points and 2 y points, k runs 0 to 4, i runs 0 to 4 and j runs 0
        // to 3; (4, 4, 3) is the far corner at the final time.
        ArgumentAssertion.assertRange(Integer.valueOf(k), Integer.valueOf(0), Integer.valueOf(TimePointCount), "k");
        ArgumentAssertion.assertRange(Integer.valueOf(i), Integer.valueOf(0), Integer.valueOf(XPointCount + 1), "i");
        ArgumentAssertion.assertRange(Integer.valueOf(j), Integer.valueOf(0), Integer.valueOf(YPointCount + 1), "j");
        return Values[k][i][j];
    }

    public virtual int YPoints()
    {
        return YPointCount;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 21, 255, 2, 160, 148 })]
    public virtual double TimeCoordinate(int k)
    {
        ArgumentAssertion.assertRange(Integer.valueOf(k), Integer.valueOf(0), Integer.valueOf(TimePointCount), "k");
        return TimeCoordinates[k];
    }
}
