using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    partial class frmInputPatientInfoWithoutDisplay
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInputPatientInfoWithoutDisplay));
            this.ctlCboPatient = new System.Windows.Forms.ComboBox();
            this.ctlCboSelectArea = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblPatientName = new System.Windows.Forms.Label();
            this.lblPatientAge = new System.Windows.Forms.Label();
            this.lblInpatientID = new System.Windows.Forms.Label();
            this.lblSex = new System.Windows.Forms.Label();
            this.lblBedNum = new System.Windows.Forms.Label();
            this.lblDept = new System.Windows.Forms.Label();
            this.lvPatient = new System.Windows.Forms.ListView();
            this.columnPatientName = new System.Windows.Forms.ColumnHeader();
            this.columnSex = new System.Windows.Forms.ColumnHeader();
            this.columnPatientAge = new System.Windows.Forms.ColumnHeader();
            this.columnInpatientID = new System.Windows.Forms.ColumnHeader();
            this.bedno = new System.Windows.Forms.ColumnHeader();
            this.cboThingsLst = new System.Windows.Forms.ComboBox();
            this.cboInsetType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMinitus = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHour = new System.Windows.Forms.TextBox();
            this.btnDelThing = new ctlCustomButton();
            this.btnAddThing = new ctlCustomButton();
            this.btnSave = new ctlCustomButton();
            this.ctlCustomDateTimePick = new ctlCustomDateTimePick();
            this.recordInfoGird1 = new RecordInfoGird(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlCboPatient
            // 
            this.ctlCboPatient.FormattingEnabled = true;
            this.ctlCboPatient.Location = new System.Drawing.Point(207, 65);
            this.ctlCboPatient.Name = "ctlCboPatient";
            this.ctlCboPatient.Size = new System.Drawing.Size(191, 20);
            this.ctlCboPatient.TabIndex = 24;
            this.ctlCboPatient.SelectedIndexChanged += new System.EventHandler(this.ctlCboPatient_SelectedIndexChanged);
            this.ctlCboPatient.TextChanged += new System.EventHandler(this.ctlCboPatient_TextChanged);
            this.ctlCboPatient.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlCboPatient_KeyDown);
            // 
            // ctlCboSelectArea
            // 
            this.ctlCboSelectArea.FormattingEnabled = true;
            this.ctlCboSelectArea.Location = new System.Drawing.Point(12, 66);
            this.ctlCboSelectArea.Name = "ctlCboSelectArea";
            this.ctlCboSelectArea.Size = new System.Drawing.Size(183, 20);
            this.ctlCboSelectArea.TabIndex = 23;
            this.ctlCboSelectArea.SelectedIndexChanged += new System.EventHandler(this.ctlCboSelectArea_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.label2.Location = new System.Drawing.Point(204, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 19);
            this.label2.TabIndex = 22;
            this.label2.Text = "选择病人";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.label1.Location = new System.Drawing.Point(7, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 19);
            this.label1.TabIndex = 21;
            this.label1.Text = "选择病区";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblPatientName);
            this.panel1.Controls.Add(this.lblPatientAge);
            this.panel1.Controls.Add(this.lblInpatientID);
            this.panel1.Controls.Add(this.lblSex);
            this.panel1.Controls.Add(this.lblBedNum);
            this.panel1.Controls.Add(this.lblDept);
            this.panel1.Location = new System.Drawing.Point(12, 93);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(460, 74);
            this.panel1.TabIndex = 42;
            // 
            // lblPatientName
            // 
            this.lblPatientName.AutoSize = true;
            this.lblPatientName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPatientName.Location = new System.Drawing.Point(16, 16);
            this.lblPatientName.Name = "lblPatientName";
            this.lblPatientName.Size = new System.Drawing.Size(44, 17);
            this.lblPatientName.TabIndex = 5;
            this.lblPatientName.Text = "姓名：";
            // 
            // lblPatientAge
            // 
            this.lblPatientAge.AutoSize = true;
            this.lblPatientAge.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPatientAge.Location = new System.Drawing.Point(125, 16);
            this.lblPatientAge.Name = "lblPatientAge";
            this.lblPatientAge.Size = new System.Drawing.Size(44, 17);
            this.lblPatientAge.TabIndex = 6;
            this.lblPatientAge.Text = "年龄：";
            // 
            // lblInpatientID
            // 
            this.lblInpatientID.AutoSize = true;
            this.lblInpatientID.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInpatientID.Location = new System.Drawing.Point(234, 16);
            this.lblInpatientID.Name = "lblInpatientID";
            this.lblInpatientID.Size = new System.Drawing.Size(56, 17);
            this.lblInpatientID.TabIndex = 7;
            this.lblInpatientID.Text = "住院号：";
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSex.Location = new System.Drawing.Point(369, 16);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(44, 17);
            this.lblSex.TabIndex = 9;
            this.lblSex.Text = "性别：";
            // 
            // lblBedNum
            // 
            this.lblBedNum.AccessibleDescription = "";
            this.lblBedNum.AutoSize = true;
            this.lblBedNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBedNum.Location = new System.Drawing.Point(16, 46);
            this.lblBedNum.Name = "lblBedNum";
            this.lblBedNum.Size = new System.Drawing.Size(44, 17);
            this.lblBedNum.TabIndex = 13;
            this.lblBedNum.Text = "床号：";
            // 
            // lblDept
            // 
            this.lblDept.AutoSize = true;
            this.lblDept.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDept.Location = new System.Drawing.Point(125, 46);
            this.lblDept.Name = "lblDept";
            this.lblDept.Size = new System.Drawing.Size(44, 17);
            this.lblDept.TabIndex = 14;
            this.lblDept.Text = "科室：";
            // 
            // lvPatient
            // 
            this.lvPatient.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnPatientName,
            this.columnSex,
            this.columnPatientAge,
            this.columnInpatientID,
            this.bedno});
            this.lvPatient.Location = new System.Drawing.Point(206, 87);
            this.lvPatient.Name = "lvPatient";
            this.lvPatient.Size = new System.Drawing.Size(271, 119);
            this.lvPatient.TabIndex = 180;
            this.lvPatient.UseCompatibleStateImageBehavior = false;
            this.lvPatient.View = System.Windows.Forms.View.Details;
            this.lvPatient.Visible = false;
            this.lvPatient.Click += new System.EventHandler(this.lvPatient_Click);
            // 
            // columnPatientName
            // 
            this.columnPatientName.Text = "病人名字";
            // 
            // columnSex
            // 
            this.columnSex.Text = "性别";
            this.columnSex.Width = 45;
            // 
            // columnPatientAge
            // 
            this.columnPatientAge.Text = "年龄";
            this.columnPatientAge.Width = 45;
            // 
            // columnInpatientID
            // 
            this.columnInpatientID.Text = "住院号";
            this.columnInpatientID.Width = 55;
            // 
            // bedno
            // 
            this.bedno.Text = "床号";
            // 
            // cboThingsLst
            // 
            this.cboThingsLst.Enabled = false;
            this.cboThingsLst.FormattingEnabled = true;
            this.cboThingsLst.Location = new System.Drawing.Point(295, 174);
            this.cboThingsLst.Name = "cboThingsLst";
            this.cboThingsLst.Size = new System.Drawing.Size(120, 20);
            this.cboThingsLst.TabIndex = 190;
            // 
            // cboInsetType
            // 
            this.cboInsetType.Enabled = false;
            this.cboInsetType.FormattingEnabled = true;
            this.cboInsetType.Location = new System.Drawing.Point(116, 174);
            this.cboInsetType.Name = "cboInsetType";
            this.cboInsetType.Size = new System.Drawing.Size(94, 20);
            this.cboInsetType.TabIndex = 188;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Enabled = false;
            this.label6.Location = new System.Drawing.Point(93, 177);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 187;
            this.label6.Text = "分";
            // 
            // txtMinitus
            // 
            this.txtMinitus.Enabled = false;
            this.txtMinitus.Location = new System.Drawing.Point(63, 174);
            this.txtMinitus.Name = "txtMinitus";
            this.txtMinitus.Size = new System.Drawing.Size(25, 21);
            this.txtMinitus.TabIndex = 186;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Enabled = false;
            this.label5.Location = new System.Drawing.Point(44, 177);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 185;
            this.label5.Text = "时";
            // 
            // txtHour
            // 
            this.txtHour.Enabled = false;
            this.txtHour.Location = new System.Drawing.Point(16, 174);
            this.txtHour.Name = "txtHour";
            this.txtHour.Size = new System.Drawing.Size(25, 21);
            this.txtHour.TabIndex = 184;
            // 
            // btnDelThing
            // 
            this.btnDelThing.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btnDelThing.BorderWidth = 2;
            this.btnDelThing.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btnDelThing.ButtonCornerRadius = 4;
            this.btnDelThing.Enabled = false;
            this.btnDelThing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelThing.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnDelThing.ForeColor = System.Drawing.Color.White;
            this.btnDelThing.IsMouseDown = false;
            this.btnDelThing.IsMouseIn = false;
            this.btnDelThing.Location = new System.Drawing.Point(421, 175);
            this.btnDelThing.MouseClickColor = System.Drawing.Color.Orange;
            this.btnDelThing.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnDelThing.Name = "btnDelThing";
            this.btnDelThing.Size = new System.Drawing.Size(32, 20);
            this.btnDelThing.TabIndex = 191;
            this.btnDelThing.Text = "删除";
            this.btnDelThing.UseVisualStyleBackColor = true;
            this.btnDelThing.Click += new System.EventHandler(this.btnDelThing_Click);
            // 
            // btnAddThing
            // 
            this.btnAddThing.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btnAddThing.BorderWidth = 2;
            this.btnAddThing.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btnAddThing.ButtonCornerRadius = 4;
            this.btnAddThing.Enabled = false;
            this.btnAddThing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddThing.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnAddThing.ForeColor = System.Drawing.Color.White;
            this.btnAddThing.IsMouseDown = false;
            this.btnAddThing.IsMouseIn = false;
            this.btnAddThing.Location = new System.Drawing.Point(216, 174);
            this.btnAddThing.MouseClickColor = System.Drawing.Color.Orange;
            this.btnAddThing.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnAddThing.Name = "btnAddThing";
            this.btnAddThing.Size = new System.Drawing.Size(67, 20);
            this.btnAddThing.TabIndex = 189;
            this.btnAddThing.Text = "插入事件";
            this.btnAddThing.UseVisualStyleBackColor = true;
            this.btnAddThing.Click += new System.EventHandler(this.btnAddThing_Click);
            // 
            // btnSave
            // 
            this.btnSave.BorderColor = System.Drawing.Color.Gray;
            this.btnSave.BorderWidth = 2;
            this.btnSave.ButtonBackColor = System.Drawing.Color.White;
            this.btnSave.ButtonCornerRadius = 3;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.IsMouseDown = false;
            this.btnSave.IsMouseIn = false;
            this.btnSave.Location = new System.Drawing.Point(208, 12);
            this.btnSave.MouseClickColor = System.Drawing.Color.Orange;
            this.btnSave.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 183;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ctlCustomDateTimePick
            // 
            this.ctlCustomDateTimePick.BackColor = System.Drawing.Color.White;
            this.ctlCustomDateTimePick.BorderColor = System.Drawing.Color.Silver;
            this.ctlCustomDateTimePick.DataDayColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.ctlCustomDateTimePick.Location = new System.Drawing.Point(11, 13);
            this.ctlCustomDateTimePick.Name = "ctlCustomDateTimePick";
            this.ctlCustomDateTimePick.Open = false;
            this.ctlCustomDateTimePick.PanelChangeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.ctlCustomDateTimePick.Size = new System.Drawing.Size(184, 20);
            this.ctlCustomDateTimePick.TabIndex = 182;
            this.ctlCustomDateTimePick.Value = new System.DateTime(2018, 1, 25, 15, 36, 6, 642);
            this.ctlCustomDateTimePick.ValueChange += new ctlCustomDateTimePick.ValueChangeHandler(this.ctlCustomDateTimePick_ValueChange);
            // 
            // recordInfoGird1
            // 
            this.recordInfoGird1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.recordInfoGird1.ColumnsCount = 12;
            this.recordInfoGird1.DefaultHeight = 30;
            this.recordInfoGird1.DefaultWidth = 60;
            this.recordInfoGird1.EnableSort = false;
            this.recordInfoGird1.Int_ManyScale = ((System.Collections.Generic.List<jalmeDor.Pub.TempCharTool.ValueObject.ScaleInfo>)(resources.GetObject("recordInfoGird1.Int_ManyScale")));
            this.recordInfoGird1.Int_TimeCount = ((System.Collections.Generic.List<int>)(resources.GetObject("recordInfoGird1.Int_TimeCount")));
            this.recordInfoGird1.Location = new System.Drawing.Point(12, 212);
            this.recordInfoGird1.Name = "recordInfoGird1";
            this.recordInfoGird1.OptimizeMode = SourceGrid.CellOptimizeMode.ForColumns;
            this.recordInfoGird1.RowInfos = ((System.Collections.Generic.List<jalmeDor.Pub.TempCharTool.ValueObject.RowInfo>)(resources.GetObject("recordInfoGird1.RowInfos")));
            this.recordInfoGird1.RowsCount = 7;
            this.recordInfoGird1.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.recordInfoGird1.Size = new System.Drawing.Size(460, 390);
            this.recordInfoGird1.TabIndex = 181;
            this.recordInfoGird1.TabStop = true;
            this.recordInfoGird1.ToolTipText = "";
            // 
            // frmInputPatientInfoWithoutDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(484, 612);
            this.Controls.Add(this.btnDelThing);
            this.Controls.Add(this.cboThingsLst);
            this.Controls.Add(this.btnAddThing);
            this.Controls.Add(this.cboInsetType);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtMinitus);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtHour);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.ctlCustomDateTimePick);
            this.Controls.Add(this.recordInfoGird1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ctlCboPatient);
            this.Controls.Add(this.lvPatient);
            this.Controls.Add(this.ctlCboSelectArea);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.Name = "frmInputPatientInfoWithoutDisplay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批量录入三测信息";
            this.Load += new System.EventHandler(this.frmInputPatientInfoWithoutDisplay_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox ctlCboPatient;
        private System.Windows.Forms.ComboBox ctlCboSelectArea;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblPatientName;
        private System.Windows.Forms.Label lblPatientAge;
        private System.Windows.Forms.ListView lvPatient;
        private System.Windows.Forms.ColumnHeader columnPatientName;
        private System.Windows.Forms.ColumnHeader columnSex;
        private System.Windows.Forms.ColumnHeader columnPatientAge;
        private System.Windows.Forms.ColumnHeader columnInpatientID;
        private System.Windows.Forms.ColumnHeader bedno;
        private System.Windows.Forms.Label lblInpatientID;
        private System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.Label lblBedNum;
        private System.Windows.Forms.Label lblDept;
        private RecordInfoGird recordInfoGird1;
        private ctlCustomDateTimePick ctlCustomDateTimePick;
        private ctlCustomButton btnSave;
        private ctlCustomButton btnDelThing;
        private System.Windows.Forms.ComboBox cboThingsLst;
        private ctlCustomButton btnAddThing;
        private System.Windows.Forms.ComboBox cboInsetType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtMinitus;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtHour;
    }
}
