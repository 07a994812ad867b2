/*
 * Supplies the caption, labels, list column headers, OK button text and warning messages for the
 * mixer selection window from one shared object. Instance() creates it once under a lock. The
 * constructor sets English defaults and builds a LanguageManager for the dispense project's form
 * unit. Assigning a new LanguageID looks up twenty keys under the class name FrmMixersList and
 * overwrites a text only when the language pack returns one, so untranslated keys keep their
 * earlier values. The public getters return whatever text is current.
 */
using System;
using System.Resources;

using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
	/// <summary>
	/// 投料程序窗体语言包类文件。
	/// </summary>
	public class FrmMixerListLanguage
	{
		#region 变量定义
		/// <summary>
		/// Each key string is passed unchanged to the language manager and is paired with exactly
		/// one field in GetInfoForLanguage. The spelling here decides which pack entry is read.
		/// </summary>
		private const string CAPTION						="caption";
		private const string FORMNAME						="FrmMixersList";

		private const string LBMIXERJOBID_TEXT				="lbMixerJobID_Text";
		private const string LBMIXERWEIGHT_TEXT				="lbMixerWeight_Text";
		private const string LBMIXERTIMES_TEXT				="lbMixerTimes_Text";
		private const string LBSECONDS_TEXT					="lbSeconds_Text";
		private const string LVMIXERINDEX_TEXT				="lvMixerIndex_Text";
		private const string LVMIXERCODE_TEXT				="lvMixerCode_Text";
		private const string LVMIXERNAME_TEXT				="lvMixerName_Text";
		private const string LVMIXEMAXWEIGHT_TEXT			="lvMixerMaxWeight_Text";
		private const string LVWEIGHT_TEXT					="lvWeight_Text";
		private const string LVTIMES_TEXT					="lvTimes_Text";
		private const string VBTNOK_TEXT					="vBtnOK_Text";

		private const string LBREMIND_TEXT					="lbRemind_Text";
		private const string INFOCHOOSEMIXER_TEXT			="infoChooseMixer_Text";
		private const string INFOINPUTTIME_TEXT				="infoInputTime_Text";
		private const string INFOMODIFYTIME_TEXT			="infoModifyTime_Text";
		private const string INFOMAXWEIGHT_TEXT				="infoMaxWeight_Text";
		private const string INFOMAXTIME_TEXT				="infoMaxTime_Text";
		private const string INFOUNKNOWWEIGHT_TEXT			="infoUnknowWeight_Text";
		private const string INFORUNKNOWN_TEXT				="infoUnknown_Text";


		/// <summary>
		/// Shared instance created by Instance(). It is volatile so that a reader outside the lock
		/// sees it only after construction has finished.
		/// </summary>
		private static volatile FrmMixerListLanguage langFrmMixerList = null;
		private static object			syncRoot	= new Object();
				


		private string caption;
		private string lbMixerJobID_Text;
		private string lbMixerWeight_Text;
		private string lbMixerTimes_Text;
		private string lbSeconds_Text;
		private string lvMixerIndex_Text;
		private string lvMixerCode_Text;
		private string lvMixerName_Text;
		private string lvMixerMaxWeight_Text;
		private string lvWeight_Text;
		private string lvTimes_Text;
		private string vBtnOK_Text;

		private string infoChooseMixer_Text;
		private string infoInputTime_Text;
		private string infoModifyTime_Text;
		private string lbRemind_Text;
		private string infoMaxWeight_Text;
		private string infoMaxTime_Text;
		private string infoUnknowWeight_Text;
		private string infoUnknown_Text;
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

		  

		public string LvMixerIndex_Text
		{
			get{return lvMixerIndex_Text;}
		}


		public string LvMixerCode_Text
		{
			get{return lvMixerCode_Text;}
		}


		public string LvMixerName_Text
		{
			get{return lvMixerName_Text;}
		}


		public string LvMixerMaxWeight_Text
		{
			get{return lvMixerMaxWeight_Text;}
		}


		public string LvWeight_Text
		{
			get{return lvWeight_Text;}
		}


		public string LvTimes_Text
		{
			get{return lvTimes_Text;}
		}


		public string VBtnOK_Text
		{
			get{return vBtnOK_Text;}
		}
		
		

		#endregion

		#region 提示信息
		public string InfoChooseMixer_Text
		{
			get{return infoChooseMixer_Text;}
		}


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


		public string InfoMaxWeight_Text
		{
			get{return infoMaxWeight_Text;}
		}


		public string InfoMaxTime_Text
		{
			get{return infoMaxTime_Text;}
		}


		public string InfoUnknowWeight_Text
		{
			get{return infoUnknowWeight_Text;}
		}


		public string InfoUnknown_Text
		{
			get{return infoUnknown_Text;}
		}




		#endregion
		
		public int LanguageID
		{
			get{ return languageID; }
			set
			{
				// A reload happens only when the ID differs from the stored one; since languageID
				// starts at 0, assigning 0 first triggers no lookup and the English defaults
				// remain. Failures inside the lookup are swallowed after the new ID is stored. The
				// texts may then be only partly switched, and repeating the same ID will not
				// reload them.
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
		

		public static FrmMixerListLanguage Instance()
		{
			if( langFrmMixerList == null )
			{
				lock( syncRoot )
				{
					// Checked again under the lock because another thread may have created the
					// instance between the first test and acquiring syncRoot.
					if(langFrmMixerList == null)
						langFrmMixerList = new FrmMixerListLanguage();	
				}
			}
			return langFrmMixerList;
		}
		private FrmMixerListLanguage()
		{
			caption								="Choosing Mixer";
			lbMixerJobID_Text					="Mixing Job ID:";
			lbMixerWeight_Text					="Mixing Weight:";
			lbMixerTimes_Text					="Mixing Time:";
			lbSeconds_Text						="Seconds";
			lvMixerIndex_Text					="Mixer Index";
			lvMixerCode_Text					="Mixer Code";
			lvMixerName_Text					="Mixer Name";
			lvMixerMaxWeight_Text				="Max Weight";
			// lbSeconds_Text and lvTimes_Text both start as "Seconds". They are separate keys,
			// though, and a language pack can translate them differently.
			lvWeight_Text						="Weight(L)";
			lvTimes_Text						="Seconds";
			vBtnOK_Text							="OK";

			infoChooseMixer_Text				="Please choose a mixer!";
			infoInputTime_Text					="Please input time!";
			infoModifyTime_Text					="The time can't be less than standard time!";
			lbRemind_Text						="Remind:";
			infoMaxWeight_Text					="The max weight is less than mixing weight!";
			infoMaxTime_Text					="The input times can't be more than 9999 seconds.";
			infoUnknowWeight_Text				="Unknown mixing weight, please select a mixer manually.";
			infoUnknown_Text					="Unknown";

			// Created once per instance and reused by every reload. GetInfoForLanguage changes its
			// locale and class name instead of building a new manager.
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
			// Both settings are placed on the manager before the twenty lookups below, all of
			// which go through this same manager object.
			lan.LanguageLocaleID				= languageID;
			lan.ClassName						= FORMNAME;
				
			GetValueForLanguage( lan, CAPTION,								ref caption);
			GetValueForLanguage( lan, LBMIXERJOBID_TEXT,					ref lbMixerJobID_Text);
			GetValueForLanguage( lan, LBMIXERWEIGHT_TEXT,					ref lbMixerWeight_Text);
			GetValueForLanguage( lan, LBMIXERTIMES_TEXT,					ref lbMixerTimes_Text);
			GetValueForLanguage( lan, LBSECONDS_TEXT,						ref lbSeconds_Text);
			GetValueForLanguage( lan, LVMIXERINDEX_TEXT,					ref lvMixerIndex_Text);
			GetValueForLanguage( lan, LVMIXERCODE_TEXT,						ref lvMixerCode_Text);
			GetValueForLanguage( lan, LVMIXERNAME_TEXT,						ref lvMixerName_Text);
			GetValueForLanguage( lan, LVMIXEMAXWEIGHT_TEXT,					ref lvMixerMaxWeight_Text);
			GetValueForLanguage( lan, LVWEIGHT_TEXT,						ref lvWeight_Text);
			GetValueForLanguage( lan, LVTIMES_TEXT,							ref lvTimes_Text);
			GetValueForLanguage( lan, VBTNOK_TEXT,							ref vBtnOK_Text);
			
			// These prompt and warning texts follow the same rule as the control texts: each keeps
			// its English default while the pack lacks its key.
			GetValueForLanguage( lan, INFOCHOOSEMIXER_TEXT,					ref infoChooseMixer_Text);
			GetValueForLanguage( lan, INFOINPUTTIME_TEXT,					ref infoInputTime_Text);
			GetValueForLanguage( lan, INFOMODIFYTIME_TEXT,					ref infoModifyTime_Text);
			GetValueForLanguage( lan, LBREMIND_TEXT,						ref lbRemind_Text);
			GetValueForLanguage( lan, INFOMAXWEIGHT_TEXT,					ref infoMaxWeight_Text);
			GetValueForLanguage( lan, INFOMAXTIME_TEXT,						ref infoMaxTime_Text);
			GetValueForLanguage( lan, INFOUNKNOWWEIGHT_TEXT,				ref infoUnknowWeight_Text);
			GetValueForLanguage( lan, INFORUNKNOWN_TEXT,					ref infoUnknown_Text);

			
		}

		/// <summary>
		/// 从语言包中获得字符串
		/// </summary>
		private void GetValueForLanguage(LanguageManager lan,string key,ref string value)
		{
			// Asks the manager for the key; a null answer leaves the ref field untouched. For
			// example, switching to a second language that lacks infoUnknown_Text keeps the first
			// language's text rather than going back to "Unknown".
			string temp							= lan.TranslateClassName( key );

			if( temp != null)
			{
				value							= temp;
			}

		}
		#endregion
	}
}
