/*
 * Hosts the order-alias maintenance screen: the left grid lists orders, the right grid lists the
 * aliases of the picked order, and the editors above it add or delete aliases. Every action is
 * forwarded to a clsCtl_AliasOrder controller, which reads and writes this form's controls
 * directly. An enabled Cancel button marks an unsaved new alias: New turns it on, and Save,
 * Cancel, searches and row clicks turn it off. Pressing Enter in the alias name fills its pinyin
 * and wubi codes.
 */
using System;
using jalmeDor;


namespace jalmeDor.Base.Dict.Gui
{
    public partial class frmAliasOrder :jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public frmAliasOrder()
        {
            InitializeComponent();
        }

        //创建控制器
        public override void CreateController()
        {
            // Every handler casts objController back to clsCtl_AliasOrder, so it must be created
            // as that type here.
            objController = new clsCtl_AliasOrder();
            objController.Set_GUI_Apperance(this);
        }

        //初始化页面
        private void frmMedicineAlias_Load(object sender, System.EventArgs e)
        {
            // Defaults: the first status entry, order search by name (index 1), and alias search
            // by index 1, which the controller sends as type "2".
            cmbStatus.SelectedIndex = 0;
            cmbMKey.SelectedIndex = 1;
            cmbAKey.SelectedIndex = 1;

            //初始变量
            ((clsCtl_AliasOrder)objController).m_mthInit();
        }

