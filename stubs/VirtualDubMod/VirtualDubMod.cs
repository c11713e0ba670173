// Stand-in for VirtualDubMod.exe, the Windows video editor that these machines lack. It runs a
// job script given as /s<job file> (with /x): it opens the script's first VirtualDub.Open
// source and writes the AviSynth text of that source to the VirtualDub.SaveAVI file, where
// VirtualDub would write the rendered video.
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Stubs
{
	static class VirtualDubMod
	{
		static int Main(string[] args)
		{
			string jobFile = null;
			foreach (string arg in args)
			{
				if (arg.StartsWith("/s"))
					jobFile = arg.Substring(2);
			}

			if (jobFile == null || !File.Exists(jobFile))
				return 1;

			string job = File.ReadAllText(jobFile);
			string source = GetPath(job, "Open");
			string output = GetPath(job, "SaveAVI");

			if (source == null || output == null || !File.Exists(source))
				return 1;

			File.WriteAllText(output, File.ReadAllText(source));
			return 0;
		}

		/// <summary>
		/// Returns the first string argument of VirtualDub.method("..."), with the script's
		/// doubled backslashes undone, or null.
		/// </summary>
		static string GetPath(string job, string method)
		{
			Match match = Regex.Match(job, @"VirtualDub\." + method + @"\(""((?:[^""\\]|\\.)*)""");
			return match.Success ? match.Groups[1].Value.Replace(@"\\", @"\") : null;
		}
	}
}
