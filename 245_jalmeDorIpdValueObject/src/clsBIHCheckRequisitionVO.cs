using System;
namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 检查申请单VO
    /// </summary>
    [Serializable]
    public class clsBIHCheckRequisitionVO
    {
        #region 公有字段
        /// <summary>
        /// 检查申请单对应病人登记ID
        /// </summary>
        public string m_strREGISTERID_CHR = "";
        /// <summary>
        /// 检查申请单对应体检结果 
        /// </summary>
        public string m_strPHYSEXAM_VCHR = "";
        /// <summary>
        /// 检查申请单对应医嘱ID
        /// </summary>
        public string m_strORDERID_CHR = "";
        /// <summary>
        /// 检查申请单对应医嘱医生ID
        /// </summary>
        public string m_strDEACTIVEDOPERATORID = "";

        /// <summary>
        /// 检查申请单对应医生ID
        /// </summary>
        public string m_strCREATEUSERID = "";

        /// <summary>
        /// 检查申请单对应病情摘要
        /// </summary>
        public string m_strCASESUMMARY_VCHR = "";

        /// <summary>
        /// 检查申请单对应病情诊断
        /// </summary>
        public string m_strADMISSIONDIAGNOSIS_VCHR = "";

        /// <summary>
        /// 检查申请单对应诊断时间
        /// </summary>
        public string m_strOldCheckResult_vchr = "";

        /// <summary>
        /// 检查申请单对应备注
        /// </summary>
        public string m_strCheckRemark_vchr = "";

        /// <summary>
        /// 检查申请单状态
        /// </summary>
        public int m_intSTATUS = 1;

        /// <summary>
        /// 检查申请单申请时间
        /// </summary>
        public DateTime m_dtmRECORDDATE_DAT = DateTime.MinValue;

        /// <summary>
        /// 检查申请单作废操作时间
        /// </summary>
        public DateTime m_dtmDEACTIVEDDATE = DateTime.MinValue;

        /// <summary>
        /// 检查申请单生成时间
        /// </summary>
        public DateTime m_dtmCREATEDATE_DAT = DateTime.MinValue;

        /// <summary>
        /// 检查申请单联系电话
        /// </summary>
        public string m_txtTell = "";

        /// <summary>
        /// 检查申请单联系地址
        /// </summary>
        public string m_txtAddress = "";

        /// <summary>
        /// 检查申请单生日
        /// </summary>
        public DateTime m_dateBirth = DateTime.MinValue;

        /// <summary>
        /// 检查申请单检查项目、CT检查结果
        /// </summary>
        public string m_txtResultCT = "";

        /// <summary>
        /// 检查申请单检查项目、X线检查结果
        /// </summary>
        public string m_txtResultX = "";

        /// <summary>
        /// 检查申请单检查项目、核磁检查结果
        /// </summary>
        public string m_txtResultHS = "";

        /// <summary>
        /// 检查申请单检查项目、心电图检查结果
        /// </summary>
        public string m_txtResultECG = "";

        /// <summary>
        /// 检查申请单检查项目、超声波检查结果
        /// </summary>
        public string m_txtResultCSB = "";

        /// <summary>
        /// 检查申请单检查项目、深深深检查结果
        /// </summary>
        public string m_txtResultSSS = "";

        /// <summary>
        /// 检查申请单检查项目、病理检查结果
        /// </summary>
        public string m_txtResultBL = "";

        /// <summary>
        /// 检查申请单检查项目、其他检查结果
        /// </summary>
        public string m_txtResultOther = "";

        /// <summary>
        /// 检查申请单检查项目、病历号
        /// </summary>
        public string m_txtCode = "";

        /// <summary>
        /// 检查申请单检查项目、预约时间
        /// </summary>
        public DateTime m_dateAppTime = DateTime.MinValue;

        /// <summary>
        /// 检查申请单检查项目、指定医生
        /// </summary>
        public string m_txtAppDocName = "";



        /// <summary>
        /// CT
        /// </summary>
        public bool m_boolCT = false;

        /// <summary>
        /// X线
        /// </summary>
        public bool m_boolX = false;

        /// <summary>
        /// 核磁
        /// </summary>
        public bool m_boolHS = false;

        /// <summary>
        /// 心电图
        /// </summary>
        public bool m_boolECG = false;

        /// <summary>
        /// 超声波
        /// </summary>
        public bool m_boolCSB = false;

        /// <summary>
        /// 深深深
        /// </summary>
        public bool m_boolSSS = false;

        /// <summary>
        /// 病理
        /// </summary>
        public bool m_boolBL = false;

        #endregion
    }
}
