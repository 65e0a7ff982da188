using System;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 孕产妇管理(新): fields the control's parts use that no file declared (controller, per-tab load flags, the
    /// electronic-record hook checked by m_dgvCQJC_MouseClick).
    /// </summary>
    public partial class ctlPregnantManageNew
    {
        /// <summary>
        /// 控制层
        /// </summary>
        private clsCtl_PregnantManageNew m_objController;
        /// <summary>
        /// 各标签页是否需要重新加载(按 m_tabRecord 顺序)
        /// </summary>
        private bool[] m_blnInitTabPage;
        /// <summary>
        /// 电子病历实例已构造时由其挂接: 点击产前检查记录时交由它处理
        /// </summary>
        public event EventHandler eventValue;
    }
}
