// Stand-in for ikvm.internal.Serialization, IKVM's Java serialization hooks for ISerializable classes:
// writeObject stores the object's instance fields in the SerializationInfo, readObject sets them back.
// Hands on to .NET reflection and SerializationInfo.
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace ikvm.@internal
{
    public static class Serialization
    {
        public static void writeObject(object obj, SerializationInfo info)
        {
            foreach (FieldInfo f in Fields(obj)) info.AddValue(f.DeclaringType.FullName + "." + f.Name, f.GetValue(obj), f.FieldType);
        }

        public static void readObject(object obj, SerializationInfo info)
        {
            foreach (FieldInfo f in Fields(obj)) f.SetValue(obj, info.GetValue(f.DeclaringType.FullName + "." + f.Name, f.FieldType));
        }

        private static IEnumerable<FieldInfo> Fields(object obj)
        {
            for (System.Type t = obj.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsNotSerialized) yield return f;
                }
            }
        }
    }
}
