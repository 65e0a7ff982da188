/*
 * Holds one row linking a charge item to an insurance charge item, with its codes, grouping, names
 * and audit fields. Every field is a public string that starts as "", so an unset value reads as
 * empty rather than null. Unlike most value objects here, it does not derive from
 * clsJALMEDOR_BaseVO.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// YB_CHARGE_VO 的摘要说明。
    /// </summary>
    /// 
    [Serializable]
    public class YB_CHARGE_VO
    {
        public YB_CHARGE_VO()
        {
        }
        /// <summary>
        /// Static, so every instance shares this one value. The two date fields below are strings,
        /// so they must be parsed before they can be compared with it.
        /// </summary>
        public static readonly System.DateTime m_dtNullDate = System.DateTime.MinValue;		//空时间

        public string m_strYBCHARGEID_CHR = "";		/*--医保收费项目ID--*/
        public string m_strCHARGEITEMID_CHR = "";	/*--收费项目ID--*/
        public string m_strITEMCODE_VCHR = "";
        public string m_strITEMNAME_VCHR = "";
        public string m_strXMCDEA = "";				/*--A代码--*/
        public string m_strXMCDEB = "";				/*--B代码--*/
        public string m_strXMDESC = "";				/*--项目名称--*/
        public string m_strZDFL = "";				/*--组队分类--*/
        public string m_strFLMC = "";				/*--分类名称--*/
        public string m_strDMZH = "";				/*--代码组合--*/
        public string m_strZHSM = "";				/*--组合说明--*/
        public string m_strCREATORID_CHR = "";		/*--创建人ID--*/
        /// <summary>
        /// Typed string despite the dt prefix, so the date is stored as text in whatever format the
        /// writer used.
        /// </summary>
        public string m_dtCREATEDATE_DAT = "";		/*--创建时间--*/
        public string m_strMENDERID_CHR = "";		/*--更新人ID--*/
        public string m_dtMENDERDATE_DAT = "";		/*--最近更新时间--*/

    }
}
