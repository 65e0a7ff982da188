// frmYBIpdManage 的控件与成员: 按控制器所用写出.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmYBIpdManage
    {
        internal UserSettlementData UserData = new UserSettlementData();
        internal ucYBSelectItem ucSelectYLLB = new ucYBSelectItem();
        internal ucYBSelectItem ucSelectXZLB = new ucYBSelectItem();
        internal TextBox txtSerialNo = new TextBox();
        internal TextBox txtDisease = new TextBox();
        internal TextBox txtIndi_id = new TextBox();
        internal TextBox txtReg_date = new TextBox();
        internal Label labFinish_flag = new Label();
        internal TextBox txtIDCardNo = new TextBox();
        internal ucYBPatientInfo ucPatientInfo = new ucYBPatientInfo();
        internal Button btnGetRegisteInfo = new Button();
        internal RadioButton rdoAll = new RadioButton();
        internal RadioButton rdoNoSend = new RadioButton();
        internal RadioButton rdoSend = new RadioButton();
        internal DataGridView m_gdvChargeDetail = new DataGridView();
        internal Label lblTotalMny = new Label();
        internal Label lblSelectMny = new Label();
        internal List<jalmeDor.Ins.ValueObject.clsGTYB_VO> m_objGTYBVoArr;

        private void m_mthAddControls()
        {
            FlowLayoutPanel flpTop = new FlowLayoutPanel();
            flpTop.Dock = DockStyle.Top;
            flpTop.AutoSize = true;
            this.ucSelectYLLB.Name = "ucSelectYLLB";
            this.ucSelectXZLB.Name = "ucSelectXZLB";
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtDisease.Name = "txtDisease";
            this.txtIndi_id.Name = "txtIndi_id";
            this.txtReg_date.Name = "txtReg_date";
            this.labFinish_flag.Name = "labFinish_flag";
            this.labFinish_flag.Text = "labFinish_flag";
            this.labFinish_flag.AutoSize = true;
            this.txtIDCardNo.Name = "txtIDCardNo";
            this.ucPatientInfo.Name = "ucPatientInfo";
            this.btnGetRegisteInfo.Name = "btnGetRegisteInfo";
            this.btnGetRegisteInfo.Text = "btnGetRegisteInfo";
            this.btnGetRegisteInfo.AutoSize = true;
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Text = "rdoAll";
            this.rdoAll.AutoSize = true;
            this.rdoNoSend.Name = "rdoNoSend";
            this.rdoNoSend.Text = "rdoNoSend";
            this.rdoNoSend.AutoSize = true;
            this.rdoSend.Name = "rdoSend";
            this.rdoSend.Text = "rdoSend";
            this.rdoSend.AutoSize = true;
            this.m_gdvChargeDetail.Name = "m_gdvChargeDetail";
            this.lblTotalMny.Name = "lblTotalMny";
            this.lblTotalMny.Text = "lblTotalMny";
            this.lblTotalMny.AutoSize = true;
            this.lblSelectMny.Name = "lblSelectMny";
            this.lblSelectMny.Text = "lblSelectMny";
            this.lblSelectMny.AutoSize = true;
            this.m_gdvChargeDetail.Dock = DockStyle.Fill;
            this.Controls.Add(this.m_gdvChargeDetail);
            flpTop.Controls.Add(this.ucSelectYLLB);
            flpTop.Controls.Add(this.ucSelectXZLB);
            flpTop.Controls.Add(this.txtSerialNo);
            flpTop.Controls.Add(this.txtDisease);
            flpTop.Controls.Add(this.txtIndi_id);
            flpTop.Controls.Add(this.txtReg_date);
            flpTop.Controls.Add(this.labFinish_flag);
            flpTop.Controls.Add(this.txtIDCardNo);
            flpTop.Controls.Add(this.ucPatientInfo);
            flpTop.Controls.Add(this.btnGetRegisteInfo);
            flpTop.Controls.Add(this.rdoAll);
            flpTop.Controls.Add(this.rdoNoSend);
            flpTop.Controls.Add(this.rdoSend);
            flpTop.Controls.Add(this.lblTotalMny);
            flpTop.Controls.Add(this.lblSelectMny);
            this.Controls.Add(flpTop);
        }
    }
}
