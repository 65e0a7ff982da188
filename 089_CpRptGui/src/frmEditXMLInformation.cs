using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Pub.Utility;

namespace Cp.Rpt.Gui
{
    /// <summary>
    /// 编辑XML报表文件(报表定义): 报表名称、打印名称、数据集(表或视图)及其字段
    /// (说明、是否查询字段、是否报表字段、补全列表的查询语句), 经 Inf_clsEditXMLInformationSvc 保存。
    /// </summary>
    public class frmEditXMLInformation : Form
    {
        private ComboBox m_cboReport;
        private TextBox m_txtReportName;
        private TextBox m_txtPrintName;
        private TextBox m_txtDataSetName;
        private Button m_cmdGetFild;
        private Button m_cmdCheck;
        private Button m_cmdSave;
        private Button m_cmdClose;
        private DataGridView m_dgvFild;
        private clsReports_VO m_objReport;

        private static string m_strHjalririaID
        {
            get { return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; }
        }

        public frmEditXMLInformation()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.m_cboReport = new ComboBox();
            this.m_txtReportName = new TextBox();
            this.m_txtPrintName = new TextBox();
            this.m_txtDataSetName = new TextBox();
            this.m_cmdGetFild = new Button();
            this.m_cmdCheck = new Button();
            this.m_cmdSave = new Button();
            this.m_cmdClose = new Button();
            this.m_dgvFild = new DataGridView();
            Panel palTop = new Panel();
            palTop.Dock = DockStyle.Top;
            palTop.Height = 96;

            Label lbl = new Label(); lbl.Text = "报表："; lbl.AutoSize = true; lbl.Location = new Point(8, 12); palTop.Controls.Add(lbl);
            this.m_cboReport.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboReport.Location = new Point(80, 8); this.m_cboReport.Width = 220;
            this.m_cboReport.SelectedIndexChanged += new EventHandler(m_cboReport_SelectedIndexChanged);
            palTop.Controls.Add(this.m_cboReport);

            lbl = new Label(); lbl.Text = "报表名称："; lbl.AutoSize = true; lbl.Location = new Point(8, 42); palTop.Controls.Add(lbl);
            this.m_txtReportName.Location = new Point(80, 38); this.m_txtReportName.Width = 220; palTop.Controls.Add(this.m_txtReportName);
            lbl = new Label(); lbl.Text = "打印名称："; lbl.AutoSize = true; lbl.Location = new Point(320, 42); palTop.Controls.Add(lbl);
            this.m_txtPrintName.Location = new Point(392, 38); this.m_txtPrintName.Width = 220; palTop.Controls.Add(this.m_txtPrintName);
            lbl = new Label(); lbl.Text = "数据集："; lbl.AutoSize = true; lbl.Location = new Point(8, 72); palTop.Controls.Add(lbl);
            this.m_txtDataSetName.Location = new Point(80, 68); this.m_txtDataSetName.Width = 220; palTop.Controls.Add(this.m_txtDataSetName);

            this.m_cmdGetFild.Text = "取字段"; this.m_cmdGetFild.Location = new Point(320, 66);
            this.m_cmdGetFild.Click += new EventHandler(m_cmdGetFild_Click);
            this.m_cmdCheck.Text = "检查语句"; this.m_cmdCheck.Location = new Point(400, 66);
            this.m_cmdCheck.Click += new EventHandler(m_cmdCheck_Click);
            this.m_cmdSave.Text = "保存"; this.m_cmdSave.Location = new Point(480, 66);
            this.m_cmdSave.Click += new EventHandler(m_cmdSave_Click);
            this.m_cmdClose.Text = "关闭"; this.m_cmdClose.Location = new Point(560, 66);
            this.m_cmdClose.Click += new EventHandler(m_cmdClose_Click);
            palTop.Controls.Add(this.m_cmdGetFild);
            palTop.Controls.Add(this.m_cmdCheck);
            palTop.Controls.Add(this.m_cmdSave);
            palTop.Controls.Add(this.m_cmdClose);

