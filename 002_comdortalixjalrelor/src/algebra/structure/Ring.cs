namespace com.dortalix.jalrelor.algebra.structure
{
    /// <summary>
    /// An abelian group under addition that is also a monoid under multiplication.
    /// </summary>
    public interface Ring : AbelianGroup, Monoid
    {
    }
}
