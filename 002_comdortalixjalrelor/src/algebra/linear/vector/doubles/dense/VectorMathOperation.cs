using System;
using System.Diagnostics;

namespace com.dortalix.jalrelor.algebra.linear.vector.doubles.dense
{
	using RandomStandardNormalNumberGenerator = com.dortalix.jalrelor.stats.random.rng.univariate.normal.RandomStandardNormalNumberGenerator;
	using UnivariateRealFunction = com.dortalix.jalrelor.analysis.function.rn2r1.univariate.UnivariateRealFunction;
	using MatrixPropertyUtils = com.dortalix.jalrelor.algebra.linear.matrix.doubles.MatrixPropertyUtils;
	using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;
	using VectorFactory = com.dortalix.jalrelor.algebra.linear.vector.doubles.operation.VectorFactory;
	using DoubleArrayMath = com.dortalix.jalrelor.number.doublearray.DoubleArrayMath;
	using RandomLongGenerator = com.dortalix.jalrelor.stats.random.rng.univariate.RandomLongGenerator;
	using BinomialRNG = com.dortalix.jalrelor.stats.random.rng.univariate.BinomialRNG;
	using RNGUtils = com.dortalix.jalrelor.stats.random.rng.RNGUtils;

	/// <summary>
	/// Operations on Vectors
	/// </summary>
	public class VectorMathOperation
	{
		/// <summary>
		/// Applies Math.sqrt to every element; a negative element gives NaN in that position rather
		/// than an exception.
		/// </summary>
		public static Vector sqrt(Vector v)
		{
			return VectorFactory.@foreach(v, new SqrtFunction());
		}
		/// <summary>
		/// Sum all elements of a vector.
		/// </summary>
		/// <param name="v"> a vector </param>
		/// <returns> the sum </returns>
		public static double sum(Vector v)
		{
			double sum = 0;
			// Vectors are 1-based, so the loop runs from 1 to size inclusive; an empty vector
			// gives 0.
			for (int i = 1; i <= v.size(); i++)
			{
				sum += v.get(i);
			}
			return sum;
		}

		/// <summary>
		/// Add v1 and v2
		/// </summary>
		/// <param name="v1"> RealVector #1 </param>
		/// <param name="v2"> RealVector #2 </param>
		/// <returns> v1+v2 </returns>
		public virtual DenseVector add(Vector v1, Vector v2)
		{
			// Sizes are checked before allocating, so mismatched vectors throw instead of reading
			// past the end of the shorter one.
			MatrixPropertyUtils.throwIfNotEqualSize(v1, v2);
			int m = v1.size();
			DenseVector v3 = new DenseVector(m);
			for (int i = 1; i <= m; i++)
			{
				v3.set(i, v1.get(i) + v2.get(i));
			}
			return v3;
		}

		/// <summary>
		/// Adds the scalar to every element; unlike the two-vector form there is no size check to
		/// make.
		/// </summary>
		public virtual DenseVector add(Vector v1, double c)
		{
			int m = v1.size();
			DenseVector v2 = new DenseVector(m);

			for (int i = 1; i <= m; i++)
			{
				v2.set(i, v1.get(i) + c);
			}
			return v2;
		}

		/// <summary>
		/// Opposite of a RealVector, with a scalar. That is, -x
		/// </summary>
		/// <param name="v1"> RealVector #1 </param>
		/// <returns> -x </returns>
		public virtual DenseVector opposite(Vector v1)
		{
			// Delegates to scaled with -1, so zeros become negative zeros.
			return scaled(v1, -1);
		}

		/// <summary>
		/// v1-v2
		/// </summary>
		/// <param name="v1"> RealVector #1 </param>
		/// <param name="v2"> RealVector #2 </param>
		/// <returns> v1-v2 </returns>
		public virtual DenseVector minus(Vector v1, Vector v2)
		{
			MatrixPropertyUtils.throwIfNotEqualSize(v1, v2);
			int m = v1.size();
			DenseVector v3 = new DenseVector(m);
			for (int i = 1; i <= m; i++)
			{
				v3.set(i, v1.get(i) - v2.get(i));
			}
			return v3;
		}

