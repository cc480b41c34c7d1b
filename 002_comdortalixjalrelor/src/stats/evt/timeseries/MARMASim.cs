/*
 * Simulates a max-type autoregressive moving-average series from a MARMAModel. The constructor
 * copies the model's coefficients, builds the AR history y from initial values and fills the MA
 * history eps with draws from the generator. Each nextDouble takes the largest of the AR products,
 * the MA products and a fresh shock. It then shifts that result into y and the shock into eps, so
 * both histories keep their newest entry first. The generator supplies every shock and is the only
 * thing seed touches.
 */
using IKVM.Attributes;
using java.util;

using com.dortalix.jalrelor;
using com.dortalix.jalrelor.number;
using com.dortalix.jalrelor.number.doublearray;
using com.dortalix.jalrelor.stats.random;
using com.dortalix.jalrelor.stats.random.rng.univariate;
using com.dortalix.jalrelor.misc.license;

namespace com.dortalix.jalrelor.stats.evt.timeseries
{
	[Implements(new string[]{"com.dortalix.jalrelor.stats.random.rng.univariate.RandomNumberGenerator"})]
	[SourceFile("qw")]
	public class MARMASim : java.lang.Object, RandomNumberGenerator, Seedable
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private double[] ma;

		// Past shocks, newest at index 0, with length MaOrder.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private double[] eps;

		// Shared by all instances for the coefficient-by-history products; the static constructor
		// sets it.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static DoubleArrayOperation vectorOp;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private MARMAModel model;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private RandomNumberGenerator rng;

		// Past outputs, newest at index 0, with length ArOrder.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private double[] y;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private double[] ar;

		// Starts the AR history at all zeros, one per AR coefficient.
		[LineNumberTable(new byte[]
		{
			160, 141, 245, 159, 110
		})]
		public MARMASim(MARMAModel model, com.dortalix.jalrelor.stats.random.rng.univariate.RandomNumberGenerator generator)
			: this(model, generator, new double[model.ArOrder()])
		{
		}

		[LineNumberTable(new byte[]
		{
			160, 115, 232, 84, 231, 159, 143, 236, 160, 76,
			236, 159, 163, 231, 160, 121, 247, 159, 79, 242,
			160, 212
		})]
		public MARMASim(MARMAModel model, com.dortalix.jalrelor.stats.random.rng.univariate.RandomNumberGenerator generator, double[] initials)
		{
			this.model = model;
			ar = model.AR();
			ma = model.MA();
			rng = generator;
			// Initials are reversed, then cut or zero-padded to ArOrder. Example with ArOrder 2:
			// {1, 2, 3} reverses to {3, 2, 1}, which is cut to {3, 2}; with ArOrder 3, {7} becomes
			// {7, 0, 0}.
			y = Arrays.copyOf(DoubleUtils.reverseCopy(initials), model.ArOrder());
			// Draws MaOrder shocks here, so construction consumes that many values from generator
			// before any later seeding.
			eps = make(generator, model.MaOrder());
		}

		[LineNumberTable(new byte[]
		{
			160, 113, 231, 159, 65, 230, 160, 150, 234, 159,
			106, 230, 109
		})]
		private static double[] make(com.dortalix.jalrelor.stats.random.rng.univariate.RandomNumberGenerator rng, int i)
		{
			// When i is 0 this returns an empty array and draws nothing.
			double[] array = new double[i];
			for (int j = 0; j < i; j++)
			{
				array[j] = rng.nextDouble();
			}

			return array;
		}

		[LineNumberTable(new byte[]
		{
			160, 145, 238, 10
		})]
		public virtual void seed(params long[] seeds)
		{
			((Seedable)rng).seed(seeds);
		}

		public virtual MARMAModel getModel()
		{
			return model;
		}

		[LineNumberTable(new byte[]
		{
			126, 235, 160, 95
		})]
		static MARMASim()
		{
			Package.validate("EVT");
			vectorOp = new SimpleDoubleArrayOperation();
		}

		[LineNumberTable(new byte[]
		{
			160, 159, 247, 159, 181, 247, 96, 237, 77, 255,
			6, 5, 234, 61, 235, 103, 233, 70, 234, 88, 235,
			35, 233, 56
		})]
		public virtual double nextDouble()
		{
			// ar and y have the same length, as do ma and eps, because both histories are sized
			// from the model's orders.
			double[] arTerms = vectorOp.multiply(ar, y);
			double[] maTerms = vectorOp.multiply(ma, eps);
			double shock = rng.nextDouble();
			// Example: if the AR products peak at 1.0, the MA products peak at 0.3 and the shock
			// is 0.4, next is 1.0.
			double next = DoubleArrayMath.max(new double[]{DoubleArrayMath.max(arTerms), DoubleArrayMath.max(maTerms), shock});
			// These length checks skip the shift when the model has no AR or no MA terms; the
			// history is then empty and has no index 0.
			if (y.Length > 0)
			{
				DoubleUtils.rightShift(y);
				y[0] = next;
			}
			if (eps.Length > 0)
			{
				// eps records the raw shock, not next, so the MA part only ever sees past shocks.
				DoubleUtils.rightShift(eps);
				eps[0] = shock;
			}
			return next;
		}
	}
}
