/*
 * Manages surgery requisitions shown in a grid form hosted in the dock panel. The dock layout is
 * restored from a config file beside the executable on load and saved back on closing. Queries
 * combine a date-range filter with a status filter and go through a service proxy. The last filter
 * and parameter list are kept so that editing, creating or approving can re-run the same query.
 * Staff signatures reach the surgeon and assistant columns either from a popup searchable grid
 * opened with Enter or by drag and drop. Load must run its steps in order: restore the layout,
 * show the grid, configure the columns, wire the events, load the signers, and then run the first
 * query for the next workday.
 */
using System;
using jalmeDor.Ana.Base.Common.Gui;
using jalmeDor.Ana;
using jalmeDor.Ana.ValueObject;
using System.Collections.Generic;
using jalmeDor.Ana.Control.Docking;
using jalmeDor.Ana.Control;
using System.IO;
using System.Windows.Forms;
using jalmeDor.Ana.Opr.Scheduling.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using System.Data;
using jalmeDor.Emr.ValueObject;
using System.Drawing;
using jalmeDor.Base.Global.Data;
namespace jalmeDor.Ana.Requisition.Gui
{
    /// <summary>
    /// 手术申请管理
    /// </summary>
    public partial class frmRequisitionManager : Form
    {
        #region 变量
        /// <summary>
        /// Holds "今天" or "明天", set by the two date buttons; the status buttons switch on it to
        /// re-run that date query. Searching does not change it.
        /// </summary>
        private string m_strClick = ""; //当前选择时间
        /// <summary>
        /// Status filter used by m_mthRefreshOpt: 0 matches status 0 exactly, 1 matches status 1
        /// and above, and the default 2 is turned into "status &gt;= 0", which shows everything.
        /// </summary>
        private int m_intStatus = 2;//当前状态
        #region
        /// <summary>
        /// Passed to LoadFromXml when the saved dock layout is restored; it wraps
        /// GetContentFromPersistString.
        /// </summary>
        private DeserializeDockContent m_deserializeDockContent;
        /// <summary>
        /// Filter fragment as last sent to the service, with the status clause already appended;
        /// the refresh after a dialog closes reuses it.
        /// </summary>
        private string m_strLastSql;//上次查询
        /// <summary>
        /// The same list instance given to m_mthRefreshOpt, stored after the status parameter was
        /// added. It stays null until a query has run, and a null list makes m_mthRefreshOpt return
        /// at once.
        /// </summary>
        private List<Object> m_lstLastParam;
        private DateTime m_dtmLastSerchStart;//上次查询起始时间
        private DateTime m_dtmLastSerchEnd;//上次查询结束时间
        /// <summary>
        /// Grid form that holds the operation rows; it is shown inside m_ctlDockPanel during Load,
        /// and every row, column and signature change goes through it.
        /// </summary>
        private frmOperationGrid m_frmData = new frmOperationGrid();

        /// <summary>
        /// Supplies the signer table and converts selected signer rows, and performs the approve
        /// and save operations.
        /// </summary>
        private clsRequisitionDomain m_objDomain = new clsRequisitionDomain();
        /// <summary>
        /// Column indexes 17 to 21, filled by m_mthInitSignView; pressing Enter in one of these
        /// columns opens the signer popup.
        /// </summary>
        private List<int> m_lstSignIndex = new List<int>();
        /// <summary>
        /// Guards against re-entry: it is set before the service call and cleared in finally, so a
        /// refresh requested during a load is dropped.
        /// </summary>
        private bool m_blnIsLoading = false;
        #endregion
        #region UI
        /// <summary>
        /// Controls created and laid out by InitializeComponent.
        /// </summary>
        private ToolStrip m_ctlMainStrip;
        private ToolStripButton m_cmdNew;
        private ToolStripButton m_cmdApprove;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton m_cmdToday;
        private ToolStripButton m_cmdTomorrow;
        private ToolStripButton m_cmdSerch;
        private DockPanel m_ctlDockPanel;
        private ToolStripButton m_cmdSave;
        private SearchableDataGrid m_ctlSign;
        private ToolStripButton m_tbNotAppoval;
        private ToolStripButton m_tbApproval;
        private ToolStripButton m_tbAll;
        #endregion
        #endregion
        #region 构造函数
        public frmRequisitionManager()
        {
            InitializeComponent();
            // Created after InitializeComponent; Load hands it to the dock panel when a saved
            // layout file exists.
            m_deserializeDockContent = new DeserializeDockContent(GetContentFromPersistString);
        } 
        #endregion

