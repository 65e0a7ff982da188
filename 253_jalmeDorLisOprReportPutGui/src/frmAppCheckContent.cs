using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    /// <summary>
    /// 选择检验项目(申请单元)的控制类: 确定后 m_objAppApplyUnits 为选中的申请单元
    /// </summary>
    public class clsCtl_AppCheckContent
    {
        /// <summary>
        /// 选中的申请单元
        /// </summary>
        public List<clsLIS_AppApplyUnit> m_objAppApplyUnits = new List<clsLIS_AppApplyUnit>();

        private clsDcl_AppUnitSelect m_objDomain = new clsDcl_AppUnitSelect();

        /// <summary>
        /// 所有申请单元
        /// </summary>
        internal DataTable m_mthGetAllAppUnit()
        {
            DataTable dtbAppUnit = null;
            m_objDomain.m_lngGetAllAppUnit(out dtbAppUnit);
            return dtbAppUnit;
        }
    }

    /// <summary>
    /// 选择检验项目: 勾选申请单元(可按名称、拼音码过滤), 确定返回 OK
    /// </summary>
    public class frmAppCheckContent : Form
    {
        /// <summary>
        /// 控制类
        /// </summary>
        public clsCtl_AppCheckContent m_objController = new clsCtl_AppCheckContent();

        private DataTable m_dtbAppUnit;
        private TextBox m_txtFilter;
        private CheckedListBox m_lstAppUnit;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        public frmAppCheckContent()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Label lblFilter = new Label();
            m_txtFilter = new TextBox();
            m_lstAppUnit = new CheckedListBox();
            m_cmdOK = new Button();
            m_cmdCancel = new Button();
            this.SuspendLayout();
            lblFilter.Text = "查找";
            lblFilter.Location = new Point(8, 11);
            lblFilter.Size = new Size(40, 20);
            m_txtFilter.Location = new Point(50, 8);
            m_txtFilter.Size = new Size(282, 21);
            m_txtFilter.TextChanged += new EventHandler(m_txtFilter_TextChanged);
            m_lstAppUnit.Location = new Point(8, 36);
            m_lstAppUnit.Size = new Size(324, 340);
            m_lstAppUnit.CheckOnClick = true;
            m_cmdOK.Text = "确定(&O)";
            m_cmdOK.Location = new Point(176, 384);
            m_cmdOK.Size = new Size(75, 26);
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            m_cmdCancel.Text = "取消(&C)";
            m_cmdCancel.Location = new Point(257, 384);
            m_cmdCancel.Size = new Size(75, 26);
            m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { lblFilter, m_txtFilter, m_lstAppUnit, m_cmdOK, m_cmdCancel });
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;
            this.ClientSize = new Size(340, 418);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择检验项目";
            this.Load += new EventHandler(frmAppCheckContent_Load);
            this.ResumeLayout(false);
        }

        private void frmAppCheckContent_Load(object sender, EventArgs e)
        {
            if (m_dtbAppUnit == null)
            {
                m_dtbAppUnit = m_objController.m_mthGetAllAppUnit();
                m_mthFill("");
            }
        }

        private void m_mthFill(string p_strFilter)
        {
            List<clsLIS_AppApplyUnit> lstChecked = new List<clsLIS_AppApplyUnit>();
            foreach (clsLIS_AppApplyUnit objItem in m_lstAppUnit.CheckedItems)
            {
                lstChecked.Add(objItem);
            }
            m_lstAppUnit.BeginUpdate();
            m_lstAppUnit.Items.Clear();
            if (m_dtbAppUnit != null)
            {
                foreach (DataRow dr in m_dtbAppUnit.Rows)
                {
                    string strName = dr["apply_unit_name_vchr"].ToString().Trim();
                    string strPy = m_dtbAppUnit.Columns.Contains("py_code_chr") ? dr["py_code_chr"].ToString().Trim() : "";
                    if (p_strFilter.Length > 0 && strName.IndexOf(p_strFilter, StringComparison.OrdinalIgnoreCase) < 0
                        && strPy.IndexOf(p_strFilter, StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        continue;
                    }
                    clsLIS_AppApplyUnit objUnit = lstChecked.Find(o => o.m_StrApplyUnitID == dr["apply_unit_id_chr"].ToString().Trim());
                    if (objUnit == null)
                    {
                        objUnit = new clsLIS_AppApplyUnit();
                        objUnit.m_StrApplyUnitID = dr["apply_unit_id_chr"].ToString().Trim();
                        objUnit.m_StrApplyUnitName = strName;
                    }
                    m_lstAppUnit.Items.Add(objUnit, lstChecked.Contains(objUnit));
                }
            }
            m_lstAppUnit.EndUpdate();
        }

        private void m_txtFilter_TextChanged(object sender, EventArgs e)
        {
            m_mthFill(m_txtFilter.Text.Trim());
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            m_objController.m_objAppApplyUnits.Clear();
            foreach (clsLIS_AppApplyUnit objItem in m_lstAppUnit.CheckedItems)
            {
                m_objController.m_objAppApplyUnits.Add(objItem);
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 清除所有勾选
        /// </summary>
        public void m_mthClearChecked()
        {
            m_txtFilter.Text = "";
            for (int i = 0; i < m_lstAppUnit.Items.Count; i++)
            {
                m_lstAppUnit.SetItemChecked(i, false);
            }
            m_objController.m_objAppApplyUnits.Clear();
        }
    }
}
