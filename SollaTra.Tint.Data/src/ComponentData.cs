using System;
using System.Data;

namespace SollaTra.Tint
{
  /// <summary>
  /// ComponentData : A type safe container for components
  /// and interface to the data tables.
  /// </summary>
  [Serializable()]
  [System.ComponentModel.DesignerCategoryAttribute("Code")]
  public class ComponentData : DataSet
  {
    #region Public class data members

    // ComponentS Table data
    static public string COMPONENT_TABLE = "VALNEVIA_COMPONENTS";
    /// <summary>
    /// Case-sensitive column names. Some names, such as COMPONENT_CODE, also appear in the element
    /// tables of the formula containers.
    /// </summary>
    static public string PKID_FIELD = "PKID";
    static public string CODE_FIELD = "COMPONENT_CODE";
    static public string NAME_FIELD = "COMPONENT_NAME";
    static public string DENSITY_FIELD = "COMPONENT_DENSITY";
    static public string PRIORITY_FIELD = "COMPONENT_PRIORITY";
    static public string PRICE_FIELD = "COMPONENT_PRICE";
    static public string SURCHARGE_FIELD = "COMPONENT_SURCHARGE";
    static public string RGB_FIELD = "COMPONENT_RGB";
    static public string KIND_FIELD = "COMPONENT_KIND";
    static public string NOTE_FIELD = "COMPONENT_NOTE";
    /// <summary>
    /// PRODUCT_ID, PRODUCT_NAME and COMPONENT_ID carry the data for custom colors.
    /// </summary>
    static public string PRODUCT_ID_FIELD = "PRODUCT_ID";     // for custom colors
    static public string PRODUCT_NAME_FIELD = "PRODUCT_NAME";  // for custom colors
    static public string COMPONENT_FIELD = "COMPONENT_ID";    // for custom colors
    // Added 7/21/2013 for laser-guided dispense
    static public string TOLERANCE_ABS_OVER_DISPENSE_FIELD = "TOLERANCE_ABS_OVER_DISPENSE";
    static public string TOLERANCE_ABS_UNDER_DISPENSE_FIELD = "TOLERANCE_ABS_UNDER_DISPENSE";
    static public string TOLERANCE_REL_OVER_DISPENSE_FIELD = "TOLERANCE_REL_OVER_DISPENSE";
    static public string TOLERANCE_REL_UNDER_DISPENSE_FIELD = "TOLERANCE_REL_UNDER_DISPENSE";
    static public string MINIMUM_DISPENSE_AMOUNT_WARNING_FIELD = "MINIMUM_DISPENSE_AMOUNT_WARNING";
    static public string COMPATIBILITY_GROUP_FIELD = "COMPATIBILITY_GROUP";

    #endregion

    #region Constructor

    /// <summary>
    /// ComponentData : Constructor
    /// </summary>
    public ComponentData() { BulidDataTables(); }
    #endregion

    #region Private functions

    /// <summary>
    /// BulidDataTables : this is the main function of the class.
    /// Builds the schema of the data table and its columns.
    /// 
    /// Note that the tables are CASE SENSITIVE
    /// </summary>
    /// <remarks>
    /// Table: VALNEVIA_COMPONENTS
    /// PKID                      int            Primary Key
    /// COMPONENT_NAME            string         
    /// COMPONENT_CODE            string         
    /// COMPONENT_DENSITY         double         default 1.0
    /// COMPONENT_PRIORITY        int            default 0
    /// COMPONENT_PRICE           double         default 0
    /// COMPONENT_SURCHARGE       double         default 0
    /// COMPONENT_RGB             int            default 0
    /// COMPONENT_KIND            int            default 0
    /// COMPONENT_NOTE            string             
    /// 
    /// 07/21/2013 for laser-guided dispense
    /// TOLERANCE_ABS_OVER_DISPENSE double 0 default
    /// TOLERANCE_ABS_UNDER_DISPENSE double 0 default
    /// TOLERANCE_REL_OVER_DISPENSE double 0 default
    /// TOLERANCE_REL_UNDER_DISPENSE double 0 default
    /// MINIMUM_DISPENSE_AMOUNT_WARNING double 0 default
    /// COMPATIBILITY_GROUP string
    /// </remarks>
    private void BulidDataTables()
    {
      // Add component table schema
      DataTable tablecomponents = new DataTable(COMPONENT_TABLE);

      // Get the column collection
      DataColumnCollection ColComponents = tablecomponents.Columns;

      // Default Primary Key on PKID
      DataColumn PK = ColComponents.Add(PKID_FIELD, typeof(System.Int32));
      // Name and code have no null rule or default, so they may be null.
      ColComponents.Add(NAME_FIELD, typeof(System.String));
      ColComponents.Add(CODE_FIELD, typeof(System.String));
      ColComponents.Add(PRIORITY_FIELD, typeof(System.Int32)).DefaultValue = 0;
      ColComponents.Add(SURCHARGE_FIELD, typeof(System.Double)).DefaultValue = 0;
      // Density defaults to 1, so a component without a stored density keeps a neutral value of 1
      // in amount conversions instead of 0.
      ColComponents.Add(DENSITY_FIELD, typeof(System.Double)).DefaultValue = 1;
      ColComponents.Add(PRICE_FIELD, typeof(System.Double)).DefaultValue = 0;
      ColComponents.Add(KIND_FIELD, typeof(System.Int32)).DefaultValue = 0;
      ColComponents.Add(RGB_FIELD, typeof(System.Int32)).DefaultValue = 0;
      // PRODUCT_ID defaults to 0 rather than null, so use 0 to recognise a component with no
      // product.
      ColComponents.Add(PRODUCT_ID_FIELD, typeof(System.Int32)).DefaultValue = 0;
      ColComponents.Add(PRODUCT_NAME_FIELD, typeof(System.String));
      // COMPONENT_ID also defaults to 0.
      ColComponents.Add(COMPONENT_FIELD, typeof(System.Int32)).DefaultValue = 0;
      ColComponents.Add(NOTE_FIELD, typeof(System.String)).AllowDBNull = true;
      // With all tolerances at 0, no allowance over or under the target amount is recorded.
      ColComponents.Add(TOLERANCE_ABS_OVER_DISPENSE_FIELD, typeof(System.Double)).DefaultValue = 0;
      ColComponents.Add(TOLERANCE_ABS_UNDER_DISPENSE_FIELD, typeof(System.Double)).DefaultValue = 0;
      ColComponents.Add(TOLERANCE_REL_OVER_DISPENSE_FIELD, typeof(System.Double)).DefaultValue = 0;
      ColComponents.Add(TOLERANCE_REL_UNDER_DISPENSE_FIELD, typeof(System.Double)).DefaultValue = 0;
      ColComponents.Add(MINIMUM_DISPENSE_AMOUNT_WARNING_FIELD, typeof(System.Double)).DefaultValue = 0;
      // The compatibility group has no default and may be null.
      ColComponents.Add(COMPATIBILITY_GROUP_FIELD, typeof(System.String));

      // Add to new table to container
      Tables.Add(tablecomponents);
    }

    #endregion
  }// Class ComponentData
}// Namespace SollaTra.Tint
