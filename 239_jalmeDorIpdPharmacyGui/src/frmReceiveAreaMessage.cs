/*
 * Shows ward requests for medication dispensing in a grid, fetched through m_objControler, and
 * counts how many are read and unread. The form runs from a tray icon: closing only minimizes it,
 * and the tray menu, balloon tip and toolbar buttons restore it, center it and load data. A
 * one-second timer counts ticks and, after 120 of them, starts the background worker. The worker's
 * DoWork marshals m_mthLoadTheData back onto the UI thread. m_objControler must be assigned before
 * the form loads, or the timer never starts. Double-clicking an unread row hands it to the
 * controller, and the grid's context menu marks selected unread rows as read and reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Med.ValueObject;


namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// 显示病区发来的摆药申请
    /// </summary>
    public class frmReceiveAreaMessage : Form
    {
        internal System.Windows.Forms.BindingNavigator ToolTripBar;
        internal System.Windows.Forms.ToolStripButton m_btnRefresh;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator30;
        internal System.Windows.Forms.ToolStripButton m_btnMinwindow;
        internal jalmeDor.Base.Control.ctlDataGridView_EnterAsTab m_dgvNotifyDetail;
        private System.Windows.Forms.NotifyIcon notifyAreaMessage;
        internal System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        internal System.Windows.Forms.ToolStripMenuItem m_miRefreshData;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ToolStripMenuItem m_miOpenWindow;
        private System.Windows.Forms.ToolStripLabel lblNotRead;
        private System.Windows.Forms.ToolStripLabel lblRead;
        private System.ComponentModel.BackgroundWorker bgWLoadData;
        private System.Windows.Forms.Timer timer1;
        internal System.Windows.Forms.ContextMenuStrip contxtReader;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvChkSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvNurserUnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colApplyer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colApplyDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvApplyCommet;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPutMedDat;

        /// <summary>
        /// 中心药房库存管理 前台控制器
        /// </summary>
        internal clsCtlTalleRioedStoreManage m_objControler = null;
        /// <summary>
        /// Counts completed load starts. While it is 0, opening the window loads data; after the
        /// first load, opening only shows the list already in the grid.
        /// </summary>
        private int m_intReflashTime = 0;
        /// <summary>
        /// Timer ticks since the last load. Both the timer and every load reset it to 0, so a
        /// manual refresh also postpones the next timed one.
        /// </summary>
        private int m_intTimes = 0;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 显示病区发来的摆药申请
        /// </summary>
        public frmReceiveAreaMessage()
        {
            InitializeComponent();
        }

        #region 私有方法
        /// <summary>
        /// Cancelling the close and minimizing keeps the form, its tray icon and its timer alive,
        /// so polling continues after the user closes the window.
        /// </summary>
        private void frmReceiveAreaMessage_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            e.Cancel = true;
        }

        private void m_btnMinwindow_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 窗口恢复正常并居中
        /// </summary>
        private void m_miOpenWindow_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            // Centers the window on the primary screen, for example (1920 - 640) / 2 = 640 for a
            // 640-pixel-wide form.
            this.Location = new Point((Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2);

            // Only the first opening loads automatically. IsBusy prevents a direct load while the
            // worker is still running its Invoke.
            if (m_intReflashTime == 0 && !bgWLoadData.IsBusy)
            {
                m_mthLoadTheData();
            }
            this.BringToFront();
        }

        private void frmReceiveAreaMessage_Load(object sender, EventArgs e)
        {
            // Without a controller the timer stays stopped, so no timed loads happen, because the
            // loader calls m_objControler.
            if (m_objControler == null) return;
            timer1.Start();
        }

        /// <summary>
        /// 窗口恢复正常并居中
        /// </summary>
        private void m_btnRefresh_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.Location = new Point((Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2);
            // Unlike opening from the tray, this reloads every time unless the worker is busy.
            if (!bgWLoadData.IsBusy)
            {
                m_mthLoadTheData();
            }
            this.BringToFront();
        }

        /// <summary>
        /// 刷新
        /// </summary>
        internal void m_mthReflash()
        {
            // Gives other code a way to request a reload, with the same busy guard as the menu
            // refresh.
            if (bgWLoadData.IsBusy) return;
            m_mthLoadTheData();
        }

        private void m_mthLoadTheData()
        {
            // Marks that a load has happened, which turns off auto-loading on later openings, and
            // restarts the 120-tick countdown.
            m_intReflashTime++;
            m_intTimes = 0;
            DataTable tbRet = null;
            lblNotRead.Text = "正在读取数据，请稍候.";
            lblRead.Text = "";
            // The controller fills tbRet. A null or empty table leaves the grid empty and both
            // labels at 0.
            m_objControler.m_mthGetAreaMessage(out tbRet);
            Int32 iRead = 0, iNotRead = 0;
            m_dgvNotifyDetail.Rows.Clear();
            if (tbRet != null && tbRet.Rows.Count > 0)
            {
                //提示新的病区申请信息
                notifyAreaMessage.ShowBalloonTip(5000);

                // Sorts ascending by put_dat, then status_int ascending, then nurserunit
                // descending. ToTable copies the rows in that order, so the loop sees them sorted.
                // For two requests at the same time with status 1 and 2, the status 1 row comes
                // first.
                tbRet.DefaultView.Sort = "put_dat,status_int,nurserunit desc";//摆药按申请时间从前到后排序
                tbRet = tbRet.DefaultView.ToTable();
                DataGridViewRow drView = null;
                int iNo = -1;
                int status = -1;
                foreach (DataRow dr in tbRet.Rows)
                {
                    iNo = m_dgvNotifyDetail.Rows.Add();
                    drView = m_dgvNotifyDetail.Rows[iNo];
                    // The first column shows a 1-based row number, because Rows.Add returns a
                    // 0-based index.
                    drView.Cells["m_dgvChkSelected"].Value = iNo + 1;
                    drView.Cells["m_dgvNurserUnitName"].Value = dr["nurserunit"].ToString();
                    drView.Cells["colApplyer"].Value = dr["puter_vchr"].ToString();//申请医师
                    // put_dat is converted with no DBNull check, unlike insuput_dat below, so
                    // every row needs a date in it.
                    drView.Cells["colApplyDate"].Value = Convert.ToDateTime(dr["put_dat"]).ToString("yyyy/MM/dd HH:mm:ss");//申请日期

                    drView.Cells["m_dgvApplyCommet"].Value = dr["comment_vchr"].ToString().Trim();

                    if (dr["insuput_dat"] != DBNull.Value)//插入摆药单时间
                    {
                        drView.Cells["colPutMedDat"].Value = Convert.ToDateTime(dr["insuput_dat"]).ToString("yyyy/MM/dd HH:mm:ss");
                    }
                    // The source DataRow is kept in Tag. The double-click and mark-read handlers
                    // read status_int, areaid_chr and seq_int from it.
                    drView.Tag = dr;

                    // A status_int of 2 means read: the row is drawn in red and counted in iRead.
                    // Any other number counts as unread.
                    status = int.Parse(dr["status_int"].ToString());
                    if (status == 2)//已读数据
                    {
                        drView.DefaultCellStyle.ForeColor = Color.Red;
                        iRead++;
                    }
                    else
                    {
                        iNotRead++;
                    }
                }
                m_dgvNotifyDetail.Refresh();
            }
            // Both labels are rewritten after every load, which replaces the loading text even
            // when no rows came back.
            lblNotRead.Text = " 未读申请: " + iNotRead.ToString() + " 条";
            lblRead.Text = " 已读申请: " + iRead.ToString() + " 条";
        }

        /// <summary>
        /// 双击系统栏图标，打开窗口
        /// </summary>
        private void notifyAreaMessage_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.Location = new Point((Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2);
            this.BringToFront();
            if (m_intReflashTime == 0 && !bgWLoadData.IsBusy)
            {
                m_mthLoadTheData();
            }
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        private void bgWLoadData_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs on a worker thread. Invoke runs the whole load on the UI thread because
            // it touches controls, and the worker stays IsBusy until that load returns.
            this.Invoke(new MethodInvoker(m_mthLoadTheData));
        }

        /// <summary>
        /// 手动刷新
        /// </summary>
        private void m_miRefreshData_Click(object sender, EventArgs e)
        {
            if (bgWLoadData.IsBusy) return;
            m_mthLoadTheData();
        }

        /// <summary>
        /// 间隔刷新数据
        /// 120秒
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // With a 1000 ms interval, m_intTimes climbs from 0 to 120 over 120 ticks, and the
            // 121st tick starts the worker. That gives about 121 seconds between timed loads.
            if (m_intTimes == 120)
            {
                bgWLoadData.RunWorkerAsync();
                m_intTimes = 0;
            }
            else
            {
                m_intTimes++;   
            }

        }

        private void m_dgvNotifyDetail_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex -1 is the column header row.
            if (e.RowIndex == -1) return;
            if (m_dgvNotifyDetail.CurrentRow == null) return;
            DataRow dr = m_dgvNotifyDetail.CurrentRow.Tag as DataRow;
            // Requests already read (status 2) are ignored. Otherwise the row's area id and
            // sequence number go to the controller, and the grid is not reloaded here.
            if (dr["status_int"].ToString() == "2")
            {
                return;
            }
            clsAreaDefSEQID objAreaDef = new clsAreaDefSEQID();
            objAreaDef.m_strAreaID = dr["areaid_chr"].ToString();
            objAreaDef.SEQID = dr["seq_int"].ToString();
            m_objControler.m_mthSetAreaPut(objAreaDef);
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DataRow dr;
            // Each selected row that is not yet status 2 is marked read by its seq_int, one
            // controller call per row. A single reload afterwards updates the counts and the red
            // coloring.
            for (int i = 0; i < m_dgvNotifyDetail.SelectedRows.Count;i++)
            {
                dr = m_dgvNotifyDetail.SelectedRows[i].Tag as DataRow;
                if (dr["status_int"].ToString() == "2")
                {
                    continue;
                }
                m_objControler.m_mthReadAreaMessage(dr["seq_int"].ToString());
            }

            if (bgWLoadData.IsBusy) return;
            m_mthLoadTheData();
        }

        /// <summary>
        /// 系统栏图标 消息被单击
        /// </summary>
        private void notifyAreaMessage_BalloonTipClicked(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.Location = new Point((Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2);
            this.BringToFront();
            if (m_intReflashTime == 0 && !bgWLoadData.IsBusy)
            {
                m_mthLoadTheData();
            }
        }
        #endregion

        #region 设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the tray icon, timer and both context menus, so disposing it
            // releases them together.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form starts minimized and hidden from the taskbar, which makes the tray icon the
        /// main way in. Only DoWork is wired on the BackgroundWorker.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReceiveAreaMessage));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ToolTripBar = new System.Windows.Forms.BindingNavigator(this.components);
            this.m_btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.m_btnMinwindow = new System.Windows.Forms.ToolStripButton();
            this.lblNotRead = new System.Windows.Forms.ToolStripLabel();
            this.lblRead = new System.Windows.Forms.ToolStripLabel();
            this.m_dgvNotifyDetail = new jalmeDor.Base.Control.ctlDataGridView_EnterAsTab();
            this.m_dgvChkSelected = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvNurserUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colApplyer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colApplyDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvApplyCommet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPutMedDat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contxtReader = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyAreaMessage = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_miRefreshData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_miOpenWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.bgWLoadData = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ToolTripBar)).BeginInit();
            this.ToolTripBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvNotifyDetail)).BeginInit();
            this.contxtReader.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolTripBar
            // 
            this.ToolTripBar.AddNewItem = null;
            this.ToolTripBar.AutoSize = false;
            this.ToolTripBar.CountItem = null;
            this.ToolTripBar.DeleteItem = null;
            this.ToolTripBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_btnRefresh,
            this.toolStripSeparator30,
            this.m_btnMinwindow,
            this.lblNotRead,
            this.lblRead});
            this.ToolTripBar.Location = new System.Drawing.Point(0, 0);
            this.ToolTripBar.MoveFirstItem = null;
            this.ToolTripBar.MoveLastItem = null;
            this.ToolTripBar.MoveNextItem = null;
            this.ToolTripBar.MovePreviousItem = null;
            this.ToolTripBar.Name = "ToolTripBar";
            this.ToolTripBar.PositionItem = null;
            this.ToolTripBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.ToolTripBar.Size = new System.Drawing.Size(634, 29);
            this.ToolTripBar.TabIndex = 78;
            this.ToolTripBar.Text = "bindingNavigator1";
            // 
            // m_btnRefresh
            // 
            this.m_btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("m_btnRefresh.Image")));
            this.m_btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_btnRefresh.Name = "m_btnRefresh";
            this.m_btnRefresh.Size = new System.Drawing.Size(91, 26);
            this.m_btnRefresh.Text = "手动刷新(&R)";
            this.m_btnRefresh.Click += new System.EventHandler(this.m_btnRefresh_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            this.toolStripSeparator30.Size = new System.Drawing.Size(6, 29);
            // 
            // m_btnMinwindow
            // 
            this.m_btnMinwindow.Image = ((System.Drawing.Image)(resources.GetObject("m_btnMinwindow.Image")));
            this.m_btnMinwindow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_btnMinwindow.Name = "m_btnMinwindow";
            this.m_btnMinwindow.Size = new System.Drawing.Size(103, 26);
            this.m_btnMinwindow.Text = "最小化窗口(&C)";
            this.m_btnMinwindow.Click += new System.EventHandler(this.m_btnMinwindow_Click);
            // 
            // lblNotRead
            // 
            this.lblNotRead.Name = "lblNotRead";
            this.lblNotRead.Size = new System.Drawing.Size(95, 26);
            this.lblNotRead.Text = " 未读申请: 0 条";
            // 
            // lblRead
            // 
            this.lblRead.ForeColor = System.Drawing.Color.Red;
            this.lblRead.Name = "lblRead";
            this.lblRead.Size = new System.Drawing.Size(95, 26);
            this.lblRead.Text = " 已读申请: 0 条";
            // 
            // m_dgvNotifyDetail
            // 
            this.m_dgvNotifyDetail.AllowUserToAddRows = false;
            this.m_dgvNotifyDetail.AllowUserToDeleteRows = false;
            this.m_dgvNotifyDetail.AllowUserToOrderColumns = true;
            this.m_dgvNotifyDetail.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Snow;
            this.m_dgvNotifyDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvNotifyDetail.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.m_dgvNotifyDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvNotifyDetail.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvNotifyDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvNotifyDetail.ColumnHeadersHeight = 28;
            this.m_dgvNotifyDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvNotifyDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_dgvChkSelected,
            this.m_dgvNurserUnitName,
            this.colApplyer,
            this.colApplyDate,
            this.m_dgvApplyCommet,
            this.colPutMedDat});
            this.m_dgvNotifyDetail.ContextMenuStrip = this.contxtReader;
            this.m_dgvNotifyDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvNotifyDetail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dgvNotifyDetail.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_dgvNotifyDetail.Location = new System.Drawing.Point(0, 29);
            this.m_dgvNotifyDetail.Margin = new System.Windows.Forms.Padding(0);
            this.m_dgvNotifyDetail.Name = "m_dgvNotifyDetail";
            this.m_dgvNotifyDetail.RowHeadersVisible = false;
            this.m_dgvNotifyDetail.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.m_dgvNotifyDetail.RowTemplate.Height = 23;
            this.m_dgvNotifyDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvNotifyDetail.Size = new System.Drawing.Size(634, 558);
            this.m_dgvNotifyDetail.TabIndex = 79;
            this.m_dgvNotifyDetail.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dgvNotifyDetail_CellMouseDoubleClick);
            // 
            // m_dgvChkSelected
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_dgvChkSelected.DefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvChkSelected.HeaderText = "No.";
            this.m_dgvChkSelected.Name = "m_dgvChkSelected";
            this.m_dgvChkSelected.ReadOnly = true;
            this.m_dgvChkSelected.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvChkSelected.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_dgvChkSelected.Width = 30;
            // 
            // m_dgvNurserUnitName
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_dgvNurserUnitName.DefaultCellStyle = dataGridViewCellStyle4;
            this.m_dgvNurserUnitName.HeaderText = "护理单元名称";
            this.m_dgvNurserUnitName.Name = "m_dgvNurserUnitName";
            this.m_dgvNurserUnitName.ReadOnly = true;
            this.m_dgvNurserUnitName.Width = 115;
            // 
            // colApplyer
            // 
            this.colApplyer.HeaderText = "申请人";
            this.colApplyer.Name = "colApplyer";
            this.colApplyer.ReadOnly = true;
            this.colApplyer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colApplyer.Width = 88;
            // 
            // colApplyDate
            // 
            this.colApplyDate.HeaderText = "申请日期";
            this.colApplyDate.Name = "colApplyDate";
            this.colApplyDate.ReadOnly = true;
            this.colApplyDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colApplyDate.Width = 90;
            // 
            // m_dgvApplyCommet
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.m_dgvApplyCommet.DefaultCellStyle = dataGridViewCellStyle5;
            this.m_dgvApplyCommet.HeaderText = "申请内容";
            this.m_dgvApplyCommet.Name = "m_dgvApplyCommet";
            this.m_dgvApplyCommet.ReadOnly = true;
            this.m_dgvApplyCommet.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_dgvApplyCommet.Width = 300;
            // 
            // colPutMedDat
            // 
            this.colPutMedDat.HeaderText = "摆药时间";
            this.colPutMedDat.Name = "colPutMedDat";
            this.colPutMedDat.ReadOnly = true;
            this.colPutMedDat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPutMedDat.Width = 90;
            // 
            // contxtReader
            // 
            this.contxtReader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contxtReader.Name = "contextMenuStrip";
            this.contxtReader.Size = new System.Drawing.Size(119, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem1.Text = "标记已读";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // notifyAreaMessage
            // 
            this.notifyAreaMessage.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyAreaMessage.BalloonTipText = "单击这里可以获得更详细的信息...";
            this.notifyAreaMessage.BalloonTipTitle = "有新的需摆药病区申请信息";
            this.notifyAreaMessage.ContextMenuStrip = this.contextMenuStrip;
            this.notifyAreaMessage.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyAreaMessage.Icon")));
            this.notifyAreaMessage.Text = "病区摆药申请";
            this.notifyAreaMessage.Visible = true;
            this.notifyAreaMessage.BalloonTipClicked += new System.EventHandler(this.notifyAreaMessage_BalloonTipClicked);
            this.notifyAreaMessage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyAreaMessage_MouseDoubleClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_miRefreshData,
            this.toolStripSeparator2,
            this.m_miOpenWindow});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(131, 54);
            // 
            // m_miRefreshData
            // 
            this.m_miRefreshData.Image = ((System.Drawing.Image)(resources.GetObject("m_miRefreshData.Image")));
            this.m_miRefreshData.Name = "m_miRefreshData";
            this.m_miRefreshData.Size = new System.Drawing.Size(130, 22);
            this.m_miRefreshData.Text = "刷新数据";
            this.m_miRefreshData.Click += new System.EventHandler(this.m_miRefreshData_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(127, 6);
            // 
            // m_miOpenWindow
            // 
            this.m_miOpenWindow.Image = ((System.Drawing.Image)(resources.GetObject("m_miOpenWindow.Image")));
            this.m_miOpenWindow.Name = "m_miOpenWindow";
            this.m_miOpenWindow.Size = new System.Drawing.Size(130, 22);
            this.m_miOpenWindow.Text = "打开主界面";
            this.m_miOpenWindow.Click += new System.EventHandler(this.m_miOpenWindow_Click);
            // 
            // bgWLoadData
            // 
            this.bgWLoadData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWLoadData_DoWork);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmReceiveAreaMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 587);
            this.Controls.Add(this.m_dgvNotifyDetail);
            this.Controls.Add(this.ToolTripBar);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmReceiveAreaMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "病区摆药申请队列";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReceiveAreaMessage_FormClosing);
            this.Load += new System.EventHandler(this.frmReceiveAreaMessage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ToolTripBar)).EndInit();
            this.ToolTripBar.ResumeLayout(false);
            this.ToolTripBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvNotifyDetail)).EndInit();
            this.contxtReader.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
