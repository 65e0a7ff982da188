using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace jalmeDor.Ins.ExamineAndRemind.ValueObject
{
    public class RequestApi3165_Vo : IYBApiDataRequest
    {
        public string info { get; set; } = "3165";
        /// <summary>
        /// content starts null. This request carries visit details and diagnoses but no order
        /// lines.
        /// </summary>
        public RequestApi3165_Data_Vo content { get; set; }

    }
    /// <summary>
    /// The first eleven fields match the 3169 payload. Nothing here checks mdtrt_cert_no or
    /// mdtrt_code against mdtrt_cert_type. The caller fills whichever one the certificate type
    /// requires.
    /// </summary>
    [Serializable]
    public class RequestApi3165_Data_Vo
    {
        /// <summary>
        /// 门诊挂号证件类别 
        /// </summary>
        public string mdtrt_cert_type { get; set; }
        /// <summary>
        /// 就诊凭证类型为“03”时传本参数 
        /// </summary>
        public string mdtrt_cert_no { get; set; }
        /// <summary>
        /// 就诊凭证类型为“02”时传本参数 
        /// </summary>
        public string mdtrt_code { get; set; }
        /// <summary>
        /// 传入定点医疗服务机构的门诊挂号流水号 
        /// </summary>
        public string mdtrt_sn { get; set; }
        /// <summary>
        /// 就诊类型
        /// </summary>
        public string med_type { get; set; }
        /// <summary>
        /// 个人编号 
        /// </summary>
        public string psn_no { get; set; }
        /// <summary>
        /// 姓名 
        /// </summary>
        public string patn_name { get; set; }
        /// <summary>
        /// 性别 
        /// </summary>
        public string gend { get; set; }
        /// <summary>
        /// 出生日期 
        /// </summary>
        public string brdy { get; set; }
        /// <summary>
        /// 险种类型 
        /// </summary>
        public string insutype { get; set; }
        /// <summary>
        /// 中台门诊挂号服务凭据流水号 
        /// </summary>
        public string mdtrtsn { get; set; }
        /// <summary>
        /// Both are plain strings with no format applied in this class.
        /// </summary>
        public string adm_way { get; set; }
        public string adm_date { get; set; }
        /// <summary>
        /// 入/转/留观科室编码 
        /// </summary>
        public string adm_dept_codg { get; set; }

        /// <summary>
        /// 入/转/留观科室名称 
        /// </summary>
        public string adm_dept_name { get; set; }

        /// <summary>
        /// 院内科室编码 
        /// </summary>
        public string hosp_dept_codg { get; set; }

        /// <summary>
        /// 院内科室名称 
        /// </summary>
        public string hosp_dept_name { get; set; }

        /// <summary>
        /// 医保医生编码 
        /// </summary>
        public string hi_dr_codg { get; set; }

        /// <summary>
        /// 医院医生编码 
        /// </summary>
        public string hosp_dr_codg { get; set; }

        /// <summary>
        /// 执业资格证书编号 
        /// </summary>
        public string dr_certno { get; set; }

        /// <summary>
        /// 医生姓名 
        /// </summary>
        public string dr_name { get; set; }

        /// <summary>
        /// 病区名称 
        /// </summary>
        public string wardarea_name { get; set; }

        /// <summary>
        /// 床位号 
        /// </summary>
        public string bedno { get; set; }

        /// <summary>
        /// 主诉 
        /// </summary>
        public string chfcomp { get; set; }

        /// <summary>
        /// 怀孕状态 
        /// </summary>
        public string prg_stas { get; set; }

        /// <summary>
        /// 怀孕时间 
        /// </summary>
        public string prg_prd { get; set; }


        /// <summary>
        /// 护理等级 
        /// </summary>
        public string nurs_stas { get; set; }

        /// <summary>
        /// This list is null until assigned. maindiag_flag is a free string on each row, so nothing
        /// here limits the list to a single main diagnosis.
        /// </summary>
        public List<RequestApi3165_diag_info> diag_info { get; set; }
    }
    /// <summary>
    /// Marked [Serializable] like its parent, unlike the diagnosis rows of 3164 and 3166.
    /// </summary>
    [Serializable]
    public class RequestApi3165_diag_info
    {
        /// <summary>
        /// 主诊断标志 
        /// </summary>
        public string maindiag_flag { get; set; }

        /// <summary>
        /// 诊断类别 
        /// </summary>
        public string ipt_dise_type_code { get; set; }

        /// <summary>
        /// 西医诊断编码 
        /// </summary>
        public string diag_code { get; set; }

        /// <summary>
        /// 西诊医断名称 
        /// </summary>
        public string diag_name { get; set; }
    }
}
