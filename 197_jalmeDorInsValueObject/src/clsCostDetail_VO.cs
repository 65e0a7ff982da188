/*
 * Holds one cost line as 25 public string fields, each starting empty, with no methods, no base
 * class and no Serializable attribute. The field names match clsFeeDetail_VO one for one; only
 * akc268 and cka319 are declared in the other order. Values can therefore be copied between the
 * two classes by name.
 */
namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// 属性数据来源： Ins_Bl_Costdetail
    /// </summary>
    public class clsCostDetail_VO
    {
        public string bke384 = string.Empty;
        public string aae072 = string.Empty;
        public string bkc369 = string.Empty;
        public string bkf500 = string.Empty;
        public string aka111 = string.Empty;
        public string ake001 = string.Empty;
        public string ake002 = string.Empty;
        public string bkm017 = string.Empty;
        public string ake005 = string.Empty;
        public string ake006 = string.Empty;
        public string ala026 = string.Empty;
        public string aka070 = string.Empty;
        public string aka074 = string.Empty;
        public string akc225 = string.Empty;
        public string akc226 = string.Empty;
        public string akc264 = string.Empty;
        public string aka067 = string.Empty;
        public string akc271 = string.Empty;
        public string bkc320 = string.Empty;
        public string cke400 = string.Empty;
        public string bka069 = string.Empty;
        public string aka018 = string.Empty;
        public string aka065 = string.Empty;
        public string akc268 = string.Empty;
        /// <summary>
        /// cka319 uses "" where the other fields use string.Empty; both give the same empty string,
        /// so all 25 fields start with identical values.
        /// </summary>
        public string cka319="";
    }
}
