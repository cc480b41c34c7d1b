using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.rungekutta
{
	/// <summary>
	/// A step rule that ignores the interval: every call returns the step given when the RungeKutta
	/// was built.
	/// </summary>
	[EnclosingMethod("com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.rungekutta.RungeKutta", "<init>", "(Lcom.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.rungekutta.RungeKuttaStepper;D)V")]
	[Implements("com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.rungekutta.RungeKutta$Step")]
	[SourceFile("oe")]
	internal class ConstantStep : Object, RungeKutta.Step
	{
		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal double fixedStep;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal RungeKutta owner;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(3)]
		internal ConstantStep(RungeKutta owner, double fixedStep)
		{
			this.owner = owner;
			this.fixedStep = fixedStep;
		}

		public virtual double size(double a, double b)
		{
			return this.fixedStep;
		}
	}
}
