using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ins.MutualAndRecognition.ValueObject;

namespace jalmeDor.Ins.MutualAndRecognition.Gui.Viewer
{
    /// <summary>
    /// 医学检验详情
    /// </summary>
    public class frmJyDetailsInformation : Form
    {
        internal DataGridView dgvDetail;

        public frmJyDetailsInformation(ResponseWithJYDetails p_objDetail)
        {
            this.Text = "检验详情";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(600, 420);
            this.dgvDetail = frmMulRecognitionRecord.m_dgvDetail(p_objDetail == null ? null : p_objDetail.JYJL);
            this.Controls.Add(this.dgvDetail);
        }
    }
}
