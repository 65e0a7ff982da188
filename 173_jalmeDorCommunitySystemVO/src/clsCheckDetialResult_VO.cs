/*
 * Carries one checkup item result line for a scheme: item ids, name, unit, reference limits,
 * result and print order, as public fields with no logic.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 个人体检结果
    /// </summary>
    [Serializable]
    public class clsCheckDetialResult_VO : clsJALMEDOR_BaseVO
    {
        public string m_strCheckSchemeId_chr;   //方案ID;
        public string m_strItemId_chr;          //项目ID;
        public string m_strItemName;            //项目名称
        public string m_strItemunit_vchr;       //项目单位;
        /// <summary>
        /// The limits are strings, so no numeric comparison happens here.
        /// </summary>
        public string m_strRefupper_vchr;       //提示上限;
        public string m_strReflower_vchr;       //提示下限;
        public string m_strRefresult_vchr;      //提示结果;
        public int m_intPrintOrder_int;         //顺序号;
    }
}
