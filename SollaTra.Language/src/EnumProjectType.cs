namespace SollaTra.Language
{
	/// <summary>
	/// 企业信息的枚举类型
	/// </summary>

	public enum EnumProjectType
	{
		/// <summary>
		/// Members have the implicit values 0, 1 and 2 in this order; reordering them changes
		/// stored or compared numbers.
		/// </summary>
		Dispense,									//项目为：权系统或投料系统
		Job,										//项目为作业系统
		Drive										// 项目为 司机系统
	}
}
