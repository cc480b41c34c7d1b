namespace com.dortalix.jalrelor.algebra.structure
{
    /// <summary>
    /// A ring in which every non-zero element has a multiplicative inverse, e.g., the real numbers.
    /// </summary>
    public interface Field : Ring
    {
    }
}
