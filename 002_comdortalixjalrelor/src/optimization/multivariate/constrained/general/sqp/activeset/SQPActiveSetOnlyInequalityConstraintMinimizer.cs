using com.dortalix.jalrelor.algebra.linear.matrix.doubles;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;
using com.dortalix.jalrelor.analysis.function.rn2r1;
using com.dortalix.jalrelor.optimization.multivariate.constrained.constraint;
using com.dortalix.jalrelor.optimization.problem;

namespace com.dortalix.jalrelor.optimization.multivariate.constrained.general.sqp.activeset
{
	/// <summary>
	/// Sequential quadratic programming for min f(x) subject to inequality constraints
	/// c_i(x) &gt;= 0. Each step solves the quadratic program
	///   min 1/2 d'B d + g'd  subject to  c_i + a_i'd &gt;= 0,
	/// with g the gradient of f, a_i that of c_i, and B a (damped BFGS) approximation of the
	/// Hessian of the Lagrangian f - mu'c. The quadratic program is solved by the dual active-set
	/// method of Goldfarb and Idnani, which needs no feasible start: it begins at the
	/// unconstrained minimum and adds the most violated constraint, dropping an active one where
	/// its multiplier would turn negative. The step x + a d then takes the largest a in 1, 1/2,
	/// ... that decreases the merit function f + rho sum max(0, -c_i), rho above the largest
	/// multiplier. Derivatives are computed numerically.
	/// </summary>
	public class SQPActiveSetOnlyInequalityConstraintMinimizer : java.lang.Object
	{
		private readonly double epsilon1;
		private readonly double epsilon2;
		private readonly int maxIterations;

		/// <param name="epsilon1"> the precision of the minimizer: the search stops when a step moves x by at most epsilon1, relative to max(1, |x|) </param>
		/// <param name="epsilon2"> the precision of the constraints: c_i &gt;= -epsilon2 counts as satisfied </param>
		/// <param name="maxIterations"> the largest number of steps a search takes </param>
		public SQPActiveSetOnlyInequalityConstraintMinimizer(double epsilon1, double epsilon2, int maxIterations)
		{
			this.epsilon1 = epsilon1;
			this.epsilon2 = epsilon2;
			this.maxIterations = maxIterations;
		}

		/// <param name="f"> the objective function </param>
		/// <param name="greater"> the constraints c_i(x) &gt;= 0 </param>
		/// <returns> a new search; it starts from the initial given to it </returns>
		public virtual IterativeMinimizer solve(RealScalarFunction f, GreaterThanConstraints greater)
		{
			return new Solution(this, f, greater);
		}

		/// <summary>
		/// One search: the point x, the Hessian approximation B and the penalty rho.
		/// </summary>
		public class Solution : java.lang.Object, IterativeMinimizer
		{
			private readonly SQPActiveSetOnlyInequalityConstraintMinimizer owner;
			private readonly C2OptimProblem objective;
			private readonly C2OptimProblem[] constraints;
			private Vector x;
			private Matrix B;
			private double rho;
			private double[] multipliers;
			private double lastStep;
			private Vector solution;

			internal Solution(SQPActiveSetOnlyInequalityConstraintMinimizer owner, RealScalarFunction f, GreaterThanConstraints greater)
			{
				this.owner = owner;
				this.objective = new C2OptimProblemImpl(f);
				java.util.List list = greater.getConstraints();
				this.constraints = new C2OptimProblem[list.size()];
				for (int i = 0; i < constraints.Length; ++i)
				{
					constraints[i] = new C2OptimProblemImpl((RealScalarFunction)list.get(i));
				}
			}

			private static double value(OptimProblem problem, Vector x)
			{
				return ((java.lang.Double)problem.f().evaluate(x)).doubleValue();
			}

			private static Vector gradient(C2OptimProblem problem, Vector x)
			{
				return (Vector)problem.g().evaluate(x);
			}

