using System;
using System.Data;

namespace SollaTra.Tint
{
  /// <summary>
  /// SystemData : A type safe container for tintomat system
  /// and interface to the data tables.
  /// </summary>
  [Serializable()]
  [System.ComponentModel.DesignerCategoryAttribute("Code")]
  public class SystemData : DataSet
  {
    #region Public class data members

    // Systems Table data
    static public string SYSTEM_TABLE = "VALNEVIA_SYSTEMS";
    /// <summary>
    /// Column names are matched case sensitively, so these strings must agree exactly with the
    /// names used when rows are read or written.
    /// </summary>
    static public string PKID_FIELD = "PKID";
    static public string CODE_FIELD = "SYSTEM_CODE";
    static public string NAME_FIELD = "SYSTEM_NAME";

    #endregion

    #region Constructor

    /// <summary>
    /// SystemData : Constructor
    /// </summary>
    public SystemData() { BulidDataTables(); }

    #endregion

    #region Private functions

    /// <summary>
    /// BulidDataTables : this is the main function of the class.
    /// Builds the schema of the data table and its columns.
    /// 
    /// Note that the tables are CASE SENSITIVE
    /// </summary>
    /// <remarks>
    /// Table: VALNEVIA_SYSTEMS
    /// PKID                      int            Primary Key
    /// SYSTEM_NAME               string         Not Null
    /// SYSTEM_CODE               string         Not Null
    /// </remarks>
    private void BulidDataTables()
    {
      // Add system table schema
      DataTable systems = new DataTable(SYSTEM_TABLE);
      // Get the column collection
      DataColumnCollection SystemsCollection = systems.Columns;

      // Default Primary Key on PKID
      DataColumn PK = SystemsCollection.Add(PKID_FIELD, typeof(Int32));
      // Both columns are non-nullable, so a row added without a name or code raises an exception
      // instead of being stored empty.
      SystemsCollection.Add(NAME_FIELD, typeof(System.String)).AllowDBNull = false;
      SystemsCollection.Add(CODE_FIELD, typeof(System.String)).AllowDBNull = false;

      // Added under SYSTEM_TABLE, so callers reach it through Tables[SYSTEM_TABLE].
      Tables.Add(systems);
    }
    #endregion
  }// Class SystemData
}// Namespace SollaTra.Tint
