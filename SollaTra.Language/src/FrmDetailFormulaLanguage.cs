/*
 * Holds the texts for the formula detail form in one shared object: labels, group titles, grid
 * column headers, a help line and the OK button. The private constructor sets English defaults,
 * builds lbdlvColors_List from four of the column strings and creates a LanguageManager.
 * Instance() builds that object once under double-checked locking. Setting LanguageID to a new
 * value runs GetInfoForLanguage, which points the manager at the locale and the FrmDetailFormula
 * section, replaces each string that has a translation, and then builds a fresh lbdlvColors_List.
 */
using System;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
	/// <summary>
	/// 《FrmDetailFormula》多语言控制
	/// </summary>
	// Singleton Pattern    - A class of which only a single instance can exist.
	public class FrmDetailFormulaLanguage
	{
		// Constant
		private const string CAPTION							= "caption";
		/// <summary>
		/// Section name assigned to lan.ClassName, so every key below is looked up inside this
		/// form's part of the language data.
		/// </summary>
		private const string FROMNAME							= "FrmDetailFormula";
		private const string LTXTCOLORT_TEXT					= "ltxtColor_Text";
		private const string LTXTSYSTEM_TEXT					= "ltxtSystem_Text";
		private const string LTXTCUSTOMER_TEXT					= "ltxtCustomer_Text";
		private const string LTXTPRODUCT_TEXT					= "ltxtProduct_Text";
		private const string LTXTDATE_TEXT						= "ltxtDate_Text";
		/// <summary>
		/// The lookup key is ltxtBarCode_Text, whatever the constant's own name suggests.
		/// </summary>
		private const string LTXTBARCODE_TEXT_TEXT				= "ltxtBarCode_Text";
		private const string LTXTDISCOUNT_TEXT					= "ltxtDisCount_Text";
		private const string LTXTPRICE_TEXT						= "ltxtPrice_Text";
		private const string LTXTRGB_TEXT						= "ltxtRgb_Text";
		private const string LTXTNOTE_TEXT						= "ltxtNote_Text";
		private const string BASECANMAIN_TEXT					= "baseCanMain_Text";
		private const string LBLBARREL_TEXT						= "lblBarrel_Text";
		private const string LBLCAN_TEXT						= "lblCan_Text";
		private const string GPFORMULAINFO_GROUPTITLE			= "gpFormulaInfo_GroupTitle";
		private const string GPCAN_GROUPTITLE					= "gpCan_GroupTitle";
		private const string GPCOLOR_GROUPTITLE					= "gpColor_GroupTitle";
		private const string GPBASE_GROUPTITLE					= "gpBase_GroupTitle";
		/// <summary>
		/// Grid column keys. Code, Name, Amount and Color also feed lbdlvColors_List, while Big,
		/// Small and Minitrim are exposed only through their own properties.
		/// </summary>
		private const string LBDLVCOLORS_LIST_CODE				= "lbdlvColors_List_Code";
		private const string LBDLVCOLORS_LIST_NAME				= "lbdlvColors_List_Name";
		private const string LBDLVCOLORS_LIST_AMOUNT			= "lbdlvColors_List_Amount";
        private const string LBDLVCOLORS_LIST_COLOR             = "lbdlvColors_List_Color";
		private const string LBDLVCOLORS_LIST_BIG				= "lbdlvColors_List_Big";
		private const string LBDLVCOLORS_LIST_SMALL				= "lbdlvColors_List_Small";
		private const string LBDLVCOLORS_LIST_MINITRIM			= "lbdlvColors_List_Minitrim";
		private const string HELPINPUT_TEXT						= "helpInput_Text";
		private const string BTNOK_TEXT							= "btnOK_Text";


		// Member
		private LanguageManager lan;

		/// <summary>
		/// Starts at 0, so the English texts stay until a different ID is set.
		/// </summary>
		private int languageID;
		private string caption;
		private string ltxtColor_Text;
		private string ltxtSystem_Text;
		private string ltxtCustomer_Text;
		private string ltxtProduct_Text;
		private string ltxtDate_Text;
		private string ltxtNote_Text;
		private string ltxtBarCode_Text;
		private string ltxtDisCount_Text;
		private string ltxtPrice_Text;
		private string ltxtRgb_Text;
		private string baseCanMain_Text;
		private string lblBarrel_Text;
		private string lblCan_Text;
		private string gpFormulaInfo_GroupTitle;
		private string gpCan_GroupTitle;
		private string gpColor_GroupTitle;
		private string gpBase_GroupTitle;

		//DataGridView
		private string lbdlvColors_List_Code;
		private string lbdlvColors_List_Name;
		private string lbdlvColors_List_Amount;
		private string lbdlvColors_List_Big;
		private string lbdlvColors_List_Small;
		private string lbdlvColors_List_Minitrim;
		private string lbdlvColors_List_Color;
		private string helpInput_Text;

		/// <summary>
		/// Column header list in the order Code, Name, Amount, Color. Each language load replaces
		/// it with a new object.
		/// </summary>
		private System.Collections.ArrayList lbdlvColors_List;
		
		//按钮
		private string btnOK_Text;

		//ThreadSafe Singleton
		private static volatile FrmDetailFormulaLanguage langFrmDetailFormula = null;
		private static object syncRoot						= new Object();
 
		//------------------------属性--------------------------------
		// 语言方案
		public int LanguageID
		{
			get{return this.languageID;}
			set
			{
				// Only a different ID reloads. languageID is stored first and any exception from
				// loading is discarded. On a failure, the fields read so far hold the new
				// language, the rest and lbdlvColors_List keep their old contents, and setting the
				// same ID again does nothing.
				if(this.languageID != value)
				{
					this.languageID = value;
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

		public string BtnOK_Text
		{
			get{return this.btnOK_Text;}
		}

		/// <summary>
		/// Help line text. The default begins with a space, and a translation replaces the whole
		/// string.
		/// </summary>
		public string HelpInput_Text
		{
			get{return this.helpInput_Text;}
		}

		#region Other Property
		/// <summary>
		/// 窗体标题
		/// </summary>
		public string Caption
		{
			get{return this.caption;}
		}

		/// <summary>
		/// 配方编码（标签）
		/// </summary>
		public string LtxtColor_Text
		{
			get{return this.ltxtColor_Text;}
		}

		/// <summary>
		/// 系列（标签）
		/// </summary>
		public string LtxtSystem_Text
		{
			get{return this.ltxtSystem_Text;}
		}

		/// <summary>
		/// 客户（标签）
		/// </summary>
		public string LtxtCustomer_Text
		{
			get{return this.ltxtCustomer_Text;}
		}

		/// <summary>
		/// 产品（标签）
		/// </summary>
		public string LtxtProduct_Text
		{
			get{return this.ltxtProduct_Text;}
		}

		/// <summary>
		/// 返回日期（标签）
		/// </summary>
		public string LtxtDate_Text
		{
			get{return this.ltxtDate_Text;}
		}

		/// <summary>
		/// 备注（标签）
		/// </summary>
		public string LtxtNote_Text
		{
			get{return this.ltxtNote_Text;}
		}

		/// <summary>
		/// 配方条码（标签）
		/// </summary>
		public string LtxtBarCode_Text
		{
			get{return this.ltxtBarCode_Text;}
		}

		/// <summary>
		/// 折扣（标签）
		/// </summary>
		public string LtxtDisCount_Text
		{
			get{return this.ltxtDisCount_Text;}
		}

		/// <summary>
		/// 价格（标签）
		/// </summary>
		public string LtxtPrice_Text
		{
			get{return this.ltxtPrice_Text;}
		}

		/// <summary>
		/// RGB（标签）
		/// </summary>
		public string LtxtRgb_Text
		{
			get{return this.ltxtRgb_Text;}
		}

		/// <summary>
		/// 属 性（标签）
		/// </summary>
		public string BaseCanMain_Text
		{
			get{return this.baseCanMain_Text;}
		}

		/// <summary>
		/// 桶  数（标签）
		/// </summary>
		public string LblBarrel_Text
		{
			get{return this.lblBarrel_Text;}
		}

		/// <summary>
		/// 尺  寸（标签）
		/// </summary>
		public string LblCan_Text
		{
			get{return this.lblCan_Text;}
		}

		/// <summary>
		/// 配方信息（标签）
		/// </summary>
		public string GpFormulaInfo_GroupTitle
		{
			get{return this.gpFormulaInfo_GroupTitle;}
		}

		/// <summary>
		/// 尺寸信息（标签）
		/// </summary>
		public string GpCan_GroupTitle
		{
			get{return this.gpCan_GroupTitle;}
		}

		/// <summary>
		/// 组分信息（标签）
		/// </summary>
		public string GpColor_GroupTitle
		{
			get{return this.gpColor_GroupTitle;}
		}

		/// <summary>
		/// 基桶信息（标签）
		/// </summary>
		public string GpBase_GroupTitle
		{
			get{return this.gpBase_GroupTitle;}
		}

		/// <summary>
		/// 代码
		/// </summary>
		public string LbdlvColors_List_Code
		{
			get{return this.lbdlvColors_List_Code;}
		}

		/// <summary>
		/// 名称
		/// </summary>
		public string LbdlvColors_List_Name
		{
			get{return this.lbdlvColors_List_Name;}
		}

		/// <summary>
		/// 数量
		/// </summary>
		public string LbdlvColors_List_Amount
		{
			get{return this.lbdlvColors_List_Amount;}
		}

		/// <summary>
		/// 大型
		/// </summary>
		public string LbdlvColors_List_Big
		{
			// Translated on each load but not part of lbdlvColors_List, so callers that need this
			// header read it here. The same holds for Small and Minitrim.
			get{return this.lbdlvColors_List_Big;}
		}

		/// <summary>
		/// 小型
		/// </summary>
		public string LbdlvColors_List_Small
		{
			get{return this.lbdlvColors_List_Small;}
		}

		/// <summary>
		/// Minitrim量
		/// </summary>
		public string LbdlvColors_List_Minitrim
		{
			get{return this.lbdlvColors_List_Minitrim;}
		}

        /// <summary>
        /// 颜色
        /// </summary>
        public string LbdlvColors_List_Color
        {
            get { return this.lbdlvColors_List_Color; }
        }

        /// <summary>
        /// Data: dataGridView Colors
        /// </summary>
        public System.Collections.ArrayList LbdlvColors_List
        {
            // Returns the current list object. After a language change a new list is returned, so
            // a reference saved earlier still shows the previous headers.
            get { return this.lbdlvColors_List; }
        }
		#endregion


		public static FrmDetailFormulaLanguage Instance()
		{
			if (langFrmDetailFormula == null)
			{
				lock (syncRoot)
				{
					// Rechecked under the lock so two threads that both found null create only one
					// object. The volatile field makes the assigned reference visible to other
					// threads.
					if (langFrmDetailFormula == null)
					{
						langFrmDetailFormula = new FrmDetailFormulaLanguage();
					}
				}
			}
			return langFrmDetailFormula;
		}


		// Private method
		private FrmDetailFormulaLanguage()
		{
			// English defaults shown until a translation replaces them. Note that the RGB label,
			// ltxtRgb_Text, defaults to "Color".
			caption					= "Formula Information";
			ltxtColor_Text			= "Formula Code";
			ltxtSystem_Text			= "Collection";
			ltxtCustomer_Text		= "Customer";
			ltxtProduct_Text		= "Product";
			ltxtDate_Text			= "Creation Date";
			ltxtNote_Text			= "Comment";
			ltxtBarCode_Text		= "BarCode";
			ltxtDisCount_Text		= "Discount(%)";
			ltxtPrice_Text			= "Price";
			baseCanMain_Text		= "Base";
			lblBarrel_Text			= "Number of cans";
			lblCan_Text				= "Can size";
			ltxtRgb_Text			= "Color";

			btnOK_Text				= "OK";

			helpInput_Text			= " when Input  amount and unit,Please separated by spaces!";
			//GroupTitle
			this.gpFormulaInfo_GroupTitle		= "Formula Information";
			this.gpCan_GroupTitle				= "Can Information";
			this.gpColor_GroupTitle				= "Component Information";
			this.gpBase_GroupTitle				= "Base Information";

			//DataGridView
			this.lbdlvColors_List_Code			= "Code";
			this.lbdlvColors_List_Name			= "Name";
			this.lbdlvColors_List_Amount		= "Amount";
			this.lbdlvColors_List_Big			= "Big";
			this.lbdlvColors_List_Small			= "Small";
			this.lbdlvColors_List_Minitrim		= "Minitrim";
            this.lbdlvColors_List_Color         = "Color";


			//DataGridView
			this.lbdlvColors_List			    = new System.Collections.ArrayList();
			// Only four entries are added; the Big, Small and Minitrim strings are never placed in
			// this list.
			this.lbdlvColors_List.Add(this.lbdlvColors_List_Code);
			this.lbdlvColors_List.Add(this.lbdlvColors_List_Name);
			this.lbdlvColors_List.Add(this.lbdlvColors_List_Amount);
            this.lbdlvColors_List.Add(this.lbdlvColors_List_Color);

			// Created after all defaults and held by this object alone. GetInfoForLanguage is its
			// only user here.
			lan = new LanguageManager(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense, ConfigurationMain.LanguageUnitForm);
		}

		private void GetInfoForLanguage()
		{
			// Locale and section go first because every TranslateClassName call below depends on
			// them.
			lan.LanguageLocaleID	= this.languageID;
			lan.ClassName			= FROMNAME;

			GetValueForLanguage(lan, CAPTION,					ref caption);
			GetValueForLanguage(lan, LTXTCOLORT_TEXT,			ref ltxtColor_Text);
			GetValueForLanguage(lan, LTXTSYSTEM_TEXT,			ref ltxtSystem_Text);
			GetValueForLanguage(lan, LTXTCUSTOMER_TEXT,			ref ltxtCustomer_Text);
			GetValueForLanguage(lan, LTXTPRODUCT_TEXT,			ref ltxtProduct_Text);
			GetValueForLanguage(lan, LTXTDATE_TEXT,				ref ltxtDate_Text);
			GetValueForLanguage(lan, LTXTBARCODE_TEXT_TEXT,		ref ltxtBarCode_Text);
			GetValueForLanguage(lan, LTXTDISCOUNT_TEXT,			ref ltxtDisCount_Text);
			GetValueForLanguage(lan, LTXTPRICE_TEXT,			ref ltxtPrice_Text);
			GetValueForLanguage(lan, LTXTRGB_TEXT,				ref ltxtRgb_Text);
			GetValueForLanguage(lan, LTXTNOTE_TEXT,				ref ltxtNote_Text);
			GetValueForLanguage(lan, BASECANMAIN_TEXT,			ref baseCanMain_Text);
			GetValueForLanguage(lan, LBLBARREL_TEXT,			ref lblBarrel_Text);
			GetValueForLanguage(lan, LBLCAN_TEXT,				ref lblCan_Text);
			GetValueForLanguage(lan, GPFORMULAINFO_GROUPTITLE,	ref gpFormulaInfo_GroupTitle);
			GetValueForLanguage(lan, GPCAN_GROUPTITLE,			ref gpCan_GroupTitle);
			GetValueForLanguage(lan, GPCOLOR_GROUPTITLE,		ref gpColor_GroupTitle);
			GetValueForLanguage(lan, GPBASE_GROUPTITLE,			ref gpBase_GroupTitle);

			//DataGridView
			GetValueForLanguage(lan, LBDLVCOLORS_LIST_CODE,		ref lbdlvColors_List_Code);
			GetValueForLanguage(lan, LBDLVCOLORS_LIST_NAME,		ref lbdlvColors_List_Name);
			GetValueForLanguage(lan, LBDLVCOLORS_LIST_AMOUNT,	ref lbdlvColors_List_Amount);
            GetValueForLanguage(lan, LBDLVCOLORS_LIST_COLOR,    ref lbdlvColors_List_Color);
			GetValueForLanguage(lan, LBDLVCOLORS_LIST_BIG,		ref lbdlvColors_List_Big);
			GetValueForLanguage(lan, LBDLVCOLORS_LIST_SMALL,	ref lbdlvColors_List_Small);
			GetValueForLanguage(lan, LBDLVCOLORS_LIST_MINITRIM,	ref lbdlvColors_List_Minitrim);
			GetValueForLanguage(lan, HELPINPUT_TEXT,			ref helpInput_Text);

			GetValueForLanguage(lan, BTNOK_TEXT,				ref btnOK_Text);

			//DataGridView
			this.lbdlvColors_List	= new System.Collections.ArrayList();
			this.lbdlvColors_List.Add(this.lbdlvColors_List_Code);
			this.lbdlvColors_List.Add(this.lbdlvColors_List_Name);
			this.lbdlvColors_List.Add(this.lbdlvColors_List_Amount);
			this.lbdlvColors_List.Add(this.lbdlvColors_List_Color);

		}

		private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
		{
			// Only a non-null result overwrites, so each field falls back to whatever it held
			// before. On the first load that is the constructor default; after that, it is the
			// previous language's text.
			string str	= lan.TranslateClassName(key);
			if(null != str)
			{
				value	= str;
			}
		}
	}
}
