namespace com.dortalix.jalrelor.optimization.multivariate.constrained
{
	/// <summary>
	/// A minimizer of a problem whose variables are constrained.
	/// </summary>
	public interface ConstrainedMinimizer : Minimizer
	{
	}
}
