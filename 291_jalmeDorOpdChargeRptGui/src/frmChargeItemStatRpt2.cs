/*
 * Shows a report of statistics for one charge item in one department over a date range, drawn in a
 * DataWindow. A caller first uses m_mthShow or m_mthShow2, which store the startup parameters in
 * fields and then call Show. The Load handler runs on Show and reads those fields to pick the
 * layout and to fill the item picker, then fills the department picker. btnStat_Click checks both
 * picks, passes them with the dates and the mode to m_objManager, and loads the returned table
 * into the DataWindow.
 */
using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Base.ObjectGenerator;


namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// frmChargeItemStatRpt2 的摘要说明.
    /// </summary>
    public class frmChargeItemStatRpt2 : frmDataWindowReportBase
    {
        /// <summary>
        /// 科室收费项目统计管理对象
        /// </summary>
        private clsCtl_Report_StatCollections m_objManager;


        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ctlTextBoxItemSelected tlvFindItem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.DateTimePicker dtpBeginDate;
        ///<summary> 医院名称</summary>
        private string m_strHjalririaName = string.Empty;
        ///<summary> 登录员工信息</summary>
        private string m_strLoginEmpID = string.Empty;
        internal ctlTextBoxItemSelected txtDept;
        private System.Windows.Forms.Label label4;
        private UCButtonEx btnClear;
        /// <summary>
        /// Excluded items as a comma-separated list of quoted values, built by m_mthShow or
        /// m_mthShow2. When it is empty, Load calls the one-argument overload of
        /// m_lngGetItemsByInitChar instead of passing this list.
        /// </summary>
        private string m_strNotInChargeItem = string.Empty;
        /// <summary>
        /// When it is not empty, btnStat_Click calls m_mthStatInOutReportAll with this value. When
        /// it is empty, it calls m_mthStatInOutReport2.
        /// </summary>
        private string m_strContainsDrug = string.Empty;
        /// <summary>
        /// The value 0 makes Load use the op_deptchargeitemstat_3y layout, and any other value uses
        /// op_deptchargeitemstatmx. Both stat calls in btnStat_Click also receive it.
        /// </summary>
        private int m_intHjalririaMode = 1;

        public frmChargeItemStatRpt2()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // btnStat_Click uses this manager for every query.
            m_objManager = new clsCtl_Report_StatCollections();
        }



        /// <summary>
        /// 显示窗体
        /// </summary>
        /// <param name="p_strNotIn">不计入收费的项目</param>
        public void m_mthShow2(string p_strNotIn, string p_strContainsDrug, string p_strHjalririaMode)
        {
            // Input that is only whitespace leaves m_strNotInChargeItem empty, so no items are
            // excluded.
            if (p_strNotIn.Trim() != "")
            {
                string[] arrItems = p_strNotIn.Split(';');
                System.Text.StringBuilder strBuild = new System.Text.StringBuilder("");
                for (int intCount = 0; intCount < arrItems.Length; intCount++)
                {
                    // Each piece is wrapped in single quotes and followed by a comma, so "A;B"
                    // builds "'A','B',".
                    strBuild.Append("'" + arrItems[intCount] + "',");
                }
                // Drops the trailing comma: "'A','B',' becomes "'A','B'". A trailing separator
                // still yields a piece, so "A;" gives "'A',''".
                m_strNotInChargeItem = strBuild.ToString(0, strBuild.Length - 1);
            }
            if (!string.IsNullOrEmpty(p_strContainsDrug))
            {
                m_strContainsDrug = p_strContainsDrug;
            }
            try
            {
                // int.Parse throws on empty or non-numeric text, so that case goes to the catch
                // block. An input of "0" selects the _3y layout in Load.
                m_intHjalririaMode = int.Parse(p_strHjalririaMode);
            }
            catch
            {
                MessageBox.Show("启动参数不正确", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The form closes without ever being shown. The exclusion list and drug flag set
                // above stay in the fields.
                this.Close();
                return;
            }
            this.Show();
        }

        /// <summary>
        /// 显示窗体
        /// </summary>
        /// <param name="p_strNotIn">不计入收费的项目</param>
        public void m_mthShow(string p_strNotIn)
        {
            // Does the same parsing as m_mthShow2, but leaves m_strContainsDrug empty and
            // m_intHjalririaMode at its default.
            if (p_strNotIn.Trim() != "")
            {
                string[] arrItems = p_strNotIn.Split(';');
                System.Text.StringBuilder strBuild = new System.Text.StringBuilder("");
                for (int intCount = 0; intCount < arrItems.Length; intCount++)
                {
                    strBuild.Append("'" + arrItems[intCount] + "',");
                }
                m_strNotInChargeItem = strBuild.ToString(0, strBuild.Length - 1);
            }
            this.Show();
        }

        private void frmChargeItemStatRpt_Load(object sender, EventArgs e)
        {
            //类库名称
            base.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            // m_intHjalririaMode defaults to 1, so a form opened through m_mthShow always gets the
            // op_deptchargeitemstatmx layout.
            if (this.m_intHjalririaMode == 0) //三院
            {
                base.DataWindowObject = "op_deptchargeitemstat_3y";
            }
            else
            {
                base.DataWindowObject = "op_deptchargeitemstatmx";
            }
            // Describe reads the title from the layout chosen above, so DataWindowObject must be
            // set first. The hjalriria name goes in front of that title.
            string strHjalririaName = clsOpdPublic.m_strGetHjalririaName(this.LoginInfo.m_strHjalririaId);
            string strHjalririaName2 = DataWindowControl.Describe("t_title.text");
            // Joins the two strings with no separator. For example, name "X" and title "统计" give
            // the title "X统计".
            DataWindowControl.Modify("t_title.text = '" + strHjalririaName + strHjalririaName2 + "'");

            DataTable tblResult = null;
            Inf_clsSvc_ChargeReportAssist_Query objQuery = null;
            try
            {
                objQuery = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReportAssist_Query>();
                // With no exclusions, the item list is fetched with only the hjalriria ID.
                // Otherwise the quoted list is passed first.
                if (this.m_strNotInChargeItem == "")
                {
                    objQuery.m_lngGetItemsByInitChar(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out tblResult);
                }
                else
                {
                    objQuery.m_lngGetItemsByInitChar(this.m_strNotInChargeItem, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out tblResult);
                }
            }
            catch (Exception objE)
            {
                // A failure is only logged. tblResult stays null, so the item picker is left
                // unbound while the department picker is still filled below.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeReportAssist_Query)操作异常，" + objE.Message);
            }
            finally
            {
                if (objQuery != null)
                {
                    objQuery = null;
                }
            }
            if (tblResult != null)
            {
                // Using itemid as the value member makes SelectedValue return the item ID, which
                // btnStat_Click passes as strItemID.
                this.tlvFindItem.ValueMember = "itemid";
                this.tlvFindItem.DisplayMember = "itemname";
                ctlTextBoxItemSelected.TextBoxFilterColumn objColumn = null;
                // The itemid and pycode columns get width 0. Code and name get widths 80 and 120.
                objColumn = new ctlTextBoxItemSelected.TextBoxFilterColumn("itemid", "ID", 0);
                this.tlvFindItem.Columns.Add(objColumn);
                objColumn = new ctlTextBoxItemSelected.TextBoxFilterColumn("itemcode", "编码", 80);
                this.tlvFindItem.Columns.Add(objColumn);
                objColumn = new ctlTextBoxItemSelected.TextBoxFilterColumn("itemname", "诊疗项目", 120);
                this.tlvFindItem.Columns.Add(objColumn);
                objColumn = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode", "拼音码", 0);
                this.tlvFindItem.Columns.Add(objColumn);
                this.tlvFindItem.DataSource = tblResult;
            }
            // Runs whether or not the item list loaded.
            m_mthBindDeptData();

        }

        private void m_mthBindDeptData()
        {
            DataTable tblDept = null;
            clsOpdBase objOpdBase = new clsOpdBase();
            // If the call returns null or no rows, no 全院 row is added. The picker is then bound to
            // that null or empty table.
            objOpdBase.m_lngGetOpDept(this.LoginInfo.m_strHjalririaId, ref tblDept);
            if (tblDept != null&&tblDept.Rows.Count>0)
            {
                // Puts a 全院 (whole hjalriria) row first, with an empty department ID. This happens
                // only when at least one department came back.
                DataRow rowNew = tblDept.NewRow();
                rowNew["deptid_chr"] = "";
                rowNew["code_vchr"] = "0000000";
                rowNew["deptname_vchr"] = "全院";
                rowNew["pycode_chr"] = "QY";
                tblDept.Rows.InsertAt(rowNew, 0);
            }

            ctlTextBoxItemSelected.TextBoxFilterColumn[] objValue = new ctlTextBoxItemSelected.TextBoxFilterColumn[4];
            objValue[0] = new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "ID", 0);
            objValue[1] = new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "科室编码", 80);
            objValue[2] = new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 120);
            objValue[3] = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 80);
            this.txtDept.Columns.AddRange(objValue);
            // Because deptid_chr is the value member, the 全院 row gives an empty SelectedValue.
            // btnStat_Click tells that row apart only by its text.
            this.txtDept.ValueMember = "deptid_chr";
            this.txtDept.DisplayMember = "deptname_vchr";
            this.txtDept.DataSource = tblDept;
        }

        private void btnStat_Click(object sender, EventArgs e)
        {
            string strItemID = string.Empty;
            // Both dates are sent as strings with 24-hour time to the second. This method does not
            // check that the begin date comes before the end date.
            string strBeginDate = this.dtpBeginDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strEndDate = this.dtpEndDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            // An empty department value is accepted only when the text is 全院, the whole-hjalriria
            // row. Any other empty selection means no department was picked.
            if (this.txtDept.SelectedValue == ""&&txtDept.SelectedText!="全院")
            {
                clsMessageBox.Show("请选择一个统计科室!");
                this.txtDept.Focus();
                return;
            }
            // A charge item is required. A blank item text is rejected here, even when a
            // department is chosen.
            if (this.tlvFindItem.SelectedValue == "")
            {
                clsMessageBox.Show("请选择一个统计项目!");
                this.tlvFindItem.Focus();
                return;
            }
            strItemID = this.tlvFindItem.SelectedValue;
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在查询数据，请稍候...");

            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable tblResult = null;
                // The drug flag chosen at startup decides which manager method builds the table.
                // Both methods receive the same item, department, dates and mode.
                if (!string.IsNullOrEmpty(m_strContainsDrug))
                {
                    this.m_objManager.m_mthStatInOutReportAll(strItemID, this.txtDept.SelectedValue, strBeginDate, strEndDate, out tblResult,m_strContainsDrug,m_intHjalririaMode);
                }
                else
                {
                    this.m_objManager.m_mthStatInOutReport2(strItemID, this.txtDept.SelectedValue, strBeginDate, strEndDate, out tblResult,m_intHjalririaMode);
                }
                if (tblResult != null)
                {
                    // The order matters: clear the old rows, stop redrawing, set the header texts,
                    // load the rows, compute the groups, then redraw once.
                    base.DataWindowControl.Reset();
                    base.DataWindowControl.SetRedrawOff();
                    base.DataWindowControl.Modify("t_deptname.text = '" + this.txtDept.SelectedText + "'");
                    base.DataWindowControl.Modify("t_itemname.text = '" + this.tlvFindItem.Text + "'");
                    // Only the month number of the end date is shown. An end date in March gives
                    // "3", whatever the begin date is.
                    base.DataWindowControl.Modify("t_month.text = '" + this.dtpEndDate.Value.Month.ToString() + "'");
                    // If tblResult is null, nothing here runs and the previous report stays on
                    // screen.
                    base.DataWindowControl.Retrieve(tblResult);
                    base.DataWindowControl.CalculateGroups();
                    base.DataWindowControl.Refresh();
                    base.DataWindowControl.SetRedrawOn();
                    base.DataWindowControl.Refresh();
                }
            }
            catch (Exception objEx)
            {
                // The finally block always restores the cursor and hides the progress bar, whether
                // the query succeeded or failed.
                MessageBox.Show(objEx.Message + "\r\n\r\n统计失败!", "示例平台", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }

        }

        /// <summary>
        /// 清空所维护的内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the two picker texts are cleared. The date pickers keep their values.
            this.tlvFindItem.Text = "";
            this.txtDept.Text = "";
            this.txtDept.Focus();
        }

        private void dtpBeginDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.dtpEndDate.Focus();
                SendKeys.Send("{F4}");
            }
        }

        private void ecbDept_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.dtpBeginDate.Focus();
                SendKeys.Send("{F4}");
            }
        }

        private void dtpEndDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnQuery.Focus();
            }
        }




        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtpBeginDate = new System.Windows.Forms.DateTimePicker();
            this.txtDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.tlvFindItem = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.btnClear = new jalmeDor.Base.Control.UCButtonEx();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlQueryBox.Controls.Add(this.btnClear);
            this.pnlQueryBox.Controls.Add(this.dtpEndDate);
            this.pnlQueryBox.Controls.Add(this.dtpBeginDate);
            this.pnlQueryBox.Controls.Add(this.txtDept);
            this.pnlQueryBox.Controls.Add(this.tlvFindItem);
            this.pnlQueryBox.Controls.Add(this.label4);
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(183, 779);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label4, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.tlvFindItem, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.txtDept, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtpBeginDate, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtpEndDate, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnClear, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.Location = new System.Drawing.Point(92, 273);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.Size = new System.Drawing.Size(83, 30);
            this.btnQuery.Click += new System.EventHandler(this.btnStat_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "开始日期:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 188);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "结束日期:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "选择科室:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 20);
            this.label4.TabIndex = 9;
            this.label4.Text = "统计项目:";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndDate.Location = new System.Drawing.Point(9, 213);
            this.dtpEndDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(166, 26);
            this.dtpEndDate.TabIndex = 353;
            // 
            // dtpBeginDate
            // 
            this.dtpBeginDate.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dtpBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBeginDate.Location = new System.Drawing.Point(9, 155);
            this.dtpBeginDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpBeginDate.Name = "dtpBeginDate";
            this.dtpBeginDate.Size = new System.Drawing.Size(166, 26);
            this.dtpBeginDate.TabIndex = 352;
            // 
            // txtDept
            // 
            this.txtDept.blEmptyDefaultString = true;
            this.txtDept.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDept.BorderWidth = 1;
            this.txtDept.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDept.DisplayMember = "";
            this.txtDept.EmptyTextTip = null;
            this.txtDept.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtDept.IsEnterShow = true;
            this.txtDept.Location = new System.Drawing.Point(9, 40);
            this.txtDept.m_objTag = listViewItem2;
            this.txtDept.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDept.Name = "txtDept";
            this.txtDept.SelectedValue = "";
            this.txtDept.Size = new System.Drawing.Size(165, 25);
            this.txtDept.TabIndex = 351;
            this.txtDept.Tag = listViewItem2;
            // 
            // tlvFindItem
            // 
            this.tlvFindItem.blEmptyDefaultString = true;
            this.tlvFindItem.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.tlvFindItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlvFindItem.BorderWidth = 1;
            this.tlvFindItem.DisplayMember = "";
            this.tlvFindItem.EmptyTextTip = null;
            this.tlvFindItem.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tlvFindItem.IsEnterShow = true;
            this.tlvFindItem.Location = new System.Drawing.Point(9, 96);
            this.tlvFindItem.m_objTag = listViewItem1;
            this.tlvFindItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tlvFindItem.Name = "tlvFindItem";
            this.tlvFindItem.SelectedValue = "";
            this.tlvFindItem.Size = new System.Drawing.Size(165, 25);
            this.tlvFindItem.TabIndex = 82;
            this.tlvFindItem.Tag = listViewItem1;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnClear.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.RectDownLine;
            this.btnClear.ConerRadius = 5;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnClear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.btnClear.ImageNameDefalut = "";
            this.btnClear.ImageNameMouseMove = "";
            this.btnClear.IsRadius = true;
            this.btnClear.IsShowRect = true;
            this.btnClear.Location = new System.Drawing.Point(9, 273);
            this.btnClear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClear.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnClear.Name = "btnClear";
            this.btnClear.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnClear.RectWidth = 1;
            this.btnClear.Size = new System.Drawing.Size(78, 30);
            this.btnClear.TabIndex = 354;
            this.btnClear.Text = "清 空";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // frmChargeItemStatRpt2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1096, 651);
            this.ConditionPanelSize = new System.Drawing.Size(192, 643);
            this.FooterPanelSize = new System.Drawing.Size(896, 0);
            this.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Name = "frmChargeItemStatRpt2";
            this.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Text = "门诊收费项目统计(单项)";
            this.Load += new System.EventHandler(this.frmChargeItemStatRpt_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion



    }
}
