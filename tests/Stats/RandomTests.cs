using System;
using com.dortalix.jalrelor.stats.random;
using com.dortalix.jalrelor.stats.random.rng;
using com.dortalix.jalrelor.stats.random.rng.multivariate;
using com.dortalix.jalrelor.stats.random.rng.univariate;
using com.dortalix.jalrelor.stats.random.rng.univariate.normal;
using com.dortalix.jalrelor.stats.random.rng.univariate.uniform;
using com.dortalix.jalrelor.stats.random.rng.univariate.uniform.mersennetwister;
using com.dortalix.jalrelor.stats.random.rng.univariate.uniform.mersennetwister.dynamiccreation;
using Xunit;

namespace jalrelor.Tests.Stats
{
    public class RandomTests
    {
        private static double[] Draw(RandomNumberGenerator rng, int count)
        {
            var xs = new double[count];
            for (int i = 0; i < count; i++)
            {
                xs[i] = rng.nextDouble();
            }
            return xs;
        }

        /// <summary>
        /// Both checks use the same absolute tolerance, and the variance divides by n - 1.
        /// </summary>
        private static void AssertMoments(double[] xs, double mean, double variance, double tolerance)
        {
            double m = 0.0;
            foreach (double x in xs) m += x;
            m /= xs.Length;
            double v = 0.0;
            foreach (double x in xs) v += (x - m) * (x - m);
            v /= xs.Length - 1;
            Assert.InRange(m, mean - tolerance, mean + tolerance);
            Assert.InRange(v, variance - tolerance, variance + tolerance);
        }

        [Fact]
        public void UniformNormalBinomialAndMultivariateNormalDrawsRepeatAndHaveTheirMoments()
        {
            const int count = 20000;

            var uniform = new UniformRNG();
            uniform.seed(42L);
            double[] u = Draw(uniform, count);
            uniform.seed(42L);
            Assert.Equal(u, Draw(uniform, count));
            // Draws lie in [0, 1), with 1 excluded.
            Assert.All(u, x => Assert.True(x >= 0.0 && x < 1.0));
            // The uniform variance is 1/12 ≈ 0.0833. With 20000 draws the standard error of the
            // mean is about 0.002, so 0.01 is about five of them; the seed fixes the result in any
            // case.
            AssertMoments(u, 0.5, 1.0 / 12.0, 0.01);

            // The expected variance of 4 shows the second argument is the standard deviation, 2.
            var normal = new NormalRNG(3.0, 2.0);
            normal.seed(7L, 8L);
            double[] z = Draw(normal, count);
            normal.seed(7L, 8L);
            Assert.Equal(z, Draw(normal, count));
            AssertMoments(z, 3.0, 4.0, 0.1);

            var twister = new MersenneTwister();
            twister.seed(5L);
            // The binomial draws through twister, so reseeding twister and wrapping it anew
            // repeats the stream.
            double[] k = Draw(new BinomialRNG(10, 0.3, twister), count);
            twister.seed(5L);
            Assert.Equal(k, Draw(new BinomialRNG(10, 0.3, twister), count));
            Assert.All(k, x => Assert.True(x == Math.Floor(x) && x >= 0 && x <= 10));
            // For Binomial(10, 0.3) the mean is 10 * 0.3 = 3 and the variance 3 * 0.7 = 2.1.
            AssertMoments(k, 3.0, 2.1, 0.06);

            var rvg = new NormalRVG(3);
            rvg.seed(11L);
            var first = new double[count][];
            for (int i = 0; i < count; i++) first[i] = rvg.nextVector();
            rvg.seed(11L);
            for (int i = 0; i < count; i++) Assert.Equal(first[i], rvg.nextVector());
            for (int j = 0; j < 3; j++)
            {
                var column = new double[count];
                for (int i = 0; i < count; i++) column[i] = first[i][j];
                AssertMoments(column, 0.0, 1.0, 0.05);
            }
            // The components are independent: the sample correlation of two is near 0.
            double c01 = 0.0;
            // With mean 0 and variance 1, the average product estimates the correlation. Its
            // standard error is about 1/sqrt(20000) ≈ 0.007, so ±0.03 is about four of them.
            for (int i = 0; i < count; i++) c01 += first[i][0] * first[i][1];
            Assert.InRange(c01 / count, -0.03, 0.03);
        }

        [Fact]
        public void MersenneTwisterGivesTheReferenceMt19937Stream()
        {
            // Reference values of MT19937 seeded by init_by_array with the key {0x9ABCDEF0, 0x12345678}
            // (the seed's low word first), taken from another implementation of the same algorithm.
            var mt = new MersenneTwister();
            mt.seed(0x123456789ABCDEF0L);
            Assert.Equal(-2784289478562834520L, mt.nextLong());
            mt.seed(0x123456789ABCDEF0L);
            Assert.Equal(0.849063363578306, mt.nextDouble(), 15);
        }

