namespace com.dortalix.jalrelor.grid.config.remote
{
	/// <summary>
	/// The hostname and port of a slave node.
	/// </summary>
	public class Host : java.lang.Object
	{
		private readonly string name;

		private readonly int portNumber;

		public Host(string hostname, int port)
		{
			name = hostname;
			portNumber = port;
		}

		public virtual string hostname()
		{
			return name;
		}

		public virtual int port()
		{
			return portNumber;
		}
	}
}
