namespace com.dortalix.jalrelor.analysis.differentialequation.pde
{
    /// <summary>
    /// A solution u(t, x, y) on a grid: time levels k = 0, ..., TimeLevels(), x points
    /// i = 0, ..., XPoints() + 1 and y points j = 0, ..., YPoints() + 1, the boundary included.
    /// </summary>
    public interface PDESolutionTimeSpaceGrid2D
    {
        int TimeLevels();

        int XPoints();

        int YPoints();

        /// <summary>
        /// u at time level k and space point (i, j).
        /// </summary>
        double ValueAt(int k, int i, int j);

        double TimeCoordinate(int k);

        double XCoordinate(int i);

        double YCoordinate(int j);
    }
}
