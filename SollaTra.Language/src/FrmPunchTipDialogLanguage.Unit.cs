/*
 * Supplies localized text for a dialog offering three choices, Punch, Dispenser and Cancel, each
 * with an explanation line, plus a can-size group with three options. Instance(localeId) creates
 * one shared object on the first call. Later calls set the locale and reload when the
 * LanguageInstance reports HaveLanguage. Every string starts as an English default.
 * GetInfoForLanguage looks up all twelve strings under class name FrmPunchTipDialog, with keys
 * equal to the property names, and leaves a string unchanged when its lookup returns null. Setting
 * LocaleID to a new value reloads, or restores the defaults when no language data exists.
 */
using System;

namespace SollaTra.Language
{
	/// <summary>
	/// FrmPunchTipDialogLanguage 的摘要说明。
	/// </summary>
	public class FrmPunchTipDialogLanguage
	{
		/// <summary>
		/// Language source obtained in the constructor; each reload sets its locale and class name
		/// before the lookups.
		/// </summary>
		private LanguageInstance lang;
		private int languageID;

		/// <summary>窗体标题/// </summary>
		private string frmPunchTipDialogCaption;
		/// <summary>组.标题/// </summary>
		private string frmPunchTipDialoggbInfoText;
		/// <summary>文本.标题/// </summary>
		private string frmPunchTipDialoglblPunchText;
		/// <summary>文本内容/// </summary>
		private string frmPunchTipDialoglblDispenserText;
		/// <summary>文本内容/// </summary>
		private string frmPunchTipDialoglblCancelText;
		/// <summary>按钮,冲桶/// </summary>
		private string frmPunchTipDialogBtPunchText;
		/// <summary>按钮,调色/// </summary>
		private string frmPunchTipDialogBtDispenserText;
		/// <summary>按钮,取消/// </summary>
		private string frmPunchTipDialogBtCancelText;
		/// <summary>文本，小号/// </summary>
		private string frmPunchTipDialogrbCanSmallTex;
		/// <summary>文本，大号/// </summary>
		private string frmPunchTipDialogrbCanbigText;
		/// <summary>文本,中号/// </summary>
		private string frmPunchTipDialogrbCanMid;
		/// <summary>文本,桶型/// </summary>
		private string frmPunchTipDialoggbCanText;

		#region 缺省语言

		/// <summary>
		/// 缺省语言
		/// </summary>
		private void DefaultLanguage()
		{
			// These twelve assignments are the fallback for every key; keep this list in step with
			// the lookups in GetInfoForLanguage so each string has text.
			frmPunchTipDialogCaption="Operator Action Required on Dispenser";
				
			frmPunchTipDialoggbInfoText="Information Tips";
			
			frmPunchTipDialoglblPunchText="Punch: First punch color again";
			
			frmPunchTipDialoglblDispenserText="Dispenser:Color Firstly";
			
			frmPunchTipDialoglblCancelText="Cancel:Cancel job Tinting";
			
			frmPunchTipDialogBtPunchText="Punch";
			
			frmPunchTipDialogBtDispenserText="Dispenser";
			
			frmPunchTipDialogBtCancelText="Cancel";

			frmPunchTipDialogrbCanSmallTex="Small can";

			frmPunchTipDialogrbCanbigText="Big can ";

			frmPunchTipDialogrbCanMid="Medium can";
			
			frmPunchTipDialoggbCanText="Please choose the can size";
		}

		#region 获得指定名称的值
	
		/// <summary>
		/// 获得指定名称的值
		/// </summary>
		/// <param name="key">关键字</param>
		/// <param name="value">默认的值</param>
		/// <param name="lan">语言库实例</param>
		private void GetValueForLanguage(LanguageInstance lan,string key,ref string value)
		{
			// A null result keeps the field's current text, the English default or a value from an
			// earlier locale.
			string str=lan.TranslateClassName(key);
			if (str!=null)
			{
				value=str;
			}
		}
		#endregion

		/// <summary>根据语言编码获得语言资源
		/// </summary>
		public void GetInfoForLanguage()
		{
			// Locale and class name must be set before the lookups, since TranslateClassName is
			// given only the key.
			lang.LanguageLocaleID=languageID;//设定语言
			lang.ClassName="FrmPunchTipDialog";//设定窗口			

			GetValueForLanguage(lang,"FrmPunchTipDialogCaption",ref frmPunchTipDialogCaption);

			GetValueForLanguage(lang,"FrmPunchTipDialoggbInfoText",ref frmPunchTipDialoggbInfoText);
	
			GetValueForLanguage(lang,"FrmPunchTipDialoglblPunchText",ref frmPunchTipDialoglblPunchText);

			GetValueForLanguage(lang,"FrmPunchTipDialoglblDispenserText",ref frmPunchTipDialoglblDispenserText);

			GetValueForLanguage(lang,"FrmPunchTipDialoglblCancelText",ref frmPunchTipDialoglblCancelText);

			GetValueForLanguage(lang,"FrmPunchTipDialogBtPunchText",ref frmPunchTipDialogBtPunchText);
	
			GetValueForLanguage(lang,"FrmPunchTipDialogBtDispenserText",ref frmPunchTipDialogBtDispenserText);
	
			GetValueForLanguage(lang,"FrmPunchTipDialogBtCancelText",ref frmPunchTipDialogBtCancelText);

			GetValueForLanguage(lang,"FrmPunchTipDialogrbCanbigText",ref frmPunchTipDialogrbCanbigText);
	
			GetValueForLanguage(lang,"FrmPunchTipDialogrbCanMid",ref frmPunchTipDialogrbCanMid);
			
			GetValueForLanguage(lang,"FrmPunchTipDialogrbCanSmallTex",ref frmPunchTipDialogrbCanSmallTex);		
					
			GetValueForLanguage(lang,"FrmPunchTipDialoggbCanText",ref frmPunchTipDialoggbCanText);
	
		}
		#endregion //缺省语言