			/// <returns> f(x) + rho * (the sum of the constraint violations at x) </returns>
			private double merit(Vector x)
			{
				return value(objective, x) + rho * violation(x);
			}

			private double violation(Vector x)
			{
				double sum = 0.0;
				foreach (C2OptimProblem c in constraints)
				{
					sum += java.lang.Math.max(0.0, -value(c, x));
				}
				return sum;
			}

			/// <returns> the gradient of the Lagrangian, g - sum mu_i a_i </returns>
			private Vector lagrangianGradient(Vector x, double[] mu)
			{
				Vector result = gradient(objective, x);
				for (int i = 0; i < constraints.Length; ++i)
				{
					if (mu[i] != 0.0)
					{
						result = result.minus(gradient(constraints[i], x).scaled(mu[i]));
					}
				}
				return result;
			}

			/// <summary>
			/// Starts from the first initial; the others are not used. B starts as the identity.
			/// </summary>
			public virtual void setInitials(params Vector[] initials)
			{
				DenseVector.clinit();
				this.x = new DenseVector(initials[0]);
				this.B = MatrixFactory.identity(x.size(), x.size());
				this.rho = 0.0;
				this.lastStep = double.PositiveInfinity;
				this.solution = null;
			}

			/// <returns> the point after one SQP step </returns>
			public virtual object step()
			{
				int m = constraints.Length;
				Vector g = gradient(objective, x);
				double[] c = new double[m];
				Vector[] a = new Vector[m];
				for (int i = 0; i < m; ++i)
				{
					c[i] = value(constraints[i], x);
					a[i] = gradient(constraints[i], x);
				}
				Vector d = solveQP(g, a, c);
				double maxMu = 0.0;
				foreach (double mu in multipliers)
				{
					maxMu = java.lang.Math.max(maxMu, mu);
				}
				if (rho < 1.1 * maxMu)
				{
					rho = 2.0 * maxMu;
				}
				// Backtracking on the merit function; its slope along d is g'd - rho * violation.
				double merit0 = merit(x);
				double slope = g.innerProduct(d) - rho * violation(x);
				double alpha = 1.0;
				while (alpha > 1e-10)
				{
					double trial = merit(x.add(d.scaled(alpha)));
					if (trial <= merit0 + 1e-4 * alpha * java.lang.Math.min(slope, 0.0))
					{
						break;
					}
					alpha *= 0.5;
				}
				Vector s = d.scaled(alpha);
				Vector xNew = x.add(s);
				// Powell's damped BFGS update keeps B positive definite: y is moved toward B s
				// when s'y is small against s'B s.
				Vector y = lagrangianGradient(xNew, multipliers).minus(lagrangianGradient(x, multipliers));
				Vector Bs = B.multiply(s);
				double sBs = s.innerProduct(Bs);
				double sy = s.innerProduct(y);
				if (sBs > 0.0)
				{
					if (sy < 0.2 * sBs)
					{
						double theta = 0.8 * sBs / (sBs - sy);
						y = y.scaled(theta).add(Bs.scaled(1.0 - theta));
						sy = s.innerProduct(y);
					}
					B = B.minus(outer(Bs, Bs).scaled(1.0 / sBs)).add(outer(y, y).scaled(1.0 / sy));
				}
				lastStep = s.norm(double.PositiveInfinity);
				x = xNew;
				return x;
			}

			private static Matrix outer(Vector u, Vector v)
			{
				return new DenseMatrix(u).multiply(new DenseMatrix(v).t());
			}

