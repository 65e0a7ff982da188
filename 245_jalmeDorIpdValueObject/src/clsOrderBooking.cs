using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 绑定药品信息
    /// </summary>
    [Serializable]
    public class clsOrderBooking
    {
        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPATIENTID_CHR = "";
        /// <summary>
        /// 挂号ID
        /// </summary>
        public string m_strREGISTERID_CHR = "";
        /// <summary>
        /// 医嘱ID
        /// </summary>
        public string m_strORDERID_CHR = "";
        /// <summary>
        /// 医嘱名称
        /// </summary>
        public string m_strORDERNAME_VCHR = "";
        /// <summary>
        /// 计费项目ID
        /// </summary>
        public string m_strCHARGEITEMID_CHR = "";
        /// <summary>
        /// 计费项目名称
        /// </summary>
        public string m_strCHARGEITEMNAME_VCHR = "";
        /// <summary>
        /// 计量单位
        /// </summary>
        public string m_strUNIT_VCHR = "";
        /// <summary>
        /// 单价
        /// </summary>
        public decimal m_decUNITPRICE_DEC;
        /// <summary>
        /// 总数量
        /// </summary>
        public decimal m_decAMOUNT_DEC;
        /// <summary>
        /// 核准时间
        /// </summary>
        public DateTime m_dtCONFIRM_DAT;
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime m_dtOPERATE_DAT;
        /// <summary>
        /// 同意日期
        /// </summary>
        public DateTime m_dtBOOK_DAT;
        /// <summary>
        /// 病区简码
        /// </summary>
        public string m_strCREATEAREA_CHR = "";
        /// <summary>
        /// 创建人ID
        /// </summary>
        public string m_strCREATERID_CHR = "";
        /// <summary>
        /// 发送人ID
        /// </summary>
        public string m_strSENDERID_CHR = "";
        /// <summary>
        /// 病人所在病区
        /// </summary>
        public string m_strCURAREAID_CHR = "";
        /// <summary>
        /// 病人所在床位
        /// </summary>
        public string m_strCURBEDID_CHR = "";
        /// <summary>
        /// 开单医生 
        /// </summary>
        public string m_strDOCTORID_CHR = "";
        /// <summary>
        /// 申请类型
        /// </summary>
        public string m_strAPPLY_TYPE_INT = "";
        /// <summary>
        /// 医嘱备注
        /// </summary>
        public string m_strREMARK_VCHR = "";
        /// <summary>
        /// 医嘱的状态
        /// </summary>
        public int m_intBOOKSTATUS_INT;
        /// <summary>
        /// 核准医师
        /// </summary>
        public string m_strCONFIRMERID_CHR = "";
        /// <summary>
        /// 申请ID
        /// </summary>
        public decimal m_decBOOKID_INT;
        /// <summary>
        /// 附件
        /// </summary>
        public string m_strATTACHID_VCHR = "";

    }
}
