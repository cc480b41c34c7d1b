using System.Collections.Generic;
using System.Numerics;

namespace com.dortalix.jalrelor.stats.random.rng.univariate.uniform.mersennetwister.dynamiccreation
{
	/// <summary>
	/// Dynamic creation of Mersenne Twisters: hands out one twister per id (0, 1, 2, ...), each with its
	/// own parameters, so that streams run in parallel are independent. The twisters have period 2^p - 1
	/// for the given Mersenne exponent p; their characteristic polynomials differ, so no stream is a
	/// shifted copy of another.
	/// <para>
	/// For an id the parameters are searched as follows, with a Mersenne Twister seeded by the
	/// creator's seeds and the id giving the candidates, so the same seeds and id give the same
	/// parameters again:
	/// <list type="number">
	/// <item>the recurrence vector a is drawn with the id in its lower 16 bits, until the recurrence has
	/// an irreducible characteristic polynomial of degree p. Its degree is the linear complexity
	/// (Berlekamp-Massey) of a bit of the output; as p is prime, a polynomial f of degree p is
	/// irreducible exactly when x^(2^p) = x mod f, and as 2^p - 1 is prime, irreducible means primitive,
	/// so the period is 2^p - 1;</item>
	/// <item>the tempering masks b and c are chosen bit by bit, greedily: for v = 2, ..., 32 the bits that
	/// first reach the top v bits of the output are set to the choice that gives the largest k(v), the
	/// number of successive outputs whose top v bits are equidistributed (at most floor(p / v)).</item>
	/// </list>
	/// Each twister handed out is seeded with the creator's seeds and its id; a ConstantSeeder seeds
	/// them again.
	/// </para>
	/// </summary>
	public class DynamicCreator : java.lang.Object, java.lang.Iterable
	{
		private const int W = 32;
		private const int U = 12;
		private const int S = 7;
		private const int T = 15;
		private const int L = 18;
		private const int MaxId = 0xFFFF;

		private readonly long[] seeds;
		private readonly int p;
		private readonly int n;
		private readonly int m;
		private readonly int r;
		private readonly Dictionary<int, uint[]> found = new Dictionary<int, uint[]>();

		/// <param name="exponent"> the Mersenne exponent giving the period </param>
		/// <param name="seeds"> the seeds of the parameter search </param>
		public DynamicCreator(MersenneExponent exponent, long[] seeds)
		{
			this.seeds = seeds;
			p = exponent.exponent();
			n = (p + W - 1) / W;
			r = n * W - p;
			m = n / 2;
		}

		/// <returns> an iterator over the twisters for ids 0, 1, ..., 65535 </returns>
		public virtual java.util.Iterator iterator()
		{
			return new IdIterator(this);
		}

		/// <summary>
		/// Makes the twister of an id.
		/// </summary>
		/// <param name="id"> the id, in 0..65535 </param>
		/// <returns> a twister seeded with the creator's seeds and the id </returns>
		internal virtual MersenneTwister create(int id)
		{
			uint[] abc;
			lock (found)
			{
				if (!found.TryGetValue(id, out abc))
				{
					abc = search(id);
					found[id] = abc;
				}
			}
			MersenneTwister twister = new MersenneTwister(n, m, r, abc[0], U, S, abc[1], T, abc[2], L);
			twister.seed(seedsWith(id));
			return twister;
		}

		private long[] seedsWith(int id)
		{
			long[] all = new long[seeds.Length + 1];
			System.Array.Copy(seeds, all, seeds.Length);
			all[seeds.Length] = id;
			return all;
		}

		/// <returns> {a, b, c} for the id </returns>
		private uint[] search(int id)
		{
			if (id < 0 || id > MaxId)
			{
				throw new java.lang.IllegalArgumentException("id must be in [0, 65535]: " + id);
			}
			MersenneTwister candidates = new MersenneTwister();
			candidates.seed(seedsWith(id));
			uint a;
			do
			{
				a = 0x80000000u | (candidates.nextInt() & 0x7FFF0000u) | (uint)id;
			}
			while (!hasPeriod(a, candidates));
			// Mask bits below the shifts never reach the output.
			uint b = candidates.nextInt() & (0xFFFFFFFFu << S);
			uint c = candidates.nextInt() & (0xFFFFFFFFu << T);
			ulong[][][] words = outputWords(a, p / 2);
			for (int v = 2; v <= W; v++)
			{
				// The top v tempered bits depend on the bits of b at 32 - v and up and at 17 - v and up
				// (through c), and on the bits of c at 32 - v and up; the bits first met at this v are
				// chosen here, so the k of smaller v stay as they are.
				List<uint> newBits = new List<uint>();
				if (v <= W - 17)
				{
					newBits.Add(1u << (W - v));
				}
				if (17 - v >= S)
				{
					newBits.Add(1u << (17 - v));
				}
				int inB = newBits.Count;
				if (W - v >= T)
				{
					newBits.Add(1u << (W - v));
				}
				int bound = p / v;
				int best = equidistribution(words, v, b, c);
				uint bestB = b;
				uint bestC = c;
				for (int flip = 1; flip < 1 << newBits.Count && best < bound; flip++)
				{
					uint b1 = b;
					uint c1 = c;
					for (int i = 0; i < newBits.Count; i++)
					{
						if ((flip >> i & 1) != 0 && i < inB)
						{
							b1 ^= newBits[i];
						}
						else if ((flip >> i & 1) != 0)
						{
							c1 ^= newBits[i];
						}
					}
					int k = equidistribution(words, v, b1, c1);
					if (k > best)
					{
						best = k;
						bestB = b1;
						bestC = c1;
					}
				}
				b = bestB;
				c = bestC;
			}
			return new uint[] { a, b, c };
		}

