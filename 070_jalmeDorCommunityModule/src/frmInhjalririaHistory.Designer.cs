#region

using System;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace jalmeDor.CommunityModule
{
    public partial class frmInhjalririaHistory
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_lblTitle1 = new System.Windows.Forms.Label();
            this.m_cmdDel = new System.Windows.Forms.Button();
            this.m_lsvInhjalririaHistory = new System.Windows.Forms.ListView();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.m_cmdAdd = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.m_dtpDate1 = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_lblTitle2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtReason = new System.Windows.Forms.TextBox();
            this.m_dtpDate2 = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtInpatientID = new System.Windows.Forms.TextBox();
            this.m_txtHjalririaName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lblTitle1
            // 
            this.m_lblTitle1.AutoSize = true;
            this.m_lblTitle1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lblTitle1.Location = new System.Drawing.Point(36, 13);
            this.m_lblTitle1.Name = "m_lblTitle1";
            this.m_lblTitle1.Size = new System.Drawing.Size(68, 20);
            this.m_lblTitle1.TabIndex = 2;
            this.m_lblTitle1.Text = "入院日期:";
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdDel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdDel.ForeColor = System.Drawing.Color.FromArgb(73,90,118);
            this.m_cmdDel.Location = new System.Drawing.Point(366, 25);
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Size = new System.Drawing.Size(110, 34);
            this.m_cmdDel.TabIndex = 2;
            this.m_cmdDel.Text = "删除(&D)";
            this.m_cmdDel.UseVisualStyleBackColor = true;
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            this.m_cmdDel.MouseDown += new MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdDel.MouseLeave += new EventHandler(this.m_button_setMouseLeave);
            this.m_cmdDel.MouseMove += new MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_lsvInhjalririaHistory
            // 
            this.m_lsvInhjalririaHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader29,
            this.columnHeader27,
            this.columnHeader30,
            this.columnHeader1,
            this.columnHeader2});
            this.m_lsvInhjalririaHistory.Dock = DockStyle.Fill;
            this.m_lsvInhjalririaHistory.Font = new System.Drawing.Font(
                "微软雅黑", 10.5F);
            this.m_lsvInhjalririaHistory.FullRowSelect = true;
            this.m_lsvInhjalririaHistory.GridLines = true;
            this.m_lsvInhjalririaHistory.Location = new System.Drawing.Point(0, 118);
            this.m_lsvInhjalririaHistory.MultiSelect = false;
            this.m_lsvInhjalririaHistory.Name = "m_lsvInhjalririaHistory";
            this.m_lsvInhjalririaHistory.Size = new System.Drawing.Size(696, 292);
            this.m_lsvInhjalririaHistory.TabIndex = 1;
            this.m_lsvInhjalririaHistory.UseCompatibleStateImageBehavior = false;
            this.m_lsvInhjalririaHistory.View = System.Windows.Forms.View.Details;
            this.m_lsvInhjalririaHistory.OwnerDraw = true;
            this.m_lsvInhjalririaHistory.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_lsvInhjalririaHistory_MouseClick);
            this.m_lsvInhjalririaHistory.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvInhjalririaHistory.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvInhjalririaHistory.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvInhjalririaHistory.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvInhjalririaHistory.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "入院时间";
            this.columnHeader29.Width = 100;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "出院时间";
            this.columnHeader27.Width = 100;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "原因";
            this.columnHeader30.Width = 250;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "医疗机构名称";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = " 病案号";
            this.columnHeader2.Width = 80;
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdAdd.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdAdd.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdAdd.Location = new System.Drawing.Point(84, 25);
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Size = new System.Drawing.Size(110, 34);
            this.m_cmdAdd.TabIndex = 1;
            this.m_cmdAdd.Text = "新加(&A)";
            this.m_cmdAdd.UseVisualStyleBackColor = true;
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            this.m_cmdAdd.MouseDown += new MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdAdd.MouseLeave += new EventHandler(this.m_button_setMouseLeave);
            this.m_cmdAdd.MouseMove += new MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSave.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdSave.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdSave.Location = new System.Drawing.Point(225, 25);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(110, 34);
            this.m_cmdSave.TabIndex = 0;
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            this.m_cmdSave.MouseDown += new MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdSave.MouseLeave += new EventHandler(this.m_button_setMouseLeave);
            this.m_cmdSave.MouseMove += new MouseEventHandler(this.m_button_setMouseMove);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_cmdAdd);
            this.panel2.Controls.Add(this.m_cmdSave);
            this.panel2.Controls.Add(this.m_cmdCancel);
            this.panel2.Controls.Add(this.m_cmdDel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.panel2.Location = new System.Drawing.Point(0, 410);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(696, 85);
            this.panel2.TabIndex = 2;
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdCancel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdCancel.ForeColor = System.Drawing.Color.FromArgb(73,90,118);
            this.m_cmdCancel.Location = new System.Drawing.Point(508, 25);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(110, 34);
            this.m_cmdCancel.TabIndex = 3;
            this.m_cmdCancel.Text = "返回(&C)";
            this.m_cmdCancel.UseVisualStyleBackColor = true;
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            this.m_cmdCancel.MouseDown += new MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdCancel.MouseLeave += new EventHandler(this.m_button_setMouseLeave);
            this.m_cmdCancel.MouseMove += new MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_dtpDate1
            // 
            this.m_dtpDate1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpDate1.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpDate1.Location = new System.Drawing.Point(109, 10);
            this.m_dtpDate1.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.Date;
            this.m_dtpDate1.Mask = "0000年90月90日";
            this.m_dtpDate1.Name = "m_dtpDate1";
            this.m_dtpDate1.Size = new System.Drawing.Size(132, 26);
            this.m_dtpDate1.TabIndex = 0;
            this.m_dtpDate1.ValidatingType = typeof(System.DateTime);
            // 
            // m_lblTitle2
            // 
            this.m_lblTitle2.AutoSize = true;
            this.m_lblTitle2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lblTitle2.Location = new System.Drawing.Point(268, 14);
            this.m_lblTitle2.Name = "m_lblTitle2";
            this.m_lblTitle2.Size = new System.Drawing.Size(68, 20);
            this.m_lblTitle2.TabIndex = 2;
            this.m_lblTitle2.Text = "出院日期:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.m_lblTitle1);
            this.panel1.Controls.Add(this.m_txtReason);
            this.panel1.Controls.Add(this.m_dtpDate2);
            this.panel1.Controls.Add(this.m_dtpDate1);
            this.panel1.Controls.Add(this.m_txtInpatientID);
            this.panel1.Controls.Add(this.m_lblTitle2);
            this.panel1.Controls.Add(this.m_txtHjalririaName);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(696, 118);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label2.Location = new System.Drawing.Point(489, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "病案号:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label1.Location = new System.Drawing.Point(36, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "医疗机构:";
            // 
            // m_txtReason
            // 
            this.m_txtReason.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtReason.Location = new System.Drawing.Point(109, 46);
            this.m_txtReason.Name = "m_txtReason";
            this.m_txtReason.Size = new System.Drawing.Size(546, 26);
            this.m_txtReason.TabIndex = 2;
            // 
            // m_dtpDate2
            // 
            this.m_dtpDate2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpDate2.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpDate2.Location = new System.Drawing.Point(340, 11);
            this.m_dtpDate2.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.Date;
            this.m_dtpDate2.Mask = "0000年90月90日";
            this.m_dtpDate2.Name = "m_dtpDate2";
            this.m_dtpDate2.Size = new System.Drawing.Size(145, 26);
            this.m_dtpDate2.TabIndex = 1;
            this.m_dtpDate2.ValidatingType = typeof(System.DateTime);
            // 
            // m_txtInpatientID
            // 
            this.m_txtInpatientID.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtInpatientID.Location = new System.Drawing.Point(548, 81);
            this.m_txtInpatientID.Name = "m_txtInpatientID";
            this.m_txtInpatientID.Size = new System.Drawing.Size(107, 26);
            this.m_txtInpatientID.TabIndex = 4;
            // 
            // m_txtHjalririaName
            // 
            this.m_txtHjalririaName.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtHjalririaName.Location = new System.Drawing.Point(109, 81);
            this.m_txtHjalririaName.Name = "m_txtHjalririaName";
            this.m_txtHjalririaName.Size = new System.Drawing.Size(361, 26);
            this.m_txtHjalririaName.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label10.Location = new System.Drawing.Point(40, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 20);
            this.label10.TabIndex = 2;
            this.label10.Text = "原      因:";
            // 
            // frmInhjalririaHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(696, 495);
            this.ControlBox = false;
            this.Controls.Add(this.m_lsvInhjalririaHistory);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(712, 533);
            this.Name = "frmInhjalririaHistory";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "住院史";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInhjalririaHistory_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label m_lblTitle1;
        private System.Windows.Forms.Button m_cmdDel;
        internal System.Windows.Forms.ListView m_lsvInhjalririaHistory;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.Button m_cmdAdd;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button m_cmdCancel;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpDate1;
        private System.Windows.Forms.Label m_lblTitle2;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.TextBox m_txtReason;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpDate2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox m_txtInpatientID;
        internal System.Windows.Forms.TextBox m_txtHjalririaName;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
    }
}
