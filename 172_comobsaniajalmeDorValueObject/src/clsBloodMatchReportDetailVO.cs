using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 配血结果单明细表VO
    /// </summary>
    [Serializable()]
    public class clsBloodMatchReportDetailVO : clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// 配血记录序号
        /// </summary>
        public int m_intMATCH_RECORD_SERIAL_NO_NUM;
        /// <summary>
        /// 配血结果单号
        /// </summary>
        public string m_strMATCH_REPORT_ID_CHR;
        /// <summary>
        /// 申请单号
        /// </summary>
        public string m_strAPPLY_ID_CHR;
        /// <summary>
        /// 配血方法（大）
        /// </summary>
        public string m_strBLOOD_MATHOD_ID_CHR;
        /// <summary>
        /// 血袋号
        /// </summary>
        public string m_strBLOOD_DONOR_VCHR;
        /// <summary>
        /// 血型
        /// </summary>
        public string m_strBLOOD_TYPE_VCHR;
        /// <summary>
        /// 血液唯一编码
        /// </summary>
        public string m_strBLOOD_ID_CHR;
        /// <summary>
        /// 数量
        /// </summary>
        public float m_fltCAPACITY_NUM;
        /// <summary>
        /// 数量单位
        /// </summary>
        public string m_strCAPACITY_UNIT_VCHR;
        /// <summary>
        /// 配血方法（小）
        /// </summary>
        public string m_strMATCH_METHOD_VCHR;
        /// <summary>
        /// 正侧
        /// </summary>
        public string m_strMASTER_RESULT_VCHR;
        /// <summary>
        /// 侧正
        /// </summary>
        public string m_strSLAVE_RESULT_VCHR;
        /// <summary>
        /// 有效期
        /// </summary>
        public string m_strVALIDITY_DAT;


    }
}
