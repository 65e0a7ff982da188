/*
 * Fills a tree with anesthesia modes and, on confirmation, appends the chosen mode's name to a
 * text control owned by the caller. On load, the modes come from the clsAnaModeDomain singleton
 * and are added as children of the root node created in the designer. The caller must call
 * m_mthSetParentForm first, because the OK handler reads the stored control. The OK button and a
 * double-click both write the text and close the form, while Cancel and Escape only close it.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using System.Text;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Base.Control;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public partial class frmOperationAnaMode : Form
    {
        private Form m_objParentForm;
        private System.Windows.Forms.Control m_objSelectedControl;

        #region ------- methods -------

        private void frmOperationAnaMode_Load(object sender, EventArgs e)
        {
            //初始化手术麻醉方式
            m_mthGetAnaMode();

            // Expanding all nodes makes the newly added children visible without the user opening
            // the root.
            this.m_trvList.ExpandAll();
        }

        #region 方法：获得麻醉方式

        /// <summary>
        /// 初始化手术麻醉方式
        /// </summary>
        public void m_mthGetAnaMode()
        {
            clsAnaModeDomain domain = clsAnaModeDomain.GetInstance();
            clsAnaModeValue[] value = domain.m_lstGetAnaMode();
            if (value != null)
            {
                this.m_mthInitAnaMode(value);
            }
        }

        public void m_mthInitAnaMode(clsAnaModeValue[] p_clsAnaModeResult)
        {
            TreeNode t_TreeNode;
            for (int i = 0; i < p_clsAnaModeResult.Length; i++)
            {
                t_TreeNode = new TreeNode();
                t_TreeNode.Tag = p_clsAnaModeResult[i];
                t_TreeNode.Text = p_clsAnaModeResult[i].strModeName;
                // Nodes[0] is the root node built in the designer, and modes go beneath it so that
                // m_strGetOutPutString can tell them apart from the root by their parent.
                this.m_trvList.Nodes[0].Nodes.Add(t_TreeNode);
            }
        }

        #endregion

        /// <summary>
        /// Must be called before OK or a double-click is handled, since m_cmdOK_Click dereferences
        /// m_objSelectedControl without a null check.
        /// </summary>
        public void m_mthSetParentForm(Form p_objParentForm, System.Windows.Forms.Control p_objSelectedControl)
        {
            this.m_objParentForm = p_objParentForm;
            this.m_objSelectedControl = p_objSelectedControl;
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            // Yields an empty string when nothing is selected or the root is selected.
            string outputString = m_strGetOutPutString();

            if (this.m_trvList.SelectedNode == null) return;

            clsAnaModeValue value = (clsAnaModeValue)this.m_trvList.SelectedNode.Tag;

            // The designer's root node has no Tag, so selecting the root returns here and leaves
            // the dialog open.
            if (value == null) return;

            // Matching compares only the runtime type's simple name, so a subclass with a
            // different name falls through every branch.
            if (m_objSelectedControl.GetType().Name == typeof(ctlRichTextBox).Name)
            {
                ctlRichTextBox objControl = (ctlRichTextBox)m_objSelectedControl;

                // A "+" separates modes. For example, existing text "全麻" followed by choosing
                // "硬膜外" gives "全麻+硬膜外".
                if (objControl.Text.Trim() != "")
                    outputString = "+" + outputString;

                objControl.m_mthInsertText(outputString, objControl.Text.Length);
            }
            else if (m_objSelectedControl.GetType().Name == typeof(System.Windows.Forms.TextBox).Name)
            {
                System.Windows.Forms.TextBox objControl = (System.Windows.Forms.TextBox)m_objSelectedControl;

                if (objControl.Text.Trim() != "")
                    outputString = "+" + outputString;

                objControl.AppendText(outputString);
            }
            else if (m_objSelectedControl.GetType().Name == typeof(RichTextBox).Name)
            {
                RichTextBox objControl = (RichTextBox)m_objSelectedControl;

                if (objControl.Text.Trim() != "")
                    outputString = "+" + outputString;

                objControl.AppendText(outputString);
            }

            // Reached even when the control matched no branch, in which case nothing is inserted.
            this.Close();
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_trvList_DoubleClick(object sender, EventArgs e)
        {
            // Passing null arguments is enough because the OK handler never reads them.
            this.m_cmdOK_Click(null, null);
        }

        private string m_strGetOutPutString()
        {
            StringBuilder builder = new StringBuilder("");

            if (this.m_trvList.SelectedNode != null && this.m_trvList.SelectedNode.Parent != null)
            {
                builder.Append(this.m_trvList.SelectedNode.Text);
            }

            return builder.ToString();
        }

        private void frmOperationAnaMode_KeyDown(object sender, KeyEventArgs e)
        {
            Keys kc = e.KeyCode;
            switch (kc)
            {
                case Keys.Escape:
                    // KeyPreview is set in the designer, so Escape reaches the form even while the
                    // tree has focus.
                    this.Close();
                    break;
            }
        }

        #endregion
    }
}
