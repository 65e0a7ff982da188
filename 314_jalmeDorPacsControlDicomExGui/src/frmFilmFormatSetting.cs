using System;
using System.Windows.Forms;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    /// <summary>
    /// 胶片格式设置: rows and columns of a film; OK gives m_StrFormat "STANDARD\rows,cols", the
    /// format the print form's film combo holds.
    /// </summary>
    public class frmFilmFormatSetting : Form
    {
        /// <summary>
        /// 胶片格式
        /// </summary>
        public string m_StrFormat = "STANDARD\\1,1";

        private readonly NumericUpDown m_nudRows = new NumericUpDown();
        private readonly NumericUpDown m_nudCols = new NumericUpDown();

        public frmFilmFormatSetting()
        {
            this.Text = "胶片格式";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(260, 110);

            Label lblRows = new Label();
            lblRows.Text = "行";
            lblRows.SetBounds(12, 15, 30, 20);
            m_nudRows.SetBounds(45, 12, 60, 22);
            Label lblCols = new Label();
            lblCols.Text = "列";
            lblCols.SetBounds(130, 15, 30, 20);
            m_nudCols.SetBounds(163, 12, 60, 22);
            foreach (NumericUpDown nud in new NumericUpDown[] { m_nudRows, m_nudCols })
            {
                nud.Minimum = 1;
                nud.Maximum = 10;
                nud.Value = 1;
            }
            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.SetBounds(90, 65, 75, 28);
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.SetBounds(172, 65, 75, 28);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { lblRows, m_nudRows, lblCols, m_nudCols, btnOK, btnCancel });

            btnOK.Click += delegate(object sender, EventArgs e)
            {
                m_StrFormat = "STANDARD\\" + m_nudRows.Value.ToString() + "," + m_nudCols.Value.ToString();
                this.DialogResult = DialogResult.OK;
                this.Close();
            };
        }
    }
}
