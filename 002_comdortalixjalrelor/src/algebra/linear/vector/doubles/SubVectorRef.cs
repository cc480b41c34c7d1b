/*
 * Presents a contiguous run of a parent vector as a vector of its own, without copying any values.
 * The constructor records the parent and an inclusive index range, and every read goes back to the
 * parent through get or toArray. Element i of the view, counted from 1, is the parent's element at
 * fromIndex + i - 1. Arithmetic such as add, scaled, pow and opposite fills a fresh array and
 * wraps it in a DenseVector, so results are detached from the parent, while set always throws,
 * leaving the view read-only.
 */
using System;

namespace com.dortalix.jalrelor.algebra.linear.vector.doubles
{
	/// <summary>
	/// The view holds no values itself and its range is fixed at construction. Nothing here checks
	/// the range against the parent's size, so an out-of-range index shows up only when a read
	/// reaches the parent.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("ywb")]
	public class SubVectorRef : AbstractVector
	{
		/// <summary>
		/// Parent index of the view's first element; get(1) and toArray()[0] both read the parent
		/// here.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int fromIndex;
		/// <summary>
		/// Element count, to - from + 1, because both ends of the range are included.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int length;
		/// <summary>
		/// The parent, kept by reference rather than copied, so each read asks it for its current
		/// value.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private Vector vector;
		/// <summary>
		/// Last parent index in the view; the reads below are bounded by length instead.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int toIndex;
		/// <summary>
		/// Static initialisation hook with nothing to do for this class; the static constructor
		/// further down calls the base class's hook.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void clinit()
		{
		}

		/// <summary>
		/// Stores the range as given, without validation. Example: from = 3, to = 5 gives length 3,
		/// covering parent elements 3, 4 and 5. from = 4, to = 3 gives length 0, an empty view on
		/// which every loop below runs zero times.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 168, 232, 160, 245, 231, 159, 136, 231, 159, 143, 231, 123, 235, 91 })]
		public SubVectorRef(Vector v, int from, int to)
		{
			this.vector = v;
			this.fromIndex = from;
			this.toIndex = to;
			this.length = to - from + 1;
		}

		/// <summary>
		/// Answered from the stored length, with no call to the parent.
		/// </summary>
		public override int size()
		{
			return this.length;
		}

		/// <summary>
		/// Maps the view's 1-based index onto the parent. With fromIndex = 3, get(1) reads parent 3
		/// and get(3) reads parent 5. i is not checked against length here, so the parent decides
		/// what happens outside the range.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(107)]
		public override double get(int i)
		{
			return this.vector.get(this.fromIndex + i - 1);
		}

		/// <summary>
		/// Loops i from 1 to n through get, but writes array slot i - 1 because the array is
		/// 0-based. Example: view (1, 2) with c = 0.5 gives a DenseVector (1.5, 2.5); the parent is
		/// left unchanged.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 141, 231, 159, 110, 231, 159, 168, 230, 160, 204, 240, 159, 52, 230, 82 })]
		public override Vector add(double c)
		{
			int n = this.size();
			double[] array = new double[n];
			for (int i = 1; i <= n; i++)
			{
				array[i - 1] = this.get(i) + c;
			}
			return new com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector(array);
		}

		/// <summary>
		/// Same loop as add, multiplying instead: view (1, 2) scaled by 3 gives (3, 6) in a new
		/// DenseVector.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 92, 231, 159, 111, 231, 50, 230, 160, 155, 240, 159, 101, 230, 160, 176 })]
		public override Vector scaled(double c)
		{
			int n = this.size();
			double[] array = new double[n];
			for (int i = 1; i <= n; i++)
			{
				array[i - 1] = this.get(i) * c;
			}
			return new com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector(array);
		}

		/// <summary>
		/// Runs over this view's length only and reads that with the same 1-based indices, so that
		/// must accept indices 1 to n. View (1, 2) with that = (3, 4) gives 1*3 + 2*4 = 11; an
		/// empty view returns 0.0.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 135, 231, 159, 143, 230, 160, 76, 230, 159, 163, 243, 160, 93, 230, 92 })]
		public override double innerProduct(Vector that)
		{
			int n = this.size();
			double sum = 0.0;
			for (int i = 1; i <= n; i++)
			{
				sum += this.get(i) * that.get(i);
			}
			return sum;
		}

		/// <summary>
		/// Converts the Real to a double and reuses the double overload.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(112)]
		public override Vector scaled(com.dortalix.jalrelor.number.Real c)
		{
			return this.scaled(c.doubleValue());
		}

		/// <summary>
		/// Scaling by -1.0 flips every sign into a new DenseVector: (2, -5) becomes (-2, 5).
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(35)]
		public override Vector opposite()
		{
			return this.scaled(-1.0);
		}

		public override Vector deepCopy()
		{
			// A dense vector of the values as they are now, apart from the parent.
			return new com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector(this.toArray());
		}

		/// <summary>
		/// Object-typed entry point returning exactly what opposite returns.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTableAttribute(211)]
		public virtual object OppositeAsObject()
		{
			return this.opposite();
		}

