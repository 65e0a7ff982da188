using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ins.MutualAndRecognition.ValueObject;

namespace jalmeDor.Ins.MutualAndRecognition.Gui.Viewer
{
    /// <summary>
    /// 医学影像(检查)详情
    /// </summary>
    public class frmJcDetailsInformation : Form
    {
        internal DataGridView dgvDetail;

        public frmJcDetailsInformation(ResponseWithJCDetails p_objDetail)
        {
            this.Text = "检查详情";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(600, 420);
            this.dgvDetail = frmMulRecognitionRecord.m_dgvDetail(p_objDetail == null ? null : p_objDetail.JCJL);
            this.Controls.Add(this.dgvDetail);
        }
    }
}
