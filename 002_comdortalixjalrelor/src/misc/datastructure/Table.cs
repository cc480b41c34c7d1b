namespace com.dortalix.jalrelor.misc.datastructure
{
    /// <summary>
    /// A table of rows and columns.
    /// </summary>
    public interface Table
    {
        int nRows();

        int nCols();
    }
}
