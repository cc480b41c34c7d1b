namespace com.dortalix.jalrelor.analysis.function.matrix
{
    using Matrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.Matrix;

    /// <summary>
    /// A matrix that depends on one real variable, e.g. time.
    /// </summary>
    public interface R1toMatrix
    {
        Matrix evaluate(double x);
    }
}
