/*
 * Supplies the text for the label set form: group titles, buttons, the image-mode radio buttons
 * and status messages about label templates and label files. Instance() returns one lazily created
 * object, built under a lock. Its constructor loads English defaults and a LanguageManager
 * configured from ConfigurationMain. Setting LanguageID to a new value points the manager at that
 * locale and the FROMNAME class, then runs one lookup per string. Each lookup replaces its field
 * only when it finds text, so properties always return a string even when translations are
 * incomplete.
 */
using System;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
	public class FrmLabelSetLanguage
	{
		#region field
		/// <summary>
		/// The only instance. It is volatile so the lock-free check in Instance() never observes a
		/// partly constructed object.
		/// </summary>
		private static volatile FrmLabelSetLanguage langFrmLabelSet = null;
		/// <summary>
		/// Lock object for the creation step in Instance().
		/// </summary>
		private static object syncRoot = new Object();
		/// <summary>
		/// Keys looked up by exact text through TranslateClassName, each filling the field with the
		/// matching name.
		/// </summary>
		private const string CAPTION="caption";
		/// <summary>
		/// Written to lan.ClassName at the start of every reload; lookups use the value exactly as
		/// spelled here.
		/// </summary>
		private const string FROMNAME="FrmLableSet";
		private const string GPMAINTITLE_TEXT="gpMainTitle_Text";
		private const string GPFUNCTION_TEXT="gpFunction_Text";
		private const string GPLABEL_TEXT="gpLabel_Text";
		private const string GPPREVIEW_TEXT="gpPreview_Text";
		private const string BTNDELETE_TEXT="btnDelete_Text";
		private const string BTNDESIGN_TEXT="btnDesign_Text";
		private const string BTNSAVE_TEXT="btnSave_Text";
		private const string BTNQUIT_TEXT="btnQuit_Text";
		private const string CHBENABLED_TEXT="chbEnabled_Text";
		private const string RDBNONE_TEXT="rdbNone_Text";
		private const string RDBCENTER_TEXT="rdbCenter_Text";
		private const string RDBSTRETCH_TEXT="rdbStretch_Text";
		private const string RDBZOOM_TEXT="rdbZoom_Text";
		private const string NOEXISTLABELTEMPLATE_TEXT="noExistLabelTemplate_Text";
		private const string USEDLABELTEMPLATE_TEXT="usedLabelTemplate_Text";
		private const string FAILEDSAVE_TEXT="failedSave_Text";
		private const string SUCCEEDSAVE_TEXT="succeedSave_Text";
		private const string FAILEDREADLABELFILE_TEXT="failedReadLabelFile_Text";
		private const string NOEXISTLABELFILE_TEXT="noExistLabelFile_Text";
		private const string NONELABELFUNCTIONITEM_TEXT="noneLabelFunctionItem_Text";
		
		/// <summary>
		/// Current display strings. Each keeps its constructor default until a lookup returns
		/// non-null, then keeps the latest non-null result.
		/// </summary>
		private string caption;
		private string gpMainTitle_Text;
		private string gpFunction_Text;
		private string gpLabel_Text;
		private string gpPreview_Text;
		private string btnDelete_Text;
		private string btnDesign_Text;
		private string btnSave_Text;
		private string btnQuit_Text;
		private string chbEnabled_Text;
		private string rdbNone_Text;
		private string rdbCenter_Text;
		private string rdbStretch_Text;
		private string rdbZoom_Text;
		private string noExistLabelTemplate_Text;
		private string usedLabelTemplate_Text;
		private string failedSave_Text;
		private string succeedSave_Text;
		private string failedReadLabelFile_Text;
		private string noExistLabelFile_Text;
		private string noneLabelFunctionItem_Text;
	
		/// <summary>
		/// Owned by this instance. GetInfoForLanguage reconfigures it on each language change.
		/// </summary>
		private LanguageManager lan;
		/// <summary>
		/// Starts at 0. Assigning 0 as the first value is treated as no change, so nothing is
		/// looked up.
		/// </summary>
		private int languageID;
		#endregion

		#region attribute
		public string Caption
		{
			get
			{
				return this.caption;
			}
		}
		
		public string GpMainTitle_Text
		{
			get
			{
				return this.gpMainTitle_Text;
			}
		}
		
		public string GpFunction_Text
		{
			get
			{
				return this.gpFunction_Text;
			}
		}
		
		public string GpLabel_Text
		{
			get
			{
				return this.gpLabel_Text;
			}
		}
		
		public string GpPreview_Text
		{
			get
			{
				return this.gpPreview_Text;
			}
		}
		
		public string BtnDelete_Text
		{
			get
			{
				return this.btnDelete_Text;
			}
		}
		
		public string BtnDesign_Text
		{
			get
			{
				return this.btnDesign_Text;
			}
		}
		
		public string BtnSave_Text
		{
			get
			{
				return this.btnSave_Text;
			}
		}
		
		public string BtnQuit_Text
		{
			get
			{
				return this.btnQuit_Text;
			}
		}
		
		public string ChbEnabled_Text
		{
			get
			{
				return this.chbEnabled_Text;
			}
		}
		
		public string RdbNone_Text
		{
			get
			{
				return this.rdbNone_Text;
			}
		}
		
		public string RdbCenter_Text
		{
			get
			{
				return this.rdbCenter_Text;
			}
		}
		
		public string RdbStretch_Text
		{
			get
			{
				return this.rdbStretch_Text;
			}
		}
		
		public string RdbZoom_Text
		{
			get
			{
				return this.rdbZoom_Text;
			}
		}
		
		public string NoExistLabelTemplate_Text
		{
			get
			{
				return this.noExistLabelTemplate_Text;
			}
		}
		
		public string UsedLabelTemplate_Text
		{
			get
			{
				return this.usedLabelTemplate_Text;
			}
		}
		
		public string FailedSave_Text
		{
			get
			{
				return this.failedSave_Text;
			}
		}
		
		public string SucceedSave_Text
		{
			get
			{
				return this.succeedSave_Text;
			}
		}
		
		public string FailedReadLabelFile_Text
		{
			get
			{
				return this.failedReadLabelFile_Text;
			}
		}
		
		public string NoExistLabelFile_Text
		{
			get
			{
				return this.noExistLabelFile_Text;
			}
		}
		
		public string NoneLabelFunctionItem_Text
		{
			get
			{
				return this.noneLabelFunctionItem_Text;
			}
		}
		
		public int LanguageID
		{
			get
			{
				return this.languageID;
			}
			set
			{
				// Reload happens only on a different value. Going from 0 to 4 reloads, while a
				// repeated 4 is ignored.
				if (languageID != value)
				{
					// Assigned before loading, so a failed load still leaves LanguageID at the new
					// value, and setting it again will not retry.
					languageID = value;
					// Any exception from the load is caught and dropped. The strings then mix new
					// text for keys processed before the failure with old text for the rest.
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

		#region method
		/// <summary>
		/// The outer null test lets calls after creation skip the lock. The inner test inside the
		/// lock prevents a second construction when two threads arrive together.
		/// </summary>
		public static FrmLabelSetLanguage Instance()
		{
			if (langFrmLabelSet == null)
			{
				lock (syncRoot)
				{
					if (langFrmLabelSet==null)
					{
						langFrmLabelSet = new FrmLabelSetLanguage();
					}
					
				}
			}

			return langFrmLabelSet;
		}
		
		/// <summary>
		/// Private so the object can only come from Instance(). Defaults ensure every property
		/// returns text before any locale is applied.
		/// </summary>
		private FrmLabelSetLanguage()
		{
			this.caption="Label Set ";
			this.gpMainTitle_Text="Label Set";
			this.gpFunction_Text="Function Items";
			this.gpLabel_Text="Labels";
			this.gpPreview_Text="Preview";
			this.btnDelete_Text="Delete";
			this.btnDesign_Text="Design";
			this.btnSave_Text="Save";
			this.btnQuit_Text="Quit";
			this.chbEnabled_Text="Enabled";
			this.rdbNone_Text="None";
			this.rdbCenter_Text="Center";
			this.rdbStretch_Text="Stretch";
			this.rdbZoom_Text="Zoom";
			this.noExistLabelTemplate_Text="there is no labeltemplate has been associated,please set";
			this.usedLabelTemplate_Text="the labelTemplate is being used";
			this.failedSave_Text="Save failed";
			this.succeedSave_Text="Save Succeed";
			this.failedReadLabelFile_Text="the LabelFile read failed";
			this.noExistLabelFile_Text="the LabelFile does not exist";
			this.noneLabelFunctionItem_Text="there is no Label FunctionItem";
			
		
			// Created after the defaults. Constructing it performs no lookup here, so the object
			// starts in English.
			this.lan=new LanguageManager(ConfigurationMain.LanguagePath,
				ConfigurationMain.LanguageProjectDispense,
				ConfigurationMain.LanguageUnitForm);

		}
		
		/// <summary>
		/// The only caller is the LanguageID setter. Keys are looked up one at a time in the order
		/// written.
		/// </summary>
		private void GetInfoForLanguage()
		{
			// The locale and class name are set first because every lookup below is resolved
			// against them.
			this.lan.LanguageLocaleID = languageID;
			this.lan.ClassName = FROMNAME;

			// If any call below throws, the remaining fields are not reached and keep their prior
			// text.
			this.GetValueForLanguage(this.lan, CAPTION, ref this.caption);
			this.GetValueForLanguage(this.lan, GPMAINTITLE_TEXT, ref this.gpMainTitle_Text);
			this.GetValueForLanguage(this.lan, GPFUNCTION_TEXT, ref this.gpFunction_Text);
			this.GetValueForLanguage(this.lan, GPLABEL_TEXT, ref this.gpLabel_Text);
			this.GetValueForLanguage(this.lan, GPPREVIEW_TEXT, ref this.gpPreview_Text);
			this.GetValueForLanguage(this.lan, BTNDELETE_TEXT, ref this.btnDelete_Text);
			this.GetValueForLanguage(this.lan, BTNDESIGN_TEXT, ref this.btnDesign_Text);
			this.GetValueForLanguage(this.lan, BTNSAVE_TEXT, ref this.btnSave_Text);
			this.GetValueForLanguage(this.lan, BTNQUIT_TEXT, ref this.btnQuit_Text);
			this.GetValueForLanguage(this.lan, CHBENABLED_TEXT, ref this.chbEnabled_Text);
			this.GetValueForLanguage(this.lan, RDBNONE_TEXT, ref this.rdbNone_Text);
			this.GetValueForLanguage(this.lan, RDBCENTER_TEXT, ref this.rdbCenter_Text);
			this.GetValueForLanguage(this.lan, RDBSTRETCH_TEXT, ref this.rdbStretch_Text);
			this.GetValueForLanguage(this.lan, RDBZOOM_TEXT, ref this.rdbZoom_Text);
			this.GetValueForLanguage(this.lan, NOEXISTLABELTEMPLATE_TEXT, ref this.noExistLabelTemplate_Text);
			this.GetValueForLanguage(this.lan, USEDLABELTEMPLATE_TEXT, ref this.usedLabelTemplate_Text);
			this.GetValueForLanguage(this.lan, FAILEDSAVE_TEXT, ref this.failedSave_Text);
			this.GetValueForLanguage(this.lan, SUCCEEDSAVE_TEXT, ref this.succeedSave_Text);
			this.GetValueForLanguage(this.lan, FAILEDREADLABELFILE_TEXT, ref this.failedReadLabelFile_Text);
			this.GetValueForLanguage(this.lan, NOEXISTLABELFILE_TEXT, ref this.noExistLabelFile_Text);
			// The last lookup. An exception anywhere above means this field is not refreshed.
			this.GetValueForLanguage(this.lan, NONELABELFUNCTIONITEM_TEXT, ref this.noneLabelFunctionItem_Text);
			
		}
		
		/// <summary>
		/// Replaces value only when the lookup returns non-null; an empty string counts as found.
		/// For example, after moving from one locale to another where usedLabelTemplate_Text has no
		/// entry, the property still shows the first locale's message.
		/// </summary>
		private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
		{
			string return_key = lan.TranslateClassName(key);
			if (return_key != null)
			{
				value = return_key;
			}
		}
		#endregion
	}
}
