/*
 * A machine record with ID, category, name, description and apply type. ToString returns the name
 * with surrounding spaces trimmed.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMachineInfo 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsMachineInfo:clsJALMEDOR_BaseVO
	{
		#region member
        /// <summary>
        /// 重写ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Throws if m_strMachineName has been set to null; it starts as empty text.
            return m_strMachineName.Trim() ;
        }
		public string m_strMachineID="";
		public string m_strCategoryID="";
		public string m_strMachineName="";
		public string m_strMachineDesc="";
		public string m_strMachineApplyTypeID="";
		#endregion
		public clsMachineInfo()
		{
		}
	}
}