	#region 属性

		/// <summary>语言环境属性
		/// </summary>
		public int LocaleID
		{
			get
			{
				return languageID;
			}
			set
			{
				// Returning on an equal value skips any work, so the branch below only runs for a
				// real change.
				if (languageID == value)
				{
					return;
				}

				if (languageID != value)
				{
					languageID=value;
					// Without language data the defaults are put back, so strings from the
					// previous locale are not left on screen.
					if (lang.HaveLanguage)
					{
						GetInfoForLanguage();
					}
					else
						DefaultLanguage();
				}

				languageID=value;
			}
		}
	#endregion
		/// <summary>
		/// Private so objects come only from Instance; defaults are set before any lookup, and the
		/// ID is stored directly, bypassing LocaleID.
		/// </summary>
		private FrmPunchTipDialogLanguage(int LanguageID)
		{
			DefaultLanguage();
			lang=LanguageInstance.Instance(SollaTra.Systems.PublicManager.ConfigurationMain.LanguagePath,LanguageConfig.LanguageProjectJob,LanguageConfig.LanguageUnitForm);
			languageID=LanguageID;
			//根据语言，设定属性
			if (lang.HaveLanguage)
			{
				GetInfoForLanguage();
			}										   
		}

		private static volatile FrmPunchTipDialogLanguage lanPunchTipDialogLanguage = null;
		private static object syncRoot = new Object();
		
		/// <summary>
		/// The first call builds the object with LocaleId. Each later call assigns languageID
		/// directly, so it reloads even when the ID is unchanged. Without language data it keeps
		/// whatever strings are current instead of restoring defaults. For example, a call with one
		/// ID and then the same ID again performs two lookups when HaveLanguage is true.
		/// </summary>
		public static FrmPunchTipDialogLanguage Instance(int LocaleId)
		{
			if(lanPunchTipDialogLanguage == null) 
			{
				lock(syncRoot) 
				{
					// The inner check inside the lock keeps a thread that waited from creating a
					// second object.
					if(lanPunchTipDialogLanguage == null) 
						lanPunchTipDialogLanguage=new FrmPunchTipDialogLanguage(LocaleId);
				}

				return lanPunchTipDialogLanguage;
			}
			else
			{
				lanPunchTipDialogLanguage.languageID=LocaleId;
				if(lanPunchTipDialogLanguage.lang.HaveLanguage)
					lanPunchTipDialogLanguage.GetInfoForLanguage();
				return lanPunchTipDialogLanguage;
			}
		}

	#region for Language
		/// <summary>
		/// The read-only properties return the current fields; their values change only through
		/// LocaleID, Instance or GetInfoForLanguage.
		/// </summary>
		public string FrmPunchTipDialogCaption
		{
			get
			{
				return frmPunchTipDialogCaption;
			}
		}
		public string FrmPunchTipDialoggbInfoText
		{
			get
			{
				return frmPunchTipDialoggbInfoText;
			}
		}
		public string FrmPunchTipDialoglblPunchText
		{
			get
			{
				return frmPunchTipDialoglblPunchText;
			}
		}
		public string FrmPunchTipDialoglblDispenserText
		{
			get
			{
				return frmPunchTipDialoglblDispenserText;
			}
		}
		public string FrmPunchTipDialoglblCancelText 
		{
			get
			{
				return frmPunchTipDialoglblCancelText  ;
			}
		}
		public string FrmPunchTipDialogBtPunchText
		{
			get
			{
				return frmPunchTipDialogBtPunchText;
			}
		}
		public string FrmPunchTipDialogBtDispenserText
		{
			get
			{
				return frmPunchTipDialogBtDispenserText;
			}
		}
		public string FrmPunchTipDialogBtCancelText
		{
			get
			{
				return frmPunchTipDialogBtCancelText;
			}
		}
		public string FrmPunchTipDialogrbCanSmallTex
		{
			get
			{
				return frmPunchTipDialogrbCanSmallTex;
			}
		}
		public string FrmPunchTipDialogrbCanbigText
		{
			get
			{
				return frmPunchTipDialogrbCanbigText;
			}
		}
		public string FrmPunchTipDialogrbCanMid
		{
			get
			{
				return frmPunchTipDialogrbCanMid;
			}
		}
		public string FrmPunchTipDialoggbCanText
		{
			get
			{
				return frmPunchTipDialoggbCanText;
			}
		}
		#endregion

	}
}
