/*
 * Finds, reads and writes a license text file, and holds two small helpers for license types.
 * FindLicenseFile collects candidate URLs into an insertion-ordered set from three places: the
 * folder of the jar holding LicenseLocator, the working directory, and the classpath. Each URL is
 * canonicalized, so one file found two ways counts once. No match throws, and several matches
 * print a warning and return the first in search order. ReadLicense drops "#" lines before
 * License2.ParseLines parses the rest, and WriteLicense writes comments with that prefix, so they
 * are skipped when the file is read back.
 */
using System;

namespace com.dortalix.jalrelor.Licensing
{
	public class LicenseEnumMap : global::java.lang.Object
	{
		internal static int[] ordinalMap;

		public static void ResetMap()
		{
		}

		static LicenseEnumMap()
		{
			// The array has one slot per SignatureMode constant, and unmapped slots stay 0. Each
			// try fills one slot, and if that constant is missing at run time the NoSuchFieldError
			// is swallowed and its slot stays 0.
			ordinalMap = new int[SignatureMode.values().Length];
			try
			{
				ordinalMap[SignatureMode.SignedMode.ordinal()] = 1;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				ordinalMap[SignatureMode.UnsignedMode.ordinal()] = 2;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
		}

		internal LicenseEnumMap()
		{
			throw null;
		}

		public static int[] OrdinalMap
		{
			// Returns the shared array itself, so a caller writing into it changes the map for
			// every other user.
			get { return ordinalMap; }
		}
	}
}

namespace com.dortalix.jalrelor.Licensing
{
	public sealed class ReverseEntryComparer : global::java.lang.Object, global::java.util.Comparator
	{
		public ReverseEntryComparer()
		{
		}

		public int CompareEntries(LicenseItem o1, LicenseItem o2)
		{
			// The arguments are swapped, giving descending order: an item named "b" sorts before
			// one named "a". String compareTo is case-sensitive and compares UTF-16 code units.
			return global::java.lang.String.instancehelper_compareTo(o2.ItemName, o1.ItemName);
		}

		public int compare(object x0, object x1)
		{
			// An argument that is not a LicenseItem throws InvalidCastException.
			return this.CompareEntries((LicenseItem)x0, (LicenseItem)x1);
		}

		bool global::java.util.Comparator.equals(object A_1)
		{
			return this.Equals(A_1);
		}
	}
}

namespace com.dortalix.jalrelor.Licensing
{
	public sealed class LicenseLocator : global::java.lang.Object
	{
		public static License2 LoadFromFile(global::java.io.File licenseFile)
		{
			return ReadLicense((global::java.io.InputStream)new global::java.io.FileInputStream(licenseFile));
		}

		public static License2 LoadFromUrl(global::java.net.URL licenseUrl)
		{
			return ReadLicense(licenseUrl.openStream());
		}

		public static global::java.net.URL FindLicenseFile(string fileName)
		{
			global::java.util.LinkedHashSet linkedHashSet = new global::java.util.LinkedHashSet();
			// The call order sets the set's iteration order, which decides the winner below: jar
			// folder first, then working directory, then classpath.
			global::java.io.File jarFolder = FindNextToJar(linkedHashSet, fileName);
			global::java.io.File workingDirectory = FindInWorkingDirectory(linkedHashSet, fileName);
			FindOnClasspath(linkedHashSet, fileName);
			int num = linkedHashSet.size();
			if (num == 0)
			{
				string message = BuildNotFoundMessage(jarFolder, workingDirectory, global::java.lang.System.getProperty("java.class.path"));
				throw new global::java.io.FileNotFoundException(message);
			}
			// Duplicates have already collapsed, so a count of 2 or more means distinct files.
			if (num == 1)
			{
				return (global::java.net.URL)linkedHashSet.iterator().next();
			}
			global::java.lang.System.err.println(BuildMultipleFoundMessage(linkedHashSet));
			return (global::java.net.URL)linkedHashSet.iterator().next();
		}

		private static License2 ReadLicense(global::java.io.InputStream A_0)
		{
			global::java.io.BufferedReader bufferedReader =
				new global::java.io.BufferedReader(new global::java.io.InputStreamReader(A_0));
			global::java.util.ArrayList arrayList = new global::java.util.ArrayList(10);
			try
			{
				string text;
				// Only lines whose first character is '#' are dropped. Indented "#" lines and
				// blank lines reach ParseLines. The finally block also closes the stream passed
				// in.
				while ((text = bufferedReader.readLine()) != null)
				{
					if (text.StartsWith("#", StringComparison.Ordinal))
					{
						continue;
					}
					arrayList.add(text);
				}
			}
			finally
			{
				bufferedReader.close();
			}
			return License2.ParseLines(arrayList);
		}

		private static global::java.io.File FindNextToJar(global::java.util.Set A_0, string A_1)
		{
			global::java.io.File file = null;
			global::java.net.URL uRL = global::ikvm.@internal.ClassLiteral<LicenseLocator>.Value.getProtectionDomain().getCodeSource().getLocation();
			// Only a location ending in ".jar" is searched. Otherwise the method returns null,
			// which the not-found message prints as the jar folder.
			if (uRL.getPath().EndsWith(".jar", StringComparison.Ordinal))
			{
				global::java.io.File file2 = ToFile(uRL);
				file = file2.getParentFile();
				global::java.io.File file3 = new global::java.io.File(file, A_1);
				if (file3.exists())
				{
					A_0.add(ToUrl(file3));
				}
			}
			return file;
		}