		/// <summary>
		/// Subtraction as addition of the negated constant: minus(2) on (5, 7) gives (3, 5).
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(158)]
		public override Vector minus(double c)
		{
			return this.add(-c);
		}

		/// <summary>
		/// Casts the Field to Real before delegating; any other Field type makes the cast throw
		/// InvalidCastException.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTableAttribute(211)]
		public override object scaled(com.dortalix.jalrelor.algebra.structure.Field x0)
		{
			return this.scaled((com.dortalix.jalrelor.number.Real)(object)x0);
		}

		/// <summary>
		/// Passes straight to AbstractVector's multiply, unchanged; the overrides down to divide
		/// below do the same for their operations.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTableAttribute(211)]
		public override Vector multiply(Vector x0)
		{
			return base.multiply(x0);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTableAttribute(211)]
		public override double norm(double x0)
		{
			return base.norm(x0);
		}

		/// <summary>
		/// Object-typed entry point returning exactly what deepCopy returns.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTableAttribute(211)]
		public virtual object DeepCopyAsObject()
		{
			return this.deepCopy();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTableAttribute(211)]
		public override Vector ZERO()
		{
			return base.ZERO();
		}

		/// <summary>
		/// Raises each element with java.lang.Math.pow into a new DenseVector: (2, 3) with c = 2
		/// gives (4, 9). A negative element with a fractional c yields NaN in that slot.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 113, 231, 159, 65, 231, 160, 150, 230, 160, 78, 244, 159, 178, 230, 159, 80 })]
		public override Vector pow(double c)
		{
			int n = this.size();
			double[] array = new double[n];
			for (int i = 1; i <= n; i++)
			{
				array[i - 1] = global::java.lang.Math.pow(this.get(i), c);
			}
			return new com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector(array);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTableAttribute(211)]
		public override double angle(Vector x0)
		{
			return base.angle(x0);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTableAttribute(211)]
		public override Vector add(Vector x0)
		{
			return base.add(x0);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTableAttribute(211)]
		public override Vector minus(Vector x0)
		{
			return base.minus(x0);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTableAttribute(211)]
		public override Vector divide(Vector x0)
		{
			return base.divide(x0);
		}

		/// <summary>
		/// Counts i from 0, so it reads parent fromIndex + i, the same element as get(i + 1). With
		/// fromIndex = 3 and length 3 it reads parent 3, 4 and 5. A new array is built on each
		/// call, so the caller can change it without touching the parent.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 5, 236, 89, 235, 55, 247, 73, 230, 38 })]
		public override double[] toArray()
		{
			double[] array = new double[checked(this.length)];
			for (int i = 0; i < this.length; i++)
			{
				array[i] = this.vector.get(this.fromIndex + i);
			}
			return array;
		}

		/// <summary>
		/// Euclidean length: the square root of the sum of squared elements. View (3, 4) gives
		/// sqrt(25) = 5; an empty view gives 0.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 70, 231, 61, 230, 103, 230, 60, 233, 74, 231, 58, 102 })]
		public override double norm()
		{
			int n = this.size();
			double sum = 0.0;
			for (int i = 1; i <= n; i++)
			{
				double x = this.get(i);
				sum += x * x;
			}
			return global::System.Math.Sqrt(sum);
		}

		/// <summary>
		/// Formats by handing this view to a DenseVector constructor and returning that vector's
		/// text.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(101)]
		public override string toString()
		{
			return new com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector(this).toString();
		}

		/// <summary>
		/// Object-typed overload; the cast throws InvalidCastException when x0 is not a Vector.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTableAttribute(211)]
		public override double innerProduct(object x0)
		{
			return this.innerProduct((Vector)x0);
		}

		/// <summary>
		/// Throws for every i and value, so the parent can never be changed through this view.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Obsolete]
		[global::IKVM.Attributes.LineNumberTableAttribute(44)]
		[global::java.lang.Deprecated]
		public override void set(int i, double value)
		{
			throw new global::java.lang.UnsupportedOperationException("this vector is read-only");
		}

		/// <summary>
		/// Runs the base class's static hook when this type is first initialised.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		static SubVectorRef()
		{
			AbstractVector.clinit();
		}

		/// <summary>
		/// Casts and calls minus(Vector) virtually, so a subclass override of minus still applies.
		/// </summary>
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>0|minus", "(Ljava.lang.Object;)Ljava.lang.Object;")]
		public object MinusForJava(object a)
		{
			return this.minus((Vector)a);
		}

		/// <summary>
		/// Calls AbstractVector's minus directly, skipping any override in this class or below.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal object MinusBase(object a)
		{
			return base.minus((Vector)a);
		}

		/// <summary>
		/// Casts and calls add(Vector) virtually, as the minus stub above does.
		/// </summary>
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>1|add", "(Ljava.lang.Object;)Ljava.lang.Object;")]
		public object AddForJava(object a)
		{
			return this.add((Vector)a);
		}

		/// <summary>
		/// Calls AbstractVector's add directly, bypassing overrides.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal object AddBase(object a)
		{
			return base.add((Vector)a);
		}

		/// <summary>
		/// Casts and calls angle(Vector) virtually.
		/// </summary>
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>2|angle", "(Ljava.lang.Object;)D")]
		public double AngleForJava(object a)
		{
			return this.angle((Vector)a);
		}

		/// <summary>
		/// Calls AbstractVector's angle directly, bypassing overrides.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal double AngleBase(object a)
		{
			return base.angle((Vector)a);
		}

		/// <summary>
		/// Object-typed entry point that returns ZERO() through virtual dispatch.
		/// </summary>
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>3|ZERO", "()Ljava.lang.Object;")]
		public object ZeroForJava()
		{
			return this.ZERO();
		}

		/// <summary>
		/// Calls AbstractVector's ZERO directly, bypassing overrides.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal object ZeroBase()
		{
			return base.ZERO();
		}
	}
}
