namespace com.dortalix.jalrelor.algebra.structure
{
    /// <summary>
    /// A set with an associative multiplication and a unit. Implementations declare the operations
    /// with their own types (multiply, ONE).
    /// </summary>
    public interface Monoid
    {
    }
}