		/// <summary>
		/// v1-c
		/// </summary>
		/// <param name="v1"> RealVector #1 </param>
		/// <param name="c">   a scalar </param>
		/// <returns> v1-c </returns>
		public virtual DenseVector minus(Vector v1, double c)
		{
			// Subtracts c from every element; the input vector is left unchanged and a new
			// DenseVector is returned.
			int m = v1.size();
			DenseVector v2 = new DenseVector(m);

			for (int i = 1; i <= m; i++)
			{
				v2.set(i, v1.get(i) - c);
			}

			return v2;
		}

		/// <summary>
		/// Element by element product of two RealVectors
		/// </summary>
		/// <param name="v1"> RealVector #1 </param>
		/// <param name="v2"> RealVector #2 </param>
		/// <returns> v1.*v2 </returns>
		public virtual DenseVector multiply(Vector v1, Vector v2)
		{
			MatrixPropertyUtils.throwIfNotEqualSize(v1, v2);
			int m = v1.size();
			DenseVector v3 = new DenseVector(m);
			for (int i = 1; i <= m; i++)
			{
				v3.set(i, v1.get(i) * v2.get(i));
			}
			return v3;
		}

		/// <summary>
		/// Element by element division of two RealVectors
		/// </summary>
		/// <param name="v1"> RealVector #1, the numerator </param>
		/// <param name="v2"> RealVector #2, the denominator </param>
		/// <returns> v1./v2 </returns>
		public virtual DenseVector divide(Vector v1, Vector v2)
		{
			// Division is plain IEEE: a zero denominator gives an infinity, or NaN when the
			// numerator is also zero, and nothing is thrown.
			MatrixPropertyUtils.throwIfNotEqualSize(v1, v2);
			DenseVector v3 = new DenseVector(v1.size());
			// The loop bound is taken from v3, which has the same size as v1 and, after the check,
			// as v2.
			for (int i = 1; i <= v3.size(); i++)
			{
				v3.set(i, v1.get(i) / v2.get(i));
			}
			return v3;
		}

		/// <summary>
		/// Angle of two RealVectors
		/// </summary>
		/// <param name="v1"> RealVector #1 </param>
		/// <param name="v2"> RealVector #2 </param>
		/// <returns> angle </returns>
		public virtual double angle(Vector v1, Vector v2)
		{
			// The cosine is inner product / (|v1| |v2|). A zero vector makes this 0/0 = NaN, and
			// rounding can push the ratio just outside [-1, 1], where acos also returns NaN.
			double ang = innerProduct(v1, v2);
			ang /= v1.norm();
			ang /= v2.norm();
			// The result is in radians, between 0 and pi.
			ang = java.lang.Math.acos(ang);

			return ang;
		}

		/// <summary>
		/// Inner product of two RealVectors
		/// </summary>
		/// <param name="v1"> RealVector #1 </param>
		/// <param name="v2"> RealVector #2 </param>
		/// <returns> inner product </returns>
		public virtual double innerProduct(Vector v1, Vector v2)
		{
			// An empty pair of vectors gives an inner product of 0.
			MatrixPropertyUtils.throwIfNotEqualSize(v1, v2);
			int m = v1.size();
			double product = 0.0;
			for (int i = 1; i <= m; i++)
			{
				product += v1.get(i) * v2.get(i);
			}
			return product;
		}

		/// <summary>
		/// Calculates the 2-norm (Euclidean norm) of a vector.
		/// </summary>
		/// <param name="v1"> RealVector #1 </param>
		/// <returns> 2-norm </returns>
		public virtual double norm(Vector v1)
		{
			// Delegates to the p-norm with p = 2, so the result is the square root of the sum of
			// squares.
			return norm(v1, 2);
		}

