/***************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中跨科申请
 ****************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// A request from one department for another to cooperate on a patient. Every member is a
    /// string, including Applytime_dat and Status_int. Dates and status codes are therefore neither
    /// parsed nor checked here, and they compare as text: "10" sorts before "2". Each ID has a
    /// separate name member that the caller must fill in.
    /// </summary>
    [Serializable]
    public class clsCrossDeptApply
    {
        /// <summary>
        /// 跨科申请id
        /// </summary>
        public string RID { get; set; }

        /// <summary>
        /// 病人id
        /// </summary>
        public string Registerid_chr { get; set; }

        /// <summary>
        /// 申请科室id
        /// </summary>
        public string Applydeptid_vcar { get; set; }

        /// <summary>
        /// 申请科室name
        /// </summary>
        public string ApplydeptName { get; set; }

        /// <summary>
        /// 申请人id
        /// </summary>
        public string Applyid_vcar { get; set; }

        /// <summary>
        /// 申请人姓名
        /// </summary>
        public string ApplyName { get; set; }

        /// <summary>
        /// 申请时间
        /// </summary>
        public string Applytime_dat { get; set; }

        /// <summary>
        /// 配合类型
        /// </summary>
        public string Cooperationtype_vcar { get; set; }

        /// <summary>
        /// 配合类型name
        /// </summary>
        public string CooperationtypeName { get; set; }

        /// <summary>
        /// 配合科室
        /// </summary>
        public string Cooperationdeptid_chr { get; set; }

        /// <summary>
        /// 配合科室
        /// </summary>
        public string Cooperationdeptname { get; set; }

        /// <summary>
        /// 病情
        /// </summary>
        public string Illness_vcar { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks_vcar { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string Status_int { get; set; }

        /// <summary>
        /// 病人姓名
        /// </summary>
        public string PatientName { get; set; }

        /// <summary>
        /// 病人性别
        /// </summary>
        public string PatientSex { get; set; }

        /// <summary>
        /// 医院ID
        /// </summary>
        public string HjalririaID { get; set; }
        /// <summary>
        /// 拒绝理由
        /// </summary>
        public string Refusal { get; set; }
    }
}
