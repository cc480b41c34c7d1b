namespace com.dortalix.jalrelor.optimization
{
	/// <summary>
	/// An optimizer that looks for the minimum of its problem's objective function.
	/// </summary>
	public interface Minimizer : Optimizer
	{
	}
}