		/// <summary>
		/// Calculates the p-norm (power norm) of a vector.
		/// The p-norm of a norm is %p\sqrt{\sum_{i=0}^n x_i^p}%.
		/// When p is Double.POSITIVE_INFINITY, the max of absolute array is return.
		/// When p is Double.NEGATIVE_INFINITY, the min of absolute array is return.
		/// </summary>
		/// <param name="v1"> RealVector #1 </param>
		/// <returns> p-norm </returns>
		public virtual double norm(Vector v1, double p)
		{
			// Copies into a 0-based array, so array[i] holds the vector's element i + 1; the
			// vector itself is indexed from 1.
			double[] array = new double[v1.size()];
			for (int i = 0; i < v1.size(); i++)
			{
				array[i] = v1.get(i + 1);
			}

			// Infinite p is handled before the power sum, since pow(x, ±Infinity) followed by
			// pow(sum, 1/±Infinity) would not give the max or min of the absolute values.
			if (p == double.PositiveInfinity)
			{
				return DoubleArrayMath.max(DoubleArrayMath.abs(array));
			}
			else if (p == double.NegativeInfinity)
			{
				return DoubleArrayMath.min(DoubleArrayMath.abs(array));
			}

			// For p = 3 and v = (1, -2), the sum is 1 + 8 = 9 and the norm is 9^(1/3), about 2.08.
			double norm_p = 0;
			for (int i = 0; i < v1.size(); i++)
			{
				norm_p += java.lang.Math.pow(java.lang.Math.abs(array[i]), p);
			}

			// With p = 0 the exponent 1/p is infinite, so the result is not a count of non-zero
			// elements.
			norm_p = java.lang.Math.pow(norm_p, 1.0 / p);

			return norm_p;
		}

		/// <summary>
		/// Multiply a RealVector by a scalar, x*v
		/// </summary>
		/// <param name="v1"> RealVector #1 </param>
		/// <param name="c"> a scalar </param>
		/// <returns> x*v </returns>
		public virtual DenseVector scaled(Vector v1, double c)
		{
			int m = v1.size();
			DenseVector v2 = new DenseVector(m);
			for (int i = 1; i <= m; i++)
			{
				v2.set(i, c * v1.get(i));
			}
			return v2;
		}

		/// <summary>
		/// Multiply a RealVector by a scalar, x*v
		/// </summary>
		/// <param name="v1"> RealVector </param>
		/// <param name="c"> a scalar </param>
		/// <returns> x*v </returns>
		public virtual DenseVector scaled(Vector v1, com.dortalix.jalrelor.number.Real c)
		{
			// The Real is reduced to a double first, so any precision beyond a double is lost.
			return scaled(v1, c.doubleValue());
		}

		/// <summary>
		/// Calculate the power componentwise:
		/// </summary>
		/// <param name="v1"> RealVector </param>
		/// <param name="c"> a scalar </param>
		/// <returns> an RealVector consisting of RealVector#i ^c </returns>
		public virtual DenseVector pow(Vector v1, double c)
		{
			int m = v1.size();
			DenseVector v2 = new DenseVector(m);
			for (int i = 1; i <= m; i++)
			{
				// Math.pow returns NaN for a negative base with a non-integer exponent, for
				// example (-8)^(1/3).
				v2.set(i, java.lang.Math.pow(v1.get(i), c));
			}
			return v2;
		}

		/// <summary>
		/// Create a <seealso cref="DenseVector"/> of standard random normal variables
		/// </summary>
		/// <param name="n"> dimension of the resulting vector </param>
		/// <param name="z"> a <seealso cref="RandomStandardNormalNumberGenerator standard normal generator"/> </param>
		/// <returns> a vector of standard random normal variables </returns>
		public static Vector rnorm(int n, RandomStandardNormalNumberGenerator z)
		{
			// Each call to nextDouble advances the shared generator, so filling consumes n draws
			// in index order.
			DenseVector res = new DenseVector(n);

			for (int i = 1; i <= n; i++)
			{
				res.set(i, z.nextDouble());
			}
			return res;
		}

