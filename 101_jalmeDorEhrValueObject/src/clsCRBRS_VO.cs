using System;

using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 慢病CRBRS表值对象.
    /// </summary>
    [Serializable()]
    public class clsCRBRS_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 序号
        /// </summary>
        public Int64 m_lngSeqId = 0;
        /// <summary>
        /// 种族唯一编码
        /// </summary>
        public Int64 m_lngMainSeqId = 0;
        /// <summary>
        /// 居民唯一标识
        /// </summary>
        public string m_strINHABITANTID_CHR;
        /// <summary>
        /// 检查时间
        /// </summary>
        public string m_strRECORDDATE_DAT;
        /// <summary>
        /// 活动
        /// </summary>
        public string m_strBODYGRADEDACTIVITY_CHR;
        /// <summary>
        /// 穿衣
        /// </summary>
        public string m_strBODYGRADEDWEAR_CHR;
        /// <summary>
        /// 洗涤
        /// </summary>
        public string m_strBODYGRADEDWASH_CHR;
        /// <summary>
        /// 饮食
        /// </summary>
        public string m_strBODYGRADEDEAT_CHR;
        /// <summary>
        /// 被动或扶椅
        /// </summary>
        public string m_strBODYGRADEDSTOOL_CHR;
        /// <summary>
        /// 记忆
        /// </summary>
        public string m_strSPIRITGRADEDMEMORY_CHR;
        /// <summary>
        /// 时间地点
        /// </summary>
        public string m_strSPIRITGRADEDDIRECTIONAL_CHR;
        /// <summary>
        /// 语言交流
        /// </summary>
        public string m_strSPIRITGRADEDTALK_CHR;
        /// <summary>
        /// 合作程度
        /// </summary>
        public string m_strSPIRITGRADEDCOOPERATE_CHR;
        /// <summary>
        /// 舒适状况
        /// </summary>
        public string m_strSPIRITGRADEDUNEASE_CHR;
        /// <summary>
        /// 生理职能的分数.
        /// </summary>
        public Int32 m_intBODYGRADE_INT = 0;
        /// <summary>
        /// 生理职能评估.
        /// </summary>
        public string m_strBODYGRADEDRESULT_VCHR;
        /// <summary>
        /// 心理职能的分数.
        /// </summary>
        public Int32 m_intSPIRITGRADE_INT = 0;
        /// <summary>
        /// 心理职能评估.
        /// </summary>
        public string m_strSPIRITGRADEDRESULT_VCHR;
        /// <summary>
        /// 生理心理总分.
        /// </summary>
        public Int32 m_intTOTALGRADE_INT = 0;
        /// <summary>
        /// 生理心理评估
        /// </summary>
        public string m_strBODYSPIRITGRADERESULT_VCHR;
        /// <summary>
        /// 评估医生
        /// </summary>
        public string m_strDOCTORID_CHR;
        /// <summary>
        /// 评估医生
        /// </summary>
        public string m_strDoctorName;
        /// <summary>
        /// 记录状态：-2已删除 0新增
        /// </summary>
        public Int32 m_intSTATUS_INT = 0;
        /// <summary>
        /// 操作人
        /// </summary>
        public string m_strOPERATORID_CHR;
        /// <summary>
        /// 操作时间
        /// </summary>
        public System.DateTime m_dtOPEATEDATE_DAT;

        /// <summary>
        /// Read-only property over m_lngSeqId. Property-based consumers such as data binding see
        /// properties, not public fields, so the field alone would not appear there.
        /// </summary>
        public Int64 M_lngSeqId
        {
            get { return m_lngSeqId; }
        }

        /// <summary>
        /// Read-only view of the record date text. It is null until m_strRECORDDATE_DAT is
        /// assigned.
        /// </summary>
        public string M_strRecordDate
        {
            get { return m_strRECORDDATE_DAT; }
        }

        /// <summary>
        /// Returns the instance itself, so a consumer that only reads properties can get the whole
        /// record back from a bound row.
        /// </summary>
        public clsCRBRS_VO M_objCRBRS
        {
            get { return this; }
        }

        #region searliazable
        /// <summary>
        /// This is not marked override, so it hides the inherited ToString. Only calls through a
        /// clsCRBRS_VO reference return the record date; calls through object or a base type use
        /// the inherited method.
        /// </summary>
        public string ToString()
        {
            // Null when no record date has been set.
            return m_strRECORDDATE_DAT;

        }
        #endregion
    }
}
