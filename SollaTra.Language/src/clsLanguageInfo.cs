using System;

namespace SollaTra.Language
{
	/// <summary>
	/// 语言包语言信息结构：不包括语言名称
	/// </summary>
	public struct LanguageIDStruct
	{
		/// <summary>
		/// Locale ID that selects the language pack; the same number is what the forms pass as
		/// LanguageID.
		/// </summary>
		public int			locale;						//语言区域ID：必须
		public string		displayName;
														//显示名称：必须
              
	}

	/// <summary>
	/// 语言包语言信息结构
	/// </summary>
	public struct LanguageInfo
	{
		/// <summary>
		/// Identifies which locale this pack's metadata belongs to.
		/// </summary>
		public int			locale;						//语言区域ID：必须
		public string		version;					//版本：必须
		public DateTime		date;						//日期：必须
		public string		author;						//作者：必须
       
	}
}
