/*
 * Validates and stores product records and looks them up through ProductAccess, turning database
 * errors into localized exceptions. Add trims the code and name and rejects blanks. It then
 * queries by code and by name to refuse duplicates, inserts a one-row ProductData, and raises
 * OnAddCompleted when a row was written. Update checks only the first row of the given data before
 * writing it and raises OnUpdateCompleted on success. Every database call opens its own
 * ProductAccess inside a using block, only SqlException is rewrapped as DBException, and the
 * message texts come from the language objects set up in the constructor.
 */
using SollaTra.Language;
using SollaTra.Systems.PublicManager;
using SollaTra.Tint.Access;
using System;
using System.Data;
using System.Data.SqlClient;


namespace SollaTra.Tint
{
    public class ProductBusiness
    {

        public delegate void AddCompletedHandle(ItemEventArgs e);
        public delegate void UpdateCompletedHandle(ItemEventArgs e);
        /// <summary>
        /// Underlying values run 0 to 10 in declaration order. Each key is accepted by exactly one
        /// GetProductByKey overload: PKID, CODE, NAME, COMPONENTCODE and COMPONENTNAME by the
        /// one-value form; SYSTEM_COLOR, SYSTEM_COLOR_ID and CUSTOMER_COLOR by the two-value form;
        /// DIS_SYSTEM_COLOR and DIS_CUSTOMER_COLOR by the four-value form; DIS_TIMER by the
        /// five-value form. Any other pairing ends in FailedSearchException.
        /// </summary>
        public enum KeyOfProduct : long
        {
            PKID,
            CODE,
            NAME,
            SYSTEM_COLOR,
            SYSTEM_COLOR_ID,
            DIS_SYSTEM_COLOR,
            DIS_TIMER,
            CUSTOMER_COLOR,
            DIS_CUSTOMER_COLOR,
            COMPONENTCODE,
            COMPONENTNAME
        }
       
        public event AddCompletedHandle OnAddCompleted;
        public event UpdateCompletedHandle OnUpdateCompleted;
        
        /// <summary>
        /// The null check keeps the raise from throwing NullReferenceException when nobody has
        /// subscribed. The sender and e arguments are ignored, and handlers always receive a fresh
        /// ItemEventArgs.
        /// </summary>
        private void AddCompleted(Object sender, ItemEventArgs e)

        {
            if (OnAddCompleted!=null)
              OnAddCompleted (new ItemEventArgs( ) );
        }
        
        private void UpdateCompleted(Object sender, ItemEventArgs e)
        {
            if (OnUpdateCompleted!=null)
             OnUpdateCompleted (new ItemEventArgs( ) );
        }
        
        
       private DataBaseType typeDataBase;
       private TintLanguage languageTint;
       private PublicLanguage languagePublic;
       
       /// <summary>
       /// Each construction sets LanguageID on the objects returned by TintLanguage.Instance and
       /// PublicLanguage.Instance to ConfigurationMain.LanguageID, so exception texts read later
       /// come out in that language. The database type is kept for every ProductAccess this class
       /// opens.
       /// </summary>
       public ProductBusiness(DataBaseType type)
       {
       languageTint=TintLanguage.Instance();
       languageTint.LanguageID=ConfigurationMain.LanguageID;
       languagePublic=PublicLanguage.Instance();
       languagePublic.LanguageID=ConfigurationMain.LanguageID;
       typeDataBase=type;
       }
       
