using System;

namespace akka.actor {
    
    public partial interface FSM : akka.routing.Listeners, ActorLogging {

        public partial class FsmPartialFunction : java.lang.Object, scala.PartialFunction, scala.Function1 {

            /// <summary>
            /// Every member in this part is a one-line forward to a static routine in
            /// scala.ByteStringOps, passing this instance first and the argument second. Results,
            /// rounding, null handling and exceptions all come from that routine, and nothing here
            /// checks or changes them. Each member is virtual, so overriding one in a subclass
            /// bypasses the shared routine for that entry point only.
            /// </summary>
            public virtual int ApplyDoubleToInt(double v1) {
                return scala.ByteStringOps.kmx(this, v1);
            }

            public virtual long ApplyDoubleToLong(double v1) {
                return scala.ByteStringOps.kmy(this, v1);
            }

            /// <summary>
            /// This method returns nothing, so any effect of consuming v1 comes only from kmz.
            /// </summary>
            public virtual void ConsumeDouble(double v1) {
                scala.ByteStringOps.kmz(this, v1);
            }

            /// <summary>
            /// The bool from kna is returned as is, with no default when the helper declines.
            /// </summary>
            public virtual bool TestFloat(float v1) {
                return scala.ByteStringOps.kna(this, v1);
            }

            public virtual double MapFloatToDouble(float v1) {
                return scala.ByteStringOps.knb(this, v1);
            }

            public virtual float MapFloatToFloat(float v1) {
                return scala.ByteStringOps.knc(this, v1);
            }

            /// <summary>
            /// This method adds no cast, so any narrowing from float to int happens inside knd.
            /// </summary>
            public virtual int MapFloatToInt(float v1) {
                return scala.ByteStringOps.knd(this, v1);
            }

            public virtual long MapFloatToLong(float v1) {
                return scala.ByteStringOps.kne(this, v1);
            }

            public virtual void ConsumeFloat(float v1) {
                scala.ByteStringOps.knf(this, v1);
            }

            public virtual bool TestInt(int v1) {
                return scala.ByteStringOps.kng(this, v1);
            }

            public virtual double MapIntToDouble(int v1) {
                return scala.ByteStringOps.knh(this, v1);
            }

            public virtual float MapIntToFloat(int v1) {
                return scala.ByteStringOps.kni(this, v1);
            }

            public virtual int MapIntToInt(int v1) {
                return scala.ByteStringOps.knj(this, v1);
            }

            public virtual long MapIntToLong(int v1) {
                return scala.ByteStringOps.knk(this, v1);
            }

            public virtual void ConsumeInt(int v1) {
                scala.ByteStringOps.knl(this, v1);
            }

            public virtual bool TestLong(long v1) {
                return scala.ByteStringOps.knm(this, v1);
            }

            public virtual double MapLongToDouble(long v1) {
                return scala.ByteStringOps.knn(this, v1);
            }

            public virtual float MapLongToFloat(long v1) {
                return scala.ByteStringOps.kno(this, v1);
            }

            /// <summary>
            /// This method adds no cast, so any narrowing from long to int happens inside knp.
            /// </summary>
            public virtual int MapLongToInt(long v1) {
                return scala.ByteStringOps.knp(this, v1);
            }

            public virtual long MapLongToLong(long v1) {
                return scala.ByteStringOps.knq(this, v1);
            }

            public virtual void ConsumeLong(long v1) {
                scala.ByteStringOps.knr(this, v1);
            }

            /// <summary>
            /// compose keeps the lowercase name, unlike the other chaining members. Like them, it
            /// returns whatever Function1 the helper builds. This class keeps no state of its own
            /// here, so any chaining logic or check on g lives in ByteStringOps.
            /// </summary>
            public virtual scala.Function1 compose(scala.Function1 g) {
                return scala.ByteStringOps.compose(this, g);
            }

            /// <summary>
            /// The ComposeStep members, kns through kop, share one signature and differ only in
            /// which helper they call. The signature alone cannot tell them apart, so a swapped
            /// helper name would not stand out.
            /// </summary>
            public virtual scala.Function1 ComposeStepOne(scala.Function1 g) {
                return scala.ByteStringOps.kns(this, g);
            }

            public virtual scala.Function1 ComposeStepTwo(scala.Function1 g) {
                return scala.ByteStringOps.knt(this, g);
            }

            public virtual scala.Function1 ComposeStepThree(scala.Function1 g) {
                return scala.ByteStringOps.knu(this, g);
            }

            public virtual scala.Function1 ComposeStepFour(scala.Function1 g) {
                return scala.ByteStringOps.knv(this, g);
            }

            public virtual scala.Function1 ComposeStepFive(scala.Function1 g) {
                return scala.ByteStringOps.knw(this, g);
            }

            public virtual scala.Function1 ComposeStepSix(scala.Function1 g) {
                return scala.ByteStringOps.knx(this, g);
            }

            public virtual scala.Function1 ComposeStepSeven(scala.Function1 g) {
                return scala.ByteStringOps.kny(this, g);
            }

            public virtual scala.Function1 ComposeStepEight(scala.Function1 g) {
                return scala.ByteStringOps.knz(this, g);
            }

