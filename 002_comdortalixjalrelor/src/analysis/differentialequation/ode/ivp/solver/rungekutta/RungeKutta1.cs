/*
 * Forward Euler step: one derivative evaluation at (x0, y0), then the result y0 + h·f(x0, y0); x1
 * is not read.
 */
using System.Runtime.CompilerServices;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.problem;
using com.dortalix.jalrelor.misc.license;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.rungekutta
{
	[Implements("com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.rungekutta.RungeKuttaStepper")]
	[SourceFile("vmb")]
	public class RungeKutta1 : RungeKuttaStepper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void clinit()
		{
		}

		[LineNumberTable(176)]
		public RungeKutta1()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			85,
			234,
			25,
			240,
			159,
			162
		})]
		public virtual Vector step(DerivativeFunction dy, Vector y0, double x0, double x1, double h)
		{
			Vector vector = dy.evaluate(x0, y0);
			// For f(x, y) = y, y0 = 1 and h = 0.1, the step returns 1 + 0.1 × 1 = 1.1.
			return y0.add(vector.scaled(h));
		}

		[LineNumberTable(new byte[]
		{
			101,
			235,
			159,
			143
		})]
		static RungeKutta1()
		{
			Package.validate("OPDE");
		}
	}
}
