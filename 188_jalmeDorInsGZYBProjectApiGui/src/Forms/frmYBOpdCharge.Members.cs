// frmYBOpdCharge 的控件与成员: 按控制器所用写出.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmYBOpdCharge
    {
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtCBD = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
        internal System.Collections.ArrayList m_objChargeItemArr;
        internal string m_strRoundingCode;
        internal DataGridView dgvChargeItem = new DataGridView();
        internal UserSettlementData UserData = new UserSettlementData();
        internal ucDiseinfo ucDiseinfo1 = new ucDiseinfo();
        internal TextBox txtIDCardNo = new TextBox();
        internal Label lblName = new Label();
        internal CardInfo cardInfo;
        internal ucYBSelectItem cboMedType = new ucYBSelectItem();
        internal RadioButton rdoAgent = new RadioButton();
        internal Label lblJYDJH = new Label();
        internal ComboBox cboBirctrl_type = new ComboBox();
        internal TextBox txtBirctrl_matn_date = new TextBox();
        internal RadioButton rdoThridYes = new RadioButton();
        internal TextBox txtExpi_gestation_nub_of_m = new TextBox();
        internal Label lblSex = new Label();
        internal Label lblBirthday = new Label();
        internal Label lblIndiId = new Label();
        internal Label lblPersIdentity = new Label();
        internal ucYBSelectItem cboBZLB = new ucYBSelectItem();
        internal Label lblCardNo = new Label();
        internal ComboBox cmbCertType = new ComboBox();
        internal ucYBSelectItem cboPsn_setlway = new ucYBSelectItem();
        internal ucYBSelectItem cboAcct_used_flag = new ucYBSelectItem();
        internal Button btnCancelCharge = new Button();
        internal decimal m_decYBVal;
        internal Button btnTest = new Button();
        internal Button btnUnRegister = new Button();
        internal DataTable m_dtbCharegeInfo;
        internal ComboBox cboMatn_type = new ComboBox();

        private void m_mthAddControls()
        {
            FlowLayoutPanel flpTop = new FlowLayoutPanel();
            flpTop.Dock = DockStyle.Top;
            flpTop.AutoSize = true;
            this.m_txtCBD.Name = "m_txtCBD";
            this.dgvChargeItem.Name = "dgvChargeItem";
            this.ucDiseinfo1.Name = "ucDiseinfo1";
            this.txtIDCardNo.Name = "txtIDCardNo";
            this.lblName.Name = "lblName";
            this.lblName.Text = "lblName";
            this.lblName.AutoSize = true;
            this.cboMedType.Name = "cboMedType";
            this.rdoAgent.Name = "rdoAgent";
            this.rdoAgent.Text = "rdoAgent";
            this.rdoAgent.AutoSize = true;
            this.lblJYDJH.Name = "lblJYDJH";
            this.lblJYDJH.Text = "lblJYDJH";
            this.lblJYDJH.AutoSize = true;
            this.cboBirctrl_type.Name = "cboBirctrl_type";
            this.txtBirctrl_matn_date.Name = "txtBirctrl_matn_date";
            this.rdoThridYes.Name = "rdoThridYes";
            this.rdoThridYes.Text = "rdoThridYes";
            this.rdoThridYes.AutoSize = true;
            this.txtExpi_gestation_nub_of_m.Name = "txtExpi_gestation_nub_of_m";
            this.lblSex.Name = "lblSex";
            this.lblSex.Text = "lblSex";
            this.lblSex.AutoSize = true;
            this.lblBirthday.Name = "lblBirthday";
            this.lblBirthday.Text = "lblBirthday";
            this.lblBirthday.AutoSize = true;
            this.lblIndiId.Name = "lblIndiId";
            this.lblIndiId.Text = "lblIndiId";
            this.lblIndiId.AutoSize = true;
            this.lblPersIdentity.Name = "lblPersIdentity";
            this.lblPersIdentity.Text = "lblPersIdentity";
            this.lblPersIdentity.AutoSize = true;
            this.cboBZLB.Name = "cboBZLB";
            this.lblCardNo.Name = "lblCardNo";
            this.lblCardNo.Text = "lblCardNo";
            this.lblCardNo.AutoSize = true;
            this.cmbCertType.Name = "cmbCertType";
            this.cboPsn_setlway.Name = "cboPsn_setlway";
            this.cboAcct_used_flag.Name = "cboAcct_used_flag";
            this.btnCancelCharge.Name = "btnCancelCharge";
            this.btnCancelCharge.Text = "btnCancelCharge";
            this.btnCancelCharge.AutoSize = true;
            this.btnTest.Name = "btnTest";
            this.btnTest.Text = "btnTest";
            this.btnTest.AutoSize = true;
            this.btnUnRegister.Name = "btnUnRegister";
            this.btnUnRegister.Text = "btnUnRegister";
            this.btnUnRegister.AutoSize = true;
            this.cboMatn_type.Name = "cboMatn_type";
            this.dgvChargeItem.Dock = DockStyle.Fill;
            this.Controls.Add(this.dgvChargeItem);
            flpTop.Controls.Add(this.m_txtCBD);
            flpTop.Controls.Add(this.ucDiseinfo1);
            flpTop.Controls.Add(this.txtIDCardNo);
            flpTop.Controls.Add(this.lblName);
            flpTop.Controls.Add(this.cboMedType);
            flpTop.Controls.Add(this.rdoAgent);
            flpTop.Controls.Add(this.lblJYDJH);
            flpTop.Controls.Add(this.cboBirctrl_type);
            flpTop.Controls.Add(this.txtBirctrl_matn_date);
            flpTop.Controls.Add(this.rdoThridYes);
            flpTop.Controls.Add(this.txtExpi_gestation_nub_of_m);
            flpTop.Controls.Add(this.lblSex);
            flpTop.Controls.Add(this.lblBirthday);
            flpTop.Controls.Add(this.lblIndiId);
            flpTop.Controls.Add(this.lblPersIdentity);
            flpTop.Controls.Add(this.cboBZLB);
            flpTop.Controls.Add(this.lblCardNo);
            flpTop.Controls.Add(this.cmbCertType);
            flpTop.Controls.Add(this.cboPsn_setlway);
            flpTop.Controls.Add(this.cboAcct_used_flag);
            flpTop.Controls.Add(this.btnCancelCharge);
            flpTop.Controls.Add(this.btnTest);
            flpTop.Controls.Add(this.btnUnRegister);
            flpTop.Controls.Add(this.cboMatn_type);
            this.Controls.Add(flpTop);
        }
    }
}
