using com.dortalix.jalrelor.misc.datastructure;

namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles
{
    /// <summary>
    /// A matrix as a table of doubles, accessed with 1-based indices.
    /// </summary>
    public interface MatrixTable : MatrixAccess, Table
    {
    }
}
