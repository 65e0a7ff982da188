/*
 * Lets the user pick a parent from a grid bound to a caller-supplied DataTable. A double-click or
 * Enter copies the current row's inhabitant code and name into the first two caller-supplied text
 * boxes, sets the selection flag and closes.
 */
using System.Windows.Forms;
using System.Data;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunityModule
{
    public partial class frmSelectParent : Form
    {
        /// <summary>
        /// Lets the caller tell a real pick from a window simply closed.
        /// </summary>
        private bool _m_blnIsSelected = false;//有没有选中记录
        public bool m_blnIsSelected
        {
            get { return _m_blnIsSelected; }
        }
        private TextBoxBase[] m_txtSetValue;
        public frmSelectParent()
        {
            InitializeComponent();
        }
        public frmSelectParent(TextBoxBase[] p_txtBoxArr, DataTable p_dtResult)
            : this()
        {
            // Index 0 receives the code and index 1 the name, so at least two boxes are expected.
            m_txtSetValue = p_txtBoxArr;
            m_dgvResult.DataSource = p_dtResult;
        }

        private void m_dgvResult_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (m_dgvResult.CurrentRow != null)
            {
                // Cells are looked up by column Name, which maps to the columns inhabitantcode_chr
                // and inhabitantname_vchr in the table.
                m_txtSetValue[0].Text = m_dgvResult.CurrentRow.Cells["m_colInhabitantCode"].Value.ToString();
                m_txtSetValue[1].Text = m_dgvResult.CurrentRow.Cells["m_colName"].Value.ToString();
                _m_blnIsSelected = true;

                this.Close();
            }
        }
        private void m_dgvResult_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter takes the same path as a double-click, which ignores its arguments.
                m_dgvResult_MouseDoubleClick(null, null);
            }
        }
    }
}
