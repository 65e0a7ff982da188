/*
 * Dialog for adding or editing a domain's code and name through clsDcl_Common. The constructor
 * fills both boxes and stores the id. Clicking Save checks that neither box is blank, then adds a
 * record when the id is 0 and modifies it otherwise. It sets DialogResult to OK only when the call
 * returns 1 or more.
 */
using jalmeDor.Base.Control;
using jalmeDor.Valrilor.HealthInfoPlat.SZ.Util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui
{
    public class frmDomainInfo : Form
    {
        private clsDcl_Common m_objDomain;
        private UCTextBoxEx txtCode;
        private Label label1;
        private Label label2;
        private UCTextBoxEx txtName;
        private UCButtonEx button1;

        /// <summary>
        /// A value of 0 selects the add path; any other value is the id passed to
        /// m_lngModifyDomain.
        /// </summary>
        private int FDID = 0;

        private IContainer components = null;

        public frmDomainInfo(int aDID, string aCode, string aName)
        {
            InitializeComponent();

            m_objDomain = new clsDcl_Common();

            FDID = aDID;
            txtCode.Text = aCode;
            txtName.Text = aName;
        }


        private void button1_Click(object sender, EventArgs e)
        {
            // Both trimmed boxes must be non-empty. Otherwise the dialog warns and stays open.
            if (string.IsNullOrWhiteSpace(txtCode.Text.Trim()) || string.IsNullOrWhiteSpace(txtName.Text.Trim()))
            {
                UtilHelper.ShowWarn("错误，请填写值域名称！");
                return;
            }

            if (FDID == 0)
            {
                //增加
                long ln = m_objDomain.m_lngAddDomain(txtCode.Text.Trim(), txtName.Text.Trim());

                // A result below 1 counts as a failed save, and DialogResult is left unset.
                if (ln < 1)
                {
                    UtilHelper.ShowWarn("保存失败");
                    return;
                }
            }
            else
            {
                long ln = m_objDomain.m_lngModifyDomain(FDID, txtCode.Text.Trim(), txtName.Text.Trim());

                if (ln < 1)
                {
                    UtilHelper.ShowWarn("修改失败");
                    return;
                }
            }

            // Setting DialogResult on a modal dialog closes it and reports success to the caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtCode = new UCTextBoxEx();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtName = new UCTextBoxEx();
            this.button1 = new UCButtonEx();
            this.SuspendLayout();
            // 
            // txtCode
            // 
            this.txtCode.BorderColor = Color.FromArgb(205, 205, 205);
            this.txtCode.BorderStyle = BorderStyle.FixedSingle;
            this.txtCode.BorderWidth = 1;
            this.txtCode.EmptyTextTip = null;
            this.txtCode.Font = new Font("微软雅黑", 10F);
            this.txtCode.Location = new Point(70, 17);
            this.txtCode.Margin = new Padding(3, 4, 3, 4);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(243, 25);
            this.txtCode.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(19, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(48, 19);
            this.label1.TabIndex = 6;
            this.label1.Text = "编码：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(19, 56);
            this.label2.Name = "label2";
            this.label2.Size = new Size(48, 19);
            this.label2.TabIndex = 8;
            this.label2.Text = "名称：";
            // 
            // txtName
            // 
            this.txtName.BorderColor = Color.FromArgb(205, 205, 205);
            this.txtName.BorderStyle = BorderStyle.FixedSingle;
            this.txtName.BorderWidth = 1;
            this.txtName.EmptyTextTip = null;
            this.txtName.Font = new Font("微软雅黑", 10F);
            this.txtName.Location = new Point(70, 53);
            this.txtName.Margin = new Padding(3, 4, 3, 4);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(243, 25);
            this.txtName.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.BackColor = Color.FromArgb(58, 151, 238);
            this.button1.ButtonStyle = UCButtonEx.ButtonStyleMenu.Primary;
            this.button1.ConerRadius = 5;
            this.button1.FlatAppearance.MouseDownBackColor = Color.FromArgb(58, 151, 238);
            this.button1.FlatAppearance.MouseOverBackColor = Color.FromArgb(30, 129, 219);
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("微软雅黑", 9F);
            this.button1.ForeColor = Color.White;
            this.button1.ImageNameDefalut = "";
            this.button1.ImageNameMouseMove = "";
            this.button1.IsRadius = true;
            this.button1.IsShowRect = true;
            this.button1.Location = new Point(130, 98);
            this.button1.MouthMoveColor = Color.FromArgb(30, 129, 219);
            this.button1.Name = "button1";
            this.button1.RectColor = Color.FromArgb(0, 124, 177);
            this.button1.RectWidth = 1;
            this.button1.Size = new Size(95, 30);
            this.button1.TabIndex = 3;
            this.button1.Text = "保存";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // frmDomainInfo
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(352, 149);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCode);
            this.Font = new Font("微软雅黑", 9.75F);
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(360, 179);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(360, 179);
            this.Name = "frmDomainInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "值域";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
