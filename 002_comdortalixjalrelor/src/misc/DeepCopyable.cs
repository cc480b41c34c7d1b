namespace com.dortalix.jalrelor.misc
{
    /// <summary>
    /// An object that can make an independent copy of itself.
    /// </summary>
    public interface DeepCopyable
    {
        /// <summary>
        /// Makes a copy that shares no mutable state with this object.
        /// </summary>
        object deepCopy();
    }
}
