using System;
using System.Windows.Forms;
using AxVBoxLib;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    /// <summary>
    /// 多平面重建(MPR)窗口: a viewer of its own that loads the series of the given DICOM file and
    /// asks the viewer for its MPR view.
    /// </summary>
    public class frmMPR : Form
    {
        private readonly string m_strDcmPath;
        private readonly AxVBox m_axViewBox = new AxVBox();

        public frmMPR(string p_strDcmPath)
        {
            m_strDcmPath = p_strDcmPath;
            this.Text = "MPR";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(800, 600);
            m_axViewBox.Dock = DockStyle.Fill;
            this.Controls.Add(m_axViewBox);
            this.Load += new EventHandler(frmMPR_Load);
        }

        private void frmMPR_Load(object sender, EventArgs e)
        {
            m_axViewBox.InitControl("");
            m_axViewBox.Arrange2("STANDARD\\2,2");
            if (!string.IsNullOrEmpty(m_strDcmPath))
            {
                m_axViewBox.AddSerial(m_strDcmPath);
            }
            m_axViewBox.MPR("");
            m_axViewBox.CellsAutoFit();
        }
    }
}
