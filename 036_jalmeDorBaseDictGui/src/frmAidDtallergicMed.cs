/*
 * Drug-allergy dictionary maintenance form. The left panel searches and lists entries, and the
 * right panel edits one entry. Every data operation is passed to the clsCtl_AidDtallergicMed
 * controller, which CreateController stores in the inherited objController field. Each handler
 * casts objController to that type, so the controller must already be set before any event fires.
 * Pressing Enter steps focus from the code field to the name field, then the pinyin field, then
 * the save button, and the pinyin is filled in from the name on the way.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.Dict.Gui
{
    public partial class frmAidDtallergicMed : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public frmAidDtallergicMed()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_AidDtallergicMed();
            this.objController.Set_GUI_Apperance(this);
           
        }

        private void frmAidDtallergicMed_Load(object sender, EventArgs e)
        {
            // Index 1 is the second item of cmbMKey, "名称", so searches match by name by default;
            // indexes 0 and 2 pick code and pinyin code.
            cmbMKey.SelectedIndex = 1;//默认按名称查找
            clsCtl_AidDtallergicMed objCtl = (clsCtl_AidDtallergicMed)this.objController;
            objCtl.m_mthInit();
        }

        private void txtAliasName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (txtAliasName.Text.Trim() != "")
                {
                    clsCreateChinaCode lobjCreate = new clsCreateChinaCode();
                    String lstrText = lobjCreate.m_strCreateChinaPinyinCode(txtAliasName.Text.Trim());
                    // The generated pinyin is cut to 50 characters to match txtPyCode's MaxLength,
                    // which limits only typing and not text assigned in code; a 60-character
                    // result keeps its first 50.
                    if (lstrText.Length <= 50)
                    {
                        txtPyCode.Text = lstrText;
                    }
                    else
                    {
                        txtPyCode.Text = lstrText.Substring(0, 50);

                    }
                   
                }
                else
                {
                    txtPyCode.Text = "";
                }
                // Sending Tab moves focus to the next control in tab order once the pinyin field
                // has been filled or cleared.
                SendKeys.Send("{TAB}");
            }
        }

        private void cmdShowAll_Click(object sender, EventArgs e)
        {
            clsCtl_AidDtallergicMed objCtl = (clsCtl_AidDtallergicMed)this.objController;
            objCtl.m_mthInit();
        }

        private void cmdFind_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only key is rejected with a message before the controller
            // query runs.
            if (txtMKey.Text.Trim().Equals(""))
            {
                System.Windows.Forms.MessageBox.Show("请输入药品查找条件！", "信息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtMKey.Focus();
                return;
            }
            clsCtl_AidDtallergicMed objCtl = (clsCtl_AidDtallergicMed)this.objController;
            objCtl.m_mthQueryMedicine();
        }

        private void dtgOrderList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

                // RowIndex is -1 for a column-header click, which has no record to load into the
                // edit fields.
                if (e.RowIndex > -1)
                {
                    clsCtl_AidDtallergicMed objCtl = (clsCtl_AidDtallergicMed)this.objController;
                    objCtl.m_mthBindTXT(dtgOrderList.CurrentRow);
                }
            
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            clsCtl_AidDtallergicMed objCtl = (clsCtl_AidDtallergicMed)this.objController;
            objCtl.m_mthClearTXT();
            txtUserCode.Focus();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            clsCtl_AidDtallergicMed objCtl = (clsCtl_AidDtallergicMed)this.objController;
            if (objCtl.m_blnTxtIsNull())
            {
                return;
            }
            else
            {
                // The button caption picks the mode: a caption containing "保存" adds a new record,
                // and any other caption is treated as an edit that asks for confirmation before
                // updating.
                if (cmdSave.Text.Contains("保存"))
                {
                    if (!objCtl.m_blnAddAlias())
                    {
                        return;
                    }
                }
                else
                {
                    if (System.Windows.Forms.MessageBox.Show("是否要进行修改？", "信息提示",
                          MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (!objCtl.m_blnUpdateAlias())
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }

        private void txtPyCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdSave.Focus();
            }
        }

        private void txtUserCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtAliasName.Focus();
            }
        }

        private void txtMKey_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with a non-blank key runs the same query as cmdFind, but a blank key is
            // ignored silently instead of showing a message.
            if (e.KeyCode == Keys.Return && !txtMKey.Text.Trim().Equals(""))
            {
                clsCtl_AidDtallergicMed objCtl = (clsCtl_AidDtallergicMed)this.objController;
                objCtl.m_mthQueryMedicine();
            }
        }
    }
}