            this.m_dgvFild.Dock = DockStyle.Fill;
            this.m_dgvFild.AllowUserToAddRows = false;
            this.m_dgvFild.AutoGenerateColumns = false;
            this.m_dgvFild.Columns.Add(m_colText("colName", "字段名", true));
            this.m_dgvFild.Columns.Add(m_colText("colType", "类型", true));
            this.m_dgvFild.Columns.Add(m_colText("colExplanation", "说明", false));
            this.m_dgvFild.Columns.Add(m_colCheck("colSearch", "查询字段"));
            this.m_dgvFild.Columns.Add(m_colCheck("colReport", "报表字段"));
            this.m_dgvFild.Columns.Add(m_colText("colRelated", "补全列表查询语句", false));
            this.m_dgvFild.Columns["colRelated"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            this.Controls.Add(this.m_dgvFild);
            this.Controls.Add(palTop);
            this.Text = "编辑报表";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new Size(820, 560);
            this.Load += new EventHandler(frmEditXMLInformation_Load);
        }

        private static DataGridViewTextBoxColumn m_colText(string p_strName, string p_strHead, bool p_blnReadOnly)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = p_strName;
            col.HeaderText = p_strHead;
            col.ReadOnly = p_blnReadOnly;
            return col;
        }

        private static DataGridViewCheckBoxColumn m_colCheck(string p_strName, string p_strHead)
        {
            DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
            col.Name = p_strName;
            col.HeaderText = p_strHead;
            col.Width = 64;
            return col;
        }

        private void frmEditXMLInformation_Load(object sender, EventArgs e)
        {
            m_mthLoadReports(null);
        }

        private void m_mthLoadReports(string p_strSelectId)
        {
            clsReports_VO[] arrReport = null;
            try
            {
                clsServiceProxyFactory.Create<Inf_clsEditXMLInformationSvc>().m_lngGetReportInfo(out arrReport, m_strHjalririaID);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Cp.Rpt.Svc.clsEditXMLInformationSvc操作异常，" + objEx.Message);
            }
            m_cboReport.Items.Clear();
            m_cboReport.Items.Add("(新增报表)");
            int intSel = 0;
            if (arrReport != null)
            {
                foreach (clsReports_VO objReport in arrReport)
                {
                    int i = m_cboReport.Items.Add(new clsReportItem(objReport));
                    if (objReport.m_strReportId == p_strSelectId)
                    {
                        intSel = i;
                    }
                }
            }
            m_cboReport.SelectedIndex = intSel;
        }

        private class clsReportItem
        {
            public clsReports_VO m_objReport;
            public clsReportItem(clsReports_VO p_objReport) { m_objReport = p_objReport; }
            public override string ToString() { return m_objReport.m_strReportName; }
        }

        private void m_cboReport_SelectedIndexChanged(object sender, EventArgs e)
        {
            clsReportItem item = m_cboReport.SelectedItem as clsReportItem;
            m_objReport = item == null ? new clsReports_VO() : item.m_objReport;
            m_txtReportName.Text = m_objReport.m_strReportName;
            m_txtPrintName.Text = m_objReport.m_strPrintName;
            m_txtDataSetName.Text = m_objReport.m_strDataSetName;
            m_dgvFild.Rows.Clear();
            if (m_objReport.ReportFiled != null)
            {
                foreach (clsViewFild objFild in m_objReport.ReportFiled)
                {
                    m_dgvFild.Rows.Add(objFild.m_strFildName, objFild.m_strFildType, objFild.m_strFildexplanation,
                        objFild.m_blSearchField, objFild.m_blReportField, objFild.m_strRelatedinfo);
                }
            }
        }

