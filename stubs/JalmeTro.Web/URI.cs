// Stand-in for the maker's library JalmeTro.Web (not available here): URI.
using System;
using System.Text.RegularExpressions;

namespace JalmeTro.Web
{
	/// <summary>
	/// Splitting and escaping of URIs.
	/// </summary>
	public class URI
	{
		private static readonly Regex hierarchical = new Regex(
			@"^(?<scheme>[A-Za-z][A-Za-z0-9+.\-]*)://" +
			@"(?:(?<user>[^:@/?#\[\]]*)(?::(?<password>[^@/?#]*))?@)?" +
			@"(?<host>\[[0-9A-Fa-f:.]+\]|[^:@/?#\[\]\s]+)" +
			@"(?::(?<port>[0-9]*))?" +
			@"(?<path>/[^?#\s]*)?" +
			@"(?:\?(?<query>[^#\s]*))?" +
			@"(?:#(?<fragment>\S*))?$", RegexOptions.ExplicitCapture);

		/// <summary>
		/// Splits a hierarchical URI "scheme://user:password@host:port/path?query#fragment" into
		/// its parts. Parts that are absent come back null.
		/// </summary>
		/// <returns>False (and every part null) when the string is not such a URI.</returns>
		public static bool SplitHierarchical(string uri, out string scheme, out string user, out string password, out string host, out string port, out string path, out string query, out string fragment)
		{
			Match m = hierarchical.Match(uri == null ? "" : uri);
			scheme = Part(m, "scheme");
			user = Part(m, "user");
			password = Part(m, "password");
			host = Part(m, "host");
			port = Part(m, "port");
			path = Part(m, "path");
			query = Part(m, "query");
			fragment = Part(m, "fragment");
			return m.Success;
		}

		private static string Part(Match m, string name)
		{
			Group g = m.Groups[name];
			return (m.Success && g.Success) ? g.Value : null;
		}

		/// <summary>Escapes a string for use as one segment of a URI's path or query.</summary>
		public static string Escape(string s)
		{
			return Uri.EscapeDataString(s);
		}
	}
}
