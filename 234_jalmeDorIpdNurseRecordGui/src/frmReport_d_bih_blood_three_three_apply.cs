/*
 * Builds a nurse-station window that lists blood transfusion requests for a ward and shows the
 * selected request on a three-part DataWindow report for printing or Excel export. The ward is
 * chosen through the find text box. Its three events fill a pick list from the area search,
 * limited to the logged-in user's usable areas, and store the chosen area ID in the box's Tag. A
 * query reads that Tag, fetches the requests for the chosen search mode into dtSouce and fills the
 * list. Clicking a row filters dtSouce by its order-execution ID and loads those rows into the
 * report; printing then records a print time for that order.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Collections;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui.ReportForm;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
	/// <summary>
	/// Keeps one loaded request table plus a filtered view of the selected request, and replaces
	/// both on each query or list click.
	/// </summary>
	public class frmReport_d_bih_blood_three_three_apply : jalmeDor.Base.Gui.frmMDI_Child_Base
    
	{
		private System.ComponentModel.IContainer components;
		public Sybase.DataWindow.DataWindowControl dwRep;
		private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button m_cmdQuery;
        private System.Windows.Forms.Button m_btnPrint;
		private System.Windows.Forms.Button m_cmdPrintView;
        private System.Windows.Forms.Button m_btnCancel;
        /// <summary>
        /// Table from the last successful query; every list click filters its DefaultView, so that
        /// view's RowFilter stays at the last selection.
        /// </summary>
        private System.Data.DataTable dtSouce;
        /// <summary>
        /// View over the copied rows of the selected request; printing reads its first row to know
        /// which order execution to stamp.
        /// </summary>
        private System.Data.DataView dvFilter;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ListView m_lsvApply;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        
        /// <summary>
        /// Area ID read from the box's Tag at the last query, so printing uses the ward of the
        /// loaded list, not whatever the box shows now.
        /// </summary>
        private string areadId = string.Empty;
        internal ctlFindTextBox m_txtArea;
        private Label label3;
        internal Label m_lbDesc;
        internal jalmeDor.Base.Control.MaskDateEdit m_dtpBeginDat;
        internal System.Windows.Forms.ComboBox m_cbbSerchType;
        /// <summary>
        /// Search mode 0, 1 or 2 set by the combo handler and passed unchanged to the data call.
        /// </summary>
        private int m_intSerchType;

        private Label label4;
        private DataTable m_dtRecord;
        private DataView m_dvFilter;
        private SplitContainer splitContainer1;
        private ColumnHeader columnHeader3;

        /// <summary>
        /// Used only for the ward search behind the find text box.
        /// </summary>
        private clsDcl_Report_d_bih m_objManage = new clsDcl_Report_d_bih();

		public frmReport_d_bih_blood_three_three_apply()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

        /// <summary>
        /// These three handlers only forward the find box's events to the public methods below.
        /// </summary>
        private void m_txtArea_m_evtInitListView(ListView lvwList)
        {
            m_txtAreaInitListView(lvwList);
        }

        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            m_txtAreaFindItem(strFindCode, lvwList);
        }

        private void m_txtArea_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            m_txtAreaSelectItem(lviSelected);
        }
        /// <summary>
        /// 处理病区查询控件的初始化事件
        /// </summary>
        /// <param name="lvwList"></param>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            // Two columns of 60 and 90 pixels in a 170-pixel list; FindItem fills them with the
            // area code, then the name.
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }
        /// <summary>
        /// 处理病区查询控件的查询事件
        /// </summary>
        /// <param name="strFindCode"></param>
        /// <param name="lvwList"></param>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            clsBIHArea[] objAreaArr;

            // Leaves the list empty when the search returns zero or less, or no areas.
            if (m_objManage.m_lngFindArea(strFindCode, out objAreaArr) <= 0 || objAreaArr == null || objAreaArr.Length <= 0) return;

            // Without login info the full search result is shown unfiltered.
            if (LoginInfo != null)
            {
                IList usableAreaList = LoginInfo.m_ilUsableAreaID;
                objAreaArr = (clsBIHArea[])GetUsableAreaObject(objAreaArr, usableAreaList).ToArray(typeof(clsBIHArea));
            }

            for (int i = 0; i < objAreaArr.Length; i++)
            {
                ListViewItem lvwItem;

                lvwItem = lvwList.Items.Add(objAreaArr[i].code);
                lvwItem.SubItems.Add(objAreaArr[i].m_strAreaName);
                // The area ID goes in Tag; SelectItem copies it to the box, where the query reads
                // it.
                lvwItem.Tag = objAreaArr[i].m_strAreaID;
            }
        }
        /// <summary>
        /// 处理病区查询控件的选择事件
        /// </summary>
        /// <param name="lviSelected"></param>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                // Shows the name from the second column but keeps the ID in Tag, which is the
                // value LoadBloodApplyList uses.
                m_txtArea.Text = lviSelected.SubItems[1].Text;
                m_txtArea.Tag = lviSelected.Tag;
            }
        }

        /// <summary>
        /// 获取可用病区集合
        /// </summary>
        /// <param name="p_objArea"></param>
        /// <param name="p_ilUsableAreaID"></param>
        /// <returns></returns>
        public ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            ArrayList arlResult = new ArrayList();

            if (p_objArea == null || p_objArea.Length <= 0) return arlResult;

            for (int i = 0; i < p_objArea.Length; i++)
            {
                // Skips null entries, areas whose trimmed ID is not in the usable list, and
                // entries already added per ArrayList.Contains, keeping input order; the same area
                // object A given twice, plus B, with usable IDs {A} yields [A].
                if (p_objArea[i] == null || !p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()) || arlResult.Contains(p_objArea[i])) continue;
                arlResult.Add(p_objArea[i]);
            }

            return arlResult;
        }

        /// <summary>
        /// Same filter as GetUsableAreaObject, applied to register records by their trimmed area ID
        /// field.
        /// </summary>
        public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            ArrayList arlResult = new ArrayList();
            if (p_objItemArr == null || p_objItemArr.Length <= 0) return arlResult;
            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                if (p_objItemArr[i] == null || !p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()) || arlResult.Contains(p_objItemArr[i])) continue;
                arlResult.Add(p_objItemArr[i]);
            }
            return arlResult;
        }

        private void frmReport_d_bih_blood_three_three_apply_Load(object sender, System.EventArgs e)
        {
            string sTitle0 = "输血通知单";
            string sTitle1 = "输血领血证";
            string sTitle2 = "输血回复单";

            // Starts on the user's own inpatient ward, with Tag holding the ID the query needs.
            m_txtArea.Text = LoginInfo.m_strInpatientAreaName;
            m_txtArea.Tag = LoginInfo.m_strInpatientAreaID;

            this.Text = "输血三联单";
            // Replaces the designer's DataWindow object with the three-part transfusion layout.
            this.dwRep.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            this.dwRep.DataWindowObject = "d_bih_blood_three_apply";


            // Must follow the DataWindowObject assignment, since Modify acts on the loaded object.
            // Each title is the hjalriria name followed by the part name, as name + "输血通知单".
            this.dwRep.Modify("t_title0.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR +sTitle0 + "'");
            this.dwRep.Modify("t_title1.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR +sTitle1 + "'");
            this.dwRep.Modify("t_title2.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR +sTitle2 + "'");
            
            dwRep.Refresh();


            // Moving from no selection to index 1 raises SelectedIndexChanged, which sets mode 1
            // and already runs the first query before the date text below is set.
            m_cbbSerchType.SelectedIndex = 1;
            m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";

            m_txtArea.Focus();
        }

        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            LoadBloodApplyList();
            // Clears the report so it stays empty when the new list has no rows.
            dwRep.Reset();
            // Shows the first request, which LoadBloodApplyList preselects; with nothing selected
            // the handler returns at once.
            m_lsvApplay_Click(null, null);
        }

        private void btnExport_Click(object sender, System.EventArgs e)
        {
            // An empty report has nothing to export.
            if (dwRep.RowCount <= 0)
                return;
            SaveFileDialog saveFileD = new SaveFileDialog();
            saveFileD.Filter = "Excel 文档|*.xls";
            saveFileD.Title = "导出";
            // Cancelling leaves FileName empty, which the check below treats as no export.
            saveFileD.ShowDialog();
            //取文件名称
            if (saveFileD.FileName.Trim() != "")
            {
                dwRep.SaveAs(saveFileD.FileName.Trim(), Sybase.DataWindow.FileSaveAsType.XLS, true
                    , Sybase.DataWindow.FileSaveAsEncoding.UTF8);
            }
        }

        private void btnPreview_Click(object sender, System.EventArgs e)
        {
            PrintDialog printD = new PrintDialog();
            if (printD.ShowDialog() == DialogResult.OK)
            {
                dwRep.PrintProperties.PrinterName = printD.PrinterSettings.PrinterName;
                dwRep.Print(false, false);

                #region 打印完成后，更新打印时间
                // Runs only after a print confirmed with OK and only when a request is shown; the
                // order and execution IDs come from the first filtered row.
                if (dvFilter != null && dvFilter.Count > 0)
                {
                    string areaid = dvFilter[0]["areaid_chr"].ToString();
                    string orderid = dvFilter[0]["orderid_chr"].ToString();
                    string orderexecid = dvFilter[0]["orderexecid_chr"].ToString();
                    clsDcl_AdviceReport.s_obj.UpdateOrderExecPrintDate(areadId, orderid, orderexecid);

                }
                #endregion
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }


        private void m_lsvApplay_Click(object sender, System.EventArgs e)
        {
            if (m_lsvApply.SelectedItems == null || m_lsvApply.SelectedItems.Count == 0)
            {
                return;
            }
            // Tag holds the order-execution ID set in LoadBloodApplyList and is compared as a
            // quoted string, e.g. ID 123 gives orderexecid_chr = '123'.
            string orderexecid = m_lsvApply.SelectedItems[0].Tag as string;
            string filterString = String.Format("orderexecid_chr = '{0}'", orderexecid);
            DataTable dt = FilterData(filterString);

            // Kept so printing can read the IDs of what is on screen.
            dvFilter = dt.DefaultView;

            DataWindowLoadData(dt);
        }
        private void m_cbbSerchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mode 0 queries a day with date-only input; mode 1 takes new orders since the last
            // print and hides the date; mode 2 takes orders after a chosen time, starting at today
            // 00:00; any other index falls back to mode 0 without changing visibility.
            switch (m_cbbSerchType.SelectedIndex)
            {
                case 0:
                    m_intSerchType = 0;
                    m_lbDesc.Text = "查询当天数据";
                    m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    m_dtpBeginDat.Visible = true;
                    break;
                case 1:
                    m_intSerchType = 1;
                    m_lbDesc.Text = "自上次打印以来的新增医嘱";
                    m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    m_dtpBeginDat.Visible = false;
                    break;
                case 2:
                    m_intSerchType = 2;
                    m_lbDesc.Text = "于该时间之后新增的医嘱";
                    m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
                    m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
                    m_dtpBeginDat.Visible = true;
                    break;
                default:
                    m_intSerchType = 0;
                    m_lbDesc.Text = "查询当天数据";
                    m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    break;
            }
            // Every mode change requeries at once.
            btnSelect_Click(null, null);
        }

        /// <summary>
        /// 加载输血三联申请列表
        /// </summary>
        private void LoadBloodApplyList()
        {
            DataTable dt = null;

            // The Tag, not the visible text, identifies the ward.
            areadId = (string)m_txtArea.Tag;

            // 获取病区ID
            if (string.IsNullOrEmpty(areadId))
            {
                // Without a ward the list and the report keep their previous contents.
                ShowMessage("请选择病区！");
                return;
            }

            DateTime beginTime = Convert.ToDateTime(m_dtpBeginDat.Text);
            // 加载数据
            clsDcl_AdviceReport.s_obj.m_lngRptGetThreeBloodApply(m_intSerchType, areadId, beginTime.ToString("yyyy-MM-dd"),out dt);
            // 保存数据
            dtSouce = dt;

           
            // Cleared before the null check so a load that returns no table leaves an empty list.
            m_lsvApply.Items.Clear();

            if (dtSouce == null)
                return;

            // 显示数据
            this.m_lsvApply.BeginUpdate();
            foreach (DataRow dr in dt.Rows)
            {
                ListViewItem item = new ListViewItem(dr["code_chr"].ToString());
                item.SubItems.Add(dr["lastname_vchr"].ToString());
                item.SubItems.Add(dr["createdate_dat"].ToString());
                // The order-execution ID in Tag is the key the click handler filters on.
                item.Tag = dr["orderexecid_chr"].ToString();
                this.m_lsvApply.Items.Add(item);
            }
            this.m_lsvApply.EndUpdate();
            // 默认选中
            if (m_lsvApply.Items.Count > 0)
            {
                // Preselecting row 0 lets btnSelect_Click show it without a user click.
                this.m_lsvApply.Items[0].Focused = true;
                this.m_lsvApply.Items[0].Selected = true;
            }
        }

        private void ShowMessage(string msg)
        {
            System.Windows.Forms.MessageBox.Show(msg, "系统消息", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }


        private DataTable FilterData(string filterString)
        {
            // RowFilter changes dtSouce's shared default view; ToTable copies the matching rows
            // into a new table, so the caller gets a separate copy.
            this.dtSouce.DefaultView.RowFilter = filterString;
            return this.dtSouce.DefaultView.ToTable();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="dt"></param>
        private void DataWindowLoadData(DataTable dt)
        {
            this.dwRep.SetRedrawOff();
            this.dwRep.Retrieve(dt);

            // An empty result gets one blank row so the report layout still appears.
            if (this.dwRep.RowCount == 0)
                this.dwRep.InsertRow(0);
            // Sorting and group recalculation run while redraw is off, and the Refresh below
            // repaints once.
            dwRep.Sort();
            this.dwRep.CalculateGroups();
            this.dwRep.SetRedrawOn();
            dwRep.Refresh();
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.dwRep = new Sybase.DataWindow.DataWindowControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.m_cmdQuery = new System.Windows.Forms.Button();
            this.m_cmdPrintView = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_cbbSerchType = new System.Windows.Forms.ComboBox();
            this.m_lbDesc = new System.Windows.Forms.Label();
            this.m_dtpBeginDat = new jalmeDor.Base.Control.MaskDateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtArea = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_lsvApply = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dwRep
            // 
            this.dwRep.ControlBox = true;
            this.dwRep.DataWindowObject = "d_bih_charge_zj";
            this.dwRep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dwRep.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            this.dwRep.Location = new System.Drawing.Point(0, 0);
            this.dwRep.Name = "dwRep";
            this.dwRep.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Vertical;
            this.dwRep.Size = new System.Drawing.Size(777, 643);
            this.dwRep.TabIndex = 22;
            this.dwRep.Text = "dwRep";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_cmdQuery);
            this.panel1.Controls.Add(this.m_btnPrint);
            this.panel1.Controls.Add(this.m_cmdPrintView);
            this.panel1.Controls.Add(this.m_btnCancel);
            this.panel1.Location = new System.Drawing.Point(31, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(270, 86);
            this.panel1.TabIndex = 65;
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnPrint.Location = new System.Drawing.Point(133, 3);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(125, 41);
            this.m_btnPrint.TabIndex = 63;
            this.m_btnPrint.Text = "打印(&P)";
            this.m_btnPrint.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdQuery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdQuery.Location = new System.Drawing.Point(0, 3);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(127, 41);
            this.m_cmdQuery.TabIndex = 54;
            this.m_cmdQuery.Text = "查询(&F)";
            this.m_cmdQuery.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // m_cmdPrintView
            // 
            this.m_cmdPrintView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdPrintView.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdPrintView.Location = new System.Drawing.Point(0, 45);
            this.m_cmdPrintView.Name = "m_cmdPrintView";
            this.m_cmdPrintView.Size = new System.Drawing.Size(127, 41);
            this.m_cmdPrintView.TabIndex = 55;
            this.m_cmdPrintView.Text = "导出(&V)";
            this.m_cmdPrintView.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnCancel.Location = new System.Drawing.Point(133, 45);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(125, 41);
            this.m_btnCancel.TabIndex = 56;
            this.m_btnCancel.Text = "退出(&Esc)";
            this.m_btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_cbbSerchType);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_lbDesc);
            this.groupBox1.Controls.Add(this.m_dtpBeginDat);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.m_txtArea);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(696, 103);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(271, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.TabIndex = 82;
            this.label4.Text = "查询方式";
            // 
            // m_cbbSerchType
            // 
            this.m_cbbSerchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbbSerchType.FormattingEnabled = true;
            this.m_cbbSerchType.Items.AddRange(new object[] {
            "按日期",
            "新增医嘱",
            "自定义时间"});
            this.m_cbbSerchType.Location = new System.Drawing.Point(333, 38);
            this.m_cbbSerchType.Name = "m_cbbSerchType";
            this.m_cbbSerchType.Size = new System.Drawing.Size(121, 22);
            this.m_cbbSerchType.TabIndex = 81;
            this.m_cbbSerchType.SelectedIndexChanged += new System.EventHandler(this.m_cbbSerchType_SelectedIndexChanged);
            // 
            // m_lbDesc
            // 
            this.m_lbDesc.AutoSize = true;
            this.m_lbDesc.ForeColor = System.Drawing.Color.Red;
            this.m_lbDesc.Location = new System.Drawing.Point(439, 77);
            this.m_lbDesc.Name = "m_lbDesc";
            this.m_lbDesc.Size = new System.Drawing.Size(217, 14);
            this.m_lbDesc.TabIndex = 80;
            this.m_lbDesc.Text = "（查询于该时间之后发送的医嘱）";
            // 
            // m_dtpBeginDat
            // 
            this.m_dtpBeginDat.BackColor = System.Drawing.SystemColors.HighlightText;
            this.m_dtpBeginDat.Location = new System.Drawing.Point(458, 38);
            this.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpBeginDat.Name = "m_dtpBeginDat";
            this.m_dtpBeginDat.Size = new System.Drawing.Size(183, 23);
            this.m_dtpBeginDat.TabIndex = 79;
            // 
            // label3
            // 
            this.label3.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label3.Location = new System.Drawing.Point(40, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 31);
            this.label3.TabIndex = 77;
            this.label3.Text = "病  区:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtArea
            // 
            this.m_txtArea.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtArea.Location = new System.Drawing.Point(104, 38);
            this.m_txtArea.Name = "m_txtArea";
            this.m_txtArea.Size = new System.Drawing.Size(127, 23);
            this.m_txtArea.TabIndex = 78;
            this.m_txtArea.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtArea_m_evtFindItem);
            this.m_txtArea.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtArea_m_evtInitListView);
            this.m_txtArea.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtArea_m_evtSelectItem);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox2.Location = new System.Drawing.Point(696, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(332, 103);
            this.groupBox2.TabIndex = 66;
            this.groupBox2.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1028, 103);
            this.panel2.TabIndex = 67;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.m_lsvApply);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(247, 643);
            this.panel3.TabIndex = 68;
            // 
            // m_lsvApply
            // 
            this.m_lsvApply.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.m_lsvApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvApply.FullRowSelect = true;
            this.m_lsvApply.GridLines = true;
            this.m_lsvApply.Location = new System.Drawing.Point(0, 0);
            this.m_lsvApply.MultiSelect = false;
            this.m_lsvApply.Name = "m_lsvApply";
            this.m_lsvApply.Size = new System.Drawing.Size(247, 643);
            this.m_lsvApply.TabIndex = 0;
            this.m_lsvApply.UseCompatibleStateImageBehavior = false;
            this.m_lsvApply.View = System.Windows.Forms.View.Details;
            this.m_lsvApply.Click += new System.EventHandler(this.m_lsvApplay_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "床号";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 53;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "姓 名";
            this.columnHeader2.Width = 93;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "下嘱时间";
            this.columnHeader3.Width = 150;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 103);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dwRep);
            this.splitContainer1.Size = new System.Drawing.Size(1028, 643);
            this.splitContainer1.SplitterDistance = 247;
            this.splitContainer1.TabIndex = 70;
            // 
            // frmReport_d_bih_blood_three_three_apply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 746);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "frmReport_d_bih_blood_three_three_apply";
            this.Text = "输血三联单";
            this.Load += new System.EventHandler(this.frmReport_d_bih_blood_three_three_apply_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

    }
}
