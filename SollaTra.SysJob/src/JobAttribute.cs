namespace SollaTra.SysJob
{
	/// <summary>
	/// This is the JobAttributeValuePair class
	/// 
	/// This class will be used by the Job and Ingredient 
	/// class for the JobList And Ingredient Attributes.
	/// 
	/// </summary>
	public struct JobAttribute
	{
		public string Name;
		public string Value;
	}

	/// <summary>
	/// This is the JobDisPlayAttribute class
	/// 
	/// This class will be used by the Job and Ingredient 
	/// class for the JobList And Ingredient Attributes.
	/// 
	/// </summary>
	public struct JobDisPlayAttribute
	{
		public string DisplayName;
		public string DisplayValue;
	}
}