		/// <summary>
		/// Whether the recurrence with vector a has period 2^p - 1: a bit of its output, from a random
		/// state, has linear complexity p and its polynomial is irreducible.
		/// </summary>
		private bool hasPeriod(uint a, MersenneTwister candidates)
		{
			int count = 2 * p;
			uint[] x = new uint[n + count];
			for (int i = 0; i < n; i++)
			{
				x[i] = candidates.nextInt();
			}
			uint lowerMask = (1u << r) - 1u;
			ulong[] reversed = new ulong[count / 64 + 2];
			for (int k = 0; k < count; k++)
			{
				uint y = (x[k] & ~lowerMask) | (x[k + 1] & lowerMask);
				x[k + n] = x[k + m] ^ (y >> 1) ^ ((y & 1u) != 0 ? a : 0u);
				if ((x[k] >> (W - 1)) != 0)
				{
					int j = count - 1 - k;
					reversed[j >> 6] |= 1UL << j;
				}
			}
			ulong[] f;
			int complexity = berlekampMassey(reversed, count, out f);
			if (complexity != p || !testBit(f, p))
			{
				return false;
			}
			int ones = 0;
			foreach (ulong word in f)
			{
				ones += BitOperations.PopCount(word);
			}
			// An even number of terms means f(1) = 0, a factor x + 1. Most others have a small factor,
			// found far sooner than the full test would reject them.
			if ((ones & 1) == 0)
			{
				return false;
			}
			foreach (int g in SmallIrreducibles)
			{
				if (remainder(f, p, g) == 0)
				{
					return false;
				}
			}
			return isIrreducible(f, p);
		}

		/// <summary>
		/// The irreducible polynomials of degree 2 to 8, bit i the coefficient of x^i.
		/// </summary>
		private static readonly List<int> SmallIrreducibles = smallIrreducibles();

		private static List<int> smallIrreducibles()
		{
			List<int> list = new List<int>();
			for (int g = 4; g < 512; g++)
			{
				bool irreducible = (g & 1) == 1;
				foreach (int h in list)
				{
					if (!irreducible || 2 * degree(h) > degree(g))
					{
						break;
					}
					irreducible = remainder(new ulong[] { (ulong)g }, degree(g), h) != 0;
				}
				if (irreducible && (BitOperations.PopCount((uint)g) & 1) == 1)
				{
					list.Add(g);
				}
			}
			return list;
		}

		private static int degree(int g)
		{
			return 31 - BitOperations.LeadingZeroCount((uint)g);
		}

		/// <returns> f mod g, for f of degree p and g of degree at most 30 </returns>
		private static int remainder(ulong[] f, int p, int g)
		{
			int d = degree(g);
			int rest = 0;
			for (int i = p; i >= 0; i--)
			{
				rest = (rest << 1) | (testBit(f, i) ? 1 : 0);
				if ((rest >> d) != 0)
				{
					rest ^= g;
				}
			}
			return rest;
		}

