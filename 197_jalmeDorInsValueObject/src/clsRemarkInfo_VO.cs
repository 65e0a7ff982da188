/*
 * Holds one remark entry as fourteen string fields set to "", with no base class, no Serializable
 * attribute and no logic. Values are only stored here, never checked.
 */
namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// 需要从门诊HIS界面中获得
    /// </summary>
    public class clsRemarkInfo_VO
    {
        public string ake001 = "";
        public string ake002 = "";
        public string ake003 = "";
        public string ake005 = "";
        public string ake006 = "";
        public string bka505 = "";
        public string bka506 = "";
        public string aka064 = "";
        public string aae030 = "";
        public string aae127 = "";
        public string baa201 = "";
        public string aae015 = "";
        public string aae016 = "";
        public string aae013 = "";

    }
}
