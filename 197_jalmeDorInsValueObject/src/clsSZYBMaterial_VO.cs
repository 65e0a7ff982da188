/*
 * Holds one material row as string fields all set to "". It is Serializable but has no base class
 * or methods. It opens with the same five commented fields as clsSZYBInsDiag_VO and shares most of
 * its bkm, bma and bla names.
 */
using System;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// 属性数据来源： ins_bl_consume
    /// 医院材料字典代码,可为空
    /// </summary>
    [Serializable]
    public class clsSZYBMaterial_VO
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
		/// Unlike in clsSZYBDrug_VO1, every field here starts as "", including bkm090, bkm095 and
		/// aka068, which that class leaves null.
		/// </summary>
		public string aka111 = "";
		public string aka036 = "";
		public string ckm097 = "";
		public string bkm100 = "";
		public string bkm101 = "";
		public string bkm102 = "";
		public string bka053 = "";
		public string ala026 = "";
		public string ake004 = "";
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
		/// <summary>
		/// bla055, bla056 and bla057 extend the bla050 to bla054 run; clsSZYBInsDiag_VO stops at
		/// bla054.
		/// </summary>
		public string bla055 = "";
		public string bla056 = "";
		public string bla057 = "";
        public string bkm090 = "";
		public string bkm095 = "";
        public string ckm102 = "";
		public string aka068 = "";
		public string aae396 = "";
        public string aae013 = "";
        public string cke900 = "";
        public string cke901 = "";
        public string cke902 = "";
        public string cke903 = "";
        public string cke904 = "";
      
    }
}
