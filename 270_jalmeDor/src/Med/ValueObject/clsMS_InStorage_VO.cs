using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// Summary description for clsMS_Instorage_VO.
    /// </summary>
    [Serializable]
    public class clsMS_InStorage_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Serial of the document. The fields from here to the buyer name have no initializer, so
        /// they start null or 0. The strings from m_strRETURNDEPT_CHR onward start empty instead.
        /// </summary>
        public long m_lngSERIESID_INT;
        /// <summary>
        /// Document number, a string separate from the serial above.
        /// </summary>
        public string m_strINSTORAGEID_VCHR;
        /// <summary>
        /// Form type, 0 until set.
        /// </summary>
        public int m_intFORMTYPE_INT;
        /// <summary>
        /// Inbound type, 0 until set.
        /// </summary>
        public int m_intINSTORAGETYPE_INT;
        /// <summary>
        /// State, 0 until set.
        /// </summary>
        public int m_intSTATE_INT;
        public string m_strSTORAGEID_CHR;
        /// <summary>
        /// Vendor ID. m_strVENDORName on the next line holds its display name, and setting one does
        /// not fill the other.
        /// </summary>
        public string m_strVENDORID_CHR;
        public string m_strVENDORName;
        /// <summary>
        /// Buyer ID. Its name is held apart in m_strBUYERName.
        /// </summary>
        public string m_strBUYERID_CHAR;
        public string m_strBUYERName;
        /// <summary>
        /// 验收人
        /// </summary>
        public string m_strSTORAGERID_CHAR;
        /// <summary>
        /// 科主任
        /// </summary>
        public string m_strDirectorid;
        /// <summary>
        /// 科主任(I)     
        /// </summary>
        public string m_strDirectorName;
        /// <summary>
        /// 验收人
        /// </summary>
        public string m_strSTORAGERName;
        /// <summary>
        /// 审批人
        /// </summary>
        public string m_strACCOUNTERID_CHAR;
        /// <summary>
        /// 审批人
        /// </summary>
        public string m_strACCOUNTERName;
        /// <summary>
        /// 库房验收日期
        /// </summary>
        public DateTime m_dtmINSTORAGEDATE_DAT;
        /// <summary>
        /// 建单时间
        /// </summary>
        public DateTime m_dtmNEWORDER_DAT;
        /// <summary>
        /// 采购员验收时间
        /// </summary>
        public DateTime m_dtmEXAM_DAT;
        /// <summary>
        /// 审批日期
        /// </summary>
        public DateTime m_dtmACCOUNT_DAT;
        /// <summary>
        /// 供货单号
        /// </summary>
        public string m_strSUPPLYCODE_VCHR;
        /// <summary>
        /// 发票编号
        /// </summary>
        public string m_strINVOICECODE_VCHR;
        /// <summary>
        /// 发票日期
        /// </summary>
        public DateTime m_dtmINVOICEDATER_DAT;
        /// <summary>
        /// Payment state, 0 until set.
        /// </summary>
        public int m_intPAYSTATE_INT;
        /// <summary>
        /// Stays DateTime.MinValue until a payment date is set.
        /// </summary>
        public DateTime m_dtmPAYDATE_DAT;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strCOMMNET_VCHR;
        /// <summary>
        /// 建单人
        /// </summary>
        public string m_strMAKERID_CHR;
        /// <summary>
        /// 建单人(I)
        /// </summary>
        public string m_strMAKERName;
        /// <summary>
        /// 采购员验收
        /// </summary>
        public string m_strEXAMERID_CHR;
        /// <summary>
        /// 采购员验收(I)
        /// </summary>
        public string m_strEXAMERName;
        /// <summary>
        /// 审批人
        /// </summary>
        public string m_strINACCOUNTERID_CHR;
        /// <summary>
        /// 审批人
        /// </summary>
        public string m_strINACCOUNTERName;
        /// <summary>
        /// 供应商许可证号
        /// </summary>
        public string m_strSupplierLicense;
        /// <summary>
        /// 退货科室代码
        /// </summary>
        public string m_strRETURNDEPT_CHR = string.Empty;
        /// <summary>
        /// 供应科室编号
        /// </summary>
        public string m_strExportDeptID_CHR = string.Empty;
        /// <summary>
        /// 供应科室
        /// </summary>
        public string m_strExportDept_CHR = string.Empty;
        /// <summary>
        /// 药品药剂分类
        /// </summary>
        public string m_strTYPECODE_VCHR = string.Empty;
        /// <summary>
        /// 供应科室药品药剂分类
        /// </summary>
        public string m_strOutTypeCode_vchr = string.Empty;
        /// <summary>
        /// 药品药剂分类(I)
        /// </summary>
        public string m_strTYPECODEName_VCHR = string.Empty;
        /// <summary>
        /// 供应科室药品药剂分类(I)
        /// </summary>
        public string m_strOutTypeName_vchr = string.Empty;
        /// <summary>
        /// 药剂科相关出库单号(I)
        /// </summary>
        public string m_strOUTDRUGSTOREID_VCHR = string.Empty;
        /// <summary>
        /// 药剂科相关领药单号(I)
        /// </summary>
        public string m_strAskID_VCHR = string.Empty;
        }
}
