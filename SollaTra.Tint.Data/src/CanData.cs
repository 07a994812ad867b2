using System;
using System.Data;

namespace SollaTra.Tint
{
  /// <summary>
  /// CanData : A type safe container for cans
  /// and interface to the data tables.
  /// </summary>
  [Serializable()]
  [System.ComponentModel.DesignerCategoryAttribute("Code")]
  public class CanData : DataSet
  {
    #region Public class data members

    // Table data
    static public string CAN_TABLE = "VALNEVIA_CANS";
    /// <summary>
    /// Case-sensitive column names that must match the can columns used elsewhere.
    /// </summary>
    static public string PKID_FIELD = "PKID";
    static public string NAME_FIELD = "CAN_NAME";
    static public string SIZE_FIELD = "CAN_SIZE";
    static public string UNIT_ID_FIELD = "UNIT_ID";
    static public string UNIT_NAME_FIELD = "UNIT_NAME";

    #endregion

    #region Constructor

    /// <summary>
    /// CanData : Constructor
    /// </summary>
    public CanData() { BulidDataTables(); }
    #endregion

    #region Private functions

    /// <summary>
    /// BulidDataTables : this is the main function of the class.
    /// Builds the schema of the data table and its columns.
    /// 
    /// Note that the tables are CASE SENSITIVE
    /// </summary>
    /// <remarks>
    /// Table: VALNEVIA_CANS
    /// PKID                      int            Primary Key
    /// CAN_NAME                  string         
    /// CAN_SIZE                  double         
    /// UNIT_ID                   int            
    /// UNIT_NAME                 string
    /// </remarks>
    private void BulidDataTables()
    {
      // Add can table schema
      DataTable tableCans = new DataTable(CAN_TABLE);

      // Get the column collection
      DataColumnCollection ColCans = tableCans.Columns;

      // Default Primary Key on PKID
      DataColumn PK = ColCans.Add(PKID_FIELD, typeof(System.Int32));
      // None of these columns is required, so a can row may lack a size or a unit.
      ColCans.Add(NAME_FIELD, typeof(System.String));
      ColCans.Add(UNIT_ID_FIELD, typeof(System.Int32));
      // The size is a double and has no default, so it stays null unless it is set.
      ColCans.Add(SIZE_FIELD, typeof(System.Double));
      ColCans.Add(UNIT_NAME_FIELD, typeof(System.String));

      // Add to new table to container
      Tables.Add(tableCans);
    }
    #endregion
  }// Class CanData
}// Namespace SollaTra.Tint