       public void Add(string code, string name, out ProductData data)
       {
       data=new ProductData();
       // A null code or name fails here with NullReferenceException before any validation, and
       // because of the trimming a value of only spaces counts as empty.
       code=code.Trim();
       name=name.Trim();
       if (code == "")
       throw new NullCodeException(languageTint.NullCodeProduct);

       if (name == "")
       throw new NullCodeException(languageTint.NullNameProduct);
       
       ProductData dt = new ProductData ();
       // Uniqueness is checked by code first, then by name, each as a separate query. If code P01
       // is already stored, ExistCodeException is thrown and data is left holding the existing
       // record so the caller can show it.
       dt = GetProductByKey(KeyOfProduct.CODE, code);
       if (dt.Tables[ProductData.PRODUCT_TABLE].Rows.Count > 0)
       {
       data = dt;
       throw new ExistCodeException( languageTint.ExistCodeProduct );
       }
       dt = GetProductByKey (KeyOfProduct.NAME, name);		
       if (dt.Tables[ProductData.PRODUCT_TABLE].Rows.Count > 0)
       {
       data = dt;
       throw new ExistNameException( languageTint.ExistNameProduct );
       }
       // The new row goes into the table of the empty ProductData created at entry, so only the
       // code and name columns are filled and that one-row set is what Insert receives.
       DataTable data_table = data.Tables[ProductData.PRODUCT_TABLE];
       DataRow newrow=data_table.NewRow();
       newrow[ProductData.CODE_FIELD]=code;
       newrow[ProductData.NAME_FIELD]=name;
       data_table.Rows.Add(newrow);
       int r=0;
       try
       {
       // The using block disposes the access object even when Insert throws. Only SqlException is
       // translated, joining the localized text, a line break and the driver message into one
       // DBException message.
       using (ProductAccess admin=new ProductAccess(typeDataBase))
       {
       r=admin.Insert(data);
       }
      }
     catch (SqlException ex)
     {
          throw new DBException(languagePublic.FailedDBOperation +
          "\r\n "+ex.Message);
     }
     // Insert's result is treated as a count of written rows: above zero raises the add event, and
     // zero or less ends in an exception.
     if ( r>0 )
     {
         this.AddCompleted(
               null,
             new ItemEventArgs( ) );
         
     }
     else
     {
          throw new FailedInsertException( languageTint.FailedInsertProduct);
     }
       }

       public void Update(ProductData data)
       {
       // Only row 0 is validated and extra rows go to Update unchecked; an empty table ends at
       // NullDataException before any database call.
       if (data.Tables[ProductData.PRODUCT_TABLE].Rows.Count == 0)
       throw new NullDataException(languageTint.NullDataProduct);	
       string code = "";
       string name = "";
       // ToString turns a DBNull field into an empty string, so a missing code or name is rejected
       // like a blank one. The trimmed values are only checked and never written back into data.
       code = data.Tables[ProductData.PRODUCT_TABLE].Rows [0][ProductData.CODE_FIELD].ToString().Trim();
       name = data.Tables[ProductData.PRODUCT_TABLE].Rows [0][ProductData.NAME_FIELD].ToString().Trim();
       if (code == "")
       throw new NullCodeException(languageTint.NullCodeProduct);
       if (name == "")
       throw new NullCodeException(languageTint.NullNameProduct);
       int r=0;
       try
       {
       using (ProductAccess admin=new ProductAccess(typeDataBase))
       { 
       r=admin.Update(data);
       }
       }
      catch (SqlException ex)
      {
          throw new DBException(languagePublic.FailedDBOperation +
          "\r\n " + ex.Message);
      }
      if ( r>0 )
      {
          this.UpdateCompleted(
              null,
          new ItemEventArgs());
          
      }
      else
      {
            throw new FailedInsertException(languageTint.FailedInsertProduct);
      }
        }
       
       
       public ProductData GetProducts()
       {
       try
       {
       using (ProductAccess admin=new ProductAccess(typeDataBase))
       {
       // The empty ProductData is replaced by whatever GetProducts returns, and the access object
       // is disposed after that return value is evaluated.
       ProductData data=new ProductData();
       data=admin.GetProducts();
       return data ;
       }
       }
      catch (SqlException ex)
      {
          throw new DBException(languagePublic.FailedDBOperation +
          "\r\n " + ex.Message);
      }
        }

