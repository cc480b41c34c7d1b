namespace com.dortalix.jalrelor.algebra.structure
{
    /// <summary>
    /// A set with a commutative addition, a zero and an opposite of every element. Implementations
    /// declare the operations with their own types (add, minus, opposite, ZERO).
    /// </summary>
    public interface AbelianGroup
    {
    }
}
