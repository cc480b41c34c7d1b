namespace com.dortalix.jalrelor.stats.evt.evd.univariate.fitting.acer
{
    using AbstractUnivariateRealFunction = com.dortalix.jalrelor.analysis.function.rn2r1.univariate.AbstractUnivariateRealFunction;

    /// <summary>
    /// The logarithm of the ACER model at a barrier level eta: ln q - a (eta - b)^c.
    /// </summary>
    public class ACERLogFunction : AbstractUnivariateRealFunction
    {
        private readonly ACERFunction.ACERParameter param;

        public ACERLogFunction(ACERFunction.ACERParameter param)
        {
            this.param = param;
        }

        public override double evaluate(double eta)
        {
            return java.lang.Math.log(param.q()) - param.a() * java.lang.Math.pow(eta - param.b(), param.c());
        }
    }
}
