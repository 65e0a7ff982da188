/*
 * Serializable record, derived from clsJALMEDOR_BaseVO, that pairs one department (code and name)
 * with one lab item class (code and name) under an integer ID.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsDept_LabItemClass_Map_VO 的摘要说明。
	/// </summary>
	[Serializable]
    public class clsDept_LabItemClass_Map_VO : clsJALMEDOR_BaseVO
    {
        #region  变量成员

        public int m_intID;                   // 编码		
        public string m_strDEPT_CODE;           	// 科室代码
        public string m_strDEPT_NAME;             	// 科室名称
        public string m_strLABITEMCLASSCODE;           // 检验项目类别代码
        public string m_strLABITEMCLASSNAME;         //检验项目类别名称

        #endregion

        #region 构造函数

        /// <summary>
        /// Nothing is set here, so every string field starts null and the ID starts at zero.
        /// </summary>
        public clsDept_LabItemClass_Map_VO()
        {
        }

        #endregion
    }
}
