/*
 * Represents a grid of whole-number times starting at 0 up to a horizon. The iterator keeps a
 * double counter that it returns and then increases by 1. It continues while the counter does not
 * exceed the horizon.
 */
using System;
using System.Collections;
using ikvm.lang;

namespace com.dortalix.jalrelor.stats.stochasticprocess.timegrid {
    public class UnitGrid : java.lang.Object, TimeGrid, java.lang.Iterable, global::System.Collections.IEnumerable {
        private int horizon;
    
        public UnitGrid(int T) {
            horizon = T;
        }
    
        public virtual global::java.util.Iterator iterator() {
            return new UnitGridIterator(this);
        }
    
        /// <summary>
        /// With no horizon given, int.MaxValue is used, so iteration is effectively unbounded.
        /// </summary>
        public UnitGrid()
        : this(int.MaxValue) {
        }
    
        public virtual int size() {
            return horizon;
        }
    
        internal static int GetHorizon(UnitGrid grid) {
            return grid.horizon;
        }
    
        global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
            return new IterableEnumerator(this);
        }
    }

    internal class UnitGridIterator : java.lang.Object, java.util.Iterator {
        internal UnitGrid grid;
    
        internal double t;
    
        internal UnitGridIterator(UnitGrid grid) {
            this.grid = grid;
            t = 0.0;
        }
    
        /// <summary>
        /// Returns the current time before incrementing, so the first value is 0.0.
        /// </summary>
        public virtual object next() {
            double current = t;
            t = current + 1.0;
            return java.lang.Double.valueOf(current);
        }
    
        public virtual void @remove() {
            throw new java.lang.UnsupportedOperationException("Not supported yet.");
        }
    
        public virtual bool hasNext() {
            // The horizon itself is included: with horizon 3 the values are 0, 1, 2 and 3.
            return t <= UnitGrid.GetHorizon(grid);
        }
    }
}
