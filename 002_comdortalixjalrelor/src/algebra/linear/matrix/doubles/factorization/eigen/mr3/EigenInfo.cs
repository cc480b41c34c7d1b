namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3
{
	/// <summary>
	/// What is known of one eigenvalue of an unreduced block: its value, its value shifted by the
	/// sigma of the representation it is refined against, the half-width of its uncertainty, and
	/// the gap to the next eigenvalue of the block.
	/// </summary>
	internal class EigenInfo : java.lang.Object
	{
		private double eigenvalue;
		private double shiftedEigenvalue;
		private double error;
		private double rightGap;

		public virtual double getEigenvalue()
		{
			return eigenvalue;
		}

		public virtual void setEigenvalue(double eigenvalue)
		{
			this.eigenvalue = eigenvalue;
		}

		public virtual double getShiftedEigenvalue()
		{
			return shiftedEigenvalue;
		}

		public virtual void setShiftedEigenvalue(double shiftedEigenvalue)
		{
			this.shiftedEigenvalue = shiftedEigenvalue;
		}

		public virtual double getError()
		{
			return error;
		}

		public virtual void setError(double error)
		{
			this.error = error;
		}

		public virtual double getRightGap()
		{
			return rightGap;
		}

		public virtual void setRightGap(double rightGap)
		{
			this.rightGap = rightGap;
		}
	}
}
