using System;
using System.Data;

namespace SollaTra.Tint
{
  /// <summary>
  /// CustomerFormulaData : A type safe container for customer formulas
  /// and interface to the data tables.
  /// </summary>
  [Serializable()]
  [System.ComponentModel.DesignerCategoryAttribute("Code")]
  public class CustomerFormulaData : DataSet
  {
    #region Public class data members

    // Table data
    static public string FORMULA_TABLE = "VALNEVIA_FORMULA_CUSTOMER";
    /// <summary>
    /// Case-sensitive column names. The element table shares its name with OrderFormulaData, so
    /// both sets of names must stay in step.
    /// </summary>
    static public string PKID_FIELD = "PKID";
    static public string RECIPE_ID_FIELD = "RECIPE_ID";
    static public string CUSTOMER_ID_FIELD = "CUSTOMER_ID";
    static public string CUSTOMER_NAME_FIELD = "CUSTOMER_NAME";
    static public string PRODUCT_ID_FIELD = "PRODUCT_ID";
    static public string PRODUCT_CODE_FIELD = "PRODUCT_CODE";
    static public string PRODUCT_NAME_FIELD = "PRODUCT_NAME";
    static public string COLOR_ID_FIELD = "COLOR_ID";
    static public string COLOR_CODE_FIELD = "COLOR_CODE";
    static public string COLOR_NAME_FIELD = "COLOR_NAME";
    static public string BASE_AMOUNT_FIELD = "FORMULA_BASE_AMOUNT";
    static public string BASE_UNIT_FIELD = "UNIT_ID";
    static public string BASE_UNIT_NAME_FIELD = "UNIT_NAME";
    static public string IMPORT_STATUS_FIELD = "IMPORT_STATUS";
    static public string COLORCRAD_FIELD = "COLORCARD_STATUS_ID";
    static public string DISCOUNT_FIELD = "FORMULA_DISCOUNT";
    static public string RGB_FIELD = "FORMULA_RGB";
    static public string DATE_FIELD = "FORMULA_DATE";
    static public string NOTE_FIELD = "FORMULA_NOTE";
    static public string PRICE_FIELD = "FORMULA_PRICE";
    static public string COMPONENT_LIST_FIELD = "COMPONENTLIST";
    static public string AMOUNT_LIST_FIELD = "AMOUNTLIST";
    // Element table data
    static public string ELEMENT_TABLE = "VALNEVIA_ELEMENT_STAND";
    static public string FORMULA_ID_FIELD = "FORMULA_ID";
    static public string FORMULA_LINE_FIELD = "FORMULA_LINE";
    static public string COMPONENT_ID_FIELD = "COMPONENT_ID";
    static public string AMOUNT_FIELD = "ELEMENT_AMOUNT";
    static public string COMPONENT_CODE_FIELD = "COMPONENT_CODE";
    static public string COMPONENT_NAME_FIELD = "COMPONENT_NAME";
    static public string COMPONENT_PRICE_FIELD = "COMPONENT_PRICE";
    static public string COMPONENT_DENSITY_FIELD = "COMPONENT_DENSITY";
    static public string COMPONENT_RGB_FIELD = "COMPONENT_RGB";
    // Relation
    static public string RELATION_FORMULA = "FORMULARELATION";

    #endregion

    #region Constructor

    /// <summary>
    /// CustomerFormulaData : Constructor
    /// </summary>
    public CustomerFormulaData() { BulidDataTables(); }

    #endregion

    #region Private functions

