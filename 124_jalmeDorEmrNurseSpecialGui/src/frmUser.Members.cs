using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 自定义护理记录单(列表): 当前录入窗体与动态列的共同设置
    /// </summary>
    public partial class frmUser
    {
        /// <summary>
        /// 当前打开的录入窗体(录入窗体以对话框打开, 关闭后为 null)
        /// </summary>
        private frmDiseaseTrackBase m_frmCurrentSub = null;

        /// <summary>
        /// 各动态列的共同设置
        /// </summary>
        private void m_mthSetControl(DataGridColumnStyle[] p_dgcStyleArr)
        {
            if (p_dgcStyleArr == null)
            {
                return;
            }
            foreach (DataGridColumnStyle dgcStyle in p_dgcStyleArr)
            {
                this.m_mthSetControl(dgcStyle);
            }
        }
    }
}
