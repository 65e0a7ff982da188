/*
 * Declares a contract for reading and saving a clsWxManage_VO keyed by an ID string, tagged with
 * an assembly file and class name.
 */
using System.Windows.Forms;
using jalmeDor;
using Newtonsoft.Json;

namespace jalmeDor.Base.BaseInfo.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsWxManageSvc")]
    public interface Inf_clsWxManageSvc
    {
        /// <summary>
        /// Returns a long and hands the value object back through an out parameter.
        /// </summary>
        long m_lngGetWeChatInfo(string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsWxManage_VO clsWxManageVO);
        long m_lngSaveWeChatInfo(int p_intType, string p_strEmpNo, string p_strHjalririaID, jalmeDor.Base.ValueObject.clsWxManage_VO clsWxManageVO);
    }
}
