/*
 * Models an F distribution fixed by two positive parameters, df1 and df2, which are checked and
 * stored once in the constructor. The constructor also builds one regularized-beta object and one
 * inverse object, both with shape parameters df1/2 and df2/2; cdf reads the first and quantile
 * reads the second. Density is computed in log space using a single LogBeta instance held
 * statically and shared by every instance. Mean, variance, skew and kurtosis use closed forms,
 * each guarded by a lower bound on df2, while moment, median and entropy always throw.
 */
namespace com.dortalix.jalrelor.stats.distribution.univariate {

[IKVM.Attributes.ImplementsAttribute(new string[] { "com.dortalix.jalrelor.stats.distribution.univariate.ProbabilityDistribution" })]
[IKVM.Attributes.SourceFileAttribute("yt")]
public class FDistribution : java.lang.Object, ProbabilityDistribution {
    [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)18)]
    private double df1;

    // Built once in the constructor from the halved parameters and reused by every cdf call.
    [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)18)]
    private com.dortalix.jalrelor.analysis.function.special.beta.BetaRegularized betaRegularized;
    [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)18)]
    private double df2;

    // Built alongside betaRegularized with the same halved parameters; quantile maps its output
    // back to the F scale.
    [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)18)]
    private com.dortalix.jalrelor.analysis.function.special.beta.BetaRegularizedInverse betaRegularizedInverse;
    // Static, so one instance assigned in the static constructor serves all distributions; only
    // density reads it.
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
        // Both parameters are checked before any field is assigned or any beta object is built.
        com.dortalix.jalrelor.misc.ArgumentAssertion.assertPositive(java.lang.Double.valueOf(df1), "df1");
        com.dortalix.jalrelor.misc.ArgumentAssertion.assertPositive(java.lang.Double.valueOf(df2), "df2");
        this.df1 = df1;
        this.df2 = df2;
        // The beta parameters are half the F parameters, e.g. df1=5, df2=10 gives 2.5 and 5.
        betaRegularized = new com.dortalix.jalrelor.analysis.function.special.beta.BetaRegularized(df1 / 2d, df2 / 2d);
        betaRegularizedInverse = new com.dortalix.jalrelor.analysis.function.special.beta.BetaRegularizedInverse(df1 / 2d, df2 / 2d);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)25, (byte)241, (byte)160, (byte)115 })]
    public virtual double cdf(double x) { 
        // Negative x is rejected rather than returning 0, so callers must clamp their input first.
        com.dortalix.jalrelor.misc.ArgumentAssertion.assertNonNegative(java.lang.Double.valueOf(x), "x");
        // Maps x onto the unit interval as df1*x/(df1*x+df2). For df1=2, df2=2, x=1 this gives
        // 2/(2+2)=0.5; x=0 gives 0, and large x approaches 1.
        return betaRegularized.evaluate(df1 * x / (df1 * x + df2));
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
        com.dortalix.jalrelor.misc.ArgumentAssertion.assertNonNegative(java.lang.Double.valueOf(x), "x");
        // The log formula below would take log(0) at x=0, so this branch returns the limit at zero
        // directly, chosen by df1.
        if(com.dortalix.jalrelor.number.DoubleUtils.isZero(x, 0f))
        {
            if(df1 < 2f)
            {
                // Float division 1/0 yields positive infinity: for df1 below 2 the density grows
                // without bound as x goes to 0.
                return (1f) / (0f);
            }
            if(df1 == 2f)
            {
                return 1f;
            }
            return 0f;
        }
        // Accumulates the log of (df1*x)^df1 * df2^df2 / (df1*x+df2)^(df1+df2), then halves it,
        // which gives the square root. Working in logs keeps large powers from overflowing before
        // the final exp.
        double logDensity = df1 * java.lang.Math.log(df1 * x);
        logDensity = logDensity + df2 * java.lang.Math.log(df2);
        logDensity = logDensity - (df1 + df2) * java.lang.Math.log(df1 * x + df2);
        logDensity = logDensity / 2;
        // Divides by x and by Beta(df1/2, df2/2) as log subtractions, and exp then returns the
        // density itself.
        logDensity = logDensity - java.lang.Math.log(x);
        logDensity = logDensity - logBeta.evaluate(df1 / 2f, df2 / 2f);
        logDensity = java.lang.Math.exp(logDensity);
        return logDensity;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)159, (byte)255, (byte)4, (byte)21, (byte)255, (byte)36, (byte)159, 
    (byte)114, (byte)255, (byte)25, (byte)160, (byte)155 })]
    public virtual double skew() {
        // The exception object is only built when df2 is 6 or below; otherwise null is passed. The
        // bound keeps the (df2 - 6) divisor positive.
        com.dortalix.jalrelor.misc.ExceptionUtils.throwIfNotNull(!(df2 > 6f) ? new java.lang.UnsupportedOperationException("only supported for df2 > 6") : null);
        // Example: df1=2, df2=8 gives 10*sqrt(32)≈56.57 over 2*sqrt(16)=8, about 7.07.
        double result = (2 * df1 + df2 - 2) * java.lang.Math.sqrt(8 * (df2 - 4));
        result = result / ((df2 - 6) * java.lang.Math.sqrt(df1 * (df1 + df2 - 2)));
        return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(169)]
    public virtual double moment(double x) {
        // Every call throws, whatever argument is passed.
        throw new java.lang.UnsupportedOperationException("does not exist.");
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)150, (byte)255, (byte)4, (byte)159, (byte)108, (byte)255, (byte)18, (byte)30, 
    (byte)255, (byte)30, (byte)160, (byte)105 })]
    public virtual double variance() {
        // The df2 > 4 bound keeps (df2 - 4) positive. Example: df1=2, df2=6 gives 432/64 = 6.75.
        com.dortalix.jalrelor.misc.ExceptionUtils.throwIfNotNull(!(df2 > 4f) ? new java.lang.UnsupportedOperationException("only supported for df2 > 4") : null);
        double result = 2 * df2 * df2 * (df1 + df2 - 2);
        result = result / (df1 * (df2 - 2) * (df2 - 2) * (df2 - 4));
        return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)94, (byte)255, (byte)4, (byte)14 })]
    public virtual double mean() {
        // The df2 > 2 bound keeps the divisor positive; df2=4 gives a mean of 2.
        com.dortalix.jalrelor.misc.ExceptionUtils.throwIfNotNull(!(df2 > 2f) ? new java.lang.UnsupportedOperationException("only supported for df2 > 2") : null);
        return df2 / (df2 - 2);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)148, (byte)239, (byte)160, (byte)121 })]
    public virtual double quantile(double u) { 
        // u is not range-checked here. Solving beta = df1*x/(df1*x+df2) for x gives
        // df2*beta/(df1*(1-beta)). For df1=2, df2=4, beta=0.5 that is 4*0.5/(2-1)=2, and cdf(2)
        // maps back to 0.5. When beta is 1 the divisor is 0.
        double beta = betaRegularizedInverse.evaluate(u);
        return df2 * beta / (df1 - df1 * beta);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)127, (byte)255, (byte)4, (byte)159, (byte)114, (byte)255, (byte)66, (byte)160, (byte)110, 
    (byte)255, (byte)75, (byte)3, (byte)255, (byte)47, (byte)160, (byte)175 })]
    public virtual double kurtosis() {
        // The df2 > 8 bound keeps both (df2 - 6) and (df2 - 8) positive in the divisor.
        com.dortalix.jalrelor.misc.ExceptionUtils.throwIfNotNull(!(df2 > 8f) ? new java.lang.UnsupportedOperationException("only supported for df2 > 8") : null);
        // The numerator polynomial is split across partial and result only to keep each line
        // short; the two are summed on the next line.
        double partial = 5 * df2 * df2 * df1 - 22 * df1 * df1 + 5 * df2 * df1 * df1 - 16;
        double result = 20 * df2 - 8 * df2 * df2 + df2 * df2 * df2 + 44 * df1 - 32 * df1 * df2 + partial;
        // Dividing by the product over 12 is the same as multiplying the ratio by 12.
        result = result / (df1 * (df2 - 6) * (df2 - 8) * (df1 + df2 - 2) / 12);
        return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Obsolete]
    [IKVM.Attributes.LineNumberTableAttribute(119)]
    [java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
    public virtual double median() {
        // Marked obsolete and throws on every call, like entropy below.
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