		private static global::java.io.File FindInWorkingDirectory(global::java.util.Set A_0, string A_1)
		{
			// The path "." is relative to the working directory, and ToUrl resolves it to a
			// canonical URL.
			global::java.io.File file = new global::java.io.File(".");
			global::java.io.File file2 = new global::java.io.File(file, A_1);
			if (file2.exists())
			{
				A_0.add(ToUrl(file2));
			}
			return file;
		}

		private static void FindOnClasspath(global::java.util.Set A_0, string A_1)
		{
			global::java.util.Enumeration enumeration;
			try
			{
				// Both class loaders may return the same resource, and the set removes the repeat.
				// An IOException from one loader only prints a warning, and the other loader is
				// still searched.
				enumeration = global::java.lang.ClassLoader.getSystemResources(A_1);
				while (enumeration.hasMoreElements())
				{
					global::java.net.URL uRL = (global::java.net.URL)enumeration.nextElement();
					A_0.add(Canonicalize(uRL));
				}
			}
			catch (global::java.io.IOException)
			{
				global::java.lang.System.err.println("WARNING: Failed to use system classloader to find license");
			}
			try
			{
				enumeration = global::java.lang.Thread.currentThread().getContextClassLoader().getResources(A_1);
				while (enumeration.hasMoreElements())
				{
					global::java.net.URL uRL2 = (global::java.net.URL)enumeration.nextElement();
					A_0.add(Canonicalize(uRL2));
				}
			}
			catch (global::java.io.IOException)
			{
				global::java.lang.System.err.println("WARNING: Failed to use thread context classloader to find license");
			}
		}

		private static string BuildNotFoundMessage(global::java.io.File file, global::java.io.File file2, string text)
		{
			// %n is replaced with the platform line separator.
			return global::java.lang.String.format("ERROR: cannot find the license file - please put the license file in one of these locations:%n- the same folder as the library jar file (%s), or%n- the working directory (%s), or%n- the classpath (%s)%n", new object[] { (file == null) ? null : file.getAbsolutePath(), file2.getAbsolutePath(), text });
		}

		private static string BuildMultipleFoundMessage(global::java.util.Set A_0)
		{
			global::java.util.Iterator iterator = A_0.iterator();
			string lineSeparator = global::java.lang.System.getProperty("line.separator");
			global::java.lang.StringBuilder stringBuilder =
				new global::java.lang.StringBuilder("WARNING" +
					" - multiple license files found:").append(lineSeparator);
			// The first element is marked as the file in use, matching FindLicenseFile's choice.
			// Callers pass at least two elements.
			stringBuilder.append(((global::java.net.URL)iterator.next()).getPath()).append(" <== using this").append(lineSeparator);
			while (iterator.hasNext())
			{
				stringBuilder.append(((global::java.net.URL)iterator.next()).getPath()).append(lineSeparator);
			}
			return stringBuilder.toString();
		}

		private static global::java.io.File ToFile(global::java.net.URL url)
		{
			try
			{
				// toURI decodes escapes such as %20. If that fails, the fallback uses the raw
				// path, which keeps them encoded.
				return new global::java.io.File(url.toURI());
			}
			catch (global::java.lang.Exception)
			{
			}
			return new global::java.io.File(url.getPath());
		}

		private static global::java.net.URL ToUrl(global::java.io.File file)
		{
			global::java.io.File file2;
			try
			{
				// The canonical form resolves "." and links, so one file reached by two routes
				// yields equal URLs. The absolute path is the fallback.
				file2 = file.getCanonicalFile();
			}
			catch (global::java.io.IOException)
			{
				file2 = file.getAbsoluteFile();
			}
			try
			{
				return file2.toURI().toURL();
			}
			catch (global::java.net.MalformedURLException ex)
			{
				throw new global::java.lang.RuntimeException(ex);
			}
		}

		private static global::java.net.URL Canonicalize(global::java.net.URL url)
		{
			return ToUrl(ToFile(url));
		}

		public static void WriteLicense(License2 license, global::java.io.File licenseFile, params string[] comments)
		{
			// Creates the file or truncates an existing one.
			global::java.io.PrintWriter printWriter = new global::java.io.PrintWriter(licenseFile, "UTF-8");
			try
			{
				string[] array2 = comments;
				int num = array2.Length;
				int num2 = 0;
				while (num2 < num)
				{
					string text = array2[num2];
					printWriter.println("# " + text);
					num2++;
				}
				printWriter.println(license.toString());
			}
			finally
			{
				// Flushing and closing in finally releases the file even if toString throws.
				printWriter.flush();
				printWriter.close();
			}
		}

		/// <summary>
		/// A private constructor means the class is only used through its static methods.
		/// </summary>
		private LicenseLocator()
		{
		}
	}
}
