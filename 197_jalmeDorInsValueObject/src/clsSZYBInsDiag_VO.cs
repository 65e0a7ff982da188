/*
 * Holds one diagnosis row as string fields all set to "", with no base class, no Serializable
 * attribute and no methods. None of the rules stated in the summary is checked here, so callers
 * must enforce them before storing values.
 */
namespace jalmeDor.Ins.ValueObject
{  
    /// <summary>
    /// 属性数据来源： ins_bl_diag
    /// 诊断类型  门诊0，住院1，特殊2
    /// 诊断代码类型  0--EICD10编码   1--深圳市2005版编码    2--地区上传编码
    /// 当b_mxzd设置为是的时候lbzd不能为空，当b_mrzd设置为是的时候sfzd不能为空
    /// </summary>
    public class clsSZYBInsDiag_VO
    {
        //共享信息--组织机构代码
        public string akc222 = "";
        //共享信息--统筹区编码
        public string ake001 = "";
        //共享信息--业务流水号
        public string ake002 = "";
        //共享信息--经办人
        public string ake003 = "";
        //共享信息--业务记机构
        public string bke111 = "";

        /// <summary>
        /// Every field from here on starts as "", so a new object never yields null.
        /// clsSZYBDrug_VO1 declares many of the same names without initializers.
        /// </summary>
        public string bka640 = "";
		public string aka067 = "";
		public string aka074 = "";
		public string aka111 = "";
		public string aka036 = "";
		public string ckm097 = "";
		public string bkm100 = "";
		public string bkm101 = "";
		public string bkm102 = "";
		public string bkm031 = "";
		public string bkm010 = "";
		public string bkm011 = "";
		public string bka956 = "";
		public string bkm032 = "";
		public string aka022 = "";
		public string bkm033 = "";
		public string bkm034 = "";
		public string bkm035 = "";
		public string bkm036 = "";
		public string bkm037 = "";
		public string bkm038 = "";
		public string bkm039 = "";
		public string bkm040 = "";
        /// <summary>
        /// The bkm run goes straight from bkm040 to bkm044. bkm041, which clsSZYBDrug_VO1 declares,
        /// has no counterpart in this class.
        /// </summary>
        public string bkm044 = "";
		public string bkm045 = "";
		public string bkm046 = "";
		public string bkm047 = "";
		public string bkm048 = "";
		public string bkm049 = "";
		public string ama011 = "";
		public string bma030 = "";
		public string bma031 = "";
		public string ala011 = "";
		public string bla050 = "";
		public string bla051 = "";
		public string bla052 = "";
		public string bla053 = "";
		public string bla054 = "";
        public string bkm014 = "";
		public string bkm015 = "";
		public string bkm016 = "";
		public string bkm055 = "";
        public string bkm091 = "";
		public string bkm092 = "";
		public string bkm093 = "";
		public string bkm094 = "";
		public string ckm102 = "";
        public string bkm096 = "";
		public string bkm097 = "";
		public string bkm098 = "";
		public string bkm099 = "";
        public string bkm056 = "";
		public string bkm057 = "";
		public string bkm058 = "";
		public string bkm059 = "";
        /// <summary>
        /// aae396, aae013 and then cke900 to cke904 close both this class and clsSZYBMaterial_VO in
        /// the same order.
        /// </summary>
        public string aae396 = "";
        public string aae013 = "";
        public string cke900 = "";
        public string cke901 = "";
        public string cke902 = "";
        public string cke903 = "";
        public string cke904 = "";

    }
}
