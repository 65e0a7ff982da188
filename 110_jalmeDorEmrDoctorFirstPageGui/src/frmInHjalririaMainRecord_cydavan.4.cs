/*
 * Sets up the form's controls: layout, labels, choice lists, event handlers, and which panel or
 * tab page holds each one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 病史首页
    /// </summary>
    public partial class frmInHjalririaMainRecord_cydavan : jalmeDor.Emr.Base.Gui.frmHRPBaseForm, PublicFunction
    {
        /// <summary>
        /// One empty ListViewItem is set as both m_objTag and Tag of m_txtOccupation, so the two
        /// refer to the same object.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.Windows.Forms.ListViewItem occupationTag = new System.Windows.Forms.ListViewItem("");
            // 
            // rdbUseZYDevice
            this.rdbUseZYDevice.TabIndex = 1000000006;
            this.rdbUseZYDevice.TabStop = true;
            this.rdbUseZYDevice.Text = "是";
            this.rdbUseZYDevice.UseVisualStyleBackColor = true;
            this.rdbUseZYDevice.CheckedChanged += new System.EventHandler(this.rdbUseZYDevice_CheckedChanged);
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label70.Location = new System.Drawing.Point(3, 7);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(133, 14);
            this.label70.TabIndex = 30034;
            this.label70.Text = "使用中医诊疗设备：";
            // 
            // panel45
            // 
            this.panel45.Controls.Add(this.rdbNoUseZY);
            this.panel45.Controls.Add(this.rdbUseZY);
            this.panel45.Controls.Add(this.label67);
            this.panel45.Location = new System.Drawing.Point(279, 232);
            this.panel45.Name = "panel45";
            this.panel45.Size = new System.Drawing.Size(276, 26);
            this.panel45.TabIndex = 1000000043;
            // 
            // rdbNoUseZY
            // 
            this.rdbNoUseZY.AutoSize = true;
            this.rdbNoUseZY.Location = new System.Drawing.Point(213, 7);
            this.rdbNoUseZY.Name = "rdbNoUseZY";
            this.rdbNoUseZY.Size = new System.Drawing.Size(39, 18);
            this.rdbNoUseZY.TabIndex = 1000000006;
            this.rdbNoUseZY.TabStop = true;
            this.rdbNoUseZY.Text = "否";
            this.rdbNoUseZY.UseVisualStyleBackColor = true;
            this.rdbNoUseZY.CheckedChanged += new System.EventHandler(this.rdbNoUseZY_CheckedChanged);
            // 
            // rdbUseZY
            // 
            this.rdbUseZY.AutoSize = true;
            this.rdbUseZY.Location = new System.Drawing.Point(164, 7);
            this.rdbUseZY.Name = "rdbUseZY";
            this.rdbUseZY.Size = new System.Drawing.Size(39, 18);
            this.rdbUseZY.TabIndex = 1000000006;
            this.rdbUseZY.TabStop = true;
            this.rdbUseZY.Text = "是";
            this.rdbUseZY.UseVisualStyleBackColor = true;
            this.rdbUseZY.CheckedChanged += new System.EventHandler(this.rdbUseZY_CheckedChanged);
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label67.Location = new System.Drawing.Point(10, 9);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(161, 14);
            this.label67.TabIndex = 30034;
            this.label67.Text = "使用医疗机构中药制剂：";
            // 
            // panel44
            // 
            this.panel44.Controls.Add(this.rdbLCNo);
            this.panel44.Controls.Add(this.rdbLCXY);
            this.panel44.Controls.Add(this.rdbLCZY);
            this.panel44.Controls.Add(this.label71);
            this.panel44.Location = new System.Drawing.Point(-2, 232);
            this.panel44.Name = "panel44";
            this.panel44.Size = new System.Drawing.Size(262, 26);
            this.panel44.TabIndex = 1000000042;
            // 
            // rdbLCNo
            // 
            this.rdbLCNo.AutoSize = true;
            this.rdbLCNo.Location = new System.Drawing.Point(222, 7);
            this.rdbLCNo.Name = "rdbLCNo";
            this.rdbLCNo.Size = new System.Drawing.Size(39, 18);
            this.rdbLCNo.TabIndex = 1000000006;
            this.rdbLCNo.TabStop = true;
            this.rdbLCNo.Text = "否";
            this.rdbLCNo.UseVisualStyleBackColor = true;
            this.rdbLCNo.CheckedChanged += new System.EventHandler(this.rdbLCNo_CheckedChanged);
            // 
            // rdbLCXY
            // 
            this.rdbLCXY.AutoSize = true;
            this.rdbLCXY.Location = new System.Drawing.Point(158, 7);
            this.rdbLCXY.Name = "rdbLCXY";
            this.rdbLCXY.Size = new System.Drawing.Size(53, 18);
            this.rdbLCXY.TabIndex = 1000000006;
            this.rdbLCXY.TabStop = true;
            this.rdbLCXY.Text = "西医";
            this.rdbLCXY.UseVisualStyleBackColor = true;
            this.rdbLCXY.CheckedChanged += new System.EventHandler(this.rdbLCXY_CheckedChanged);
            // 
            // rdbLCZY
            // 
            this.rdbLCZY.AutoSize = true;
            this.rdbLCZY.Location = new System.Drawing.Point(99, 6);
            this.rdbLCZY.Name = "rdbLCZY";
            this.rdbLCZY.Size = new System.Drawing.Size(53, 18);
            this.rdbLCZY.TabIndex = 1000000006;
            this.rdbLCZY.TabStop = true;
            this.rdbLCZY.Text = "中医";
            this.rdbLCZY.UseVisualStyleBackColor = true;
            this.rdbLCZY.CheckedChanged += new System.EventHandler(this.rdbLCZY_CheckedChanged);
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label71.Location = new System.Drawing.Point(3, 7);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(105, 14);
            this.label71.TabIndex = 30034;
            this.label71.Text = "实施临床路径：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.Control;
            this.label4.Location = new System.Drawing.Point(584, 177);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 14);
            this.label4.TabIndex = 1000000041;
            this.label4.Text = "疾病编码：";
            // 
            // txtDiagnosisICD10ZY
            // 
            this.txtDiagnosisICD10ZY.AccessibleDescription = "";
            this.txtDiagnosisICD10ZY.Location = new System.Drawing.Point(662, 145);
            this.txtDiagnosisICD10ZY.Name = "txtDiagnosisICD10ZY";
            this.txtDiagnosisICD10ZY.Size = new System.Drawing.Size(83, 23);
            this.txtDiagnosisICD10ZY.TabIndex = 1000000040;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(584, 150);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(77, 14);
            this.label64.TabIndex = 1000000039;
            this.label64.Text = "疾病编码：";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(93, 178);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(42, 14);
            this.label65.TabIndex = 1000000038;
            this.label65.Text = "西医:";
            // 
            // txtDiagnosisZhongYi
            // 
            this.txtDiagnosisZhongYi.AccessibleDescription = "门诊（急）诊断中医";
            this.txtDiagnosisZhongYi.BackColor = System.Drawing.Color.White;
            this.txtDiagnosisZhongYi.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDiagnosisZhongYi.ForeColor = System.Drawing.Color.Black;
            this.txtDiagnosisZhongYi.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtDiagnosisZhongYi.Location = new System.Drawing.Point(134, 147);
            this.txtDiagnosisZhongYi.m_BlnIgnoreUserInfo = false;
            this.txtDiagnosisZhongYi.m_BlnPartControl = false;
            this.txtDiagnosisZhongYi.m_BlnReadOnly = false;
            this.txtDiagnosisZhongYi.m_BlnUnderLineDST = false;
            this.txtDiagnosisZhongYi.m_ClrDST = System.Drawing.Color.Red;
            this.txtDiagnosisZhongYi.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtDiagnosisZhongYi.m_IntCanModifyTime = 6;
            this.txtDiagnosisZhongYi.m_IntPartControlLength = 0;
            this.txtDiagnosisZhongYi.m_IntPartControlStartIndex = 0;
            this.txtDiagnosisZhongYi.m_StrUserID = "";
            this.txtDiagnosisZhongYi.m_StrUserName = "";
            this.txtDiagnosisZhongYi.MaxLength = 8000;
            this.txtDiagnosisZhongYi.Multiline = false;
            this.txtDiagnosisZhongYi.Name = "txtDiagnosisZhongYi";
            this.txtDiagnosisZhongYi.Size = new System.Drawing.Size(445, 20);
            this.txtDiagnosisZhongYi.TabIndex = 1000000037;
            this.txtDiagnosisZhongYi.Text = "";
            this.txtDiagnosisZhongYi.Enter += new System.EventHandler(this.QueryControls_Enter);
            this.txtDiagnosisZhongYi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiagnosisZhongYi_KeyDown);
            this.txtDiagnosisZhongYi.Leave += new System.EventHandler(this.QueryControls_Leave);
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label66.Location = new System.Drawing.Point(-3, 149);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(147, 14);
            this.label66.TabIndex = 1000000036;
            this.label66.Text = "*门(急)诊诊断:中医：";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.rdbZHONGYI);
            this.panel8.Controls.Add(this.rdbMZYI);
            this.panel8.Controls.Add(this.rdbZHONGXI);
            this.panel8.Controls.Add(this.rdbXIYI);
            this.panel8.Controls.Add(this.label62);
            this.panel8.Controls.Add(this.label63);
            this.panel8.Location = new System.Drawing.Point(1, 113);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(413, 26);
            this.panel8.TabIndex = 1000000028;
            // 
            // rdbZHONGYI
            // 
            this.rdbZHONGYI.AutoSize = true;
            this.rdbZHONGYI.Location = new System.Drawing.Point(79, 5);
            this.rdbZHONGYI.Name = "rdbZHONGYI";
            this.rdbZHONGYI.Size = new System.Drawing.Size(53, 18);
            this.rdbZHONGYI.TabIndex = 1000000006;
            this.rdbZHONGYI.TabStop = true;
            this.rdbZHONGYI.Text = "中医";
            this.rdbZHONGYI.UseVisualStyleBackColor = true;
            this.rdbZHONGYI.CheckedChanged += new System.EventHandler(this.rdbZHONGYI_CheckedChanged);
            // 
            // rdbMZYI
            // 
            this.rdbMZYI.AutoSize = true;
            this.rdbMZYI.Location = new System.Drawing.Point(144, 5);
            this.rdbMZYI.Name = "rdbMZYI";
            this.rdbMZYI.Size = new System.Drawing.Size(67, 18);
            this.rdbMZYI.TabIndex = 1000000007;
            this.rdbMZYI.TabStop = true;
            this.rdbMZYI.Text = "民族医";
            this.rdbMZYI.UseVisualStyleBackColor = true;
            this.rdbMZYI.CheckedChanged += new System.EventHandler(this.rdbMZYI_CheckedChanged);
            // 
            // rdbZHONGXI
            // 
            this.rdbZHONGXI.AutoSize = true;
            this.rdbZHONGXI.Location = new System.Drawing.Point(217, 5);
            this.rdbZHONGXI.Name = "rdbZHONGXI";
            this.rdbZHONGXI.Size = new System.Drawing.Size(67, 18);
            this.rdbZHONGXI.TabIndex = 1000000006;
            this.rdbZHONGXI.TabStop = true;
            this.rdbZHONGXI.Text = "中西医";
            this.rdbZHONGXI.UseVisualStyleBackColor = true;
            this.rdbZHONGXI.CheckedChanged += new System.EventHandler(this.rdbZHONGXI_CheckedChanged);
            // 
            // rdbXIYI
            // 
            this.rdbXIYI.AutoSize = true;
            this.rdbXIYI.Location = new System.Drawing.Point(294, 5);
            this.rdbXIYI.Name = "rdbXIYI";
            this.rdbXIYI.Size = new System.Drawing.Size(53, 18);
            this.rdbXIYI.TabIndex = 1000000006;
            this.rdbXIYI.TabStop = true;
            this.rdbXIYI.Text = "西医";
            this.rdbXIYI.UseVisualStyleBackColor = true;
            this.rdbXIYI.CheckedChanged += new System.EventHandler(this.rdbXIYI_CheckedChanged);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label62.Location = new System.Drawing.Point(0, 7);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(77, 14);
            this.label62.TabIndex = 30034;
            this.label62.Text = "治疗类别：";
            // 
            // label63
            // 
            this.label63.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label63.Location = new System.Drawing.Point(71, 3);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(184, 20);
            this.label63.TabIndex = 100;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label46.Location = new System.Drawing.Point(344, 302);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(147, 14);
            this.label46.TabIndex = 30022;
            this.label46.Text = "拟接收医疗机构名称：";
            // 
            // txtReceptHosName
            // 
            this.txtReceptHosName.AccessibleDescription = "接收医院机构名称";
            this.txtReceptHosName.BackColor = System.Drawing.Color.White;
            this.txtReceptHosName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtReceptHosName.ForeColor = System.Drawing.Color.Black;
            this.txtReceptHosName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtReceptHosName.Location = new System.Drawing.Point(497, 299);
            this.txtReceptHosName.m_BlnIgnoreUserInfo = false;
            this.txtReceptHosName.m_BlnPartControl = false;
            this.txtReceptHosName.m_BlnReadOnly = false;
            this.txtReceptHosName.m_BlnUnderLineDST = false;
            this.txtReceptHosName.m_ClrDST = System.Drawing.Color.Red;
            this.txtReceptHosName.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtReceptHosName.m_IntCanModifyTime = 6;
            this.txtReceptHosName.m_IntPartControlLength = 0;
            this.txtReceptHosName.m_IntPartControlStartIndex = 0;
            this.txtReceptHosName.m_StrUserID = "";
            this.txtReceptHosName.m_StrUserName = "";
            this.txtReceptHosName.MaxLength = 8000;
            this.txtReceptHosName.Multiline = false;
            this.txtReceptHosName.Name = "txtReceptHosName";
            this.txtReceptHosName.Size = new System.Drawing.Size(221, 20);
            this.txtReceptHosName.TabIndex = 30021;
            this.txtReceptHosName.Text = "";
            // 
            // m_cboOutHosWay
            // 
            this.m_cboOutHosWay.AccessibleDescription = "入院途径";
            this.m_cboOutHosWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboOutHosWay.FormattingEnabled = true;
            this.m_cboOutHosWay.Items.AddRange(new object[] {
            "医嘱离院",
            "医嘱转院",
            "医嘱转社区卫生服务机构/乡镇卫生院",
            "非医嘱离院",
            "死亡",
            "其他"});
            this.m_cboOutHosWay.Location = new System.Drawing.Point(75, 298);
            this.m_cboOutHosWay.Name = "m_cboOutHosWay";
            this.m_cboOutHosWay.Size = new System.Drawing.Size(256, 22);
            this.m_cboOutHosWay.TabIndex = 30020;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label45.Location = new System.Drawing.Point(1, 300);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(77, 14);
            this.label45.TabIndex = 30019;
            this.label45.Text = "离院方式：";
            // 
            // m_cboInHosWay
            // 
            this.m_cboInHosWay.AccessibleDescription = "入院途径";
            this.m_cboInHosWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboInHosWay.FormattingEnabled = true;
            this.m_cboInHosWay.Items.AddRange(new object[] {
            "急诊",
            "门诊",
            "其他医疗机构转入",
            "其他"});
            this.m_cboInHosWay.Location = new System.Drawing.Point(79, 83);
            this.m_cboInHosWay.Name = "m_cboInHosWay";
            this.m_cboInHosWay.Size = new System.Drawing.Size(159, 22);
            this.m_cboInHosWay.TabIndex = 30010;
            // 
            // lblInHjalririaWay
            // 
            this.lblInHjalririaWay.AutoSize = true;
            this.lblInHjalririaWay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInHjalririaWay.Location = new System.Drawing.Point(-1, 85);
            this.lblInHjalririaWay.Name = "lblInHjalririaWay";
            this.lblInHjalririaWay.Size = new System.Drawing.Size(77, 14);
            this.lblInHjalririaWay.TabIndex = 30018;
            this.lblInHjalririaWay.Text = "入院途径：";
            // 
            // m_lsvTransDept
            // 
            this.m_lsvTransDept.AccessibleDescription = "转科情况";
            this.m_lsvTransDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvTransDept.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_clmFromDept,
            this.m_clmTransDate,
            this.m_clmToDept});
            this.m_lsvTransDept.GridLines = true;
            this.m_lsvTransDept.Location = new System.Drawing.Point(422, 3);
            this.m_lsvTransDept.Name = "m_lsvTransDept";
            this.m_lsvTransDept.Size = new System.Drawing.Size(320, 83);
            this.m_lsvTransDept.TabIndex = 30014;
            this.m_lsvTransDept.UseCompatibleStateImageBehavior = false;
            this.m_lsvTransDept.View = System.Windows.Forms.View.Details;
            // 
            // m_clmFromDept
            // 
            this.m_clmFromDept.Text = "转出科室";
            this.m_clmFromDept.Width = 115;
            // 
            // m_clmTransDate
            // 
            this.m_clmTransDate.Text = "转科日期";
            this.m_clmTransDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_clmTransDate.Width = 90;
            // 
            // m_clmToDept
            // 
            this.m_clmToDept.Text = "转入科室";
            this.m_clmToDept.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_clmToDept.Width = 115;
            // 
            // txtDoctor
            // 
            this.txtDoctor.AccessibleDescription = "门诊（急）医生";
            this.txtDoctor.BackColor = System.Drawing.SystemColors.Window;
            this.txtDoctor.Location = new System.Drawing.Point(588, 203);
            this.txtDoctor.Name = "txtDoctor";
            this.txtDoctor.ReadOnly = true;
            this.txtDoctor.Size = new System.Drawing.Size(157, 23);
            this.txtDoctor.TabIndex = 30016;
            // 
            // txtDiagnosisICD10
            // 
            this.txtDiagnosisICD10.AccessibleDescription = "";
            this.txtDiagnosisICD10.Location = new System.Drawing.Point(662, 174);
            this.txtDiagnosisICD10.Name = "txtDiagnosisICD10";
            this.txtDiagnosisICD10.Size = new System.Drawing.Size(83, 23);
            this.txtDiagnosisICD10.TabIndex = 3;
            this.txtDiagnosisICD10.TextChanged += new System.EventHandler(this.txtDiagnosisICD10_TextChanged);
            this.txtDiagnosisICD10.Enter += new System.EventHandler(this.QueryControls_Enter);
            this.txtDiagnosisICD10.Leave += new System.EventHandler(this.QueryControls_Leave);
            // 
            // dtcDiagnosis
            // 
            this.dtcDiagnosis.Format = "";
            this.dtcDiagnosis.FormatInfo = null;
            this.dtcDiagnosis.HeaderText = "诊断内容";
            this.dtcDiagnosis.MappingName = "诊断内容";
            this.dtcDiagnosis.NullText = "";
            this.dtcDiagnosis.Width = 430;
            // 
            // dtcHealOfMain
            // 
            this.dtcHealOfMain.AllowNull = false;
            this.dtcHealOfMain.HeaderText = "治愈";
            this.dtcHealOfMain.MappingName = "治愈";
            this.dtcHealOfMain.NullText = "";
            this.dtcHealOfMain.NullValue = "False";
            this.dtcHealOfMain.Width = 70;
            // 
            // dtcOnTheMendOfMain
            // 
            this.dtcOnTheMendOfMain.AllowNull = false;
            this.dtcOnTheMendOfMain.HeaderText = "好转";
            this.dtcOnTheMendOfMain.MappingName = "好转";
            this.dtcOnTheMendOfMain.NullText = "";
            this.dtcOnTheMendOfMain.NullValue = "False";
            this.dtcOnTheMendOfMain.Width = 70;
            // 
            // dtcNotCureOfMain
            // 
            this.dtcNotCureOfMain.AllowNull = false;
            this.dtcNotCureOfMain.HeaderText = "未愈";
            this.dtcNotCureOfMain.MappingName = "未愈";
            this.dtcNotCureOfMain.NullText = "";
            this.dtcNotCureOfMain.NullValue = "False";
            this.dtcNotCureOfMain.Width = 70;
            // 
            // dtcDieOfMain
            // 
            this.dtcDieOfMain.AllowNull = false;
            this.dtcDieOfMain.HeaderText = "死亡";
            this.dtcDieOfMain.MappingName = "死亡";
            this.dtcDieOfMain.NullText = "";
            this.dtcDieOfMain.NullValue = "False";
            this.dtcDieOfMain.Width = 70;
            // 
            // dtcNotDefineOfMain
            // 
            this.dtcNotDefineOfMain.AllowNull = false;
            this.dtcNotDefineOfMain.HeaderText = "其他";
            this.dtcNotDefineOfMain.MappingName = "其他";
            this.dtcNotDefineOfMain.NullText = "";
            this.dtcNotDefineOfMain.NullValue = "False";
            this.dtcNotDefineOfMain.Width = 70;
            // 
            // ICD10
            // 
            this.ICD10.Format = "";
            this.ICD10.FormatInfo = null;
            this.ICD10.HeaderText = "ICD10";
            this.ICD10.MappingName = "ICD10";
            this.ICD10.NullText = "";
            this.ICD10.Width = 75;
            // 
            // m_lblOutHjalririaDate
            // 
            this.m_lblOutHjalririaDate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblOutHjalririaDate.Location = new System.Drawing.Point(70, 60);
            this.m_lblOutHjalririaDate.Name = "m_lblOutHjalririaDate";
            this.m_lblOutHjalririaDate.Size = new System.Drawing.Size(198, 20);
            this.m_lblOutHjalririaDate.TabIndex = 100;

            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.m_txtNowAddress);
            this.panel1.Controls.Add(this.m_txtTelNow);
            this.panel1.Controls.Add(this.m_txtNowPC);
            this.panel1.Controls.Add(this.lblNowPCTitle);
            this.panel1.Controls.Add(this.lblTelNow);
            this.panel1.Controls.Add(this.lblNowAddress);
            this.panel1.Controls.Add(this.m_txtOfficePhone);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.m_txtHomeAddress);
            this.panel1.Controls.Add(this.m_txtHomePC);
            this.panel1.Controls.Add(this.m_txtOfficePC);
            this.panel1.Controls.Add(this.m_txtOfficeAddress);
            this.panel1.Controls.Add(this.m_txtIDCard);
            this.panel1.Controls.Add(this.m_txtCompanyName);
            this.panel1.Controls.Add(this.m_cboProvince);
            this.panel1.Controls.Add(this.m_cboCounty);
            this.panel1.Controls.Add(this.m_cboCity);
            this.panel1.Controls.Add(this.lblHomePlaceTitle);
            this.panel1.Controls.Add(this.lblIDCardTitle);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblOfficeAddressTitle);
            this.panel1.Controls.Add(this.lblOfficePhoneTitle);
            this.panel1.Controls.Add(this.lblOfficePCTitle);
            this.panel1.Controls.Add(this.lblHomeAddressTitle);
            this.panel1.Controls.Add(this.lblHmePCTitle);
            this.panel1.Controls.Add(this.lblProvince);
            this.panel1.Location = new System.Drawing.Point(10, 107);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(751, 172);
            this.panel1.TabIndex = 0;
            // 
            // m_txtNowAddress
            // 
            this.m_txtNowAddress.AccessibleDescription = "户口地址";
            this.m_txtNowAddress.Location = new System.Drawing.Point(71, 29);
            this.m_txtNowAddress.MaxLength = 60;
            this.m_txtNowAddress.Name = "m_txtNowAddress";
            this.m_txtNowAddress.Size = new System.Drawing.Size(322, 23);
            this.m_txtNowAddress.TabIndex = 29237;
            // 
            // m_txtTelNow
            // 
            this.m_txtTelNow.AccessibleDescription = "联系人电话";
            this.m_txtTelNow.Location = new System.Drawing.Point(447, 29);
            this.m_txtTelNow.MaxLength = 20;
            this.m_txtTelNow.Name = "m_txtTelNow";
            this.m_txtTelNow.Size = new System.Drawing.Size(139, 23);
            this.m_txtTelNow.TabIndex = 29233;
            // 
            // m_txtNowPC
            // 
            this.m_txtNowPC.AccessibleDescription = "联系人邮编";
            this.m_txtNowPC.Location = new System.Drawing.Point(657, 29);
            this.m_txtNowPC.MaxLength = 10;
            this.m_txtNowPC.Name = "m_txtNowPC";
            this.m_txtNowPC.Size = new System.Drawing.Size(83, 23);
            this.m_txtNowPC.TabIndex = 29234;
            // 
            // lblNowPCTitle
            // 
            this.lblNowPCTitle.AutoSize = true;
            this.lblNowPCTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblNowPCTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNowPCTitle.Location = new System.Drawing.Point(590, 34);
            this.lblNowPCTitle.Name = "lblNowPCTitle";
            this.lblNowPCTitle.Size = new System.Drawing.Size(70, 14);
            this.lblNowPCTitle.TabIndex = 29236;
            this.lblNowPCTitle.Text = "邮政编码:";
            // 
            // lblTelNow
            // 
            this.lblTelNow.AutoSize = true;
            this.lblTelNow.BackColor = System.Drawing.SystemColors.Control;
            this.lblTelNow.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTelNow.Location = new System.Drawing.Point(397, 34);
            this.lblTelNow.Name = "lblTelNow";
            this.lblTelNow.Size = new System.Drawing.Size(42, 14);
            this.lblTelNow.TabIndex = 29235;
            this.lblTelNow.Text = "电话:";
            // 
            // lblNowAddress
            // 
            this.lblNowAddress.AutoSize = true;
            this.lblNowAddress.BackColor = System.Drawing.SystemColors.Control;
            this.lblNowAddress.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNowAddress.Location = new System.Drawing.Point(3, 33);
            this.lblNowAddress.Name = "lblNowAddress";
            this.lblNowAddress.Size = new System.Drawing.Size(56, 14);
            this.lblNowAddress.TabIndex = 29221;
            this.lblNowAddress.Text = "现住址:";
            // 
            // m_txtOfficePhone
            // 
            this.m_txtOfficePhone.AccessibleDescription = "单位电话";
            this.m_txtOfficePhone.Location = new System.Drawing.Point(651, 2);
            this.m_txtOfficePhone.MaxLength = 20;
            this.m_txtOfficePhone.Name = "m_txtOfficePhone";
            this.m_txtOfficePhone.Size = new System.Drawing.Size(91, 23);
            this.m_txtOfficePhone.TabIndex = 45;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.m_cboPatientSource);
            this.panel3.Controls.Add(this.m_txtContactManAddress);
            this.panel3.Controls.Add(this.m_txtContactManPhone);
            this.panel3.Controls.Add(this.m_txtRelation);
            this.panel3.Controls.Add(this.m_txtContactMan);
            this.panel3.Controls.Add(this.m_txtLinkManzipcode);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.lblContactManAddressTitle);
            this.panel3.Controls.Add(this.lblContactManTitle);
            this.panel3.Controls.Add(this.lblRelationTitle);
            this.panel3.Controls.Add(this.lblContactManPhoneTitle);
            this.panel3.Location = new System.Drawing.Point(-1, 110);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(751, 61);
            this.panel3.TabIndex = 92;
            // 
            // m_cboPatientSource
            // 
            this.m_cboPatientSource.AccessibleDescription = "病人来源";
            this.m_cboPatientSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboPatientSource.FormattingEnabled = true;
            this.m_cboPatientSource.Items.AddRange(new object[] {
            "医院所在区县",
            "本市其他区县",
            "本省其他市",
            "外省市",
            "港澳台地区",
            "外国"});
            this.m_cboPatientSource.Location = new System.Drawing.Point(621, 30);
            this.m_cboPatientSource.Name = "m_cboPatientSource";
            this.m_cboPatientSource.Size = new System.Drawing.Size(119, 22);
            this.m_cboPatientSource.TabIndex = 30008;
            // 
            // m_txtContactManAddress
            // 
            this.m_txtContactManAddress.AccessibleDescription = "联系人地址";
            this.m_txtContactManAddress.Location = new System.Drawing.Point(45, 29);
            this.m_txtContactManAddress.MaxLength = 100;
            this.m_txtContactManAddress.Name = "m_txtContactManAddress";
            this.m_txtContactManAddress.Size = new System.Drawing.Size(499, 23);
            this.m_txtContactManAddress.TabIndex = 29226;
            // 
            // m_txtContactManPhone
            // 
            this.m_txtContactManPhone.AccessibleDescription = "联系人电话";
            this.m_txtContactManPhone.Location = new System.Drawing.Point(414, 3);
            this.m_txtContactManPhone.MaxLength = 20;
            this.m_txtContactManPhone.Name = "m_txtContactManPhone";
            this.m_txtContactManPhone.Size = new System.Drawing.Size(172, 23);
            this.m_txtContactManPhone.TabIndex = 29225;
            // 
            // m_txtRelation
            // 
            this.m_txtRelation.AccessibleDescription = "联系人关系";
            this.m_txtRelation.Location = new System.Drawing.Point(283, 3);
            this.m_txtRelation.MaxLength = 20;
            this.m_txtRelation.Name = "m_txtRelation";
            this.m_txtRelation.Size = new System.Drawing.Size(88, 23);
            this.m_txtRelation.TabIndex = 29224;
            // 
            // m_txtContactMan
            // 
            this.m_txtContactMan.AccessibleDescription = "联系人姓名";
            this.m_txtContactMan.Location = new System.Drawing.Point(86, 3);
            this.m_txtContactMan.MaxLength = 50;
            this.m_txtContactMan.Name = "m_txtContactMan";
            this.m_txtContactMan.Size = new System.Drawing.Size(156, 23);
            this.m_txtContactMan.TabIndex = 29223;
            // 
            // m_txtLinkManzipcode
            // 
            this.m_txtLinkManzipcode.AccessibleDescription = "联系人邮编";
            this.m_txtLinkManzipcode.Location = new System.Drawing.Point(657, 3);
            this.m_txtLinkManzipcode.MaxLength = 10;
            this.m_txtLinkManzipcode.Name = "m_txtLinkManzipcode";
            this.m_txtLinkManzipcode.Size = new System.Drawing.Size(83, 23);
            this.m_txtLinkManzipcode.TabIndex = 29227;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(590, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 29232;
            this.label2.Text = "邮政编码:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(548, 34);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 14);
            this.label7.TabIndex = 29212;
            this.label7.Text = "病人来源:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblContactManAddressTitle
            // 
            this.lblContactManAddressTitle.AutoSize = true;
            this.lblContactManAddressTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblContactManAddressTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblContactManAddressTitle.Location = new System.Drawing.Point(3, 33);
            this.lblContactManAddressTitle.Name = "lblContactManAddressTitle";
            this.lblContactManAddressTitle.Size = new System.Drawing.Size(42, 14);
            this.lblContactManAddressTitle.TabIndex = 29229;
            this.lblContactManAddressTitle.Text = "地址:";
            // 
            // lblContactManTitle
            // 
            this.lblContactManTitle.AutoSize = true;
            this.lblContactManTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblContactManTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblContactManTitle.Location = new System.Drawing.Point(3, 9);
            this.lblContactManTitle.Name = "lblContactManTitle";
            this.lblContactManTitle.Size = new System.Drawing.Size(84, 14);
            this.lblContactManTitle.TabIndex = 29228;
            this.lblContactManTitle.Text = "联系人姓名:";
            // 
            // lblRelationTitle
            // 
            this.lblRelationTitle.AutoSize = true;
            this.lblRelationTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblRelationTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRelationTitle.Location = new System.Drawing.Point(242, 9);
            this.lblRelationTitle.Name = "lblRelationTitle";
            this.lblRelationTitle.Size = new System.Drawing.Size(42, 14);
            this.lblRelationTitle.TabIndex = 29231;
            this.lblRelationTitle.Text = "关系:";
            // 
            // lblContactManPhoneTitle
            // 
            this.lblContactManPhoneTitle.AutoSize = true;
            this.lblContactManPhoneTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblContactManPhoneTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblContactManPhoneTitle.Location = new System.Drawing.Point(374, 9);
            this.lblContactManPhoneTitle.Name = "lblContactManPhoneTitle";
            this.lblContactManPhoneTitle.Size = new System.Drawing.Size(42, 14);
            this.lblContactManPhoneTitle.TabIndex = 29230;
            this.lblContactManPhoneTitle.Text = "电话:";
            // 
            // m_txtHomeAddress
            // 
            this.m_txtHomeAddress.AccessibleDescription = "户口地址";
            this.m_txtHomeAddress.Location = new System.Drawing.Point(71, 81);
            this.m_txtHomeAddress.MaxLength = 60;
            this.m_txtHomeAddress.Name = "m_txtHomeAddress";
            this.m_txtHomeAddress.Size = new System.Drawing.Size(515, 23);
            this.m_txtHomeAddress.TabIndex = 85;
            // 
            // m_txtHomePC
            // 
            this.m_txtHomePC.AccessibleDescription = "家庭邮编";
            this.m_txtHomePC.Location = new System.Drawing.Point(657, 83);
            this.m_txtHomePC.MaxLength = 10;
            this.m_txtHomePC.Name = "m_txtHomePC";
            this.m_txtHomePC.Size = new System.Drawing.Size(83, 23);
            this.m_txtHomePC.TabIndex = 90;
            // 
            // m_txtOfficePC
            // 
            this.m_txtOfficePC.AccessibleDescription = "办公邮编";
            this.m_txtOfficePC.Location = new System.Drawing.Point(657, 56);
            this.m_txtOfficePC.MaxLength = 10;
            this.m_txtOfficePC.Name = "m_txtOfficePC";
            this.m_txtOfficePC.Size = new System.Drawing.Size(83, 23);
            this.m_txtOfficePC.TabIndex = 80;
            // 
            // m_txtOfficeAddress
            // 
            this.m_txtOfficeAddress.AccessibleDescription = "工作地址";
            this.m_txtOfficeAddress.Location = new System.Drawing.Point(275, 55);
            this.m_txtOfficeAddress.MaxLength = 60;
            this.m_txtOfficeAddress.Name = "m_txtOfficeAddress";
            this.m_txtOfficeAddress.Size = new System.Drawing.Size(311, 23);
            this.m_txtOfficeAddress.TabIndex = 75;
            this.m_txtOfficeAddress.Text = "-";
            this.m_txtOfficeAddress.Visible = false;
            // 
            // m_txtIDCard
            // 
            this.m_txtIDCard.AccessibleDescription = "身份证号码";
            this.m_txtIDCard.Location = new System.Drawing.Point(84, 3);
            this.m_txtIDCard.MaxLength = 18;
            this.m_txtIDCard.Name = "m_txtIDCard";
            this.m_txtIDCard.Size = new System.Drawing.Size(172, 23);
            this.m_txtIDCard.TabIndex = 50;
            // 
            // m_txtCompanyName
            // 
            this.m_txtCompanyName.AccessibleDescription = "工作单位";
            this.m_txtCompanyName.Location = new System.Drawing.Point(112, 56);
            this.m_txtCompanyName.MaxLength = 60;
            this.m_txtCompanyName.Name = "m_txtCompanyName";
            this.m_txtCompanyName.Size = new System.Drawing.Size(475, 23);
            this.m_txtCompanyName.TabIndex = 70;
            // 
            // m_cboProvince
            // 
            this.m_cboProvince.BackColor = System.Drawing.Color.White;
            this.m_cboProvince.BorderColor = System.Drawing.Color.Black;
            this.m_cboProvince.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboProvince.DropButtonCursor = System.Windows.Forms.Cursors.Hand;
            this.m_cboProvince.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboProvince.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboProvince.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboProvince.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboProvince.ForeColor = System.Drawing.Color.Black;
            this.m_cboProvince.ListBackColor = System.Drawing.Color.White;
            this.m_cboProvince.ListForeColor = System.Drawing.Color.Black;
            this.m_cboProvince.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboProvince.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboProvince.Location = new System.Drawing.Point(308, 3);
            this.m_cboProvince.m_BlnEnableItemEventMenu = true;
            this.m_cboProvince.MaxLength = 32767;
            this.m_cboProvince.Name = "m_cboProvince";
            this.m_cboProvince.SelectedIndex = -1;
            this.m_cboProvince.SelectedItem = null;
            this.m_cboProvince.SelectionStart = 0;
            this.m_cboProvince.Size = new System.Drawing.Size(88, 23);
            this.m_cboProvince.TabIndex = 55;
            this.m_cboProvince.TextBackColor = System.Drawing.Color.White;
            this.m_cboProvince.TextForeColor = System.Drawing.Color.Black;
            this.m_cboProvince.SelectedIndexChanged += new System.EventHandler(this.m_cboProvince_SelectedIndexChanged);
            this.m_cboProvince.DropDown += new System.EventHandler(this.m_cboProvince_DropDown);
            this.m_cboProvince.evtTextChanged += new System.EventHandler(this.m_cboProvince_evtTextChanged);
            this.m_cboProvince.evtAddItem += new System.EventHandler(this.m_cboProvince_evtAddItem);
            this.m_cboProvince.evtModifyItem += new System.EventHandler(this.m_cboProvince_evtModifyItem);
            this.m_cboProvince.evtDelItem += new System.EventHandler(this.m_cboProvince_evtDelItem);
            // 
            // m_cboCounty
            // 
            this.m_cboCounty.BackColor = System.Drawing.Color.White;
            this.m_cboCounty.BorderColor = System.Drawing.Color.Black;
            this.m_cboCounty.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCounty.DropButtonCursor = System.Windows.Forms.Cursors.Hand;
            this.m_cboCounty.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCounty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCounty.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCounty.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCounty.ForeColor = System.Drawing.Color.Black;
            this.m_cboCounty.ListBackColor = System.Drawing.Color.White;
            this.m_cboCounty.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCounty.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCounty.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCounty.Location = new System.Drawing.Point(492, 3);
            this.m_cboCounty.m_BlnEnableItemEventMenu = true;
            this.m_cboCounty.MaxLength = 32767;
            this.m_cboCounty.Name = "m_cboCounty";
            this.m_cboCounty.SelectedIndex = -1;
            this.m_cboCounty.SelectedItem = null;
            this.m_cboCounty.SelectionStart = 0;
            this.m_cboCounty.Size = new System.Drawing.Size(88, 23);
            this.m_cboCounty.TabIndex = 65;
            this.m_cboCounty.TextBackColor = System.Drawing.Color.White;
            this.m_cboCounty.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCounty.DropDown += new System.EventHandler(this.m_cboCounty_DropDown);
            this.m_cboCounty.evtAddItem += new System.EventHandler(this.m_cboCounty_evtAddItem);
            this.m_cboCounty.evtModifyItem += new System.EventHandler(this.m_cboCounty_evtModifyItem);
            this.m_cboCounty.evtDelItem += new System.EventHandler(this.m_cboCounty_evtDelItem);
            // 
            // m_cboCity
            // 
            this.m_cboCity.BackColor = System.Drawing.Color.White;
            this.m_cboCity.BorderColor = System.Drawing.Color.Black;
            this.m_cboCity.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCity.DropButtonCursor = System.Windows.Forms.Cursors.Hand;
            this.m_cboCity.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCity.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCity.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCity.ForeColor = System.Drawing.Color.Black;
            this.m_cboCity.ListBackColor = System.Drawing.Color.White;
            this.m_cboCity.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCity.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCity.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCity.Location = new System.Drawing.Point(400, 3);
            this.m_cboCity.m_BlnEnableItemEventMenu = true;
            this.m_cboCity.MaxLength = 32767;
            this.m_cboCity.Name = "m_cboCity";
            this.m_cboCity.SelectedIndex = -1;
            this.m_cboCity.SelectedItem = null;
            this.m_cboCity.SelectionStart = 0;
            this.m_cboCity.Size = new System.Drawing.Size(88, 23);
            this.m_cboCity.TabIndex = 60;
            this.m_cboCity.TextBackColor = System.Drawing.Color.White;
            this.m_cboCity.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCity.SelectedIndexChanged += new System.EventHandler(this.m_cboCity_SelectedIndexChanged);
            this.m_cboCity.DropDown += new System.EventHandler(this.m_cboCity_DropDown);
            this.m_cboCity.evtTextChanged += new System.EventHandler(this.m_cboCity_evtTextChanged);
            this.m_cboCity.evtAddItem += new System.EventHandler(this.m_cboCity_evtAddItem);
            this.m_cboCity.evtModifyItem += new System.EventHandler(this.m_cboCity_evtModifyItem);
            this.m_cboCity.evtDelItem += new System.EventHandler(this.m_cboCity_evtDelItem);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(230, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 14);
            this.label1.TabIndex = 534;
            this.label1.Text = "地址:";
            this.label1.Visible = false;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Controls.Add(this.tabPage10);
            this.tabControl2.ImageList = this.imageList1;
            this.tabControl2.Location = new System.Drawing.Point(6, 85);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(797, 647);
            this.tabControl2.TabIndex = 41;
            // 
            // tabPage6
            // 
            this.tabPage6.AutoScroll = true;
            this.tabPage6.Controls.Add(this.panel2);
            this.tabPage6.Controls.Add(this.panel4);
            this.tabPage6.Controls.Add(this.panel1);
            this.tabPage6.ImageIndex = 3;
            this.tabPage6.Location = new System.Drawing.Point(4, 23);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(789, 620);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = "登记资料";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.label15);
            this.panel4.Controls.Add(this.m_txtBabyInHosWeight);
            this.panel4.Controls.Add(this.label16);
            this.panel4.Controls.Add(this.label14);
            this.panel4.Controls.Add(this.m_txtBabyBornWeight);
            this.panel4.Controls.Add(this.lblBabyBornWeight);
            this.panel4.Controls.Add(this.txtHealthID);
            this.panel4.Controls.Add(this.lblHealthCard);
            this.panel4.Controls.Add(this.m_txtOccupation);
            this.panel4.Controls.Add(this.m_cboModeOfPayment);
            this.panel4.Controls.Add(this.m_txtMarried);
            this.panel4.Controls.Add(this.m_txtNation);
            this.panel4.Controls.Add(this.m_txtCountry);
            this.panel4.Controls.Add(this.txtInsuranceNum);
            this.panel4.Controls.Add(this.lblModeOfPaymentTitle);
            this.panel4.Controls.Add(this.lblTimes);
            this.panel4.Controls.Add(this.lblMarriedTitle);
            this.panel4.Controls.Add(this.lblNationalityTitle);
            this.panel4.Controls.Add(this.lblNationTitle);
            this.panel4.Controls.Add(this.lblOccupationTitle);
            this.panel4.Controls.Add(this.m_txtNationality);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.lblTimesTitle);
            this.panel4.Controls.Add(this.m_dtpBirthDate);
            this.panel4.Controls.Add(this.lblTimesInHjalriria);
            this.panel4.Controls.Add(this.lblInuranceTitle);
            this.panel4.Controls.Add(this.lblProvinceTitle);
            this.panel4.Location = new System.Drawing.Point(10, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(751, 98);
            this.panel4.TabIndex = 1000000002;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(647, 70);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 14);
            this.label15.TabIndex = 30015;
            this.label15.Text = "千克";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_txtBabyInHosWeight
            // 
            this.m_txtBabyInHosWeight.AccessibleDescription = "新生儿入院体重";
            this.m_txtBabyInHosWeight.Location = new System.Drawing.Point(579, 67);
            this.m_txtBabyInHosWeight.MaxLength = 10;
            this.m_txtBabyInHosWeight.Name = "m_txtBabyInHosWeight";
            this.m_txtBabyInHosWeight.Size = new System.Drawing.Size(62, 23);
            this.m_txtBabyInHosWeight.TabIndex = 30014;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(468, 70);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(119, 14);
            this.label16.TabIndex = 30013;
            this.label16.Text = "新生儿入院体重：";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(427, 70);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 14);
            this.label14.TabIndex = 30012;
            this.label14.Text = "千克";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_txtBabyBornWeight
            // 
            this.m_txtBabyBornWeight.AccessibleDescription = "新生儿出生体重";
            this.m_txtBabyBornWeight.Location = new System.Drawing.Point(359, 67);
            this.m_txtBabyBornWeight.MaxLength = 10;
            this.m_txtBabyBornWeight.Name = "m_txtBabyBornWeight";
            this.m_txtBabyBornWeight.Size = new System.Drawing.Size(62, 23);
            this.m_txtBabyBornWeight.TabIndex = 30011;
            // 
            // lblBabyBornWeight
            // 
            this.lblBabyBornWeight.AutoSize = true;
            this.lblBabyBornWeight.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBabyBornWeight.Location = new System.Drawing.Point(248, 70);
            this.lblBabyBornWeight.Name = "lblBabyBornWeight";
            this.lblBabyBornWeight.Size = new System.Drawing.Size(119, 14);
            this.lblBabyBornWeight.TabIndex = 30010;
            this.lblBabyBornWeight.Text = "新生儿出生体重：";
            this.lblBabyBornWeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtHealthID
            // 
            this.txtHealthID.AccessibleDescription = "健康卡号";
            this.txtHealthID.BackColor = System.Drawing.Color.White;
            this.txtHealthID.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHealthID.ForeColor = System.Drawing.Color.Black;
            this.txtHealthID.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtHealthID.Location = new System.Drawing.Point(69, 8);
            this.txtHealthID.m_BlnIgnoreUserInfo = false;
            this.txtHealthID.m_BlnPartControl = false;
            this.txtHealthID.m_BlnReadOnly = false;
            this.txtHealthID.m_BlnUnderLineDST = false;
            this.txtHealthID.m_ClrDST = System.Drawing.Color.Red;
            this.txtHealthID.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtHealthID.m_IntCanModifyTime = 6;
            this.txtHealthID.m_IntPartControlLength = 0;
            this.txtHealthID.m_IntPartControlStartIndex = 0;
            this.txtHealthID.m_StrUserID = "";
            this.txtHealthID.m_StrUserName = "";
            this.txtHealthID.MaxLength = 50;
            this.txtHealthID.Multiline = false;
            this.txtHealthID.Name = "txtHealthID";
            this.txtHealthID.Size = new System.Drawing.Size(141, 20);
            this.txtHealthID.TabIndex = 30008;
            this.txtHealthID.Text = "";
            // 
            // lblHealthCard
            // 
            this.lblHealthCard.AutoSize = true;
            this.lblHealthCard.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHealthCard.ForeColor = System.Drawing.Color.Black;
            this.lblHealthCard.Location = new System.Drawing.Point(-2, 11);
            this.lblHealthCard.Name = "lblHealthCard";
            this.lblHealthCard.Size = new System.Drawing.Size(70, 14);
            this.lblHealthCard.TabIndex = 30009;
            this.lblHealthCard.Text = "健康卡号:";
            this.lblHealthCard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_txtOccupation
            // 
            this.m_txtOccupation.AccessibleDescription = "职业";
            this.m_txtOccupation.DisplayMember = "";
            this.m_txtOccupation.IsEnterShow = true;
            this.m_txtOccupation.Location = new System.Drawing.Point(579, 36);
            this.m_txtOccupation.m_objTag = occupationTag;
            this.m_txtOccupation.Name = "m_txtOccupation";
            this.m_txtOccupation.SelectedValue = "";
            this.m_txtOccupation.Size = new System.Drawing.Size(163, 23);
            this.m_txtOccupation.TabIndex = 29233;
            this.m_txtOccupation.Tag = occupationTag;
            // 
            // m_cboModeOfPayment
            // 
            this.m_cboModeOfPayment.AccessibleDescription = "医疗付款方式";
            this.m_cboModeOfPayment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboModeOfPayment.FormattingEnabled = true;
            this.m_cboModeOfPayment.Items.AddRange(new object[] {
            "",
            "城镇职工基本医疗保险",
            "城镇居民基本医疗保险",
            "新型农村合作医疗",
            "贫困救助",
            "商业医疗保险",
            "全公费",
            "全自费",
            "其他社会保险",
            "其他"});
            this.m_cboModeOfPayment.Location = new System.Drawing.Point(597, 7);
            this.m_cboModeOfPayment.Name = "m_cboModeOfPayment";
            this.m_cboModeOfPayment.Size = new System.Drawing.Size(145, 22);
            this.m_cboModeOfPayment.TabIndex = 30007;
            // 
            // m_txtMarried
            // 
            this.m_txtMarried.AccessibleDescription = "婚姻";
            this.m_txtMarried.Location = new System.Drawing.Point(180, 67);
            this.m_txtMarried.MaxLength = 10;
            this.m_txtMarried.Name = "m_txtMarried";
            this.m_txtMarried.Size = new System.Drawing.Size(62, 23);
            this.m_txtMarried.TabIndex = 40;
            // 
            // m_txtNation
            // 
            this.m_txtNation.AccessibleDescription = "民族";
            this.m_txtNation.Location = new System.Drawing.Point(45, 67);
            this.m_txtNation.MaxLength = 50;
            this.m_txtNation.Name = "m_txtNation";
            this.m_txtNation.Size = new System.Drawing.Size(74, 23);
            this.m_txtNation.TabIndex = 35;
            // 
            // m_txtCountry
            // 
            this.m_txtCountry.AccessibleDescription = "省(市)";
            this.m_txtCountry.Location = new System.Drawing.Point(422, 36);
            this.m_txtCountry.MaxLength = 20;
            this.m_txtCountry.Name = "m_txtCountry";
            this.m_txtCountry.Size = new System.Drawing.Size(110, 23);
            this.m_txtCountry.TabIndex = 25;
            // 
            // m_txtNationality
            // 
            this.m_txtNationality.AccessibleDescription = "国家";
            this.m_txtNationality.Location = new System.Drawing.Point(266, 36);
            this.m_txtNationality.MaxLength = 20;
            this.m_txtNationality.Name = "m_txtNationality";
            this.m_txtNationality.Size = new System.Drawing.Size(93, 23);
            this.m_txtNationality.TabIndex = 20;
            // 
            // m_dtpBirthDate
            // 
            this.m_dtpBirthDate.CustomFormat = "yyyy年MM月dd日 HH:mm:ss";
            this.m_dtpBirthDate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpBirthDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpBirthDate.Location = new System.Drawing.Point(69, 36);
            this.m_dtpBirthDate.Name = "m_dtpBirthDate";
            this.m_dtpBirthDate.Size = new System.Drawing.Size(141, 23);
            this.m_dtpBirthDate.TabIndex = 15;
            // 
            // tabPage7
            // 
            this.tabPage7.AutoScroll = true;
            this.tabPage7.Controls.Add(this.dgDiagnosis3zhongyi);
            this.tabPage7.Controls.Add(this.label56);
            this.tabPage7.Controls.Add(this.label53);
            this.tabPage7.Controls.Add(this.label54);
            this.tabPage7.Controls.Add(this.txtOutMin);
            this.tabPage7.Controls.Add(this.txtOutHour);
            this.tabPage7.Controls.Add(this.label55);
            this.tabPage7.Controls.Add(this.txtOutDay);
            this.tabPage7.Controls.Add(this.label52);
            this.tabPage7.Controls.Add(this.label51);
            this.tabPage7.Controls.Add(this.txtInMin);
            this.tabPage7.Controls.Add(this.txtInHour);
            this.tabPage7.Controls.Add(this.label50);
            this.tabPage7.Controls.Add(this.txtInDay);
            this.tabPage7.Controls.Add(this.label49);
            this.tabPage7.Controls.Add(this.txtRespNurse);
            this.tabPage7.Controls.Add(this.m_cmdRespNurse);
            this.tabPage7.Controls.Add(this.dtpQCTime);
            this.tabPage7.Controls.Add(this.txtAttendInForAdvancesStudyDt);
            this.tabPage7.Controls.Add(this.m_cmdAttendInForAdvancesStudyDt);
            this.tabPage7.Controls.Add(this.txtCoder);
            this.tabPage7.Controls.Add(this.txtInHjalririaDt);
            this.tabPage7.Controls.Add(this.txtQCNurse);
            this.tabPage7.Controls.Add(this.txtIntern);
            this.tabPage7.Controls.Add(this.txtDt);
            this.tabPage7.Controls.Add(this.txtQCDt);
            this.tabPage7.Controls.Add(this.txtSubDirectorDt);
            this.tabPage7.Controls.Add(this.txtDirectorDt);
            this.tabPage7.Controls.Add(this.gpbQuality);
            this.tabPage7.Controls.Add(this.lblQualityTitle);
            this.tabPage7.Controls.Add(this.lblQCDateTitle);
            this.tabPage7.Controls.Add(this.m_cmdQCNurse);
            this.tabPage7.Controls.Add(this.m_cmdQCDt);
            this.tabPage7.Controls.Add(this.m_cmdCoder);
            this.tabPage7.Controls.Add(this.m_cmdIntern);
            this.tabPage7.Controls.Add(this.m_cmdInHjalririaDt);
            this.tabPage7.Controls.Add(this.m_grpAccordWithDiagnosisTitle);
            this.tabPage7.Controls.Add(this.m_cmdDt);
            this.tabPage7.Controls.Add(this.lblSalveTitle);
            this.tabPage7.Controls.Add(this.m_cmdSubDirectorDt);
            this.tabPage7.Controls.Add(this.txtSalveTimes);
            this.tabPage7.Controls.Add(this.lblTims2);
            this.tabPage7.Controls.Add(this.m_cmdDirectorDt);
            this.tabPage7.Controls.Add(this.lblSuccessTitle);
            this.tabPage7.Controls.Add(this.lblTimes3);
            this.tabPage7.Controls.Add(this.txtSalveSuccess);
            this.tabPage7.Controls.Add(this.txtSensitive);
            this.tabPage7.Controls.Add(this.label48);
            this.tabPage7.Controls.Add(this.txtInAgain);
            this.tabPage7.Controls.Add(this.groupBox1);


        }
    }
}
