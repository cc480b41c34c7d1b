namespace com.dortalix.jalrelor.algebra.linear.matrix
{
    /// <summary>
    /// Thrown when a matrix entry is read or written at a position the matrix does not hold or
    /// does not let be changed.
    /// </summary>
    [global::System.Serializable]
    public class MatrixAccessException : java.lang.RuntimeException
    {
        public MatrixAccessException(string message) : base(message)
        {
        }
    }
}
