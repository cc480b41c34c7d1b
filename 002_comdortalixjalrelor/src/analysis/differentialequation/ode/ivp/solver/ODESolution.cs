/*
 * Stores a solver result as parallel arrays, times[i] being the abscissa of states[i]. The
 * constructor clones both arrays, so later writes to the caller's arrays don't show here, but the
 * getters return the stored arrays themselves.
 */
using System;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.dortalix.jalrelor.analysis.differentialequation.ode.ivp.solver
{
	[SourceFile("gsb")]
	public class ODESolution : Object
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Vector[] states;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private double[] times;

		[LineNumberTable(new byte[]
		{
			126,
			232,
			159,
			106,
			241,
			160,
			245,
			241,
			159,
			136
		})]
		public ODESolution(double[] x, Vector[] y)
		{
			this.times = (double[])x.Clone();
			this.states = (Vector[])y.Clone();
		}

		public virtual Vector[] GetStates()
		{
			return this.states;
		}

		public virtual double[] GetTimes()
		{
			return this.times;
		}
	}
}
