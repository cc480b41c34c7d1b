using System;

namespace akka.actor {
    
    public partial interface FSM : akka.routing.Listeners, ActorLogging {

        public partial class FsmPartialFunction : java.lang.Object, scala.PartialFunction, scala.Function1 {

            /// <summary>
            /// Every member in this part is a one-line forward to a static routine in
            /// scala.Function1Class, passing this instance first and the argument second. Results,
            /// rounding, null handling and exceptions all come from that routine, and nothing here
            /// checks or changes them. Each member is virtual, so overriding one in a subclass
            /// bypasses the shared routine for that entry point only.
            /// </summary>
            public virtual int ApplyDoubleToInt(double v1) {
                return scala.Function1Class.ApplyDoubleToInt(this, v1);
            }

            public virtual long ApplyDoubleToLong(double v1) {
                return scala.Function1Class.ApplyDoubleToLong(this, v1);
            }

            /// <summary>
            /// This method returns nothing, so any effect of consuming v1 comes only from the
            /// shared routine.
            /// </summary>
            public virtual void ConsumeDouble(double v1) {
                scala.Function1Class.ConsumeDouble(this, v1);
            }

            /// <summary>
            /// The bool from the shared routine is returned as is, with no default when the
            /// helper declines.
            /// </summary>
            public virtual bool TestFloat(float v1) {
                return scala.Function1Class.TestFloat(this, v1);
            }

            public virtual double MapFloatToDouble(float v1) {
                return scala.Function1Class.MapFloatToDouble(this, v1);
            }

            public virtual float MapFloatToFloat(float v1) {
                return scala.Function1Class.MapFloatToFloat(this, v1);
            }

            /// <summary>
            /// This method adds no cast, so any narrowing from float to int happens inside
            /// the shared routine.
            /// </summary>
            public virtual int MapFloatToInt(float v1) {
                return scala.Function1Class.MapFloatToInt(this, v1);
            }

            public virtual long MapFloatToLong(float v1) {
                return scala.Function1Class.MapFloatToLong(this, v1);
            }

            public virtual void ConsumeFloat(float v1) {
                scala.Function1Class.ConsumeFloat(this, v1);
            }

            public virtual bool TestInt(int v1) {
                return scala.Function1Class.TestInt(this, v1);
            }

            public virtual double MapIntToDouble(int v1) {
                return scala.Function1Class.MapIntToDouble(this, v1);
            }

            public virtual float MapIntToFloat(int v1) {
                return scala.Function1Class.MapIntToFloat(this, v1);
            }

            public virtual int MapIntToInt(int v1) {
                return scala.Function1Class.MapIntToInt(this, v1);
            }

            public virtual long MapIntToLong(int v1) {
                return scala.Function1Class.MapIntToLong(this, v1);
            }

            public virtual void ConsumeInt(int v1) {
                scala.Function1Class.ConsumeInt(this, v1);
            }

            public virtual bool TestLong(long v1) {
                return scala.Function1Class.TestLong(this, v1);
            }

            public virtual double MapLongToDouble(long v1) {
                return scala.Function1Class.MapLongToDouble(this, v1);
            }

            public virtual float MapLongToFloat(long v1) {
                return scala.Function1Class.MapLongToFloat(this, v1);
            }

            /// <summary>
            /// This method adds no cast, so any narrowing from long to int happens inside
            /// the shared routine.
            /// </summary>
            public virtual int MapLongToInt(long v1) {
                return scala.Function1Class.MapLongToInt(this, v1);
            }

            public virtual long MapLongToLong(long v1) {
                return scala.Function1Class.MapLongToLong(this, v1);
            }

            public virtual void ConsumeLong(long v1) {
                scala.Function1Class.ConsumeLong(this, v1);
            }

            /// <summary>
            /// compose keeps the lowercase name, unlike the other chaining members. Like them, it
            /// returns whatever Function1 the helper builds. This class keeps no state of its own
            /// here, so any chaining logic or check on g lives in Function1Class.
            /// </summary>
            public virtual scala.Function1 compose(scala.Function1 g) {
                return scala.Function1Class.compose(this, g);
            }

            /// <summary>
            /// Each ComposeXToY member fills the slot of compose specialised on a function from X
            /// to Y and calls the helper of the same name. They share one signature, so only the
            /// name tells them apart.
            /// </summary>
            public virtual scala.Function1 ComposeDoubleToBoolean(scala.Function1 g) {
                return scala.Function1Class.ComposeDoubleToBoolean(this, g);
            }

            public virtual scala.Function1 ComposeDoubleToDouble(scala.Function1 g) {
                return scala.Function1Class.ComposeDoubleToDouble(this, g);
            }

            public virtual scala.Function1 ComposeDoubleToFloat(scala.Function1 g) {
                return scala.Function1Class.ComposeDoubleToFloat(this, g);
            }

            public virtual scala.Function1 ComposeDoubleToInt(scala.Function1 g) {
                return scala.Function1Class.ComposeDoubleToInt(this, g);
            }

            public virtual scala.Function1 ComposeDoubleToLong(scala.Function1 g) {
                return scala.Function1Class.ComposeDoubleToLong(this, g);
            }

            public virtual scala.Function1 ComposeDoubleToUnit(scala.Function1 g) {
                return scala.Function1Class.ComposeDoubleToUnit(this, g);
            }

            public virtual scala.Function1 ComposeFloatToBoolean(scala.Function1 g) {
                return scala.Function1Class.ComposeFloatToBoolean(this, g);
            }