        [Fact]
        public void UnseededGeneratorsDiffer()
        {
            // A single draw from each; equal 64-bit values by chance are unlikely.
            Assert.NotEqual(new UniformRNG().nextLong(), new UniformRNG().nextLong());
            Assert.NotEqual(new MersenneTwister().nextLong(), new MersenneTwister().nextLong());
        }

        private static long[] Longs(RandomLongGenerator g, int count)
        {
            var xs = new long[count];
            for (int i = 0; i < count; i++) xs[i] = g.nextLong();
            return xs;
        }

        [Fact]
        public void DynamicCreatorGivesDistinctRepeatableGeneratorsAndConstantSeederSeedsEach()
        {
            long[] dcSeeds = { 4357L, 1L };
            long[] mtSeeds = { 99L };
            var creator = new DynamicCreator(MersenneExponent.bsq, dcSeeds);
            // ConstantSeeder gives every generator the same seed {99}, so only the creator's
            // parameters tell them apart.
            var seeded = new ConstantSeeder(creator, mtSeeds).iterator();
            var g0 = (RandomLongGenerator)seeded.next();
            var g1 = (RandomLongGenerator)seeded.next();
            long[] s0 = Longs(g0, 50);
            long[] s1 = Longs(g1, 50);
            // Same seeds, different ids: the parameters differ, so the streams differ.
            Assert.NotEqual(s0, s1);

            // A new creator with the same seeds gives the same generators again.
            var again = new ConstantSeeder(new DynamicCreator(MersenneExponent.bsq, new long[] { 4357L, 1L }), mtSeeds).iterator();
            Assert.Equal(s0, Longs((RandomLongGenerator)again.next(), 50));
            Assert.Equal(s1, Longs((RandomLongGenerator)again.next(), 50));

            // The seeder seeds what it hands out: a generator used up and handed out anew restarts.
            var fromCreator = creator.iterator();
            var raw = (RandomLongGenerator)fromCreator.next();
            // Straight from the creator the generator lacks the seed 99 and runs another stream.
            // Once seeded it repeats s0, so a fresh creator iterator starts again at the first
            // generator.
            Assert.NotEqual(s0, Longs(raw, 50));
            raw.seed(mtSeeds);
            Assert.Equal(s0, Longs(raw, 50));

            // Other creator seeds give other parameters for the same id.
            var other = (RandomLongGenerator)new ConstantSeeder(new DynamicCreator(MersenneExponent.bsq, new long[] { 1L }), mtSeeds).iterator().next();
            Assert.NotEqual(s0, Longs(other, 50));
        }

        [Fact]
        public void DynamicCreatorGeneratorsHaveFullPeriod()
        {
            // The top bit of the output of a twister of period 2^521 - 1 has linear complexity 521
            // with an irreducible polynomial.
            var g = (MersenneTwister)new DynamicCreator(MersenneExponent.bsq, new long[] { 3L }).iterator().next();
            // Berlekamp-Massey needs 2L bits to pin down a linear complexity of L, hence 2 * 521 =
            // 1042 bits, which 18 words hold.
            const int count = 2 * 521;
            var reversed = new ulong[count / 64 + 2];
            for (int k = 0; k < count; k += 2)
            {
                // The loop takes two bits from each nextLong: its top bit, then bit 31 through x
                // << 32. The first bit goes to the highest index, so the sequence is stored
                // reversed.
                long x = g.nextLong();
                foreach (int j in new[] { count - 1 - k, count - 2 - k })
                {
                    // For ulong, C# masks the shift count to its low 6 bits, so 1UL << j sets bit
                    // j mod 64 of word j >> 6.
                    if ((j == count - 1 - k ? x : x << 32) < 0) reversed[j >> 6] |= 1UL << j;
                }
            }
            // f receives the polynomial whose irreducibility is checked next.
            Assert.Equal(521, DynamicCreator.berlekampMassey(reversed, count, out ulong[] f));
            Assert.True(DynamicCreator.isIrreducible(f, 521));
        }

        [Fact]
        public void IrreducibilityTestRejectsAProductWithoutLinearFactors()
        {
            // Bit i is the coefficient of x^i. The product below is x^7 + x^6 + x^5 + x^4 + x^3 +
            // x + 1: its constant term is 1 and it has seven terms, so neither 0 nor 1 is a root,
            // and a test for roots alone would pass it.
            Assert.True(DynamicCreator.isIrreducible(new[] { 0b10000011UL }, 7));   // x^7 + x + 1
            Assert.True(DynamicCreator.isIrreducible(new[] { 0b10001001UL }, 7));   // x^7 + x^3 + 1
            // (x^2 + x + 1)(x^5 + x^2 + 1): odd number of terms, no root, yet reducible
            Assert.False(DynamicCreator.isIrreducible(new[] { 0b11111011UL }, 7));
        }
    }
}
