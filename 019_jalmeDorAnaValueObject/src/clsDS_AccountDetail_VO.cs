using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ana.ValueObject 
{
    /// <summary>
    /// 药剂科记账明细类
    /// </summary>
    [Serializable]
    public class clsDS_AccountDetail_VO : clsJALMEDOR_BaseVO
    {
        #region "药剂科记账明细类变量"
        /// <summary>
        /// 关键SeriesID
        /// </summary>
        public long m_lngSERIESID_INT = 0;
        /// <summary>
        /// 药剂科ID
        /// </summary>
        public string m_strDrugStoreID_CHR = string.Empty;
        /// <summary>
        /// 药品代码
        /// </summary>
        public string m_strMEDICINEID_CHR = string.Empty;
        /// <summary>
        /// 药品名称
        /// </summary>
        public string m_strMEDICINENAME_VCH = string.Empty;
        /// <summary>
        /// 药品类型
        /// </summary>
        public string m_strMEDICINETYPEID_CHR = string.Empty;
        /// <summary>
        /// 住院药剂科零售价
        /// </summary>
        public double m_dblOPCALLPRICE_INT = 0.00;
        /// <summary>
        /// 住院药剂科零售价
        /// </summary>
        public double m_dblIPCALLPRICE_INT = 0.00;
        /// <summary>
        /// 配药药剂科零售价
        /// </summary>
        public double m_dblOPRETAILPRICE_INT = 0.00;
        /// <summary>
        /// IP counterpart of m_dblOPRETAILPRICE_INT. Each OP amount, gross and price in this record
        /// has an IP twin stored beside it.
        /// </summary>
        public double m_dblIPRETAILPRICE_INT = 0.00;
        /// <summary>
        /// 药品规格
        /// </summary>
        public string m_strMEDSPEC_VCHR = string.Empty;
        /// <summary>
        /// 配药核算单位
        /// </summary>
        public string m_strOPUNIT_CHR = string.Empty;
        /// <summary>
        /// 核算数量
        /// </summary>
        public double m_dblOPAMOUNT_INT = 0.00;
        /// <summary>
        /// IP counterpart of m_dblOPAMOUNT_INT.
        /// </summary>
        public double m_dblIPAMOUNT_INT = 0.00;
        /// <summary>
        /// 入出库单号
        /// </summary>
        public string m_strINSTORAGEID_VCHR = string.Empty;
        /// <summary>
        /// 批号
        /// </summary>
        public string m_strLOTNO_VCHR = string.Empty;
        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDEPTID_CHR = string.Empty;
        /// <summary>
        /// A separate field from m_strDEPTID_CHR that differs only in letter case. C# treats them
        /// as distinct, so setting one leaves the other empty.
        /// </summary>
        public string m_strDeptid_chr = string.Empty;
        /// <summary>
        /// 处方号
        /// </summary>
        public string m_strCHITTYID_VCHR = string.Empty;
        /// <summary>
        /// 类型1-入库，2-出库
        /// </summary>
        public int m_intTYPE_INT;
        /// <summary>
        /// 记账人
        /// </summary>
        public string m_strINACCOUNTID_CHR = string.Empty;
        /// <summary>
        /// 记账日期
        /// </summary>
        public DateTime m_dtmINACCOUNTDATE_DAT = DateTime.MinValue;
        /// <summary>
        /// 旧住院药剂科结存数量
        /// </summary>
        public double m_dblOPOLDGROSS_INT = 0.00;
        /// <summary>
        /// IP gross before this entry, paired with m_dblOPOLDGROSS_INT.
        /// </summary>
        public double m_dblIPOLDGROSS_INT = 0.00;
        /// <summary>
        /// 新住院药剂科结存数量
        /// </summary>
        public double m_dblENDOPAMOUNT_INT = 0.00;
        /// <summary>
        /// IP gross after this entry, paired with m_dblENDOPAMOUNT_INT.
        /// </summary>
        public double m_dblENDIPAMOUNT_INT = 0.00;
        /// <summary>
        /// 新计划单价
        /// </summary>
        public double m_dblENDOPWHOLESALEPRICE_INT = 0.00;
        /// <summary>
        /// 新批发单价
        /// </summary>
        public double m_dblENDIPWHOLESALEPRICE_INT = 0.00;
        /// <summary>
        /// 新零售单价
        /// </summary>
        public double m_dblENDOPRETAILPRICE_INT = 0.00;
        /// <summary>
        /// IP counterpart of m_dblENDOPRETAILPRICE_INT. m_dblNewRetailPrice defaults to -1 rather
        /// than 0, so an unset price and a zero price can be told apart.
        /// </summary>
        public double m_dblENDIPRETAILPRICE_INT = 0.00;
        /// <summary>
        /// 记账流水号
        /// </summary>
        public string m_strACCOUNTID_CHR = string.Empty;
        /// <summary>
        /// 单据类型
        /// </summary>
        public int m_intFORMTYPE_INT = 0;
        /// <summary>
        /// 状态 1—正常 为避免药剂科入库明细里面同一药品可以有多条入库记录
        /// </summary>
        public int m_intSTATE_INT;
        /// <summary>
        /// 是否结算期
        /// </summary>
        public int m_intISEND_INT = 0;
        /// <summary>
        /// 药品定价类型
        /// </summary>
        public string m_strTYPECODE_CHR;
        /// <summary>
        /// 本次修改零售价
        /// </summary>
        public double m_dblNewRetailPrice = -1;
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime m_dtmOperateDate = DateTime.MinValue;
        /// <summary>
        /// 生效时间
        /// </summary>
        public DateTime m_dtmValidDate = DateTime.MinValue;
        /// <summary>
        /// 药品零售单位
        /// </summary>
        public string m_strIPUNIT_CHR =string.Empty;
        /// <summary>
        /// Here m_dblPACKQTY_DEC defaults to 1, not 0 as in the other detail records, so dividing
        /// by it cannot hit zero unless a caller sets 0.
        /// </summary>
        public string m_strPRODUCTORID_CHR = string.Empty;//厂家
        /// <summary>
        /// 包装系数
        /// </summary>
        public double m_dblPACKQTY_DEC = 1.00;
        #endregion
    }
}