		/// <summary>
		/// Create a <seealso cref="DenseVector"/> of standard random normal variables
		/// </summary>
		/// <param name="n"> dimension of the resulting vector </param>
		/// <returns> a vector of standard random normal variables </returns>
		public static Vector rnorm(int n)
		{
			// Uses the shared generator in RNGUtils, so the draws depend on its state and on other
			// users of it.
			return rnorm(n, RNGUtils.StandardNormalRng);
		}

		/// <summary>
		/// Create a <seealso cref="DenseVector"/> of Bernoulli trials, p is the success rate
		/// </summary>
		/// <param name="n"> </param>
		/// <param name="nTrials"> </param>
		/// <param name="p"> the vector of success weights </param>
		/// <param name="uniform"> a uniform distribution generator </param>
		/// <returns> a vector of Bernoulli trial results </returns>
		public static Vector rbinom(int n, int nTrials, Vector p, RandomLongGenerator uniform)
		{
			// The size check is a Debug.Assert, so it runs only in debug builds. In release builds
			// a p shorter than n fails inside p.get, and any extra entries of p are ignored.
			Debug.Assert(n == p.size());

			DenseVector res = new DenseVector(n);
			for (int i = 1; i <= n; i++)
			{
				// A new BinomialRNG is built for each element because each has its own success
				// probability p_i. All of them share the uniform source. Each element is a count
				// of successes out of nTrials, stored as a double.
				res.set(i, new BinomialRNG(nTrials, p.get(i), uniform).nextDouble());
			}
			return res;
		}

		/// <summary>
		/// Create a <seealso cref="DenseVector"/> of Bernoulli trials, p is the success rate
		/// </summary>
		/// <param name="n"> </param>
		/// <param name="nTrials"> </param>
		/// <param name="p"> </param>
		/// <returns> a vector of Bernoulli trial results </returns>
		public static Vector rbinom(int n, int nTrials, Vector p)
		{
			// Uses the shared uniform generator from RNGUtils.
			return rbinom(n, nTrials, p, RNGUtils.UniformLongRng);
		}

		/// <summary>
		/// Absolute value of a vector
		/// </summary>
		/// <param name="v"> a vector </param>
		/// <returns> a vector of absolute values </returns>
		public static Vector abs(Vector v)
		{
			return VectorFactory.@foreach(v, new AbsFunction());
		}

		/// <summary>
		/// Value of cosine function for a vector
		/// </summary>
		/// <param name="v"> a vector of arguments </param>
		/// <returns> a vector of cosine values </returns>
		public static Vector cos(Vector v)
		{
			return VectorFactory.@foreach(v, new CosFunction());
		}

		/// <summary>
		/// Value of sine function for a vector
		/// </summary>
		/// <param name="v"> a vector of arguments </param>
		/// <returns> a vector of sine values </returns>
		public static Vector sin(Vector v)
		{
			return VectorFactory.@foreach(v, new SinFunction());
		}

		/// <summary>
		/// Square all values in a vector
		/// </summary>
		/// <param name="v"> a vector </param>
		/// <returns> a vector of squared values </returns>
		public static Vector squared(Vector v)
		{
			// Relies on Vector.multiply acting element by element, so each entry is x_i * x_i.
			return v.multiply(v);
		}

		/// <summary>
		/// The natural logarithm value of each element
		/// </summary>
		/// <param name="v"> a vector </param>
		/// <returns> a vector of natural logarithms of the original values </returns>
		public static Vector log(Vector v)
		{
			// Math.log gives -Infinity for 0 and NaN for negative elements.
			return VectorFactory.@foreach(v, new LogFunction());
		}

		/// <summary>
		/// Exponential value of each element
		/// </summary>
		/// <param name="v"> a vector </param>
		/// <returns> a vector of exponential values </returns>
		public static Vector exp(Vector v)
		{
			// Large elements overflow to +Infinity, for example exp(710).
			return VectorFactory.@foreach(v, new ExpFunction());
		}
	}
}
