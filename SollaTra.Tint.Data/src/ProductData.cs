using System;
using System.Data;

namespace SollaTra.Tint
{
  /// <summary>
  /// ProductData : A type safe container for products
  /// and interface to the data tables.
  /// </summary>
  [Serializable()]
  [System.ComponentModel.DesignerCategoryAttribute("Code")]
  public class ProductData : DataSet
  {
    #region Public class data members

    // Product Table data
    static public string PRODUCT_TABLE = "VALNEVIA_PRODUCTS";
    /// <summary>
    /// Case-sensitive column names that must match the product columns used elsewhere.
    /// </summary>
    static public string PKID_FIELD = "PKID";
    static public string CODE_FIELD = "PRODUCT_CODE";
    static public string NAME_FIELD = "PRODUCT_NAME";

    #endregion

    #region Constructor

    /// <summary>
    /// ProductData : Constructor
    /// </summary>
    public ProductData() { BulidDataTables(); }

    #endregion

    #region Private functions

    /// <summary>
    /// BulidDataTables : this is the main function of the class.
    /// Builds the schema of the data table and its columns.
    /// 
    /// Note that the tables are CASE SENSITIVE
    /// </summary>
    /// <remarks>
    /// Table: VALNEVIA_PRODUCTS
    /// PKID                      int            Primary Key
    /// PRODUCT_NAME              string         Not Null
    /// PRODUCT_CODE              string         Not Null
    /// </remarks>
    private void BulidDataTables()
    {
      // Add product table schema
      DataTable products = new DataTable(PRODUCT_TABLE);
      // Get the column collection
      DataColumnCollection ProductCollection = products.Columns;

      // Default Primary Key on PKID
      DataColumn PK = ProductCollection.Add(PKID_FIELD, typeof(Int32));
      // Code and name are both required; adding a row with either one null throws an exception.
      ProductCollection.Add(CODE_FIELD, typeof(System.String)).AllowDBNull = false;
      ProductCollection.Add(NAME_FIELD, typeof(System.String)).AllowDBNull = false;

      // Reached through Tables[PRODUCT_TABLE].
      Tables.Add(products);
    }
    #endregion
  }// Class ProductData
}// Namespace SollaTra.Tint
