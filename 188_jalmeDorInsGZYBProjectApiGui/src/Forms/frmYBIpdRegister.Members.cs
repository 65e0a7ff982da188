// frmYBIpdRegister 的控件与成员: 按控制器所用写出.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmYBIpdRegister
    {
        internal UserSettlementData UserData = new UserSettlementData();
        internal DateTimePicker txtInpatientDat = new DateTimePicker();
        internal TextBox txtName = new TextBox();
        internal jalmeDor.Ipd.ValueObject.clsBihPatient_VO BihPatient_VO;
        internal ucYBSelectItem ucSelectYLLB = new ucYBSelectItem();
        internal RadioButton rdoclnc_flagYes = new RadioButton();
        internal RadioButton rdoer_flagYes = new RadioButton();
        internal RadioButton rdoRepeatInRegYes = new RadioButton();
        internal RadioButton rdottp_respYes = new RadioButton();
        internal TextBox txtJYDJH = new TextBox();
        internal Button btnYBRegister = new Button();
        internal ucYBSelectItem ucSelectBZLB = new ucYBSelectItem();
        internal TextBox txtICDTips = new TextBox();
        internal TextBox txtSex = new TextBox();
        internal TextBox txtIDCardNo = new TextBox();
        internal TextBox txtInPatientID = new TextBox();
        internal TextBox txtInDept = new TextBox();
        internal TextBox txtInArea = new TextBox();
        internal TextBox txtBedNo = new TextBox();
        internal RadioButton rdoAgent = new RadioButton();
        internal ComboBox cmbCertType = new ComboBox();
        internal ucYBSelectItem ucSelectCBD = new ucYBSelectItem();
        internal ucYBSelectItem ucSelectXZLB = new ucYBSelectItem();

        private void m_mthAddControls()
        {
            FlowLayoutPanel flpTop = new FlowLayoutPanel();
            flpTop.Dock = DockStyle.Top;
            flpTop.AutoSize = true;
            this.txtInpatientDat.Name = "txtInpatientDat";
            this.txtName.Name = "txtName";
            this.ucSelectYLLB.Name = "ucSelectYLLB";
            this.rdoclnc_flagYes.Name = "rdoclnc_flagYes";
            this.rdoclnc_flagYes.Text = "rdoclnc_flagYes";
            this.rdoclnc_flagYes.AutoSize = true;
            this.rdoer_flagYes.Name = "rdoer_flagYes";
            this.rdoer_flagYes.Text = "rdoer_flagYes";
            this.rdoer_flagYes.AutoSize = true;
            this.rdoRepeatInRegYes.Name = "rdoRepeatInRegYes";
            this.rdoRepeatInRegYes.Text = "rdoRepeatInRegYes";
            this.rdoRepeatInRegYes.AutoSize = true;
            this.rdottp_respYes.Name = "rdottp_respYes";
            this.rdottp_respYes.Text = "rdottp_respYes";
            this.rdottp_respYes.AutoSize = true;
            this.txtJYDJH.Name = "txtJYDJH";
            this.btnYBRegister.Name = "btnYBRegister";
            this.btnYBRegister.Text = "btnYBRegister";
            this.btnYBRegister.AutoSize = true;
            this.ucSelectBZLB.Name = "ucSelectBZLB";
            this.txtICDTips.Name = "txtICDTips";
            this.txtSex.Name = "txtSex";
            this.txtIDCardNo.Name = "txtIDCardNo";
            this.txtInPatientID.Name = "txtInPatientID";
            this.txtInDept.Name = "txtInDept";
            this.txtInArea.Name = "txtInArea";
            this.txtBedNo.Name = "txtBedNo";
            this.rdoAgent.Name = "rdoAgent";
            this.rdoAgent.Text = "rdoAgent";
            this.rdoAgent.AutoSize = true;
            this.cmbCertType.Name = "cmbCertType";
            this.ucSelectCBD.Name = "ucSelectCBD";
            this.ucSelectXZLB.Name = "ucSelectXZLB";
            flpTop.Controls.Add(this.txtInpatientDat);
            flpTop.Controls.Add(this.txtName);
            flpTop.Controls.Add(this.ucSelectYLLB);
            flpTop.Controls.Add(this.rdoclnc_flagYes);
            flpTop.Controls.Add(this.rdoer_flagYes);
            flpTop.Controls.Add(this.rdoRepeatInRegYes);
            flpTop.Controls.Add(this.rdottp_respYes);
            flpTop.Controls.Add(this.txtJYDJH);
            flpTop.Controls.Add(this.btnYBRegister);
            flpTop.Controls.Add(this.ucSelectBZLB);
            flpTop.Controls.Add(this.txtICDTips);
            flpTop.Controls.Add(this.txtSex);
            flpTop.Controls.Add(this.txtIDCardNo);
            flpTop.Controls.Add(this.txtInPatientID);
            flpTop.Controls.Add(this.txtInDept);
            flpTop.Controls.Add(this.txtInArea);
            flpTop.Controls.Add(this.txtBedNo);
            flpTop.Controls.Add(this.rdoAgent);
            flpTop.Controls.Add(this.cmbCertType);
            flpTop.Controls.Add(this.ucSelectCBD);
            flpTop.Controls.Add(this.ucSelectXZLB);
            this.Controls.Add(flpTop);
        }
    }
}
