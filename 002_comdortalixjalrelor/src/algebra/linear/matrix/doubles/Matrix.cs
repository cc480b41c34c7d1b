/*
 * Interface for a matrix of doubles that joins two-index element access, ring operations and deep
 * copying, and adds matrix-vector multiplication, scaling, and row and column extraction as
 * vectors.
 */
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.misc.datastructure;
using IKVM.Attributes;

namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles
{
	[Implements(new string[]
	{
		"com.dortalix.jalrelor.algebra.linear.matrix.doubles.MatrixTable",
		"com.dortalix.jalrelor.algebra.linear.matrix.doubles.MatrixRing",
		"com.dortalix.jalrelor.misc.DeepCopyable"
	})]
	[SourceFile("zc")]
	public interface Matrix : MatrixTable, Table, MatrixAccess, MatrixRing, com.dortalix.jalrelor.algebra.structure.Ring, com.dortalix.jalrelor.algebra.structure.AbelianGroup, com.dortalix.jalrelor.algebra.structure.Monoid, com.dortalix.jalrelor.misc.DeepCopyable
	{
		Vector multiply(Vector v);

		// Declared to throw MatrixAccessException, as getRow is.
		[Throws(new string[]
		{
			"com.dortalix.jalrelor.algebra.linear.matrix.MatrixAccessException"
		})]
		Vector getColumn(int i);

		Matrix scaled(double d);

		[Throws(new string[]
		{
			"com.dortalix.jalrelor.algebra.linear.matrix.MatrixAccessException"
		})]
		Vector getRow(int i);

		// Redeclares deepCopy with a Matrix return type.
		new Matrix deepCopy();

		// The DeepCopyable form forwards to the typed deepCopy, so both calls give the same kind
		// of copy.
		object com.dortalix.jalrelor.misc.DeepCopyable.deepCopy() => deepCopy();
	}
}
