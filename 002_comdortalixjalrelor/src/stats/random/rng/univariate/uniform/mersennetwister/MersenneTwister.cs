using System.Runtime.CompilerServices;
using System.Threading;

namespace com.dortalix.jalrelor.stats.random.rng.univariate.uniform.mersennetwister
{
	/// <summary>
	/// Mersenne Twister, a 32-bit twisted generalized feedback shift register generator. The no-argument
	/// constructor gives MT19937 (period 2^19937 - 1); DynamicCreator builds twisters of other periods
	/// and with other recurrence and tempering parameters.
	/// <para>
	/// The state is n words of which the lower r bits of the first are unused, so it holds
	/// p = 32n - r bits. Each output word is x[k+n] = x[k+m] ^ ((upper bits of x[k] | lower bits of
	/// x[k+1]) * A), where multiplying by A shifts right by one and adds a when the low bit is set;
	/// the word is then tempered. Draws are synchronized, so one twister may be shared by threads.
	/// </para>
	/// </summary>
	public class MersenneTwister : java.lang.Object, RandomLongGenerator
	{
		private static long seedUniquifier = 8682522807148012L;

		private readonly int n;
		private readonly int m;
		private readonly uint upperMask;
		private readonly uint lowerMask;
		private readonly uint a;
		private readonly int u;
		private readonly int s;
		private readonly uint b;
		private readonly int t;
		private readonly uint c;
		private readonly int l;
		private readonly uint[] mt;
		private int mti;

		/// <summary>
		/// Constructs an MT19937 seeded from the clock and a counter, so two twisters made at once
		/// still differ; the draws do not repeat from run to run.
		/// </summary>
		public MersenneTwister()
			: this(624, 397, 31, 0x9908B0DFu, 11, 7, 0x9D2C5680u, 15, 0xEFC60000u, 18)
		{
			seed(Interlocked.Add(ref seedUniquifier, 181783497276652981L) ^ java.lang.System.nanoTime());
		}

		/// <summary>
		/// Constructs an unseeded twister with the given parameters; it is seeded before use.
		/// </summary>
		internal MersenneTwister(int n, int m, int r, uint a, int u, int s, uint b, int t, uint c, int l)
		{
			this.n = n;
			this.m = m;
			this.lowerMask = r == 0 ? 0u : (1u << r) - 1u;
			this.upperMask = ~lowerMask;
			this.a = a;
			this.u = u;
			this.s = s;
			this.b = b;
			this.t = t;
			this.c = c;
			this.l = l;
			this.mt = new uint[n];
		}

		/// <summary>
		/// Seeds the state from the seeds, each long giving two 32-bit key words, low word first.
		/// </summary>
		/// <param name="seeds"> the seeds </param>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void seed(params long[] seeds)
		{
			uint[] key = new uint[2 * seeds.Length];
			for (int i = 0; i < seeds.Length; i++)
			{
				key[2 * i] = (uint)seeds[i];
				key[2 * i + 1] = (uint)(seeds[i] >> 32);
			}
			initByArray(key);
		}

		private void initGenrand(uint seed)
		{
			mt[0] = seed;
			for (int i = 1; i < n; i++)
			{
				mt[i] = 1812433253u * (mt[i - 1] ^ (mt[i - 1] >> 30)) + (uint)i;
			}
			mti = n;
		}

		private void initByArray(uint[] key)
		{
			initGenrand(19650218u);
			int i = 1;
			int j = 0;
			for (int k = System.Math.Max(n, key.Length); k > 0; k--)
			{
				mt[i] = (mt[i] ^ ((mt[i - 1] ^ (mt[i - 1] >> 30)) * 1664525u)) + key[j] + (uint)j;
				i++;
				j++;
				if (i >= n)
				{
					mt[0] = mt[n - 1];
					i = 1;
				}
				if (j >= key.Length)
				{
					j = 0;
				}
			}
			for (int k = n - 1; k > 0; k--)
			{
				mt[i] = (mt[i] ^ ((mt[i - 1] ^ (mt[i - 1] >> 30)) * 1566083941u)) - (uint)i;
				i++;
				if (i >= n)
				{
					mt[0] = mt[n - 1];
					i = 1;
				}
			}
			// The most significant bit set keeps the state away from all zeros.
			mt[0] = 0x80000000u;
		}

		/// <returns> the next tempered 32-bit word </returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual uint nextInt()
		{
			if (mti >= n)
			{
				for (int k = 0; k < n; k++)
				{
					uint y = (mt[k] & upperMask) | (mt[(k + 1) % n] & lowerMask);
					mt[k] = mt[(k + m) % n] ^ (y >> 1) ^ ((y & 1u) != 0 ? a : 0u);
				}
				mti = 0;
			}
			uint z = mt[mti++];
			z ^= z >> u;
			z ^= (z << s) & b;
			z ^= (z << t) & c;
			z ^= z >> l;
			return z;
		}

		/// <returns> the next random long, from two successive words, the first in the high half </returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual long nextLong()
		{
			ulong high = nextInt();
			return (long)((high << 32) | nextInt());
		}

		/// <returns> the next random number in [0, 1), with 53 random bits from two words </returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual double nextDouble()
		{
			ulong x = nextInt() >> 5;
			ulong y = nextInt() >> 6;
			return (x * 67108864.0 + y) * (1.0 / 9007199254740992.0);
		}
	}
}
