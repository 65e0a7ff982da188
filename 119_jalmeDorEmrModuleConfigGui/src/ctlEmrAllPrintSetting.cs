/*
 * Edits the print settings of electronic medical record forms. IWorkItem.Activate has the
 * controller fill the form list, and a form's value object travels in each list item's Tag.
 * Selecting an item copies that object into the edit fields. Saving writes the fields back into
 * the same object, passes it to the controller, reloads the list and selects the first row.
 * Selecting the first row fires the selection handler again, so the fields then show the first
 * form rather than the one just saved.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using jalmeDor.Base.ValueObject.SystemModule;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Emr.ModuleConfig.Gui
{
    public partial class ctlEmrAllPrintSetting : UserControl,IWorkItem
    {
        private IContainer components = null;

        private clsEmrAllPrintSettingController m_Controller = null;
        private ListViewItem m_lviSelectItem;


        public ctlEmrAllPrintSetting()
        {
            InitializeComponent();
            m_Controller = new clsEmrAllPrintSettingController();
        }
        #region IWorkItem 成员
   
        string IWorkItem.Title
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }
     

        /// <summary>
        /// Each activation rebuilds the list, so items and their Tag objects are replaced.
        /// </summary>
        void IWorkItem.Activate()
        {
            this.m_Controller.m_mthGetAllForm(m_lsvForm);
        }

        void IWorkItem.Save()
        {
        }

        void IWorkItem.Clear()
        {
        }

        void IWorkItem.Dispose()
        {
            base.Dispose();
        }

        #endregion

        private void m_txtFindForm_TextChanged(object sender, EventArgs e)
        {
            // Only when the controller reports a match is the first row selected, which fires
            // m_lsvForm_SelectedIndexChanged and fills the fields.
            if(this.m_Controller.m_blnIsFindForm(this.m_txtFindForm.Text.Trim(),m_lsvForm))
                this.m_lsvForm.Items[0].Selected = true;
        }

        private void m_lsvForm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes fire with zero selected items while switching rows, so the empty
            // case is skipped here.
            if (this.m_lsvForm.SelectedItems.Count > 0)
            {
                   m_lviSelectItem = this.m_lsvForm.SelectedItems[0];
                jalmeDor.Base.ValueObject.SystemModule.clsEmrFormInfo_VO l_FromEntity = m_lviSelectItem.Tag as Base.ValueObject.SystemModule.clsEmrFormInfo_VO;
                if (l_FromEntity != null)
                {
                    // Resets both radio pairs to their "no" defaults before the stored values are
                    // applied.
                    this.m_mthClearValues();
                    m_txtModuleName.Text = l_FromEntity.m_StrFormDesc;
                    m_txtNameSpace.Text = l_FromEntity.m_StrFormnameSpace;
                    m_txtClassName.Text = l_FromEntity.m_StrFormClassName;
                    txtPrintToolName.Text = l_FromEntity.m_StrPrintToolName;
                    txtDllName.Text = l_FromEntity.m_StrDLLName;
                    txtPrintToolDesc.Text = l_FromEntity.m_StrPrintToolDesc;
                    // -1 means no sequence number: -1 shows an empty box, and 5 shows "5".
                    txtAllPrintSort.Text = l_FromEntity.m_IntAllPrintSort == -1 ? "" : l_FromEntity.m_IntAllPrintSort.ToString();
                    // The stored flags use 1 for "no"; any other value, such as 0, checks "yes".
                    if (l_FromEntity.m_IntAllPrintInc == 1) rdbAllPrintIn_no.Checked = true;
                    else rdbAllPrintIn_yes.Checked = true;
                    if (l_FromEntity.m_IntIsHorizontal == 1) rdbIsHorizontal_no.Checked = true;
                    else rdbIsHorizontal_yes.Checked = true;

                }
            }
        }
        private void m_mthClearValues()
        {
            m_txtModuleName.Text = string.Empty;          
            m_txtNameSpace.Text = string.Empty;
            m_txtClassName.Text = string.Empty;
            txtPrintToolName.Text = string.Empty;
            txtDllName.Text = string.Empty;
            txtPrintToolDesc.Text = string.Empty;
            txtAllPrintSort.Text = string.Empty;
            rdbAllPrintIn_yes.Checked = false;
            rdbAllPrintIn_no.Checked = true;
            rdbIsHorizontal_yes.Checked = false;
            rdbIsHorizontal_no.Checked = true;
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (this.m_lsvForm.SelectedItems.Count == 0)
                return;
            m_lviSelectItem = this.m_lsvForm.SelectedItems[0]; 
            jalmeDor.Base.ValueObject.SystemModule.clsEmrFormInfo_VO l_FromEntity = m_lviSelectItem.Tag as Base.ValueObject.SystemModule.clsEmrFormInfo_VO;
            // A form without an id cannot be saved, so the handler stops with a notice.
            if (l_FromEntity == null || string.IsNullOrEmpty(l_FromEntity.m_StrFormId))
            {
                MessageBox.Show("对象未空，获取不了Tag对象", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // These three values are written into the Tag object before the sequence number is
            // parsed, so they are already set even if parsing fails below.
            l_FromEntity.m_StrPrintToolName = this.txtPrintToolName.Text.Trim();
            l_FromEntity.m_StrPrintToolDesc = txtPrintToolDesc.Text.Trim();
            l_FromEntity.m_StrDLLName = txtDllName.Text.Trim();
            try 
            {
                // An empty box stores -1; "3" stores 3; text such as "a" makes int.Parse throw and
                // is handled in the catch.
                if (!string.IsNullOrEmpty(txtAllPrintSort.Text.Trim()))
                {
                    l_FromEntity.m_IntAllPrintSort = int.Parse(txtAllPrintSort.Text.Trim());
                }
                else l_FromEntity.m_IntAllPrintSort = -1;
                
            }
            catch
            {
                // Returns without calling the controller, leaving the text selected for
                // correction.
                MessageBox.Show("格式错误，请输入阿拉伯数字", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAllPrintSort.Focus();
                txtAllPrintSort.SelectAll();
                return;
            }
            // The radio state is saved in the same encoding it is read with: "yes" becomes 0 and
            // "no" becomes 1.
            if (rdbAllPrintIn_yes.Checked) l_FromEntity.m_IntAllPrintInc = 0; else l_FromEntity.m_IntAllPrintInc = 1;
            if (rdbIsHorizontal_yes.Checked) l_FromEntity.m_IntIsHorizontal = 0; else l_FromEntity.m_IntIsHorizontal = 1;
            l_FromEntity.m_StrFormClassName = this.m_txtClassName.Text.Trim();
            // The list is reloaded after saving so that the shown columns and Tag objects reflect
            // the stored values.
            m_Controller.m_mthSavePrintConfig(l_FromEntity);
            m_Controller.m_mthGetAllForm(m_lsvForm);
            this.m_lsvForm.Items[0].Selected = true;
        }
    }
}
