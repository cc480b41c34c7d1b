// Stand-in for scala.math Ordering and Numeric: the comparisons and arithmetic that the trait helpers
// call (sorted, min, max, sum, product). Plain interfaces; callers pass their own instances.
namespace scala.math
{
    public interface Ordering
    {
        int compare(object x, object y);
    }

    public interface Numeric : Ordering
    {
        object plus(object x, object y);
        object times(object x, object y);
        object zero();
        object one();
    }
}
