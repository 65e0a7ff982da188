using System;
using System.Windows.Forms;
using jalmeDor.Base.Control;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// 医保入院登记窗体(由医保住院结算窗体打开): 读取身份信息, 入院登记/修改/撤销
    /// </summary>
    public class frmYBIpdRegister_SYDYB : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
    {
        internal UCTextBoxEx txtZYH;
        internal UCTextBoxEx txtName;
        internal UCTextBoxEx txtIDCard;
        internal UCTextBoxEx txtInpatDat;
        internal UCTextBoxEx txtJYDJH;
        internal ctlTextBoxItemSelected ucCbdSelect;
        internal ctlTextBoxItemSelected ucRyDeptSelect;
        internal UCComboBoxEx cboZYYY;
        internal UCComboBoxEx cboBZLX;
        internal UCTextBoxEx txtICD;
        internal UCTextBoxEx txtRYZD;
        internal UCButtonEx btnReg;
        internal UCButtonEx btnModifyReg;
        internal UCButtonEx btnCancelReg;
        internal WebBrowser webChargeInfo;

        /// <summary>病人 Ins 实体</summary>
        internal ValueObject.clsInsPatient_VO m_objInsPatientVO { get; set; }
        /// <summary>InsOutCharge 实体</summary>
        internal ValueObject.clsInsOutCharge_VO m_objInsOutChargeVO { get; set; }
        /// <summary>医疗类别</summary>
        internal string aka130 = string.Empty;
        /// <summary>入院登记交易流水号(撤销时作 otransid)</summary>
        internal string otransid = string.Empty;

        public frmYBIpdRegister_SYDYB()
        {
            this.Text = "医保入院登记";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(900, 600);
            webChargeInfo = new WebBrowser { Dock = DockStyle.Fill };
            this.Controls.Add(webChargeInfo);
            FlowLayoutPanel top = clsFormLayout.m_objBar(this, DockStyle.Top, 110);
            txtZYH = clsFormLayout.m_objAdd(top, "住院号", new UCTextBoxEx { ReadOnly = true }, 100);
            txtName = clsFormLayout.m_objAdd(top, "姓名", new UCTextBoxEx { ReadOnly = true }, 80);
            txtIDCard = clsFormLayout.m_objAdd(top, "身份证号", new UCTextBoxEx(), 150);
            txtInpatDat = clsFormLayout.m_objAdd(top, "入院日期", new UCTextBoxEx { ReadOnly = true }, 90);
            txtJYDJH = clsFormLayout.m_objAdd(top, "就医登记号", new UCTextBoxEx { ReadOnly = true }, 120);
            ucCbdSelect = clsFormLayout.m_objAdd(top, "参保地", new ctlTextBoxItemSelected(), 120);
            ucRyDeptSelect = clsFormLayout.m_objAdd(top, "入院科室", new ctlTextBoxItemSelected(), 120);
            cboZYYY = clsFormLayout.m_objAdd(top, "住院原因", new UCComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList }, 110);
            cboBZLX = clsFormLayout.m_objAdd(top, "补助类型", new UCComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList }, 110);
            txtICD = clsFormLayout.m_objAdd(top, "ICD", new UCTextBoxEx { ReadOnly = true }, 80);
            txtRYZD = clsFormLayout.m_objAdd(top, "入院诊断", new UCTextBoxEx(), 160);
            clsFormLayout.m_objButton(top, "选择诊断", (s, e) => Ctl.m_mthSelectICD());
            FlowLayoutPanel bar = clsFormLayout.m_objBar(this, DockStyle.Bottom, 38);
            clsFormLayout.m_objButton(bar, "读身份信息", (s, e) => Ctl.m_mthCBRInfo());
            btnReg = clsFormLayout.m_objButton(bar, "入院登记", (s, e) => Ctl.m_mthYBReg());
            btnModifyReg = clsFormLayout.m_objButton(bar, "修改登记", (s, e) => Ctl.m_mthModifyYBReg());
            btnCancelReg = clsFormLayout.m_objButton(bar, "撤销登记", (s, e) => Ctl.m_mhtCancelYBReg());
            clsFormLayout.m_objButton(bar, "关闭", (s, e) => this.Close());
            this.Load += (s, e) => Ctl.m_mthInit();
            this.Shown += (s, e) => Ctl.m_mthLoadInfo();
        }

        private clsCtl_SYDYBIpdRegister Ctl
        {
            get { return (clsCtl_SYDYBIpdRegister)this.objController; }
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_SYDYBIpdRegister();
            this.objController.Set_GUI_ApperanceEx(this);
        }
    }
}
