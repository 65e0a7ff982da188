using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// Summary description for clsDS_UpdateStorageBySeriesID_VO.
    /// </summary>
    [Serializable]
    public class clsDS_UpdateStorageBySeriesID_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public long m_intSeriesID;
        /// <summary>
        /// 药库药剂库流水号对方流水号
        /// </summary>
        public long m_lngRELATEDSERIESID_INT;
        /// <summary>
        /// Type held as short, 0 until set.
        /// </summary>
        public short m_intType;
        /// <summary>
        /// 药名编号
        /// </summary>
        public string m_strMedicineCode;
        /// <summary>
        /// Drug ID, separate from m_strMedicineCode and m_strMEDICINEID_CHR. Only
        /// m_strMEDICINEID_CHR starts empty; the other two start null.
        /// </summary>
        public string m_strDrugID;
        /// <summary>
        /// 药品代码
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
        /// 住院单位
        /// </summary>
        public string m_strIPUNIT_CHR = string.Empty;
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
        /// PS/SD
        /// </summary>
        public string m_strASSISTCODE_CHR = string.Empty;
        /// <summary>
        /// 药理分类
        /// </summary>
        public string m_strMEDICINETYPEID_CHR = string.Empty;
        /// <summary>
        /// Kept apart from m_strINSTOREID_VCHR. It starts empty.
        /// </summary>
        public string m_strDSINSTOREID_VCHR = string.Empty;
        /// <summary>
        /// Date paired with m_strDSINSTOREID_VCHR. new DateTime() equals DateTime.MinValue.
        /// </summary>
        public DateTime m_dtmDSINSTORAGEDATE_DAT = new DateTime();

        /// <summary>
        /// 取包装量倍数的药品药剂住院实际大包装量
        /// </summary>
        public double m_dblIPReal;
        /// <summary>
        /// 取包装量倍数的药品药剂住院可用大包装量
        /// </summary>
        public double m_dblIPAvalid;
        /// <summary>
        /// 取包装量倍数的药品药剂门诊实际大包装量
        /// </summary>
        public double m_dblOPReal;
        /// <summary>
        /// 取包装量倍数的药品药剂门诊可用大包装量
        /// </summary>
        public double m_dblOPAvalid;
        /// <summary>
        /// Starts at -1, unlike the serials above that start at 0. A value of -1 therefore marks an
        /// object where this serial was never assigned.
        /// </summary>
        public Int64 m_lngOutSeriesID = -1;


        /// <summary>
        /// 原住院实际大包装倍数
        /// </summary>
        public double m_dblOldIPREALGROSS_INT = 0;
        /// <summary>
        /// 原门诊实际大包装
        /// </summary>
        public double m_dblOldOPREALGROSS_INT = 0;
        /// <summary>
        /// Producer ID, starts empty.
        /// </summary>
        public string m_strPRODUCTORID_CHR = string.Empty;

    }
}
