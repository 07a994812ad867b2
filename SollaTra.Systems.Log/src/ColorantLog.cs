using System;
using System.Collections.Generic;
using SollaTra.Systems.PublicManager;
using System.IO;
using System.Data;
using SollaTra.Language;


namespace SollaTra.Systems.Log
{
    /// <summary>
    /// Keeps one record per colorant code with the time it was last dispensed.
    /// </summary>
    public class ColorantLog
    {
        public ColorantLog()
        {

        }

        /// <summary>
        /// File of the colorant-use log (one row per dispensed colorant), e.g.
        /// &lt;root&gt;\Log\ColorantLog.xml; used by AddColorantLog and GetDataTable.
        /// </summary>
        private string useLogFile;

        public ColorantLog(string fileName)
        {
            useLogFile = fileName;
        }

        /// <summary>
        /// Appends one row to the use log: today's date as yyyy-MM-dd, the colorant code and the
        /// dispensed volume. The file and its folder are created on first use.
        /// </summary>
        public void AddColorantLog(string componentCode, double volume)
        {
            DataTable table = GetDataTable();
            if (table == null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(useLogFile));
                table = NewUseTable();
            }
            table.Rows.Add(DateTime.Now.ToString("yyyy-MM-dd"), componentCode, volume);
            table.WriteXml(useLogFile, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// The use log with the columns date (yyyy-MM-dd text), code and volume; null while the
        /// file does not exist.
        /// </summary>
        public DataTable GetDataTable()
        {
            if (!File.Exists(useLogFile))
            {
                return null;
            }
            DataTable table = NewUseTable();
            table.ReadXml(useLogFile);
            return table;
        }

        private static DataTable NewUseTable()
        {
            DataTable table = new DataTable("ColorantUse");
            table.Columns.Add("date", typeof(String));
            table.Columns.Add("code", typeof(String));
            table.Columns.Add("volume", typeof(Double));
            return table;
        }

        /// <summary>
        /// codes and names are paired by index; names must have at least as many items as codes. A
        /// repeated code throws a constraint exception because the code is the primary key.
        /// </summary>
        public void WriteColorant(List<String> codes, List<String> names)
        {
            string currentDateTime = LanguageConvert.ConvertDateStrToConfigStr(DateTime.Now);
            string fileName = ConfigurationMain.ConfigSetPath + "\\ColorantDispensed.log";
            ColorantLogData colorantLogDataHistory = new ColorantLogData();

            if (File.Exists(fileName) == false)
            {
                // A new file is left empty and is not read, since ReadXml would fail on an empty
                // file.
                FileStream file = new FileStream(fileName, FileMode.Create);
                file.Close();
                file.Dispose();
            }
            else
            {
                // Without IgnoreSchema on write the file holds no schema, so reading into
                // ColorantLogData gives the typed columns and key from the constructor.
                colorantLogDataHistory.ReadXml(fileName);
            }
            ColorantLogData colorantLogData = new ColorantLogData();
            DataTable colorantTable = colorantLogData.Tables[ColorantLogData.COLORANT_TABLE];

            for (int i = 0; i < codes.Count; ++i)
            {
                DataRow row = colorantTable.NewRow();

                row[ColorantLogData.CODE_FIELD] = codes[i];
                row[ColorantLogData.NAME_FIELD] = names[i];
                row[ColorantLogData.LASTDISPENSED_FIELD] = currentDateTime;
                colorantTable.Rows.Add(row);
            }           
            // AcceptChanges before Merge so the merged rows are unchanged rows; Merge with
            // preserveChanges false overwrites history rows with the same code, updating their
            // time.
            colorantLogData.AcceptChanges();
            colorantLogDataHistory.Merge(colorantLogData, false);

            // Rewrites the whole file with history plus this dispense; all rows share one
            // timestamp.
            colorantLogDataHistory.WriteXml(fileName, XmlWriteMode.IgnoreSchema);
        }

        
    }
}
