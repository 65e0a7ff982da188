/*
 * Helpers for the daily-habit form turn groups of check boxes and radio buttons into compact
 * strings and back, and save the result through the domain object. A check-box group is encoded as
 * one '0' or '1' per box, in the container's Controls order. A radio group is encoded as a single
 * digit giving the 1-based position of the checked button, with '0' for none. The get and set
 * methods depend on the same Controls order, so reordering child controls changes the meaning of
 * stored values. Saving picks insert or update from a flag held by the view and sets that flag
 * after the first successful save.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using System.Drawing;

namespace jalmeDor.CommunityModule
{
    internal class clsCtl_DialyHabit : clsController_Base
    {
        private frmDialyHabit m_objView;
        private clsDcl_DialyHabit m_objDomain;

        public clsCtl_DialyHabit()
        {
            m_objDomain = new clsDcl_DialyHabit();
        }

        /// <summary>
        /// 设置UI表面
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objView = (frmDialyHabit)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        /// <summary>
        /// 设置CheckBox的选择状态
        /// </summary>
        /// <param name="p_objPanel">CheckBox所在的Panel</param>
        /// <param name="p_strValue">是否选择的字符串</param>
        internal void m_mthSetCheckBoxsState(Panel p_objPanel, string p_strValue)
        {
            // A null panel or an empty value leaves every box as it is.
            if (p_objPanel == null || p_objPanel.Controls == null || string.IsNullOrEmpty(p_strValue))
            {
                return;
            }
            // index counts only check boxes, not other child controls. Character i of the value
            // belongs to the i-th check box in Controls order. Example: with three check boxes and
            // value "101", the first and third are checked and the second is cleared.
            int index = 0;
            CheckBox objCheckBox;
            foreach (Control ctl in p_objPanel.Controls)
            {
                if (ctl is CheckBox)
                {
                    objCheckBox = ctl as CheckBox;
                    // Any character other than '1' clears the box.
                    if (p_strValue[index] == '1')
                    {
                        objCheckBox.Checked = true;
                    }
                    else
                    {
                        objCheckBox.Checked = false;
                    }
                    index++;
                }
                // Stops once every character has been used, so if the value is shorter than the
                // number of boxes, the remaining boxes keep their state, and extra characters are
                // ignored.
                if (index > p_strValue.Length - 1)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// 获取CheckBox的选择状态
        /// </summary>
        /// <param name="p_objPanel">CheckBox所在的Panel</param>
        /// <returns>选择状态</returns>
        internal string m_strGetCheckBoxsState(Panel  p_objPanel)
        {
            // Returns an empty string for a missing panel or one that holds no check boxes.
            string strValue = "";
            if (p_objPanel == null || p_objPanel.Controls == null)
            {
                return strValue;
            }
            CheckBox objCheckBox;
            foreach (Control ctl in p_objPanel.Controls)
            {
                if (ctl is CheckBox)
                {
                    objCheckBox = ctl as CheckBox;
                    if (objCheckBox.Checked)
                    {
                        strValue += "1";
                    }
                    else
                    {
                        strValue += "0";
                    }
                }
            }
            return strValue;
        }

        /// <summary>
        /// 设置单选按钮的选择状态
        /// </summary>
        /// <param name="p_objCtl">单选按钮所在的Control</param>
        /// <param name="p_strValue">是否选择的值</param>
        internal void m_mthSetRadioButtonsState(Control p_objCtl, string p_strValue)
        {
            if (p_objCtl == null || p_objCtl.Controls == null || string.IsNullOrEmpty(p_strValue))
            {
                return;
            }
            // -1 stands for a value that does not start with a digit, in which case no button
            // matches and nothing is changed.
            int selectedIndex = -1;
            //选中按钮索引值，0代表都不选中
            if (char.IsDigit(p_strValue, 0))
            {
                // Only the first character is read; for example, "3" checks the third radio button
                // met in Controls order.
                selectedIndex = Convert.ToInt32(p_strValue[0].ToString());
            }
            int currentIndex = 0;
            RadioButton objRadioButton;
            foreach (Control ctl in p_objCtl.Controls)
            {
                if (ctl is RadioButton)
                {
                    // Counting is 1-based, so with a value of 0 the loop finds no match and
                    // changes no button.
                    currentIndex++;
                    if (currentIndex == selectedIndex)
                    {
                        objRadioButton = ctl as RadioButton;
                        objRadioButton.Checked = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 设置单选按钮的选择状态
        /// </summary>
        /// <param name="p_objCtlArr">单选按钮所在的Control</param>
        /// <param name="p_strValue">是否选择的值</param>
        internal void m_mthSetRadioButtonsState(Control[] p_objCtlArr, string p_strValue)
        {
            // Each container gets one character of the value, and when the counts differ nothing
            // is set at all. Example: three containers and "201" select the second button in the
            // first, none in the second and the first button in the third.
            if (p_objCtlArr == null || string.IsNullOrEmpty(p_strValue) || p_objCtlArr.Length != p_strValue.Length)
            {
                return;
            }
            int index = 0;
            foreach (Control ctl in p_objCtlArr)
            {
                m_mthSetRadioButtonsState(ctl, p_strValue[index].ToString());
                index++;
            }
        }

        /// <summary>
        /// 获取单选按钮的选择状态
        /// </summary>
        /// <param name="p_objCtl">单选按钮所在的Control</param>
        /// <returns>选择的状态字符串</returns>
        internal string m_strGetRadioButtonsState(Control p_objCtl)
        {
            // Defaults to "0", meaning no button is checked, which the setter also treats as none.
            string strValue = "0";
            if (p_objCtl == null || p_objCtl.Controls == null)
            {
                return strValue;
            }
            int index = 0;
            RadioButton rbn;
            foreach (Control ctl in p_objCtl.Controls)
            {
                if (ctl is RadioButton)
                {
                    index++;
                    rbn = ctl as RadioButton;
                    if (rbn.Checked)
                    {
                        // Returns the 1-based position of the first checked button met in Controls
                        // order.
                        strValue = index.ToString();
                        break;
                    }
                }
            }
            return strValue;
        }

        /// <summary>
        /// 获取日常生活习惯
        /// </summary>
        /// <param name="p_strInhabitantCode"></param>
        /// <param name="p_objVO"></param>
        internal void m_mthGetDialyHabit(string p_strInhabitantCode, out clsDialyHabit p_objVO)
        {
            // The domain's status is discarded, and p_objVO is whatever the domain wrote, so the
            // caller must check it.
            long lngRes = m_objDomain.m_lngGetDialyHabit(p_strInhabitantCode, out p_objVO);
        }

        /// <summary>
        /// 保存日常生活习惯信息
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <param name="p_blnIsHabitExised">指示档案是否已经存在</param>
        internal void m_mthSaveDialyHabit(clsDialyHabit p_objVO, bool p_blnIsHabitExised)
        {
            if (p_objVO == null)
            {
                return;
            }
            long lngRes = 0;
            // A habit record not yet stored is inserted and the returned version id is not used
            // here; an existing record is updated.
            if (!p_blnIsHabitExised)
            {
                long lngVersionID;
                lngRes = m_objDomain.m_lngInsertDialyHabit(p_objVO, out lngVersionID);
            }
            else
            {
                lngRes = m_objDomain.m_lngUpdateDialyHabit(p_objVO);
            }
            if (lngRes <= 0)
            {
                m_mthShowMessageDialog("保存失败", "信息提示");
                return;
            }
            m_mthShowMessageDialog("保存成功", "信息提示");
            // After a successful save the view treats the record as existing, so the next save
            // updates instead of inserting again; the view also keeps p_objVO as its current data.
            m_objView.m_blnIsHabitExised = true;
            m_objView.m_objDialyHabit = p_objVO;
        }

        /// <summary>
        /// 显示对话框
        /// </summary>
        /// <param name="strMessage">消息内容</param>
        /// <param name="strTitle">对话框标题</param>
        internal void m_mthShowMessageDialog(string strMessage, string strTitle)
        {
            MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 打开对话框
        /// </summary>
        /// <param name="strMessage">消息内容</param>
        /// <param name="strTitle">标题</param>
        /// <param name="button">按钮</param>
        /// <param name="icon">图标</param>
        internal void m_mthShowMessageDialog(string strMessage, string strTitle, MessageBoxButtons button, MessageBoxIcon icon)
        {
            MessageBox.Show(strMessage, strTitle, button, icon);
        }

        /// <summary>
        /// 判断生活习惯控件容器是否为空
        /// </summary>
        /// <param name="p_objControl">控件容器</param>
        /// <returns></returns>
        internal bool m_blnDialyHabitIsNull(Control p_objControl)
        {
            // Starts true, meaning nothing is selected; a null control or one without children
            // counts as empty.
            bool blnResult = true;
            if (p_objControl == null || !p_objControl.HasChildren)
            {
                return blnResult;
            }
            int count = p_objControl.Controls.Count;
            Control ctl;
            // The loop condition also stops the scan as soon as a nested container reports a
            // selection.
            for (int i = 0; blnResult && i < count; i++)
            {
                ctl = p_objControl.Controls[i];
                if (ctl.HasChildren)
                {
                    // Containers are searched recursively, and a control with children is never
                    // itself tested as a radio button or check box.
                    blnResult = m_blnDialyHabitIsNull(ctl);
                }
                else
                {
                    // Only checked radio buttons and check boxes count, so text typed into text
                    // boxes does not make the container non-empty.
                    if (ctl is RadioButton && ((RadioButton)ctl).Checked)
                    {
                        blnResult = false;
                        break;
                    }

                    if (ctl is CheckBox && ((CheckBox)ctl).Checked)
                    {
                        blnResult = false;
                        break;
                    }
                }
            }
            return blnResult;
        }


        /// <summary>
        /// 设置容器所有子控件的Enabled属性
        /// </summary>
        /// <param name="p_ctl"></param>
        /// <param name="p_blnEnble"></param>
        internal void m_mthSetCtlsEnable(Control p_ctl, bool p_blnEnble)
        {
            foreach (Control ctl in p_ctl.Controls)
            {
                // Grids are skipped along with all their children, matched by comparing the short
                // type name.
                if (ctl.GetType().Name == "DataGridView")
                {
                    continue;
                }
                // Matching uses the exact full type name, so subclasses of these controls fall to
                // the default branch and only their children are visited.
                switch (ctl.GetType().FullName)
                {
                    case "System.Windows.Forms.RadioButton":
                    case "System.Windows.Forms.TextBox":
                    case "System.Windows.Forms.CheckBox":
                        //RadioButton、TextBox、CheckBox三种控件设置相应属性
                        ctl.Enabled = p_blnEnble;
                        break;
                    default:
                        // 递归调用 进行下一层控件的检测
                        if (ctl.Controls != null && ctl.Controls.Count > 0)
                            m_mthSetCtlsEnable(ctl, p_blnEnble);
                        break;
                }
            }
        }

        /// <summary>
        /// Highlights selections: a checked radio button or check box gets blue text on the system
        /// control background, and a non-empty text box gets black text. Unchecked boxes and empty
        /// text boxes are left as they are, so any colors set earlier stay.
        /// </summary>
        private void ctl_Paint(object sender, PaintEventArgs e)
        {
            switch (sender.GetType().FullName)
            {
                case "System.Windows.Forms.RadioButton":
                    RadioButton objRadioButton = sender as RadioButton;
                    if (objRadioButton.Checked)
                    {
                        objRadioButton.ForeColor = Color.Blue;
                        objRadioButton.BackColor = SystemColors.Control;
                        objRadioButton.Refresh();
                    }
                    break;
                case "System.Windows.Forms.CheckBox":
                    CheckBox objCheckBox = sender as CheckBox;
                    if (objCheckBox.Checked)
                    {
                        objCheckBox.ForeColor = Color.Blue;
                        objCheckBox.BackColor = SystemColors.Control;
                        objCheckBox.Refresh();
                    }
                    break;
                case "System.Windows.Forms.TextBox":
                    TextBox objTextBox = sender as TextBox;
                    if (!string.IsNullOrEmpty(objTextBox.Text))
                    {
                        objTextBox.ForeColor = Color.Black;
                        objTextBox.Refresh();
                    }
                    break;
            }
        }
    }
}
