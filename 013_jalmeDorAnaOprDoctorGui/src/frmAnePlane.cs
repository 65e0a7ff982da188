/*
 * Shows a small fixed dialog that collects a text entry and a time, which the caller reads through
 * the internal text box and time picker after the dialog closes. Accept closes with OK only when
 * the text is non-empty. Cancel and Delete close through their designer-set DialogResult values,
 * Cancel and Abort. The caller sets m_blnIsNew before the form loads to disable Delete.
 */
namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    using PinkieControls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmAnePlane : Form
    {
        private Label label1;
        private Label label2;
        internal TextBox m_txtAnePlane;
        internal DateTimePicker m_dtpOperateDate;
        private ButtonXP m_cmdCancel;
        private ButtonXP m_cmdAccept;
        private ButtonXP m_cmdDelete;
        /// <summary>
        /// Checked only in the Load handler, so changing it after the form has loaded leaves the
        /// Delete button unchanged.
        /// </summary>
        internal bool m_blnIsNew = false;
        private IContainer components = null;

        public frmAnePlane()
        {
            this.InitializeComponent();
        }

        private void frmAnePlane_Load(object sender, EventArgs e)
        {
            if (this.m_blnIsNew)
            {
                this.m_cmdDelete.Enabled = false;
            }
        }

        private void m_cmdAccept_Click(object sender, EventArgs e)
        {
            // The Accept button's own DialogResult is None, so when this check fails the form
            // stays open behind the message. Text made only of spaces passes the check.
            if (string.IsNullOrEmpty(this.m_txtAnePlane.Text))
            {
                MessageBox.Show("麻醉平面不允许为空");
            }
            else
            {
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.m_txtAnePlane = new TextBox();
            this.m_dtpOperateDate = new DateTimePicker();
            this.label2 = new Label();
            this.m_cmdCancel = new ButtonXP();
            this.m_cmdAccept = new ButtonXP();
            this.m_cmdDelete = new ButtonXP();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x20, 0x19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x3f, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "麻醉平面";
            this.m_txtAnePlane.Location = new Point(0x67, 0x16);
            this.m_txtAnePlane.Name = "m_txtAnePlane";
            this.m_txtAnePlane.Size = new Size(0x7f, 0x17);
            this.m_txtAnePlane.TabIndex = 1;
            this.m_dtpOperateDate.Format = DateTimePickerFormat.Time;
            this.m_dtpOperateDate.Location = new Point(0x67, 0x34);
            this.m_dtpOperateDate.Name = "m_dtpOperateDate";
            this.m_dtpOperateDate.Size = new Size(0x7f, 0x17);
            this.m_dtpOperateDate.TabIndex = 2;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x20, 0x38);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x3f, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "操作时间";
            this.m_cmdCancel.BackColor = Color.FromArgb(0, 0xec, 0xe9, 0xd8);
            this.m_cmdCancel.DefaultScheme = true;
            this.m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.m_cmdCancel.Hint = "";
            this.m_cmdCancel.Location = new Point(0xac, 0x60);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Scheme = 0;
            this.m_cmdCancel.Size = new Size(60, 0x16);
            this.m_cmdCancel.TabIndex = 10000117;
            this.m_cmdCancel.Text = "取消";
            this.m_cmdAccept.BackColor = Color.FromArgb(0, 0xec, 0xe9, 0xd8);
            this.m_cmdAccept.DefaultScheme = true;
            this.m_cmdAccept.DialogResult = DialogResult.None;
            this.m_cmdAccept.Hint = "";
            this.m_cmdAccept.Location = new Point(0x25, 0x60);
            this.m_cmdAccept.Name = "m_cmdAccept";
            this.m_cmdAccept.Scheme = 0;
            this.m_cmdAccept.Size = new Size(60, 0x16);
            this.m_cmdAccept.TabIndex = 10000116;
            this.m_cmdAccept.Text = "确定";
            this.m_cmdAccept.Click += new EventHandler(this.m_cmdAccept_Click);
            this.m_cmdDelete.BackColor = Color.FromArgb(0, 0xec, 0xe9, 0xd8);
            this.m_cmdDelete.DefaultScheme = true;
            this.m_cmdDelete.DialogResult = DialogResult.Abort;
            this.m_cmdDelete.Hint = "";
            this.m_cmdDelete.Location = new Point(0x67, 0x60);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Scheme = 0;
            this.m_cmdDelete.Size = new Size(60, 0x16);
            this.m_cmdDelete.TabIndex = 10000118;
            this.m_cmdDelete.Text = "删除";
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x110, 140);
            base.Controls.Add(this.m_cmdDelete);
            base.Controls.Add(this.m_cmdCancel);
            base.Controls.Add(this.m_cmdAccept);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.m_dtpOperateDate);
            base.Controls.Add(this.m_txtAnePlane);
            base.Controls.Add(this.label1);
            base.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmAnePlane";
            this.Text = "麻醉平面";
            base.Load += new EventHandler(this.frmAnePlane_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
