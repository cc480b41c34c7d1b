/*
 * Generates a Markov chain of doubles from a bivariate extreme value distribution. Each call to
 * nextDouble draws a fresh uniform q and builds a UniformRootFunction from the previous state and
 * q. A shared Brent solver then searches that function over (EPSILON, 1 - EPSILON) to find the
 * next state on the uniform scale. That state is kept for the following step and mapped to the
 * output scale by the chosen MarginalDistributionType, whose four cases live in their own sealed
 * subclasses. The starting state is one draw from the uniform generator, taken both at
 * construction and after seed.
 */
using System;

using com.dortalix.jalrelor.analysis.root.univariate;
using com.dortalix.jalrelor.misc;
using com.dortalix.jalrelor.misc.license;
using com.dortalix.jalrelor.stats.evt.evd.bivariate;
using com.dortalix.jalrelor.stats.random;
using com.dortalix.jalrelor.stats.random.rng.univariate;
using com.dortalix.jalrelor.stats.random.rng.univariate.uniform;
using IKVM.Attributes;
using ikvm.@internal;

namespace com.dortalix.jalrelor.stats.evt.markovchain
{
	[SourceFile("as")]
	[Implements(new string[]{"com.dortalix.jalrelor.stats.random.rng.univariate.RandomNumberGenerator"})]
	public class ExtremeValueMC : java.lang.Object, RandomNumberGenerator, Seedable
	{
		// One solver, held statically and reused by every instance's nextDouble; the static
		// constructor creates it.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Uniroot solver;

		// Defines the chain; GetBivariate gives code in this assembly access to it.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private BivariateEVD bivariate;
		
		// Current state on the uniform scale, before any marginal transform; nextDouble passes it
		// to the root function and then overwrites it with the new root.
		private double previous;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ExtremeValueMC.MarginalDistributionType marginalType;

		// Supplies both the starting state and the q drawn on every step; seed needs it to also
		// implement Seedable.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private RandomNumberGenerator standardUniformGenerator;

		[LineNumberTable(new byte[]
		{
			160, 91, 232, 159, 106, 231, 89, 231, 160, 139,
			231, 159, 91, 237, 14
		})]
		public ExtremeValueMC(BivariateEVD bivariate, ExtremeValueMC.MarginalDistributionType marginalType, RandomNumberGenerator uniformRng)
		{
			this.bivariate = bivariate;
			this.marginalType = marginalType;
			this.standardUniformGenerator = uniformRng;
			// The first draw becomes the starting state, so building a chain consumes one value
			// from uniformRng.
			this.previous = uniformRng.nextDouble();
		}

		[LineNumberTable(new byte[]
		{
			74, 235, 127
		})]
		static ExtremeValueMC()
		{
			Package.validate("EVT");
			solver = new BrentRoot(Constants.PRECISION, int.MaxValue);
		}

		// Returns the chain's bivariate distribution to code in this assembly without adding a
		// public getter.
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		[LineNumberTable(151)]
		internal static BivariateEVD GetBivariate(ExtremeValueMC chain)
		{
			return chain.bivariate;
		}
		
		[LineNumberTable(new byte[]
		{
			1, 236, 160, 196, 242, 159, 141
		})]
		public virtual void seed(params long[] seeds)
		{
			((Seedable)standardUniformGenerator).seed(seeds);
			// The state is redrawn after reseeding, so the start depends on the new seeds rather
			// than on the old stream; a generator that isn't Seedable makes the cast above throw
			// InvalidCastException.
			this.previous = standardUniformGenerator.nextDouble();
		}

		// Uses a new UniformRNG as the uniform source.
		[LineNumberTable(new byte[]
        {
            160, 67, 239, 103
        })]
		public ExtremeValueMC(BivariateEVD bevd, ExtremeValueMC.MarginalDistributionType marginalType)
			: this(bevd, marginalType, new UniformRNG())
		{
		}

		[LineNumberTable(new byte[]
        {
            160, 140, 231, 73, 237, 159, 68, 233, 160, 191,
			255, 24, 159, 107, 226, 160, 100, 226, 125, 233,
			159, 121, 232, 47
        })]
		public virtual double nextDouble()
		{
			// Local copy of the state; the field is replaced only after the solve has finished.
			double previous = this.previous;
			double q = standardUniformGenerator.nextDouble();
			// previous and q both go into the root function, and the solver looks for the uniform
			// value where that function is zero.
			UniformRootFunction f = new UniformRootFunction(this, previous, q);
			double x;
			try
			{
				// The search stays inside (EPSILON, 1 - EPSILON), away from 0 and 1, where the marginal
				// transforms below diverge.
				x = solver.solve(f, Constants.EPSILON, 1.0 - Constants.EPSILON, new double[0]);
			}
			catch (NoRootFoundException e)
			{
				// When the solver reports no root, the x carried by the exception becomes the next
				// state, so nextDouble does not throw for this case.
				x = e.x();
			}
			// Only the returned value is transformed; the stored state stays uniform. For example,
			// with FRECHET, x = 0.5 gives -1 / ln 0.5 ≈ 1.443.
			this.previous = x;
			return this.marginalType.convertFromUniform(x);
		}

