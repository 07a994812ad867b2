/*
 * Plain data types with public fields and no methods: an enum of three class kinds, plus small
 * structs pairing names, values, counts, locales and language IDs.
 */
namespace langmngr
{
	using System;
	using System.Windows.Forms;
	using SollaTra.Systems;

	public enum EnumClassType
	{
		properties,
		constants,
		external
	}

	public struct LanguageInfo
	{
		public int    locale;
		public string version;
		public DateTime date;
		public string author;
	}

	/// <summary>
	/// Being a struct, each copy keeps its own editFlag, so changing a copy leaves the original
	/// unchanged.
	/// </summary>
	public struct OpendLanguageInfo
	{
		public int locale;
		public string displayName;
		public Boolean editFlag;
	}

	public struct SingleNode
	{
		public string name;
		public string value;
	}

	public struct StrLauguage
	{
		public int LangID;
		public string LangName;
	}

	public struct StrSoft
	{
		public int Code;
		public string Name;
		public int LangID;
	}

	public struct FUE
	{
		public string name;
		public int count;
	}

}
