/*
 * Drives an insurer transfer-registration form. m_mthInit fills the form from an ICD-10 lookup and
 * the viewer's patient data. m_mthChangeReg copies the edited fields into the viewer's GALRIRAVo
 * and submits them, and m_mthTurnOutReg cancels a registration by strJYDJH. Every call works
 * through m_objViewer, so Set_GUI_ApperanceEx must run first, and the local record is written only
 * after the remote call returns a positive result.
 */
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using System.Data;
using jalmeDor.Base.Control;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    /// <summary>
    /// Controller for the transfer registration screen. It reads the form's fields into the
    /// viewer's GALRIRAVo and records the insurer's result locally.
    /// </summary>
    public class clsCtl_YBChangeRegister : clsController_Base
    {
        private frmYBChangeRegister m_objViewer;
        public clsDcl_YB objDomain = new clsDcl_YB();
        public clsCtl_YBChangeRegister()
        {
        }
        public override void Set_GUI_ApperanceEx(jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            // Every other method reads and writes the form through this cast reference, so a form
            // of any other type throws here instead of failing later.
            this.m_objViewer = ((frmYBChangeRegister)frmMDI_Child_Base_in);
        }
        public void m_mthInit()
        {
            DataTable tb = new DataTable();
            objDomain.m_lngGetICD10Data(out tb);
            // The diagnosis picker is configured only when the lookup returns rows. With an empty
            // table it keeps no columns or data source, and the diagnosis is then whatever text is
            // typed.
            if (tb.Rows.Count > 0)
            {
                this.m_objViewer.txtDiagnsis.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
				new ctlTextBoxItemSelected.TextBoxFilterColumn("icdcode_chr", "代码", 60),
				new ctlTextBoxItemSelected.TextBoxFilterColumn("icdname_vchr", "ICD名称", 150)});
                this.m_objViewer.txtDiagnsis.ValueMember = "icdcode_chr";
                this.m_objViewer.txtDiagnsis.DisplayMember = "icdname_vchr";
                this.m_objViewer.txtDiagnsis.DataSource = tb;
                this.m_objViewer.txtDiagnsis.IsEnterShow = true;
            }
            // These are default choices. Since m_mthChangeReg adds one to each index, leaving
            // cmbQK at index 2 submits RYQK "3".
            this.m_objViewer.cmbCYZG.SelectedIndex = 0;
            this.m_objViewer.cmbQK.SelectedIndex = 2;
            this.m_objViewer.txtName.Text = this.m_objViewer.PatientVO.Name;
            this.m_objViewer.txtZYH.Text = this.m_objViewer.strCBH;
            this.m_objViewer.txtSFZH.Text = this.m_objViewer.PatientVO.IdCard;
        }
        public void m_mthChangeReg()
        {
            this.m_objViewer.GALRIRAVo.GMSFHM = this.m_objViewer.txtSFZH.Text;
            this.m_objViewer.GALRIRAVo.CYZD = this.m_objViewer.txtDiagnsis.Text;
            this.m_objViewer.GALRIRAVo.GRCBH = this.m_objViewer.txtZYH.Text;
            this.m_objViewer.GALRIRAVo.CYZDGJDM = this.m_objViewer.txtRYZDGJDM.Text;
            // Combo indices are sent as 1-based codes: index 0 becomes "1" and index 2 becomes
            // "3".
            this.m_objViewer.GALRIRAVo.CYQK = (this.m_objViewer.cmbCYZG.SelectedIndex + 1).ToString();
            this.m_objViewer.GALRIRAVo.RYQK = (this.m_objViewer.cmbQK.SelectedIndex + 1).ToString();
            this.m_objViewer.GALRIRAVo.ZWYY = this.m_objViewer.txtZWYY.Text;
            string strZYSPH = string.Empty;
            // The local update follows only a positive return, so a failed submission leaves the
            // stored registration untouched.
            if (clsYBPublic.m_lngFun2040(this.m_objViewer.GALRIRAVo, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, out strZYSPH) > 0L)
            {
                System.Windows.Forms.MessageBox.Show("医保转院登记成功 ", "系统提示");
                this.objDomain.m_lngUpdateYBZYOutRegInfo(this.m_objViewer.strRegisterId, this.m_objViewer.strJYDJH, this.m_objViewer.GALRIRAVo);
            }
        }
        public void m_mthTurnOutReg()
        {
            if (clsYBPublic.m_lngFun2010(this.m_objViewer.strJYDJH) > 0L)
            {
                System.Windows.Forms.MessageBox.Show("医保出院登记撤销成功 ", "系统提示");
                // On success the local registration status for this register ID and JYDJH pair is
                // set to "0".
                this.objDomain.m_lngUpdateYBZYRegStatus(this.m_objViewer.strRegisterId, this.m_objViewer.strJYDJH, "0");
            }
        }
    }
}
