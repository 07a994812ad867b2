using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

using langmngr;
using SollaTra.Systems.Configuration;
using SollaTra.Systems.PublicManager;

namespace LibraryExamples
{
	/// <summary>
	/// 006: the language choice of a project (its code in Config\ProjectLanguageConfig.xml, its
	/// files in Language\), then Langmngr's rename and delete calls on a copy of the project's
	/// files in a temporary folder. A project with only its native file gets a German and a French
	/// file for the choice (as the translation tool's New makes them), removed again at the end.
	/// </summary>
	static class LanguageChoice
	{
		static readonly string dir = Path.Combine(Path.Combine(Path.GetTempPath(), "LibraryExamples"), "Language");

		public static void Run(int code)
		{
			string languages = ConfigurationMain.AppStartPath + "\\Language";
			string project = new ProjectLanguage(ConfigurationMain.ConfigSetPath + "\\ProjectLanguageConfig.xml").GetProjectNameByCode(code);
			if(project == "")
			{
				Console.WriteLine("project {0}: no such project in Config\\ProjectLanguageConfig.xml", code);
				return;
			}
			Langmngr m = new Langmngr();
			m.AppPath = languages;
			m.ProjectName = project;
			List<string> made = new List<string>();
			if(m.ProjectLanguages().Count == 0)
				foreach(int locale in new int[] { 1031, 1036 })
				{
					m.CreateNewLanguage(locale);
					made.Add(languages + "\\" + project + "." + new CultureInfo(locale).Name + ".xml");
				}

			LanguageSelect select = new LanguageSelect(code);
			select.LanguageSelectShow();
			Console.WriteLine("project {0} ({1}): chosen language id {2}", code, project, select.LanguageSelectID);

			// Each run works on a fresh copy: files left from an earlier run would take the calls too.
			if(Directory.Exists(dir))
				Directory.Delete(dir, true);
			Directory.CreateDirectory(dir);
			foreach(string file in Directory.GetFiles(languages, project + ".*.xml"))
				File.Copy(file, Path.Combine(dir, Path.GetFileName(file)), true);
			made.ForEach(File.Delete);
			m.AppPath = dir;
			m.AddUnit("Messages");
			m.AddConst("Messages", "saved", "Saved");
			m.AddConst("Messages", "failed", "Failed");
			Show(m, "copy in " + dir + " with a unit added");
			Show(m, "EditForm", m.EditForm(project, "Main"));
			Show(m, "EditProp", m.EditProp("Main", "groupbox1_text", "canisters_text", "Canisters"));
			Show(m, "DelProp", m.DelProp("Main", "groupbox2_text"));
			Show(m, "EditUnit", m.EditUnit("Messages", "Notes"));
			Show(m, "EditConst", m.EditConst("Notes", "saved", "done", "Done"));
			Show(m, "DelConst", m.DelConst("Notes", "failed"));
			Show(m, "DelUnit", m.DelUnit("Notes"));
			Show(m, "DelForm", m.DelForm("Main"));
		}

		static void Show(Langmngr m, string call, bool result)
		{
			Show(m, call + ": " + result);
		}

		/// <summary>
		/// The entries of the project's native file: each form and unit with its first items.
		/// </summary>
		static void Show(Langmngr m, string what)
		{
			Console.WriteLine(what);
			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(dir, m.ProjectName + ".ntv.xml"));
			foreach(XmlNode entry in doc.SelectNodes("//all/*/*"))
			{
				XmlNode[] items = entry.ChildNodes.Cast<XmlNode>().ToArray();
				Console.WriteLine("  {0} {1}: {2}{3}", entry.Name, entry.Attributes["name"].Value,
					string.Join(", ", items.Take(3).Select(n => n.Attributes["name"].Value + "=" + n.InnerText)),
					items.Length > 3 ? ", ... (" + items.Length + ")" : "");
			}
		}
	}
}
