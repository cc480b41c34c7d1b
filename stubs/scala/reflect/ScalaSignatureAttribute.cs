// Stand-in for scala.reflect.ScalaSignature as IKVM shows it: an inert attribute holding the pickled
// Scala signature of a class.
using System;

namespace scala.reflect
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class ScalaSignatureAttribute : Attribute
    {
        public ScalaSignatureAttribute(object[] values) { }
    }
}
