/*
 * Carries one patient's settlement data as a plain bag of properties with no behaviour. It holds
 * treatment and insured-person identifiers, the prescription id and total, diagnosis, contact and
 * agent details, and outpatient special-disease fields. Callers fill and read the properties
 * directly. businessType can be read anywhere but set only from within this assembly.
 */
namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    /// <summary>
    /// 用户数据传输
    /// </summary>
    public class UserSettlementData
    {
        /// <summary>
        /// The constructor does nothing. Unset strings stay null, YBChargeFlag starts false and
        /// RecipeTotalMny starts at zero, so no property must be set before the object is used.
        /// </summary>
        public UserSettlementData()
        {
        }

        /// <summary>
        /// 跳转医保结费类型
        /// </summary>
        public bool YBChargeFlag { get; set; } = false;
        #region 转换格式 门诊住院处方
        
        public string mdtrt_cert_no { get; set; }

        /// <summary>
        /// This property is internal, so only code in the same assembly can read or write it. The
        /// same applies to insutype and psn_name.
        /// </summary>
        internal string psn_insu_rlts_id { get; set; }
        
        internal string insutype { get; set; }
        
        internal string psn_name { get; set; }

        public string mdtrt_cert_type { get; set; }

        public string mdtrt_mode { get; set; }

        public string mdtrt_id { get; set; }
        
        public string psn_no { get; set; }

        public string insuplc_admdvs { get; set; }

        public string psn_cert_type { get; set; }

        public string certno { get; set; }

        public string card_sn { get; set; }

        public string RecipeID { get; set; }

        /// <summary>
        /// An unset total reads as 0 rather than null, so zero cannot be told apart from never
        /// assigned.
        /// </summary>
        public decimal RecipeTotalMny { get; set; }

        public string CardNo { get; set; }

        public string IDCardNo { get; set; }

        public string QRCode { get; set; }

        public string ICDCode { get; set; }

        public string ICDName { get; set; }

        public string tel { get; set; }

        public string coner_name { get; set; }

        /// <summary>
        /// 医保结算所需 token,暂存
        /// </summary>
        public string ec_token { get; set; }

    
        /// <summary>
        /// The agent properties are independent strings, and nothing requires them to be filled
        /// together.
        /// </summary>
        public string AgentUserName { get; set; }
        
        public string AgentUserIdCard { get; set; }

        public string AgentUserPhone { get; set; }

        public string AgentUserPic { get; set; }
        
        public string AgentUserRelation { get; set; }
        
        public string AgentUserCertType { get; set; }
        
        public string AgentUserAddress { get; set; }
        #endregion

        /// <summary>
        /// 灵璧门诊特定病种 病种
        /// </summary>
        public string med_type { get; set; }
        /// <summary>
        /// 灵璧门诊特定病种 疾病代码
        /// </summary>
        public string dise_codg { get; set; }
        /// <summary>
        /// 灵璧门诊特定病种 疾病名称
        /// </summary>
        public string dise_name { get; set; }

        /// <summary>
        /// 灵璧门诊特定病种 病种发生时间
        /// </summary>
        public string begntime { get; set; }
        /// <summary>
        /// 业务类型
        /// </summary>
        public string businessType { get; internal set; }

        /// <summary>
        /// 灵璧门诊特定病种 性别
        /// 1:男,2:女
        /// </summary>
        public string sex { get; set; }
        /// <summary>
        /// 灵璧门诊特定病种 出生日期
        /// </summary>
        public string birthDate { get; set; }

    }
}
