using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// Summary description for clsDS_Outstorage_Detail.
    /// </summary>
    [Serializable]
    public class clsDS_Outstorage_Detail : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public long m_lngSERIESID_INT;
        /// <summary>
        /// Second serial, kept apart from m_lngSERIESID_INT. Most fields have no initializer, so
        /// strings are null and numbers 0 until set. Only the recipe, operator and type ID strings
        /// at the end start empty. m_intSTORAGESERIESID_CHR holds a string, so read it as text.
        /// </summary>
        public long m_lngSERIESID2_INT;
        /// <summary>
        /// 药名代码
        /// </summary>
        public string m_strMEDICINEID_CHR;
        /// <summary>
        /// 药名
        /// </summary>
        public string m_strMEDICINENAME_VCHR;
        /// <summary>
        /// 规格
        /// </summary>
        public string m_strMEDSPEC_VCHR;
        /// <summary>
        /// 门诊数量
        /// </summary>
        public double m_dblOPAMOUNT_INT;
        /// <summary>
        /// 单位
        /// </summary>
        public string m_strOPUNIT_CHR;
        /// <summary>
        /// 住院数量
        /// </summary>
        public double m_dblIPAMOUNT_INT;
        /// <summary>
        /// 住院单位
        /// </summary>
        public string m_strIPUNIT_CHR;
        /// <summary>
        /// 包装量
        /// </summary>
        public double m_dblPACKQTY_DEC;
        /// <summary>
        /// 门诊批发价
        /// </summary>
        public double m_dblOPWHOLESALEPRICE_INT;
        /// <summary>
        /// 住院批发价
        /// </summary>
        public double m_dblIPWHOLESALEPRICE_INT;
        /// <summary>
        /// 门诊零售价
        /// </summary>
        public double m_dblOPRETAILPRICE_INT;
        /// <summary>
        /// 住院零售价
        /// </summary>
        public double m_dblIPRETAILPRICE_INT;
        /// <summary>
        /// 批号
        /// </summary>
        public string m_strLOTNO_VCHR;
        /// <summary>
        /// 有效期
        /// </summary>
        public DateTime m_datVALIDPERIOD_DAT;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS;
        /// <summary>
        /// 驳回原因
        /// </summary>
        public string m_strRejectReason;
        /// <summary>
        /// 入库单号
        /// </summary>
        public string m_strInStorageid;
        /// <summary>
        /// 入库日期
        /// </summary>
        public DateTime m_dtmINSTORAGEDATE_DAT;
        /// <summary>
        /// 入库流水号
        /// </summary>
        public string m_intSTORAGESERIESID_CHR;
        /// <summary>
        /// 厂家编号
        /// </summary>
        public string m_strPRODUCTORID_CHR;
        /// <summary>
        /// 药库药剂入库入库单代码
        /// </summary>
        public string m_strDSInStorageid;
        /// <summary>
        /// 处方票号
        /// </summary>
        public string m_strOutPatientRecipeid = string.Empty;
        /// <summary>
        /// 操作员编号
        /// </summary>
        public string m_strOperatorid = string.Empty;
        /// <summary>
        /// 药理分类
        /// </summary>
        public string m_strMedicineTypeid = string.Empty;
    }
}
