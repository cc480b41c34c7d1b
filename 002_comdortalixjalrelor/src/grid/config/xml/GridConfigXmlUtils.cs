using System.Xml;
using System.Xml.Linq;
using com.dortalix.jalrelor.grid.config.xml.schema;

namespace com.dortalix.jalrelor.grid.config.xml
{
	/// <summary>
	/// Reads the grid XML into the schema classes. The root is the element grid in the namespace
	/// http://www.dortalix.com/grid; each element holds the child elements its schema class names,
	/// in the order of its XmlType propOrder, each at most once except slave:
	/// <code>
	/// &lt;grid xmlns="http://www.dortalix.com/grid"&gt;
	///   &lt;remote&gt;
	///     &lt;hostname&gt;127.0.0.1&lt;/hostname&gt;
	///     &lt;slaves&gt;&lt;slave&gt;&lt;hostname&gt;127.0.0.1&lt;/hostname&gt;&lt;port&gt;2552&lt;/port&gt;&lt;/slave&gt;&lt;/slaves&gt;
	///     &lt;queueSize&gt;100&lt;/queueSize&gt;
	///     &lt;failureDetection&gt;&lt;timeout&gt;3000&lt;/timeout&gt;&lt;scanInterval&gt;1000&lt;/scanInterval&gt;&lt;maximumRetries&gt;2&lt;/maximumRetries&gt;&lt;/failureDetection&gt;
	///   &lt;/remote&gt;
	///   &lt;local&gt;&lt;concurrency&gt;4&lt;/concurrency&gt;&lt;/local&gt;
	///   &lt;rng&gt;&lt;repeatable&gt;true&lt;/repeatable&gt;&lt;dynamicCreator&gt;&lt;dcSeeds&gt;1 2&lt;/dcSeeds&gt;&lt;mtSeeds&gt;3&lt;/mtSeeds&gt;&lt;/dynamicCreator&gt;&lt;/rng&gt;
	/// &lt;/grid&gt;
	/// </code>
	/// Child elements may be in the grid namespace or in none. Numbers must lie in the range of
	/// their schema type (unsignedByte, unsignedShort, long). A document that breaks any of this is
	/// refused with an IllegalArgumentException that says where.
	/// </summary>
	public sealed class GridConfigXmlUtils : java.lang.Object
	{
		/// <summary>
		/// Shared with GridExecutorFactoryFromConfig, so both use the same namespace.
		/// </summary>
		private const string XML_NAMESPACE = GridExecutorFactoryFromConfig.XML_NAMESPACE;

		private static readonly ObjectFactory factory = new ObjectFactory();

		private GridConfigXmlUtils()
		{
		}

		/// <summary>
		/// Reads a grid XML document; the stream is closed afterwards.
		/// </summary>
		/// <returns> the grid element </returns>
		public static GridConfig parse(java.io.InputStream inputStream)
		{
			XDocument document;
			try
			{
				// SetLineInfo lets refused report the line of a bad element.
				document = XDocument.Load(inputStream.stream, LoadOptions.SetLineInfo);
			}
			catch (XmlException e)
			{
				// A malformed document is reported with the same exception type as a document that
				// breaks the rules below.
				throw new java.lang.IllegalArgumentException("invalid grid configuration: " + e.Message, e);
			}
			finally
			{
				// The stream is closed whether or not parsing succeeds.
				inputStream.close();
			}
			XElement root = document.Root;
			// The root is compared by its full name, so grid with no namespace is refused, even
			// though child elements may have none.
			if (root.Name != XName.Get("grid", XML_NAMESPACE))
			{
				throw new java.lang.IllegalArgumentException("invalid grid configuration: the root element must be {" + XML_NAMESPACE + "}grid, not " + root.Name);
			}
			GridConfig grid = factory.createGridConfig();
			foreach (XElement child in children(root, "remote", "local", "rng"))
			{
				switch (child.Name.LocalName)
				{
				case "remote":
					grid.setRemote(parseRemote(child));
					break;
				case "local":
					grid.setLocal(parseLocal(child));
					break;
				// children returns only the listed names, so the default case is rng.
				default:
					grid.setRng(parseRng(child));
					break;
				}
			}
			return grid;
		}

		private static RemoteConfig parseRemote(XElement element)
		{
			RemoteConfig remote = factory.createRemoteConfig();
			foreach (XElement child in children(element, "hostname", "slaves", "queueSize", "failureDetection"))
			{
				switch (child.Name.LocalName)
				{
				case "hostname":
					remote.setHostname(text(child));
					break;
				case "slaves":
					remote.setSlaves(parseSlaves(child));
					break;
				case "queueSize":
					// The range 0 to 65535 is that of unsignedShort.
					remote.setQueueSize(java.lang.Integer.valueOf((int)number(child, 0, 65535)));
					break;
				default:
					remote.setFailureDetection(parseFailureDetection(child));
					break;
				}
			}
			// These checks come after the loop, because children allows any listed element to be
			// absent. queueSize and failureDetection may stay null.
			required(element, remote.getHostname(), "hostname");
			required(element, remote.getSlaves(), "slaves");
			return remote;
		}

		private static SlavesConfig parseSlaves(XElement element)
		{
			SlavesConfig slaves = factory.createSlavesConfig();
			foreach (XElement child in children(element, "slave"))
			{
				SlaveConfig slave = factory.createSlaveConfig();
				// setPort takes an int, so whether a port element was seen is tracked by its text
				// instead.
				string port = null;
				foreach (XElement field in children(child, "hostname", "port"))
				{
					if (field.Name.LocalName == "hostname")
					{
						slave.setHostname(text(field));
					}
					else
					{
						port = text(field);
						slave.setPort((int)number(field, 0, 65535));
					}
				}
				required(child, slave.getHostname(), "hostname");
				required(child, port, "port");
				// A slaves element with no slave children is accepted and gives an empty list.
				slaves.getSlave().add(slave);
			}
			return slaves;
		}

