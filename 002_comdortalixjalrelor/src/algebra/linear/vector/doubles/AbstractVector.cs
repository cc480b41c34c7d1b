namespace com.dortalix.jalrelor.algebra.linear.vector.doubles
{
    using System.Runtime.CompilerServices;
    using DenseVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector;
    using Field = com.dortalix.jalrelor.algebra.structure.Field;
    using MatrixPropertyUtils = com.dortalix.jalrelor.algebra.linear.matrix.doubles.MatrixPropertyUtils;
    using Real = com.dortalix.jalrelor.number.Real;

    /// <summary>
    /// A vector whose operations are computed from its entries, read with get and size; each
    /// operation returns a new DenseVector. A subclass supplies the storage (size, get, set) and
    /// deepCopy, and may override an operation with a faster one.
    /// </summary>
    public abstract class AbstractVector : java.lang.Object, Vector
    {
        /// <summary>
        /// The static setup hook that subclasses call before they are used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void clinit()
        {
        }

        public abstract int size();

        /// <summary>
        /// Indices run from 1 to size(), both for get and for set.
        /// </summary>
        public abstract double get(int i);

        public abstract void set(int i, double value);

        public abstract Vector deepCopy();

        public virtual Vector add(Vector that)
        {
            // Sizes are checked before entries are paired, so a shorter that is never read past
            // its end.
            MatrixPropertyUtils.throwIfNotEqualSize(this, that);
            DenseVector result = new DenseVector(size());
            for (int i = 1; i <= size(); ++i)
            {
                result.set(i, get(i) + that.get(i));
            }
            return result;
        }

        /// <summary>
        /// Adds c to every entry.
        /// </summary>
        public virtual Vector add(double c)
        {
            DenseVector result = new DenseVector(size());
            for (int i = 1; i <= size(); ++i)
            {
                result.set(i, get(i) + c);
            }
            return result;
        }

        public virtual Vector minus(Vector that)
        {
            MatrixPropertyUtils.throwIfNotEqualSize(this, that);
            DenseVector result = new DenseVector(size());
            for (int i = 1; i <= size(); ++i)
            {
                result.set(i, get(i) - that.get(i));
            }
            return result;
        }

        public virtual Vector minus(double c)
        {
            // Same as adding -c to every entry.
            return add(-c);
        }

        public virtual Vector multiply(Vector that)
        {
            MatrixPropertyUtils.throwIfNotEqualSize(this, that);
            DenseVector result = new DenseVector(size());
            for (int i = 1; i <= size(); ++i)
            {
                result.set(i, get(i) * that.get(i));
            }
            return result;
        }

        public virtual Vector divide(Vector that)
        {
            MatrixPropertyUtils.throwIfNotEqualSize(this, that);
            DenseVector result = new DenseVector(size());
            for (int i = 1; i <= size(); ++i)
            {
                // No check for zero divisors: under IEEE arithmetic x / 0 gives an infinity, and 0
                // / 0 gives NaN.
                result.set(i, get(i) / that.get(i));
            }
            return result;
        }

        public virtual Vector scaled(double c)
        {
            DenseVector result = new DenseVector(size());
            for (int i = 1; i <= size(); ++i)
            {
                result.set(i, get(i) * c);
            }
            return result;
        }

        /// <summary>
        /// Only doubleValue() of c is used.
        /// </summary>
        public virtual Vector scaled(Real c)
        {
            return scaled(c.doubleValue());
        }

        /// <summary>
        /// The scalar must be a Real.
        /// </summary>
        public virtual object scaled(Field c)
        {
            // Any other Field fails the cast with an InvalidCastException.
            return scaled((Real)(object)c);
        }

        public virtual Vector pow(double c)
        {
            DenseVector result = new DenseVector(size());
            for (int i = 1; i <= size(); ++i)
            {
                // Math.pow gives NaN for a negative entry and a non-integer c.
                result.set(i, java.lang.Math.pow(get(i), c));
            }
            return result;
        }

        public virtual double norm()
        {
            return norm(2.0);
        }

        /// <summary>
        /// A finite p gives (sum |x_i|^p)^(1/p). For example, [3, 4] with p = 2 gives 5. p =
        /// +infinity gives the largest |x_i|, and p = -infinity gives the smallest. An empty vector
        /// gives 0 for +infinity and +infinity for -infinity.
        /// </summary>
        public virtual double norm(double p)
        {
            double result = 0.0;
            if (double.IsPositiveInfinity(p) || double.IsNegativeInfinity(p))
            {
                result = double.IsPositiveInfinity(p) ? 0.0 : double.PositiveInfinity;
                for (int i = 1; i <= size(); ++i)
                {
                    double a = java.lang.Math.abs(get(i));
                    result = double.IsPositiveInfinity(p) ? java.lang.Math.max(result, a) : java.lang.Math.min(result, a);
                }
                return result;
            }
            for (int i = 1; i <= size(); ++i)
            {
                result += java.lang.Math.pow(java.lang.Math.abs(get(i)), p);
            }
            return java.lang.Math.pow(result, 1.0 / p);
        }

        public virtual double innerProduct(Vector that)
        {
            MatrixPropertyUtils.throwIfNotEqualSize(this, that);
            double result = 0.0;
            for (int i = 1; i <= size(); ++i)
            {
                result += get(i) * that.get(i);
            }
            return result;
        }

        /// <summary>
        /// The argument must be a Vector.
        /// </summary>
        public virtual double innerProduct(object that)
        {
            return innerProduct((Vector)that);
        }

        public virtual double angle(Vector that)
        {
            // The result is in radians. A zero vector on either side makes the quotient 0 / 0, and
            // the result is NaN.
            return java.lang.Math.acos(innerProduct(that) / norm() / that.norm());
        }

        public virtual Vector opposite()
        {
            return scaled(-1.0);
        }

        public virtual Vector ZERO()
        {
            return new DenseVector(size());
        }

        public virtual double[] toArray()
        {
            double[] result = new double[size()];
            for (int i = 1; i <= size(); ++i)
            {
                // The array is 0-based, while get is 1-based.
                result[i - 1] = get(i);
            }
            return result;
        }

        /// <summary>
        /// The entries in brackets, separated by commas, e.g., [1.0, 2.5].
        /// </summary>
        public override string toString()
        {
            java.lang.StringBuilder text = new java.lang.StringBuilder();
            text.append("[");
            for (int i = 1; i <= size(); ++i)
            {
                // The separator goes before every entry except the first, so there is no trailing
                // comma.
                text.append(i > 1 ? ", " : "").append(java.lang.String.valueOf(get(i)));
            }
            return text.append("]").toString();
        }
    }
}
