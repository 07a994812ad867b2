using System;
using System.IO;
using System.Threading;
using System.Xml;

using SollaTra.Drivers;
using SollaTra.Systems.Configuration;
using SollaTra.Systems.PublicManager;

namespace LibraryExamples
{
	/// <summary>
	/// 009: the calibration profile editor and a channel's profile choice on the demo machine, on
	/// a copy of its driver file in a temporary folder; the profiles and channel 1's profile are
	/// read back from the file after each.
	/// </summary>
	static class CalibrationProfiles
	{
		public static void Run()
		{
			string file = CopyOfDemo();
			DispenserDriver driver = new DispenserDriver();
			driver.LocaleID = ConfigurationMain.LanguageID;
			ManualResetEvent done = new ManualResetEvent(false);
			driver.InitDone += delegate(object sender, DoneEventArgs e) { Console.WriteLine("init: " + e.ResultCode + " " + e.ErrorText); done.Set(); };
			driver.ShutdownDone += delegate(object sender, DoneEventArgs e) { done.Set(); };
			driver.StartInit(file);
			done.WaitOne();

			ChannelContorls channels = new ChannelContorls(file);
			channels.InitChannels();
			Calibrator calibrator = new Calibrator();
			calibrator.Calibratorfile = file;
			calibrator.channelsReturn = channels;
			calibrator.Driver = driver;
			calibrator.Init();
			Show(file, "driver file " + file);
			calibrator.ShowCalibrationEditor(2);
			Show(file, "after the profile editor");
			calibrator.GetChannelById("1").SelectCalibrationProfile();
			Show(file, "after the profile choice of channel 1");

			done.Reset();
			driver.StartShutdown();
			done.WaitOne(10000);
		}

		/// <summary>
		/// The demo machine's files (Dispenser\Demo) copied to a temporary folder; the copy's
		/// driver file, named with a backslash as the driver files are.
		/// </summary>
		public static string CopyOfDemo()
		{
			string dir = Path.Combine(Path.Combine(Path.GetTempPath(), "LibraryExamples"), "Demo");
			Directory.CreateDirectory(dir);
			foreach(string name in new string[] { "Demo.CCA", "Demo.Lev" })
				File.Copy(ConfigurationMain.DispenserPath + "\\Demo\\" + name, Path.Combine(dir, name), true);
			return dir + "\\Demo.CCA";
		}

		static void Show(string file, string what)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			Console.WriteLine(what + ":");
			foreach(XmlNode profile in doc.SelectNodes(DriverFile.CalibratorFileBoot + "/Profile"))
			{
				Console.Write("  profile {0} ({1}, {2}):", profile.Attributes["Name"].Value, profile.Attributes["PumpType"].Value, profile.Attributes["Unit"].Value);
				foreach(XmlNode point in profile.SelectNodes("Point"))
					Console.Write(" " + point.InnerText);
				Console.WriteLine();
			}
			Console.WriteLine("  channel 1 profile: " + doc.SelectSingleNode("DriverInfo/Channel1/CalibrationProfile").InnerText);
		}
	}
}
