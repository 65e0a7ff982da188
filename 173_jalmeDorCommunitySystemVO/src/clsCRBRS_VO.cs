/*
 * Carries one elderly assessment record as a serializable value object built on
 * clsJALMEDOR_BaseVO. The item grades are kept as strings. The body, spirit and overall scores are
 * plain ints, and nothing here derives them from the items. Read-only properties expose the id,
 * the record date and the object itself, and ToString returns the record date.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 老年人认知功能ac
    /// </summary>
    [Serializable]
    public class clsCRBRS_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId = 0;// 老年人认知功能ID
        public long m_lngMainSeqId = 0;// 老年人主表ID
        public string m_strINHABITANTID_CHR;// 健康档案编号
        public string m_strRECORDDATE_DAT;//记录时间Char (10)
        public string m_strBODYGRADEDACTIVITY_CHR;// 躯体功能行为能力
        public string m_strBODYGRADEDWEAR_CHR;// 躯体功能穿上衣服
        public string m_strBODYGRADEDWASH_CHR;// 躯体功能洗澡
        public string m_strBODYGRADEDEAT_CHR;// 躯体功能吃饭
        public string m_strBODYGRADEDSTOOL_CHR;// 躯体功能大小便
        public string m_strSPIRITGRADEDMEMORY_CHR;// 精神功能记忆
        public string m_strSPIRITGRADEDDIRECTIONAL_CHR;// 精神功能定向
        public string m_strSPIRITGRADEDTALK_CHR;// 精神功能交谈
        public string m_strSPIRITGRADEDCOOPERATE_CHR;// 精神功能合作
        public string m_strSPIRITGRADEDUNEASE_CHR;// 精神功能不安
        /// <summary>
        /// The fill code sets these totals. There is no setter logic here, so a record with its
        /// items filled but its totals left alone still reads 0.
        /// </summary>
        public int m_intBODYGRADE_INT = 0;// 躯体功能活动量表统总分
        public string m_strBODYGRADEDRESULT_VCHR;// 躯体功能结果
        public int m_intSPIRITGRADE_INT = 0;// 精神功能活动量表统总分
        public string m_strSPIRITGRADEDRESULT_VCHR;// 精神功能活动量表结果
        public int m_intTOTALGRADE_INT = 0;// 总分
        public string m_strBODYSPIRITGRADERESULT_VCHR;// 躯体和精神功能活动量表结果
        public string m_strDOCTORID_CHR;// 医生Char(4)
        public string m_strDoctorName;// 医生姓名
        public int m_intSTATUS_INT = 0;// 删除态
        public string m_strOPERATORID_CHR;// 操作人员ID
        public DateTime m_dtOPEATEDATE_DAT;// 操作日期

        public long M_lngSeqId
        {
            get { return m_lngSeqId; }
        }

        public string M_strRecordDate
        {
            get { return m_strRECORDDATE_DAT; }
        }

        public clsCRBRS_VO M_objCRBRS
        {
            get { return this; }
        }

        /// <summary>
        /// Declared with new, so it hides object.ToString instead of overriding it. A call through
        /// an object-typed reference, as in string formatting or concatenation, gets the inherited
        /// text, not the record date.
        /// </summary>
        public new string ToString()
        {
            return m_strRECORDDATE_DAT;
        }




    }
}
