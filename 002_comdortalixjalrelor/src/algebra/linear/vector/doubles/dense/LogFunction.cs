namespace com.dortalix.jalrelor.algebra.linear.vector.doubles.dense
{
	using AbstractUnivariateRealFunction = com.dortalix.jalrelor.analysis.function.rn2r1.univariate.AbstractUnivariateRealFunction;

	/// <summary>
	/// These function classes are internal helpers for VectorFactory.@foreach and hold no state.
	/// </summary>
	internal sealed class LogFunction : AbstractUnivariateRealFunction
	{
		public override double evaluate(double a)
		{
			return java.lang.Math.log(a);
		}
	}
}
