// Stand-in for the maker's library JalmeTro.Util (not available here): Str.
using System;

namespace JalmeTro.Util
{
	/// <summary>
	/// String helpers.
	/// </summary>
	public class Str
	{
		/// <summary>Returns null for a null or empty string, otherwise the string itself.</summary>
		public static string ConvertEmptyToNull(string s)
		{
			return (s == null || s.Length == 0) ? null : s;
		}
	}
}
