namespace com.dortalix.jalrelor.optimization.multivariate.constrained.constraint
{
	/// <summary>
	/// Inequality constraints c_i(x) &gt;= 0, i = 1, ..., m, on x in R^n.
	/// </summary>
	public interface GreaterThanConstraints
	{
		/// <returns> the constraint functions c_i, each a RealScalarFunction </returns>
		java.util.List getConstraints();
	}
}