		private static FailureDetectionConfig parseFailureDetection(XElement element)
		{
			FailureDetectionConfig failureDetection = factory.createFailureDetectionConfig();
			// children refuses repeats, so found equals 3 only when all three elements are
			// present.
			int found = 0;
			foreach (XElement child in children(element, "timeout", "scanInterval", "maximumRetries"))
			{
				found++;
				switch (child.Name.LocalName)
				{
				case "timeout":
					// The range is 0 to 65535, even though the adaptor widens the value to long.
					failureDetection.setTimeout((int)number(child, 0, 65535));
					break;
				case "scanInterval":
					failureDetection.setScanInterval((int)number(child, 0, 65535));
					break;
				default:
					// The range 0 to 255 fits a short.
					failureDetection.setMaximumRetries((short)number(child, 0, 255));
					break;
				}
			}
			if (found != 3)
			{
				throw refused(element, "needs timeout, scanInterval and maximumRetries");
			}
			return failureDetection;
		}

		private static LocalConfig parseLocal(XElement element)
		{
			LocalConfig local = factory.createLocalConfig();
			foreach (XElement child in children(element, "concurrency"))
			{
				// concurrency stays null when the element is absent; 0 is accepted.
				local.setConcurrency(java.lang.Short.valueOf((short)number(child, 0, 255)));
			}
			return local;
		}

		private static RngConfig parseRng(XElement element)
		{
			RngConfig rng = factory.createRngConfig();
			foreach (XElement child in children(element, "repeatable", "dynamicCreator"))
			{
				if (child.Name.LocalName == "repeatable")
				{
					string value = text(child);
					// The xs:boolean forms are accepted, and they are case-sensitive: "True" is
					// refused.
					if (value != "true" && value != "false" && value != "1" && value != "0")
					{
						throw refused(child, "is not a boolean: " + value);
					}
					rng.setRepeatable(java.lang.Boolean.valueOf(value == "true" || value == "1"));
				}
				else
				{
					DynamicCreatorConfig dynamicCreator = factory.createDynamicCreatorConfig();
					foreach (XElement seeds in children(child, "dcSeeds", "mtSeeds"))
					{
						// Each element name fills its own list, and seeds are appended in document
						// order.
						java.util.List list = seeds.Name.LocalName == "dcSeeds" ? dynamicCreator.getDcSeeds() : dynamicCreator.getMtSeeds();
						// A null separator array splits on whitespace, and RemoveEmptyEntries
						// drops runs of spaces. For example, "1  2" gives [1, 2], and empty text
						// adds no seeds.
						foreach (string seed in text(seeds).Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries))
						{
							// Only a leading sign is allowed: no group separators or decimals. A
							// value beyond the range of long is refused.
							if (!long.TryParse(seed, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out long value))
							{
								throw refused(seeds, "holds a seed that is not a long: " + seed);
							}
							list.add(java.lang.Long.valueOf(value));
						}
					}
					rng.setDynamicCreator(dynamicCreator);
				}
			}
			return rng;
		}

		/// <summary>
		/// The child elements of element, checked to be among names, in that order, each once; only
		/// slave may repeat.
		/// </summary>
		private static System.Collections.Generic.List<XElement> children(XElement element, params string[] names)
		{
			var list = new System.Collections.Generic.List<XElement>();
			int last = -1;
			// Only elements are visited, so text and comments between them are ignored.
			foreach (XElement child in element.Elements())
			{
				string ns = child.Name.NamespaceName;
				int index = System.Array.IndexOf(names, child.Name.LocalName);
				// An element that is not listed is refused, not skipped, as is an element in any
				// namespace other than none or the grid namespace.
				if ((ns.Length != 0 && ns != XML_NAMESPACE) || index < 0)
				{
					throw refused(element, "may not hold the element " + child.Name + "; it holds " + string.Join(", ", names));
				}
				// An index below the last one seen means an element is out of order. An equal
				// index means a repeat, which only slave may do. For example, hostname, port
				// passes, but port, hostname is refused.
				if (index < last || (index == last && names[index] != "slave"))
				{
					throw refused(element, "holds " + child.Name.LocalName + " out of order or twice; the order is " + string.Join(", ", names));
				}
				last = index;
				list.Add(child);
			}
			return list;
		}

		private static string text(XElement element)
		{
			// The value is trimmed, so " 4 " reads as 4.
			if (element.HasElements)
			{
				throw refused(element, "must hold text only");
			}
			return element.Value.Trim();
		}

		private static long number(XElement element, long min, long max)
		{
			string value = text(element);
			// Any text outside [min, max] is refused; for example, "70000" for a port.
			if (!long.TryParse(value, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out long n) || n < min || n > max)
			{
				throw refused(element, "must be a whole number from " + min + " to " + max + ", not '" + value + "'");
			}
			return n;
		}

		private static void required(XElement element, object value, string name)
		{
			if (value == null)
			{
				throw refused(element, "needs the element " + name);
			}
		}

		private static java.lang.IllegalArgumentException refused(XElement element, string problem)
		{
			IXmlLineInfo info = element;
			// Line numbers exist only when the document was loaded with SetLineInfo; otherwise the
			// message has no line.
			string where = info.HasLineInfo() ? " (line " + info.LineNumber + ")" : "";
			// The message names the element where the problem was found, by local name only.
			return new java.lang.IllegalArgumentException("invalid grid configuration: " + element.Name.LocalName + where + " " + problem);
		}
	}
}