        //点击药品
        private void dtgMedicineList_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            //过滤掉头标
            if (e.RowIndex > -1)
            {
                //如果用户没有保存就点击 进行提示
                if (cmdCancel.Enabled)
                {
                    // Cancel enabled means New was pressed and the alias was not saved. If an
                    // alias name was typed, the user chooses: No leaves edit mode, and Yes
                    // validates and saves, returning before the switch if validation fails. An
                    // empty name ends edit mode silently. Afterwards the clicked row's order id is
                    // stored in the controller, its aliases load with index 0 selected, and the
                    // title shows its name.
                    if (txtAliasName.Text.Trim() != "")
                    {
                        //提示用户是否保存
                        if (System.Windows.Forms.MessageBox.Show("您新增的别名还没有保存，是否保存？", "信息提示", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        {
                            cmdDelete.Enabled = true;
                            cmdCancel.Enabled = false;
                        }
                        else
                        {
                            //判断文本是否为空
                            if (((clsCtl_AliasOrder)objController).m_blnTxtIsNull())
                                return;
                            //保存药品别名续
                            ((clsCtl_AliasOrder)objController).m_mthSaveAlias();
                        }
                    }
                    else
                    {
                        cmdDelete.Enabled = true;
                        cmdCancel.Enabled = false;
                    }
                }

                //获取药品  id,
                ((clsCtl_AliasOrder)objController).m_StrSelectMId = dtgOrderList["ColumnOrderId", e.RowIndex].Value.ToString();
                //检索药品别名
                ((clsCtl_AliasOrder)objController).m_mthGetAliasList(((clsCtl_AliasOrder)objController).m_StrSelectMId,0);
                //显示当前药品名字
                ((clsCtl_AliasOrder)objController).m_mthShowCurrentMName();
            }
        }

        //别名点击
        private void dtgAliasList_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {

            // Same unsaved-alias prompt as an order click. Afterwards the clicked alias is loaded
            // into the editors, or the editors are cleared when the list is empty.
            if (cmdCancel.Enabled)
            {
                if (txtAliasName.Text.Trim() != "")
                {
                    if (System.Windows.Forms.MessageBox.Show("您新增的别名还没有保存，是否保存？", "信息提示", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    {
                        cmdDelete.Enabled = true;
                        cmdCancel.Enabled = false;
                    }
                    else
                    {
                        //判断文本是否为空
                        if (((clsCtl_AliasOrder)objController).m_blnTxtIsNull())
                            return;
                        //保存药品别名续
                        ((clsCtl_AliasOrder)objController).m_mthSaveAlias();
                    }
                }
                else
                {
                    cmdDelete.Enabled = true;
                    cmdCancel.Enabled = false;
                }
            }
            //获取药品别名
            ((clsCtl_AliasOrder)objController).m_mthGetAlias();
        }
        //获取全部药品
        private void cmdShowAll_Click(object sender, System.EventArgs e)
        {
            // Leaving edit mode here discards the unsaved new alias without asking.
            if (cmdCancel.Enabled)
            {
                cmdDelete.Enabled = true;
                cmdCancel.Enabled = false;
            }
            //获取药品列表
            ((clsCtl_AliasOrder)objController).m_mthGetOrderList();
        }
        private void txtMKey_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter (char 13) runs the same search as the Find button.
            if (e.KeyChar == (char)13)
            {
                cmdFind_Click(sender, e);
            }
        }
        //查询药品
        private void cmdFind_Click(object sender, System.EventArgs e)
        {
            //判断文本框里是否为空
            if (cmdCancel.Enabled)
            {
                cmdDelete.Enabled = true;
                cmdCancel.Enabled = false;
            }
            // A blank search text shows a message and skips the query, leaving the grid as it was.
            if (txtMKey.Text.Trim().Equals(""))
            {
                System.Windows.Forms.MessageBox.Show("请输入药品查找条件！", "信息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtMKey.Focus();
                return;
            }

            //药品查询
            ((clsCtl_AliasOrder)objController).m_mthQueryMedicine();
        }
        //新增
        private void cmdNew_Click(object sender, System.EventArgs e)
        {
            //清空内容
            ((clsCtl_AliasOrder)objController).m_mthClearTXT();
            // Enters edit mode: Cancel on, Delete off, and Save enabled if it was off.
            cmdCancel.Enabled = true;
            cmdDelete.Enabled = false;
            if (cmdSave.Enabled == false)
            {
                cmdSave.Enabled = true;
            }
        }
        private void cmbStatus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter on the status combo, the last editor, saves the alias.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                cmdSave_Click(sender, e);
            }
        }
        //保存
        private void cmdSave_Click(object sender, System.EventArgs e)
        {
            //判断文本是否为空
            if (((clsCtl_AliasOrder)objController).m_blnTxtIsNull())
                return;

            //保存药品别名续
            ((clsCtl_AliasOrder)objController).m_mthSaveAlias();
        }
        //放弃
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel is disabled first; m_mthGetAlias then refills the editors from the selected
            // alias, or clears them, and sets both buttons.
            cmdCancel.Enabled = false;
            ((clsCtl_AliasOrder)objController).m_mthGetAlias();
        }
        //删除
        private void cmdDelete_Click(object sender, System.EventArgs e)
        {
            // Button2 (Cancel) is the default, so pressing Enter on the prompt does not delete.
            if (System.Windows.Forms.MessageBox.Show("确实删除该别名?", "删除询问", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Cancel)
                return;

            //删除药品别名
            ((clsCtl_AliasOrder)objController).m_blnDeleteAlias();
        }
        private void txtAKey_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                cmdQuery_Click(sender, e);
            }
        }
        //查询
        private void cmdQuery_Click(object sender, System.EventArgs e)
        {
            // A query also ends edit mode without a prompt.
            if (cmdCancel.Enabled)
            {
                cmdDelete.Enabled = true;
                cmdCancel.Enabled = false;
            }

            //查询药品别名
            ((clsCtl_AliasOrder)objController).m_mthQueryAlias();
        }
        //文本回车转到对应TAB
        private void textBoxTab(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Sends a Tab keystroke so Enter moves focus to the next control in tab order.
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }
        //关闭页面
        private void cmdExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        //文本框 数字输入验证
        private void m_mthNumEngable(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Checked on each keystroke: letters, digits, backspace (8), '.' and Enter (13) pass.
            // Any other key, such as '-' or a space, is swallowed by setting Handled.
            string pattern = @"^[A-Za-z0-9]+$";
            if (!System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), pattern) && e.KeyChar != (char)8 && e.KeyChar != '.' && e.KeyChar != (char)13)
            {
                e.Handled = true;
            }
        }

        //回车键转TAB
        private void txtAliasName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (txtAliasName.Text.Trim() != "")
                {
                    // Both codes are built from the trimmed alias name by the shared Chinese code
                    // helper.
                    jalmeDor.Pub.Utility.clsCreateChinaCode m_objCrePublic = new Pub.Utility.clsCreateChinaCode();
                    string strPinyinCode = m_objCrePublic.m_strCreateChinaPinyinCode(txtAliasName.Text.Trim());
                    string strWubiCode = m_objCrePublic.m_strCreateChinaWubiCode(txtAliasName.Text.Trim());

                    // A result longer than 50 characters is cut to 50, the MaxLength of both code
                    // boxes; a 60-character code keeps its first 50.
                    if (strPinyinCode.Length <= 50)
                    {
                        txtPyCode.Text = strPinyinCode;
                    }
                    else
                    {
                        txtPyCode.Text = strPinyinCode.Substring(0, 50);
                    }
                    if (strWubiCode.Length <= 50)
                    {
                        txtWbCode.Text = strWubiCode;
                    }
                    else
                    {
                        txtWbCode.Text = strWubiCode.Substring(0, 50);
                    }
                }
                else
                {
                    // An empty name clears both codes.
                    txtPyCode.Text = "";
                    txtWbCode.Text = "";
                }
                // Focus moves on whether or not codes were generated.
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }
    }
}
