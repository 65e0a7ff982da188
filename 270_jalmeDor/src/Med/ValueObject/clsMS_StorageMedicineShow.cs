using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// [功能描述: 入库药品信息?？？--值对象类]<br></br>
    /// </summary>
    [Serializable]
    public class clsMS_StorageMedicineShow : clsJALMEDOR_BaseVO    //药品信息
    {

        /// <summary>
        /// 药品ID
        /// MedicineID：药品ID
        /// </summary>
        public string m_strMEDICINEID_CHR;

        /// <summary>
        /// 药品代码MedicineCode:药品代码
        /// </summary>
        public string m_strMEDICINECode;

        /// <summary>
        /// 药品名称MedicineName：药品名称
        /// </summary>
        public string m_strMEDICINENAME_VCHR;

        /// <summary>
        /// 药品规格MedSpec:药品规格
        /// </summary>
        public string m_strMEDSPEC_VCHR;

        /// <summary>
        /// 药品批号LotNO：药品批号
        /// </summary>
        public String m_strSYSLOTNO_CHR;



        /// <summary>
        /// 药品批号LotNO：药品批号
        /// </summary>
        public string m_strLOTNO_VCHR;


        /// <summary>
        /// 药品零售价 RetailPrice：药品零售价
        /// </summary>
        public decimal m_dcmRETAILPRICE_INT;


        /// <summary>
        /// 药品进价CallPrice：药品最新进价
        /// </summary>
        public decimal m_dcmCALLPRICE_INT;


        /// <summary>
        /// 药品批发价WholaSalePrice：药品批发价
        /// </summary>
        public decimal m_dcmWHOLESALEPRICE_INT;


        /// <summary>
        /// 药品实际数量RealGross：药品实际数量
        /// </summary>
        public double m_dblREALGROSS_INT;


        /// <summary>
        /// 药品可用数量AvailGross：药品可用数量
        /// </summary>
        public double m_dblAVAILAGROSS_INT;


        /// <summary>
        /// 核算单位OpUnit：药品出库核算单位
        /// </summary>
        public string m_strOPUNIT_VCHR;

        /// <summary>
        /// 有效期ValidPeriod：药品有效期
        /// </summary>
        public DateTime m_dtmVALIDPERIOD_DAT;


        /// <summary>
        /// 药品生任商编码
        /// </summary>
        public string m_strPRODUCTORID_CHR;

        /// <summary>
        /// 最近入库单号
        /// </summary>
        public string m_strINSTORAGEID_VCHR;


        /// <summary>
        /// 药品当前入库日期
        /// </summary>
        public DateTime m_dtmINSTORAGEDATE_DAT;


        /// <summary>
        /// 出库数量 2005-8-4
        /// </summary>
        public double m_dblOutAmount;

        /// <summary>
        /// 供药商编码2005-8-4
        /// </summary>
        public string m_strVENDORID_CHR;
        /// <summary>
        /// 供药商名称2005-8-4
        /// </summary>
        public string m_strVENDORName;

        /// <summary>
        /// 出库明细序列表 2005-8-9
        /// </summary>
        public long m_lngSERIESID_INT;

        /// <summary>
        /// 出库，库存共用，表示出库单位
        /// </summary>
        public string m_strIPUnit;

        /// <summary>
        /// 出库，库存共用，表示换算系数
        /// </summary>
        public double m_dblPackQty;


        /// <summary>
        /// 药品类型编码
        /// </summary>
        public string m_strTYPECODE_CHR;

        /// <summary>
        /// 药品出厂日期
        /// </summary>
        public DateTime m_dtmPRODUCEDATE_DAT;
        /// <summary>
        /// 物资类型
        /// </summary>
        public string m_strMedicineTypeID_chr = string.Empty;

        /// <summary>
        /// 药品停用存量
        /// </summary>
        public double m_dblPauseGross = 0;
    }
}
