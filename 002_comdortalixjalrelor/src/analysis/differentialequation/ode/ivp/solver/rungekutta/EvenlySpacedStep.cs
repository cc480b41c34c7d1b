using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.rungekutta
{
	/// <summary>
	/// A step rule that splits [a, b] into pointCount - 1 equal steps.
	/// </summary>
	[EnclosingMethod("com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.rungekutta.RungeKutta", "<init>", "(Lcom.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.rungekutta.RungeKuttaStepper;I)V")]
	[Implements("com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.rungekutta.RungeKutta$Step")]
	[SourceFile("oe")]
	internal class EvenlySpacedStep : Object, RungeKutta.Step
	{
		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal RungeKutta owner;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal int pointCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(212)]
		internal EvenlySpacedStep(RungeKutta owner, int pointCount)
		{
			this.owner = owner;
			this.pointCount = pointCount;
		}

		/// <summary>
		/// With N points there are N - 1 intervals. For example, a = 0, b = 1 and N = 5 give 0.25.
		/// </summary>
		public virtual double size(double a, double b)
		{
			// pointCount must be at least 2. With 1, the division is by zero and gives an
			// infinity, or NaN when a equals b.
			return (b - a) / (double)(this.pointCount - 1);
		}
	}
}
