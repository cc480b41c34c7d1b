using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;
using com.dortalix.jalrelor.optimization.problem;

namespace com.dortalix.jalrelor.optimization.multivariate.unconstrained.steepestdescent
{
	/// <summary>
	/// Minimizes a smooth function by line searches along descent directions: from x, step to
	/// x + a d, with d the direction (here the steepest one, -g(x)) and a the increment found by
	/// a backtracking line search. The search stops when the gradient norm is at most epsilon,
	/// when a step changes f by at most epsilon relative to max(1, |f|), or after maxIterations
	/// steps. Subclasses (e.g. the quasi-Newton minimizers) choose other directions.
	/// </summary>
	public class SteepestDescentMinimizer : java.lang.Object, Minimizer
	{
		protected internal readonly double epsilon;
		protected internal readonly int maxIterations;

		/// <param name="epsilon"> the precision of the minimum </param>
		/// <param name="maxIterations"> the largest number of steps a search takes </param>
		public SteepestDescentMinimizer(double epsilon, int maxIterations)
		{
			this.epsilon = epsilon;
			this.maxIterations = maxIterations;
		}

		/// <returns> a new search over the problem; it starts from the initials given to it </returns>
		public virtual IterativeMinimizer solve(C2OptimProblem problem)
		{
			return new SteepestDescentImpl(this, problem);
		}

		public virtual object solve(object problem)
		{
			return solve((C2OptimProblem)problem);
		}

		/// <summary>
		/// One search: the current point x, f(x), and the gradient there.
		/// </summary>
		public class SteepestDescentImpl : java.lang.Object, IterativeMinimizer
		{
			protected internal readonly SteepestDescentMinimizer owner;
			protected internal readonly C2OptimProblem problem;
			protected internal Vector x;
			protected internal double fx;
			private double previousFx;
			private Vector solution;
			private Vector gradientPoint;
			private Vector gradientValue;

			internal SteepestDescentImpl(SteepestDescentMinimizer minimizer, C2OptimProblem problem)
			{
				this.owner = minimizer;
				this.problem = problem;
			}

			/// <returns> the direction to search along from x: the steepest descent, -g(x) </returns>
			protected internal virtual Vector getDirection(Vector x)
			{
				return gradient(x).opposite();
			}

			/// <summary>
			/// Backtracking (Armijo) line search: the largest a in 1, 1/2, 1/4, ... for which
			/// f(x + a d) &lt;= f(x) + 1e-4 a g(x)'d. A point where f is not a number is refused.
			/// </summary>
			/// <returns> the increment a; 0 when d is not a descent direction </returns>
			protected internal virtual double getIncrement(Vector x, Vector d)
			{
				double slope = gradient(x).innerProduct(d);
				if (!(slope < 0.0))
				{
					return 0.0;
				}
				double f0 = f(x);
				double a = 1.0;
				while (a > 1e-20)
				{
					double fa = f(x.add(d.scaled(a)));
					if (fa <= f0 + 1e-4 * a * slope)
					{
						return a;
					}
					a *= 0.5;
				}
				return 0.0;
			}

			protected internal virtual double f(Vector x)
			{
				return ((java.lang.Double)problem.f().evaluate(x)).doubleValue();
			}

			/// <returns> g(x); the last value is kept, so asking twice at one point costs one evaluation </returns>
			protected internal virtual Vector gradient(Vector x)
			{
				if (!ReferenceEquals(x, gradientPoint))
				{
					gradientValue = (Vector)problem.g().evaluate(x);
					gradientPoint = x;
				}
				return gradientValue;
			}

			/// <summary>
			/// Starts from the first initial; the others are not used.
			/// </summary>
			public virtual void setInitials(params Vector[] initials)
			{
				DenseVector.clinit();
				this.x = new DenseVector(initials[0]);
				this.fx = f(x);
				this.previousFx = double.NaN;
				this.solution = null;
			}

			/// <returns> the point after one line search along the direction </returns>
			public virtual object step()
			{
				Vector d = getDirection(x);
				double a = getIncrement(x, d);
				previousFx = fx;
				if (a > 0.0)
				{
					x = x.add(d.scaled(a));
					fx = f(x);
				}
				return x;
			}

			public virtual Vector search(params Vector[] initials)
			{
				setInitials(initials);
				for (int k = 0; k < owner.maxIterations; ++k)
				{
					if (gradient(x).norm() <= owner.epsilon)
					{
						break;
					}
					step();
					if (java.lang.Math.abs(previousFx - fx) <= owner.epsilon * java.lang.Math.max(1.0, java.lang.Math.abs(fx)))
					{
						break;
					}
				}
				solution = x;
				return solution;
			}

			/// <returns> the point found by search, or null before a search </returns>
			public virtual Vector minimizer()
			{
				return solution;
			}

			public virtual double minimum()
			{
				return f(solution);
			}

			object MinimizationSolution.minimizer()
			{
				return minimizer();
			}

			public virtual void setInitials(object[] initials)
			{
				setInitials(System.Array.ConvertAll(initials, v => (Vector)v));
			}

			public virtual object search(object[] initials)
			{
				return search(System.Array.ConvertAll(initials, v => (Vector)v));
			}
		}
	}
}
