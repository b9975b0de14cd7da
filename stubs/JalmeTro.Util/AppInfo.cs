// Stand-in for the maker's library JalmeTro.Util (not available here): AppInfo.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace JalmeTro.Util
{
	/// <summary>
	/// Facts about the running program, read from the version of its entry assembly.
	/// </summary>
	public class AppInfo
	{
		/// <summary>The program's version as "major.minor", e.g. "3.0".</summary>
		public static string Version
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				Version v = Program(Assembly.GetCallingAssembly());
				return v.Major + "." + v.Minor;
			}
		}

		/// <summary>The build number of the program's version.</summary>
		public static string BuildNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Program(Assembly.GetCallingAssembly()).Build.ToString();
			}
		}

		/// <summary>
		/// The version of the entry assembly; where the program is hosted by another process
		/// (which has no managed entry point of its own), that of the assembly asking.
		/// </summary>
		private static Version Program(Assembly caller)
		{
			Assembly entry = Assembly.GetEntryAssembly();
			return (entry != null ? entry : caller).GetName().Version;
		}
	}
}
