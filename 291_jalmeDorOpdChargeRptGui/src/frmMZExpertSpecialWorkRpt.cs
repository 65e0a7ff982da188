/*
 * Builds a report of per-doctor counts for one hjalriria and a date range, optionally narrowed to
 * chosen departments, and shows it in a data window. Load points the data window at its layout,
 * fills the hjalriria combo, saves the base title and fills the sort-column list. The department
 * link fills lstDeptVo through a picker dialog and two service calls. The query button sends the
 * hjalriria id, day-bounded date strings and lstDeptVo to a service, then loads the returned
 * table. Changing hjalriria empties lstDeptVo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Rpt.Gui;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using System.Drawing;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class frmMZExpertSpecialWorkRpt : frmDataWindowReportBase
    {
        /// <summary>
        /// Null until a department choice is confirmed, emptied on hjalriria change; passed
        /// unchanged to the query, so the service can get null, empty or a filled list.
        /// </summary>
        private List<clsDepartmentVO> lstDeptVo;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker m_dtpBegin;
        private System.Windows.Forms.DateTimePicker m_dtpEnd;
        private System.Windows.Forms.Label label4;
        private ctlHjalririaSelected ctlHospSelected;
        internal System.Windows.Forms.LinkLabel lblSort;
        internal System.Windows.Forms.ListView lsvSort;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        internal System.Windows.Forms.LinkLabel btnChooseDept;
        private string m_strReportNameEnd = string.Empty;

        public frmMZExpertSpecialWorkRpt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The picker is first filled with the departments the service returns for the selected
        /// hjalriria and employee. Only on OK is lstDeptVo replaced, by the VOs the service returns
        /// for the checked ids, so a cancelled dialog keeps the earlier choice.
        /// </summary>
        private void btnChooseDept_Click(object sender, EventArgs e)
        {
            frmAidChooseDepart form = new frmAidChooseDepart();
            form.m_strHjalririaId = ctlHospSelected.SelectedHjalririaId;
            form.Text = "选择开单科室";
            List<clsDepartmentVO> lstDepartmentVo = null;

            Inf_clsSvc_ChargeReportAssist_Query proxyQuery = null;

            try
            {
                proxyQuery = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReportAssist_Query>();
                // The department list comes from the hjalriria currently chosen in the combo and
                // the logged-in employee.
                proxyQuery.m_lngGetAllDeptByEmpid(form.m_strHjalririaId, base.LoginInfo.m_strEmpID
                    , null, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out lstDepartmentVo);


                // A null list from the service still yields a table with the five columns and no
                // rows, so the picker grid can bind either way.
                DataTable dt = this.m_dtbConstructData(ref lstDepartmentVo);
                form.dtDepart.DataSource = dt.DefaultView;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The picker's chosen ids are turned into a string array for the second
                    // lookup.
                    string[] arrDept = (string[])form.arrDeptid.ToArray(typeof(string));
                    proxyQuery.m_lngGetAllDeptDeptArray(arrDept, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out lstDeptVo);
                }

            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeReportAssist_Query)操作异常，" + err.Message);
            }
            finally
            {
                if (null != proxyQuery)
                {
                    proxyQuery = null;
                }
            }
        }

        /// <summary>
        ///构建加载DataGridList的数据
        /// </summary>
        /// <param name="p_lstDept"></param>
        /// <returns></returns>
        public DataTable m_dtbConstructData(ref List<clsDepartmentVO> p_lstDept)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("deptid_chr");
            dt.Columns.Add("deptname_vchr");
            dt.Columns.Add("parentId");
            dt.Columns.Add("attributeid");
            dt.Columns.Add("inpatientoroutpatient_int");
            if (p_lstDept != null && p_lstDept.Count != 0)
            {
                DataRow dr = null;
                for (int i = 0; i < p_lstDept.Count; i++)
                {
                    dr = dt.NewRow();
                    dr["deptid_chr"] = p_lstDept[i].strDeptID;
                    dr["deptname_vchr"] = p_lstDept[i].strDeptName;
                    dr["parentId"] = p_lstDept[i].strPARENTID;
                    dr["attributeid"] = p_lstDept[i].strATTRIBUTEID;
                    dr["inpatientoroutpatient_int"] = p_lstDept[i].intInPatientOrOutPatient;
                    dt.Rows.Add(dr);
                }
            }
            // Marks the added rows as unchanged so the table holds no pending edits.
            dt.AcceptChanges();
            return dt;
        }

        private void frmMZExpertSpecialWorkRpt_Load(object sender, EventArgs e)
        {
            // The library and object are set before the title is read below, so Describe sees this
            // report's layout.
            LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            DataWindowObject = "d_op_mzexpertspecialwork";

            ctlHospSelected.m_mthInit();
            // Keep the title as it stood before any hjalriria name was added. Each later query
            // rebuilds the title as hjalriria name plus this text, so names never stack.
            m_strReportNameEnd = this.DataWindowControl.Describe("t_title.text");
            DataWindowControl.Modify("t_title.text = '" + ctlHospSelected.SelectedHjalririaName + m_strReportNameEnd + "'");
            lsvSort.Visible = false;
           
            // Each Tag is a data window column name; lsvSort_Leave joins the checked ones in list
            // order. Checking doctor number and count gives "empno_chr,rcount".
            ListViewItem[] items = new ListViewItem[4];
            items[0] = new ListViewItem();
            items[0].Text = "医生工号";
            items[0].Tag = "empno_chr";

            items[1] = new ListViewItem();
            items[1].Text = "挂号类型";
            items[1].Tag = "registertypename_vchr";

            items[2] = new ListViewItem();
            items[2].Text = "数量";
            items[2].Tag = "rcount";

            items[3] = new ListViewItem();
            items[3].Text = "医生";
            items[3].Tag = "lastname_vchr";

            this.lsvSort.Items.AddRange(items);
        }

     
        /// <summary>
        /// The list overlaps other panel controls, so it is raised; focus is needed so leaving it
        /// later raises Leave, which applies the sort.
        /// </summary>
        private void lblSort_Click(object sender, EventArgs e)
        {
            lsvSort.Visible = true;
            lsvSort.BringToFront();
            if (lsvSort.Items.Count > 0)
            {
                lsvSort.Items[0].Selected = true;
            }
            lsvSort.Focus();
        }

        private void lsvSort_Leave(object sender, EventArgs e)
        {
            lsvSort.Visible = false;
            // Sorting is skipped when no rows are loaded; the list is hidden in either case.
            if (DataWindowControl.RowCount > 0)
            {
                string strSort = "";
                foreach (ListViewItem item in lsvSort.Items)
                {
                    if (item.Checked)
                    {
                        strSort = strSort + item.Tag.ToString() + ",";
                    }
                }
                // Removes the trailing comma; with nothing checked the sort string is empty.
                strSort = strSort.Trim(new char[] { ',' });
                DataWindowControl.SetSort(strSort);
                DataWindowControl.Sort();
            }
        }

       

        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            string strHospId = ctlHospSelected.SelectedHjalririaId;
            // The start is set to midnight and the end to 23:59:59, so the end day is included
            // whole; picking the same day in both gives one full day.
            string strBegin = m_dtpBegin.Value.ToString("yyyy-MM-dd 00:00:00");
            string strEnd = m_dtpEnd.Value.ToString("yyyy-MM-dd 23:59:59");
           

            DataTable dt = null;

            Inf_clsSvc_ChargeReport_Query proxy = null;

            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();

                // dt comes back through out; if the call throws, dt stays null and the steps below
                // still run.
                proxy.m_lngMZExpertEspecialWorkRpt(strHospId, strBegin, strEnd,
                     lstDeptVo, out dt);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeReport_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (null != proxy)
                {
                    proxy = null;
                }
            }

          

            // The title is rebuilt from the current hjalriria name plus the saved base text.
            DataWindowControl.Modify("t_title.text = '" + ctlHospSelected.SelectedHjalririaName + m_strReportNameEnd + "'");
            DataWindowControl.Reset();
            // Redraw stays off while the window is reset and filled, and is turned on only after
            // groups are calculated.
            DataWindowControl.SetRedrawOff();
            // The date line shows both days joined by "~~", without times.
            DataWindowControl.Modify("t_date.text = '" + m_dtpBegin.Value.ToString("yyyy-MM-dd") + "~~"
                + m_dtpEnd.Value.ToString("yyyy-MM-dd") + "'");

            DataWindowControl.Retrieve(dt);
            // Group totals are recalculated for the new rows before display.
            DataWindowControl.CalculateGroups();
            DataWindowControl.Refresh();
            DataWindowControl.SetRedrawOn();
            DataWindowControl.Refresh();
        }

        private void ctlHospSelected_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null list needs no clearing; it is sent as null.
            if (lstDeptVo != null)
            {
                // Departments picked for the previous hjalriria must not be sent with a query for
                // the new one. The list is left empty, not null.
                lstDeptVo.Clear();
            }
        }

        /// <summary>
        /// Disposes the designer's components container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every handler: Load, query, department link, sort link, the
        /// list's Leave and the combo's change. lsvSort sits inside the query panel at child index
        /// 0 and is hidden again in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.m_dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.m_dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.ctlHospSelected = new jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected();
            this.lsvSort = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lblSort = new System.Windows.Forms.LinkLabel();
            this.btnChooseDept = new System.Windows.Forms.LinkLabel();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlQueryBox.Controls.Add(this.btnChooseDept);
            this.pnlQueryBox.Controls.Add(this.lblSort);
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.label6);
            this.pnlQueryBox.Controls.Add(this.m_dtpBegin);
            this.pnlQueryBox.Controls.Add(this.m_dtpEnd);
            this.pnlQueryBox.Controls.Add(this.label4);
            this.pnlQueryBox.Controls.Add(this.ctlHospSelected);
            this.pnlQueryBox.Controls.Add(this.lsvSort);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(183, 333);
            this.pnlQueryBox.Controls.SetChildIndex(this.lsvSort, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.ctlHospSelected, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label4, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dtpEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dtpBegin, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label6, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.lblSort, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnChooseDept, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.Location = new System.Drawing.Point(70, 280);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.Size = new System.Drawing.Size(90, 34);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 89;
            this.label3.Text = "开始日期：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(8, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 20);
            this.label6.TabIndex = 93;
            this.label6.Text = "医  院:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_dtpBegin
            // 
            this.m_dtpBegin.CustomFormat = "yyyy年MM月dd日";
            this.m_dtpBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpBegin.Location = new System.Drawing.Point(8, 116);
            this.m_dtpBegin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpBegin.Name = "m_dtpBegin";
            this.m_dtpBegin.Size = new System.Drawing.Size(152, 26);
            this.m_dtpBegin.TabIndex = 90;
            // 
            // m_dtpEnd
            // 
            this.m_dtpEnd.CustomFormat = "yyyy年MM月dd日";
            this.m_dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpEnd.Location = new System.Drawing.Point(8, 190);
            this.m_dtpEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpEnd.Name = "m_dtpEnd";
            this.m_dtpEnd.Size = new System.Drawing.Size(152, 26);
            this.m_dtpEnd.TabIndex = 92;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 158);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 20);
            this.label4.TabIndex = 91;
            this.label4.Text = "结束日期：";
            // 
            // ctlHospSelected
            // 
            this.ctlHospSelected.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ctlHospSelected.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.ctlHospSelected.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.ctlHospSelected.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctlHospSelected.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlHospSelected.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlHospSelected.FormattingEnabled = true;
            this.ctlHospSelected.Location = new System.Drawing.Point(8, 47);
            this.ctlHospSelected.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctlHospSelected.Name = "ctlHospSelected";
            this.ctlHospSelected.SelectedHjalririaId = "";
            this.ctlHospSelected.SelectedHjalririaName = "";
            this.ctlHospSelected.Size = new System.Drawing.Size(152, 24);
            this.ctlHospSelected.TabIndex = 94;
            this.ctlHospSelected.SelectedIndexChanged += new System.EventHandler(this.ctlHospSelected_SelectedIndexChanged);
            // 
            // lsvSort
            // 
            this.lsvSort.CheckBoxes = true;
            this.lsvSort.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lsvSort.FullRowSelect = true;
            this.lsvSort.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lsvSort.HideSelection = false;
            this.lsvSort.Location = new System.Drawing.Point(20, 26);
            this.lsvSort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lsvSort.Name = "lsvSort";
            this.lsvSort.Size = new System.Drawing.Size(140, 215);
            this.lsvSort.TabIndex = 330;
            this.lsvSort.UseCompatibleStateImageBehavior = false;
            this.lsvSort.View = System.Windows.Forms.View.Details;
            this.lsvSort.Leave += new System.EventHandler(this.lsvSort_Leave);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "选择需排序的列";
            this.columnHeader1.Width = 115;
            // 
            // lblSort
            // 
            this.lblSort.AutoSize = true;
            this.lblSort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSort.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSort.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.lblSort.Location = new System.Drawing.Point(89, 244);
            this.lblSort.Name = "lblSort";
            this.lblSort.Size = new System.Drawing.Size(94, 19);
            this.lblSort.TabIndex = 329;
            this.lblSort.Text = "<选排序条件>";
            this.lblSort.Click += new System.EventHandler(this.lblSort_Click);
            // 
            // btnChooseDept
            // 
            this.btnChooseDept.AutoSize = true;
            this.btnChooseDept.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChooseDept.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChooseDept.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.btnChooseDept.Location = new System.Drawing.Point(8, 244);
            this.btnChooseDept.Name = "btnChooseDept";
            this.btnChooseDept.Size = new System.Drawing.Size(81, 19);
            this.btnChooseDept.TabIndex = 331;
            this.btnChooseDept.Text = "<开单科室>";
            this.btnChooseDept.Click += new System.EventHandler(this.btnChooseDept_Click);
            // 
            // frmMZExpertSpecialWorkRpt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1096, 651);
            this.ConditionPanelSize = new System.Drawing.Size(192, 643);
            this.FooterPanelSize = new System.Drawing.Size(896, 0);
            this.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Name = "frmMZExpertSpecialWorkRpt";
            this.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Text = "门诊专家专科医生工作量统计报表";
            this.Load += new System.EventHandler(this.frmMZExpertSpecialWorkRpt_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
