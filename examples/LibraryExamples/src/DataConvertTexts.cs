using System;
using System.IO;
using System.Windows.Forms;

using SollaTra.DataConvert.Language;

namespace LibraryExamples
{
	/// <summary>
	/// 007: the texts of the data convert tool's can screen (FrmCan), first in the default
	/// language, then from a German Periphery.de-DE.xml that the example writes into the screens'
	/// language folder (&lt;exe folder&gt;\Language) and removes again.
	/// </summary>
	static class DataConvertTexts
	{
		public static void Run()
		{
			FrmCanLanguage texts = FrmCanLanguage.Instance();
			Show("default language", texts);

			string file = Path.Combine(Path.Combine(Application.StartupPath, "Language"), "Periphery.de-DE.xml");
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, "<languages><all><item name=\"Forms\"><item name=\"FrmCan\">"
				+ "<item name=\"caption\">Gebinde hinzuf\u00fcgen</item><item name=\"btnAdd_Text\">Hinzuf\u00fcgen</item>"
				+ "<item name=\"btnCancel_Text\">Abbrechen</item><item name=\"lblCanNum_Text\">Gebindegr\u00f6\u00dfe</item>"
				+ "</item></item></all></languages>");
			texts.LanguageID = 1031;    // de-DE
			Show(file + " (keys it lacks keep their text)", texts);
			File.Delete(file);
		}

		static void Show(string from, FrmCanLanguage texts)
		{
			Console.WriteLine("FrmCan texts from " + from + ":");
			Console.WriteLine("  caption: {0} / {1}", texts.Caption, texts.Caption1);
			Console.WriteLine("  buttons: {0} | {1} | {2}", texts.BtnAdd_Text, texts.BtnUpdate_Text, texts.BtnCancel_Text);
			Console.WriteLine("  labels:  {0} | {1}", texts.LblCanNum_Text, texts.LblCanUnit_Text);
		}
	}
}
