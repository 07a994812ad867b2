using System;
using System.Data;

using SollaTra.Systems.PublicManager;
using SollaTra.Tint;

namespace LibraryExamples
{
	/// <summary>
	/// 019: the SQL console (SQLAdvancedManageBusiness on the FireBird connection of
	/// Config\Database.xml, the embedded standard database) and the machine identifiers.
	/// </summary>
	static class PublicManagerCalls
	{
		public static void SqlConsole(string[] sqls)
		{
			// the database file is created from Data\SollatraSchema.sql at its first opening
			// through the tint access layer (020)
			new UnitBusiness(DataBaseType.Standard).GetUnits();

			if(sqls.Length == 0)
				sqls = new string[] { "select rdb$relation_name as table_name from rdb$relations where rdb$system_flag = 0 order by 1" };
			// one console for the statements in turn, as a user types them
			SQLAdvancedManageBusiness console = new SQLAdvancedManageBusiness();
			foreach(string sql in sqls)
			{
				console.OnDataResultChanged = delegate(ItemEventArgs e) { Console.WriteLine("executed: " + sql); };
				try
				{
					console.Sql = sql;
				}
				catch(SQLException e)
				{
					Console.WriteLine("SQLException " + e.Code + ": " + e.Message);
					continue;
				}
				if(!sql.TrimStart().ToUpper().StartsWith("SELECT"))
					continue;
				foreach(DataTable table in console.DataResult.Tables)
				{
					foreach(DataColumn column in table.Columns)
						Console.Write(column.ColumnName + "\t");
					Console.WriteLine();
					foreach(DataRow row in table.Rows)
						Console.WriteLine(string.Join("\t", Array.ConvertAll(row.ItemArray, v => v.ToString().Trim())));
				}
			}
		}

		public static void MachineIds()
		{
			Show("CPU", ConfigurationMain.GetCPUID());
			Show("hard disk", ConfigurationMain.GetHardDiskID());
			Show("base board", ConfigurationMain.GetBaseBoardID());
			Show("MAC address", ConfigurationMain.GetMacAddress());
		}

		static void Show(string what, string id)
		{
			// the identifiers come from WMI (Win32_Processor ...), which Mono does not have
			Console.WriteLine("{0,-12} {1}{2}", what + ":", id, id == "Sollatra" ? "   (the fallback: no WMI on Mono)" : "");
		}
	}
}
