// Stand-in for the Scala function trait implementation classes (Function1$class and PartialFunction$class,
// here Function1Class and PartialFunctionClass) that the 001_akka pieces forward to. The members that
// Scala names apply$mcID$sp, compose$mcZD$sp, andThen$mcVJ$sp, ... are named by their argument and
// result types: ApplyDoubleToInt, ComposeDoubleToBoolean, AndThenLongToUnit, ... A plain stand-in: the
// primitive-specialised apply variants box the argument, apply the function and unbox the result; every
// specialised compose is compose (first g, then the function) and every specialised andThen is andThen
// (first the function, then g). toString prints a case class from its Product members.
using System.Linq;
using scala.runtime;

namespace scala
{
    public static class Function1Class
    {
        public static void Initialize(object self) { }

        public static Function1 compose(Function1 self, Function1 g) => new FunctionOf(x => self.apply(g.apply(x)));

        public static Function1 andThen(Function1 self, Function1 g) => new FunctionOf(x => g.apply(self.apply(x)));

        public static string toString(Product self)
            => self.productPrefix() + "(" + string.Join(",", Enumerable.Range(0, self.productArity()).Select(i => java.lang.String.valueOf(self.productElement(i)))) + ")";

        // apply specialised on (argument, result) types, in the order of their callers
        public static int ApplyDoubleToInt(Function1 self, double v1) => BoxesRunTime.unboxToInt(self.apply(BoxesRunTime.boxToDouble(v1)));
        public static long ApplyDoubleToLong(Function1 self, double v1) => BoxesRunTime.unboxToLong(self.apply(BoxesRunTime.boxToDouble(v1)));
        public static void ConsumeDouble(Function1 self, double v1) => self.apply(BoxesRunTime.boxToDouble(v1));
        public static bool TestFloat(Function1 self, float v1) => BoxesRunTime.unboxToBoolean(self.apply(BoxesRunTime.boxToFloat(v1)));
        public static double MapFloatToDouble(Function1 self, float v1) => BoxesRunTime.unboxToDouble(self.apply(BoxesRunTime.boxToFloat(v1)));
        public static float MapFloatToFloat(Function1 self, float v1) => BoxesRunTime.unboxToFloat(self.apply(BoxesRunTime.boxToFloat(v1)));
        public static int MapFloatToInt(Function1 self, float v1) => BoxesRunTime.unboxToInt(self.apply(BoxesRunTime.boxToFloat(v1)));
        public static long MapFloatToLong(Function1 self, float v1) => BoxesRunTime.unboxToLong(self.apply(BoxesRunTime.boxToFloat(v1)));
        public static void ConsumeFloat(Function1 self, float v1) => self.apply(BoxesRunTime.boxToFloat(v1));
        public static bool TestInt(Function1 self, int v1) => BoxesRunTime.unboxToBoolean(self.apply(BoxesRunTime.boxToInteger(v1)));
        public static double MapIntToDouble(Function1 self, int v1) => BoxesRunTime.unboxToDouble(self.apply(BoxesRunTime.boxToInteger(v1)));
        public static float MapIntToFloat(Function1 self, int v1) => BoxesRunTime.unboxToFloat(self.apply(BoxesRunTime.boxToInteger(v1)));
        public static int MapIntToInt(Function1 self, int v1) => BoxesRunTime.unboxToInt(self.apply(BoxesRunTime.boxToInteger(v1)));
        public static long MapIntToLong(Function1 self, int v1) => BoxesRunTime.unboxToLong(self.apply(BoxesRunTime.boxToInteger(v1)));
        public static void ConsumeInt(Function1 self, int v1) => self.apply(BoxesRunTime.boxToInteger(v1));
        public static bool TestLong(Function1 self, long v1) => BoxesRunTime.unboxToBoolean(self.apply(BoxesRunTime.boxToLong(v1)));
        public static double MapLongToDouble(Function1 self, long v1) => BoxesRunTime.unboxToDouble(self.apply(BoxesRunTime.boxToLong(v1)));
        public static float MapLongToFloat(Function1 self, long v1) => BoxesRunTime.unboxToFloat(self.apply(BoxesRunTime.boxToLong(v1)));
        public static int MapLongToInt(Function1 self, long v1) => BoxesRunTime.unboxToInt(self.apply(BoxesRunTime.boxToLong(v1)));
        public static long MapLongToLong(Function1 self, long v1) => BoxesRunTime.unboxToLong(self.apply(BoxesRunTime.boxToLong(v1)));
        public static void ConsumeLong(Function1 self, long v1) => self.apply(BoxesRunTime.boxToLong(v1));
        // compose and andThen specialised on the function types
        public static Function1 ComposeDoubleToBoolean(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeDoubleToDouble(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeDoubleToFloat(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeDoubleToInt(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeDoubleToLong(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeDoubleToUnit(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeFloatToBoolean(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeFloatToDouble(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeFloatToFloat(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeFloatToInt(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeFloatToLong(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeFloatToUnit(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeIntToBoolean(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeIntToDouble(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeIntToFloat(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeIntToInt(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeIntToLong(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeIntToUnit(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeLongToBoolean(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeLongToDouble(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeLongToFloat(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeLongToInt(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeLongToLong(Function1 self, Function1 g) => compose(self, g);
        public static Function1 ComposeLongToUnit(Function1 self, Function1 g) => compose(self, g);
        public static Function1 AndThenDoubleToBoolean(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenDoubleToDouble(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenDoubleToFloat(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenDoubleToInt(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenDoubleToLong(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenDoubleToUnit(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenFloatToBoolean(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenFloatToDouble(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenFloatToFloat(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenFloatToInt(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenFloatToLong(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenFloatToUnit(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenIntToBoolean(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenIntToDouble(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenIntToFloat(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenIntToInt(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenIntToLong(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenIntToUnit(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenLongToBoolean(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenLongToDouble(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenLongToFloat(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenLongToInt(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenLongToLong(Function1 self, Function1 g) => andThen(self, g);
        public static Function1 AndThenLongToUnit(Function1 self, Function1 g) => andThen(self, g);
    }

    public static class PartialFunctionClass
    {
        public static void Initialize(object self) { }

        /// <summary>
        /// Tests isDefinedAt, then calls apply. Scala's goes through self.applyOrElse, so an
        /// applyOrElse override on self is never called here.
        /// </summary>
        public static PartialFunction orElse(PartialFunction self, PartialFunction that)
            => new PartialFunctionOf(x => self.isDefinedAt(x) || that.isDefinedAt(x), x => self.isDefinedAt(x) ? self.apply(x) : that.apply(x));

        public static PartialFunction andThen(PartialFunction self, Function1 k) => new PartialFunctionOf(self.isDefinedAt, x => k.apply(self.apply(x)));

        /// <summary>
        /// Uses isDefinedAt and apply, where Scala's lift calls self.applyOrElse, so an applyOrElse
        /// override is bypassed.
        /// </summary>
        public static Function1 lift(PartialFunction self) => new FunctionOf(x => self.isDefinedAt(x) ? new Some(self.apply(x)) : (Option)None.Instance);

        public static object applyOrElse(PartialFunction self, object x, Function1 @default) => self.isDefinedAt(x) ? self.apply(x) : @default.apply(x);

        /// <summary>
        /// As with lift, self.applyOrElse is never called here, unlike Scala.
        /// </summary>
        public static Function1 runWith(PartialFunction self, Function1 action)
            => new FunctionOf(x =>
            {
                if (!self.isDefinedAt(x)) return BoxesRunTime.boxToBoolean(false);
                action.apply(self.apply(x));
                return BoxesRunTime.boxToBoolean(true);
            });
    }
}
