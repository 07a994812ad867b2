using System;
using System.Data;

namespace SollaTra.Tint
{
  /// <summary>
  /// UnitData : A type safe container for units
  /// and interface to the data tables.
  /// </summary>
  [Serializable()]
  [System.ComponentModel.DesignerCategoryAttribute("Code")]
  public class UnitData : DataSet
  {
    #region Public class data members

    // Units Table data
    static public string UNIT_TABLE = "VALNEVIA_UNITS";
    /// <summary>
    /// These names are looked up case sensitively in the table, so they must match the spelling
    /// used wherever rows are filled.
    /// </summary>
    static public string PKID_FIELD = "PKID";
    static public string NAME_FIELD = "UNIT_NAME";
    static public string PRECISION_FIELD = "UNIT_PRECISION";
    static public string RATIO_FIELD = "UNIT_RATIO";
    static public string TYPE_FIELD = "UNIT_TYPE";

    #endregion

    #region Constructor

    /// <summary>
    /// UnitData : Constructor
    /// </summary>
    public UnitData() { BulidDataTables(); }

    #endregion

    #region Private functions

    /// <summary>
    /// BulidDataTables : this is the main function of the class.
    /// Builds the schema of the data table and its columns.
    /// 
    /// Note that the tables are CASE SENSITIVE
    /// </summary>
    /// <remarks>
    /// Table: VALNEVIA_UNITS
    /// PKID                      int            Primary Key
    /// UNIT_NAME                 string         Not Null
    /// UNIT_PRECISION            int            Not Null, default=3
    /// UNIT_RATIO                double         
    /// UNIT_TYPE                 int            Not Null
    /// </remarks>
    private void BulidDataTables()
    {
      // Add unit table schema
      DataTable units = new DataTable(UNIT_TABLE);
      // Get the column collection
      DataColumnCollection UnitsCollection = units.Columns;

      // Default Primary Key on PKID
      DataColumn PK = UnitsCollection.Add(PKID_FIELD, typeof(Int32));
      // The name column allows nulls here, even though the remarks above list it as Not Null.
      UnitsCollection.Add(NAME_FIELD, typeof(System.String));
      // A new row that never sets the precision gets 3, so a unit read without this field still
      // has a usable precision.
      UnitsCollection.Add(PRECISION_FIELD, typeof(System.Int32)).DefaultValue = 3;
      UnitsCollection.Add(RATIO_FIELD, typeof(System.Double));
      // Only the type column is non-nullable, so every unit row must be given a type before it is
      // added.
      UnitsCollection.Add(TYPE_FIELD, typeof(System.Int32)).AllowDBNull = false;

      Tables.Add(units);
    }
    #endregion
  }// Class UnitData
}// Namespace SollaTra.Tint