        #region 事件

        private void frmRequisitionManager_Load(object sender, EventArgs e)
        {
            ///客户区停靠面板配置文件
            string configFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "AnaRequisitionDockPanel.config");
            // Without the file, the dock panel keeps its designer layout.
            if (File.Exists(configFile))
                m_ctlDockPanel.LoadFromXml(configFile, m_deserializeDockContent);

            // The grid must be shown before the column setup and event wiring below use its
            // DataGrid.
            m_frmData.Show(m_ctlDockPanel);
            m_mthDefineDisplayStyle();
            m_mthWireEvent();
            m_mthInitSignView();
            // The first query covers the next workday, with the default status 2, which shows all
            // requisitions.
            m_cmdTomorrow_Click(null, null);
        }

        /// <summary> 
        /// 初始化签名grid数据
        /// </summary>
        private void m_mthInitSignView()
        {
            DataTable m_dtbSigner = null;
            // Fills the popup with the doctor list from the domain object.
            m_objDomain.m_lngGetDoctor(out m_dtbSigner);
            m_ctlSign.DataSource = m_dtbSigner;
          // Hides popup columns 3 to 7, leaving number, name and pinyin code (see
          // m_mthChangeSignGridTitle) as the visible columns.
          m_ctlSign.HideColumnIndex.AddRange(new int[] { 3, 4, 5,6,7}); 
          m_lstSignIndex.AddRange(new int[]{17,18,19,20,21});
        }

    

        private void m_mthWireEvent()
        {
            m_frmData.MainMenuOpeningEventHandler += new EventHandler<EventArgs>(m_mthMainMenuOpen);
            m_frmData.SignDragEventHandler += new System.EventHandler<System.Windows.Forms.DragEventArgs>(m_mthSetEmployeeSign);
            m_frmData.SignedCellEnterPressed += new EventHandler<DataGridViewCellEventArgs>(m_mthShowSignGrid);
            m_frmData.DataGrid.DoubleClick += new EventHandler(DataGrid_DoubleClick);

            // MdiParent is only known here because this runs in Load. Closing the parent then
            // closes this form, which also saves the layout through FormClosing.
            if (MdiParent != null)
            {
                MdiParent.FormClosing += new FormClosingEventHandler(MdiParent_FormClosing);
            }
            m_ctlSign.ItemSelected += new EventHandler<DataGridItemSelectedEventArgs>(m_mthAcceptSign);
            m_ctlSign.Canceled += new EventHandler(m_mthCancelSign);
            m_ctlSign.DataSourceChanged += new EventHandler<DataSourceChangedEventArgs>(m_mthChangeSignGridTitle);
        }

        /// <summary>
        /// 设置签名格列标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_mthChangeSignGridTitle(object sender, DataSourceChangedEventArgs e)
        {
            // Relabels the first three columns of the signer table, so that table needs at least
            // three columns.
            e.Columns[0].HeaderText = "工号";
            e.Columns[1].HeaderText = "姓名";
            e.Columns[2].HeaderText = "拼音码";
        }

        /// <summary> 
        /// 在签名格按回车处弹出单签名格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_mthShowSignGrid(object sender, DataGridViewCellEventArgs e)
        {
            // Read-only rows open no popup and leave the focus where it is.
            if (m_frmData.DataGrid.CurrentRow.ReadOnly)
                return;
            if (m_lstSignIndex.Contains(e.ColumnIndex))
            {
                // The cell rectangle is in grid coordinates. Adding the toolbar height shifts the
                // popup top below the strip in form coordinates; for example, a cell bottom of 100
                // with a 26-pixel strip gives a top of 126.
                Rectangle p_objRect = m_frmData.DataGrid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                int p_intLeft = p_objRect.Left;
                int p_intTop = p_objRect.Bottom + m_ctlMainStrip.Height;
                Point p_objLocation = PointToScreen(new Point(p_intLeft, p_intTop));
                Rectangle p_objScreenSize = new Rectangle();
                p_objScreenSize = Screen.PrimaryScreen.Bounds;
                // Keeps the 240×275 popup on the primary screen; on a 1920-wide screen, X = 1800
                // gives 1800 + 240 = 2040 > 1920, so X becomes 1680.
                if (p_objLocation.X + m_ctlSign.Width > p_objScreenSize.Right)
                {
                    p_objLocation.X = p_objScreenSize.Right - m_ctlSign.Width;
                }
                if (p_objLocation.Y + m_ctlSign.Height > p_objScreenSize.Bottom)
                {
                    p_objLocation.Y = p_objScreenSize.Bottom - m_ctlSign.Height;
                }
                // Location is relative to the form, so the clamped screen point is converted back.
                m_ctlSign.Location = PointToClient(p_objLocation);
                m_ctlSign.Visible = true;
            }
            // Focus goes to the popup whether or not it was made visible in this call.
            m_ctlSign.Focus();
      
            }
       /// <summary> 
        /// 当用户取消编辑时将焦点返回数据表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_mthCancelSign(object sender, EventArgs e)
        {
            m_frmData.DataGrid.Focus();
        }

