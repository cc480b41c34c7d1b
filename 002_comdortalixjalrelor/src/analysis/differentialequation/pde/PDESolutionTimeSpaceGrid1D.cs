namespace com.dortalix.jalrelor.analysis.differentialequation.pde
{
    /// <summary>
    /// A solution u(t, x) on a grid: time levels k = 0, ..., TimeLevels() and space points
    /// j = 0, ..., SpacePoints() + 1, the two ends included.
    /// </summary>
    public interface PDESolutionTimeSpaceGrid1D
    {
        int TimeLevels();

        int SpacePoints();

        /// <summary>
        /// u at time level k and space point j.
        /// </summary>
        double ValueAt(int k, int j);

        double TimeCoordinate(int k);

        double SpaceCoordinate(int j);
    }
}
