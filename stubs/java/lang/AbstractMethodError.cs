// Stand-in for java.lang.AbstractMethodError, thrown where a method that a subclass must
// override is called unoverridden. It hands on to java.lang.Error (stubs/java/lang/Throwable.cs).
namespace java.lang
{
    [global::System.Serializable]
    public class AbstractMethodError : Error
    {
        public AbstractMethodError() { }
        public AbstractMethodError(string message) : base(message) { }
    }
}