    /// <summary>
    /// BulidDataTables : this is the main function of the class.
    /// Builds the schemata of the data tables, including the columns.
    /// Also creates the linked element table and the relationship
    /// between the two.
    /// 
    /// Note that the tables are CASE SENSITIVE
    /// </summary>
    /// <remarks>
    /// Table: VALNEVIA_FORMULA_CUSTOMER
    /// PKID                      int            Primary Key
    /// RECIPE_ID                 int
    /// CUSTOMER_ID               int            foreign key to table VALNEVIA_CUSTOMERS
    /// PRODUCT_ID                int            foreign key to table VALNEVIA_PRODUCTS        
    /// COLOR_ID                  int            foreign key to table VALNEVIA_COLORS        
    /// FORMULA_BASE_AMOUNT       double
    /// UNIT_ID                   int
    /// IMPORT_STATUS             int
    /// COLORCARD_STATUS_ID       string
    /// FORMULA_DISCOUNT          double
    /// FORMULA_PRICE             double
    /// FORMULA_RGB               int            default 0
    /// FORMULA_DATE              datetime       default system now
    /// FORMULA_NOTE              string
    /// 
    /// Table: VALNEVIA_ELEMENT_STAND
    /// PKID                      int            Not null, AutoIncrement
    /// FORMULA_ID                int            linked to PKID of table VALNEVIA_FORMULA_CUSTOMER
    /// FORMULA_LINE              int            
    /// COMPONENT_ID              int            foreign key to table VALNEVIA_COMPONENTS
    /// COMPONENT_RGB             int
    /// ELEMENT_AMOUNT            double         default 0
    /// COMPONENT_CODE            string
    /// COMPONENT_NAME            string
    /// COMPONENT_PRICE           double
    /// COMPONENT_DENSITY         double
    /// </remarks>
    private void BulidDataTables()
    {
      //Do not use constraint(for autoincrement).
      //It leads to an foreign key cosntraint failure when primary key is specified in insert table

      // Add formula table schema
      DataTable tabFormula = new DataTable(FORMULA_TABLE);
      // Get the column collection
      DataColumnCollection colFormula = tabFormula.Columns;

      // Primary Key on PKID
      colFormula.Add(PKID_FIELD, typeof(System.Int32));
      // PKID above, not RECIPE_ID, is the parent of the relation to the element lines.
      colFormula.Add(RECIPE_ID_FIELD, typeof(System.Int32));
      colFormula.Add(CUSTOMER_ID_FIELD, typeof(System.Int32));
      colFormula.Add(CUSTOMER_NAME_FIELD, typeof(System.String));
      colFormula.Add(PRODUCT_ID_FIELD, typeof(System.Int32));
      colFormula.Add(PRODUCT_CODE_FIELD, typeof(System.String));
      colFormula.Add(PRODUCT_NAME_FIELD, typeof(System.String));
      colFormula.Add(COLOR_ID_FIELD, typeof(System.Int32));
      colFormula.Add(COLOR_CODE_FIELD, typeof(System.String));
      colFormula.Add(COLOR_NAME_FIELD, typeof(System.String));
      colFormula.Add(BASE_AMOUNT_FIELD, typeof(System.Double));
      colFormula.Add(BASE_UNIT_FIELD, typeof(System.Int32));
      colFormula.Add(BASE_UNIT_NAME_FIELD, typeof(System.String));
      // COLORCRAD_FIELD holds the name COLORCARD_STATUS_ID and is stored as a string.
      colFormula.Add(COLORCRAD_FIELD, typeof(System.String));
      colFormula.Add(IMPORT_STATUS_FIELD, typeof(System.Int32));
      colFormula.Add(DISCOUNT_FIELD, typeof(System.Double));
      // A new formula row gets an RGB value of 0 unless one is given.
      colFormula.Add(RGB_FIELD, typeof(System.Int32)).DefaultValue = 0;
      DataColumn date = colFormula.Add(DATE_FIELD, typeof(System.DateTime));
      // The default time is taken once, when the DataSet is built, so every new row gets that same
      // timestamp.
      date.DefaultValue = System.DateTime.Now;
      colFormula.Add(NOTE_FIELD, typeof(System.String));
      colFormula.Add(PRICE_FIELD, typeof(System.Double));

      // Add to new table to container
      Tables.Add(tabFormula);

      // Add element table schema
      DataTable tabElement = new DataTable(ELEMENT_TABLE);
      // Get the column collection
      DataColumnCollection colElement = tabElement.Columns;

      // Primary Key on PKID
      DataColumn pk = colElement.Add(PKID_FIELD, typeof(System.Int32));
      // The parent PKID has no AutoIncrement, but each element line's PKID is numbered
      // automatically and can never be null.
      pk.AllowDBNull = false;                  // Don't allow any null items
      pk.AutoIncrement = true;                 // Put next sequental ID
      colElement.Add(FORMULA_ID_FIELD, typeof(System.Int32));
      colElement.Add(FORMULA_LINE_FIELD, typeof(System.Int32));
      colElement.Add(COMPONENT_ID_FIELD, typeof(System.Int32));
      colElement.Add(COMPONENT_RGB_FIELD, typeof(System.Int32));
      // A new element line starts with amount 0.
      colElement.Add(AMOUNT_FIELD, typeof(System.Double)).DefaultValue = 0;
      colElement.Add(COMPONENT_CODE_FIELD, typeof(System.String));
      colElement.Add(COMPONENT_NAME_FIELD, typeof(System.String));
      colElement.Add(COMPONENT_PRICE_FIELD, typeof(System.Double));
      colElement.Add(COMPONENT_DENSITY_FIELD, typeof(System.Double));

      // Add to new table to container
      Tables.Add(tabElement);

      // Secondacy key items to constraint to primary key
      DataColumn formulaPKID = Tables[FORMULA_TABLE].Columns[PKID_FIELD];
      // The relation links FORMULA_ID to the formula's PKID, so lines attach by PKID and not by
      // RECIPE_ID.
      DataColumn elementFormulaID = Tables[ELEMENT_TABLE].Columns[FORMULA_ID_FIELD];

      // Create the relationship
      DataRelation drelation = new DataRelation
          (RELATION_FORMULA, formulaPKID, elementFormulaID, false);
      // The relation creates no unique or foreign key constraint, so element lines may be loaded
      // before their formula row or reference a formula not loaded into the set.
      Relations.Add(drelation);
    }
    #endregion
  }// Class CustomerFormulaData
}// Namespace SollaTra.Tint
