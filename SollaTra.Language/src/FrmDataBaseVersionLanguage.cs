/*
 * Holds the display texts for the database (formula) version window in one shared object.
 * Instance() creates it once. The private constructor gives each exposed text an English default
 * and creates a LanguageManager from the configured path, project and unit. Setting LanguageID
 * asks that manager for each key under the class name FrmDataBaseVersion. A text is replaced only
 * when a translation comes back, and callers read the current texts through the getters.
 */
using System;
using System.Resources;

using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
	public class FrmDataBaseVersionLanguage
	{

		#region 变量定义
		private const string CAPTION						="Caption";
		private const string FROMNAME						="FrmDataBaseVersion";
		private const string LBLDBVERSION_TEXT				="lblDbVersion_Text";
		private const string LBLUPDATEDATE_TEXT				="lblUpdateDate_Text";
		private const string LBLFORMULAVERSION_TEXT			="lblFormulaVersion_Text";
		private const string LBLFORMULATYPE_TEXT			="lblFormulaType_Text";



		/// <summary>
		/// Volatile so that a thread skipping the lock in Instance() never sees a reference to a
		/// half-built object; syncRoot guards only the creation of this instance.
		/// </summary>
		private static volatile FrmDataBaseVersionLanguage langFrmDataBaseVersion = null;
		private static object			syncRoot	= new Object();

				



		private string caption;
		private string gpMain_Add_GroupTitle;
		private string gpMain_Update_GroupTitle;
		private string gpMain_Browse_GroupTitle;
		private string lblName_Text;
		private string lblSize_Text;
		private string lblUnit_Text;
		private string vBtnOK_Text;
		private string vBtnCancel_Text;
		private string lblDbVersion_Text;
		private string lblUpdateDate_Text;
		private string lblFormulaVersion_Text;
		private string lblFormulaType_Text;
		private LanguageManager lan;
		private int languageID;

		#endregion

		#region 公开属性设置
		#region 标题

		public string Caption
		{
			get{ return caption; }
		}

		#endregion


		#region 控件值

		public string LblDbVersion_Text
		{
			get{ return lblDbVersion_Text; }
		}



		public string LblUpdateDate_Text
		{
			get{return lblUpdateDate_Text;}
		}


		public string LblFormulaVersion_Text
		{
			get{return lblFormulaVersion_Text;}
		}


		public string LblFormulaType_Text
		{
			get{return lblFormulaType_Text;}
		}


		#endregion

		
		public int LanguageID
		{
			get{ return languageID; }
			set
			{
				// Only a change reloads. languageID starts at 0, so assigning 0 to a fresh
				// instance leaves the English defaults in place. The ID is stored before the
				// lookup and any exception is swallowed, so a failed load keeps whatever texts
				// were already set, and assigning the same ID again does not retry.
				if( languageID != value )
				{
					languageID = value;
					try
					{
						GetInfoForLanguage();
					}
					catch 
					{
					}
				}
			}
		}
		#endregion

		#region 构造方法
		

		public static FrmDataBaseVersionLanguage Instance()
		{
			if( langFrmDataBaseVersion == null )
			{
				lock( syncRoot )
				{
					// Second check inside the lock: two threads can both see null above, and only
					// the first to enter may create the instance.
					if(langFrmDataBaseVersion == null)
						langFrmDataBaseVersion = new FrmDataBaseVersionLanguage();	
				}
			}
			return langFrmDataBaseVersion;
		}
		private FrmDataBaseVersionLanguage()
		{
			caption								="Database(Formula) Information";
			lblDbVersion_Text					="DataBase Version";
			lblUpdateDate_Text					="Update Date";	
			lblFormulaVersion_Text				="Formula Version";
			lblFormulaType_Text					="Formula Type";

			lan									= new LanguageManager(ConfigurationMain.LanguagePath,
																		ConfigurationMain.LanguageProjectDispense,
																		ConfigurationMain.LanguageUnitForm );
		}
		#endregion

		#region 得到语言包信息
		/// <summary>
		/// 得到语言包信息
		/// </summary>
		private void GetInfoForLanguage()
		{
			lan.LanguageLocaleID				= languageID;
			lan.ClassName						= FROMNAME;
				
			GetValueForLanguage( lan, CAPTION,								ref caption);
			GetValueForLanguage( lan, LBLDBVERSION_TEXT,						ref lblDbVersion_Text);
			GetValueForLanguage( lan, LBLUPDATEDATE_TEXT,					ref lblUpdateDate_Text);
			GetValueForLanguage( lan, LBLFORMULAVERSION_TEXT,				ref lblFormulaVersion_Text);
			GetValueForLanguage( lan, LBLFORMULATYPE_TEXT,					ref lblFormulaType_Text);
		}

		/// <summary>
		/// 从语言包中获得字符串
		/// </summary>
		private void GetValueForLanguage(LanguageManager lan,string key,ref string value)
		{

			string temp							= lan.TranslateClassName( key );

			// A null result means no translation, so the ref field keeps its current text. That
			// text is either the English default or the one loaded for the previous language.
			if( temp != null)
			{
				value							= temp;
			}

		}
		#endregion
	}
}
