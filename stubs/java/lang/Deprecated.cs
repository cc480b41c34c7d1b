// Stand-in for the java.lang.Deprecated annotation: an inert attribute. It hands on to nothing.
namespace java.lang
{
    [global::System.AttributeUsage(global::System.AttributeTargets.All)]
    public sealed class DeprecatedAttribute : global::System.Attribute
    {
        public DeprecatedAttribute()
        {
        }

        public DeprecatedAttribute(object[] definition)
        {
        }
    }
}
