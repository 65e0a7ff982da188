using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// Summary description for clsDS_StorageDetail_VO.
    /// </summary>
    [Serializable]
    public class clsDS_StorageDetail_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Stock detail serial, 0 until assigned. m_lngRELATEDSERIESID_INT holds the counterpart
        /// serial. The m_dblOld* fields hold the real quantities from before a change, beside the
        /// current ones. STATUS starts at 0 and m_intSubStorageType at 1.
        /// </summary>
        public long m_lngSERIESID_INT = 0;
        /// <summary>
        /// 药库药剂库流水号对方流水号
        /// </summary>
        public long m_lngRELATEDSERIESID_INT;
        /// <summary>
        /// 药库编号
        /// </summary>
        public string m_strDRUGSTOREID_CHR = string.Empty;
        /// <summary>
        /// 药名编号
        /// </summary>
        public string m_strMEDICINEID_CHR = string.Empty;
        /// <summary>
        /// 药名
        /// </summary>
        public string m_strMEDICINENAME_VCHR = string.Empty;
        /// <summary>
        /// 规格
        /// </summary>
        public string m_strMEDSPEC_VCHR = string.Empty;
        /// <summary>
        /// 批号
        /// </summary>
        public string m_strLOTNO_VCHR = string.Empty;
        /// <summary>
        /// 住院实际大包装倍数
        /// </summary>
        public double m_dblIPREALGROSS_INT = 0;
        /// <summary>
        /// 住院单位
        /// </summary>
        public string m_strIPUNIT_CHR = string.Empty;
        /// <summary>
        /// 门诊实际大包装
        /// </summary>
        public double m_dblOPREALGROSS_INT = 0;
        /// <summary>
        /// 门诊单位
        /// </summary>
        public string m_strOPUNIT_CHR = string.Empty;
        /// <summary>
        /// 包装量
        /// </summary>
        public double m_dblPACKQTY_DEC = 0;
        /// <summary>
        /// 住院零售价
        /// </summary>
        public double m_dblIPRETAILPRICE_INT = 0;
        /// <summary>
        /// 门诊零售价
        /// </summary>
        public double m_dblOPRETAILPRICE_INT = 0;
        /// <summary>
        /// 住院批发价
        /// </summary>
        public double m_dblIPWHOLESALEPRICE_INT = 0;
        /// <summary>
        /// 门诊批发价
        /// </summary>
        public double m_dblOPWHOLESALEPRICE_INT = 0;
        /// <summary>
        /// 有效期
        /// </summary>
        public DateTime m_dtmVALIDPERIOD_DAT = new DateTime();
        /// <summary>
        /// 入库单号
        /// </summary>
        public string m_strINSTOREID_VCHR = string.Empty;
        /// <summary>
        /// 入库时间
        /// </summary>
        public DateTime m_dtmINSTORAGEDATE_DAT = new DateTime();
        /// <summary>
        /// 状态
        /// </summary>
        public Int16 STATUS = 0;
        /// <summary>
        /// 价格调整人
        /// </summary>
        public string m_strADJUSTPRICEMAN_CHR = string.Empty;
        /// <summary>
        /// 价格调整时间
        /// </summary>
        public DateTime m_dtmADJUSTPRICEDATE_DAT = new DateTime();
        /// <summary>
        /// 门诊可用库存量
        /// </summary>
        public double m_dblOPAVAILABLEGROSS_NUM = 0;
        /// <summary>
        /// 住院可用库存量
        /// </summary>
        public double m_dblIPAVAILABLEGROSS_NUM = 0;
        /// <summary>
        /// PS/SD
        /// </summary>
        public string m_strASSISTCODE_CHR = string.Empty;
        /// <summary>
        /// 药理分类
        /// </summary>
        public string m_strMEDICINETYPEID_CHR = string.Empty;
        /// <summary>
        /// 厂家编号
        /// </summary>
        public string m_strPRODUCTORID_CHR = string.Empty;
        /// <summary>
        /// Outpatient charge flag, held as a double here. It is 0 until set.
        /// </summary>
        public double m_dblOPCHARGEFLG_INT;
        /// <summary>
        /// Inpatient charge flag, also a double.
        /// </summary>
        public double m_dblIPCHARGEFLG_INT;
        /// <summary>
        /// Kept apart from m_strINSTOREID_VCHR. Both start empty, so set each one on its own.
        /// </summary>
        public string m_strDSINSTOREID_VCHR = string.Empty;
        /// <summary>
        /// Date paired with m_strDSINSTOREID_VCHR. new DateTime() gives the same value as
        /// DateTime.MinValue, so an unset date cannot be told from one set to that minimum.
        /// </summary>
        public DateTime m_dtmDSINSTORAGEDATE_DAT = new DateTime();
        /// <summary>
        /// 原住院实际大包装倍数
        /// </summary>
        public double m_dblOldIPREALGROSS_INT = 0;
        /// <summary>
        /// 原门诊实际大包装
        /// </summary>
        public double m_dblOldOPREALGROSS_INT = 0;
        /// <summary>
        /// 类型
        /// </summary>
        public Int16 m_intType;
        /// <summary>
        /// 处方票号
        /// </summary>
        public string m_strOutPatientRecipeid = string.Empty;
        /// <summary>
        /// 操作员编号
        /// </summary>
        public string m_strOperatorid = string.Empty;
        /// <summary>
        /// 更新类型
        /// </summary>
        public int m_intSubStorageType = 1;
        /// <summary>
        /// 放药明细单号
        /// </summary>
        public string m_strPutMedicineDetailid = string.Empty;
        /// <summary>
        /// 相关科室编号
        /// </summary>
        public string m_strRelatedeptid = string.Empty;

    }
}
