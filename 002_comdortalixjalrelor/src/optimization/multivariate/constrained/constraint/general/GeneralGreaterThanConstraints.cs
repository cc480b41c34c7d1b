using RealScalarFunction = com.dortalix.jalrelor.analysis.function.rn2r1.RealScalarFunction;

namespace com.dortalix.jalrelor.optimization.multivariate.constrained.constraint.general
{
	/// <summary>
	/// Inequality constraints c_i(x) &gt;= 0 given by any real functions c_i.
	/// </summary>
	public class GeneralGreaterThanConstraints : java.lang.Object, GreaterThanConstraints
	{
		private readonly java.util.List constraints;

		/// <param name="constraints"> the functions c_i, each of which must stay non-negative </param>
		public GeneralGreaterThanConstraints(params RealScalarFunction[] constraints)
		{
			this.constraints = java.util.Arrays.asList((object[])constraints);
		}

		public virtual java.util.List getConstraints()
		{
			return constraints;
		}
	}
}
