using System.Security.Principal;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Valrilor.WebInvoking.Gui
{
    /// <summary>
    /// This binds call-center messaging to clsValrilorWebCallCenter in the web invoking service
    /// assembly.
    /// </summary>
    [ComImport("Valrilor.WebInvoking.Svc.dll", "jalmeDor.Valrilor.WebInvoking.Svc.clsValrilorWebCallCenter")]
    /// <summary>
    /// 接口声明
    /// </summary>
    public interface Inf_clsValrilorWebCallCenter
    {
        /// <summary>
        /// New messages are selected by phone, sender ID, recipient ID and hjalriria. The
        /// message-history query and the add call take the same four keys in the same order.
        /// </summary>
        long m_lngNewMessages(string p_strPhone, string p_strFromId, string p_strToId, string p_strHjalririaId, out DataTable dtResult);

        /// <summary>
        ///新消息写入
        /// </summary>
        long m_lngAddMessage(string p_strPhone, string p_strFromId, string p_strToId, string p_strHjalririaId, string p_strContent);

        /// <summary>
        /// This is the history query for the same phone, sender and recipient keys.
        /// </summary>
        long m_lngGetHistoryMessages(string p_strPhone, string p_strFromId, string p_strToId, string p_strHjalririaId, out DataTable dtResult);
        
        /// <summary>
        /// This lists call-center staff, scoped by hjalriria ID alone.
        /// </summary>
        long m_lngGetCallCenterEmp(string p_strHjalririaId, out DataTable p_dtEmp);
    
    }
}
