/*
 * Gives the user a form for building report query conditions, saving them as named sets, and
 * showing the results. CreateController puts one clsCtl_XMLController in the base objController
 * field, and each button handler casts objController back to that type and hands the work to it.
 * The form holds the shared state itself: m_Lst and m_strSQL are what the query button passes to
 * frmShowData. The Load handler creates m_Lst, and the clear and query handlers depend on that.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Cp.ValueObject;

namespace Cp.Rpt.Gui
{
    /// <summary>
    /// 报表查询工具
    /// </summary>
    /// <remarks>
    ///    此模块作为报表工具我们维护了以下几点：
    /// 1.对查询条件的维护
    /// 2.查询到的数据展现于 DataGrideView 
    /// 3.查询条件支持各种可能的数据类型
    /// </remarks>
    public partial class frmReportQueryTool : jalmeDor.Base.Gui.frmMDI_Child_Base
    {

        private clsCtl_XMLController m_objController = null;
        private clsViewFild m_objViewFild;
        public List<string> m_Lst = null;
        public string m_strSQL = "";
        public string m_strPrintName = "";
        public string m_strDataSetName = "";
        public string m_strRportID;

        public frmReportQueryTool()
        { 
            InitializeComponent();
        }

        public override void CreateController()
        {
            // The same instance is kept in m_objController and in the base objController, so the
            // casts in the click handlers succeed.
            m_objController = new clsCtl_XMLController();
            this.objController = m_objController;

            // objController is assigned first, because Set_GUI_Apperance is called through it.
            this.objController.Set_GUI_Apperance(this);
        }

        private void m_trvMain_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        private void m_trvMain_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
        }

        /// <summary>
        /// m_cmdAddCondition 的 Click 事件
        /// 添加当前的查询条件。
        /// </summary>
        private void m_cmdAddCondition_Click(object sender, EventArgs e)
        {
            // When no field is selected, nothing is forwarded and the click does nothing.
            if (m_objViewFild != null)
                ((clsCtl_XMLController)this.objController).m_mthAddCustomFormCondotion(m_objViewFild); 
        }

        /// <summary>
        ///清除当前的查询条件子项
        ///将查询条件从 ListBox 中清除
        /// </summary>
        private void m_cmdClearCondition_Click(object sender, EventArgs e)
        {
            // m_Lst and the list box are cleared together so the conditions passed to the query
            // match what is shown.
            m_Lst.Clear();
            m_lstConditionList.Items.Clear();
        }

        /// <summary>
        /// m_btnAdd  的 Click 事件
        /// 新增一个查询条件集合。
        /// </summary>
        private void m_btnAdd_Click(object sender, EventArgs e)
        {
            // Only an exactly empty name is rejected, so a name of only spaces still creates a
            // set.
            if (m_txtMoreConditionName.Text != "")
            {
                (( clsCtl_XMLController )this.objController).m_mthAddConditon();
            }
            else
            {
                MessageBox.Show("请给该查询集合赋名。");
            }
        }

        /// <summary>
        /// m_btnModify 的 Click 事件
        /// 只修改当前选中的查询条件集
        /// </summary>
        private void m_btnModify_Click(object sender, EventArgs e)
        {
            (( clsCtl_XMLController )this.objController).m_mthUpdateCondtioin();
        }

        /// <summary>
        /// m_btnPrintReport  的 Click 事件
        /// 打印报表。
        /// </summary>
        private void m_btnPrintReport_Click(object sender, EventArgs e)
        {
            (( clsCtl_XMLController )this.objController).m_mthPrintRpt();
        }

        /// <summary>
        /// m_btnQueryData  的 Click 事件
        /// 执行当前的查询条件集。
        /// </summary>
        private void m_btnQueryData_Click(object sender, EventArgs e)
        {
            // The dialog gets the current m_strSQL, which starts as "", and the same m_Lst
            // instance.
            frmShowData objfrmShowData = new frmShowData( m_strSQL,m_Lst );
            objfrmShowData.ShowDialog();
        }

        /// <summary>
        /// load 的 Load 事件
        /// 初始化查询条件 list 集合。
        /// </summary>
        private void frmReportQueryTool_Load(object sender, EventArgs e)
        {
            // The list is created here, so clearing or querying before Load has run would find
            // m_Lst still null.
            m_Lst = new List<string>();
        }
    }
}