		/// <summary>
		/// Berlekamp-Massey over GF(2).
		/// </summary>
		/// <param name="reversed"> the sequence s_0..s_{count-1}, s_k at bit count - 1 - k </param>
		/// <param name="count"> the length of the sequence </param>
		/// <param name="connection"> the connection polynomial C, with s_k = sum over i of C_i s_{k-i} </param>
		/// <returns> the linear complexity </returns>
		internal static int berlekampMassey(ulong[] reversed, int count, out ulong[] connection)
		{
			int words = count / 64 + 2;
			ulong[] c = new ulong[words];
			ulong[] b = new ulong[words];
			c[0] = 1UL;
			b[0] = 1UL;
			int complexity = 0;
			int shift = 1;
			for (int k = 0; k < count; k++)
			{
				// The discrepancy: the sum over i <= complexity of C_i s_{k-i}, read from the reversed
				// sequence at offset count - 1 - k.
				int offset = count - 1 - k;
				ulong acc = 0UL;
				for (int w = 0; w <= complexity >> 6; w++)
				{
					acc ^= c[w] & window(reversed, offset + 64 * w);
				}
				if ((BitOperations.PopCount(acc) & 1) == 0)
				{
					shift++;
				}
				else if (2 * complexity <= k)
				{
					ulong[] previous = (ulong[])c.Clone();
					xorShifted(c, b, shift);
					complexity = k + 1 - complexity;
					b = previous;
					shift = 1;
				}
				else
				{
					xorShifted(c, b, shift);
					shift++;
				}
			}
			connection = c;
			return complexity;
		}

