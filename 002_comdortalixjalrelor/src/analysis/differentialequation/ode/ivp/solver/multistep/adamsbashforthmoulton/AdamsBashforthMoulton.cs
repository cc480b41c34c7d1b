/*
 * Solves a first-order initial value problem on a uniform grid of spacing stepSize. solve first
 * fills order() starting points, using the integrator when the order exceeds 1 and the initial
 * condition alone otherwise. It then walks the grid. predict gives the next state from the newest
 * order points, and that prediction is stored. correct then recomputes it from the newest order +
 * 1 points, which now include the prediction. TakeBackward builds these windows, newest first.
 */
using System.Runtime.CompilerServices;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.problem;
using com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.rungekutta;
using com.dortalix.jalrelor.misc;
using com.dortalix.jalrelor.misc.license;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.multistep.adamsbashforthmoulton
{
	[Implements("com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.ODESolver")]
	[SourceFile("wub")]
	public class AdamsBashforthMoulton : ODESolver
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ODEIntegrator integrator;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ABMPredictorCorrector predictorCorrector;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private double stepSize;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void clinit()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			71,
			232,
			123,
			231,
			159,
			68,
			233,
			160,
			173,
			231,
			84
		})]
		public AdamsBashforthMoulton(ABMPredictorCorrector predictorCorrector, double stepSize, ODEIntegrator integrator)
		{
			this.predictorCorrector = predictorCorrector;
			this.stepSize = stepSize;
			this.integrator = integrator;
		}

		[LineNumberTable(new byte[]
		{
			21,
			231,
			160,
			148,
			230,
			159,
			91,
			232,
			160,
			165,
			230,
			103
		})]
		private static double[] TakeBackward(double[] values, int last, int count)
		{
			// Gathers count entries ending at index last, newest first. For example, last = 5 and
			// count = 3 give values[5], values[4], values[3]. last must be at least count - 1.
			double[] array = new double[count];
			for (int i = 0; i < count; i++)
			{
				array[i] = values[last - i];
			}
			return array;
		}

		[LineNumberTable(new byte[]
		{
			160,
			149,
			231,
			159,
			68,
			230,
			160,
			115,
			232,
			159,
			141,
			230,
			90
		})]
		private static Vector[] TakeBackward(Vector[] values, int last, int count)
		{
			// Same window as the double overload; the result references the stored Vectors.
			Vector[] array = new Vector[count];
			for (int i = 0; i < count; i++)
			{
				array[i] = values[last - i];
			}
			return array;
		}

		[LineNumberTable(new byte[]
		{
			159,
			184,
			235,
			118
		})]
		static AdamsBashforthMoulton()
		{
			Package.validate("OPDE");
		}

		/// <summary>
		/// The starting values come from a RungeKuttaIntegrator driving RungeKutta2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			23,
			245,
			125
		})]
		public AdamsBashforthMoulton(ABMPredictorCorrector predictorCorrector, double stepSize) : this(predictorCorrector, stepSize, new com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.rungekutta.RungeKuttaIntegrator(new com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver.rungekutta.RungeKutta2()))
		{
		}

		[LineNumberTable(new byte[]
		{
			160,
			113,
			236,
			159,
			65,
			239,
			160,
			150,
			252,
			159,
			80,
			240,
			160,
			106,
			231,
			30,
			232,
			160,
			124,
			228,
			159,
			111,
			232,
			50,
			232,
			160,
			155,
			240,
			159,
			101,
			232,
			160,
			176,
			235,
			89,
			248,
			159,
			182,
			226,
			160,
			99,
			232,
			159,
			181,
			234,
			159,
			146,
			232,
			160,
			155,
			239,
			5,
			235,
			61,
			236,
			99,
			249,
			74,
			242,
			88,
			233,
			159,
			183,
			239,
			100,
			240,
			119,
			249,
			159,
			23,
			233,
			160,
			208,
			235,
			80
		})]
		public virtual ODESolution solve(ODE1stOrder ode)
		{
			// The order is both the window length for each prediction and the number of starting
			// values needed.
			int num = predictorCorrector.order();
			double num2 = ode.x1() - ode.x0();
			// Requires order × stepSize < x1 − x0; for example, order 4 with step 0.1 needs a
			// range above 0.4.
			ArgumentAssertion.assertTrue((double)num * stepSize < num2, "the initialization exhausts the range for the approximation; select a smaller step size or order, or a larger range", new object[0]);
			// The grid size is the truncated count of whole steps plus one. A range of 1.0 with
			// step 0.3 gives 3 + 1 = 4 points at x0, x0 + 0.3, x0 + 0.6 and x0 + 0.9, so the last
			// point can stop short of x1.
			int num3 = ByteCodeHelper.d2i(num2 / stepSize) + 1;
			double[] array = new double[num3];
			Vector[] array2 = new Vector[num3];
			if (num > 1)
			{
				double[] array3 = new double[num];
				for (int i = 0; i < num; i++)
				{
					array3[i] = ode.x0() + stepSize * (double)i;
				}
				ByteCodeHelper.arraycopy_primitive_8(array3, 0, array, 0, num);
				// Only the first num integrated states are copied in, as the starting history.
				ByteCodeHelper.arraycopy(integrator.integrate(ode, array3), 0, array2, 0, num);
			}
			else
			{
				array[0] = ode.x0();
				array2[0] = ode.y0();
			}
			DerivativeFunction dy = ode.dy();
			// j is the newest filled index. It starts at num − 1 so that a full window of num
			// points exists, and the loop ends once index num3 − 1 is filled.
			for (int j = num - 1; j < num3 - 1; j++)
			{
				double[] xs = AdamsBashforthMoulton.TakeBackward(array, j, num);
				Vector[] ys = AdamsBashforthMoulton.TakeBackward(array2, j, num);
				Vector vector = predictorCorrector.predict(dy, stepSize, xs, ys);
				// The prediction must sit at j + 1 before the corrector window is taken, because
				// that window ends at j + 1.
				array[j + 1] = array[j] + stepSize;
				array2[j + 1] = vector;
				xs = AdamsBashforthMoulton.TakeBackward(array, j + 1, num + 1);
				ys = AdamsBashforthMoulton.TakeBackward(array2, j + 1, num + 1);
				Vector vector2 = predictorCorrector.correct(dy, stepSize, xs, ys);
				// A single correction replaces the prediction, and later windows read the
				// corrected state.
				array2[j + 1] = vector2;
			}
			return new ODESolution(array, array2);
		}
	}
}
