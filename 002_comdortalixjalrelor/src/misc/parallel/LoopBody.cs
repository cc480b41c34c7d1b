namespace com.dortalix.jalrelor.misc.parallel
{
    /// <summary>
    /// The body of a parallel for-loop, run once for each index.
    /// </summary>
    public interface LoopBody
    {
        void run(int i);
    }
}
