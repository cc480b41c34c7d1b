namespace com.dortalix.jalrelor.grid.function.random
{
	/// <summary>
	/// The random-number generators that one thread or worker gives a randomized function. The
	/// function's RNGFactory makes them, and the function casts them to its own type.
	/// </summary>
	public interface RNGs
	{
	}
}
