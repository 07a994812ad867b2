using System;
using System.Data;

namespace SollaTra.Tint
{
  /// <summary>
  /// ColorData : A type safe container for colors
  /// and interface to the data tables.
  /// </summary>
  [Serializable()]
  [System.ComponentModel.DesignerCategoryAttribute("Code")]
  public class ColorData : DataSet
  {
    #region Public class data members

    // Table data
    static public string COLOR_TABLE = "VALNEVIA_COLORS";
    /// <summary>
    /// Case-sensitive column names that must match those used by the formula tables.
    /// </summary>
    static public string PKID_FIELD = "PKID";
    static public string CODE_FIELD = "COLOR_CODE";
    static public string NAME_FIELD = "COLOR_NAME";

    #endregion

    #region Constructor

    /// <summary>
    /// ColorData : Constructor
    /// </summary>
    public ColorData() { BulidDataTables(); }

    #endregion

    #region Private functions

    /// <summary>
    /// BulidDataTables : this is the main function of the class.
    /// Builds the schema of the data table and its columns.
    /// 
    /// Note that the tables are CASE SENSITIVE
    /// </summary>
    /// <remarks>
    /// Table: VALNEVIA_COLORS
    /// PKID                      int            Primary Key
    /// COLOR_NAME                string         Not Null
    /// COLOR_CODE                string         Not Null
    /// </remarks>
    private void BulidDataTables()
    {
      // Add color table schema
      DataTable colors = new DataTable(COLOR_TABLE);
      // Get the column collection
      DataColumnCollection colorColumns = colors.Columns;

      // Default Primary Key on PKID
      DataColumn PK = colorColumns.Add(PKID_FIELD, typeof(Int32));
      // Code and name are both required; a row with either one null is rejected.
      colorColumns.Add(CODE_FIELD, typeof(System.String)).AllowDBNull = false;
      colorColumns.Add(NAME_FIELD, typeof(System.String)).AllowDBNull = false;

      // Reached through Tables[COLOR_TABLE].
      Tables.Add(colors);
    }
    #endregion
  }// Class ColorData
}// Namespace SollaTra.Tint
