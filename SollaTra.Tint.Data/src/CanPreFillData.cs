using System;
using System.Data;

namespace SollaTra.Tint
{
  /// <summary>
  /// CanPreFillData : A type safe container for can prefills
  /// and interface to the data tables.
  /// </summary>
  [Serializable()]
  [System.ComponentModel.DesignerCategoryAttribute("Code")]
  public class CanPreFillData : DataSet
  {
    #region Public class data members

    // Can prefill Table data
    static public string CAN_PREFILL_TABLE = "VALNEVIA_CAN_PREFILL";
    /// <summary>
    /// These names are case sensitive and must match the column names used by whatever fills the
    /// table.
    /// </summary>
    static public string PKID_FIELD = "PKID";
    static public string PRICE_FIELD = "CANPREFILL_PRICE";
    static public string PERCENT_FIELD = "CANPREFILL_PERCENT";
    static public string SURCHARGE_FIELD = "CANPREFILL_SURCHARGE";
    static public string BARCODE_FIELD = "CANPREFILL_BARCODE";
    static public string COMPONENT_ID_FIELD = "COMPONENT_ID";
    static public string COMPONENT_CODE_FIELD = "COMPONENT_CODE";
    static public string COMPONENT_NAME_FIELD = "COMPONENT_NAME";
    static public string CAN_ID_FIELD = "CAN_ID";
    static public string CAN_NAME_FIELD = "CAN_NAME";

    #endregion

    #region Constructor

    /// <summary>
    /// CanPreFillData : Constructor
    /// </summary>
    public CanPreFillData() { BulidDataTables(); }

    #endregion

    #region Private functions

    /// <summary>
    /// BulidDataTables : this is the main function of the class.
    /// Builds the schema of the data table and its columns.
    /// 
    /// Note that the tables are CASE SENSITIVE
    /// </summary>
    /// <remarks>
    /// Table: VALNEVIA_CAN_PREFILL
    /// PKID                      int            Primary Key
    /// CANPREFILL_PRICE          double         
    /// CANPREFILL_SURCHARGE      double         
    /// CANPREFILL_PERCENT        double         default 0
    /// CANPREFILL_BARCODE        string         
    /// COMPONENT_ID              int            
    /// CAN_ID                    double         
    /// CAN_NAME                  string         
    /// </remarks>
    private void BulidDataTables()
    {
      //Do not use constraint(for autoincrement).
      //It leads to an foreign key cosntraint failure when primary key is specified in insert table

      // Add can prefill table schema
      DataTable tabCanPreFill = new DataTable(CAN_PREFILL_TABLE);
      // Get the column collection
      DataColumnCollection ColCanPreFill = tabCanPreFill.Columns;
      // Only some of these column references are read later; the rest only keep the columns that
      // Add returned.
      DataColumn _PKID;
      DataColumn _Price;
      DataColumn _Percent;
      DataColumn _Surcharge;
      DataColumn _Barcode;
      DataColumn _Component;
      DataColumn _Can;
             
      // PKID is left without a key, AutoIncrement or null rule, so rows may arrive with their own
      // PKID values as the comment above requires.
      _PKID = ColCanPreFill.Add(PKID_FIELD, typeof(System.Int32));
      _Surcharge = ColCanPreFill.Add(SURCHARGE_FIELD, typeof(System.Double));
      _Price = ColCanPreFill.Add(PRICE_FIELD, typeof(System.Double));
      // New rows start with a percent of 0 rather than null.
      _Percent = ColCanPreFill.Add(PERCENT_FIELD, typeof(System.Double));
      _Percent.DefaultValue = 0;

      _Barcode = ColCanPreFill.Add(BARCODE_FIELD, typeof(System.String));
      _Component = ColCanPreFill.Add(COMPONENT_ID_FIELD, typeof(System.Int32));
      // CAN_ID is a double here, not an int, so compare it as a double when matching it against
      // can keys.
      _Can = ColCanPreFill.Add(CAN_ID_FIELD, typeof(System.Double));
      ColCanPreFill.Add(CAN_NAME_FIELD, typeof(System.String));

      // Add to new table to container
      Tables.Add(tabCanPreFill);
    }
    #endregion
  }// Class CanPreFillData
}// Namespace SollaTra.Tint
