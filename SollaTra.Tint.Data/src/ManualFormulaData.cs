using System;
using System.Data;

namespace SollaTra.Tint
{
  /// <summary>
  /// ManualFormulaData : A type safe container for manual formulas
  /// and interface to the data tables.
  /// </summary>
  [Serializable()]
  [System.ComponentModel.DesignerCategoryAttribute("Code")]
  public class ManualFormulaData : DataSet
  {
    #region Public class data members

    // Table data
    static public string FORMULA_TABLE = "VALNEVIA_FORMULA_MANUAL";
    /// <summary>
    /// Case-sensitive column names; the formula table and the element table below must keep their
    /// own spellings.
    /// </summary>
    static public string RECIPE_ID_FIELD = "RECIPE_ID";
    static public string PRODUCT_ID_FIELD = "PRODUCT_ID";
    static public string PRODUCT_NAME_FIELD = "PRODUCT_NAME";
    static public string BASE_AMOUNT_FIELD = "FORMULA_BASE_AMOUNT";
    static public string BASE_UNIT_FIELD = "UNIT_ID";
    static public string BASE_UNIT_NAME_FIELD = "UNIT_NAME";
    static public string RGB_FIELD = "FORMULA_RGB";
    static public string DATE_FIELD = "FORMULA_DATE";
    static public string NOTE_FIELD = "FORMULA_NOTE";
    static public string PRICE_FIELD = "FORMULA_PRICE";

    // Element table data
    static public string ELEMENT_TABLE = "VALNEVIA_ELEMENT_MANUAL";
    static public string FORMULA_ID_FIELD = "FORMULA_ID";
    static public string FORMULA_LINE_FIELD = "FORMULA_LINE";
    static public string COMPONENT_ID_FIELD = "COMPONENT_ID";
    static public string COMPONENT_CODE_FIELD = "COMPONENT_CODE";
    static public string COMPONENT_NAME_FIELD = "COMPONENT_NAME";
    static public string COMPONENT_PRICE_FIELD = "COMPONENT_PRICE";
    static public string COMPONENT_DENSITY_FIELD = "COMPONENT_DENSITY";
    static public string COMPONENT_RGB_FIELD = "COMPONENT_RGB";
    static public string AMOUNT_FIELD = "ELEMENT_AMOUNT";

    // Relation
    static public string RELATION_FORMULA = "FORMULARELATION";

    #endregion

    #region Constructor

    /// <summary>
    /// ManualFormulaData : Constructor
    /// </summary>
    public ManualFormulaData() { BulidDataTables(); }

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
    /// Table: VALNEVIA_FORMULA_MANUAL
    /// RECIPE_ID                 int            
    /// PRODUCT_ID                int            foreign key to table VALNEVIA_PRODUCTS        
    /// PRODUCT_NAME              string
    /// UNIT_ID                   int           
    /// UNIT_NAME                 string
    /// FORMULA_BASE_AMOUNT       double
    /// FORMULA_RGB               int
    /// FORMULA_DATE              datetime       default system now
    /// FORMULA_NOTE              string
    /// FORMULA_PRICE             double
    /// 
    /// Table: VALNEVIA_ELEMENT_MANUAL
    /// FORMULA_ID                int            linked to RECIPE_ID of table VALNEVIA_FORMULA_MANUAL
    /// FORMULA_LINE              int            
    /// COMPONENT_ID              int            foreign key to table VALNEVIA_COMPONENTS
    /// ELEMENT_AMOUNT            double         default 0
    /// COMPONENT_RGB             int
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

      // RECIPE_ID is the parent key of the relation below, and this table has no PKID column.
      colFormula.Add(RECIPE_ID_FIELD, typeof(System.Int32));
      colFormula.Add(PRODUCT_ID_FIELD, typeof(System.Int32));
      colFormula.Add(PRODUCT_NAME_FIELD, typeof(System.String));
      colFormula.Add(BASE_UNIT_FIELD, typeof(System.Int32));
      colFormula.Add(BASE_UNIT_NAME_FIELD, typeof(System.String));
      colFormula.Add(BASE_AMOUNT_FIELD, typeof(System.Double));
      colFormula.Add(RGB_FIELD, typeof(System.Int32));
      DataColumn date = colFormula.Add(DATE_FIELD, typeof(System.DateTime));
      // The default is captured once, when the DataSet is built, so every row added later gets
      // that same time rather than the time it was added.
      date.DefaultValue = System.DateTime.Now;
      colFormula.Add(NOTE_FIELD, typeof(System.String));
      colFormula.Add(PRICE_FIELD, typeof(System.Double));

      // Add to new table to container
      Tables.Add(tabFormula);

      // Add element table schema
      DataTable tabElement = new DataTable(ELEMENT_TABLE);

      // Get the column collection
      DataColumnCollection colElement = tabElement.Columns;

      // FORMULA_ID is the child side of the relation to RECIPE_ID.
      colElement.Add(FORMULA_ID_FIELD, typeof(System.Int32));
      colElement.Add(FORMULA_LINE_FIELD, typeof(System.Int32));
      colElement.Add(COMPONENT_ID_FIELD, typeof(System.Int32));
      // A new element line starts with amount 0 rather than null.
      colElement.Add(AMOUNT_FIELD, typeof(System.Double)).DefaultValue = 0;
      colElement.Add(COMPONENT_RGB_FIELD, typeof(System.Int32));
      colElement.Add(COMPONENT_CODE_FIELD, typeof(System.String));
      colElement.Add(COMPONENT_NAME_FIELD, typeof(System.String));
      colElement.Add(COMPONENT_PRICE_FIELD, typeof(System.Double));
      colElement.Add(COMPONENT_DENSITY_FIELD, typeof(System.Double));

      // Add to new table to container
      Tables.Add(tabElement);

      // Secondacy key items to constraint to primary key
      DataColumn formulaPKID = Tables[FORMULA_TABLE].Columns[RECIPE_ID_FIELD];
      // Both columns are Int32, which the relation requires.
      DataColumn elementFormulaID = Tables[ELEMENT_TABLE].Columns[FORMULA_ID_FIELD];

      // Create the relationship
      DataRelation drelation = new DataRelation
          (RELATION_FORMULA, formulaPKID, elementFormulaID, false);
      // The relation creates no unique or foreign key constraint, so element lines may be loaded
      // before their recipe row or reference a recipe not loaded into the set.
      Relations.Add(drelation);
    }
    #endregion
  }// Class ManualFormulaData
}// Namespace SollaTra.Tint
