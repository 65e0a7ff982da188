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
            this.ucSelectYLLB.Name = "ucSelectYLLB";
            this.ucSelectXZLB.Name = "ucSelectXZLB";
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtDisease.Name = "txtDisease";
            this.txtIndi_id.Name = "txtIndi_id";
            this.txtReg_date.Name = "txtReg_date";
            this.labFinish_flag.Name = "labFinish_flag";
            this.labFinish_flag.Text = "";
            this.labFinish_flag.AutoSize = true;
            this.labFinish_flag.ForeColor = System.Drawing.Color.Red;
            this.txtIDCardNo.Name = "txtIDCardNo";
            this.ucPatientInfo.Name = "ucPatientInfo";
            this.btnGetRegisteInfo.Name = "btnGetRegisteInfo";
            this.btnGetRegisteInfo.AutoSize = true;
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Text = "全部";
            this.rdoAll.AutoSize = true;
            this.rdoAll.Checked = true;
            this.rdoNoSend.Name = "rdoNoSend";
            this.rdoNoSend.Text = "未上传";
            this.rdoNoSend.AutoSize = true;
            this.rdoSend.Name = "rdoSend";
            this.rdoSend.Text = "已上传";
            this.rdoSend.AutoSize = true;
            this.m_gdvChargeDetail.Name = "m_gdvChargeDetail";
            this.lblTotalMny.Name = "lblTotalMny";
            this.lblTotalMny.Text = "";
            this.lblTotalMny.AutoSize = true;
            this.lblSelectMny.Name = "lblSelectMny";
            this.lblSelectMny.Text = "";
            this.lblSelectMny.AutoSize = true;
            foreach (TextBox txt in new TextBox[] { txtSerialNo, txtDisease, txtIndi_id, txtReg_date, txtIDCardNo })
            {
                txt.ReadOnly = true;
                txt.Width = 120;
            }
            txtDisease.Width = 160;
            this.m_gdvChargeDetail.Dock = DockStyle.Fill;
            this.m_gdvChargeDetail.AllowUserToAddRows = false;
            this.m_gdvChargeDetail.RowHeadersWidth = 24;
            this.Controls.Add(this.m_gdvChargeDetail);

            // 病人 (177's patient bar), then the insurance registration: 医疗类别, 险种, 就医登记号, 病种, 个人编号, 登记日期, 身份证号, 状态
            this.ucPatientInfo.Dock = DockStyle.Top;
            FlowLayoutPanel flpReg = new FlowLayoutPanel() { Dock = DockStyle.Top, Height = 34, WrapContents = false, Padding = new Padding(2, 4, 2, 0) };
            flpReg.Controls.Add(m_objLabel("医疗类别:"));
            flpReg.Controls.Add(this.ucSelectYLLB);
            flpReg.Controls.Add(m_objLabel("险种:"));
            flpReg.Controls.Add(this.ucSelectXZLB);
            flpReg.Controls.Add(m_objLabel("就医登记号:"));
            flpReg.Controls.Add(this.txtSerialNo);
            flpReg.Controls.Add(m_objLabel("病种:"));
            flpReg.Controls.Add(this.txtDisease);
            FlowLayoutPanel flpReg2 = new FlowLayoutPanel() { Dock = DockStyle.Top, Height = 34, WrapContents = false, Padding = new Padding(2, 4, 2, 0) };
            flpReg2.Controls.Add(m_objLabel("个人编号:"));
            flpReg2.Controls.Add(this.txtIndi_id);
            flpReg2.Controls.Add(m_objLabel("登记日期:"));
            flpReg2.Controls.Add(this.txtReg_date);
            flpReg2.Controls.Add(m_objLabel("身份证号:"));
            flpReg2.Controls.Add(this.txtIDCardNo);
            flpReg2.Controls.Add(this.btnGetRegisteInfo);
            flpReg2.Controls.Add(this.labFinish_flag);
            // 费用: 全部/未上传/已上传, 总金额, 选中金额
            FlowLayoutPanel flpFee = new FlowLayoutPanel() { Dock = DockStyle.Top, Height = 30, WrapContents = false, Padding = new Padding(2, 4, 2, 0) };
            flpFee.Controls.Add(m_objLabel("费用明细:"));
            flpFee.Controls.Add(this.rdoAll);
            flpFee.Controls.Add(this.rdoNoSend);
            flpFee.Controls.Add(this.rdoSend);
            flpFee.Controls.Add(this.lblTotalMny);
            flpFee.Controls.Add(this.lblSelectMny);
            this.Controls.Add(flpFee);
            this.Controls.Add(flpReg2);
            this.Controls.Add(flpReg);
            this.Controls.Add(this.ucPatientInfo);
        }

        private static Label m_objLabel(string p_strText)
        {
            return new Label() { Text = p_strText, AutoSize = true, Margin = new Padding(6, 6, 0, 0) };
        }
    }
}
