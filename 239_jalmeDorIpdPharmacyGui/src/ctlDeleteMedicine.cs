using System.Windows.Forms;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// 删除集中摆药查询条件: holds the query condition that clsCtlTalleRioedStoreManage.m_lngSaveData reads.
    /// </summary>
    public class ctlDeleteMedicine : UserControl
    {
        /// <summary>查询条件</summary>
        public string str = string.Empty;
        /// <summary>条件名称</summary>
        public string strTJName = string.Empty;
        /// <summary>列名</summary>
        public string strColumnName = string.Empty;
    }
}