            public virtual scala.Function1 ComposeFloatToDouble(scala.Function1 g) {
                return scala.Function1Class.ComposeFloatToDouble(this, g);
            }

            public virtual scala.Function1 ComposeFloatToFloat(scala.Function1 g) {
                return scala.Function1Class.ComposeFloatToFloat(this, g);
            }

            public virtual scala.Function1 ComposeFloatToInt(scala.Function1 g) {
                return scala.Function1Class.ComposeFloatToInt(this, g);
            }

            public virtual scala.Function1 ComposeFloatToLong(scala.Function1 g) {
                return scala.Function1Class.ComposeFloatToLong(this, g);
            }

            public virtual scala.Function1 ComposeFloatToUnit(scala.Function1 g) {
                return scala.Function1Class.ComposeFloatToUnit(this, g);
            }

            public virtual scala.Function1 ComposeIntToBoolean(scala.Function1 g) {
                return scala.Function1Class.ComposeIntToBoolean(this, g);
            }

            public virtual scala.Function1 ComposeIntToDouble(scala.Function1 g) {
                return scala.Function1Class.ComposeIntToDouble(this, g);
            }

            public virtual scala.Function1 ComposeIntToFloat(scala.Function1 g) {
                return scala.Function1Class.ComposeIntToFloat(this, g);
            }

            public virtual scala.Function1 ComposeIntToInt(scala.Function1 g) {
                return scala.Function1Class.ComposeIntToInt(this, g);
            }

            public virtual scala.Function1 ComposeIntToLong(scala.Function1 g) {
                return scala.Function1Class.ComposeIntToLong(this, g);
            }

            public virtual scala.Function1 ComposeIntToUnit(scala.Function1 g) {
                return scala.Function1Class.ComposeIntToUnit(this, g);
            }

            public virtual scala.Function1 ComposeLongToBoolean(scala.Function1 g) {
                return scala.Function1Class.ComposeLongToBoolean(this, g);
            }

            public virtual scala.Function1 ComposeLongToDouble(scala.Function1 g) {
                return scala.Function1Class.ComposeLongToDouble(this, g);
            }

            public virtual scala.Function1 ComposeLongToFloat(scala.Function1 g) {
                return scala.Function1Class.ComposeLongToFloat(this, g);
            }

            public virtual scala.Function1 ComposeLongToInt(scala.Function1 g) {
                return scala.Function1Class.ComposeLongToInt(this, g);
            }

            public virtual scala.Function1 ComposeLongToLong(scala.Function1 g) {
                return scala.Function1Class.ComposeLongToLong(this, g);
            }

            public virtual scala.Function1 ComposeLongToUnit(scala.Function1 g) {
                return scala.Function1Class.ComposeLongToUnit(this, g);
            }

            /// <summary>
            /// Each AndThenXToY member returns the helper's Function1 directly, built from this
            /// instance and g.
            /// </summary>
            public virtual scala.Function1 AndThenDoubleToBoolean(scala.Function1 g) {
                return scala.Function1Class.AndThenDoubleToBoolean(this, g);
            }

            public virtual scala.Function1 AndThenDoubleToDouble(scala.Function1 g) {
                return scala.Function1Class.AndThenDoubleToDouble(this, g);
            }

            public virtual scala.Function1 AndThenDoubleToFloat(scala.Function1 g) {
                return scala.Function1Class.AndThenDoubleToFloat(this, g);
            }

            public virtual scala.Function1 AndThenDoubleToInt(scala.Function1 g) {
                return scala.Function1Class.AndThenDoubleToInt(this, g);
            }

            public virtual scala.Function1 AndThenDoubleToLong(scala.Function1 g) {
                return scala.Function1Class.AndThenDoubleToLong(this, g);
            }

            /// <summary>
            /// The AndThenXToUnit members take a g whose input is the unit value.
            /// </summary>
            public virtual scala.Function1 AndThenDoubleToUnit(scala.Function1 g) {
                return scala.Function1Class.AndThenDoubleToUnit(this, g);
            }

            public virtual scala.Function1 AndThenFloatToBoolean(scala.Function1 g) {
                return scala.Function1Class.AndThenFloatToBoolean(this, g);
            }

            public virtual scala.Function1 AndThenFloatToDouble(scala.Function1 g) {
                return scala.Function1Class.AndThenFloatToDouble(this, g);
            }

            public virtual scala.Function1 AndThenFloatToFloat(scala.Function1 g) {
                return scala.Function1Class.AndThenFloatToFloat(this, g);
            }

            public virtual scala.Function1 AndThenFloatToInt(scala.Function1 g) {
                return scala.Function1Class.AndThenFloatToInt(this, g);
            }

            public virtual scala.Function1 AndThenFloatToLong(scala.Function1 g) {
                return scala.Function1Class.AndThenFloatToLong(this, g);
            }

            public virtual scala.Function1 AndThenFloatToUnit(scala.Function1 g) {
                return scala.Function1Class.AndThenFloatToUnit(this, g);
            }

            public virtual scala.Function1 AndThenIntToBoolean(scala.Function1 g) {
                return scala.Function1Class.AndThenIntToBoolean(this, g);
            }

            public virtual scala.Function1 AndThenIntToDouble(scala.Function1 g) {
                return scala.Function1Class.AndThenIntToDouble(this, g);
            }

            public virtual scala.Function1 AndThenIntToFloat(scala.Function1 g) {
                return scala.Function1Class.AndThenIntToFloat(this, g);
            }

            public virtual scala.Function1 AndThenIntToInt(scala.Function1 g) {
                return scala.Function1Class.AndThenIntToInt(this, g);
            }
        }
    }
}
