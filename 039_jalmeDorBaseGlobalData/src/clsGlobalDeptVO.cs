/*
 * Holds one department row as public fields, with no logic beyond ToString. Strings start empty
 * rather than null, numbers start at zero and the creation date starts at DateTime.MinValue, so
 * reading an unfilled object gives those values instead of null references.
 */
using System;

namespace jalmeDor.Base.Global.Data
{
    /// <summary>
    /// 科室基础数据对象
    /// </summary>
    [Serializable]
    public class clsGlobalDeptVO
    {
        public string m_strDEPTID_CHR = string.Empty;              //科室编码,PK,NOT NULL
        public string m_strMODIFY_DAT = string.Empty;              //修改时间
        public string m_strDEPTNAME_VCHR = string.Empty;           //部门名称
        public string m_strOPERATORID_CHR = string.Empty;          //操作员
        public string m_strADDRESS_VCHR = string.Empty;            //地址
        public string m_strSHORTNO_CHR = string.Empty;             //科室编号,NOT NULL
        public string m_strPYCODE_CHR = string.Empty;              //拼音代码
        public int m_intCATEGORY_INT = 0;                          //科室性质
        public string m_strATTRIBUTEID = string.Empty;             //单位性质
        public string m_strPARENTID = string.Empty;                //父科室id
        public int m_intINPATIENTOROUTPATIENT_INT = 0;             //科室类型1=门诊，2=住院，3＝门诊和住院
        public DateTime m_dtmCREATEDATE_DAT = DateTime.MinValue;   //创建时间
        public int m_intSTDBED_COUNT_INT = 0;                      //科室床位数
        /// <summary>
        /// Unlike the other ints this starts at 1, so a new object counts as active until a caller
        /// sets it to 0.
        /// </summary>
        public int m_intSTATUS_INT = 1;//是否有效1 有效 0无效
        public string m_strWBCODE_CHR = string.Empty;              //五笔代码
        public string m_strCODE_VCHR = string.Empty;               //编码
        public int m_intPUTMED_INT = 0; //是否配药科室
        public int m_intEXPERTDEPTFLAG_INT = 0;   //是否是专家科室

        public string m_strEXTENDID_VCHR = string.Empty;           //扩展id
        public string m_strUSERCODE_VCHR = string.Empty;        //科室亲登码字符串

        /// <summary>
        /// Returns only the department name, so anything that formats the object as a string shows
        /// that name, or an empty string if it was never set.
        /// </summary>
        public override string ToString()
        {
            return m_strDEPTNAME_VCHR;
        }
    }
}