			/// <summary>
			/// Goldfarb and Idnani's dual active-set method for min 1/2 d'B d + g'd subject to
			/// a_j'd + c_j &gt;= 0. With N the active normals, N* = (N'B^-1 N)^-1 N'B^-1 and
			/// H = B^-1 (I - N N*): adding constraint p moves d along z = H a_p and the active
			/// multipliers along -r = -N* a_p; the step is the smaller of the full step, which
			/// satisfies p, and the partial step, at which an active multiplier falls to 0 and its
			/// constraint is dropped. The multipliers are left in the field multipliers.
			/// </summary>
			/// <exception cref="java.lang.IllegalArgumentException">when the linearized constraints cannot all hold</exception>
			private Vector solveQP(Vector g, Vector[] a, double[] c)
			{
				int m = a.Length;
				Matrix Binv = new Inverse(B);
				Vector d = Binv.multiply(g).opposite();
				java.util.ArrayList active = new java.util.ArrayList();
				double[] u = new double[0];
				for (int iteration = 0; iteration <= 10 * (m + x.size()); ++iteration)
				{
					int p = -1;
					double worst = -owner.epsilon2;
					for (int j = 0; j < m; ++j)
					{
						double sj = a[j].innerProduct(d) + c[j];
						if (!active.contains(java.lang.Integer.valueOf(j)) && sj < worst)
						{
							worst = sj;
							p = j;
						}
					}
					if (p < 0)
					{
						break;
					}
					double[] uPlus = new double[u.Length + 1];
					System.Array.Copy(u, uPlus, u.Length);
					while (true)
					{
						int q = active.size();
						Vector Ba = Binv.multiply(a[p]);
						Vector z = Ba;
						double[] r = new double[q];
						if (q > 0)
						{
							DenseMatrix N = new DenseMatrix(x.size(), q);
							for (int k = 0; k < q; ++k)
							{
								Vector ak = a[((java.lang.Integer)active.get(k)).intValue()];
								for (int i = 1; i <= x.size(); ++i)
								{
									N.set(i, k + 1, ak.get(i));
								}
							}
							Matrix BinvN = Binv.multiply(N);
							Matrix Nstar = new Inverse(N.t().multiply(BinvN)).multiply(BinvN.t());
							Vector rv = Nstar.multiply(a[p]);
							r = rv.toArray();
							z = Ba.minus(BinvN.multiply(rv));
						}
						double t1 = double.PositiveInfinity;
						int l = -1;
						for (int k = 0; k < q; ++k)
						{
							if (r[k] > 0.0 && uPlus[k] / r[k] < t1)
							{
								t1 = uPlus[k] / r[k];
								l = k;
							}
						}
						double sp = a[p].innerProduct(d) + c[p];
						double t2 = z.norm() > 1e-12 * Ba.norm() ? -sp / z.innerProduct(a[p]) : double.PositiveInfinity;
						double t = java.lang.Math.min(t1, t2);
						if (double.IsPositiveInfinity(t))
						{
							throw new java.lang.IllegalArgumentException("the linearized constraints are inconsistent");
						}
						for (int k = 0; k < q; ++k)
						{
							uPlus[k] -= t * r[k];
						}
						uPlus[q] += t;
						if (!double.IsPositiveInfinity(t2))
						{
							d = d.add(z.scaled(t));
						}
						if (t == t2)
						{
							active.add(java.lang.Integer.valueOf(p));
							u = uPlus;
							break;
						}
						// Partial step: constraint l leaves the active set, and p is tried again.
						active.remove(l);
						double[] fewer = new double[uPlus.Length - 1];
						for (int k = 0, j = 0; k < uPlus.Length; ++k)
						{
							if (k != l)
							{
								fewer[j++] = uPlus[k];
							}
						}
						uPlus = fewer;
					}
				}
				multipliers = new double[m];
				for (int k = 0; k < active.size(); ++k)
				{
					multipliers[((java.lang.Integer)active.get(k)).intValue()] = u[k];
				}
				return d;
			}

			public virtual Vector search(params Vector[] initials)
			{
				setInitials(initials);
				for (int k = 0; k < owner.maxIterations; ++k)
				{
					step();
					if (lastStep <= owner.epsilon1 * java.lang.Math.max(1.0, x.norm(double.PositiveInfinity)))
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
				return value(objective, solution);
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
