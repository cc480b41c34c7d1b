// Stand-in for java.net: URL and URI over global::System.Uri (file URLs open as file streams), and
// NetworkInterface over global::System.Net.NetworkInformation.
using System.Linq;
using System.Net.NetworkInformation;

namespace java.net
{
    [global::System.Serializable]
    public class SocketException : java.io.IOException
    {
        public SocketException(string message) : base(message) { }
    }

    [global::System.Serializable]
    public class MalformedURLException : java.io.IOException
    {
        public MalformedURLException(string message) : base(message) { }
    }

    [global::System.Serializable]
    public class URISyntaxException : java.lang.Exception
    {
        public URISyntaxException(string input, string reason) : base(reason + ": " + input) { }
    }

    public sealed class URI : java.lang.Object
    {
        private readonly string text;

        public URI(string text)
        {
            if (!global::System.Uri.TryCreate(text, global::System.UriKind.RelativeOrAbsolute, out _))
            {
                throw new URISyntaxException(text, "Illegal character");
            }
            this.text = text;
        }

        public URL toURL()
        {
            if (!global::System.Uri.TryCreate(text, global::System.UriKind.Absolute, out global::System.Uri u))
            {
                throw new java.lang.IllegalArgumentException("URI is not absolute");
            }
            return new URL(u);
        }

        public override bool equals(object obj) => obj is URI u && u.text == text;

        public override int hashCode() => java.lang.String.instancehelper_hashCode(text);

        public override string toString() => text;
    }

    public sealed class URL : java.lang.Object
    {
        private readonly global::System.Uri uri;

        internal URL(global::System.Uri uri)
        {
            this.uri = uri;
        }

        public URL(string spec)
        {
            if (!global::System.Uri.TryCreate(spec, global::System.UriKind.Absolute, out uri))
            {
                throw new MalformedURLException("no protocol: " + spec);
            }
        }

        public string getPath() => uri.IsFile ? uri.AbsolutePath : uri.AbsolutePath;

        public URI toURI() => new URI(uri.AbsoluteUri);

        public java.io.InputStream openStream()
        {
            // Java's URL also opens http and other protocols, but this stub opens only file URLs
            // and throws IOException for the rest.
            if (!uri.IsFile)
            {
                throw new java.io.IOException("unsupported protocol: " + uri.Scheme);
            }
            return new java.io.FileInputStream(new java.io.File(uri.LocalPath));
        }

        public override bool equals(object obj) => obj is URL u && u.uri.Equals(uri);

        public override int hashCode() => uri.GetHashCode();

        public override string toString() => uri.AbsoluteUri;
    }

    public sealed class NetworkInterface : java.lang.Object
    {
        private readonly global::System.Net.NetworkInformation.NetworkInterface nic;

        private NetworkInterface(global::System.Net.NetworkInformation.NetworkInterface nic)
        {
            this.nic = nic;
        }

        public static java.util.Enumeration getNetworkInterfaces()
        {
            try
            {
                var list = new java.util.ArrayList();
                foreach (var n in global::System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                {
                    list.add(new NetworkInterface(n));
                }
                return java.util.Collections.enumeration(list);
            }
            catch (NetworkInformationException e)
            {
                throw new SocketException(e.Message);
            }
        }

        public string getName() => nic.Name;

        public byte[] getHardwareAddress()
        {
            byte[] b = nic.GetPhysicalAddress().GetAddressBytes();
            return b.Length == 0 ? null : b;
        }

        public bool isLoopback() => nic.NetworkInterfaceType == NetworkInterfaceType.Loopback;

        /// <summary>Java's virtual (sub)interfaces are the aliases named parent:n.</summary>
        public bool isVirtual() => nic.Name.Contains(':');

        /// <summary>
        /// Java also appends the display name in parentheses, which this omits.
        /// </summary>
        public override string toString() => "name:" + nic.Name;
    }
}
