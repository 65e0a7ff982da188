/*
 * Holds one prescription of a waiting patient and is the element type of
 * clsMedStorePatientListInfo.m_objRecipeList. Invoice, doctor, type, department and dispensing
 * status are all kept as text.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 病人处方单信息
    /// </summary>
    [Serializable]
    public class clsOutPatientRecipeInfo : clsJALMEDOR_BaseVO
    {
        public string m_strOUTPATRECIPEID_CHR;          //处方单ID
        public string m_strINVOICENO_VCHR;      //发票号
        /// <summary>
        /// The only DateTime field; when unset it reads as DateTime.MinValue, while the string
        /// fields read as null.
        /// </summary>
        public DateTime m_datRECORDDATE_DAT;    //记录日期
        public string m_strBREAKPSTATUS;        //退号状态
        public string m_strOPREMP_CHR;      //医生姓名
        public string m_strCHECKNAME;       //检查名称
        public string m_strTYPENAME_VCHR;    //处方类型名称
        public string m_strRECIPETYPE_INT;  //处方类型
        public string m_strINTERNALNAME;    //所在科室
        /// <summary>
        /// The status is a string, so checks against it must compare text rather than numbers.
        /// </summary>
        public string m_strSTATUS_INT;      //发药状态
        public string m_strSPLIT_INT;       //分割线
        public string m_strDiagDept;//诊断科室
        public string m_strCommitDate;//取单日期/提交日期

    }
}
