using jalmeDor.Emr.ValueObject;

namespace Emr.PatientExplorer
{
    /// <summary>
    /// 病人列表的一项：一张有病人的床位（床号、姓名、性别、主管医生、病人状态）及其床位对象。
    /// </summary>
    public class PatientBed
    {
        /// <summary>病人状态</summary>
        public string m_intSTATE_INT { get; set; }
        /// <summary>病人姓名</summary>
        public string m_strLastName { get; set; }
        /// <summary>床号</summary>
        public string m_strBedCode { get; set; }
        /// <summary>性别</summary>
        public string m_Sex { get; set; }
        /// <summary>主管医生，形如 "(姓名)"</summary>
        public string m_strDoctorName { get; set; }
        /// <summary>床位及在床病人</summary>
        public clsEmrBed_VO m_EmrBed_VO { get; set; }
    }
}
