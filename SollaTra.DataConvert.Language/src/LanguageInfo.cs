using System;

namespace SollaTra.DataConvert.Language
{
	/// <summary>
	/// Information about a language file
	/// </summary>
	public struct LanguageInfo
	{
		public int locale; // the local id
		public string version; //the version afer modification
		public DateTime date;// the date of file created or modified
		public string author; // the author of this file
	}

	/// <summary>
	/// Locale id with its display name
	/// </summary>
	public struct LanguageIDStruct
	{
		/// <summary>
		/// Locale id stored as an integer LCID.
		/// </summary>
		public int locale;//LCID<==>8 digit hex number
		public string displayName;//for simple show
	}
}
