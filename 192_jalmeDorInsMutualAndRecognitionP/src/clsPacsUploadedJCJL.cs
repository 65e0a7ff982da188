using System;

namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.ValueObject
{
    /// <summary>
    /// 已上传检查检验信息
    /// </summary>
    public class clsPacsUploadedJCJL
    {
        /// <summary>
        /// 检查号
        /// </summary>
        public string m_strJCH_CHR;
        /// <summary>
        /// 检查记录ID
        /// </summary>
        public string m_strJCJLID_CHR;
        /// <summary>
        /// PACS申请单ID
        /// </summary>
        public string m_strAPPLICATION_ID_CHR;
        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHJALRIRIAID_CHR;
        /// <summary>
        /// The upload time is a DateTime value type and cannot be null. A record built without
        /// setting it reads DateTime.MinValue.
        /// </summary>
        public DateTime m_dtUPLOADTIME_DAT;
        /// <summary>
        /// 上传人ID
        /// </summary>
        public string m_strUPLOADEMPID_CHR;
        /// <summary>
        /// 上传人姓名
        /// </summary>
        public string m_strUPLOADEMPNAME_CHR;
    }
}
