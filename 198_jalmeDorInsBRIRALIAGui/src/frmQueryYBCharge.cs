/*
 * Code-behind for the settlement query form. Each handler casts objController to
 * clsCtl_QueryYBCharge and hands the work to it, so CreateController must have run before any
 * event fires. The Load handler initialises data, and the query, export, two-party settlement and
 * undo buttons each call a single controller method.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.BRIRALIA.Gui
{
    public partial class frmQueryYBCharge : frmMDI_Child_Base
    {
        public frmQueryYBCharge()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 创建控制器（必须实现）
        /// </summary>
        public override void CreateController()
        {
            //实例化控制构造方法
            objController = new clsCtl_QueryYBCharge();
            //设置外观
            objController.Set_GUI_Apperance(this);
        }

        private void frmQueryYBCharge_Load(object sender, EventArgs e)
        {
            //初始化数据
            ((clsCtl_QueryYBCharge)this.objController).m_mthInitData();
        }

        private void bt_Query_Click(object sender, EventArgs e)
        {
            //查询功能
            this.dtGridInfo.DataSource = null;
            // The grid is cleared before this check, so a rejected range leaves it empty. A stop
            // date equal to the start date is also rejected.
            if (Convert.ToDateTime(this.timeStop.Text) <= Convert.ToDateTime(this.timeStart.Text)) {
                MessageBox.Show("请调整开始查询时间小于结束时间");
                return;
            }
            ((clsCtl_QueryYBCharge)this.objController).m_mthQueryData(0);
        }

        private void bt_Querys_Click(object sender, EventArgs e)
        {
            //查询功能
            this.dtGridInfo.DataSource = null;
            if (Convert.ToDateTime(this.timeStop.Text) <= Convert.ToDateTime(this.timeStart.Text)) {
                MessageBox.Show("请调整开始查询时间小于结束时间");
                return;
            }
            ((clsCtl_QueryYBCharge)this.objController).m_mthQueryData(1);
        }

        private void btnExport_Click (object sender, EventArgs e)
        {
            // An empty grid skips the export silently, with no message to the user.
            if (this.dtGridInfo.Rows.Count > 0) {
                ((clsCtl_QueryYBCharge)this.objController).m_mthExportData();
            }
        }

        private void btnTwoCharge_Click(object sender, EventArgs e)
        {
            ((clsCtl_QueryYBCharge)this.objController).m_mthTwoCharge();
        }

        private void btnTwoChargeUndo_Click(object sender, EventArgs e)
        {
            ((clsCtl_QueryYBCharge)this.objController).m_mthTwoChargeUndo();
        }

        /// <summary>
        /// This button sits in panel4, which the designer creates hidden.
        /// </summary>
        private void ucButtonEx1_Click (object sender, EventArgs e)
        {
            ((clsCtl_QueryYBCharge)this.objController).m_mthQueryHisYbCharge();
        }
    }
}
