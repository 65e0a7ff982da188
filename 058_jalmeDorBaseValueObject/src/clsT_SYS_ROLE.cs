/*
 * Plain record of four public string fields for a T_SYS_ROLE row: id, name, description and
 * department id. Every field starts null, and the class has no base type or behaviour.
 */
using System;
namespace jalmeDor.Base.ValueObject
{
	/// <summary>
	/// T_SYS_ROLE:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable] 
	public class clsT_SYS_ROLE
	{
        #region 属性
 
									        #region ROLEID_CHR
		public string m_strROLEID_CHR;
        #endregion
        
									        #region NAME_VCHR
		public string m_strNAME_VCHR;
        #endregion
        
									        #region DESC_VCHR
		public string m_strDESC_VCHR;
        #endregion
        
									        #region DEPTID_CHR
		public string m_strDEPTID_CHR;
        #endregion
        
								
		#endregion
	}
}
