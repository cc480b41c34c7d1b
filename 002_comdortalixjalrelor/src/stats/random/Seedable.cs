namespace com.dortalix.jalrelor.stats.random
{
	/// <summary>
	/// A random source whose stream can be restarted: the same seeds give the same draws again.
	/// </summary>
	public interface Seedable
	{
		/// <summary>
		/// Restarts the stream from the given seeds.
		/// </summary>
		/// <param name="seeds"> the seeds </param>
		void seed(params long[] seeds);
	}
}
