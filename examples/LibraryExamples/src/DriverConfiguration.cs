using System;
using System.Threading;
using System.Xml;

using SollaTra.Systems.Configuration;
using SollaTra.Systems.PublicManager;
using SollaTra.SysJob;

namespace LibraryExamples
{
	/// <summary>
	/// 015: the driver configuration (009's editor of the driver file's Dispenser section) opened
	/// through the job engine on the demo machine, on a copy of its driver file in a temporary
	/// folder; the section is read back from the file afterwards.
	/// </summary>
	static class DriverConfiguration
	{
		public static void Run()
		{
			string file = CalibrationProfiles.CopyOfDemo();
			SysJobDispatch job = new SysJobDispatch(ConfigurationMain.LanguageID);
			ManualResetEvent done = new ManualResetEvent(false);
			job.OnInitializeDoneEvent += delegate(object sender, BaseEventArgs e) { Console.WriteLine("init: " + e.ResultCode + " " + e.ErrorText); done.Set(); };
			job.OnShutDownDoneEvent += delegate(object sender, BaseEventArgs e) { done.Set(); };
			job.InitializeIDSM(file);
			done.WaitOne();
			Show(file, "driver file " + file);

			job.IDDConfigUserLevel = 2;     // driver configuration
			job.ShowDispenserConfig();
			Show(file, "after the driver configuration");

			done.Reset();
			job.ShutdownIDSM();
			done.WaitOne(10000);
		}

		static void Show(string file, string what)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			Console.WriteLine(what + ":");
			foreach(XmlNode item in doc.SelectSingleNode(DriverFile.CCADispenser).ChildNodes)
				Console.Write(" " + item.Name + "=" + item.InnerText);
			Console.WriteLine();
		}
	}
}
