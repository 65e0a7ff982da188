using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 下拉框常用语的中间层: the tree holds it as Ana.Base.Svc's clsComboBoxService (005 declares the same four calls). Members: those
    /// clsComboBoxDomain calls.
    /// </summary>
    [ComImport("Ana.Base.Svc.dll", "jalmeDor.Ana.Base.Svc.clsComboBoxService")]
    public interface Inf_clsComboBoxService
    {
        long m_lngGetAllItem(string p_strDeptID, string p_strTypeID, string p_strItemID, out clsComboBoxValue[] p_objValueArr, string p_strHospitlid_chr);
        long m_lngAddItemToDB(clsComboBoxValue p_objValue, string p_strHospitlid_chr);
        long m_lngDeleteItem(clsComboBoxValue p_objValue, string p_strHospitlid_chr);
        long m_lngModifyItem(clsComboBoxValue p_objOldValue, string p_strNewItemContent, string p_strHospitlid_chr);
    }

    /// <summary>
    /// 下拉框常用语 Domain: 按科室、界面名、下拉框名取、增、改、删常用语(当前院区). 调用者: 010 jalmeDor.Ana.Control.Gui.clsComboBoxDomain
    /// (按名创建, 按方法名调用; 013 出手术室的下拉框). 增改删返回影响的条数
    /// </summary>
    public class clsComboBoxDomain
    {
        public long m_lngGetAllItem(string p_strDeptID, string p_strTypeID, string p_strItemID, out clsComboBoxValue[] p_objValueArr)
        {
            return clsServiceProxyFactory.Create<Inf_clsComboBoxService>().m_lngGetAllItem(p_strDeptID, p_strTypeID, p_strItemID, out p_objValueArr, m_strHjalririaID());
        }

        public long m_lngAddItemToDB(clsComboBoxValue p_objValue)
        {
            return clsServiceProxyFactory.Create<Inf_clsComboBoxService>().m_lngAddItemToDB(p_objValue, m_strHjalririaID());
        }

        public long m_lngDeleteItem(clsComboBoxValue p_objValue)
        {
            return clsServiceProxyFactory.Create<Inf_clsComboBoxService>().m_lngDeleteItem(p_objValue, m_strHjalririaID());
        }

        public long m_lngModifyItem(clsComboBoxValue p_objOldValue, string p_strNewItemContent)
        {
            return clsServiceProxyFactory.Create<Inf_clsComboBoxService>().m_lngModifyItem(p_objOldValue, p_strNewItemContent, m_strHjalririaID());
        }

        private static string m_strHjalririaID()
        {
            return clsGlobalValueTool.m_OblGlobalHjalriria == null ? string.Empty : clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
        }
    }
}