       public ProductData GetProductByKey(KeyOfProduct keyType, string keyValue)
       {
       try
       {
       // Each case returns from inside its using block, so the access object is disposed once the
       // query completes. The FailedSearchException from default is not a SqlException and passes
       // out of the catch unchanged.
       switch(keyType)
       {
           case KeyOfProduct.PKID:
               using (ProductAccess admin=new ProductAccess(typeDataBase))
               return admin.GetProductById(keyValue );
           case KeyOfProduct.CODE:
               using (ProductAccess admin=new ProductAccess(typeDataBase))
               return admin.GetProductByCode(keyValue ); 
           case KeyOfProduct.NAME:
               using (ProductAccess admin=new ProductAccess(typeDataBase))
               return admin.GetProductByName(keyValue );
           case KeyOfProduct.COMPONENTCODE:
               using (ProductAccess admin=new ProductAccess(typeDataBase))
               return admin.GetProductByComponentCode(keyValue);

           case KeyOfProduct.COMPONENTNAME:
               using (ProductAccess admin=new ProductAccess(typeDataBase))
               return admin.GetProductByComponentName(keyValue );
           default :
               throw new FailedSearchException(languageTint.FailedSearchProduct);
       }
       }
       catch (SqlException ex)
       {
           throw new DBException(languagePublic.FailedDBOperation +
           "\r\n " + ex.Message);
       }

       }
       
       public ProductData GetProductByKey(KeyOfProduct keyType, string keyValue, string keyValue1)
       {
       try
       {
       switch (keyType)
       {
           case KeyOfProduct.SYSTEM_COLOR :
               using (ProductAccess admin=new ProductAccess(typeDataBase))
               return admin.GetProductBySystemAndColor(keyValue, keyValue1);
           case KeyOfProduct.SYSTEM_COLOR_ID :
               using (ProductAccess admin=new ProductAccess(typeDataBase))
               return admin.GetProductBySystemAndColorID(keyValue, keyValue1);
           case KeyOfProduct.CUSTOMER_COLOR :
               using (ProductAccess admin=new ProductAccess(typeDataBase))
               return admin.GetProductByCustomerAndColor(keyValue, keyValue1);
           default :
               throw new FailedSearchException(languageTint.FailedSearchProduct);
       }
       }
       catch (SqlException ex)
       {
           throw new DBException(languagePublic.FailedDBOperation +
           "\r\n " + ex.Message);
       }
       }
       
       public ProductData GetProductByKey(KeyOfProduct keyType, string keyValue, string keyValue1,string keyValue2,string keyValue3)
       {
       try
       {
       switch (keyType)
       {
           case KeyOfProduct.DIS_SYSTEM_COLOR :
               using (ProductAccess admin=new ProductAccess(typeDataBase))
               return admin.GetProductBySystemAndColor(keyValue, keyValue1,keyValue2,keyValue3);
           case KeyOfProduct.DIS_CUSTOMER_COLOR :
               using (ProductAccess admin=new ProductAccess(typeDataBase))
               return admin.GetProductByCustomerAndColor(keyValue, keyValue1,keyValue2,keyValue3);
           default :
               throw new FailedSearchException(languageTint.FailedSearchProduct);
       }
       }
       catch (SqlException ex)
       {
           throw new DBException(languagePublic.FailedDBOperation +
           "\r\n "+ex.Message);
       }
       }
       
       public ProductData GetProductByKey(KeyOfProduct keyType, string nameSystem,string nameCustomer,string nameColor, string timeStart, string timeEnd)
       {
       try
       {
       switch (keyType)
       {
           case KeyOfProduct.DIS_TIMER :
               using (ProductAccess admin=new ProductAccess(typeDataBase))
               return admin.GetProductByTimer(nameSystem,nameCustomer,nameColor,timeStart, timeEnd);
           default :
               throw new FailedSearchException(languageTint.FailedSearchProduct);
       }
       }
       catch (SqlException ex)
       {
           throw new DBException(languagePublic.FailedDBOperation +
           "\r\n " + ex.Message);
       }
       }
       
    }
}
