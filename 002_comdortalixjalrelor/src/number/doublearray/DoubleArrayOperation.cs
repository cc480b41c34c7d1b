namespace com.dortalix.jalrelor.number.doublearray
{
    /// <summary>
    /// Entry-by-entry arithmetic on two double arrays of the same length.
    /// </summary>
    public interface DoubleArrayOperation
    {
        double[] add(double[] a, double[] b);

        double[] minus(double[] a, double[] b);

        double[] multiply(double[] a, double[] b);
    }
}
