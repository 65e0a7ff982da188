/*
 * Holds one result record as sixteen string fields set to "". It has no base class, no
 * Serializable attribute and no parsing of its own, so any reading of the result set happens in
 * callers.
 */
namespace jalmeDor.Ins.ValueObject
{
    //不含共享信息
    /// <summary>
    /// T_bl_register 的5个字段保存结算返回信息
    /// 属性数据来源：通过province为ncc的挂号或结算结果集传入。但是该结果集从网上获得和从前置机获得不一样，详细内容参考文档《5.1 交易接口说明》
    /// </summary>
    public class clsTurnRes_VO
    {
        public string bkc076="";
        public string bkc078="";
        public string bkc077="";
        public string akb020="";
        public string akb021="";
        public string akc190="";
        public string bkc075="";
        public string bke107="";
        public string bka504="";
        public string cke014="";
        public string aab299="";
        public string ake017 = "";
        public string akc172 = "";
        public string ckc672 = "";
        public string ake015 = "";
        public string ckc618 = "";
    }
}
