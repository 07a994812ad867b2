/*
 * Maintains system records through SystemAccess in the same pattern as product records. Add trims
 * and checks the code and name, refuses a code or name already stored, inserts a single new row,
 * and raises OnAddCompleted. Update checks the first row and raises OnUpdateCompleted. Lookups
 * dispatch on a KeyOfSystem value to one SystemAccess query, each opening and disposing its own
 * access object, and a SqlException from any query becomes DBException with the localized failure
 * text.
 */
using SollaTra.Language;
using SollaTra.Systems.PublicManager;
using SollaTra.Tint.Access;
using System;
using System.Data;
using System.Data.SqlClient;

namespace SollaTra.Tint

{
	public class SystemBusiness
	{
        public delegate void AddCompletedHandle(ItemEventArgs e);
        public delegate void UpdateCompletedHandle(ItemEventArgs e);
        
        
        #region EventHandle
        
        public event AddCompletedHandle OnAddCompleted;
        public event UpdateCompletedHandle OnUpdateCompleted;
        
        /// <summary>
        /// Forwards the given e to subscribers, skipping the call when there are none so no
        /// NullReferenceException occurs; sender is not used.
        /// </summary>
        private void AddCompleted(Object sender, ItemEventArgs e)
        {
            if (this.OnAddCompleted!=null)
                this.OnAddCompleted (e);

        }
       
        private void UpdateCompleted(Object sender, ItemEventArgs e)
        {
            if (this.OnUpdateCompleted!=null)
                this.OnUpdateCompleted (e);

        }
        
        #endregion
        
        #region Private Field
        
        private DataBaseType typeDataBase;
		private TintLanguage languageTint;
		private PublicLanguage languagePublic;
		
		/// <summary>
		/// Values are 0 to 6 in declaration order. PKID, CODE and NAME fit GetSystemByKey;
		/// PROD_COLOR and PROD_COLOR_ID fit the three-argument GetSystemByKeys; DIS_PROD_COLOR fits
		/// the five-argument form and DIS_TIMER the six-argument form.
		/// </summary>
		public enum KeyOfSystem : long
        {
			PKID,
			CODE,
			NAME,
			PROD_COLOR,
			DIS_PROD_COLOR,
			DIS_TIMER,
			PROD_COLOR_ID
			}
		
		/// <summary>
		/// Applies ConfigurationMain.LanguageID to both language objects on each construction and
		/// keeps the database type used for every SystemAccess opened later.
		/// </summary>
		public SystemBusiness(DataBaseType type)
		{
		languageTint=TintLanguage.Instance();
		languageTint.LanguageID=ConfigurationMain.LanguageID;
		languagePublic=PublicLanguage.Instance();
		languagePublic.LanguageID=ConfigurationMain.LanguageID;
		typeDataBase=type;
		}
		#endregion
		#region   Public Method
		public void Add(string code, string name, out SystemData data)
		{
		data=new SystemData ();
		code = code.Trim();
		name=name.Trim();
		if (code == "")
		    throw new NullCodeException(languageTint.NullCodeSystem);

		if (name == "")
		    throw new NullNameException(languageTint.NullNameSystem);
		   
		SystemData dt = new SystemData ();
		// Code is checked before name. On a match, data is set to the found record before
		// throwing, so the caller receives the existing system along with ExistCodeException or
		// ExistNameException.
		dt = GetSystemByKey (KeyOfSystem. CODE, code);
		if ( dt.Tables [SystemData.SYSTEM_TABLE].Rows.Count>0)
		{
			data =dt ;
			throw  new ExistCodeException( languageTint.ExistCodeSystem);
			}
		
		dt = GetSystemByKey (KeyOfSystem. NAME, name);		
		if ( dt.Tables[SystemData.SYSTEM_TABLE].Rows.Count > 0 )
		{
			data =dt ;
			throw new ExistNameException( languageTint.ExistNameSystem );
		}        

        // The row is added to the table of the empty SystemData created at entry, and that one-row
        // set is what Insert writes.
        DataTable data_table=data.Tables[ SystemData.SYSTEM_TABLE ];
        DataRow newrow=data_table.NewRow();
        newrow[SystemData.CODE_FIELD]=code;
        newrow[SystemData.NAME_FIELD]=name;
        data_table.Rows.Add(newrow);
        int r=0;
        try
        {
            using (SystemAccess admin=new SystemAccess(typeDataBase))
            {
                r=admin.Insert(data);
            }
        }
        catch (SqlException ex)
        {
            throw new DBException(languagePublic.FailedDBOperation +
            "\r\n " + ex.Message);
        }
        // A result above zero counts as success and raises the add event; otherwise
        // FailedInsertException is thrown.
        if ( r>0 )
        {
            this.AddCompleted(
                null,
                new ItemEventArgs( ));
           
        }
        else
        {
            throw new FailedInsertException( languageTint.FailedInsertSystem );
        }
        }
		 
