// Stand-in for com.typesafe.config Config and ConfigFactory. load(classLoader) builds the actor
// system's configuration as Typesafe Config does: the java.lang.System properties that start with
// "akka." over the application.conf that the class loader finds, over Akka's defaults. The Akka 2.1
// remote settings akka.remote.netty.* are Akka.NET's akka.remote.dot-netty.tcp.*. The system
// properties are read once and kept until invalidateCaches. Hands on to Akka.NET's HOCON parser
// (Akka.Configuration).
namespace com.typesafe.config
{
    public class Config : java.lang.Object
    {
        internal readonly Akka.Configuration.Config underlying;

        internal Config(Akka.Configuration.Config underlying)
        {
            this.underlying = underlying;
        }
    }

    public static class ConfigFactory
    {
        private static readonly object sync = new object();
        private static string systemProperties;

        public static Config load(java.lang.ClassLoader classLoader)
        {
            Akka.Configuration.Config config = Akka.Configuration.ConfigurationFactory.ParseString(properties());
            java.io.InputStream application = classLoader.getResourceAsStream("application.conf");
            if (application != null)
            {
                using (var reader = new global::System.IO.StreamReader(application.stream))
                {
                    config = config.WithFallback(Akka.Configuration.ConfigurationFactory.ParseString(reader.ReadToEnd()));
                }
            }
            return new Config(config);
        }

        public static void invalidateCaches()
        {
            lock (sync)
            {
                systemProperties = null;
            }
        }

        // The "akka." system properties as HOCON, each value a quoted string.
        private static string properties()
        {
            lock (sync)
            {
                if (systemProperties == null)
                {
                    var hocon = new global::System.Text.StringBuilder();
                    foreach (var property in java.lang.System.propertyEntries())
                    {
                        if (property.Key.StartsWith("akka."))
                        {
                            string key = property.Key.StartsWith("akka.remote.netty.") ? "akka.remote.dot-netty.tcp." + property.Key.Substring("akka.remote.netty.".Length) : property.Key;
                            hocon.Append(key).Append(" = \"").Append(property.Value.Replace("\\", "\\\\").Replace("\"", "\\\"")).Append("\"\n");
                        }
                    }
                    systemProperties = hocon.ToString();
                }
                return systemProperties;
            }
        }
    }
}
