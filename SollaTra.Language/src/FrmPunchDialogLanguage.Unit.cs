/*
 * Supplies localized text for a dialog with a caption, a prompt, three can-size options and Punch
 * and Cancel buttons. Instance(localeId) creates one shared object on the first call. Later calls
 * switch it to the given locale and reload strings when the LanguageInstance reports HaveLanguage.
 * Strings start as English defaults. GetInfoForLanguage looks up each string under class name
 * FrmPunchDialog, using keys equal to the property names, and keeps the current text wherever a
 * lookup gives null. Setting LocaleID to a new value instead restores the defaults when no
 * language data is available.
 */
using System;

namespace SollaTra.Language
{
	/// <summary>
	/// FrmPunchDialogLanguage 的摘要说明。
	/// </summary>
	public class FrmPunchDialogLanguage
	{
		/// <summary>
		/// Language source obtained in the constructor; its locale and class name are set on every
		/// reload.
		/// </summary>
		private LanguageInstance lang;
		private int languageID;

		/// <summary>窗体标题/// </summary>
		private string frmPunchDialogCaption;
		/// <summary>提示/// </summary>
		private string frmPunchDialoglbPromptText;
		/// <summary>组.标题/// </summary>
		private string frmPunchDialoggbCanText;
		/// <summary>按钮,是/// </summary>
		private string frmPunchDialogBtYesText;
		/// <summary>按钮.否/// </summary>
		private string frmPunchDialogBtNoText;
		/// <summary>文本.小号/// </summary>
		private string frmPunchDialogrbCanSmallTex;
		/// <summary>文本.大号/// </summary>
		private string frmPunchDialogrbCanbigText;
		/// <summary>文本.中号/// </summary>
		private string frmPunchDialogrbCanMid;

		#region 缺省语言

		/// <summary>
		/// 缺省语言
		/// </summary>
		private void DefaultLanguage()
		{		
			frmPunchDialogCaption="Operator Action Required on Dispenser";
	
			frmPunchDialoglbPromptText="Please choose the can size, then choose the punch operatio";
	
			frmPunchDialoggbCanText="Please choose the can size";
	
			frmPunchDialogBtYesText="Punch";
	
			frmPunchDialogBtNoText="Cancel";
	
			frmPunchDialogrbCanSmallTex="Small can";

			frmPunchDialogrbCanbigText="Big can ";

			frmPunchDialogrbCanMid="Medium can";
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
			// A null result leaves the field unchanged, so missing keys keep their English default
			// or an earlier translation.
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
			lang.LanguageLocaleID=languageID;//设定语言
			lang.ClassName="FrmPunchDialog";//设定窗口
		
			GetValueForLanguage(lang,"FrmPunchDialogBtNoText",ref frmPunchDialogBtNoText);

			GetValueForLanguage(lang,"FrmPunchDialogBtYesText",ref frmPunchDialogBtYesText);

			GetValueForLanguage(lang,"FrmPunchDialogCaption",ref frmPunchDialogCaption);

			GetValueForLanguage(lang,"FrmPunchDialoggbCanText",ref frmPunchDialoggbCanText);
	
			GetValueForLanguage(lang,"FrmPunchDialoglbPromptText",ref frmPunchDialoglbPromptText);
	
			GetValueForLanguage(lang,"FrmPunchDialogrbCanbigText",ref frmPunchDialogrbCanbigText);
	
			GetValueForLanguage(lang,"FrmPunchDialogrbCanMid",ref frmPunchDialogrbCanMid);

			GetValueForLanguage(lang,"FrmPunchDialogrbCanSmallTex",ref frmPunchDialogrbCanSmallTex);		
					
	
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
				// Returning on an equal value skips the reload, so the checks below always see a
				// changed value.
				if (languageID == value)
				{
					return;
				}

				if (languageID != value)
				{
					languageID=value;
					// Without language data the English defaults are restored, so text from an
					// earlier locale does not linger.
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
		/// Defaults come first so keys absent from the language data still show English text; the
		/// ID is stored directly, bypassing LocaleID.
		/// </summary>
		private FrmPunchDialogLanguage(int LanguageID)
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

		private static volatile FrmPunchDialogLanguage lanPunchDialogLanguage = null;
		private static object syncRoot = new Object();
		
		/// <summary>
		/// The first call builds the object with LocaleId. Later calls set languageID directly
		/// instead of through LocaleID, so they reload even when the ID is unchanged. Without
		/// language data they keep the current strings rather than restoring defaults.
		/// </summary>
		public static FrmPunchDialogLanguage Instance(int LocaleId)
		{
			if(lanPunchDialogLanguage == null) 
			{
				lock(syncRoot) 
				{
					// The inner check stops a thread that waited on the lock from creating a
					// second object.
					if(lanPunchDialogLanguage == null) 
						lanPunchDialogLanguage=new FrmPunchDialogLanguage(LocaleId);
				}

				return lanPunchDialogLanguage;
			}
			else
			{
				lanPunchDialogLanguage.languageID=LocaleId;
				if(lanPunchDialogLanguage.lang.HaveLanguage)
					lanPunchDialogLanguage.GetInfoForLanguage();
				return lanPunchDialogLanguage;
			}
		}

	#region for Language
		public string FrmPunchDialogCaption
		{
			get
			{
				return frmPunchDialogCaption;
			}
		}
		public string FrmPunchDialoglbPromptText
		{
			get
			{
				return frmPunchDialoglbPromptText;
			}
		}
		public string FrmPunchDialoggbCanText
		{
			get
			{
				return frmPunchDialoggbCanText;
			}
		}
		public string FrmPunchDialogBtYesText
		{
			get
			{
				return frmPunchDialogBtYesText;
			}
		}
		public string FrmPunchDialogBtNoText
		{
			get
			{
				return frmPunchDialogBtNoText;
			}
		}
		public string FrmPunchDialogrbCanSmallTex
		{
			get
			{
				return frmPunchDialogrbCanSmallTex;
			}
		}
		public string FrmPunchDialogrbCanbigText
		{
			get
			{
				return frmPunchDialogrbCanbigText;
			}
		}
		public string FrmPunchDialogrbCanMid
		{
			get
			{
				return frmPunchDialogrbCanMid;
			}
		}

	#endregion
	}
}
