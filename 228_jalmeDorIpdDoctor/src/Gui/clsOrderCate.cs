/*
 * Wraps one order-category record for display in lists: ToString shows the record's view name, or
 * an empty string when the record or that name is null.
 */
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 门急诊医嘱管理功能中所有医嘱类型的集合，该类可对医嘱类型进行相关操作
    /// </summary>
    public class clsOrderCate
    {
        public clsT_aid_bih_ordercate_VO m_objOrderCate = new clsT_aid_bih_ordercate_VO();
        public clsOrderCate() { }
        //为了方便输出打印信息而进行的转义
        public override string ToString()
        {
            if (m_objOrderCate != null && m_objOrderCate.m_strVIEWNAME_VCHR != null)
                return m_objOrderCate.m_strVIEWNAME_VCHR;
            else
                return "";
        }
    }
}
