/*
 * A form with a white panel filling its client area, holding an account-balance text box and a
 * drop-down list of disease categories; the constructor builds all of it through
 * InitializeComponent.
 */
using System.ComponentModel;

using System.Windows.Forms;

using System.Drawing;



using jalmeDor.Base.Control;



namespace jalmeDor.Ins.GALRETIA.Gui.Viewer
{
    /// <summary>

    /// 特殊病种登记

    /// </summary>

    public class frmDiseaseReg : Form

    {

        private IContainer components;

        private Panel panel1;

        /// <summary>
        /// Internal rather than private, so other types in this assembly can reach the combo box.
        /// </summary>
        internal UCComboBoxEx cmbBZ;

        private Label label10;

        internal UCTextBoxEx m_txtMoney;

        private Label label5;



        public frmDiseaseReg()

        {

            InitializeComponent();

        }



        protected override void Dispose(bool disposing)

        {

            if (disposing && components != null)

            {

                components.Dispose();

            }

            base.Dispose(disposing);

        }



        /// <summary>
        /// Layout is suspended while the controls are added and positioned, then resumed once at
        /// the end.
        /// </summary>
        private void InitializeComponent()

        {

            this.panel1 = new Panel();

            this.cmbBZ = new UCComboBoxEx();

            this.label10 = new Label();

            this.m_txtMoney = new UCTextBoxEx();

            this.label5 = new Label();

            this.panel1.SuspendLayout();

            this.SuspendLayout();

            // 

            // panel1

            // 

            this.panel1.BackColor = Color.White;

            this.panel1.Controls.Add(this.cmbBZ);

            this.panel1.Controls.Add(this.label10);

            this.panel1.Controls.Add(this.m_txtMoney);

            this.panel1.Controls.Add(this.label5);

            this.panel1.Dock = DockStyle.Fill;

            this.panel1.Location = new Point(0, 0);

            this.panel1.Name = "panel1";

            this.panel1.Size = new Size(748, 363);

            this.panel1.TabIndex = 0;

            // 

            // cmbBZ

            // 

            this.cmbBZ.ComBorderColor = Color.FromArgb(205, 205, 205);

            this.cmbBZ.ComBoxItemBackColor = Color.FromArgb(234, 240, 248);

            this.cmbBZ.ComBoxItemBorderColor = Color.FromArgb(196, 220, 249);

            this.cmbBZ.DrawMode = DrawMode.OwnerDrawVariable;

            this.cmbBZ.DropDownStyle = ComboBoxStyle.DropDownList;

            this.cmbBZ.Font = new Font("微软雅黑", 10F);

            this.cmbBZ.FormattingEnabled = true;

            this.cmbBZ.Location = new Point(559, 73);

            this.cmbBZ.Name = "cmbBZ";

            this.cmbBZ.Size = new Size(151, 30);

            this.cmbBZ.TabIndex = 47;

            // 

            // label10

            // 

            this.label10.AutoSize = true;

            this.label10.Font = new Font("微软雅黑", 10F);

            this.label10.Location = new Point(476, 77);

            this.label10.Name = "label10";

            this.label10.Size = new Size(95, 23);

            this.label10.TabIndex = 46;

            this.label10.Text = "病种类别：";

            // 

            // m_txtMoney

            // 

            this.m_txtMoney.BorderColor = Color.FromArgb(205, 205, 205);

            this.m_txtMoney.BorderStyle = BorderStyle.FixedSingle;

            this.m_txtMoney.BorderWidth = 1;

            this.m_txtMoney.EmptyTextTip = null;

            this.m_txtMoney.Font = new Font("微软雅黑", 10F);

            this.m_txtMoney.Location = new Point(151, 77);

            this.m_txtMoney.Name = "m_txtMoney";

            this.m_txtMoney.Size = new Size(125, 29);

            this.m_txtMoney.TabIndex = 45;

            // 

            // label5

            // 

            this.label5.AutoSize = true;

            this.label5.Font = new Font("微软雅黑", 10F);

            this.label5.Location = new Point(79, 80);

            this.label5.Name = "label5";

            this.label5.Size = new Size(95, 23);

            this.label5.TabIndex = 44;

            this.label5.Text = "账户余额：";

            // 

            // frmDiseaseReg

            // 

            this.AutoScaleDimensions = new SizeF(8F, 15F);

            this.AutoScaleMode = AutoScaleMode.Font;

            this.ClientSize = new Size(748, 363);

            this.Controls.Add(this.panel1);

            this.Name = "frmDiseaseReg";

            this.Text = "特殊病种登记";

            this.panel1.ResumeLayout(false);

            this.panel1.PerformLayout();

            this.ResumeLayout(false);

        }

    }

}
