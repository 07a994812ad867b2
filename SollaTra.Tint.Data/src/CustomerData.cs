using System;
using System.Data;

namespace SollaTra.Tint
{
  /// <summary>
  /// CustomerData : A type safe container for customers
  /// and interface to the data tables.
  /// </summary>
  [Serializable()]
  [System.ComponentModel.DesignerCategoryAttribute("Code")]
  public class CustomerData : DataSet
  {
    #region Public class data members

    // Customers Table data
    static public string CUSTOMER_TABLE = "VALNEVIA_CUSTOMERS";
    /// <summary>
    /// Case-sensitive column names; every customer column except PKID is nullable.
    /// </summary>
    static public string PKID_FIELD = "PKID";
    static public string NAME_FIELD = "CUSTOMER_NAME";
    static public string ADDRESS_FIELD = "CUSTOMER_ADDRESS";
    static public string CITY_FIELD = "CUSTOMER_CITY";
    static public string ZIPCODE_FIELD = "CUSTOMER_ZIPCODE";
    static public string PHONE_FIELD = "CUSTOMER_PHONE";
    static public string DISCOUNT_FIELD = "CUSTOMER_DISCOUNT";
    static public string NOTE_FIELD = "CUSTOMER_NOTE";

    #endregion

    #region Constructor

    /// <summary>
    /// CustomerData : Constructor
    /// </summary>
    public CustomerData() { BulidDataTables(); }

    #endregion

    #region Private functions

    /// <summary>
    /// BulidDataTables : this is the main function of the class.
    /// Builds the schema of the data table and its columns.
    /// 
    /// Note that the tables are CASE SENSITIVE
    /// </summary>
    /// <remarks>
    /// Table: VALNEVIA_CUSTOMERS
    /// PKID                      int            Primary Key
    /// CUSTOMER_NAME             string         
    /// CUSTOMER_ADDRESS          string         
    /// CUSTOMER_CITY             string         
    /// CUSTOMER_ZIPCODE          string         
    /// CUSTOMER_PHONE            string         
    /// CUSTOMER_DISCOUNT         double
    /// CUSTOMER_NOTE             string
    /// </remarks>
    private void BulidDataTables()
    {
      // Add customer table schema
      DataTable customers = new DataTable(CUSTOMER_TABLE);
      // Get the column collection
      DataColumnCollection CustomerCollection = customers.Columns;

      // Default Primary Key on PKID
      DataColumn PK = CustomerCollection.Add(PKID_FIELD, typeof(Int32));
      // No column here is marked non-nullable, so a customer row may be stored with nothing but a
      // PKID.
      CustomerCollection.Add(NAME_FIELD, typeof(System.String));
      CustomerCollection.Add(ADDRESS_FIELD, typeof(System.String));
      CustomerCollection.Add(CITY_FIELD, typeof(System.String));
      CustomerCollection.Add(ZIPCODE_FIELD, typeof(System.String));
      CustomerCollection.Add(PHONE_FIELD, typeof(System.String));
      // The discount has no default, so it stays null unless it is set, and readers must allow for
      // that.
      CustomerCollection.Add(DISCOUNT_FIELD, typeof(System.Double));
      CustomerCollection.Add(NOTE_FIELD, typeof(System.String));

      // Reached through Tables[CUSTOMER_TABLE].
      Tables.Add(customers);
    }
    #endregion
  }// Class CustomerData
}// Namespace SollaTra.Tint
