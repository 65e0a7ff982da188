using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Patient.Gui
{
    /// <summary>
    /// 入院登记(frmRegister)的控制器: 装入身份、科室(0000002)与病区(0000003), 检查必填项, 保存新病人的入院登记
    /// </summary>
    public class clsCtl_Register : clsController_Base
    {
        private frmRegister m_objViewer;
        private readonly clsDcl_Register m_objDomain = new clsDcl_Register();

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmRegister)frmMDI_Child_Base_in;
        }

        internal void m_mthInit()
        {
            DataTable dtb;
            if (m_objDomain.m_lngGetPayType(out dtb) > 0) s_mthBind(m_objViewer.m_cboPayType, dtb, "paytypeid_chr", "paytypename_vchr");
            clsDcl_Charge objDept = new clsDcl_Charge();
            if (objDept.m_lngGetDeptArea(out dtb, 1) > 0) s_mthBind(m_objViewer.m_cboDept, dtb, "deptid_chr", "deptname_vchr");
            if (objDept.m_lngGetDeptArea(out dtb, 2) > 0) s_mthBind(m_objViewer.m_cboArea, dtb, "deptid_chr", "deptname_vchr");
        }

        private static void s_mthBind(System.Windows.Forms.ComboBox p_cbo, DataTable p_dtb, string p_strValue, string p_strText)
        {
            p_cbo.DisplayMember = p_strText;
            p_cbo.ValueMember = p_strValue;
            p_cbo.DataSource = p_dtb;
        }

        /// <summary>
        /// 姓名、身份、入院科室、病区为必填; 保存后显示住院号
        /// </summary>
        internal void m_mthSave()
        {
            string strCheck = m_strCheck();
            if (strCheck != "")
            {
                System.Windows.Forms.MessageBox.Show(strCheck);
                return;
            }
            string strInPatientID, strRegisterID;
            long lngRes = m_objDomain.m_lngRegister(
                new clsPatient_VO { m_strLASTNAME_VCHR = m_objViewer.m_txtName.Text.Trim(), m_strSEX_CHR = m_objViewer.m_cboSex.Text, m_strBIRTH_DAT = m_objViewer.m_dtpBirth.Value.ToString("yyyy-MM-dd") },
                new clsT_Opr_Bih_Register_VO { m_strDEPTID_CHR = m_objViewer.m_cboDept.SelectedValue.ToString(), m_strAREAID_CHR = m_objViewer.m_cboArea.SelectedValue.ToString(),
                    m_strINPATIENT_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), m_strOPERATORID_CHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR,
                    m_strPAYTYPEID_CHR = m_objViewer.m_cboPayType.SelectedValue.ToString(), m_intSTATUS_INT = 1, m_strMZDIAGNOSE_VCHR = m_objViewer.m_txtDiagnose.Text.Trim() },
                out strInPatientID, out strRegisterID);
            if (lngRes > 0)
            {
                m_objViewer.m_lblResult.Text = "住院号: " + strInPatientID + "  " + m_objViewer.m_txtName.Text.Trim() + "  " + m_objViewer.m_cboDept.Text + " / " + m_objViewer.m_cboArea.Text + " (待床)";
                m_objViewer.m_btnSave.Enabled = false;
                System.Windows.Forms.MessageBox.Show("入院登记成功，住院号：" + strInPatientID);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("入院登记失败！");
            }
        }

        internal string m_strCheck()
        {
            if (m_objViewer.m_txtName.Text.Trim() == "") return "姓名不能为空！";
            if (m_objViewer.m_cboPayType.SelectedValue == null) return "请选择病人身份！";
            if (m_objViewer.m_cboDept.SelectedValue == null) return "请选择入院科室！";
            if (m_objViewer.m_cboArea.SelectedValue == null) return "请选择病区！";
            return "";
        }

        internal void m_mthClear()
        {
            m_objViewer.m_txtName.Text = "";
            m_objViewer.m_txtDiagnose.Text = "";
            m_objViewer.m_lblResult.Text = "";
            m_objViewer.m_btnSave.Enabled = true;
        }
    }
}
