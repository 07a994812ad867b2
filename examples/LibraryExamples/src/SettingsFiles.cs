using System;
using System.Data;
using System.IO;

using SollaTra.Systems.Configuration;

namespace LibraryExamples
{
	/// <summary>
	/// 016: the settings that no program here opens (Config\Network.xml, Config\UDiskConfig.xml,
	/// Config\User.xml in the product): each read, changed, saved and read again, on files the
	/// example writes into a temporary folder.
	/// </summary>
	static class SettingsFiles
	{
		public static void Run()
		{
			string dir = Path.Combine(Path.GetTempPath(), "LibraryExamples");
			Directory.CreateDirectory(dir);

			string file = Write(dir, "Network.xml", "<Config><Network><General><NetDialog>1</NetDialog></General><Auth/>"
				+ "<Params><Interval>30</Interval></Params><Proxy><Use>1</Use><Host>proxy.local</Host><Port>8080</Port></Proxy>"
				+ "<Update><Software/><Formula/></Update><Upload><Base/><Email/><Ftp/></Upload></Network></Config>");
			NetworkConfig network = new NetworkConfig(file);
			Console.WriteLine("Network: proxy {0}:{1}, listen every {2} s", network.Network_Proxy_Host, network.Network_Proxy_Port, network.Network_Params_Interval);
			network.Network_Proxy_Port = 3128;
			network.Network_Upload_Ftp_Server = "ftp.shop.local";
			network.XmlSave();
			network = new NetworkConfig(file);
			Console.WriteLine("  saved:  proxy {0}:{1}, upload ftp {2}", network.Network_Proxy_Host, network.Network_Proxy_Port, network.Network_Upload_Ftp_Server);

			file = Write(dir, "UDiskConfig.xml", "<UDisk><General><ShowCheck>1</ShowCheck></General></UDisk>");
			UDiskConfig udisk = new UDiskConfig(file);
			udisk.GetGeneralConfig();
			Console.WriteLine("UDisk: ShowCheck {0}", udisk.General_ShowCheck);
			udisk.General_ShowCheck = 0;
			udisk.XmlSave();
			udisk = new UDiskConfig(file);
			udisk.GetGeneralConfig();
			Console.WriteLine("  saved:  ShowCheck {0}", udisk.General_ShowCheck);

			file = Write(dir, "User.xml", "<UserConfig><Users><User><ID>1</ID><Name>admin</Name><Group>Manager</Group></User></Users></UserConfig>");
			UserManageConfig users = new UserManageConfig(file);
			DataTable table = users.GetDataTable();
			Console.WriteLine("Users: {0} user(s), first {1} ({2})", table.Rows.Count, table.Rows[0]["Name"], table.Rows[0]["Group"]);
			table.Rows.Add("2", "operator", "Tinting");
			users.UpdateXml(table);
			foreach(DataRow row in new UserManageConfig(file).GetDataTable().Rows)
				Console.WriteLine("  saved:  {0} {1} ({2})", row["ID"], row["Name"], row["Group"]);
			Console.WriteLine("files in " + dir);
		}

		static string Write(string dir, string name, string xml)
		{
			string file = Path.Combine(dir, name);
			File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + xml);
			return file;
		}
	}
}
