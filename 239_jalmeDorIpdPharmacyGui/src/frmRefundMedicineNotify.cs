/*
 * Keeps a notification window for medicine returns next to a tray icon, showing return requests as
 * grid rows whose Tag holds lists of bottle marks. The toolbar, tray menu, tray double-click and
 * worker all reload through m_mthRefreshData, which asks the controller for the notify info.
 * Closing from the window only minimizes it, unless the Close menu item raised the flag first.
 * Double-clicking a row passes the selected rows' bottle marks to the main viewer. Marking rows as
 * read sends their distinct detail IDs to the controller and then reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using jalmeDor;
using Microsoft.VisualBasic;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// 进入窗口前必须设置下列属性值
    /// 1、m_objController
    /// </summary>
    public partial class frmRefundMedicineNotify :Form
    {
        /// <summary>
        /// Must be assigned before the form loads, because Load reads the store name through
        /// m_objViewer.m_objMedStore and a null here throws.
        /// </summary>
        internal clsCtlTalleRioedStoreManage m_objController;
        private BackgroundWorker backgroundWorker;
        /// <summary>
        /// Only the Close menu item sets this, so FormClosing can tell that request apart from the
        /// window's own close button.
        /// </summary>
        private bool m_blnCloseRequested;

        public frmRefundMedicineNotify()
        {
            InitializeComponent();
        }

        private void frmRefundMedicineNotify_Load(object sender, EventArgs e)
        {
            // The tray tooltip names the store, e.g. a store named "X" gives "X退药消息通知".
            notifyIcon.Text = string.Format("{0}退药消息通知", this.m_objController.m_objViewer.m_objMedStore.m_strMedStoreName);
        }

        /// <summary>
        /// 最小窗口
        /// </summary>
        private void m_btnMinwindow_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 右键菜单关闭项
        /// </summary>
        private void m_miClose_Click(object sender, EventArgs e)
        {
            m_blnCloseRequested = true;
            this.Close();
        }

        /// <summary>
        /// 右键菜单打开项
        /// </summary>
        private void m_miOpenWindow_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.BringToFront();
        }

        /// <summary>
        /// 手动刷新
        /// </summary>
        private void m_btnRefresh_Click(object sender, EventArgs e)
        {
            m_mthRefreshData();
        }
        private void m_mthRefreshData()
        {
            //刷新数据
            this.m_objController.m_mthGetNotifyInfo();
        }

        /// <summary>
        /// 右键菜单刷新数据项
        /// </summary>
        private void m_miRefreshData_Click(object sender, EventArgs e)
        {
            m_mthRefreshData();
        }

        /// <summary>
        /// notifyIcon控件双击事件，与右键菜单后打开项相同
        /// </summary>
        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            // Data is reloaded before the window is restored, so the grid shows current requests
            // when it appears.
            m_mthRefreshData();
            this.WindowState = FormWindowState.Normal;
            this.BringToFront();
        }

        private void frmRefundMedicineNotify_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close from the window is cancelled and turned into a minimize, so the tray icon
            // and its menu stay alive; the Close menu item, application exit and shutdown really close.
            if (e.CloseReason == CloseReason.UserClosing && !m_blnCloseRequested)
            {
                e.Cancel = true;
                this.WindowState = FormWindowState.Minimized;
            }
        }

        private void m_dgvNotifyDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            #region IPD-1000396 要查看的退药明细部数是多少

            // Rows whose Tag is not a List<clsReturnMedicineBottleMarkVo> add nothing. Marks from
            // all selected rows are joined in selection order without removing duplicates, so two
            // rows holding 2 and 3 marks give a list of 5.
            if (this.m_dgvNotifyDetail.SelectedRows.Count == 0)
                return;

            List<clsReturnMedicineBottleMarkVo> lstReturnMedicineBottleMark = new List<clsReturnMedicineBottleMarkVo>();
            for (int i = 0; i < this.m_dgvNotifyDetail.SelectedRows.Count; i++)
            {
                if (this.m_dgvNotifyDetail.SelectedRows[i].Tag is List<clsReturnMedicineBottleMarkVo>)
                {
                    lstReturnMedicineBottleMark.AddRange((this.m_dgvNotifyDetail.SelectedRows[i].Tag as List<clsReturnMedicineBottleMarkVo>).ToArray());
                }
            }
            // Minimizing this window first leaves the main viewer in view.
            this.WindowState = FormWindowState.Minimized;
            // Tab index 7 of the viewer is selected before the marks are loaded, so the value
            // depends on the viewer's tab order.
            this.m_objController.m_objViewer.m_tabTalleRioedStoreManage.SelectedIndex = 7;
            this.m_objController.m_mthInitialReturnMedBottleMarkInfo(lstReturnMedicineBottleMark);

            #endregion
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            m_mthRefreshData();
        }

        private void m_miCheckRead_Click(object sender, EventArgs e)
        {
            //判断是否有行被选中
            if (this.m_dgvNotifyDetail.SelectedRows.Count == 0)
                return;

            // IDs are deduplicated with Contains, so two marks that share detail ID "A" produce
            // one entry.
            List<string> lstReturnMedicineDetailID2 = new List<string>();
            List<clsReturnMedicineBottleMarkVo> lstReturnMedicineBottleMark = null;

            for (int i = 0; i < this.m_dgvNotifyDetail.SelectedRows.Count; i++)
			{
                if (this.m_dgvNotifyDetail.SelectedRows[i].Tag is List<clsReturnMedicineBottleMarkVo>)
                {
                    lstReturnMedicineBottleMark = this.m_dgvNotifyDetail.SelectedRows[i].Tag as List<clsReturnMedicineBottleMarkVo>;

                    foreach (var item in lstReturnMedicineBottleMark)
                    {
                        foreach (var item1 in item.m_objPutMedicineDetailList)
                        {
                            if (!lstReturnMedicineDetailID2.Contains(item1.m_strPutMedDetailID2))
                            {
                                lstReturnMedicineDetailID2.Add(item1.m_strPutMedDetailID2);
                            }
                        }
                    }
                }
            }

            // The update is only called when at least one ID was found, but the refresh below runs
            // in either case.
            if (lstReturnMedicineDetailID2.Count > 0)
            {
                m_objController.m_lngUpdateReadFlagByPutDetailID(lstReturnMedicineDetailID2);
            }
            m_mthRefreshData();
        }
    }
}
