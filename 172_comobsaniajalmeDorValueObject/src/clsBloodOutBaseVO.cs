using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 血液出库基础VO
    /// </summary>
    [Serializable()]
    public class clsBloodOutBaseVO : clsJALMEDOR_BaseVO
    {
		/// <summary>
		/// 出库流水号
		/// </summary>
        public int m_intOUT_SERIAL_NO_INT;
		/// <summary>
		/// 出库类型
		/// </summary>
        public enmBIS_BloodOutWise m_enmOUT_WISE_INT;
		/// <summary>
		/// 申请单ＩＤ
		/// </summary>
        public string m_strAPPLY_ID_CHR;
		/// <summary>
		/// 配血结果单号
		/// </summary>
        public string m_strMATCH_REPORT_ID_CHR;
		/// <summary>
		/// 申请出库量
		/// </summary>
        public float m_fltOUT_BLOOD_CAPACITY_NUM;
		/// <summary>
		/// 申请出库量单位
		/// </summary>
        public string m_strOUT_BLOOD_CAPACITY_UNIT_VCHR;
		/// <summary>
		/// 医生ID
		/// </summary>
        public string m_strBLOOD_DRAW_OPR_ID_CHR;
		/// <summary>
		/// 医生姓名
		/// </summary>
        public string m_strBLOOD_DRAW_OPR_NAME_VCHR;
		/// <summary>
		/// 取血人ID
		/// </summary>
        public string m_strBLOOD_OUT_OPR_ID_CHR;
		/// <summary>
		/// 取血人姓名
		/// </summary>
        public string m_strBLOOD_OUT_OPR_NAME_VCHR;
		/// <summary>
		/// 出库时间
		/// </summary>
        public string m_strBLOOD_OUT_DAT;
		/// <summary>
		/// 备注
		/// </summary>
        public string m_strOUT_SUMMARY_VCHR;
		/// <summary>
		/// 付费标志
		/// </summary>
        public enmBIS_PayFlag m_enmPAY_FLAG_INT;
		/// <summary>
		/// 血液编码
		/// </summary>
        public string m_strBLOOD_KIND_ID_CHR;
		/// <summary>
		/// 血制品名称
		/// </summary>
        public string m_strBLOOD_KIND_NAME_VCHR;
        /// <summary>
        /// 更改时间
        /// </summary>
        public string m_strMODIFY_DAT;
    }
}
