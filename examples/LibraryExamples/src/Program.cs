using System;
using System.Linq;
using System.Windows.Forms;

using SollaTra.Systems.Configuration;
using SollaTra.Systems.PublicManager;

namespace LibraryExamples
{
	/// <summary>
	/// One short example for each library whose jobs no program here starts; the first argument
	/// picks it. Started from app/Bin, so app/ is the runtime root (Config, Data, Language).
	/// </summary>
	static class Program
	{
		const string USAGE = "usage: mono app/Bin/LibraryExamples.exe datatexts | importcolorant [sqlserver] | settings | valnevia"
			+ " | colorantlog | sqlconsole [\"<sql>\" ...] | machineid | tint | tubs | languageselect [code] | calibprofile | driverconfig";

		[STAThread]
		static int Main(string[] args)
		{
			// as the programs here start: the language of Config\Application.xml
			ApplicationConfig appConfig = new ApplicationConfig(ConfigurationMain.ApplicationSetPath);
			appConfig.GetGeneralConfig();
			ConfigurationMain.LanguageID = appConfig.General_App_Language;

			switch(args.Length > 0 ? args[0] : "")
			{
				case "languageselect": LanguageChoice.Run(args.Length > 1 ? int.Parse(args[1]) : 1); break; // 006
				case "datatexts": DataConvertTexts.Run(); break;                                   // 007
				case "calibprofile": CalibrationProfiles.Run(); break;                             // 009
				case "importcolorant": ImportColorantCall.Run(args.Length > 1 && args[1] == "sqlserver"); break; // 011
				case "driverconfig": DriverConfiguration.Run(); break;                             // 015
				case "settings": SettingsFiles.Run(); break;                                       // 016
				case "valnevia": ValneviaColours.Run(); break;                                     // 017
				case "colorantlog": ColorantUse.Run(); break;                                      // 018
				case "sqlconsole": PublicManagerCalls.SqlConsole(args.Skip(1).ToArray()); break; // 019
				case "machineid": PublicManagerCalls.MachineIds(); break;                          // 019
				case "tint": TintBusiness.Run(); break;                                            // 020
				case "tubs":                                                                       // 021
					Application.EnableVisualStyles();
					Application.Run(new FrmTubLevels());
					break;
				default:
					Console.WriteLine(USAGE);
					return 1;
			}
			return 0;
		}
	}
}
