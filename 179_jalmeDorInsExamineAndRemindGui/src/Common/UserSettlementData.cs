namespace jalmeDor.Ins.ExamineAndRemind.Gui.Common
{
    /// <summary>
    /// 医保人员信息传递 (YBProjectApiProvider.GetYBPatientInfo 填写, 审核提醒窗体读取)
    /// </summary>
    public class UserSettlementData
    {
        public string mdtrt_cert_type { get; set; }
        public string mdtrt_cert_no { get; set; }
        public string psn_name { get; set; }
        public string med_type { get; set; }
        public string sex { get; set; }
        public string birthDate { get; set; }
        public string psn_no { get; set; }
        public string card_no { get; set; }
        public string insuplc_admdvs { get; set; }
        public string out_flag { get; set; }
        public string pay_flag { get; set; }
        public string med_psn_type { get; set; }
        public string opsp_dise_info { get; set; }
    }
}
