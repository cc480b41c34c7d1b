using AbstractRealVectorFunction = com.dortalix.jalrelor.analysis.function.rn2rm.AbstractRealVectorFunction;
using RealScalarFunction = com.dortalix.jalrelor.analysis.function.rn2r1.RealScalarFunction;
using RealVectorFunction = com.dortalix.jalrelor.analysis.function.rn2rm.RealVectorFunction;
using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;
using DenseVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector;
using Constants = com.dortalix.jalrelor.misc.Constants;

namespace com.dortalix.jalrelor.optimization.problem
{
	/// <summary>
	/// A smooth optimization problem from an objective function and, if the caller has one, its
	/// gradient. Without a gradient, the gradient is computed numerically from f by central
	/// differences.
	/// </summary>
	public class C2OptimProblemImpl : java.lang.Object, C2OptimProblem
	{
		private readonly RealScalarFunction objective;
		private readonly RealVectorFunction gradient;

		/// <summary>
		/// A problem whose gradient is computed numerically from f.
		/// </summary>
		/// <param name="f"> the objective function </param>
		public C2OptimProblemImpl(RealScalarFunction f) : this(f, new NumericalGradient(f))
		{
		}

		/// <param name="f"> the objective function </param>
		/// <param name="g"> the gradient of f </param>
		public C2OptimProblemImpl(RealScalarFunction f, RealVectorFunction g)
		{
			this.objective = f;
			this.gradient = g;
		}

		public virtual RealScalarFunction f()
		{
			return objective;
		}

		public virtual RealVectorFunction g()
		{
			return gradient;
		}

		/// <summary>
		/// The gradient by central differences: df/dx_i ~ (f(x + h e_i) - f(x - h e_i)) / 2h, with
		/// h = eps^(1/3) max(|x_i|, 1), which balances the truncation error (of order h^2) against
		/// the rounding error (of order eps / h).
		/// </summary>
		private sealed class NumericalGradient : AbstractRealVectorFunction
		{
			private readonly RealScalarFunction f;

			internal NumericalGradient(RealScalarFunction f) : base(f.dimensionOfDomain(), f.dimensionOfDomain())
			{
				this.f = f;
			}

			public override object evaluate(object x)
			{
				Vector v = (Vector)x;
				int n = v.size();
				DenseVector.clinit();
				DenseVector result = new DenseVector(n);
				for (int i = 1; i <= n; ++i)
				{
					double xi = v.get(i);
					double h = java.lang.Math.cbrt(Constants.EPS) * java.lang.Math.max(java.lang.Math.abs(xi), 1.0);
					Vector up = new DenseVector(v);
					up.set(i, xi + h);
					Vector down = new DenseVector(v);
					down.set(i, xi - h);
					// The step actually taken, as rounded in floating point.
					double step = up.get(i) - down.get(i);
					double fUp = ((java.lang.Double)f.evaluate(up)).doubleValue();
					double fDown = ((java.lang.Double)f.evaluate(down)).doubleValue();
					result.set(i, (fUp - fDown) / step);
				}
				return result;
			}
		}
	}
}
