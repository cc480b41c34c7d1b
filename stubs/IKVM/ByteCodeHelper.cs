// Stand-in for IKVM.Runtime.ByteCodeHelper, the IKVM runtime's bytecode helpers. MapException maps a
// caught .NET exception onto the Java type a catch block asks for: it returns the exception as T when
// it is a T, and null when it is not. A plain .NET runtime exception (null reference, index out of
// range, invalid cast, arithmetic) counts as a java.lang.RuntimeException; a java.lang.Error never
// counts as an Exception.
using System;

namespace IKVM.Runtime
{
    public static class ByteCodeHelper
    {
        public enum MapFlags { None = 0, NoRemapping = 1, Unused = 2 }

        public static T MapException<T>(Exception x, MapFlags mode) where T : Exception
        {
            if (x is T t)
            {
                return t;
            }
            if (x is java.lang.Throwable)
            {
                return null;
            }
            bool runtime = x is NullReferenceException || x is IndexOutOfRangeException || x is InvalidCastException
                || x is ArithmeticException || x is ArgumentException || x is InvalidOperationException
                || x is NotSupportedException || x is FormatException || x is OverflowException;
            if (runtime && typeof(T).IsAssignableFrom(typeof(java.lang.RuntimeException)))
            {
                return (T)(Exception)new java.lang.RuntimeException(x.Message, x);
            }
            return null;
        }

        // Java's (int) of a double: NaN gives 0, values out of range give int's bounds.
        public static int d2i(double d)
        {
            if (double.IsNaN(d))
            {
                return 0;
            }
            return d >= int.MaxValue ? int.MaxValue : d <= int.MinValue ? int.MinValue : (int)d;
        }

        // System.arraycopy for arrays of objects and of 8-byte primitives, over Array.Copy.
        public static void arraycopy(object src, int srcPos, object dest, int destPos, int length)
        {
            Array.Copy((Array)src, srcPos, (Array)dest, destPos, length);
        }

        public static void arraycopy_primitive_8(Array src, int srcPos, Array dest, int destPos, int length)
        {
            Array.Copy(src, srcPos, dest, destPos, length);
        }

        // Java's multianewarray: an array of the given array type with the given sizes of its first
        // dimensions, each level filled with new arrays; the levels past the sizes stay null.
        public static object multianewarray(RuntimeTypeHandle typeHandle, int[] lengths)
        {
            return NewArray(Type.GetTypeFromHandle(typeHandle), lengths, 0);
        }

        private static Array NewArray(Type type, int[] lengths, int level)
        {
            Array array = Array.CreateInstance(type.GetElementType(), lengths[level]);
            if (level + 1 < lengths.Length)
            {
                for (int i = 0; i < lengths[level]; ++i)
                {
                    array.SetValue(NewArray(type.GetElementType(), lengths, level + 1), i);
                }
            }
            return array;
        }
    }
}
