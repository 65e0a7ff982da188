using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// clsDS_StorageCheckDetail_VO.
    /// </summary>
    [Serializable]
    public class clsDS_StorageCheckDetail_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Serial of this detail row. It is 0 until assigned.
        /// </summary>
        public long m_lngSERIESID_INT;
        /// <summary>
        /// Second serial, kept apart from m_lngSERIESID_INT. The two are set independently.
        /// </summary>
        public long m_lngSERIESID2_INT;
        /// <summary>
        /// Validity date kept with the lot number. An unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime m_dtmVALIDPERIOD_DAT;
        /// <summary>
        /// 剔除否
        /// </summary>
        public int m_intISZERO_INT;
        /// <summary>
        /// 修改日期
        /// </summary>
        public DateTime m_dtmMODIFYDATE_DAT;
        /// <summary>
        /// Row status, 0 until set. The last-update and rack-code strings at the end have no
        /// initializer, so they stay null, unlike the empty-string fields above.
        /// </summary>
        public int m_intSTATUS_INT;
        /// <summary>
        /// 药名编号
        /// </summary>
        public string m_strMedicineCode = string.Empty;
        /// <summary>
        /// 药名
        /// </summary>
        public string m_strMEDICINENAME_VCHR = string.Empty;
        /// <summary>
        /// 规格
        /// </summary>
        public string m_strMEDSPEC_VCHR = string.Empty;
        /// <summary>
        /// 门诊单位
        /// </summary>
        public string m_strOPUNIT_CHR = string.Empty;
        /// <summary>
        /// 批号
        /// </summary>
        public string m_strLOTNO_VCHR = string.Empty;
        /// <summary>
        /// 厂家编号
        /// </summary>
        public string m_strPRODUCTORID_CHR = string.Empty;
        /// <summary>
        /// 应包装量
        /// </summary>
        public double m_dblPACKQTY_DEC;
        /// <summary>
        /// 盘点原因
        /// </summary>
        public string m_strCHECKREASON_VCHR = string.Empty;
        /// <summary>
        /// 门诊计价标识
        /// </summary>
        public double m_dblOPCHARGEFLG_INT;
        /// <summary>
        /// 住院计价标识
        /// </summary>
        public double m_dblIPCHARGEFLG_INT;
        /// <summary>
        /// 修改人
        /// </summary>
        public string m_strMODIFIER_CHR = string.Empty;
        /// <summary>
        /// 药库药剂入库日期
        /// </summary>
        public DateTime m_dtmDSINSTORAGEDATE_DAT;
        /// <summary>
        /// 领药单单号
        /// </summary>
        public string m_strINDRUGSTOREID_VCHR = string.Empty;
        /// <summary>
        /// 药理分类
        /// </summary>
        public string m_strMedicineTypeID = string.Empty;
        /// <summary>
        /// 住院零售价(现有)
        /// </summary>
        public double m_dblIPRETAILPRICE_INT = 0;
        /// <summary>
        /// 门诊零售价(现有)
        /// </summary>
        public double m_dblOPRETAILPRICE_INT = 0;
        /// <summary>
        /// 住院进价(现有)
        /// </summary>
        public double m_dblIPCALLPRICE_INT = 0;
        /// <summary>
        /// 门诊进价(现有)
        /// </summary>
        public double m_dblOPCALLPRICE_INT = 0;
        /// <summary>
        /// 住院单位
        /// </summary>
        public string m_strIPUNIT_CHR = string.Empty;
        /// <summary>
        /// 药品单位
        /// </summary>
        public string m_strUNIT_CHR = string.Empty;
        /// <summary>
        /// Inpatient and outpatient quantities are held in separate fields, each beside its own
        /// unit field. The result fields below hold the current quantity minus the book quantity. A
        /// count of 48 against a book of 50 gives 48 - 50 = -2, a shortfall.
        /// </summary>
        public double m_dblIPREALGROSS_INT = 0;
        /// <summary>
        /// Outpatient counterpart of m_dblIPREALGROSS_INT. Both start at 0.
        /// </summary>
        public double m_dblOPREALGROSS_INT = 0;
        /// <summary>
        /// 住院盘点量
        /// </summary>
        public double m_dblIPCHECKGROSS_INT = 0;
        /// <summary>
        /// 门诊盘点量
        /// </summary>
        public double m_dblOPCHECKGROSS_INT = 0;
        /// <summary>
        /// 住院盈亏量（现有量-账面量）
        /// </summary>
        public double m_dblIPCHECKRESULT_INT = 0;
        /// <summary>
        /// 门诊盈亏量（现有量-账面量）
        /// </summary>
        public double m_dblOPCHECKRESULT_INT = 0;
        /// <summary>
        /// 上次修改时间
        /// </summary>
        public string m_strLASTUPDATETIME;
        /// <summary>
        /// 上次修改人
        /// </summary>
        public string m_strLASTUPDATEEMPID;
        /// <summary>
        /// 储位码
        /// </summary>
        public string m_strSTORAGERACKCODE_VCHR;
    }
}
