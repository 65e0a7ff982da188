/*
 * Shows blood-match application forms for one ward. A query by ward, search mode and time fills a
 * patient list, and picking a patient shows that order execution's rows in a DataWindow report,
 * which can be printed or exported to Excel. Each query keeps its result in dtSouce. A list click
 * filters that table by the item's execution ID, keeps the filtered view in dvFilter and loads it
 * into dwRep. After printing, dvFilter supplies the IDs whose print time is recorded.
 */
#region 命名空间引用

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Ipd.Base.Gui.ReportForm;
using jalmeDor.Base.Global.Info;
using Sybase.DataWindow;
using System.Data;

#endregion

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
	/// <summary>
	/// 配血申请单
	/// </summary>
	public class frmReport_d_bih_match_blood_apply : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 变量
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Ward ID taken from m_txtArea.Tag at each query; the print handler passes it when
        /// recording print time.
        /// </summary>
        private string areadId = string.Empty;
        /// <summary>
        /// Result table of the last query; the list is built from it and every list click filters
        /// it.
        /// </summary>
        private DataTable dtSouce;
        /// <summary>
        /// Search mode passed to the query: 0 is one day, 1 is new orders since the last print, 2
        /// is orders after a chosen time.
        /// </summary>
        private int m_intSerchType;
        private clsDcl_Report_d_bih m_objManage = new clsDcl_Report_d_bih();
        /// <summary>
        /// View of the rows shown for the selected list item; printing reads its first row, and it
        /// stays null until an item has been clicked.
        /// </summary>
        private DataView dvFilter;
        private DataTable m_dtRecord;
        private DataView m_dvFilter;
        public DataWindowControl dwRep;
        internal ctlFindTextBox m_txtArea;
        private Label label3;
        private Panel panel1;
        public Button m_cmdQuery;
        private Button m_btnPrint;
        private Button m_cmdPrintView;
        private Button m_btnCancel;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Panel panel2;
        private ListView m_lsvApply;
        private ColumnHeader columnHeader1;
        internal  ComboBox m_cbbSerchType;
        private Label label4;
        internal  Label m_lbDesc;
        internal MaskDateEdit m_dtpBeginDat;
        private ColumnHeader columnHeader2;
        private SplitContainer splitContainer1;
        private ColumnHeader columnHeader3;
        #endregion

        #region Construct
        public frmReport_d_bih_match_blood_apply()
        {
            this.InitializeComponent();
        }
        #endregion

        #region method
        /// <summary>
        /// Relays the find box's events to the public handlers below, which fill and read the popup
        /// list.
        /// </summary>
        private void m_txtArea_m_evtInitListView(ListView lvwList)
        {
            this.m_txtAreaInitListView(lvwList);
        }


        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            this.m_txtAreaFindItem(strFindCode, lvwList);
        }

        private void m_txtArea_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            this.m_txtAreaSelectItem(lviSelected);
        }

        /// <summary>
        /// Each mode sets the hint text, the date mask and a starting time. Mode 2 starts at today
        /// 00:00 and shows minutes, while mode 1 hides the date box. Any other index falls back to
        /// mode 0's settings without changing visibility.
        /// </summary>
        private void m_cbbSerchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.m_cbbSerchType.SelectedIndex)
            {
                case 0:
                    this.m_intSerchType = 0;
                    this.m_lbDesc.Text = "查询当天数据";
                    this.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    this.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                    this.m_dtpBeginDat.Visible = true;
                    break;
                case 1:
                    this.m_intSerchType = 1;
                    this.m_lbDesc.Text = "自上次打印以来的新增医嘱";
                    this.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    this.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                    this.m_dtpBeginDat.Visible = false;
                    break;
                case 2:
                    this.m_intSerchType = 2;
                    this.m_lbDesc.Text = "于该时间之后新增的医嘱";
                    this.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
                    this.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
                    this.m_dtpBeginDat.Visible = true;
                    break;
                default:
                    this.m_intSerchType = 0;
                    this.m_lbDesc.Text = "查询当天数据";
                    this.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    this.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                    break;

            }
            // The list reloads whenever the mode changes. During Load, setting SelectedIndex also
            // lands here, so a query runs before Load finishes.
            btnSelect_Click(null, null);
        }


        /// <summary>
        /// Two columns for code and name; the popup has no header and is 170 pixels wide.
        /// </summary>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }

        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            clsBIHArea[] objArea;

            // Rows are added only when the lookup returns a positive value and at least one ward.
            // Otherwise the popup stays empty.
            if (this.m_objManage.m_lngFindArea(strFindCode, out objArea) > 0L && objArea != null && objArea.Length != 0)
            {
                // Without login info the wards are not narrowed to the user's usable list.
                if (null != this.LoginInfo)
                {
                    IList listArea = this.LoginInfo.m_ilUsableAreaID;

                    //第一层过滤
                    objArea = (clsBIHArea[])this.GetUsableAreaObject(objArea, listArea).ToArray(typeof(clsBIHArea));
                }

                for (int i = 0; i < objArea.Length; i++)
                {
                    ListViewItem lviItem = lvwList.Items.Add(objArea[i].code);
                    lviItem.SubItems.Add(objArea[i].m_strAreaName);
                    // The ward ID goes in the Tag, and m_txtAreaSelectItem copies it to
                    // m_txtArea.Tag for the query.
                    lviItem.Tag = objArea[i].m_strAreaID;
                }
            }
        }

        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                // The box shows the ward name (second column), while the ID travels in Tag.
                this.m_txtArea.Text = lviSelected.SubItems[1].Text;
                this.m_txtArea.Tag = lviSelected.Tag;
            }
        }

        /// <summary>
        /// Keeps wards whose trimmed ID is in the usable list, skipping nulls and entries already
        /// added. Order is kept; an empty or null input gives an empty list.
        /// </summary>
        public ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            ArrayList arrUsableArea = new ArrayList();

            if (p_objArea == null || p_objArea.Length == 0)
            {
                return arrUsableArea;
            }
            for (int i = 0; i < p_objArea.Length; i++)
            {
                if (p_objArea[i] != null && p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim())
                    && !arrUsableArea.Contains(p_objArea[i]))
                {
                    arrUsableArea.Add(p_objArea[i]);
                }
            }
            return arrUsableArea;
        }

        /// <summary>
        /// Same filter as GetUsableAreaObject, applied to register records by their trimmed area
        /// ID.
        /// </summary>
        public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            ArrayList arrUsableInOut = new ArrayList();

            if (p_objItemArr == null || p_objItemArr.Length == 0)
            {
                return arrUsableInOut;
            }
            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                if (p_objItemArr[i] != null && p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim())
                    && !arrUsableInOut.Contains(p_objItemArr[i]))
                {
                    arrUsableInOut.Add(p_objItemArr[i]);
                }
            }
            return arrUsableInOut;
        }

        private void frmReport_d_bih_match_blood_apply_Load(object sender, EventArgs e)
        {
            string strTitle = "配血申请单";//frm标题
            this.Text = strTitle;

            this.m_txtArea.Text = this.LoginInfo.m_strInpatientAreaName;
            this.m_txtArea.Tag = this.LoginInfo.m_strInpatientAreaID;

            // Changing the index from its unset state runs the mode handler, which queries once
            // with mode 1.
            this.m_cbbSerchType.SelectedIndex = 1;
            // Overwrites the time set by the handler; the mode 1 date box is hidden but its text
            // is still parsed and sent with the second query below.
            this.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";

            this.m_txtArea.Focus();

            // Loads and titles the report before the final query so the form has a report straight
            // away.
            this.dwRep.DataWindowObject = "d_bih_match_blood_apply";
            this.dwRep.Modify("t_title.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + strTitle + "'");
            this.dwRep.Refresh();
            this.btnSelect_Click(null, null);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            this.LoadBloodApplyList();
            // Selecting the first item in code does not raise Click, so the detail view is
            // refreshed by calling the handler directly; with an empty list it returns at once.
            this.m_lsvApplay_Click(null,null);
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Export runs only when the report has rows. A cancelled dialog leaves FileName empty,
            // which the check below skips.
            if (dwRep.RowCount > 0 && dwRep.RowCount > 0)
            {
                System.Windows.Forms.SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Excel 文档|*.xls";
                dlg.Title = "导出";
                dlg.ShowDialog();
                if (dlg.FileName.Trim() != "")
                {
                    dwRep.SaveAs(dlg.FileName.Trim(),FileSaveAsType.Excel,true, FileSaveAsEncoding.UTF16LittleEndian);
                }
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.PrintDialog dlg = new PrintDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The report goes to the printer picked in the dialog; nothing is printed or
                // recorded if the dialog is cancelled.
                this.dwRep.PrintProperties.PrinterName= dlg.PrinterSettings.PrinterName;
                this.dwRep.Print(false, false);

                //打印成功后，要增加涉及到的医嘱执行单的打印时间
                if (dvFilter != null && dvFilter.Count > 0)
                {
                    // Only the first row of the filtered view is read, so one order and execution
                    // ID pair is sent per print.
                    string areaId = dvFilter[0]["areaid_chr"].ToString();//病区
                    string orderId = dvFilter[0]["orderid_chr"].ToString();//医嘱
                    string execOrderId = dvFilter[0]["orderexecid_chr"].ToString();//执行单
                    clsDcl_AdviceReport.s_obj.UpdateOrderExecPrintDate(areadId, orderId, execOrderId);
                }
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 左边列表点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lsvApplay_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selection, which also covers an empty list after a query
            // that returned no table.
            if (m_lsvApply.SelectedItems == null || m_lsvApply.SelectedItems.Count == 0)
            {
                return;
            }
             
            string strWhere = string.Empty;
            string orderexecid = m_lsvApply.SelectedItems[0].Tag as string;
            // Example: an item tagged E1 gives the filter orderexecid_chr = 'E1', which keeps
            // every row of that execution order.
            strWhere = string.Format("orderexecid_chr = '{0}'",orderexecid);
            DataTable dt = FilterData(strWhere);
            // dvFilter wraps the copied table, not dtSouce, so later filters on dtSouce do not
            // change what printing reads.
            dvFilter = dt.DefaultView;
            DataWindowLoadData(dt);
        }
         
        #region Function
        /// <summary>
        /// 加载配血申请单
        /// </summary>
        private void LoadBloodApplyList()
        {
            // The report object is cleared before the query and assigned again after it, so each
            // query starts from a freshly loaded report.
            this.dwRep.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            this.dwRep.DataWindowObject = null;
            DataTable infoList = null;
            this.areadId = (string)this.m_txtArea.Tag;

            // Convert.ToDateTime parses the masked text with the current culture and throws
            // FormatException if it cannot.
            DateTime dt = Convert.ToDateTime(this.m_dtpBeginDat.Text);

            // The time is sent as yyyy-MM-dd HH:mm:ss; the result table comes back through
            // infoList and may be null.
            clsDcl_AdviceReport.s_obj.m_lngRptGetBloodApply(this.m_intSerchType, this.areadId, dt.ToString("yyyy-MM-dd HH:mm:ss"), out   infoList);
      
            //载入报表
            this.dwRep.DataWindowObject = "d_bih_match_blood_apply";
            string strTitle = "配血申请单";
            // Modify acts on the loaded report's controls, so it must follow the DataWindowObject
            // assignment. The title is the hjalriria name followed by the form title.
            this.dwRep.Modify("t_title.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + strTitle + "'");
            dtSouce = infoList;
            this.m_lsvApply.Items.Clear();

            // A null result leaves the list empty and dtSouce null, so no click can reach
            // FilterData.
            if (dtSouce == null)
            {
                return;
            }
            
            this.m_lsvApply.BeginUpdate();
            foreach (DataRow dr in infoList.Rows)
            {
                ListViewItem lvi = new ListViewItem(dr["code_chr"].ToString());//床号
                lvi.SubItems.Add(dr["lastname_vchr"].ToString());//姓名
                lvi.SubItems.Add(dr["createdate_dat"].ToString());//下嘱时间
                // The Tag holds the execution ID that the click handler filters on.
                lvi.Tag = dr["orderexecid_chr"].ToString();//医嘱执行ID
                this.m_lsvApply.Items.Add(lvi);
            }
            this.m_lsvApply.EndUpdate();


            if (this.m_lsvApply.Items.Count > 0)
            {
                this.m_lsvApply.Items[0].Focused = true;
                this.m_lsvApply.Items[0].Selected = true;
            }
        }


        /// <summary>
        /// 显示信息框
        /// </summary>
        /// <param name="msg"></param>
        private void ShowMessage(string msg)
        {
            MessageBox.Show(msg, "系统消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Sets RowFilter on dtSouce's shared default view, where it stays until the next call, and
        /// returns a new table of the matching rows. dtSouce must be non-null.
        /// </summary>
        private DataTable FilterData(string filterString)
        {
            dtSouce.DefaultView.RowFilter = filterString;
            return dtSouce.DefaultView.ToTable();
        }

        /// <summary>
        /// Redraw is off while rows load, sort and group, then restored and refreshed once.
        /// </summary>
        private void DataWindowLoadData(DataTable dt)
        {
            this.dwRep.SetRedrawOff();
            this.dwRep.Retrieve(dt);
            if (this.dwRep.RowCount == 0)
            {
                // An empty result gets one blank row so the report still draws its layout.
                this.dwRep.InsertRow(0);
            }
            this.dwRep.Sort();
            this.dwRep.CalculateGroups();

            this.dwRep.SetRedrawOn();
            this.dwRep.Refresh();
        }
        #endregion

        #endregion

        #region drop component designer generated code
        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, then lets the base form
            // release its own.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: query controls on top, and below them a split with the patient list
        /// left and dwRep right. It also wires the buttons and the list Click to the handlers above
        /// and the mode box to its change handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.dwRep = new Sybase.DataWindow.DataWindowControl();
            this.m_txtArea = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_cmdQuery = new System.Windows.Forms.Button();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.m_cmdPrintView = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_cbbSerchType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_lbDesc = new System.Windows.Forms.Label();
            this.m_dtpBeginDat = new jalmeDor.Base.Control.MaskDateEdit();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_lsvApply = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dwRep
            // 
            this.dwRep.ControlBox = true;
            this.dwRep.DataWindowObject = "";
            this.dwRep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dwRep.LibraryList = "";
            this.dwRep.Location = new System.Drawing.Point(0, 0);
            this.dwRep.Name = "dwRep";
            this.dwRep.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.GroupScroll;
            this.dwRep.Size = new System.Drawing.Size(774, 643);
            this.dwRep.TabIndex = 22;
            this.dwRep.Text = "dwRep";
            // 
            // m_txtArea
            // 
            this.m_txtArea.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtArea.Location = new System.Drawing.Point(97, 35);
            this.m_txtArea.Name = "m_txtArea";
            this.m_txtArea.Size = new System.Drawing.Size(127, 23);
            this.m_txtArea.TabIndex = 51;
            this.m_txtArea.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtArea_m_evtFindItem);
            this.m_txtArea.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtArea_m_evtInitListView);
            this.m_txtArea.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtArea_m_evtSelectItem);
            // 
            // label3
            // 
            this.label3.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label3.Location = new System.Drawing.Point(42, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 31);
            this.label3.TabIndex = 50;
            this.label3.Text = "病  区:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_cmdQuery);
            this.panel1.Controls.Add(this.m_btnPrint);
            this.panel1.Controls.Add(this.m_cmdPrintView);
            this.panel1.Controls.Add(this.m_btnCancel);
            this.panel1.Location = new System.Drawing.Point(34, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(270, 86);
            this.panel1.TabIndex = 65;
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
            this.groupBox1.Controls.Add(this.m_txtArea);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(696, 103);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            // 
            // m_cbbSerchType
            // 
            this.m_cbbSerchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbbSerchType.FormattingEnabled = true;
            this.m_cbbSerchType.Items.AddRange(new object[] {
            "按日期",
            "新增医嘱",
            "自定义时间"});
            this.m_cbbSerchType.Location = new System.Drawing.Point(326, 35);
            this.m_cbbSerchType.Name = "m_cbbSerchType";
            this.m_cbbSerchType.Size = new System.Drawing.Size(121, 22);
            this.m_cbbSerchType.TabIndex = 75;
            this.m_cbbSerchType.SelectedIndexChanged += new System.EventHandler(this.m_cbbSerchType_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(259, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.TabIndex = 76;
            this.label4.Text = "查询方式";
            // 
            // m_lbDesc
            // 
            this.m_lbDesc.AutoSize = true;
            this.m_lbDesc.ForeColor = System.Drawing.Color.Red;
            this.m_lbDesc.Location = new System.Drawing.Point(318, 68);
            this.m_lbDesc.Name = "m_lbDesc";
            this.m_lbDesc.Size = new System.Drawing.Size(217, 14);
            this.m_lbDesc.TabIndex = 74;
            this.m_lbDesc.Text = "（查询于该时间之后发送的医嘱）";
            // 
            // m_dtpBeginDat
            // 
            this.m_dtpBeginDat.BackColor = System.Drawing.SystemColors.HighlightText;
            this.m_dtpBeginDat.Location = new System.Drawing.Point(449, 35);
            this.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpBeginDat.Name = "m_dtpBeginDat";
            this.m_dtpBeginDat.Size = new System.Drawing.Size(183, 23);
            this.m_dtpBeginDat.TabIndex = 73;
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
            this.m_lsvApply.Size = new System.Drawing.Size(250, 643);
            this.m_lsvApply.TabIndex = 0;
            this.m_lsvApply.UseCompatibleStateImageBehavior = false;
            this.m_lsvApply.View = System.Windows.Forms.View.Details;
            this.m_lsvApply.Click += new System.EventHandler(this.m_lsvApplay_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "床号";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 56;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "姓　名";
            this.columnHeader2.Width = 72;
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
            this.splitContainer1.Panel1.Controls.Add(this.m_lsvApply);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dwRep);
            this.splitContainer1.Size = new System.Drawing.Size(1028, 643);
            this.splitContainer1.SplitterDistance = 250;
            this.splitContainer1.TabIndex = 70;
            // 
            // frmReport_d_bih_match_blood_apply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 746);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "frmReport_d_bih_match_blood_apply";
            this.Text = "配血申请单";
            this.Load += new System.EventHandler(this.frmReport_d_bih_match_blood_apply_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
