/*
 * A dialog that lets the user choose which fields to match on when records are associated
 * automatically, in addition to the child name, which is always required. The caller reads the
 * internal check boxes once the form ends with OK; Cancel ends it with Cancel. The two buttons
 * share hover and press handlers that change their colours. Pressing Enter on a check box moves
 * focus forward.
 */
namespace jalmeDor.CommunityModule
{
    using jalmeDor;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using jalmeDor.Base.Gui;

    public class frmAutoAssoChild : frmMDI_Child_Base
    {
        private IContainer components = null;
        internal CheckBox m_chkHomeAddress;
        internal CheckBox m_chkMotherName;
        internal CheckBox m_chkFatherName;
        /// <summary>
        /// This box is created checked and disabled, so child name is always a condition, and the
        /// OK check skips it.
        /// </summary>
        internal CheckBox m_chkChildName;
        private Button cmdOK;
        private Button cmdCancel;
        private Label label1;

        public frmAutoAssoChild()
        {
            this.InitializeComponent();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // If the user answers No to the confirmation, the dialog stays open and nothing
            // changes.
            if (MessageBox.Show("确定按照上面的关联条件进行全部自动关联？", "操作询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
            {
                bool flag = false;
                foreach (Control control in base.Controls)
                {
                    // Only direct children of the form are checked. At least one of father name,
                    // mother name or home address must be ticked. For example, ticking only home
                    // address passes, while ticking none shows the prompt and keeps the dialog
                    // open.
                    if ((!control.Name.Equals("m_chkChildName") && (control is CheckBox)) && ((CheckBox) control).Checked)
                    {
                        flag = true;
                        break;
                    }
                }
                if (flag)
                {
                    base.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("请选择关联的条件！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAutoAssoChild));
            this.m_chkHomeAddress = new CheckBox();
            this.m_chkMotherName = new CheckBox();
            this.m_chkFatherName = new CheckBox();
            this.m_chkChildName = new CheckBox();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.label1 = new Label();
            base.SuspendLayout();
            this.m_chkHomeAddress.AutoSize = true;
            this.m_chkHomeAddress.FlatStyle = FlatStyle.Flat;
            this.m_chkHomeAddress.Location = new Point(0x130, 0x1f);
            this.m_chkHomeAddress.Margin = new Padding(3, 4, 3, 4);
            this.m_chkHomeAddress.Name = "m_chkHomeAddress";
            this.m_chkHomeAddress.Size = new Size(0x51, 0x18);
            this.m_chkHomeAddress.TabIndex = 3;
            this.m_chkHomeAddress.Text = "家庭地址";
            this.m_chkHomeAddress.UseVisualStyleBackColor = true;
            this.m_chkHomeAddress.KeyDown += new KeyEventHandler(this.keyEnter_KeyDown);
            this.m_chkMotherName.AutoSize = true;
            this.m_chkMotherName.FlatStyle = FlatStyle.Flat;
            this.m_chkMotherName.Location = new Point(0xcf, 0x1f);
            this.m_chkMotherName.Margin = new Padding(3, 4, 3, 4);
            this.m_chkMotherName.Name = "m_chkMotherName";
            this.m_chkMotherName.Size = new Size(0x51, 0x18);
            this.m_chkMotherName.TabIndex = 2;
            this.m_chkMotherName.Text = "母亲姓名";
            this.m_chkMotherName.UseVisualStyleBackColor = true;
            this.m_chkMotherName.KeyDown += new KeyEventHandler(this.keyEnter_KeyDown);
            this.m_chkFatherName.AutoSize = true;
            this.m_chkFatherName.FlatStyle = FlatStyle.Flat;
            this.m_chkFatherName.Location = new Point(110, 0x1f);
            this.m_chkFatherName.Margin = new Padding(3, 4, 3, 4);
            this.m_chkFatherName.Name = "m_chkFatherName";
            this.m_chkFatherName.Size = new Size(0x51, 0x18);
            this.m_chkFatherName.TabIndex = 1;
            this.m_chkFatherName.Text = "父亲姓名";
            this.m_chkFatherName.UseVisualStyleBackColor = true;
            this.m_chkFatherName.KeyDown += new KeyEventHandler(this.keyEnter_KeyDown);
            this.m_chkChildName.AutoSize = true;
            this.m_chkChildName.Checked = true;
            this.m_chkChildName.CheckState = CheckState.Checked;
            this.m_chkChildName.Enabled = false;
            this.m_chkChildName.FlatStyle = FlatStyle.Popup;
            this.m_chkChildName.ForeColor = SystemColors.ControlText;
            this.m_chkChildName.Location = new Point(15, 0x25);
            this.m_chkChildName.Margin = new Padding(3, 4, 3, 4);
            this.m_chkChildName.Name = "m_chkChildName";
            this.m_chkChildName.Size = new Size(13, 12);
            this.m_chkChildName.TabIndex = 0;
            this.m_chkChildName.TabStop = false;
            this.m_chkChildName.UseVisualStyleBackColor = true;
            this.cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cmdOK.FlatAppearance.BorderColor = Color.Silver;
            this.cmdOK.FlatStyle = FlatStyle.Flat;
            this.cmdOK.ForeColor = Color.FromArgb(0x49, 90, 0x76);
            this.cmdOK.Location = new Point(0x5e, 0x49);
            this.cmdOK.Margin = new Padding(3, 4, 3, 4);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(0x55, 0x22);
            this.cmdOK.TabIndex = 4;
            this.cmdOK.Text = "确定";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.cmdOK.MouseDown += new MouseEventHandler(this.m_button_MouseDown);
            this.cmdOK.MouseLeave += new EventHandler(this.m_button_setMouseLeave);
            this.cmdOK.MouseMove += new MouseEventHandler(this.m_button_setMouseMove);
            this.cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cmdCancel.FlatAppearance.BorderColor = Color.Silver;
            this.cmdCancel.FlatStyle = FlatStyle.Flat;
            this.cmdCancel.ForeColor = Color.FromArgb(0x49, 90, 0x76);
            this.cmdCancel.Location = new Point(0xe0, 0x49);
            this.cmdCancel.Margin = new Padding(3, 4, 3, 4);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(0x55, 0x22);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "取消";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            this.cmdCancel.MouseDown += new MouseEventHandler(this.m_button_MouseDown);
            this.cmdCancel.MouseLeave += new EventHandler(this.m_button_setMouseLeave);
            this.cmdCancel.MouseMove += new MouseEventHandler(this.m_button_setMouseMove);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x20, 0x21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x41, 20);
            this.label1.TabIndex = 0x131;
            this.label1.Text = "儿童姓名";
            base.AutoScaleDimensions = new SizeF(8f, 20f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x199, 0x8b);
            base.ControlBox = false;
            base.Controls.Add(this.label1);
            base.Controls.Add(this.cmdCancel);
            base.Controls.Add(this.cmdOK);
            base.Controls.Add(this.m_chkHomeAddress);
            base.Controls.Add(this.m_chkMotherName);
            base.Controls.Add(this.m_chkFatherName);
            base.Controls.Add(this.m_chkChildName);
            this.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Location = new Point(0, 0);
            base.Margin = new Padding(3, 4, 3, 4);
            base.MaximizeBox = false;
            base.Name = "frmAutoAssoChild";
            base.NeedTitle = true;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "自动关联条件选择";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void keyEnter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter is turned into Tab so the user can step through the check boxes with the
                // Enter key.
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Restores the resting look (white background, blue-grey text, silver border) that the
        /// mouse-move handler replaced.
        /// </summary>
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((Button) sender).BackColor = Color.White;
            ((Button) sender).ForeColor = Color.FromArgb(0x49, 90, 0x76);
            ((Button) sender).FlatAppearance.BorderColor = Color.Silver;
        }

        /// <summary>
        /// Applies the orange hover style, which the mouse-leave handler undoes.
        /// </summary>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((Button) sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(0xff, 0x89, 0x21);
            ((Button) sender).ForeColor = Color.White;
            ((Button) sender).FlatAppearance.BorderColor = Color.FromArgb(230, 0x7c, 30);
        }

        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button) sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(0xff, 0x89, 0x21);
        }
    }
}
