// 选择户籍，选择相应的户籍，显示相应的档案条数

#region using命名空间
using jalmeDor.Base.Gui;
using System.Windows.Forms;
#endregion

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// The constructor queries the logged-in community right away, so these fields are already
    /// filled before the form is attached.
    /// </summary>
    internal class clsCtl_SelectHousehold : clsController_Base
    {
        #region 变量声明
        private frmSelectHousehold m_objView;  //视图对象
        private clsDcl_SelectHousehold m_objDomain; //业务逻辑层对象
        internal System.Data.DataTable m_dtCurrentCS; //存放所有当前用户下所能查看的社区名称
        internal string m_strCurrentCSCode; //当前登录社区编码
        /// <summary>
        /// Stays 0 until the domain reports a level.
        /// </summary>
        internal int m_intCurrentCSLevel;//社区级别
        internal string m_strChooseCS;//所选社区
        #endregion

        #region GUI外观视图
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objView = (frmSelectHousehold)frmMDI_Child_Base_in;
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 选择户籍构造函数
        /// </summary>
        public clsCtl_SelectHousehold()
        {
            //初始化
            this.m_objDomain = new clsDcl_SelectHousehold();
            this.m_dtCurrentCS = null;
            this.m_strCurrentCSCode = null;
            this.m_intCurrentCSLevel = 0;
            this.m_strChooseCS = null;

            //获取当前登录的社区
            this.m_lngGetCurrentCS();
        }
        #endregion

        /// <summary>
        /// Returns 1 only when the domain succeeds, the code is non-empty and the table has at
        /// least one row; otherwise it returns -1. The constructor ignores this result, so callers
        /// must check the fields themselves.
        /// </summary>
        internal long m_lngGetCurrentCS()
        {
            // The out arguments write the fields directly, so they may change even when -1 is
            // returned.
            if (this.m_objDomain.m_lngGetCurrentCummunity(out this.m_intCurrentCSLevel, out this.m_strCurrentCSCode, out m_dtCurrentCS) > 0)
            {
                if (!string.IsNullOrEmpty(this.m_strCurrentCSCode) && this.m_dtCurrentCS!=null &&this.m_dtCurrentCS.Rows.Count >= 1)
                    return 1;
            }
            return -1;
        }
    }
}