         /// <summary> 
        /// 签名格编辑完成后处理，将选中的人员签名插入到当前单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_mthAcceptSign(object sender, DataGridItemSelectedEventArgs e)
        {
            // A cancelled or empty selection writes nothing.
            if (e.SelectedItem == null)
                return;
            clsEmrEmployeeBase_VO p_objItem = m_objDomain.SetValue(e.SelectedItem);
            // Writes the converted employee into the grid's current cell, which is the cell where
            // Enter was pressed.
            m_frmData.m_mthSetEmployeeName2Cell(p_objItem, m_frmData.DataGrid.CurrentCell);
            m_frmData.DataGrid.Focus();
            // Returns focus to the grid and tabs to the next cell, so the next signature can be
            // entered.
            SendKeys.Send("{TAB}");
        }

        private void MdiParent_FormClosing(object sender, FormClosingEventArgs e)
        {
            Close();
        }
        void m_mthMainMenuOpen(object sender, EventArgs e)
        {
            // Rebuilds the delete-signature submenu for the cell under the mouse each time the
            // grid menu opens.
            m_mthFillSignMenu(m_frmData.DataGrid, m_frmData.m_mniDeleteSign);
        }
        private void m_mthDefineDisplayStyle()
        {
            // Places the surgeon and assistant columns by display index; assistant 4 goes to
            // position 29.
            m_frmData.m_mthSetColumnDisplayIndex("m_clnSurgeon", 16);
            m_frmData.m_mthSetColumnDisplayIndex("m_clnAssistant1", 17);
            m_frmData.m_mthSetColumnDisplayIndex("m_clnAssistant2", 18);
            m_frmData.m_mthSetColumnDisplayIndex("m_clnAssistant3", 19);
            m_frmData.m_mthSetColumnDisplayIndex("m_clnAssistant4", 29);
            // Every column is made read-only first; the anaesthesia-mode column and column 25 are
            // then the only editable ones.
            foreach (DataGridViewColumn colNew in m_frmData.DataGrid.Columns)
            {
                colNew.ReadOnly = true;
            }
            m_frmData.DataGrid.Columns["m_clnAnaMode"].ReadOnly = false;
            // Status 3 is the status that approval collects, and such rows get the brown colour.
            m_frmData.StatusColor[3] = Color.Brown;
            // Statuses 0, 1 and 2 go into ReadOnlyStatus, leaving status 3 out.
            m_frmData.ReadOnlyStatus.Add(0);
            m_frmData.ReadOnlyStatus.Add(1);
            m_frmData.ReadOnlyStatus.Add(2);
            m_frmData.DataGrid.Columns[25].ReadOnly = false;
        }

        /// <summary> 双击手术申请单时打开手术申请单详细信息界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_DoubleClick(object sender, EventArgs e)
        {
            DataGridViewRow p_objCurrentRow = m_frmData.DataGrid.CurrentRow;
            // Double-clicking with no current row does nothing.
            if (p_objCurrentRow == null)
            {
                return;
            }

            // The row's Tag carries its operation; if the Tag is some other type, null is passed
            // on.
            clsOperation p_objOperation = p_objCurrentRow.Tag as clsOperation;
            frmOperationNotification p_objCreateOperation = new frmOperationNotification();
            p_objCreateOperation.m_blnInitCurrentPatient = true;
            p_objCreateOperation.m_mthSetOperation(p_objOperation);
            // Modal; after the dialog closes, the last query is re-run whatever the dialog result
            // was.
            p_objCreateOperation.ShowDialog();
            //重新刷新
            m_mthRefreshOpt(m_strLastSql, m_lstLastParam);
        }

