/*
 * Solves a first-order initial value problem with one RungeKuttaStepper over a fixed grid from x0
 * to x1. The grid spacing comes from the Step chosen by the constructor, which is built either
 * from a point count N of at least 2 or from a step h. solve asks the Step for the spacing, builds
 * the grid with DoubleUtils.seq and passes grid and stepper to a RungeKuttaIntegrator.
 */
using System;
using System.Runtime.CompilerServices;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.problem;
using com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.rungekutta;
using com.dortalix.jalrelor.misc;
using com.dortalix.jalrelor.misc.license;
using com.dortalix.jalrelor.number;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.rungekutta
{
	[Implements("com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.ODESolver")]
	[SourceFile("oe")]
	public class RungeKutta : ODESolver
	{
		[InnerClass(null, Modifiers.Private | Modifiers.Static | Modifiers.Interface | Modifiers.Abstract)]
		[SourceFile("oe")]
		public interface Step
		{
			/// <summary>
			/// Receives the problem's x0 and x1 and returns the spacing passed to DoubleUtils.seq.
			/// </summary>
			double size(double p0, double p1);
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private RungeKuttaStepper stepper;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private RungeKutta.Step step;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void clinit()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			73,
			255,
			10,
			69,
			237,
			159,
			125,
			236,
			50,
			233,
			160,
			155
		})]
		public virtual ODESolution solve(ODE1stOrder ode)
		{
			double[] x = DoubleUtils.seq(ode.x0(), ode.x1(), this.step.size(ode.x0(), ode.x1()));
			// Overwrites the last grid entry with x1, so the final state is reported at x1 itself.
			x[x.Length - 1] = ode.x1();
			// A new integrator is built on each call around the shared stepper.
			RungeKuttaIntegrator rungeKuttaIntegrator = new RungeKuttaIntegrator(this.stepper);
			Vector[] y = rungeKuttaIntegrator.integrate(ode, x);
			return new ODESolution(x, y);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			115,
			232,
			84,
			246,
			159,
			143,
			231,
			160,
			76,
			237,
			160,
			71
		})]
		public RungeKutta(RungeKuttaStepper stepper, int N)
		{
			// An N below 2 is rejected before any field is set.
			ArgumentAssertion.assertNotLessThan(java.lang.Integer.valueOf(N), java.lang.Integer.valueOf(2), "N");
			this.stepper = stepper;
			this.step = new EvenlySpacedStep(this, N);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			23,
			232,
			125,
			231,
			159,
			125,
			238,
			100
		})]
		public RungeKutta(RungeKuttaStepper stepper, double h)
		{
			this.stepper = stepper;
			this.step = new ConstantStep(this, h);
		}

		[LineNumberTable(new byte[]
		{
			123,
			235,
			26
		})]
		static RungeKutta()
		{
			Package.validate("OPDE");
		}
	}
}
