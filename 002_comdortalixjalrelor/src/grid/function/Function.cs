namespace com.dortalix.jalrelor.grid.function
{
	/// <summary>
	/// A function of one argument that a grid executor applies to each of its inputs. A function
	/// run on remote slaves travels there with its fields, so it keeps no local resources.
	/// </summary>
	public interface Function
	{
		/// <param name="x"> an input </param>
		/// <returns> the value at x </returns>
		object eval(object x);
	}
}