		/// <summary>
		/// Whether f of prime degree p is irreducible over GF(2): x^(2^p) = x mod f.
		/// </summary>
		internal static bool isIrreducible(ulong[] f, int p)
		{
			int words = (p + 63) / 64;
			// residue[i] = x^(p+i) mod f, for the terms of degree p..2p-2 of a square.
			ulong[][] residue = new ulong[p - 1][];
			residue[0] = (ulong[])f.Clone();
			System.Array.Resize(ref residue[0], words);
			residue[0][p >> 6] &= ~(1UL << p);
			for (int i = 1; i < p - 1; i++)
			{
				ulong[] next = new ulong[words];
				xorShifted(next, residue[i - 1], 1);
				if (testBit(residue[i - 1], p - 1))
				{
					next[p >> 6] &= ~(1UL << p);
					xor(next, residue[0]);
				}
				residue[i] = next;
			}
			// The sums of the residues of each 8 successive terms, for all 256 choices of them.
			int chunks = (p + 6) / 8;
			ulong[][] table = new ulong[chunks * 256][];
			for (int j = 0; j < chunks; j++)
			{
				table[256 * j] = new ulong[words];
				for (int v = 1; v < 256; v++)
				{
					ulong[] sum = (ulong[])table[256 * j + (v & (v - 1))].Clone();
					int i = 8 * j + BitOperations.TrailingZeroCount(v);
					if (i < p - 1)
					{
						xor(sum, residue[i]);
					}
					table[256 * j + v] = sum;
				}
			}
			ulong[] g = new ulong[words];
			g[0] = 2UL;
			ulong[] square = new ulong[2 * words];
			for (int k = 0; k < p; k++)
			{
				for (int w = 0; w < words; w++)
				{
					square[2 * w] = spread((uint)g[w]);
					square[2 * w + 1] = spread((uint)(g[w] >> 32));
				}
				System.Array.Copy(square, g, words);
				g[words - 1] &= (p & 63) == 0 ? ~0UL : (1UL << (p & 63)) - 1UL;
				for (int j = 0; j < chunks; j++)
				{
					xor(g, table[256 * j + (int)(window(square, p + 8 * j) & 0xFFUL)]);
				}
			}
			if (g[0] != 2UL)
			{
				return false;
			}
			for (int w = 1; w < words; w++)
			{
				if (g[w] != 0UL)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// The untempered outputs x_1..x_count as linear functions of the state: element [j][q] is the
		/// set of state bits whose sum is bit q of x_j. The state is the upper 32 - r bits of x_0 and
		/// the words x_1..x_{n-1}.
		/// </summary>
		private ulong[][][] outputWords(uint a, int count)
		{
			int words = (p + 63) / 64;
			ulong[][][] x = new ulong[System.Math.Max(n, count + 1)][][];
			for (int j = 0; j < x.Length; j++)
			{
				x[j] = new ulong[W][];
				for (int q = 0; q < W; q++)
				{
					x[j][q] = new ulong[words];
				}
			}
			int coordinate = 0;
			for (int q = r; q < W; q++, coordinate++)
			{
				x[0][q][coordinate >> 6] |= 1UL << coordinate;
			}
			for (int j = 1; j < n; j++)
			{
				for (int q = 0; q < W; q++, coordinate++)
				{
					x[j][q][coordinate >> 6] |= 1UL << coordinate;
				}
			}
			for (int k = 0; k + n < x.Length; k++)
			{
				ulong[][] y = new ulong[W][];
				for (int q = 0; q < W; q++)
				{
					y[q] = q >= r ? x[k][q] : x[k + 1][q];
				}
				for (int q = 0; q < W; q++)
				{
					ulong[] next = x[k + n][q];
					System.Array.Copy(x[k + m][q], next, words);
					if (q < W - 1)
					{
						xor(next, y[q + 1]);
					}
					if (((a >> q) & 1u) != 0)
					{
						xor(next, y[0]);
					}
				}
			}
			return x;
		}

		/// <summary>
		/// k(v): the largest k such that the top v bits of k successive tempered outputs take every
		/// value equally often over the period, i.e. the kv bits are independent functions of the state.
		/// </summary>
		private int equidistribution(ulong[][][] x, int v, uint b, uint c)
		{
			// tempering[i]: the bits of the untempered word whose sum is bit i of the tempered one.
			uint[] tempering = new uint[W];
			for (int q = 0; q < W; q++)
			{
				uint z = 1u << q;
				z ^= z >> U;
				z ^= (z << S) & b;
				z ^= (z << T) & c;
				z ^= z >> L;
				for (int i = 0; i < W; i++)
				{
					if (((z >> i) & 1u) != 0)
					{
						tempering[i] |= 1u << q;
					}
				}
			}
			int words = (p + 63) / 64;
			ulong[][] pivots = new ulong[p][];
			int bound = p / v;
			for (int k = 1; k <= bound; k++)
			{
				for (int i = W - 1; i >= W - v; i--)
				{
					ulong[] row = new ulong[words];
					for (int q = 0; q < W; q++)
					{
						if (((tempering[i] >> q) & 1u) != 0)
						{
							xor(row, x[k][q]);
						}
					}
					if (!reduce(pivots, row))
					{
						return k - 1;
					}
				}
			}
			return bound;
		}

		/// <summary>
		/// Gaussian elimination step: reduces the row by the pivots and keeps it as a pivot.
		/// </summary>
		/// <returns> false when the row is a sum of earlier rows </returns>
		private static bool reduce(ulong[][] pivots, ulong[] row)
		{
			for (int w = 0; w < row.Length; w++)
			{
				while (row[w] != 0UL)
				{
					int lead = 64 * w + BitOperations.TrailingZeroCount(row[w]);
					ulong[] pivot = pivots[lead];
					if (pivot == null)
					{
						pivots[lead] = row;
						return true;
					}
					xor(row, pivot);
				}
			}
			return false;
		}

		private static void xor(ulong[] target, ulong[] source)
		{
			for (int w = 0; w < target.Length; w++)
			{
				target[w] ^= source[w];
			}
		}

		private static bool testBit(ulong[] bits, int i)
		{
			return (i >> 6) < bits.Length && ((bits[i >> 6] >> i) & 1UL) != 0;
		}

		/// <returns> the 64 bits from bit position start on </returns>
		private static ulong window(ulong[] bits, int start)
		{
			int w = start >> 6;
			int sh = start & 63;
			ulong low = w < bits.Length ? bits[w] >> sh : 0UL;
			ulong high = sh != 0 && w + 1 < bits.Length ? bits[w + 1] << (64 - sh) : 0UL;
			return low | high;
		}

		/// <summary>
		/// target ^= source shifted left by the given number of bits; bits past the end are dropped.
		/// </summary>
		private static void xorShifted(ulong[] target, ulong[] source, int shift)
		{
			int at = shift >> 6;
			int sh = shift & 63;
			for (int w = 0; w < source.Length && at + w < target.Length; w++)
			{
				target[at + w] ^= source[w] << sh;
				if (sh != 0 && at + w + 1 < target.Length)
				{
					target[at + w + 1] ^= source[w] >> (64 - sh);
				}
			}
		}

		/// <returns> the bits of x at the even positions of a 64-bit word: the square over GF(2) </returns>
		private static ulong spread(uint x)
		{
			ulong z = x;
			z = (z | (z << 16)) & 0x0000FFFF0000FFFFUL;
			z = (z | (z << 8)) & 0x00FF00FF00FF00FFUL;
			z = (z | (z << 4)) & 0x0F0F0F0F0F0F0F0FUL;
			z = (z | (z << 2)) & 0x3333333333333333UL;
			z = (z | (z << 1)) & 0x5555555555555555UL;
			return z;
		}

		private sealed class IdIterator : java.lang.Object, java.util.Iterator
		{
			private readonly DynamicCreator creator;
			private int id;

			internal IdIterator(DynamicCreator creator)
			{
				this.creator = creator;
			}

			public bool hasNext()
			{
				return id <= MaxId;
			}

			public object next()
			{
				if (id > MaxId)
				{
					throw new java.util.NoSuchElementException();
				}
				return creator.create(id++);
			}

			public void remove()
			{
				throw new java.lang.UnsupportedOperationException();
			}
		}
	}
}
