/*
 * Serializable record of four code strings and an int disporder that starts at 0.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 项目套项目关系表
	/// </summary>
	[Serializable]
	public class grpItem_VO:clsJALMEDOR_BaseVO
	{
		public string groupcode_chr;
		public string deptid_chr;
		public string itemid_chr;
		public string flag_chr;
		public int disporder=0;
	}
}
