/*
 * Keeps the texts for the mixer time setting window in one lazily created shared object. The
 * constructor fills in English defaults and builds a LanguageManager for the dispense project's
 * form unit. Changing LanguageID runs eleven key lookups under the class name FrmMixerTimes,
 * replacing a text only when a translation is found. Readers use the getters, which return the
 * current text.
 */
using System;
using System.Resources;

using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
	/// <summary>
	/// 投料程序窗体语言包类文件。
	/// </summary>
	public class FrmMixerTimesLanguage
	{
		#region 变量定义
		private const string CAPTION						="caption";
		private const string FORMNAME						="FrmMixerTimes";

		private const string LBMIXERCODE_TEXT				="lbMixerCode_Text";
		private const string LBMIXERJOBID_TEXT				="lbMixerJobID_Text";
		private const string LBMIXERWEIGHT_TEXT				="lbMixerWeight_Text";
		private const string LBMIXERTIMES_TEXT				="lbMixerTimes_Text";
		private const string LBSECONDS_TEXT					="lbSeconds_Text";
		private const string VBTNOK_TEXT					="vBtnOK_Text";

		private const string LBREMIND_TEXT					="lbRemind_Text";
		private const string INFOINPUTTIME_TEXT				="infoInputTime_Text";
		private const string INFOMODIFYTIME_TEXT			="infoModifyTime_Text";
		private const string INFOMAXTIME_TEXT				="infoMaxTime_Text";


		/// <summary>
		/// Volatile, and created under syncRoot in Instance(), so every caller shares one set of
		/// texts.
		/// </summary>
		private static volatile FrmMixerTimesLanguage langFrmMixerTimes = null;
		private static object			syncRoot	= new Object();
				



		private string caption;
		private string lbMixerCode_Text;
		private string lbMixerJobID_Text;
		private string lbMixerWeight_Text;
		private string lbMixerTimes_Text;
		private string lbSeconds_Text;
		private string vBtnOK_Text;
		
		private string infoInputTime_Text;
		private string infoModifyTime_Text;
		private string lbRemind_Text;
		private string infoMaxTime_Text;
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
		public string LbMixerCode_Text
		{
			get{return lbMixerCode_Text;}
		}


		public string LbMixerJobID_Text
		{
			get{ return lbMixerJobID_Text; }
		}

		  

		public string LbMixerWeight_Text
		{
			get{return lbMixerWeight_Text;}
		}


		public string LbMixerTimes_Text
		{
			get{return lbMixerTimes_Text;}
		}


		public string LbSeconds_Text
		{
			get{return lbSeconds_Text;}
		}

		public string VBtnOK_Text
		{
			get{return vBtnOK_Text;}
		}
		
		

		#endregion

		#region 提示信息

		public string InfoInputTime_Text
		{
			get{return infoInputTime_Text;}
		}


		public string InfoModifyTime_Text
		{
			get{return infoModifyTime_Text;}
		}

		public string LbRemind_Text
		{
			get{return lbRemind_Text;}
		}

		public string InfoMaxTime_Text
		{
			get{return infoMaxTime_Text;}
		}


		#endregion
		
		public int LanguageID
		{
			get{ return languageID; }
			set
			{
				// Only a changed ID reloads. The new ID is kept even if the lookup throws, and the
				// exception is discarded, so a repeat of the same ID does not retry.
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
		

		public static FrmMixerTimesLanguage Instance()
		{
			if( langFrmMixerTimes == null )
			{
				lock( syncRoot )
				{
					// A second null test inside the lock stops two threads that both passed the
					// first test from creating two instances.
					if(langFrmMixerTimes == null)
						langFrmMixerTimes = new FrmMixerTimesLanguage();	
				}
			}
			return langFrmMixerTimes;
		}
		private FrmMixerTimesLanguage()
		{
			// lbSeconds_Text is the one text given no default here, so LbSeconds_Text returns null
			// until a language pack supplies lbSeconds_Text.
			caption								="SettingTimes";
			lbMixerCode_Text					="Mixer Code:";
			lbMixerJobID_Text					="Mixing Job ID:";
			lbMixerWeight_Text					="Mixing Weight:";
			lbMixerTimes_Text					="Mixing Time:";
			vBtnOK_Text							="OK";

			infoInputTime_Text					="Please input time!";
			infoModifyTime_Text					="The time can't be less than standard time!";
			lbRemind_Text						="Remind:";
			infoMaxTime_Text					="The input times can't be more than 9999 seconds.";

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
			// The manager is set to this language and class before the lookups, all of which read
			// through the same manager object.
			lan.LanguageLocaleID				= languageID;
			lan.ClassName						= FORMNAME;
				
			GetValueForLanguage( lan, CAPTION,								ref caption);
			GetValueForLanguage( lan, LBMIXERCODE_TEXT,						ref lbMixerCode_Text);
			GetValueForLanguage( lan, LBMIXERJOBID_TEXT,					ref lbMixerJobID_Text);
			GetValueForLanguage( lan, LBMIXERWEIGHT_TEXT,					ref lbMixerWeight_Text);
			GetValueForLanguage( lan, LBMIXERTIMES_TEXT,					ref lbMixerTimes_Text);
			// This lookup can turn a null field into a text; if the key is missing, the field
			// stays null.
			GetValueForLanguage( lan, LBSECONDS_TEXT,						ref lbSeconds_Text);
			GetValueForLanguage( lan, VBTNOK_TEXT,							ref vBtnOK_Text);
			
			GetValueForLanguage( lan, INFOINPUTTIME_TEXT,					ref infoInputTime_Text);
			GetValueForLanguage( lan, INFOMODIFYTIME_TEXT,					ref infoModifyTime_Text);
			GetValueForLanguage( lan, LBREMIND_TEXT,						ref lbRemind_Text);
			GetValueForLanguage( lan, INFOMAXTIME_TEXT,						ref infoMaxTime_Text);

			
		}

		/// <summary>
		/// 从语言包中获得字符串
		/// </summary>
		private void GetValueForLanguage(LanguageManager lan,string key,ref string value)
		{
			// A null translation is ignored, so the field keeps its earlier value: the English
			// default, or the text from the last language loaded.
			string temp							= lan.TranslateClassName( key );

			if( temp != null)
			{
				value							= temp;
			}

		}
		#endregion
	}
}
