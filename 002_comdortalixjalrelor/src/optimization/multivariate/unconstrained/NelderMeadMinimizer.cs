using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;
using com.dortalix.jalrelor.optimization.problem;

namespace com.dortalix.jalrelor.optimization.multivariate.unconstrained
{
	/// <summary>
	/// The Nelder-Mead simplex method: it needs no derivatives. A simplex of n + 1 points moves
	/// through R^n: each step replaces the worst point by its reflection through the centroid of
	/// the others (or the expansion or contraction of that reflection), or shrinks the simplex
	/// toward the best point. The search stops when both the spread of f over the simplex and the
	/// simplex's size are at most epsilon, relative to max(1, |f|) and max(1, |x|), or after
	/// maxIterations steps.
	/// </summary>
	public class NelderMeadMinimizer : java.lang.Object, Minimizer
	{
		private const double REFLECTION = 1.0;
		private const double EXPANSION = 2.0;
		private const double CONTRACTION = 0.5;
		private const double SHRINK = 0.5;

		private readonly double epsilon;
		private readonly int maxIterations;

		/// <param name="epsilon"> the precision of the minimum </param>
		/// <param name="maxIterations"> the largest number of steps a search takes </param>
		public NelderMeadMinimizer(double epsilon, int maxIterations)
		{
			this.epsilon = epsilon;
			this.maxIterations = maxIterations;
		}

		/// <returns> a new search over the problem; it starts from the initials given to it </returns>
		public virtual NelderMeadMinimizer.Solution solve(OptimProblem problem)
		{
			return new Solution(this, problem);
		}

		public virtual object solve(object problem)
		{
			return solve((OptimProblem)problem);
		}

		/// <summary>
		/// One search: the simplex, kept sorted from the best point to the worst.
		/// </summary>
		public class Solution : java.lang.Object, IterativeMinimizer
		{
			private readonly NelderMeadMinimizer owner;
			private readonly OptimProblem problem;
			private Vector[] simplex;
			private double[] values;
			private Vector solution;

			internal Solution(NelderMeadMinimizer owner, OptimProblem problem)
			{
				this.owner = owner;
				this.problem = problem;
			}

			private double f(Vector x)
			{
				double fx = ((java.lang.Double)problem.f().evaluate(x)).doubleValue();
				// A point where f is not a number counts as the worst possible.
				return double.IsNaN(fx) ? double.PositiveInfinity : fx;
			}

			/// <summary>
			/// n + 1 initials are taken as the simplex. A single initial x0 is one vertex; the
			/// others are x0 with one coordinate moved by 5% (or by 0.00025 where it is 0).
			/// </summary>
			public virtual void setInitials(params Vector[] initials)
			{
				int n = initials[0].size();
				simplex = new Vector[n + 1];
				values = new double[n + 1];
				DenseVector.clinit();
				if (initials.Length == n + 1)
				{
					for (int i = 0; i <= n; ++i)
					{
						simplex[i] = new DenseVector(initials[i]);
					}
				}
				else
				{
					simplex[0] = new DenseVector(initials[0]);
					for (int i = 1; i <= n; ++i)
					{
						Vector vertex = new DenseVector(initials[0]);
						double xi = vertex.get(i);
						vertex.set(i, xi != 0.0 ? 1.05 * xi : 0.00025);
						simplex[i] = vertex;
					}
				}
				for (int i = 0; i <= n; ++i)
				{
					values[i] = f(simplex[i]);
				}
				sort();
				solution = null;
			}

			/// <summary>
			/// Sorts the vertices by their values, best first (insertion sort: the simplex is
			/// nearly sorted after each step).
			/// </summary>
			private void sort()
			{
				for (int i = 1; i < simplex.Length; ++i)
				{
					Vector v = simplex[i];
					double fv = values[i];
					int j = i - 1;
					while (j >= 0 && values[j] > fv)
					{
						simplex[j + 1] = simplex[j];
						values[j + 1] = values[j];
						--j;
					}
					simplex[j + 1] = v;
					values[j + 1] = fv;
				}
			}

			/// <returns> the best vertex after one step </returns>
			public virtual object step()
			{
				int n = simplex.Length - 1;
				Vector centroid = simplex[0];
				for (int i = 1; i < n; ++i)
				{
					centroid = centroid.add(simplex[i]);
				}
				centroid = centroid.scaled(1.0 / n);
				Vector worst = simplex[n];
				Vector reflected = centroid.add(centroid.minus(worst).scaled(REFLECTION));
				double fr = f(reflected);
				if (fr < values[0])
				{
					Vector expanded = centroid.add(reflected.minus(centroid).scaled(EXPANSION));
					double fe = f(expanded);
					if (fe < fr)
					{
						replaceWorst(expanded, fe);
					}
					else
					{
						replaceWorst(reflected, fr);
					}
				}
				else if (fr < values[n - 1])
				{
					replaceWorst(reflected, fr);
				}
				else
				{
					// Contract toward the better of the reflection and the worst point.
					bool outside = fr < values[n];
					Vector toward = outside ? reflected : worst;
					Vector contracted = centroid.add(toward.minus(centroid).scaled(CONTRACTION));
					double fc = f(contracted);
					if (fc < (outside ? fr : values[n]))
					{
						replaceWorst(contracted, fc);
					}
					else
					{
						for (int i = 1; i <= n; ++i)
						{
							simplex[i] = simplex[0].add(simplex[i].minus(simplex[0]).scaled(SHRINK));
							values[i] = f(simplex[i]);
						}
					}
				}
				sort();
				return simplex[0];
			}

			private void replaceWorst(Vector x, double fx)
			{
				simplex[simplex.Length - 1] = x;
				values[values.Length - 1] = fx;
			}

			private bool isConverged()
			{
				int n = simplex.Length - 1;
				double spread = values[n] - values[0];
				double size = 0.0;
				for (int i = 1; i <= n; ++i)
				{
					size = java.lang.Math.max(size, simplex[i].minus(simplex[0]).norm(double.PositiveInfinity));
				}
				return spread <= owner.epsilon * java.lang.Math.max(1.0, java.lang.Math.abs(values[0])) && size <= owner.epsilon * java.lang.Math.max(1.0, simplex[0].norm(double.PositiveInfinity));
			}

			public virtual Vector search(params Vector[] initials)
			{
				setInitials(initials);
				for (int k = 0; k < owner.maxIterations && !isConverged(); ++k)
				{
					step();
				}
				solution = simplex[0];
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
