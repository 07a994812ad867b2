using System;
using System.Data;

using SollaTra.ImportColorant;

namespace LibraryExamples
{
	/// <summary>
	/// 011: colorants imported into the standard database. ImportColornt is written for SQL
	/// Server only (fixed connection "Data Source=.;Initial Catalog=SollatraStandard;uid=sa",
	/// T-SQL, SqlException numbers), so here the example shows the table and the call; with the
	/// argument "sqlserver" it makes the call (needs that SQL Server).
	/// </summary>
	static class ImportColorantCall
	{
		public static void Run(bool onSqlServer)
		{
			// the columns the import reads (as 005 reads them from the colorant sheet)
			DataTable colorants = new DataTable("Colorants");
			colorants.Columns.Add("ColorantCode");
			colorants.Columns.Add("ColorantName");
			colorants.Columns.Add("Density", typeof(double));
			colorants.Columns.Add("RGB");
			colorants.Rows.Add("KX", "Black", 1.35, "0");
			colorants.Rows.Add("RO", "Red oxide", 1.9, "3355596");
			colorants.Rows.Add("YE", "Yellow", 1.2, "");

			foreach(DataRow row in colorants.Rows)
				Console.WriteLine("  {0,-4} {1,-10} {2,5} {3}", row[0], row[1], row[2], row[3]);
			Console.WriteLine("new ImportColornt().ImportColorants(colorants, false)   // true empties the formula tables first");
			if(onSqlServer)
			{
				new ImportColornt().ImportColorants(colorants, false);
				Console.WriteLine("imported into SollatraStandard.Components");
			}
			else
				Console.WriteLine("not called: it needs SQL Server (Data Source=., catalog SollatraStandard, user sa);"
					+ " start with the argument \"sqlserver\" where that server runs");
		}
	}
}
