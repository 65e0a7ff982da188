/*
 * Serializable stock display row for one drug lot in a storage. It holds system and supplier lot
 * numbers; retail, transfer and wholesale prices; real, available, requested and frozen
 * quantities; and units, dates and supplier. Prices are decimal and quantities are double.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 库存表
    /// </summary>
    [Serializable]
    public class clsMS_StorageMedicineShow : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strMEDICINEID_CHR;      //药品序列号
        /// <summary>
        /// m_strMEDICINEID_CHR and m_strMEDICINECode share a label but are distinct fields.
        /// </summary>
        public string m_strMEDICINECode;      //药品序列号
        public string m_strMEDICINENAME_VCHR;  //药品名称
        public string m_strMEDSPEC_VCHR;       //药品规格
        /// <summary>
        /// The system lot number is kept apart from the supplier lot number in m_strLOTNO_VCHR.
        /// </summary>
        public string m_strSYSLOTNO_CHR;       //系统批次号
        public string m_strLOTNO_VCHR;         //批号
        public decimal m_dcmRETAILPRICE_INT;     //零售价
        public decimal m_dcmCALLPRICE_INT;     //调拨价
        public decimal m_dcmWHOLESALEPRICE_INT; //批发价
        public double m_dblREALGROSS_INT;       //库存数量
        public double m_dblAVAILAGROSS_INT;     //可用库存数量
        public string m_strOPUNIT_VCHR;        //单位
        public DateTime m_dtmVALIDPERIOD_DAT;     //有效期
        public string m_strPRODUCTORID_CHR;    //生产厂家序列号
        public string m_strINSTORAGEID_VCHR;   //入库单号
        public DateTime m_dtmINSTORAGEDATE_DAT;   //入库日期
        public double m_dblOutAmount;           //申领数量
        public string m_strVENDORID_CHR;       //供应商编号
        public string m_strVENDORName;         //供应商名称
        public long m_lngSERIESID_INT;			//库存目录
        public string m_strIPUnit;              //住院单位
        public string m_strMedicineTypeID_chr = string.Empty; //药品类型
        public double m_dblPackQty;             //包装数量
        public string m_strTYPECODE_CHR;	   //物价编码
        public DateTime m_dtmPRODUCEDATE_DAT;     //生产日期
        /// <summary>
        /// The frozen quantity is a separate double; nothing here subtracts it from the real or
        /// available amounts.
        /// </summary>
        public double m_dblPauseGross;		   //冻结数量
    }
}
