/*
 * Stores the result of ExplicitCentralDifference1D.solve and answers point queries on it. Each
 * stored vector holds only the n interior displacements of one time level, addressed 1 to n, while
 * the space coordinates include both ends. ValueAt therefore returns 0 for j = 0 and j = n + 1,
 * the fixed ends, and reads the vector for any index between. Every accessor range-checks its
 * index first, with k from 0 to the time count and j from 0 to n + 1.
 */
namespace com.dortalix.jalrelor.analysis.differentialequation.pde.finitedifference.hyperbolic.dim1;

/// <summary>
/// This class provides a means to get the solution of the wave equation.
/// </summary>
internal class SolutionGrid1D : java.lang.Object, PDESolutionTimeSpaceGrid1D
{
    internal ExplicitCentralDifference1D Solver;
    internal double[] TimeCoordinates;
    /// <summary>
    /// One vector per time level, m + 1 in all; entry j of level k is the displacement at
    /// SpaceCoordinates[j] for interior j.
    /// </summary>
    internal com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector[] Vectors;
    /// <summary>
    /// This is n, the number of interior points; the space coordinate array has n + 2 entries.
    /// </summary>
    internal int SpacePointCount;
    /// <summary>
    /// This is m, the number of time steps; valid k runs from 0 to m, one more level than this
    /// count.
    /// </summary>
    internal int TimePointCount;
    internal double[] SpaceCoordinates;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(47)]
    internal SolutionGrid1D(ExplicitCentralDifference1D solver, int timePointCount, int spacePointCount, com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector[] vectors, double[] timeCoordinates, double[] spaceCoordinates)
    {
        Solver = solver;
        TimePointCount = timePointCount;
        SpacePointCount = spacePointCount;
        Vectors = vectors;
        TimeCoordinates = timeCoordinates;
        SpaceCoordinates = spaceCoordinates;
    }

    public virtual int TimeLevels()
    {
        return TimePointCount;
    }

    public virtual int SpacePoints()
    {
        return SpacePointCount;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 109, 255, 2, 89, 255, 4, 89, 238, 159, 181, 230, 96 })]
    public virtual double ValueAt(int k, int j)
    {
        com.dortalix.jalrelor.misc.ArgumentAssertion.assertRange(java.lang.Integer.valueOf(k), java.lang.Integer.valueOf(0), java.lang.Integer.valueOf(TimePointCount), "k");
        com.dortalix.jalrelor.misc.ArgumentAssertion.assertRange(java.lang.Integer.valueOf(j), java.lang.Integer.valueOf(0), java.lang.Integer.valueOf(SpacePointCount + 1), "j");

        // With n = 3, j = 0 and j = 4 return 0 without reading Vectors, while j = 2 reads entry 2
        // of level k.
        if (j == 0 || j == SpacePointCount + 1)
        {
            return 0f;
        }
        return Vectors[k].@get(j);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 68, 255, 4, 123 })]
    public virtual double SpaceCoordinate(int j)
    {
        com.dortalix.jalrelor.misc.ArgumentAssertion.assertRange(java.lang.Integer.valueOf(j), java.lang.Integer.valueOf(0), java.lang.Integer.valueOf(SpacePointCount + 1), "j");
        return SpaceCoordinates[j];
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 67, 255, 2, 103 })]
    public virtual double TimeCoordinate(int k)
    {
        com.dortalix.jalrelor.misc.ArgumentAssertion.assertRange(java.lang.Integer.valueOf(k), java.lang.Integer.valueOf(0), java.lang.Integer.valueOf(TimePointCount), "k");
        return TimeCoordinates[k];
    }
}
