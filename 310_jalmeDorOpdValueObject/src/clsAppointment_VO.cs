/*
 * Carries one appointment record as a serializable set of public fields on clsJALMEDOR_BaseVO:
 * patient identity and contact data, the booked date, period and number, the booked department and
 * doctor, fees and a number range. It has no methods, so nothing checks or links the fields, and
 * callers fill and read them directly.
 */
using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    public class clsAppointment_VO : clsJALMEDOR_BaseVO

    {
        #region 属性

        public string m_strPatientId = string.Empty; // 病人编号
        public string m_strPatientCard = string.Empty;//病人诊疗卡号
        /// <summary>
        /// Starts true, unlike the other fields, which start empty or at a minimum date, so a new
        /// object asks for a card until a caller sets it false.
        /// </summary>
        public bool m_blnIsZlk = true;//是否需用诊疗卡(与情况无关)
        public string m_strPatientName = string.Empty; // 姓名
        public string m_strSex = string.Empty; // 性别
        /// <summary>
        /// DateTime.MinValue marks an unset date here and in the other date fields, so check for it
        /// before formatting or comparing.
        /// </summary>
        public DateTime m_dtBirth = DateTime.MinValue; // 出生日期
        public string m_strAddress = string.Empty; // 住址
        public string m_strPhone = string.Empty; // 电话号码
        public string m_strIdCardNo = string.Empty; // 身份证号
        public string m_strEmail = string.Empty; // Email

        public DateTime m_dtReserveDate = DateTime.MinValue; // 预约日期
        public string m_strReservePeriod = string.Empty; // 预约时段
        public string m_strReserveType = string.Empty; // 预约方式
        public string m_strReserveNo = string.Empty; // 预约号

        /// <summary>
        /// Defaults to 0, the first of the listed codes, so an object whose status is never set
        /// reads as a registered patient who has not been voided.
        /// </summary>
        public int m_intStatus; // 状态(0:已登记患者还未作废 1:患者已作废 2 ：完整挂号)
        public DateTime m_dtOpDate = DateTime.MinValue; // 咨询时间
        public string m_strOpEmpId = string.Empty; // 接待人

        public string m_strSpecialDeptId = string.Empty; // 专科科室
        public string m_strSpecialDiseaseId = string.Empty; // 专科疾病
        public string m_strReserveId = string.Empty; // 预约编号

        /// <summary>
        /// This field and m_strReserveType carry the same comment text but are separate fields, and
        /// writing one leaves the other unchanged.
        /// </summary>
        public string m_strReserveRegTypeId = string.Empty; // 预约方式
        public string m_strReserveRegTypeName = string.Empty; // 预约方式名称
        public string m_strReserveDocNo = string.Empty; // 预约号
        public string m_strReserveDocId = string.Empty; // 预约医生

        // 附加属性 ------------------------
        public string m_strReserveDocName = string.Empty; // 预约医生名称

        public string m_strReserveDeptId = string.Empty; // 预约科室
        public string m_strReserveDeptName = string.Empty; // 预约科室名称

        // 附加属性 ------------------------

        public string m_strDiagAddress = string.Empty; // 就诊地点

        public DateTime m_dtReserveTime = DateTime.MinValue; // 预约时间

        public string m_strExtendId = string.Empty; // 公费医疗卡号
        public string m_strCompanyId = string.Empty; // 工作单位编号

        public decimal m_decGhfee;//挂号费
        public decimal m_decZlfee;//诊疗卡工本费
        public decimal m_decGbfee;//挂号费工本费

        public string m_strBegin = string.Empty;//起始号段

        public string m_strEnd = string.Empty;//结束号段

        public string m_packagedetailid_vchr = string.Empty;
        public string m_seq_int = string.Empty;
        public string m_itemid_vchr = string.Empty;
        public string m_strRemark = string.Empty;

        #endregion
    }
}
