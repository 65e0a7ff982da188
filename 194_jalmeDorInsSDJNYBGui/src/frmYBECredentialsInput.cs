/*
 * Reads a scanned insurance credential code. Enter stores the trimmed text and the 异地 checkbox
 * state in public fields and closes the form with OK, while Esc clears Input and closes.
 */
using System;
using System.Windows.Forms;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    public partial class frmYBECredentialsInput : Form
    {
        /// <summary>
        /// Read by the caller after the dialog closes; it is empty when Esc was pressed.
        /// </summary>
        public String Input=String.Empty;
        public Boolean IsYD=false;
        public frmYBECredentialsInput()
        {
            InitializeComponent();
        }
        private void frmECredentialsInput_Load(object sender, EventArgs e)
        {
            txtInput.Focus();
        }
        private void txtInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Input = txtInput.Text.Trim();
                IsYD = chkYD.Checked;
                this.DialogResult = DialogResult.OK;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Input = "";
                this.Close();
            }
        }
    }
}