		// Maps a uniform-scale value to a standard marginal scale; each constant is a sealed
		// subclass that overrides convertFromUniform.
		[Serializable]
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Abstract | Modifiers.Enum)]
		[Signature("Ljava/lang/Enum<Lcom/dortalix/jalrelor/stats/evt/markovchain/ExtremeValueMC$MarginalDistributionType;>;")]
		[SourceFile("as")]
		[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Abstract | Modifiers.Enum)]
		public abstract class MarginalDistributionType : java.lang.Enum
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static MarginalDistributionType UniformInstance;

			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
			private static MarginalDistributionType[] EnumValues;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static MarginalDistributionType FrechetInstance;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static MarginalDistributionType ReversedWeibullInstance;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static MarginalDistributionType GumbelInstance;

			/// <summary>
			/// Takes the chain's uniform-scale state; for the logarithmic subclasses, inputs at 0
			/// or 1 give zero or infinite results.
			/// </summary>
			[Modifiers(Modifiers.Abstract)]
			internal abstract double convertFromUniform(double u);

			[Signature("()V")]
			[LineNumberTable(2)]
			private MarginalDistributionType(string name, int ordinal)
				: base(name, ordinal)
			{
				GC.KeepAlive(this);
			}

			/// <summary>
			/// Ordinals here run 0 to 3 in declaration order, as in the numbering of __Enum.
			/// </summary>
			[LineNumberTable(new byte[]
				{
					55, 240, 159, 154, 240, 161, 21, 240, 159, 188, 
					240, 159, 46
				})]
			static MarginalDistributionType()
			{
				UniformInstance = new UniformMarginal("UNIFORM", 0);
				GumbelInstance = new GumbelMarginal("GUMBEL", 1);
				FrechetInstance = new FrechetMarginal("FRECHET", 2);
				ReversedWeibullInstance = new ReversedWeibullMarginal("RWEIBULL", 3);
				EnumValues = new MarginalDistributionType[]
				{
					UniformInstance,
					GumbelInstance,
					FrechetInstance,
					ReversedWeibullInstance
				};
			}

			[LineNumberTable(2)]
			public static MarginalDistributionType[] values()
			{
				// A clone, so callers may reorder or overwrite the returned array without changing
				// what later calls return.
				return (MarginalDistributionType[])EnumValues.Clone();
			}

			/// <summary>
			/// The constructor the subclasses call; they pass null, and the UniformRootFunction
			/// argument is ignored.
			/// </summary>
			[Modifiers(Modifiers.Synthetic)]
			[LineNumberTable(2)]
			internal MarginalDistributionType(string name, int ordinal, UniformRootFunction unused)
				: this(name, ordinal)
			{
				GC.KeepAlive(this);
			}

			[LineNumberTable(2)]
			public static MarginalDistributionType valueOf(string name)
			{
				// Matches the name strings given in the static initializer, such as "RWEIBULL" for
				// ReversedWeibullInstance.
				return (MarginalDistributionType)java.lang.Enum.valueOf(ClassLiteral<ExtremeValueMC.MarginalDistributionType>.Value, name);
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static MarginalDistributionType UNIFORM
			{
				[HideFromJava]
				get
				{
					return UniformInstance;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static MarginalDistributionType FRECHET
			{
				[HideFromJava]
				get
				{
					return FrechetInstance;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static MarginalDistributionType RWEIBULL
			{
				[HideFromJava]
				get
				{
					return ReversedWeibullInstance;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static MarginalDistributionType GUMBEL
			{
				[HideFromJava]
				get
				{
					return GumbelInstance;
				}
			}

			/// <summary>
			/// The explicit numbers keep FRECHET at 2 and GUMBEL at 1 although they are declared in
			/// another order; RWEIBULL follows FRECHET and so gets 3.
			/// </summary>
			[Serializable]
			[HideFromJava]
			public enum __Enum
			{
				UNIFORM,
				FRECHET = 2,
				RWEIBULL,
				GUMBEL = 1
			}
		}
	}
}
