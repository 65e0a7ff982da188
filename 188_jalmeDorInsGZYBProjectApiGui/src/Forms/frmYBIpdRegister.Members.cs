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
            this.txtInpatientDat.Name = "txtInpatientDat";
            this.txtInpatientDat.Format = DateTimePickerFormat.Custom;
            this.txtInpatientDat.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.txtInpatientDat.Width = 150;
            this.txtName.Name = "txtName";
            this.ucSelectYLLB.Name = "ucSelectYLLB";
            this.rdoclnc_flagYes.Name = "rdoclnc_flagYes";
            this.rdoer_flagYes.Name = "rdoer_flagYes";
            this.rdoRepeatInRegYes.Name = "rdoRepeatInRegYes";
            this.rdottp_respYes.Name = "rdottp_respYes";
            this.txtJYDJH.Name = "txtJYDJH";
            this.txtJYDJH.ReadOnly = true;
            this.btnYBRegister.Name = "btnYBRegister";
            this.btnYBRegister.AutoSize = true;
            this.ucSelectBZLB.Name = "ucSelectBZLB";
            this.txtICDTips.Name = "txtICDTips";
            this.txtICDTips.ReadOnly = true;
            this.txtICDTips.Width = 200;
            this.txtSex.Name = "txtSex";
            this.txtSex.Width = 40;
            this.txtIDCardNo.Name = "txtIDCardNo";
            this.txtIDCardNo.Width = 150;
            this.txtInPatientID.Name = "txtInPatientID";
            this.txtInDept.Name = "txtInDept";
            this.txtInArea.Name = "txtInArea";
            this.txtBedNo.Name = "txtBedNo";
            this.txtBedNo.Width = 50;
            this.rdoAgent.Name = "rdoAgent";
            this.cmbCertType.Name = "cmbCertType";
            this.cmbCertType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCertType.Width = 150;
            this.ucSelectCBD.Name = "ucSelectCBD";
            this.ucSelectXZLB.Name = "ucSelectXZLB";
            foreach (TextBox txt in new TextBox[] { txtName, txtSex, txtIDCardNo, txtInPatientID, txtInDept, txtInArea, txtBedNo })
                txt.ReadOnly = true;

            // 病人 (given by the screen that opens this window): 住院号, 姓名, 性别, 身份证号, 入院时间, 科室, 病区, 床号
            FlowLayoutPanel flpPatient = m_objBar();
            m_mthAdd(flpPatient, "住院号:", txtInPatientID);
            m_mthAdd(flpPatient, "姓名:", txtName);
            m_mthAdd(flpPatient, "性别:", txtSex);
            m_mthAdd(flpPatient, "身份证号:", txtIDCardNo);
            FlowLayoutPanel flpPatient2 = m_objBar();
            m_mthAdd(flpPatient2, "入院时间:", txtInpatientDat);
            m_mthAdd(flpPatient2, "科室:", txtInDept);
            m_mthAdd(flpPatient2, "病区:", txtInArea);
            m_mthAdd(flpPatient2, "床号:", txtBedNo);
            // 医保: 证件类型, 参保地, 险种, 医疗类别, 病种
            FlowLayoutPanel flpIns = m_objBar();
            m_mthAdd(flpIns, "证件类型:", cmbCertType);
            m_mthAdd(flpIns, "参保地:", ucSelectCBD);
            m_mthAdd(flpIns, "险种:", ucSelectXZLB);
            FlowLayoutPanel flpIns2 = m_objBar();
            m_mthAdd(flpIns2, "医疗类别:", ucSelectYLLB);
            m_mthAdd(flpIns2, "病种:", ucSelectBZLB);
            m_mthAdd(flpIns2, "入院诊断:", txtICDTips);
            // 标志 (each a 是/否 pair), 代办, 登记
            FlowLayoutPanel flpFlag = m_objBar();
            flpFlag.Controls.Add(m_objFlag("临床试验:", rdoclnc_flagYes));
            flpFlag.Controls.Add(m_objFlag("急诊:", rdoer_flagYes));
            flpFlag.Controls.Add(m_objFlag("重复住院:", rdoRepeatInRegYes));
            flpFlag.Controls.Add(m_objFlag("第三方责任:", rdottp_respYes));
            flpFlag.Controls.Add(m_objFlag("代办:", rdoAgent));
            FlowLayoutPanel flpReg = m_objBar();
            m_mthAdd(flpReg, "就医登记号:", txtJYDJH);
            flpReg.Controls.Add(btnYBRegister);
            foreach (Control ctl in new Control[] { flpReg, flpFlag, flpIns2, flpIns, flpPatient2, flpPatient })
                this.Controls.Add(ctl);
        }

        private static FlowLayoutPanel m_objBar()
        {
            return new FlowLayoutPanel() { Dock = DockStyle.Top, Height = 34, WrapContents = false, Padding = new Padding(2, 4, 2, 0) };
        }

        private static void m_mthAdd(FlowLayoutPanel p_flp, string p_strLabel, Control p_ctl)
        {
            p_flp.Controls.Add(new Label() { Text = p_strLabel, AutoSize = true, Margin = new Padding(8, 6, 0, 0) });
            p_flp.Controls.Add(p_ctl);
        }

        /// <summary>一个标志: 是(the controller's radio) / 否 in a group of their own, 否 chosen</summary>
        private static Control m_objFlag(string p_strLabel, RadioButton p_rdoYes)
        {
            FlowLayoutPanel flp = new FlowLayoutPanel() { AutoSize = true, WrapContents = false, Margin = new Padding(0) };
            p_rdoYes.Text = "是";
            p_rdoYes.AutoSize = true;
            RadioButton rdoNo = new RadioButton() { Text = "否", AutoSize = true, Checked = true };
            flp.Controls.Add(new Label() { Text = p_strLabel, AutoSize = true, Margin = new Padding(8, 6, 0, 0) });
            flp.Controls.Add(p_rdoYes);
            flp.Controls.Add(rdoNo);
            return flp;
        }
    }
}