            public virtual scala.Function1 ComposeStepNine(scala.Function1 g) {
                return scala.ByteStringOps.koa(this, g);
            }

            public virtual scala.Function1 ComposeStepTen(scala.Function1 g) {
                return scala.ByteStringOps.kob(this, g);
            }

            public virtual scala.Function1 ComposeStepEleven(scala.Function1 g) {
                return scala.ByteStringOps.koc(this, g);
            }

            public virtual scala.Function1 ComposeStepTwelve(scala.Function1 g) {
                return scala.ByteStringOps.kod(this, g);
            }

            public virtual scala.Function1 ComposeStepThirteen(scala.Function1 g) {
                return scala.ByteStringOps.koe(this, g);
            }

            public virtual scala.Function1 ComposeStepFourteen(scala.Function1 g) {
                return scala.ByteStringOps.kof(this, g);
            }

            public virtual scala.Function1 ComposeStepFifteen(scala.Function1 g) {
                return scala.ByteStringOps.kog(this, g);
            }

            public virtual scala.Function1 ComposeStepSixteen(scala.Function1 g) {
                return scala.ByteStringOps.koh(this, g);
            }

            public virtual scala.Function1 ComposeStepSeventeen(scala.Function1 g) {
                return scala.ByteStringOps.koi(this, g);
            }

            public virtual scala.Function1 ComposeStepEighteen(scala.Function1 g) {
                return scala.ByteStringOps.koj(this, g);
            }

            public virtual scala.Function1 ComposeStepNineteen(scala.Function1 g) {
                return scala.ByteStringOps.kok(this, g);
            }

            public virtual scala.Function1 ComposeStepTwenty(scala.Function1 g) {
                return scala.ByteStringOps.kol(this, g);
            }

            public virtual scala.Function1 ComposeStepTwentyOne(scala.Function1 g) {
                return scala.ByteStringOps.kom(this, g);
            }

            public virtual scala.Function1 ComposeStepTwentyTwo(scala.Function1 g) {
                return scala.ByteStringOps.kon(this, g);
            }

            public virtual scala.Function1 ComposeStepTwentyThree(scala.Function1 g) {
                return scala.ByteStringOps.koo(this, g);
            }

            public virtual scala.Function1 ComposeStepTwentyFour(scala.Function1 g) {
                return scala.ByteStringOps.kop(this, g);
            }

            /// <summary>
            /// Each PipeStep member returns the helper's Function1 directly, built from this
            /// instance and g.
            /// </summary>
            public virtual scala.Function1 PipeStepOne(scala.Function1 g) {
                return scala.ByteStringOps.koq(this, g);
            }

            public virtual scala.Function1 PipeStepTwo(scala.Function1 g) {
                return scala.ByteStringOps.kor(this, g);
            }

            public virtual scala.Function1 PipeStepThree(scala.Function1 g) {
                return scala.ByteStringOps.kos(this, g);
            }

            public virtual scala.Function1 PipeStepFour(scala.Function1 g) {
                return scala.ByteStringOps.kot(this, g);
            }

            public virtual scala.Function1 PipeStepFive(scala.Function1 g) {
                return scala.ByteStringOps.kou(this, g);
            }

            /// <summary>
            /// PipeUnitStepOne and PipeUnitStepTwo sit between numbered PipeStep members and map to
            /// kov and kpb. The helper names run in one sequence from kmx to kpf and are not
            /// derived from the method names, so keep each method paired with its own helper when
            /// adding or reordering entries.
            /// </summary>
            public virtual scala.Function1 PipeUnitStepOne(scala.Function1 g) {
                return scala.ByteStringOps.kov(this, g);
            }

            public virtual scala.Function1 PipeStepSix(scala.Function1 g) {
                return scala.ByteStringOps.kow(this, g);
            }

            public virtual scala.Function1 PipeStepSeven(scala.Function1 g) {
                return scala.ByteStringOps.kox(this, g);
            }

            public virtual scala.Function1 PipeStepEight(scala.Function1 g) {
                return scala.ByteStringOps.koy(this, g);
            }

            public virtual scala.Function1 PipeStepNine(scala.Function1 g) {
                return scala.ByteStringOps.koz(this, g);
            }

            public virtual scala.Function1 PipeStepTen(scala.Function1 g) {
                return scala.ByteStringOps.kpa(this, g);
            }

            public virtual scala.Function1 PipeUnitStepTwo(scala.Function1 g) {
                return scala.ByteStringOps.kpb(this, g);
            }

            public virtual scala.Function1 PipeStepEleven(scala.Function1 g) {
                return scala.ByteStringOps.kpc(this, g);
            }

            public virtual scala.Function1 PipeStepTwelve(scala.Function1 g) {
                return scala.ByteStringOps.kpd(this, g);
            }

            public virtual scala.Function1 PipeStepThirteen(scala.Function1 g) {
                return scala.ByteStringOps.kpe(this, g);
            }

            public virtual scala.Function1 PipeStepFourteen(scala.Function1 g) {
                return scala.ByteStringOps.kpf(this, g);
            }
        }
    }
}