        /// <summary>
        /// 按数据集取字段名与类型(已有字段的设置保留)
        /// </summary>
        private void m_cmdGetFild_Click(object sender, EventArgs e)
        {
            string strTab = m_txtDataSetName.Text.Trim();
            if (strTab == "")
            {
                MessageBox.Show("请输入数据集(表或视图名)。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            List<clsRptData_VO[]> lstData = null;
            long lngRes = -1;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsEditXMLInformationSvc>().m_lngGetDataType(new string[] { strTab }, out lstData, m_strHjalririaID);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Cp.Rpt.Svc.clsEditXMLInformationSvc操作异常，" + objEx.Message);
            }
            if (lngRes < 0 || lstData == null || lstData.Count == 0 || lstData[0].Length == 0)
            {
                MessageBox.Show("未能取得该数据集的字段。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Dictionary<string, DataGridViewRow> dicOld = new Dictionary<string, DataGridViewRow>(StringComparer.OrdinalIgnoreCase);
            foreach (DataGridViewRow row in m_dgvFild.Rows)
            {
                dicOld[Convert.ToString(row.Cells["colName"].Value)] = row;
            }
            List<object[]> lstRow = new List<object[]>();
            foreach (clsRptData_VO objData in lstData[0])
            {
                DataGridViewRow rowOld;
                if (dicOld.TryGetValue(objData.m_strDataName, out rowOld))
                {
                    lstRow.Add(new object[] { objData.m_strDataName, objData.m_strDataType, rowOld.Cells["colExplanation"].Value,
                        rowOld.Cells["colSearch"].Value, rowOld.Cells["colReport"].Value, rowOld.Cells["colRelated"].Value });
                }
                else
                {
                    lstRow.Add(new object[] { objData.m_strDataName, objData.m_strDataType, objData.m_strDataName, false, true, "" });
                }
            }
            m_dgvFild.Rows.Clear();
            foreach (object[] arr in lstRow)
            {
                m_dgvFild.Rows.Add(arr);
            }
        }

        private clsViewFild[] m_arrGetFild()
        {
            m_dgvFild.EndEdit();
            List<clsViewFild> lst = new List<clsViewFild>();
            foreach (DataGridViewRow row in m_dgvFild.Rows)
            {
                clsViewFild objFild = new clsViewFild();
                objFild.m_strReportId = m_objReport.m_strReportId;
                objFild.m_strFildName = Convert.ToString(row.Cells["colName"].Value);
                objFild.m_strFildType = Convert.ToString(row.Cells["colType"].Value);
                objFild.m_strFildexplanation = Convert.ToString(row.Cells["colExplanation"].Value);
                objFild.m_blSearchField = Convert.ToBoolean(row.Cells["colSearch"].Value ?? false);
                objFild.m_blReportField = Convert.ToBoolean(row.Cells["colReport"].Value ?? false);
                objFild.m_strRelatedinfo = Convert.ToString(row.Cells["colRelated"].Value);
                lst.Add(objFild);
            }
            return lst.ToArray();
        }

        private string m_strBuildSQL(clsViewFild[] p_arrFild)
        {
            List<string> lstCol = new List<string>();
            foreach (clsViewFild objFild in p_arrFild)
            {
                if (objFild.m_blReportField)
                {
                    lstCol.Add(objFild.m_strFildName);
                }
            }
            return "select " + (lstCol.Count == 0 ? "*" : string.Join(", ", lstCol.ToArray())) + " from " + m_txtDataSetName.Text.Trim();
        }

        /// <summary>
        /// 检查报表的取数语句(报表字段 from 数据集)
        /// </summary>
        private void m_cmdCheck_Click(object sender, EventArgs e)
        {
            DataTable dt = null;
            long lngRes = -1;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsEditXMLInformationSvc>().m_lngCheckTheSQLStatement(m_strBuildSQL(m_arrGetFild()), out dt);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Cp.Rpt.Svc.clsEditXMLInformationSvc操作异常，" + objEx.Message);
            }
            if (lngRes < 0)
            {
                MessageBox.Show("查询语句有误。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show("查询语句正确。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (m_txtReportName.Text.Trim() == "" || m_txtDataSetName.Text.Trim() == "")
            {
                MessageBox.Show("请输入报表名称与数据集。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_objReport.m_strReportName = m_txtReportName.Text.Trim();
            m_objReport.m_strPrintName = m_txtPrintName.Text.Trim();
            m_objReport.m_strDataSetName = m_txtDataSetName.Text.Trim();
            m_objReport.ReportFiled = m_arrGetFild();
            if (string.IsNullOrEmpty(m_objReport.m_strReportId) && clsGlobalValueTool.m_ObjGlobalLoginInfo != null)
            {
                m_objReport.m_strCreatedBy = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                m_objReport.m_strCreateID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                m_objReport.m_strCreationDate = DateTime.Now.ToString("yyyy-MM-dd");
            }
            string strId = null;
            long lngRes = -1;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsEditXMLInformationSvc>().m_lngSaveReportInfo(m_objReport, out strId, m_strHjalririaID);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Cp.Rpt.Svc.clsEditXMLInformationSvc操作异常，" + objEx.Message);
            }
            if (lngRes > 0)
            {
                MessageBox.Show("报表已保存。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_mthLoadReports(strId);
            }
            else
            {
                MessageBox.Show("保存报表失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void m_cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
