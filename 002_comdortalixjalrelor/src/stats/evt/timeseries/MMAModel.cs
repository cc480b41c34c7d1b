/*
 * A MARMAModel with no AR coefficients, so ArOrder is 0; the one-argument form uses a new
 * FrechetDistribution.
 */
using com.dortalix.jalrelor.stats.evt.evd.univariate;
using IKVM.Attributes;

namespace com.dortalix.jalrelor.stats.evt.timeseries
{
	[SourceFile("fy")]
	public class MMAModel : MARMAModel
	{
		[LineNumberTable(new byte[] { 120, 240, 159, 117 })]
		public MMAModel(double[] MA, UnivariateEVD dist)
			: base(new double[]{}, MA, dist)
		{
		}

		[LineNumberTable(new byte[] { 101, 238, 159, 143 })]
		public MMAModel(double[] MA)
			: this(MA, new FrechetDistribution())
		{
		}
	}
}
