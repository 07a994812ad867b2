using System;
using System.Data;

namespace SollaTra.Tint
{
  /// <summary>
  /// OrderFormulaData : A type safe container for order formulas
  /// and interface to the data tables.
  /// </summary>
  [Serializable()]
  [System.ComponentModel.DesignerCategoryAttribute("Code")]
  public class OrderFormulaData : DataSet
  {
    #region Public class data members

    // Table data
    static public string FORMULA_TABLE = "VALNEVIA_FORMULA_ORDER";
    /// <summary>
    /// The names are case sensitive. ORDER_Id and ORDER_Number are mixed case, unlike the ORDER_ID
    /// and ORDER_NUMBER in the remarks.
    /// </summary>
    static public string PKID_FIELD = "PKID";
    static public string ORDER_ID_FIELD = "ORDER_Id";
    static public string ORDER_NUMBER_FIELD = "ORDER_Number";
    static public string PRODUCT_ID_FIELD = "PRODUCT_ID";
    static public string PRODUCT_NAME_FIELD = "PRODUCT_NAME";
    static public string COLOR_ID_FIELD = "COLOR_ID";
    static public string COLOR_CODE_FIELD = "COLOR_CODE";
    static public string BASE_AMOUNT_FIELD = "FORMULA_BASE_AMOUNT";
    static public string BASE_UNIT_FIELD = "UNIT_ID";
    static public string BASE_UNIT_NAME_FIELD = "UNIT_NAME";
    static public string IMPORT_STATUS_FIELD = "IMPORT_STATUS";
    static public string COLORCRAD_FIELD = "COLORCARD_STATUS_ID";
    static public string DISCOUNT_FIELD = "FORMULA_DISCOUNT";
    static public string RGB_FIELD = "FORMULA_RGB";
    static public string DATE_FIELD = "FORMULA_DATE";
    static public string NOTE_FIELD = "FORMULA_NOTE";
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
    /// OrderFormulaData : Constructor
    /// </summary>
    public OrderFormulaData() { BulidDataTables(); }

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
    /// Table: VALNEVIA_FORMULA_ORDER
    /// PKID                      int            Not null, AutoIncrement
    /// ORDER_ID                  int            foreign key to table VALNEVIA_ORDER
    /// ORDER_NUMBER              string         
    /// PRODUCT_ID                int            foreign key to table VALNEVIA_PRODUCTS        
    /// COLOR_ID                  int            foreign key to table VALNEVIA_COLORS        
    /// FORMULA_BASE_AMOUNT       double
    /// UNIT_ID                   int
    /// IMPORT_STATUS             int
    /// COLORCARD_STATUS_ID       string
    /// FORMULA_DISCOUNT          double
    /// FORMULA_RGB               int            default 0
    /// FORMULA_DATE              datetime       default system now
    /// FORMULA_NOTE              string
    /// 
    /// Table: VALNEVIA_ELEMENT_STAND
    /// PKID                      int            Not null, AutoIncrement
    /// FORMULA_ID                int            linked to PKID of table VALNEVIA_FORMULA_ORDER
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
      DataColumn pk = colFormula.Add(PKID_FIELD, typeof(System.Int32));
      // Because of AutoIncrement, each new formula row is given the next PKID when none is set,
      // and that value is the key the element lines use.
      pk.AllowDBNull = false;                  // Don't allow any null items
      pk.AutoIncrement = true;                 // Put next sequental ID

      // This table has no price column, unlike the customer formula table.
      colFormula.Add(ORDER_ID_FIELD, typeof(System.Int32));
      colFormula.Add(ORDER_NUMBER_FIELD, typeof(System.String));
      colFormula.Add(PRODUCT_ID_FIELD, typeof(System.Int32));
      colFormula.Add(PRODUCT_NAME_FIELD, typeof(System.String));
      colFormula.Add(COLOR_ID_FIELD, typeof(System.Int32));
      colFormula.Add(COLOR_CODE_FIELD, typeof(System.String));
      colFormula.Add(BASE_AMOUNT_FIELD, typeof(System.Double));
      colFormula.Add(BASE_UNIT_FIELD, typeof(System.Int32));
      colFormula.Add(BASE_UNIT_NAME_FIELD, typeof(System.String));
      colFormula.Add(COLORCRAD_FIELD, typeof(System.String));
      colFormula.Add(IMPORT_STATUS_FIELD, typeof(System.Int32));
      colFormula.Add(DISCOUNT_FIELD, typeof(System.Double));
      // A new formula row gets an RGB value of 0 unless one is given.
      colFormula.Add(RGB_FIELD, typeof(System.Int32)).DefaultValue = 0;
      DataColumn date = colFormula.Add(DATE_FIELD, typeof(System.DateTime));
      // The value is fixed at construction, so rows added later all carry that same time.
      date.DefaultValue = System.DateTime.Now;
      colFormula.Add(NOTE_FIELD, typeof(System.String));

      // Add to new table to container
      Tables.Add(tabFormula);

      // Add element table schema
      DataTable tabElement = new DataTable(ELEMENT_TABLE);
      // Get the column collection
      DataColumnCollection colElement = tabElement.Columns;

      // Primary Key on PKID
      pk = colElement.Add(PKID_FIELD, typeof(System.Int32));
      // Element PKIDs are numbered independently of the formula PKIDs.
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
      // Element lines attach to a formula through its PKID.
      DataColumn elementFormulaID = Tables[ELEMENT_TABLE].Columns[FORMULA_ID_FIELD];

      // Create the relationship
      DataRelation drelation = new DataRelation
          (RELATION_FORMULA, formulaPKID, elementFormulaID, false);
      // This relation links element lines to their formula without creating unique or
      // foreign key constraints.
      Relations.Add(drelation);
    }
    #endregion
  }// Class OrderFormulaData
}// Namespace SollaTra.Tint
