namespace com.dortalix.jalrelor.stats.distribution.univariate {

[IKVM.Attributes.ImplementsAttribute(new string[] { "com.dortalix.jalrelor.stats.distribution.univariate.ProbabilityDistribution" })]
[IKVM.Attributes.SourceFileAttribute("yt")]
public class FDistribution : java.lang.Object, ProbabilityDistribution {
    [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)18)]
    private double df1;

    [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)18)]
    private com.dortalix.jalrelor.analysis.function.special.beta.BetaRegularized betaRegularized;
    [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)18)]
    private double df2;

    [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)18)]
    private com.dortalix.jalrelor.analysis.function.special.beta.BetaRegularizedInverse betaRegularizedInverse;
    [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)26)]
    private static com.dortalix.jalrelor.analysis.function.special.beta.LogBeta logBeta;
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    public static void clinit() {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)55, (byte)232, (byte)118, (byte)113, 
    (byte)241, (byte)160, (byte)109, (byte)233, (byte)159, (byte)31, (byte)233, (byte)160, (byte)153, (byte)255, 
    (byte)4, (byte)159, (byte)132, (byte)255, (byte)4, (byte)125 })]
    public FDistribution(double df1, double df2) {
        // Both degrees of freedom must be positive; the assertions run before any field is set, so
        // a bad value leaves no half-built object.
        com.dortalix.jalrelor.misc.ArgumentAssertion.assertPositive(java.lang.Double.valueOf((double)df1), "df1");
        com.dortalix.jalrelor.misc.ArgumentAssertion.assertPositive(java.lang.Double.valueOf((double)df2), "df2");
        this.df1 = (double)(double)df1;
        this.df2 = (double)(double)df2;
        // The F variable maps onto a beta variable with shape parameters df1/2 and df2/2. For
        // example, df1 = 2 and df2 = 4 give shapes 1 and 2. The forward and inverse beta functions
        // are built once here and reused by cdf and quantile.
        betaRegularized = new com.dortalix.jalrelor.analysis.function.special.beta.BetaRegularized((double)df1 / 2d, (double)df2 / 2d);
        betaRegularizedInverse = new com.dortalix.jalrelor.analysis.function.special.beta.BetaRegularizedInverse((double)df1 / 2d, (double)df2 / 2d);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)25, (byte)241, (byte)160, (byte)115 })]
    public virtual double cdf(double x) { 
        com.dortalix.jalrelor.misc.ArgumentAssertion.assertNonNegative(java.lang.Double.valueOf((double)x), "x");
        // This uses the transform y = df1*x / (df1*x + df2), which maps [0, infinity) into [0, 1).
        // For example, df1 = 2, df2 = 4 and x = 1 give y = 2 / 6 = 1/3, so the result is the
        // regularized beta with shapes (1, 2) evaluated at 1/3. Negative x is rejected above
        // because the transform only covers the support x >= 0.
        return betaRegularized.evaluate(df1 * (double)x / (df1 * (double)x + df2));
    }

    [IKVM.Attributes.LineNumberTableAttribute(42)]
    static FDistribution() {
        logBeta = new com.dortalix.jalrelor.analysis.function.special.beta.LogBeta();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)187, (byte)241, (byte)160, (byte)221, (byte)238, (byte)159, 
    (byte)110, (byte)241, (byte)160, (byte)97, (byte)234, (byte)125, (byte)241, (byte)159, (byte)95, (byte)230, 
    (byte)90, (byte)230, (byte)46, (byte)247, (byte)160, (byte)71, (byte)246, (byte)159, (byte)111, (byte)255, 
    (byte)8, (byte)160, (byte)196, (byte)237, (byte)159, (byte)141, (byte)235, (byte)34, (byte)255, (byte)15, 
    (byte)12, (byte)232, (byte)160, (byte)187 })]
    public virtual double density(double x) {
        com.dortalix.jalrelor.misc.ArgumentAssertion.assertNonNegative(java.lang.Double.valueOf((double)x), "x");
        // At x = 0 the general formula would take log(0), so the limit of the density is returned
        // directly, and its value depends only on df1.
        if(com.dortalix.jalrelor.number.DoubleUtils.isZero((double)x, 0f))
        {
            if(df1 < 2f)
            {
                // When df1 < 2 the density grows without bound as x approaches 0. The double
                // division 1/0 yields positive infinity.
                return (1f) / (0f);
            }
            if(df1 == 2f)
            {
                // When df1 is exactly 2 the density reduces to (1 + 2x/df2)^-(df2/2 + 1), which
                // equals 1 at x = 0 for every df2.
                return 1f;
            }
            // When df1 > 2 the factor x^(df1/2 - 1) drives the density to 0.
            return 0f;
        }
        // The density is built in log space and exponentiated only at the end, so large degrees of
        // freedom do not overflow the powers. The log density is [df1*ln(df1*x) + df2*ln(df2) -
        // (df1+df2)*ln(df1*x+df2)] / 2 - ln(x) - lnB(df1/2, df2/2).
        double logDensity = (double)(df1 * java.lang.Math.log(df1 * (double)x));
        logDensity = (double)(logDensity + df2 * java.lang.Math.log(df2));
        logDensity = (double)(logDensity - (df1 + df2) * java.lang.Math.log(df1 * (double)x + df2));
        // Only the three terms above are halved. The -ln(x) and log-beta terms are subtracted
        // after this step, so moving this line would change the result.
        logDensity = (double)(logDensity / 2);
        logDensity = (double)(logDensity - java.lang.Math.log((double)x));
        logDensity = (double)(logDensity - logBeta.evaluate(df1 / 2f, df2 / 2f));
        // Worked example for df1 = 2, df2 = 4, x = 1. The bracket is 1.386 + 5.545 - 10.751 =
        // -3.820, which halves to -1.910. Subtracting ln(1) = 0 and lnB(1, 2) = -0.693 gives
        // -1.217, and exp of that is 0.296. This matches (1.5)^-3.
        logDensity = (double)java.lang.Math.exp(logDensity);
        return logDensity;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)159, (byte)255, (byte)4, (byte)21, (byte)255, (byte)36, (byte)159, 
    (byte)114, (byte)255, (byte)25, (byte)160, (byte)155 })]
    public virtual double skew() {
        // Skewness is finite only for df2 > 6. Smaller values throw instead of returning a
        // meaningless number.
        com.dortalix.jalrelor.misc.ExceptionUtils.throwIfNotNull(!(df2 > 6f) ? new java.lang.UnsupportedOperationException("only supported for df2 > 6") : null);
        double result = (double)((2 * df1 + df2 - 2) * java.lang.Math.sqrt(8 * (df2 - 4)));
        // Example: df1 = 2, df2 = 10 gives (4 + 10 - 2) * sqrt(48) / (4 * sqrt(20)) = 83.14 /
        // 17.89, which is about 4.65.
        result = (double)(result / ((df2 - 6) * java.lang.Math.sqrt(df1 * (df1 + df2 - 2))));
        return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(169)]
    public virtual double moment(double x) {
        throw new java.lang.UnsupportedOperationException("does not exist.");
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)150, (byte)255, (byte)4, (byte)159, (byte)108, (byte)255, (byte)18, (byte)30, 
    (byte)255, (byte)30, (byte)160, (byte)105 })]
    public virtual double variance() {
        // Variance is finite only for df2 > 4. It does not depend on df1 being above any bound.
        com.dortalix.jalrelor.misc.ExceptionUtils.throwIfNotNull(!(df2 > 4f) ? new java.lang.UnsupportedOperationException("only supported for df2 > 4") : null);
        double result = (double)(2 * df2 * df2 * (df1 + df2 - 2));
        // Example: df1 = 2, df2 = 10 gives 2*100*10 / (2*8*8*6) = 2000 / 768, which is about
        // 2.604.
        result = (double)(result / (df1 * (df2 - 2) * (df2 - 2) * (df2 - 4)));
        return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)94, (byte)255, (byte)4, (byte)14 })]
    public virtual double mean() {
        // The mean exists only for df2 > 2 and does not depend on df1.
        com.dortalix.jalrelor.misc.ExceptionUtils.throwIfNotNull(!(df2 > 2f) ? new java.lang.UnsupportedOperationException("only supported for df2 > 2") : null);
        // Example: df2 = 4 gives 4 / 2 = 2.
        return df2 / (df2 - 2);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)148, (byte)239, (byte)160, (byte)121 })]
    public virtual double quantile(double u) { 
        double beta = (double)betaRegularizedInverse.evaluate(u);
        // Example: df1 = 2 and df2 = 4 with beta value 1/3 give (4/3) / (4/3) = 1, which is the
        // point used in the cdf example. A beta value of 1 makes the denominator 0, which in
        // double arithmetic yields infinity.
        return df2 * beta / (df1 - df1 * beta);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)127, (byte)255, (byte)4, (byte)159, (byte)114, (byte)255, (byte)66, (byte)160, (byte)110, 
    (byte)255, (byte)75, (byte)3, (byte)255, (byte)47, (byte)160, (byte)175 })]
    public virtual double kurtosis() {
        // Kurtosis needs df2 > 8 because the divisor contains a (df2 - 8) factor.
        com.dortalix.jalrelor.misc.ExceptionUtils.throwIfNotNull(!(df2 > 8f) ? new java.lang.UnsupportedOperationException("only supported for df2 > 8") : null);
        double partial = (double)(5 * df2 * df2 * df1 - 22 * df1 * df1 + 5 * df2 * df1 * df1 - 16);
        double result = (double)(20 * df2 - 8 * df2 * df2 + df2 * df2 * df2 + 44 * df1 - 32 * df1 * df2 + partial);
        // Dividing by the product over 12 is the same as multiplying the polynomial by 12 and
        // dividing by the product.
        result = (double)(result / (df1 * (df2 - 6) * (df2 - 8) * (df1 + df2 - 2) / 12));
        return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Obsolete]
    [IKVM.Attributes.LineNumberTableAttribute(119)]
    [java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
    public virtual double median() {
        throw new java.lang.UnsupportedOperationException("Not supported yet.");
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Obsolete]
    [IKVM.Attributes.LineNumberTableAttribute(258)]
    [java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
    public virtual double entropy() {
        throw new java.lang.UnsupportedOperationException("Not supported yet.");
    }

    
}
}

namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {
[IKVM.Attributes.SourceFileAttribute("dt")]
public class NormalOfExpFamily2 : ExponentialFamily {
	private static com.dortalix.jalrelor.analysis.function.rn2rm.AbstractR1RnFunction sufficientStatistic;
	private static com.dortalix.jalrelor.analysis.function.rn2r1.RealScalarFunction logPartition;
	private static com.dortalix.jalrelor.analysis.function.rn2rm.RealVectorFunction naturalParameters;
	private static com.dortalix.jalrelor.analysis.function.rn2r1.univariate.UnivariateRealFunction baseMeasure;
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	public static void clinit() {
	}
	
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)47, (byte)234, (byte)88, (byte)236, (byte)160, (byte)134, (byte)235, (byte)89 })]
	static NormalOfExpFamily2() {
		baseMeasure = new BaseMeasure();
		naturalParameters = new NaturalParameterMap(2, 2);
		sufficientStatistic = new SufficientStatistic(2);
		logPartition = new NormalLogPartition(2);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)157, (byte)252, (byte)159, (byte)136 })]
	public NormalOfExpFamily2() : base(baseMeasure, naturalParameters, sufficientStatistic, logPartition) {
	}
}

}
namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {

[IKVM.Attributes.InnerClassAttribute(null, (IKVM.Attributes.Modifiers)8)]
[IKVM.Attributes.EnclosingMethodAttribute("com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily.NormalOfExpFamily2", null, null)]
[IKVM.Attributes.SourceFileAttribute("dt")]
internal sealed class NormalLogPartition : com.dortalix.jalrelor.analysis.function.rn2r1.AbstractRealScalarFunction {
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(280)]
	internal NormalLogPartition(int dimension) : base(dimension) {
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)130, (byte)233, (byte)159, (byte)68, (byte)233, (byte)160, (byte)193, (byte)243, (byte)159, (byte)143, (byte)237, (byte)160, 
	(byte)76, (byte)230, (byte)159, (byte)163 })]
	public java.lang.Double evaluate(com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector theta) {
		// theta is read at indices 1 and 2, so mu is the first entry and sigma the second, using
		// the vector's 1-based indexing.
		double mu = (double)theta.get(1);
		double sigma = (double)theta.get(2);
		// This step divides by sigma twice. A sigma of 0 gives infinity or NaN, since no check is
		// made here.
		double quadratic = (double)(mu * mu / 2 / sigma / sigma);
		// The absolute value lets a negative sigma give the same log partition as its positive
		// counterpart.
		double logSigma = (double)java.lang.Math.log(java.lang.Math.abs(sigma));
		// Example: mu = 1 and sigma = 2 give 1/8 + ln 2, which is about 0.818.
		double value = (double)(quadratic + logSigma);
		return java.lang.Double.valueOf(value);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4161)]
	[IKVM.Attributes.LineNumberTableAttribute(280)]
	public override object evaluate(object theta) {
		return evaluate((com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector)((com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector)theta));
	}
}

}
namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {

[IKVM.Attributes.InnerClassAttribute(null, (IKVM.Attributes.Modifiers)8)]
[IKVM.Attributes.EnclosingMethodAttribute("com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily.NormalOfExpFamily2", null, null)]
[IKVM.Attributes.SourceFileAttribute("dt")]
internal sealed class SufficientStatistic : com.dortalix.jalrelor.analysis.function.rn2rm.AbstractR1RnFunction {
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(255)]
	internal SufficientStatistic(int dimension) : base(dimension) {
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(188)]
	public override com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector evaluate(double x) {
		com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector.czl();
		// The result is (x, x^2), which pairs with the natural parameters (mu/sigma^2, -1/(2
		// sigma^2)), so their dot product gives mu*x/sigma^2 - x^2/(2 sigma^2).
		return new com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector(new double[]{(double)x, (double)((double)x * (double)x)});
	}
}

}
namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {

[IKVM.Attributes.InnerClassAttribute(null, (IKVM.Attributes.Modifiers)8)]
[IKVM.Attributes.EnclosingMethodAttribute("com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily.NormalOfExpFamily2", null, null)]
[IKVM.Attributes.SourceFileAttribute("dt")]
internal sealed class NaturalParameterMap : com.dortalix.jalrelor.analysis.function.rn2rm.AbstractRealVectorFunction {
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(121)]
	internal NaturalParameterMap(int dimensionOfDomain, int dimensionOfRange) : base(dimensionOfDomain, dimensionOfRange) {
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)55, (byte)233, (byte)118, (byte)105, (byte)229, (byte)160, (byte)109, (byte)229, (byte)159, (byte)31, (byte)238, (byte)160, (byte)153 })]
	public com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector evaluate(com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector theta) {
		double mu = (double)theta.get(1);
		double sigma = (double)theta.get(2);
		// Only sigma squared is used here, so the sign of sigma does not change the parameters.
		double variance = (double)(sigma * sigma);
		double eta1 = (double)(mu / variance);
		// Example: mu = 1 and sigma = 2 give the parameters (0.25, -0.125). The second parameter
		// is always negative for a finite, nonzero sigma.
		double eta2 = (double)(-0.5 / variance);
		com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector.czl();
		return new com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector(new double[]{eta1, eta2});
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4161)]
	[IKVM.Attributes.LineNumberTableAttribute(121)]
	public override object evaluate(object theta) {
		return evaluate((com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector)((com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector)theta));
	}
}

}
namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {

[IKVM.Attributes.InnerClassAttribute(null, (IKVM.Attributes.Modifiers)8)]
[IKVM.Attributes.EnclosingMethodAttribute("com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily.NormalOfExpFamily2", null, null)]
[IKVM.Attributes.SourceFileAttribute("dt")]
internal sealed class BaseMeasure : com.dortalix.jalrelor.analysis.function.rn2r1.univariate.AbstractUnivariateRealFunction {
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	public static void clinit() {
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(97)]
	internal BaseMeasure() {
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(42)]
	public override double evaluate(double x) {
		// The value 6.283185307179586 is 2*pi, so this returns 1/sqrt(2*pi) for every x. The
		// x-dependent part of the normal density is carried entirely by the natural-parameter and
		// statistic terms.
		return 1 / java.lang.Math.sqrt(6.283185307179586);
	}
	
	[IKVM.Attributes.HideFromJavaAttribute]
	static BaseMeasure() {
		com.dortalix.jalrelor.analysis.function.rn2r1.univariate.AbstractUnivariateRealFunction.ctg();
	}
}

}
namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {
[IKVM.Attributes.SourceFileAttribute("xab")]
public class NormalOfExpFamily1 : ExponentialFamily {
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)74, (byte)231, (byte)113 })]
	private static com.dortalix.jalrelor.analysis.function.rn2r1.univariate.UnivariateRealFunction baseMeasure(double sigma) {
		double sigmaSquared = (double)((double)sigma * (double)sigma);
		return new ScaledBaseMeasure(sigmaSquared);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(160)]
	private static com.dortalix.jalrelor.analysis.function.rn2rm.RealVectorFunction naturalParameters(double sigma) {
		return new ScaledNaturalParameterMap(1, 1, (double)sigma);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(188)]
	private static com.dortalix.jalrelor.analysis.function.rn2rm.AbstractR1RnFunction sufficientStatistic(double sigma) {
		return new ScaledSufficientStatistic(1, (double)sigma);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(136)]
	private static com.dortalix.jalrelor.analysis.function.rn2r1.RealScalarFunction logPartition(double sigma) {
		return new ScaledLogPartition(1, (double)sigma);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)157, (byte)255, (byte)5, (byte)159, (byte)136 })]
	public NormalOfExpFamily1(double sigma) : base(baseMeasure((double)sigma), naturalParameters((double)sigma), sufficientStatistic((double)sigma), logPartition((double)sigma)) {
	}
}

}
namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {

[IKVM.Attributes.InnerClassAttribute(null, (IKVM.Attributes.Modifiers)8)]
[IKVM.Attributes.EnclosingMethodAttribute("com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily.NormalOfExpFamily1", "logPartition", "(D)Lcom.dortalix.jalrelor.analysis.function.rn2r1.RealScalarFunction;")]
[IKVM.Attributes.SourceFileAttribute("xab")]
internal sealed class ScaledLogPartition : com.dortalix.jalrelor.analysis.function.rn2r1.AbstractRealScalarFunction {
	[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4112)]
	internal double sigma;
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(136)]
	internal ScaledLogPartition(int dimension, double sigma) : base(dimension) {
		this.sigma = (double)(double)sigma;
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)126, (byte)233, (byte)159, (byte)79, (byte)253, (byte)160, (byte)212 })]
	public java.lang.Double evaluate(com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector theta) {
		double mu = (double)theta.get(1);
		// The ln(sigma) term found in the two-parameter form is absent because it sits in the base
		// measure's normalizer. Example: mu = 1 and sigma = 2 give 0.125.
		double value = (double)(mu * mu / 2 / sigma / sigma);
		return java.lang.Double.valueOf(value);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4161)]
	[IKVM.Attributes.LineNumberTableAttribute(136)]
	public override object evaluate(object theta) {
		return evaluate((com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector)((com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector)theta));
	}
}

}
namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {

[IKVM.Attributes.InnerClassAttribute(null, (IKVM.Attributes.Modifiers)8)]
[IKVM.Attributes.EnclosingMethodAttribute("com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily.NormalOfExpFamily1", "sufficientStatistic", "(D)Lcom.dortalix.jalrelor.analysis.function.rn2rm.AbstractR1RnFunction;")]
[IKVM.Attributes.SourceFileAttribute("xab")]
internal sealed class ScaledSufficientStatistic : com.dortalix.jalrelor.analysis.function.rn2rm.AbstractR1RnFunction {
	[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4112)]
	internal double sigma;
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(188)]
	internal ScaledSufficientStatistic(int dimension, double sigma) : base(dimension) {
		this.sigma = (double)(double)sigma;
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)166, (byte)235, (byte)158, (byte)248 })]
	public override com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector evaluate(double x) {
		// Dividing by sigma here and in the natural parameter gives a product of
		// (mu/sigma)*(x/sigma) = mu*x/sigma^2, which is the cross term of the normal exponent.
		double scaled = (double)((double)x / sigma);
		com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector.czl();
		return new com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector(new double[]{scaled});
	}
}

}
namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {

[IKVM.Attributes.InnerClassAttribute(null, (IKVM.Attributes.Modifiers)8)]
[IKVM.Attributes.EnclosingMethodAttribute("com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily.NormalOfExpFamily1", "naturalParameters", "(D)Lcom.dortalix.jalrelor.analysis.function.rn2rm.RealVectorFunction;")]
[IKVM.Attributes.SourceFileAttribute("xab")]
internal sealed class ScaledNaturalParameterMap : com.dortalix.jalrelor.analysis.function.rn2rm.AbstractRealVectorFunction {
	[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4112)]
	internal double sigma;
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(160)]
	internal ScaledNaturalParameterMap(int dimensionOfDomain, int dimensionOfRange, double sigma) : base(dimensionOfDomain, dimensionOfRange) {
		this.sigma = (double)(double)sigma;
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)83, (byte)233, (byte)159, (byte)132, (byte)234, (byte)125 })]
	public com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector evaluate(com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector theta) {
		double mu = (double)theta.get(1);
		// Example: mu = 3 and sigma = 2 give 1.5.
		double eta = (double)(mu / sigma);
		com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector.czl();
		return new com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector(new double[]{eta});
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4161)]
	[IKVM.Attributes.LineNumberTableAttribute(160)]
	public override object evaluate(object theta) {
		return evaluate((com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector)((com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector)theta));
	}
}

}
namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {

[IKVM.Attributes.InnerClassAttribute(null, (IKVM.Attributes.Modifiers)8)]
[IKVM.Attributes.EnclosingMethodAttribute("com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily.NormalOfExpFamily1", "baseMeasure", "(D)Lcom.dortalix.jalrelor.analysis.function.rn2r1.univariate.UnivariateRealFunction;")]
[IKVM.Attributes.SourceFileAttribute("xab")]
internal sealed class ScaledBaseMeasure : com.dortalix.jalrelor.analysis.function.rn2r1.univariate.AbstractUnivariateRealFunction {
	[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4112)]
	internal double sigmaSquared;
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	public static void clinit() {
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(173)]
	internal ScaledBaseMeasure(double sigmaSquared) {
		this.sigmaSquared = (double)(double)sigmaSquared;
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)167, (byte)254, (byte)158, (byte)233, (byte)249, (byte)160, (byte)119 })]
	public override double evaluate(double x) {
		// This is the zero-mean normal density with variance sigmaSquared, which carries the
		// exp(-x^2/(2 sigma^2)) factor and the normalizer. Example: with sigmaSquared = 1 and x =
		// 0 it returns 1/sqrt(2*pi), about 0.399.
		double density = (double)java.lang.Math.exp(-(double)x * (double)x / 2 / sigmaSquared);
		density = (double)(density / java.lang.Math.sqrt(6.283185307179586 * sigmaSquared));
		return density;
	}

	[IKVM.Attributes.HideFromJavaAttribute]
	static ScaledBaseMeasure() {
		com.dortalix.jalrelor.analysis.function.rn2r1.univariate.AbstractUnivariateRealFunction.ctg();
	}
}

}
namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily {
[IKVM.Attributes.SourceFileAttribute("tv")]
public class ExponentialFamily : java.lang.Object {
	[IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)18)]
	private com.dortalix.jalrelor.stats.distribution.multivariate.exponentialfamily.MultivariateExponentialFamily family;
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)31, (byte)237, (byte)159, (byte)185, (byte)232, (byte)77 })]
	public virtual com.dortalix.jalrelor.stats.distribution.univariate.ProbabilityDistribution getDistribution(com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector theta) {
		// theta goes to the multivariate family unchanged. The returned distribution wraps that
		// result for use as a univariate distribution.
		com.dortalix.jalrelor.stats.distribution.multivariate.MultivariateProbabilityDistribution multivariate = family.getDistribution(theta);
		lv distribution = new lv(this, multivariate);
		return distribution;
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)84, (byte)232, (byte)159, (byte)125, (byte)233, (byte)77, (byte)239, (byte)160, (byte)191, (byte)240, (byte)97 })]
	public ExponentialFamily(com.dortalix.jalrelor.analysis.function.rn2r1.univariate.UnivariateRealFunction h, com.dortalix.jalrelor.analysis.function.rn2rm.RealVectorFunction eta, com.dortalix.jalrelor.analysis.function.rn2rm.AbstractR1RnFunction T, com.dortalix.jalrelor.analysis.function.rn2r1.RealScalarFunction A) {
		// The domain dimension 1 fixes the observation to a scalar. The statistic's range
		// dimension is taken from T itself, so T can be 2-dimensional as in the two-parameter
		// normal or 1-dimensional as in the fixed-sigma normal.
		lx baseMeasure = new lx(this, 1, h);
		lw statistic = new lw(this, 1, T.dimensionOfRange(), T);
		family = new com.dortalix.jalrelor.stats.distribution.multivariate.exponentialfamily.MultivariateExponentialFamily(baseMeasure, eta, statistic, A);
	}
}

}
