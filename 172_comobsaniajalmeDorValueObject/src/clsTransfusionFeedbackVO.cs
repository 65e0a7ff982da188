using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    ///输血反馈VO
    /// </summary>
    [Serializable()]
    public class clsTransfusionFeedbackVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 血液唯一编码
        /// </summary>
       public  string m_strBLOOD_ID_CHR;
        /// <summary>
        /// 输血量
        /// </summary>
       public  float m_fltTRANSFUSION_CAPACITY_NUM;
        /// <summary>
        /// 输血量单位
        /// </summary>
       public  string m_strTRANSFUSION_CAPACITY_UNIT;
        /// <summary>
        /// 输血日期
        /// </summary>
       public  string m_strTRANSFUSIONDATE_DAT;
        /// <summary>
        /// 反馈用时
        /// </summary>
       public  int m_intFEEDBACKTIME_NUM;
        /// <summary>
        /// 备注
        /// </summary>
       public  string m_strSUMMARY_VCHR;
        /// <summary>
        /// 输血护士ID
        /// </summary>
       public  string m_strTRANSFUSION_OPRID_CHR;
        /// <summary>
        /// 输血护士姓名
        /// </summary>
       public  string m_strTRANSFUSION_OPRNAME_CHR;
        /// <summary>
        /// 操作日期
        /// </summary>
       public  string m_strOPERATEDATE_DAT;
        /// <summary>
        /// 核实标志
        /// </summary>
       public  int m_intCONFIRMSTATUS_INT;
        /// <summary>
        /// 核实日期
        /// </summary>
       public  string m_strCONFIRMDATE_DAT;
        /// <summary>
        /// 起止反应
        /// </summary>
       public int m_intRESPONSE_INT;
    }
}
