/*
 * Reads and writes single doubles by two integer indices on top of Table; both accessors are
 * declared to throw MatrixAccessException.
 */
using com.dortalix.jalrelor.misc.datastructure;
using IKVM.Attributes;

namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles
{
	[Implements(new string[]
	{
		"com.dortalix.jalrelor.misc.datastructure.Table"
	})]
	[SourceFile("ac")]
	public interface MatrixAccess : Table
	{
		[Throws(new string[]
		{
			"com.dortalix.jalrelor.algebra.linear.matrix.MatrixAccessException"
		})]
		void @set(int i1, int i2, double d);

		// Takes its indices in the same order as set, i1 then i2.
		[Throws(new string[]
		{
			"com.dortalix.jalrelor.algebra.linear.matrix.MatrixAccessException"
		})]
		double @get(int i1, int i2);
	}
}
