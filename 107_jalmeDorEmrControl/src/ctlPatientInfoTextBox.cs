/*
 * Hosts a borderless TextBox inside the panel inherited from ctlPatientInfoItem, so a patient
 * field can be edited as text. Text, ReadOnly and AccessibleName are passed through to the inner
 * box, and the panel's Paint handler draws a grey frame around it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Emr.Control
{
    public class ctlPatientInfoTextBox: ctlPatientInfoItem
    {
        #region Windows Designed Controls

        private TextBox m_txtContent;

        private void InitializeComponent()
        {
            this.m_txtContent = new System.Windows.Forms.TextBox();
            this.m_pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Location = new System.Drawing.Point(3, 6);
            // 
            // m_pnlContent
            // 
            this.m_pnlContent.Controls.Add(this.m_txtContent);
            this.m_pnlContent.Size = new System.Drawing.Size(119, 26);
            this.m_pnlContent.Paint += new System.Windows.Forms.PaintEventHandler(this.m_pnlContent_Paint);
            // 
            // m_txtContent
            // 
            this.m_txtContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtContent.Location = new System.Drawing.Point(11, 6);
            this.m_txtContent.Name = "m_txtContent";
            this.m_txtContent.Size = new System.Drawing.Size(84, 16);
            this.m_txtContent.TabIndex = 0;
            // 
            // ctlPatientInfoTextBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "ctlPatientInfoTextBox";
            this.Size = new System.Drawing.Size(164, 26);
            this.m_pnlContent.ResumeLayout(false);
            this.m_pnlContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        public ctlPatientInfoTextBox()
        {
            InitializeComponent();
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Browsable(true)]
        public override string Text
        {
            get
            {
                return m_txtContent.Text;
            }
            set
            {
                m_txtContent.Text = value;
            }
        }

        public override void m_mthClearText()
        {
            m_txtContent.Text = string.Empty;
        }


        #region designer public properties

        [System.ComponentModel.Browsable(true)]
        public bool ReadOnly
        {
            get
            {
                return this.m_txtContent.ReadOnly;
            }
            set
            {
                this.m_txtContent.ReadOnly = value;
            }
        }
        #endregion

   
        #region private functions

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Return is turned into a Tab keystroke, so Enter moves focus on as Tab would.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
            }
        }

     

        #endregion

        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.DefaultValue("")]
        public string AccessibleName
        {
            get
            {
                return base.AccessibleName;
            }
            set
            {
                // Set on both the control and the inner box so either one reports the same name.
                base.AccessibleName = value;
                this.m_txtContent.AccessibleName = value;
            }
        }

        private void m_pnlContent_Paint(object sender, PaintEventArgs e)
        {
            // The fill is one pixel larger than the box on each side: with the box at (11,6) sized
            // 84x16 it covers (10,5) sized 86x18, showing as a frame because the box has no
            // border.
            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(224, 224, 224)), new Rectangle(m_txtContent.Left - 1, m_txtContent.Top - 1, m_txtContent.Width + 2, m_txtContent.Height + 2));

        }
    }
}
