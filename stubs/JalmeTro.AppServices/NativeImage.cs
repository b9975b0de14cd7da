// Stand-in for the maker's library JalmeTro.AppServices (not available here): NativeImage.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace JalmeTro.AppServices
{
	/// <summary>
	/// Compiles the program ahead of time with the runtime's native-image tool (ngen), or removes
	/// that image; run by the installer through the program's -optimize and -pessimize switches.
	/// </summary>
	public class NativeImage
	{
		/// <summary>Installs a native image of the program.</summary>
		public static void Generate()
		{
			Run("install");
		}

		/// <summary>Removes the program's native image.</summary>
		public static void Delete()
		{
			Run("uninstall");
		}

		private static void Run(string action)
		{
			string tool = Path.Combine(RuntimeEnvironment.GetRuntimeDirectory(), "ngen.exe");
			string exe = Assembly.GetEntryAssembly().Location;
			if (!File.Exists(tool))
			{
				Console.Error.WriteLine("This runtime has no native-image tool; " + Path.GetFileName(exe) + " runs as it is.");
				return;
			}
			ProcessStartInfo info = new ProcessStartInfo(tool, action + " \"" + exe + "\"");
			info.UseShellExecute = false;
			info.CreateNoWindow = true;
			using (Process ngen = Process.Start(info))
			{
				ngen.WaitForExit();
			}
		}
	}
}
