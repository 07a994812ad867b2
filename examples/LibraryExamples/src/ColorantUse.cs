using System;
using System.Collections.Generic;
using System.IO;

using SollaTra.Systems.Log;
using SollaTra.Systems.PublicManager;

namespace LibraryExamples
{
	/// <summary>
	/// 018: the colorants of two dispenses merged into the colorant log
	/// (Config\ColorantDispensed.log): one row per colorant code with its last dispense time. The
	/// example removes the log again when it made it.
	/// </summary>
	static class ColorantUse
	{
		public static void Run()
		{
			string file = ConfigurationMain.ConfigSetPath + "\\ColorantDispensed.log";
			bool existed = File.Exists(file);
			ColorantLog log = new ColorantLog();
			log.WriteColorant(new List<string> { "KX", "RO" }, new List<string> { "Black", "Red" });
			log.WriteColorant(new List<string> { "RO", "YE" }, new List<string> { "Red oxide", "Yellow" });
			Console.WriteLine(file + ":");
			Console.WriteLine(File.ReadAllText(file));
			if(!existed)
				File.Delete(file);
		}
	}
}