        private void m_mthSetEmployeeSign(object sender, DragEventArgs e)
        {
            // Dropped data is expected to be a list of employee objects.
            List<clsEmrEmployeeBase_VO> m_lstEmployee =
                e.Data.GetData(typeof(List<clsEmrEmployeeBase_VO>)) as List<clsEmrEmployeeBase_VO>;
            // The drop point comes in screen coordinates, so it is converted to grid coordinates
            // before hit-testing.
            Point pt = m_frmData.DataGrid.PointToClient(new Point(e.X, e.Y));
            DataGridView.HitTestInfo hit = m_frmData.DataGrid.HitTest(pt.X, pt.Y);
            // Header hits return -1, so drops on headers or on empty space are ignored.
            if (hit.RowIndex >= 0 && hit.ColumnIndex >= 0)
            {
                DataGridViewRow p_objRowForChange = m_frmData.DataGrid.Rows[hit.RowIndex];
                if (p_objRowForChange.ReadOnly)
                    return;
                // Unbound columns, which have no DataPropertyName, do not take signatures.
                if (string.IsNullOrEmpty(m_frmData.DataGrid.Columns[hit.ColumnIndex].DataPropertyName))
                {
                    return;
                }
                DataGridViewCell cellForChange = p_objRowForChange.Cells[hit.ColumnIndex];
                // Each dropped employee is written in turn into the same cell.
                foreach (clsEmrEmployeeBase_VO p_objEmployee in m_lstEmployee)
                {
                    m_frmData.m_mthSetEmployeeName2Cell(p_objEmployee, cellForChange);
                }
            }
        }

        private IDockContent GetContentFromPersistString(string persistString)
        {
            // No dock content is rebuilt from the saved layout; the grid form is shown separately
            // in Load.
            return null;
        }
        #region 方法
        private void m_mthFillSignMenu(DataGridView m_ctlData, ToolStripMenuItem deleteMenu)
        {
            // Uses the mouse position at the moment the menu opens to find the cell that was
            // right-clicked.
            Point point = m_ctlData.PointToClient(System.Windows.Forms.Control.MousePosition);
            DataGridView.HitTestInfo hit = m_ctlData.HitTest(point.X, point.Y);
            if (hit.RowIndex >= 0 && hit.ColumnIndex >= 0)
            {
                string p_strColumnName = m_ctlData.Columns[hit.ColumnIndex].Name;
                if (p_strColumnName == "m_clnSurgeon"
                        || p_strColumnName == "m_clnAssistant1"
                        || p_strColumnName == "m_clnAssistant2"
                        || p_strColumnName == "m_clnAssistant3" || p_strColumnName == "m_clnAssistant4")
                {
                    // The submenu is made visible and cleared before the read-only check, so a
                    // read-only row shows an empty delete submenu.
                    deleteMenu.Visible = true;
                    deleteMenu.DropDownItems.Clear();
                    if (m_ctlData.Rows[hit.RowIndex].ReadOnly)
                        return;
                    // Makes the clicked cell current, so the delete items act on it.
                    m_ctlData.CurrentCell = m_ctlData.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
                    // A signed cell's Tag holds its signers keyed by string; an unsigned cell gets
                    // no items.
                    Dictionary<string, clsEmrEmployeeBase_VO> dicSign = m_ctlData.CurrentCell.Tag as Dictionary<string, clsEmrEmployeeBase_VO>;
                    if (dicSign != null)
                    {
                        ToolStripMenuItem menu = null;
                        // The delete-all item comes first, followed by one item per signer,
                        // labelled with the last name and tagged with the employee.
                        deleteMenu.DropDownItems.Add(m_frmData.m_mniDeleteAllSign);
                        foreach (clsEmrEmployeeBase_VO sign in dicSign.Values)
                        {
                            menu = new ToolStripMenuItem(sign.m_strLASTNAME_VCHR);
                            menu.Tag = sign;
                            menu.Click += new EventHandler(m_frmData.OnSignDeleteMenuClicked);
                            deleteMenu.DropDownItems.Add(menu);

                        }
                    }
                }
                else
                {
                    // Columns other than the five signature columns hide the submenu; a hit
                    // outside any cell leaves its visibility unchanged.
                    deleteMenu.Visible = false;
                }
            }
        }

