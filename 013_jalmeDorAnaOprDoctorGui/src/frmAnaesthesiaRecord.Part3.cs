using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public partial class frmAnaesthesiaRecord
    {
        /// <summary>
        /// 设计器代码第 3 段(树中缺失, 按其余各段补写): 术后诊断的余下属性、生命体征组(groupBox1)、
        /// 麻醉记录页(tabPage1)上的显示设置条、参数选择组和参数修改组的组成. 各控件在第 1 段创建,
        /// 第 4、5 段接着设置其余属性并 ResumeLayout.
        /// </summary>
        private void InitializeComponentPart3()
        {
            Font fntYaHei = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            // 
            // m_txtAfterDiagnose (接第 2 段)
            // 
            this.m_txtAfterDiagnose.Font = fntYaHei;
            this.m_txtAfterDiagnose.Location = new Point(86, 125);
            this.m_txtAfterDiagnose.Margin = new Padding(3, 4, 3, 4);
            this.m_txtAfterDiagnose.MaxDataGridWidth = 0;
            this.m_txtAfterDiagnose.Name = "m_txtAfterDiagnose";
            this.m_txtAfterDiagnose.Seperator = "+";
            this.m_txtAfterDiagnose.Size = new Size(882, 23);
            this.m_txtAfterDiagnose.TabIndex = 6;
            this.m_txtAfterDiagnose.TextColumnIndex = 0;
            this.m_txtAfterDiagnose.DoubleClick += new EventHandler(this.m_txtAfterDiagnose_DoubleClick);
            // 
            // groupBox1 生命体征: 一行 标签/输入框
            // 
            System.Windows.Forms.Control[] arrVital = new System.Windows.Forms.Control[] {
                this.label1, this.m_txtWeight, this.label2,
                this.label4, this.m_txtStature, this.label5,
                this.label6, this.m_txtTemperature, this.label10,
                this.label12, this.m_txtPulse, this.label14,
                this.label15, this.m_txtBreath, this.label16,
                this.label23, this.m_txtSBP, this.m_txtDBP,
                this.m_lblBloodType, this.m_txtBloodType };
            string[] strVitalText = new string[] { "体重", null, "kg", "身高", null, "cm", "体温", null, "℃", "脉搏", null, "次/分",
                "呼吸", null, "次/分", "血压(mmHg)", null, null, "血型", null };
            string[] strVitalName = new string[] { "label1", "m_txtWeight", "label2", "label4", "m_txtStature", "label5", "label6", "m_txtTemperature", "label10",
                "label12", "m_txtPulse", "label14", "label15", "m_txtBreath", "label16", "label23", "m_txtSBP", "m_txtDBP", "m_lblBloodType", "m_txtBloodType" };
            int intX = 8;
            for (int i = 0; i < arrVital.Length; i++)
            {
                System.Windows.Forms.Control ctl = arrVital[i];
                ctl.Name = strVitalName[i];
                ctl.Font = fntYaHei;
                if (ctl is Label)
                {
                    ctl.Text = strVitalText[i];
                    ((Label)ctl).AutoSize = true;
                    ctl.Location = new Point(intX, 28);
                    intX += TextRenderer.MeasureText(ctl.Text, fntYaHei).Width + 4;
                }
                else
                {
                    ctl.Location = new Point(intX, 24);
                    ctl.Size = new Size(ctl is ComboBox ? 60 : 50, 23);
                    intX += ctl.Width + 4;
                }
                ctl.TabIndex = i;
                this.groupBox1.Controls.Add(ctl);
            }
            this.m_txtBloodType.Items.AddRange(new object[] { "A", "B", "AB", "O", "不详" });
            this.m_txtWeight.KeyPress += new KeyPressEventHandler(this.m_txtWeight_KeyPress);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(978, 63);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "生命体征";
            // 
            // tabPage1 麻醉记录页
            // 
            this.tabPage1.Controls.Add(this.m_gpbSelectedChangeParams);
            this.tabPage1.Controls.Add(this.m_gpbParamSelect);
            this.tabPage1.Controls.Add(this.m_tbcAnaItem);
            this.tabPage1.Controls.Add(this.m_pnlShowModeSetting);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Location = new Point(4, 29);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(978, 674);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "麻醉记录";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // m_pnlShowModeSetting 显示间隔/采集间隔/监护仪/功能按钮
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(138, 5);
            this.label3.Name = "label3";
            this.label3.Text = "采集间隔";
            this.m_lblMonitorState.AutoSize = true;
            this.m_lblMonitorState.Location = new Point(2, 5);
            this.m_lblMonitorState.Name = "m_lblMonitorState";
            this.m_lblMonitorState.Text = "显示间隔";
            this.m_cboSelectMonitor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboSelectMonitor.Location = new Point(280, 1);
            this.m_cboSelectMonitor.Name = "m_cboSelectMonitor";
            this.m_cboSelectMonitor.Size = new Size(90, 25);
            this.btnModifyMonitor.Location = new Point(372, 1);
            this.btnModifyMonitor.Name = "btnModifyMonitor";
            this.btnModifyMonitor.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.btnModifyMonitor.Size = new Size(60, 25);
            this.btnModifyMonitor.Text = "监护仪";
            this.m_pnlShowModeSetting.Controls.Add(this.m_lblMonitorState);
            this.m_pnlShowModeSetting.Controls.Add(this.label3);
            this.m_pnlShowModeSetting.Controls.Add(this.m_cboSelectMonitor);
            this.m_pnlShowModeSetting.Controls.Add(this.btnModifyMonitor);
            System.Windows.Forms.Control[] arrButton = new System.Windows.Forms.Control[] { this.m_cmdAddParam, this.m_cmdShowGoods, this.m_cmdModifyStartTime,
                this.m_btnModifyEndDate, this.m_cmdStartEmergency, this.m_cmdEmergencySetting, this.m_btnEdit };
            string[] strButtonText = new string[] { "添加参数", "用药", "开始时间", "结束时间", "开始抢救", "抢救设置", "编辑" };
            string[] strButtonName = new string[] { "m_cmdAddParam", "m_cmdShowGoods", "m_cmdModifyStartTime", "m_btnModifyEndDate", "m_cmdStartEmergency", "m_cmdEmergencySetting", "m_btnEdit" };
            intX = 436;
            for (int i = 0; i < arrButton.Length; i++)
            {
                arrButton[i].Name = strButtonName[i];
                arrButton[i].Text = strButtonText[i];
                arrButton[i].Font = fntYaHei;
                arrButton[i].Location = new Point(intX, 1);
                arrButton[i].Size = new Size(66, 25);
                arrButton[i].ForeColor = Color.FromArgb(40, 40, 40);
                intX += 68;
                this.m_pnlShowModeSetting.Controls.Add(arrButton[i]);
            }
            this.m_cmdAddParam.Click += new EventHandler(this.m_cmdParam_Click);
            this.m_cmdAddParam.MouseEnter += new EventHandler(this.m_cmdAddParam_MouseEnter);
            this.m_cmdAddParam.MouseLeave += new EventHandler(this.m_cmdAddParam_MouseLeave);
            this.m_cmdShowGoods.Click += new EventHandler(this.m_cmdShowGoods_Click);
            this.m_cmdModifyStartTime.Click += new EventHandler(this.m_cmdModifyStartTime_Click);
            this.m_cmdStartEmergency.Click += new EventHandler(this.m_cmdEmergency_Click);
            this.m_cmdEmergencySetting.Click += new EventHandler(this.m_cmdEmergencySetting_Click);
            this.m_pnlShowModeSetting.Controls.Add(this.m_cboShowPeriod);
            this.m_pnlShowModeSetting.Controls.Add(this.m_cboCollectionPeriod);
            this.m_pnlShowModeSetting.Location = new Point(0, 0);
            this.m_pnlShowModeSetting.Name = "m_pnlShowModeSetting";
            this.m_pnlShowModeSetting.Size = new Size(978, 27);
            this.m_pnlShowModeSetting.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // 
            // m_gpbParamSelect 参数选择(默认隐藏, 添加参数时显示)
            // 
            this.m_lsvParameterList.Location = new Point(6, 20);
            this.m_lsvParameterList.Name = "m_lsvParameterList";
            this.m_lsvParameterList.Size = new Size(300, 240);
            this.m_lsvParameterList.View = View.Details;
            this.m_lsvParameterList.FullRowSelect = true;
            this.m_lsvParameterList.ColumnClick += new ColumnClickEventHandler(this.m_lsvParameterList_ColumnClick);
            this.m_dgSelectParm.Location = new Point(6, 20);
            this.m_dgSelectParm.Name = "m_dgSelectParm";
            this.m_dgSelectParm.Size = new Size(300, 240);
            this.m_dgSelectParm.Visible = false;
            this.m_btnSelectParm.Location = new Point(60, 268);
            this.m_btnSelectParm.Name = "m_btnSelectParm";
            this.m_btnSelectParm.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_btnSelectParm.Size = new Size(70, 28);
            this.m_btnSelectParm.Text = "确定";
            this.m_btnSelectParm.Click += new EventHandler(this.m_cmdSaveCurrentParam_Click);
            this.m_cmdCancelDisplay.Location = new Point(140, 268);
            this.m_cmdCancelDisplay.Name = "m_cmdCancelDisplay";
            this.m_cmdCancelDisplay.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdCancelDisplay.Size = new Size(70, 28);
            this.m_cmdCancelDisplay.Text = "取消显示";
            this.m_cmdCancelDisplay.Click += new EventHandler(this.m_cmdCancelDisplay_Click);
            this.m_cmdParamClose.Location = new Point(220, 268);
            this.m_cmdParamClose.Name = "m_cmdParamClose";
            this.m_cmdParamClose.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdParamClose.Size = new Size(70, 28);
            this.m_cmdParamClose.Text = "关闭";
            this.m_cmdParamClose.Click += new EventHandler(this.m_cmdParamClose_Click);
            this.m_gpbParamSelect.Controls.Add(this.m_lsvParameterList);
            this.m_gpbParamSelect.Controls.Add(this.m_dgSelectParm);
            this.m_gpbParamSelect.Controls.Add(this.m_btnSelectParm);
            this.m_gpbParamSelect.Controls.Add(this.m_cmdCancelDisplay);
            this.m_gpbParamSelect.Controls.Add(this.m_cmdParamClose);
            this.m_gpbParamSelect.Location = new Point(300, 60);
            this.m_gpbParamSelect.Name = "m_gpbParamSelect";
            this.m_gpbParamSelect.Size = new Size(312, 304);
            this.m_gpbParamSelect.Text = "参数选择";
            this.m_gpbParamSelect.Visible = false;
            // 
            // m_gpbSelectedChangeParams 参数修改(默认隐藏, 子控件属性见第 4 段)
            // 
            this.m_gpbSelectedChangeParams.Controls.Add(this.m_cmdCancel);
            this.m_gpbSelectedChangeParams.Controls.Add(this.m_cmdDeleteParams);
            this.m_gpbSelectedChangeParams.Controls.Add(this.m_cmdModifyParams);
            this.m_gpbSelectedChangeParams.Controls.Add(this.m_dtpParamsTime);
            this.m_gpbSelectedChangeParams.Controls.Add(this.m_txtParamsValue);
            this.m_gpbSelectedChangeParams.Controls.Add(this.m_lsvSelectedChangeParams);
            this.m_gpbSelectedChangeParams.Location = new Point(300, 60);
            this.m_gpbSelectedChangeParams.Name = "m_gpbSelectedChangeParams";
            this.m_gpbSelectedChangeParams.Size = new Size(360, 345);
            this.m_gpbSelectedChangeParams.Text = "修改参数";
            this.m_gpbSelectedChangeParams.Visible = false;
            this.m_gpbSelectedChangeParams.VisibleChanged += new EventHandler(this.m_gpbSelectedChangeParams_VisibleChanged);
        }
    }
}
