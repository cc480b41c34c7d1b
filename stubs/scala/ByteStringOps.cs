// Stand-in for the Scala function trait helpers that the 001_akka pieces forward to: scala.ByteStringOps
// (the static half of Function1, under the name its callers use) and PartialFunctionClass (that of
// PartialFunction). A plain stand-in: the primitive-specialised apply variants box the argument, apply
// the function and unbox the result; every specialised compose is compose (first g, then the function)
// and every specialised andThen is andThen (first the function, then g). toString prints a case class
// from its Product members.
using System.Linq;
using scala.runtime;

namespace scala
{
    public static class ByteStringOps
    {
        public static void Initialize(object self) { }

        public static Function1 compose(Function1 self, Function1 g) => new FunctionOf(x => self.apply(g.apply(x)));

        public static Function1 andThen(Function1 self, Function1 g) => new FunctionOf(x => g.apply(self.apply(x)));

        public static string toString(Product self)
            => self.productPrefix() + "(" + string.Join(",", Enumerable.Range(0, self.productArity()).Select(i => java.lang.String.valueOf(self.productElement(i)))) + ")";

        // apply specialised on (argument, result) types, in the order of their callers
        public static int kmx(Function1 self, double v1) => BoxesRunTime.unboxToInt(self.apply(BoxesRunTime.boxToDouble(v1)));
        public static long kmy(Function1 self, double v1) => BoxesRunTime.unboxToLong(self.apply(BoxesRunTime.boxToDouble(v1)));
        public static void kmz(Function1 self, double v1) => self.apply(BoxesRunTime.boxToDouble(v1));
        public static bool kna(Function1 self, float v1) => BoxesRunTime.unboxToBoolean(self.apply(BoxesRunTime.boxToFloat(v1)));
        public static double knb(Function1 self, float v1) => BoxesRunTime.unboxToDouble(self.apply(BoxesRunTime.boxToFloat(v1)));
        public static float knc(Function1 self, float v1) => BoxesRunTime.unboxToFloat(self.apply(BoxesRunTime.boxToFloat(v1)));
        public static int knd(Function1 self, float v1) => BoxesRunTime.unboxToInt(self.apply(BoxesRunTime.boxToFloat(v1)));
        public static long kne(Function1 self, float v1) => BoxesRunTime.unboxToLong(self.apply(BoxesRunTime.boxToFloat(v1)));
        public static void knf(Function1 self, float v1) => self.apply(BoxesRunTime.boxToFloat(v1));
        public static bool kng(Function1 self, int v1) => BoxesRunTime.unboxToBoolean(self.apply(BoxesRunTime.boxToInteger(v1)));
        public static double knh(Function1 self, int v1) => BoxesRunTime.unboxToDouble(self.apply(BoxesRunTime.boxToInteger(v1)));
        public static float kni(Function1 self, int v1) => BoxesRunTime.unboxToFloat(self.apply(BoxesRunTime.boxToInteger(v1)));
        public static int knj(Function1 self, int v1) => BoxesRunTime.unboxToInt(self.apply(BoxesRunTime.boxToInteger(v1)));
        public static long knk(Function1 self, int v1) => BoxesRunTime.unboxToLong(self.apply(BoxesRunTime.boxToInteger(v1)));
        public static void knl(Function1 self, int v1) => self.apply(BoxesRunTime.boxToInteger(v1));
        public static bool knm(Function1 self, long v1) => BoxesRunTime.unboxToBoolean(self.apply(BoxesRunTime.boxToLong(v1)));
        public static double knn(Function1 self, long v1) => BoxesRunTime.unboxToDouble(self.apply(BoxesRunTime.boxToLong(v1)));
        public static float kno(Function1 self, long v1) => BoxesRunTime.unboxToFloat(self.apply(BoxesRunTime.boxToLong(v1)));
        public static int knp(Function1 self, long v1) => BoxesRunTime.unboxToInt(self.apply(BoxesRunTime.boxToLong(v1)));
        public static long knq(Function1 self, long v1) => BoxesRunTime.unboxToLong(self.apply(BoxesRunTime.boxToLong(v1)));
        public static void knr(Function1 self, long v1) => self.apply(BoxesRunTime.boxToLong(v1));
        // compose and andThen specialised on the function types
        public static Function1 kns(Function1 self, Function1 g) => compose(self, g);
        public static Function1 knt(Function1 self, Function1 g) => compose(self, g);
        public static Function1 knu(Function1 self, Function1 g) => compose(self, g);
        public static Function1 knv(Function1 self, Function1 g) => compose(self, g);
        public static Function1 knw(Function1 self, Function1 g) => compose(self, g);
        public static Function1 knx(Function1 self, Function1 g) => compose(self, g);
        public static Function1 kny(Function1 self, Function1 g) => compose(self, g);
        public static Function1 knz(Function1 self, Function1 g) => compose(self, g);
        public static Function1 koa(Function1 self, Function1 g) => compose(self, g);
        public static Function1 kob(Function1 self, Function1 g) => compose(self, g);
        public static Function1 koc(Function1 self, Function1 g) => compose(self, g);
        public static Function1 kod(Function1 self, Function1 g) => compose(self, g);
        public static Function1 koe(Function1 self, Function1 g) => compose(self, g);
        public static Function1 kof(Function1 self, Function1 g) => compose(self, g);
        public static Function1 kog(Function1 self, Function1 g) => compose(self, g);
        public static Function1 koh(Function1 self, Function1 g) => compose(self, g);
        public static Function1 koi(Function1 self, Function1 g) => compose(self, g);
        public static Function1 koj(Function1 self, Function1 g) => compose(self, g);
        public static Function1 kok(Function1 self, Function1 g) => compose(self, g);
        public static Function1 kol(Function1 self, Function1 g) => compose(self, g);
        public static Function1 kom(Function1 self, Function1 g) => compose(self, g);
        public static Function1 kon(Function1 self, Function1 g) => compose(self, g);
        public static Function1 koo(Function1 self, Function1 g) => compose(self, g);
        public static Function1 kop(Function1 self, Function1 g) => compose(self, g);
        public static Function1 koq(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 kor(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 kos(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 kot(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 kou(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 kov(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 kow(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 kox(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 koy(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 koz(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 kpa(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 kpb(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 kpc(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 kpd(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 kpe(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 kpf(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 kpg(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 kph(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 kpi(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 kpj(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 kpk(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 kpl(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 kpm(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 kpn(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 ComposeSpecialized1(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeSpecialized2(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeSpecialized3(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeSpecialized4(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeSpecialized5(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeSpecialized6(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeSpecialized7(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeSpecialized8(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeSpecialized9(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeSpecialized10(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeSpecialized11(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeSpecialized12(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeSpecialized13(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeSpecialized14(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeSpecialized15(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeSpecialized16(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeSpecialized17(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeSpecialized18(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeSpecialized19(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeSpecialized20(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeSpecialized21(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeSpecialized22(Function1 self, Function1 g) => compose(self, g);
        public static Function1 AndThenSpecialized1(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized2(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized3(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized4(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized5(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized6(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized7(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized8(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized9(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized10(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized11(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized12(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized13(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized14(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized15(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized16(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized17(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized18(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized19(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized20(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized21(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized22(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized23(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenSpecialized24(Function1 self, Function1 g) => andThen(self, g);
    }

    public static class PartialFunctionClass
    {
        public static void Initialize(object self) { }

        public static PartialFunction orElse(PartialFunction self, PartialFunction that)
            => new PartialFunctionOf(x => self.isDefinedAt(x) || that.isDefinedAt(x), x => self.isDefinedAt(x) ? self.apply(x) : that.apply(x));

        public static PartialFunction andThen(PartialFunction self, Function1 k) => new PartialFunctionOf(self.isDefinedAt, x => k.apply(self.apply(x)));

        public static Function1 lift(PartialFunction self) => new FunctionOf(x => self.isDefinedAt(x) ? new Some(self.apply(x)) : (Option)None.Instance);

        public static object applyOrElse(PartialFunction self, object x, Function1 @default) => self.isDefinedAt(x) ? self.apply(x) : @default.apply(x);

        public static Function1 runWith(PartialFunction self, Function1 action)
            => new FunctionOf(x =>
            {
                if (!self.isDefinedAt(x)) return BoxesRunTime.boxToBoolean(false);
                action.apply(self.apply(x));
                return BoxesRunTime.boxToBoolean(true);
            });
    }
}
