using System.Windows.Forms;

namespace jalmeDor.Valrilor.NucleicAcidReport.Gui.Viewer
{
    /// <summary>
    /// 多条码录入结果: 显示一段(多行)结果信息
    /// </summary>
    public class frmMutilInputBarcodeResult : Form
    {
        private readonly TextBox txtResult;

        public frmMutilInputBarcodeResult(string p_strMsg)
        {
            this.Text = "条码录入结果";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Size = new System.Drawing.Size(520, 400);
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            txtResult = new TextBox();
            txtResult.Multiline = true;
            txtResult.ReadOnly = true;
            txtResult.ScrollBars = ScrollBars.Vertical;
            txtResult.Dock = DockStyle.Fill;
            txtResult.Text = p_strMsg;

            Button btnClose = new Button();
            btnClose.Text = "关闭";
            btnClose.Dock = DockStyle.Bottom;
            btnClose.Height = 32;
            btnClose.DialogResult = DialogResult.OK;

            this.Controls.Add(txtResult);
            this.Controls.Add(btnClose);
            this.AcceptButton = btnClose;
        }
    }
}
