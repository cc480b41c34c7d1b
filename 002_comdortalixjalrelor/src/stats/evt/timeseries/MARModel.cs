/*
 * A MARMAModel with no MA coefficients, so MaOrder is 0; the one-argument form uses a new
 * FrechetDistribution.
 */
using com.dortalix.jalrelor.stats.evt.evd.univariate;
using IKVM.Attributes;

namespace com.dortalix.jalrelor.stats.evt.timeseries
{
	[SourceFile("fx")]
	public class MARModel : MARMAModel
	{
		[LineNumberTable(new byte[] { 120, 240, 159, 117 })]
		public MARModel(double[] AR, UnivariateEVD dist)
			: base(AR, new double[]{}, dist)
		{
		}

		[LineNumberTable(new byte[] { 101, 238, 159, 143 })]
		public MARModel(double[] AR)
			: this(AR, new FrechetDistribution())
		{
		}
	}
}
