/*
 * Holds one detail line as 25 public string fields initialized to "", with no base class and no
 * Serializable attribute. It declares the same field names as clsCostDetail_VO; only cka319 and
 * akc268 swap places at the end.
 */
namespace jalmeDor.Ins.ValueObject
{
    //不含共享信息
    //清单价格
    /// <summary>
    /// 属性数据来源： ins_bl_inputdetail
    /// 该表为住院专用
    /// 挂号入口金额=挂号人收取金额，作用为条数控制；
    /// </summary>
    public class clsFeeDetail_VO
    {
        public string bke384 = "";
        public string aae072 = "";
        public string bkc369 = "";
        public string bkf500 = "";
        public string aka111 = "";
        public string ake001 = "";
        public string ake002 = "";
        public string bkm017 = "";
        public string ake005 = "";
        public string ake006 = "";
        public string ala026 = "";
        public string aka070 = "";
        public string aka074 = "";
        public string akc225 = "";
        public string akc226 = "";
        public string akc264 = "";
        public string aka067 = "";
        public string akc271 = "";
        public string bkc320 = "";
        public string cke400 = "";
        public string bka069 = "";
        public string aka018 = "";
        public string aka065 = "";
        /// <summary>
        /// Every field is a string, so any numeric value arrives as text, and nothing in this class
        /// checks its type or range.
        /// </summary>
        public string cka319 = "";
        public string akc268 = "";
    }
}