		public void Update(SystemData data)
		{
        if (data.Tables[ SystemData.SYSTEM_TABLE ].Rows.Count==0)
		    throw new NullDataException( languageTint.NullDataSystem);

        // Only the first row is validated. Values are not trimmed here, so a code of only spaces
        // passes this check though Add would reject it, while a DBNull field becomes an empty
        // string through ToString and is rejected.
        DataRow row=data.Tables[ SystemData.SYSTEM_TABLE ].Rows [0];
        string code = row [SystemData.CODE_FIELD].ToString();
        string name = row [SystemData.NAME_FIELD].ToString();

        if (code=="")
		    throw new NullCodeException(languageTint.NullCodeSystem);

        if (name=="")
		    throw new NullNameException(languageTint.NullNameSystem);

        int r=0;
        try
        {
            using (SystemAccess admin=new SystemAccess(typeDataBase))
            { 
                r=admin.Update(data);
            }
        }
        catch (SqlException ex)
        {
            throw new DBException(languagePublic.FailedDBOperation +
            "\r\n " + ex.Message);
        }
        // Zero or fewer rows reported by Update ends in FailedUpdateException instead of the
        // update event.
        if ( r>0 )
        {
            this.UpdateCompleted(
                null,
                new ItemEventArgs( ));

        }
        else
        {
            throw new FailedUpdateException( languageTint.FailedUpdateSystem );

        }
        
        }
		
		public SystemData GetSystems()
		{
		      
		try
		{
		using (SystemAccess admin=new SystemAccess(typeDataBase))
		{
		     SystemData data=new SystemData();
		     data=admin.GetSystems();
		     return data ;
		     }
		     }
		     catch (SqlException ex)
		     {
		     throw new DBException(languagePublic.FailedDBOperation +
		     "\r\n " + ex.Message);
		     }
		     }
		     
		public SystemData GetSystemByKey(KeyOfSystem keyType, string keyValue)

			{
		try
		{
		// Each case returns from inside its using block, so the access object is disposed once the
		// query finishes. A key other than PKID, CODE or NAME reaches FailedSearchException, which
		// the SqlException catch does not touch.
		switch (keyType)
		{
		case KeyOfSystem. PKID : 
		     using (SystemAccess admin=new SystemAccess(typeDataBase))
		     return admin.GetSystemById( keyValue );
		case KeyOfSystem. CODE : 
		     using (SystemAccess admin=new SystemAccess(typeDataBase))
		     return admin.GetSystemByCode( keyValue );
		case KeyOfSystem. NAME : 
		     using (SystemAccess admin=new SystemAccess(typeDataBase))
		     return admin.GetSystemByName( keyValue );
		default : 
		    throw new FailedSearchException (languageTint.FailedSearchSystem );
		}
		}
		catch (SqlException ex)
		{
		throw new DBException (languagePublic.FailedDBOperation +
		"\r\n " + ex.Message);
		}
		}
		
		public SystemData GetSystemByKeys(KeyOfSystem keyType, string nameProduct,string codeColor)
		{
		try
		{
		switch (keyType)
		{
		case KeyOfSystem. PROD_COLOR : 
		     using (SystemAccess admin=new SystemAccess(typeDataBase))
		     return admin.GetSystemByProductAndColor(nameProduct, codeColor);
		case KeyOfSystem.	PROD_COLOR_ID : 
		     using (SystemAccess admin=new SystemAccess(typeDataBase))
		     return admin.GetSystemByProductAndColorID(nameProduct, codeColor);
        // Unlike the other lookups, an unmatched key here returns null instead of throwing, so
        // callers must check the result before using its tables.
        default : 
                return null ;
		}
		}
		catch (SqlException ex)
		{
		throw new DBException (languagePublic.FailedDBOperation +
		"\r\n " + ex.Message);
		}
		}
		
		public SystemData GetSystemByKeys(KeyOfSystem keyType, string nameProduct, string nameColor, string timeStart, string timeEnd)
        {
        try
		{
		switch (keyType)
		{
		// Only DIS_PROD_COLOR is accepted; the product, color and two time strings go to the
		// access query as given, without parsing or validation.
		case KeyOfSystem. DIS_PROD_COLOR : 
		     using (SystemAccess admin=new SystemAccess(typeDataBase))
		     return admin.GetSystemByProductAndColorAndTimer(nameProduct, nameColor, timeStart, timeEnd);
		default : 
			throw new FailedSearchException(languageTint.FailedSearchSystem);
		}
		}
		catch (SqlException ex)
		{
		throw new DBException (languagePublic.FailedDBOperation +
		"\r\n " + ex.Message);
		}
		}
		
		public SystemData GetSystemByKeys(KeyOfSystem keyType, string nameCustomer, string nameProduct, string nameColor,string timeStart,  string timeEnd)
		{
		try
		{
		switch (keyType)
		{
		// Only DIS_TIMER is accepted; customer, product, color and the start and end time strings
		// are passed through unchanged.
		case KeyOfSystem. DIS_TIMER : 
		     using (SystemAccess admin=new SystemAccess(typeDataBase))
		     return admin.GetSystemByTimer(nameCustomer, nameProduct, nameColor, timeStart, timeEnd);
		     default : 
		     throw new FailedSearchException(languageTint.FailedSearchSystem);
		}
		}
		catch (SqlException ex)
		{
		throw new DBException (languagePublic.FailedDBOperation +
		"\r\n "+ex.Message);
		}
		}
		#endregion
	}
}
