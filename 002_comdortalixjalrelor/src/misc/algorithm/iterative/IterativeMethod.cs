namespace com.dortalix.jalrelor.misc.algorithm.iterative
{
	/// <summary>
	/// An algorithm that improves a solution one step at a time from initial guesses. search
	/// sets the initials and steps until the method's own criterion stops it; step can also be
	/// called by hand after setInitials.
	/// </summary>
	public interface IterativeMethod
	{
		/// <param name="initials"> the initial guesses </param>
		void setInitials(params object[] initials);

		/// <returns> the state after one more step </returns>
		object step();

		/// <param name="initials"> the initial guesses </param>
		/// <returns> the solution found </returns>
		object search(params object[] initials);
	}
}
