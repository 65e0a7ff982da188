using System;

namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.ValueObject
{
    /// <summary>
    /// Patient record of one hjalriria. The birth date is a DateTime value type, so it is never
    /// null; a record left unset reads DateTime.MinValue.
    /// </summary>
    public class clsPatientInfo
    {
        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaID;
        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPatientID;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName;
        /// <summary>
        /// 性别id
        /// </summary>
        public string m_strPatientSex;
        /// <summary>
        /// 身份证号
        /// </summary>
        public string m_strPatientCardID;
        /// <summary>
        /// 身份证类型
        /// </summary>
        public string m_strPatientCardType;
        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime m_datBirth_dat;
    }
}