        /// <summary>
        /// 今日手术
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdToday_Click(object sender, EventArgs e)
        {
            m_strClick = "今天";
            // The range runs from 00:00:00 to 23:59:59 of the current day.
            DateTime dtmStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            DateTime dtmEnd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
            // Positional "?" placeholders are filled in list order, start first and end second.
            string p_strSql = " and [operationdate] between ? and ? ";
            List<object> p_lstParam = new List<object>(2);
            p_lstParam.Add(dtmStart);
            p_lstParam.Add(dtmEnd);
            m_mthRefreshOpt(p_strSql, p_lstParam);
        }

        private void m_mthRefreshOpt(string p_strSql, List<object> p_lstParam)
        {
            // The request is skipped while another load is running or when no parameter list
            // exists yet.
            if (m_blnIsLoading || p_lstParam == null)
                return;
            // The status clause is appended last, so its parameter follows the date parameters.
            // For example, status 2 appends " and t1.status_int>= ?" with the value 0.
            if (m_intStatus == 0)
            {
                p_strSql += " and t1.status_int=? ";
                p_lstParam.Add(m_intStatus);
            }
            else
                {
                    long p_lngStatus = m_intStatus;
                    if (m_intStatus == 2)
                    {
                        p_lngStatus = 0;
                    }
                    p_strSql += " and t1.status_int>= ? ";
                    p_lstParam.Add(p_lngStatus);
                }
            // Set only after the filter has been built, right before the service call.
            m_blnIsLoading = true;

            try
            {
                List<clsOperation> p_objAnaReqRecords = null;
               // If no proxy is created, nothing is queried or stored, and the grid keeps its
               // rows.
               Inf_clsRequisitionSvc p_objService = clsServiceProxyFactory.Create<Inf_clsRequisitionSvc>();
                if (p_objService != null)
                {
                    long p_lngRes = p_objService.m_lngGetRequisitionList(out  p_objAnaReqRecords, p_strSql,p_lstParam,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    // The filter is stored only after the service call returns.
                    m_strLastSql = p_strSql;
                    m_lstLastParam = p_lstParam;
                    m_mthFillList(p_objAnaReqRecords.ToArray());
                }
            }
            catch (Exception me)
            {
                clsLogText p_objLog = new clsLogText();
                p_objLog.LogError(me.Message);
            }
            finally
            {
                m_blnIsLoading = false;
            }
        }

        /// <summary>
        /// Skips only Saturdays and Sundays, by recursion, and returns midnight of that day. A
        /// Friday at 15:30 steps to Saturday, then Sunday, and returns Monday at 00:00.
        /// </summary>
        private DateTime m_datGetNextWorkDay(DateTime dtmCurrent)
        {
            DateTime dttime = dtmCurrent.AddDays(1);
            if (dttime.DayOfWeek == DayOfWeek.Saturday || dttime.DayOfWeek == DayOfWeek.Sunday)
                return m_datGetNextWorkDay(dttime);
            else
                return new DateTime(dttime.Year, dttime.Month, dttime.Day, 0, 0, 0);
        }


        /// <summary>
        /// 明日手术
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdTomorrow_Click(object sender, EventArgs e)
        {
            m_strClick = "明天";
            // Starts from the next workday, so on a Friday this queries Monday.
            DateTime dtmStart = m_datGetNextWorkDay(DateTime.Now);
            DateTime dtmEnd = new DateTime(dtmStart.Year, dtmStart.Month, dtmStart.Day, 23, 59, 59);
            // Built the same way as the today filter: two positional parameters, start and end.
            string p_strSql = "and [operationdate] between ? and ?";
            List<object> p_lstParam = new List<object>(2);
            p_lstParam.Add(dtmStart);
            p_lstParam.Add(dtmEnd);
            m_mthRefreshOpt(p_strSql, p_lstParam);
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdSerch_Click(object sender, EventArgs e)
        {
            frmRequisitionQuery m_objfrmRequisitionQuery = new frmRequisitionQuery();
            // The query dialog opens with department search turned off.
            m_objfrmRequisitionQuery.m_blnDeptSearchAvailable = false; //导入申请界面没有科室勾选
            if(m_objfrmRequisitionQuery.ShowDialog() ==DialogResult.OK)
            {
                // Uses the SQL and parameters built by the dialog; m_strClick keeps its earlier
                // value.
                m_mthRefreshOpt(m_objfrmRequisitionQuery.m_strSql, m_objfrmRequisitionQuery.m_lstParam);
            }
        }

        /// <summary>
        /// 填充
        /// </summary>
        /// <param name="p_lstOperation"></param>
        private void m_mthFillList(clsOperation[] p_lstOperation)
        {
            m_frmData.m_mthFillList(p_lstOperation);
        }

        /// <summary>
        /// 新建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdNew_Click(object sender, EventArgs e)
        {

            frmOperationNotification p_objCreateOperation = new frmOperationNotification();
            // Opens a blank form without the current patient, unlike the double-click path, which
            // sets this to true.
            p_objCreateOperation.m_blnInitCurrentPatient = false;
            //新建要弹出一个空白表单，不需要自动选中行。自动选择行在用户选择了记录后再刷新录入界面时使用
            p_objCreateOperation.AutoSelectRecord = false;
            p_objCreateOperation.ShowDialog();
            // Re-runs the last query so a new requisition appears.
            m_mthRefreshOpt(m_strLastSql, m_lstLastParam);
        }

        private void m_cmdApprove_Click(object sender, EventArgs e)
        {
            // Commits any pending cell edit so that Operations reflects edits still in progress.
            m_frmData.DataGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            ICollection<clsOperation> operations = m_frmData.Operations;
            List<clsOperationRequisition> p_lstApprovalOperationRequistions = new List<clsOperationRequisition>(operations.Count);
            foreach (clsOperation p_objOperation in operations)
            {
                // Only requisitions with status 3 are passed on for approval.
                if (p_objOperation.m_objRequisition.m_intStatus == 3)
                {
                    p_lstApprovalOperationRequistions.Add(p_objOperation.m_objRequisition);
                }
            }
            m_objDomain.m_mthApprove(p_lstApprovalOperationRequistions);
            // Refreshes so that approved rows show their new status.
            m_mthRefreshOpt(m_strLastSql, m_lstLastParam);
        }

        private void frmRequisitionManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            ///客户区停靠面板配置文件
            string configFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),
                "AnaRequisitionDockPanel.config");
            // Writes to the same file that Load reads, so the layout persists between sessions.
            m_ctlDockPanel.SaveAsXml(configFile);
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            // Commits any pending edit first, then saves every loaded operation; the message
            // appears only if saving returns without an exception.
            m_frmData.DataGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            ICollection<clsOperation> operations = m_frmData.Operations;
            m_objDomain.m_mthSaveRequisitions(operations);
            MessageBox.Show("保存成功");
        }
        #endregion

        /// <summary>
        /// 未审批
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tbNotAppoval_Click(object sender, EventArgs e)
        {
            // Changes the filter and re-runs the last date query. If m_strClick matches neither
            // value, only the filter changes and the next query uses it.
            m_intStatus = 0;
            switch (m_strClick)
            {
                case "今天":
                    m_cmdToday_Click(null, null);
                    break;
                case "明天":
                    m_cmdTomorrow_Click(null, null);
                    break;
            }
        }

        /// <summary>
        /// 已审批
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tbApproval_Click(object sender, EventArgs e)
        {
            // Same as the not-approved button, with status 1, which matches status 1 and above.
            m_intStatus = 1;
            switch (m_strClick)
            {
                case "今天":
                    m_cmdToday_Click(null, null);
                    break;
                case "明天":
                    m_cmdTomorrow_Click(null, null);
                    break;
            }
        }

        /// <summary>
        /// 全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tbAll_Click(object sender, EventArgs e)
        {
            // Status 2 becomes "status >= 0" in m_mthRefreshOpt, so every requisition is shown.
            m_intStatus = 2;
            switch (m_strClick)
            {
                case "今天":
                    m_cmdToday_Click(null, null);
                    break;
                case "明天":
                    m_cmdTomorrow_Click(null, null);
                    break;
            }
        }

    }
    #endregion
}
