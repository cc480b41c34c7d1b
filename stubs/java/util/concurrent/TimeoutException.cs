// Stand-in for java.util.concurrent.TimeoutException: a blocking wait ended before its result came.
// Hands on to nothing.
namespace java.util.concurrent
{
    [global::System.Serializable]
    public class TimeoutException : java.lang.Exception
    {
        public TimeoutException(string message) : base(message) { }
    }
}
