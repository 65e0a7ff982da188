using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Opr.US.Gui
{
    /// <summary>
    /// 医师常用设置 (frmRisWorkStationDefault) 的控制器: the doctors with their workstation defaults (t_ris_workstationdefault:
    /// default department, check parts, patient sex, capture mode), read through clsDomain_BultrasoundWorkStation; the left
    /// grid lists all, the right one the search result (columns with "_s"); a row fills the edit fields, 修改/新增 saves them.
    /// </summary>
    public class clsCtl_RisWorkStationDefault : clsController_Base
    {
        private frmRisWorkStationDefault m_objViewer;
        private clsDomain_BultrasoundWorkStation m_objDomain;
        /// <summary>选中的员工 (empid/empno/empname) of the row last filled</summary>
        private string m_strEmpID = string.Empty;
        private string m_strEmpNO = string.Empty;
        private string m_strEmpName = string.Empty;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmRisWorkStationDefault)frmMDI_Child_Base_in;
            m_objDomain = new clsDomain_BultrasoundWorkStation();
        }

        /// <summary>性别 / 采集模式 下拉框</summary>
        public void m_mthInitComboBoxs()
        {
            m_objViewer.m_cboSex.Items.Clear();
            m_objViewer.m_cboSex.Items.AddRange(new object[] { "女", "男" });
            m_objViewer.m_cboCaptureModel.Items.Clear();
            DataTable dtbCard = null;
            m_objDomain.m_lngGetVideoCardData(out dtbCard);
            if (dtbCard != null && dtbCard.Rows.Count > 0)
            {
                foreach (DataRow dr in dtbCard.Rows) m_objViewer.m_cboCaptureModel.Items.Add(dr[dtbCard.Columns.Count > 1 ? 1 : 0].ToString());
            }
        }

        /// <summary>全部医师的常用设置 (left grid)</summary>
        public void m_mthInitDefaultEmpList()
        {
            DataTable dtbEmp = null;
            m_objDomain.m_lngGetDefaultEmpData(string.Empty, out dtbEmp);
            m_objViewer.m_dgvData.AutoGenerateColumns = false;
            m_objViewer.m_dgvData.DataSource = dtbEmp;
        }

        /// <summary>按工号/姓名查询 (right grid)</summary>
        public void m_mthGetData()
        {
            string strCriteria = m_objViewer.m_txtSelect.Text.Trim();
            DataTable dtbEmp = null;
            m_objDomain.m_lngGetDefaultEmpData(strCriteria, out dtbEmp);
            m_objViewer.m_dgvSelect.AutoGenerateColumns = false;
            m_objViewer.m_dgvSelect.DataSource = dtbEmp;
        }

        /// <summary>科室选择框</summary>
        public void m_mthInitDept()
        {
            DataTable dtbDept = null;
            m_objDomain.m_lngGetDeptData(out dtbDept);
            if (dtbDept == null) return;
            ctlTextBoxItemSelected ctlDept = m_objViewer.m_txtDept;
            ctlDept.Columns.Clear();
            ctlDept.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "部门ID", 0),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "部门名称", 80),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "部门编码", 80)
            });
            ctlDept.DisplayMember = "deptname_vchr";
            ctlDept.DataSource = dtbDept;
        }

        /// <summary>检查部位选择框 (hidden until asked for)</summary>
        public void m_mthInitCheckPart()
        {
            m_objViewer.clsUclCheckPart.Visible = false;
        }

        /// <summary>检查部位列表 for the typed text (超声、腔内超声)</summary>
        public void m_mthGetCheckPartsList()
        {
            DataTable dtbPart = null;
            m_objDomain.m_lngGetCheckPartListByLike(string.Empty, "3, 4", out dtbPart);
            if (dtbPart == null) return;
            List<string> lstDefault = (m_objViewer.CheckPart ?? string.Empty).Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            foreach (DataRow dr in dtbPart.Rows)
            {
                if (lstDefault.Contains(dr["partid"].ToString())) dr["default_int"] = 1;
            }
            m_objViewer.clsUclCheckPart.FilterColumn = string.Empty;
            m_objViewer.clsUclCheckPart.DataSource = dtbPart;
            m_objViewer.clsUclCheckPart.Visible = true;
            m_objViewer.clsUclCheckPart.BringToFront();
            m_objViewer.clsUclCheckPart.m_mthFocus(m_objViewer.m_txtCheckPart.Text);
        }

        /// <summary>The chosen row fills the edit fields (p_strSuffix: "_s" for the search grid's columns).</summary>
        public void m_mthFillData(DataGridView p_dgv, string p_strSuffix)
        {
            if (p_dgv == null || p_dgv.SelectedRows.Count == 0) return;
            DataGridViewRow row = p_dgv.SelectedRows[0];
            Func<string, string> fnValue = delegate (string p_strCol)
            {
                DataGridViewColumn col = p_dgv.Columns[p_strCol + p_strSuffix];
                return col == null ? string.Empty : Convert.ToString(row.Cells[col.Index].Value);
            };
            m_strEmpID = fnValue("empid");
            m_strEmpNO = fnValue("empno");
            m_strEmpName = fnValue("empname");
            m_objViewer.m_txtEmpNO.Text = m_strEmpNO;
            m_objViewer.m_txtDocName.Text = m_strEmpName;
            m_objViewer.m_txtDept.Text = fnValue("deptname");
            m_objViewer.m_txtDept.Tag = fnValue("deptid");
            m_objViewer.CheckPart = fnValue("defaultpart");
            m_objViewer.m_txtCheckPart.Text = m_objViewer.CheckPart;
            int intSex;
            m_objViewer.m_cboSex.SelectedIndex = int.TryParse(fnValue("defaultsex"), out intSex) && intSex >= 0 && intSex < m_objViewer.m_cboSex.Items.Count ? intSex : -1;
            int intCard;
            m_objViewer.m_cboCaptureModel.SelectedIndex = int.TryParse(fnValue("videocardindex"), out intCard) && intCard >= 0 && intCard < m_objViewer.m_cboCaptureModel.Items.Count ? intCard : -1;
            // A doctor with a saved row is edited, one without is added.
            m_objViewer.IsEdit = !string.IsNullOrEmpty(fnValue("modifydate"));
        }

        /// <summary>新增/修改 the chosen doctor's defaults.</summary>
        public void m_mthEditData()
        {
            if (string.IsNullOrEmpty(m_strEmpID))
            {
                MessageBox.Show("请先选择医师", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            clsRis_DefaultItemVO objVO = new clsRis_DefaultItemVO();
            objVO.m_strEmpID = m_strEmpID;
            objVO.m_strEmpNO = m_strEmpNO;
            objVO.m_strEmpName = m_strEmpName;
            objVO.m_strDeptID = m_objViewer.m_txtDept.SelectedValue as string ?? Convert.ToString(m_objViewer.m_txtDept.Tag);
            objVO.m_strDeptName = m_objViewer.m_txtDept.Text.Trim();
            objVO.m_strCheckPartID = m_objViewer.CheckPart;
            objVO.m_intDefaultPatSex = Math.Max(0, m_objViewer.m_cboSex.SelectedIndex);
            objVO.m_intDefaultVideoCardIndex = Math.Max(0, m_objViewer.m_cboCaptureModel.SelectedIndex);
            objVO.m_strDefaultVideoCardName = m_objViewer.m_cboCaptureModel.Text;
            long lngRes = m_objViewer.IsEdit ? m_objDomain.m_lngEditRisDefaultConfig(objVO) : m_objDomain.m_lngAddRisDefaultConfig(objVO);
            MessageBox.Show(lngRes > 0 ? "保存成功" : "保存失败", "系统提示", MessageBoxButtons.OK, lngRes > 0 ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
            if (lngRes > 0) m_objViewer.IsEdit = true;
        }

        /// <summary>清空编辑区</summary>
        public void m_mthCleanData()
        {
            m_strEmpID = m_strEmpNO = m_strEmpName = string.Empty;
            m_objViewer.m_txtEmpNO.Clear();
            m_objViewer.m_txtDocName.Clear();
            m_objViewer.m_txtDept.Text = string.Empty;
            m_objViewer.m_txtCheckPart.Clear();
            m_objViewer.CheckPart = string.Empty;
            m_objViewer.m_cboSex.SelectedIndex = -1;
            m_objViewer.m_cboCaptureModel.SelectedIndex = -1;
            m_objViewer.IsEdit = false;
        }
    }

    /// <summary>
    /// 报告辅助输入: pops a pick list (clsAssisInputList) at p_potLocation over the sender's form for the text typed in
    /// the sender: type 5, doctors (工号/姓名); other types, departments.
    /// </summary>
    public class clsCtlPathologyAssistentInput
    {
        private readonly System.Windows.Forms.Control m_ctlSender;
        private readonly System.Drawing.Point m_potLocation;

        public clsCtlPathologyAssistentInput(System.Windows.Forms.Control p_ctlSender, System.Drawing.Point p_potLocation)
        {
            m_ctlSender = p_ctlSender;
            m_potLocation = p_potLocation;
        }

        public void m_mthSetDetail(int p_intType)
        {
            if (m_ctlSender == null) return;
            try
            {
                string strLike = m_ctlSender.Text.Trim();
                string[,] arrValue = null;
                clsDomain_BultrasoundWorkStation objDomain = new clsDomain_BultrasoundWorkStation();
                if (p_intType == 5)
                {
                    objDomain.m_lngGetEmployeeNameByLike(strLike, out arrValue);
                }
                else
                {
                    objDomain.m_lngGetDeptAreaByLike(strLike, out arrValue, string.Empty);
                }
                if (arrValue != null && arrValue.Length > 0)
                {
                    new clsAssisInputList(m_ctlSender, arrValue, 1, m_potLocation);
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
        }
    }
}
