using System;

namespace com.dortalix.jalrelor.stats.test.distribution
{
    using PartialFunction = com.dortalix.jalrelor.analysis.function.tuple.PartialFunction;
    using LinearInterpolator = com.dortalix.jalrelor.analysis.curvefit.interpolation.LinearInterpolator;
    using DoubleUtils = com.dortalix.jalrelor.number.DoubleUtils;


    public class CramerVonMises2Samples : HypothesisTest
    {
        private double statistic;
        private int n1;
        private int n2;
        private static LinearInterpolator interpolator;
        private static readonly double[] probabilities;
        private static readonly double[] quantiles;

        static CramerVonMises2Samples()
        {
            quantiles = new double[] { 
        0.0f, 0.0248, 0.02878, 0.03177, 0.0343, 0.03656, 0.03865, 0.04061, 0.04247, 
        0.04427, 0.04601, 0.04772, 0.04939, 0.05103, 0.05265, 0.05426, 0.05586, 0.05746, 0.05904, 
        0.06063, 0.06222, 0.06381, 0.06541, 0.06702, 0.06863, 0.07025, 0.07189, 0.07354, 0.07521, 
        0.0769, 0.0786, 0.08032, 0.08206, 0.08383, 0.08562, 0.08744, 0.08928, 0.09115, 0.09306, 
        0.09499, 0.09696, 0.09896, 0.101, 0.10308, 0.1052, 0.10736, 0.10956, 0.11182, 0.11412, 
        0.11647, 0.11888, 0.12134, 0.12387, 0.12646, 0.12911, 0.13183, 0.13463, 0.13751, 0.14046, 
        0.1435, 0.14663, 0.14986, 0.15319, 0.15663, 0.16018, 0.16385, 0.16765, 0.17159, 0.17568, 
        0.17992, 0.18433, 0.18892, 0.19371, 0.1987, 0.20392, 0.20939, 0.21512, 0.22114, 0.22748, 
        0.23417, 0.24124, 0.24874, 0.2567, 0.2652, 0.27429, 0.28406, 0.2946, 0.30603, 0.31849, 
        0.33217, 0.3473, 0.36421, 0.38331, 0.4052, 0.43077, 0.46136, 0.49929, 0.54885, 0.61981, 
        0.74346, 1.16786
    };
            probabilities = new double[101];
        }


        public CramerVonMises2Samples(double[] x1, double[] x2) :
            base(new double[0][])
        {
            // The statics are rebuilt on every construction: probabilities steps by 0.01 from 0 to
            // 0.99, then 0.999 sits beside the last quantile. All instances share the one
            // interpolator.
            probabilities[0] = 0.0;
            for (int index = 0; index < 99; ++index)
                probabilities[index + 1] = probabilities[index] + 0.01;
            probabilities[100] = 0.999;
            PartialFunction partialFunction = new PartialFunction(quantiles, probabilities);
            interpolator = new LinearInterpolator(partialFunction);
            n1 = x1.Length;
            n2 = x2.Length;
            int total = n1 + n2;
            double[] values = new double[total];
            int[] labels = new int[total];
            for (int index = 0; index < n1; ++index)
            {
                values[index] = x1[index];
                labels[index] = 1;
            }
            for (int index = 0; index < n2; ++index)
            {
                values[index + n1] = x2[index];
                labels[index + n1] = 2;
            }
            // shellsort returns a 1-based permutation, hence the "- 1" used when looking up
            // labels.
            int[] order = DoubleUtils.shellsort(values);
            double sum1 = 0.0;
            double sum2 = 0.0;
            int rank1 = 0;
            int rank2 = 0;
            // For each sample, (overall rank - rank within the sample)^2 is summed over its
            // elements. These sums give the rank form of the two-sample statistic, normalised by
            // n1*n2 and the total count.
            for (int index = 1; index <= values.Length; ++index)
            {
                if (labels[order[index - 1] - 1] == 1)
                {
                    ++rank1;
                    sum1 += (double)(index - rank1) * (index - rank1);
                }
                else
                {
                    ++rank2;
                    sum2 += (double)(index - rank2) * (index - rank2);
                }
            }
            double u = (double)n1 * sum1 + (double)n2 * sum2;
            statistic = (u / (double)n1 / (double)n2 - (4.0 * (double)n1 * (double)n2 - 1.0) / 6.0) / (double)total;
        }

        public override double statistics()
        {
            return statistic;
        }

        public override double pValue()
        {
            int total = n1 + n2;
            // Standardises the statistic with its finite-sample mean and variance, then rescales
            // to the limiting distribution's mean of 1/6 so the single table can be used for every
            // n1, n2.
            double mean = 0.16666666666666666 + 0.16666666666666666 / (double)total;
            double variance = 0.022222222222222223 * (double)(total + 1) / (double)total / (double)total * (4.0 * n1 * n2 * total - 3.0 * ((double)n1 * n1 + (double)n2 * n2) - 2.0 * n1 * n2) / (4.0 * n1 * n2);
            double z = (statistic - mean) / Math.Sqrt(45.0 * variance) + 0.16666666666666666;
            double p = 1.0 - interpolator.evaluate(z);
            // Outside the tabulated range the interpolated value is replaced: above the largest
            // quantile p is 0, and below the smallest it is 1.
            if (z > quantiles[quantiles.Length - 1])
                p = 0.0;
            else if (z < quantiles[0])
                p = 1.0;
            return p;
        }

        public override string getNullHypothesis()
        {
            return "the two samples are drawn from the same distribution";
        }

        public override string getAlternativeHypothesis()
        {
            return "the two samples are not drawn from the same distribution";
        }
    }
}
