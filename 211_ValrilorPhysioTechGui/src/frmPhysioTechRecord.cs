/*
 * Defines an MDI child form that lists therapy records in a grid and leaves loading and detail
 * display to a clsctl_PhysioTechRecord controller. The Find button calls the controller's load,
 * and a double-click on a row passes that row's hidden record id to the controller. The grid,
 * pickers and patient-name box are public, so code outside the form can read and fill them.
 */
using jalmeDor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace Valrilor.PhysioTech.Gui
{
    public class frmPhysioTechRecord : frmMDI_Child_Base
    {
        private IContainer components = (IContainer)null;

        public DataGridView dgvData;
        private Panel panel1;

        public DateTimePicker dateTimePicker2;

        public DateTimePicker dateTimePicker1;

        private Label label2;

        private jalmeDor.Base.Control.UCButtonEx btnFind;
        public jalmeDor.Base.Control.UCTextBoxEx txtPatientName;
        private Label label1;
        private Label labDeviceName;
        private DataGridViewTextBoxColumn rowid;
        private DataGridViewTextBoxColumn colTherapyRecordId;
        private DataGridViewTextBoxColumn colPatientID;
        /// <summary>
        /// Only this column and the three after it set a DataPropertyName; the other columns bind
        /// to no source column.
        /// </summary>
        private DataGridViewTextBoxColumn colphysiotechID;
        private DataGridViewTextBoxColumn colPhysiotechSerial;
        private DataGridViewTextBoxColumn DEVICENAME;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn colPackageName;
        private DataGridViewTextBoxColumn colPlanName;
        private DataGridViewTextBoxColumn colTherapyStatus;
        private DataGridViewTextBoxColumn colTherapyBegin;
        private DataGridViewTextBoxColumn colTherapyEnd;
        private DataGridViewTextBoxColumn colTreatResult;
        private DataGridViewTextBoxColumn colTreatExperience;
        private DataGridViewTextBoxColumn colTeatAssess;

        public frmPhysioTechRecord()
        {
            this.InitializeComponent();
            // Assigning Text makes the picker parse this string; the fixed 00时00分00秒 part sets the
            // range start to midnight today.
            this.dateTimePicker1.Text = DateTime.Now.ToString("yyyy年MM月dd日00时00分00秒");

            this.dateTimePicker2.Text = DateTime.Now.ToString("yyyy年MM月dd日23时59分59秒");
        }

        public override void CreateController()
        {
            // The handlers below cast objController to this type, so it must be created here
            // before any click.
            this.objController = new clsctl_PhysioTechRecord();
            this.objController.Set_GUI_Apperance((jalmeDor.Base.Gui.frmMDI_Child_Base)this);
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            ((clsctl_PhysioTechRecord)objController).m_mthLoad();
        }

     

        private void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on headers report an index of -1, so they are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // The id is read from the hidden cell by column name; an empty cell gives null, which
            // is passed on as is.
            string recordId = this.dgvData.Rows[e.RowIndex].Cells["colTherapyRecordId"].Value?.ToString();
            ((clsctl_PhysioTechRecord)this.objController).m_mthShowfrmDetail(recordId);
        }

      

        /// <summary>
        /// InitializeComponent never assigns components, so normally only the base dispose does
        /// work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvData = new DataGridView();
            this.panel1 = new Panel();
            this.dateTimePicker2 = new DateTimePicker();
            this.dateTimePicker1 = new DateTimePicker();
            this.label2 = new Label();
            this.btnFind = new jalmeDor.Base.Control.UCButtonEx();
            this.txtPatientName = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label1 = new Label();
            this.labDeviceName = new Label();
            this.rowid = new DataGridViewTextBoxColumn();
            colTherapyRecordId = new DataGridViewTextBoxColumn();
            this.colPatientID = new DataGridViewTextBoxColumn();
            this.colphysiotechID = new DataGridViewTextBoxColumn();
            this.colPhysiotechSerial = new DataGridViewTextBoxColumn();
            this.DEVICENAME = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.colPackageName = new DataGridViewTextBoxColumn();
            this.colPlanName = new DataGridViewTextBoxColumn();
            this.colTherapyStatus = new DataGridViewTextBoxColumn();
            this.colTherapyBegin = new DataGridViewTextBoxColumn();
            this.colTherapyEnd = new DataGridViewTextBoxColumn();
            this.colTreatResult = new DataGridViewTextBoxColumn();
            this.colTreatExperience = new DataGridViewTextBoxColumn();
            this.colTeatAssess = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.dgvData).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.BackgroundColor = Color.White;
            this.dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange((DataGridViewColumn)this.rowid, (DataGridViewColumn)colTherapyRecordId, (DataGridViewColumn)this.colPatientID, (DataGridViewColumn)this.colphysiotechID, (DataGridViewColumn)this.colPhysiotechSerial, (DataGridViewColumn)this.DEVICENAME, (DataGridViewColumn)this.dataGridViewTextBoxColumn2, (DataGridViewColumn)this.colPackageName, (DataGridViewColumn)this.colPlanName, (DataGridViewColumn)this.colTherapyStatus, (DataGridViewColumn)this.colTherapyBegin, (DataGridViewColumn)this.colTherapyEnd, (DataGridViewColumn)this.colTreatResult, (DataGridViewColumn)this.colTreatExperience, (DataGridViewColumn)this.colTeatAssess);
            this.dgvData.Dock = DockStyle.Fill;
            this.dgvData.Location = new Point(0, 75);
            this.dgvData.Margin = new Padding(4);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersWidth = 25;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new Size(1459, 644);
            this.dgvData.TabIndex = 6;
            this.dgvData.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvData_CellDoubleClick);
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add((Control)this.dateTimePicker2);
            this.panel1.Controls.Add((Control)this.dateTimePicker1);
            this.panel1.Controls.Add((Control)this.label2);
            this.panel1.Controls.Add((Control)this.btnFind);
            this.panel1.Controls.Add((Control)this.txtPatientName);
            this.panel1.Controls.Add((Control)this.label1);
            this.panel1.Controls.Add((Control)this.labDeviceName);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1459, 75);
            this.panel1.TabIndex = 5;
            this.dateTimePicker2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker2.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(350, 26);
            this.dateTimePicker2.Margin = new Padding(4, 5, 4, 5);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(198, 29);
            this.dateTimePicker2.TabIndex = 552;
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker1.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(113, 26);
            this.dateTimePicker1.Margin = new Padding(4, 5, 4, 5);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(205, 29);
            this.dateTimePicker1.TabIndex = 551;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.label2.Location = new Point(324, 32);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(44, 23);
            this.label2.TabIndex = 550;
            this.label2.Text = "到：";
            this.btnFind.BackColor = Color.FromArgb(58, 151, 238);
            this.btnFind.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.CutOff;
            this.btnFind.ConerRadius = 5;
            this.btnFind.FlatAppearance.MouseDownBackColor = Color.FromArgb(58, 151, 238);
            this.btnFind.FlatAppearance.MouseOverBackColor = Color.FromArgb(30, 129, 219);
            this.btnFind.FlatStyle = FlatStyle.Flat;
            this.btnFind.Font = new Font("微软雅黑", 9.75f);
            this.btnFind.ForeColor = Color.White;
            this.btnFind.ImageNameDefalut = "";
            this.btnFind.ImageNameMouseMove = "";
            this.btnFind.IsRadius = true;
            this.btnFind.IsShowRect = true;
            this.btnFind.Location = new Point(880, 18);
            this.btnFind.Margin = new Padding(5, 6, 5, 6);
            this.btnFind.MouthMoveColor = Color.FromArgb(30, 129, 219);
            this.btnFind.Name = "btnFind";
            this.btnFind.RectColor = Color.FromArgb(0, 124, 177);
            this.btnFind.RectWidth = 1;
            this.btnFind.Size = new Size(123, 39);
            this.btnFind.TabIndex = 548;
            this.btnFind.Text = "查询";
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            this.txtPatientName.BackColor = Color.White;
            this.txtPatientName.BorderColor = Color.FromArgb(205, 205, 205);
            this.txtPatientName.BorderStyle = BorderStyle.FixedSingle;
            this.txtPatientName.BorderWidth = 1;
            this.txtPatientName.EmptyTextTip = (string)null;
            this.txtPatientName.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.txtPatientName.Location = new Point(649, 26);
            this.txtPatientName.Margin = new Padding(5, 8, 5, 8);
            this.txtPatientName.Name = "txtPatientName";
            this.txtPatientName.Size = new Size(188, 27);
            this.txtPatientName.TabIndex = 546;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 10f);
            this.label1.Location = new Point(557, 30);
            this.label1.Margin = new Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(82, 23);
            this.label1.TabIndex = 545;
            this.label1.Text = "患者名称:";
            this.labDeviceName.AutoSize = true;
            this.labDeviceName.Font = new Font("微软雅黑", 10f);
            this.labDeviceName.Location = new Point(23, 29);
            this.labDeviceName.Margin = new Padding(5, 0, 5, 0);
            this.labDeviceName.Name = "labDeviceName";
            this.labDeviceName.Size = new Size(82, 23);
            this.labDeviceName.TabIndex = 543;
            this.labDeviceName.Text = "理疗日期:";
            this.rowid.HeaderText = "";
            this.rowid.MinimumWidth = 6;
            this.rowid.Name = "rowid";
            this.rowid.Width = 50;
            colTherapyRecordId.HeaderText = "";
            colTherapyRecordId.MinimumWidth = 6;
            colTherapyRecordId.Name = "colTherapyRecordId";
            colTherapyRecordId.Visible = false;
            colTherapyRecordId.Width = 125;
            this.colPatientID.HeaderText = "患者ID";
            this.colPatientID.MinimumWidth = 6;
            this.colPatientID.Name = "colPatientID";
            this.colPatientID.Width = 125;
            this.colphysiotechID.DataPropertyName = "PHYSIOTECHID_CHR";
            this.colphysiotechID.HeaderText = "患者姓名";
            this.colphysiotechID.MinimumWidth = 6;
            this.colphysiotechID.Name = "colphysiotechID";
            this.colphysiotechID.Width = 125;
            this.colPhysiotechSerial.DataPropertyName = "PHYSIOTECHSERIAL_CHR";
            this.colPhysiotechSerial.HeaderText = "设备主板ID";
            this.colPhysiotechSerial.MinimumWidth = 6;
            this.colPhysiotechSerial.Name = "colPhysiotechSerial";
            this.colPhysiotechSerial.Width = 125;
            this.DEVICENAME.DataPropertyName = "PHYSIOTECHNAME_VCHR";
            this.DEVICENAME.HeaderText = "设备名称";
            this.DEVICENAME.MinimumWidth = 6;
            this.DEVICENAME.Name = "DEVICENAME";
            this.DEVICENAME.Width = 150;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "PHYSIOTECH_MODEL_ID_CHR";
            this.dataGridViewTextBoxColumn2.HeaderText = "设备型号";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 150;
            this.colPackageName.HeaderText = "套餐名称";
            this.colPackageName.MinimumWidth = 6;
            this.colPackageName.Name = "colPackageName";
            this.colPackageName.Width = 200;
            this.colPlanName.HeaderText = "方案名称";
            this.colPlanName.MinimumWidth = 6;
            this.colPlanName.Name = "colPlanName";
            this.colPlanName.Width = 200;
            this.colTherapyStatus.HeaderText = "理疗状态";
            this.colTherapyStatus.MinimumWidth = 6;
            this.colTherapyStatus.Name = "colTherapyStatus";
            this.colTherapyStatus.Width = 125;
            this.colTherapyBegin.HeaderText = "治疗开始时间";
            this.colTherapyBegin.MinimumWidth = 6;
            this.colTherapyBegin.Name = "colTherapyBegin";
            this.colTherapyBegin.Width = 150;
            this.colTherapyEnd.HeaderText = "治疗结束时间";
            this.colTherapyEnd.MinimumWidth = 6;
            this.colTherapyEnd.Name = "colTherapyEnd";
            this.colTherapyEnd.Width = 150;
            this.colTreatResult.HeaderText = "用户治疗效果反馈";
            this.colTreatResult.MinimumWidth = 6;
            this.colTreatResult.Name = "colTreatResult";
            this.colTreatResult.Width = 120;
            this.colTreatExperience.HeaderText = "用户治疗体验反馈";
            this.colTreatExperience.MinimumWidth = 6;
            this.colTreatExperience.Name = "colTreatExperience";
            this.colTreatExperience.Width = 120;
            this.colTeatAssess.HeaderText = "总体评分（满分100）";
            this.colTeatAssess.MinimumWidth = 6;
            this.colTeatAssess.Name = "colTeatAssess";
            this.colTeatAssess.Width = 120;
            this.AutoScaleDimensions = new SizeF(8f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1459, 719);
            this.Controls.Add((Control)this.dgvData);
            this.Controls.Add((Control)this.panel1);
            this.Margin = new Padding(5);
            this.Name = nameof(frmPhysioTechRecord);
            this.Text = "理疗仪理疗记录信息";
            ((ISupportInitialize)this.dgvData).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
