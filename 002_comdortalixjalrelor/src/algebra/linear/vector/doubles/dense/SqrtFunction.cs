namespace com.dortalix.jalrelor.algebra.linear.vector.doubles.dense
{
	using AbstractUnivariateRealFunction = com.dortalix.jalrelor.analysis.function.rn2r1.univariate.AbstractUnivariateRealFunction;

	/// <summary>
	/// Maps a to its square root; a negative a gives NaN.
	/// </summary>
	internal sealed class SqrtFunction : AbstractUnivariateRealFunction
	{
		public override double evaluate(double a)
		{
			return java.lang.Math.sqrt(a);
		}
	}
}
