/*
 * Handles context-menu commands that delete or rename an entry in one of this control's combo
 * boxes, and releases the control's components on disposal. Each handler finds the combo box that
 * opened the menu and builds a value keyed by a fixed department ID, this control's name and the
 * combo box's name. The change is stored through the combo box domain object first, and the
 * on-screen list is changed only when that call returns 1 or more.
 */
using System;
using jalmeDor;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor.Base;
using jalmeDor.Base.Control;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.CommunityModule
{
    public partial class ctlPregnantWomanManageGB : ctlCSBaseControl, IWorkItem //包括工作项的基本函数
    {
        #region 控制台消息联动控件处理

        #region 建档单位下拉菜单右键事件响应函数
        private void m_mthComboBox_Deleteitem(object sender, EventArgs e)
        {
            // The context menu must have been opened on a ctlComboBox; for any other source
            // control the cast yields null and the handler does nothing.
            ctlComboBox l_ctlComboBox = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (l_ctlComboBox == null)
            {
                return;
            }
            // Nothing happens when the box is blank or no list entry is selected, so typed text
            // that is not in the list is ignored.
            if (l_ctlComboBox.Text == "" || l_ctlComboBox.SelectedItem == null)
                return;

            clsComboBoxValue l_ComboBoxValue = new clsComboBoxValue();
            l_ComboBoxValue.m_strDeptID = "9999";
            l_ComboBoxValue.m_strTypeID = this.Name;
            l_ComboBoxValue.m_strItemID = l_ctlComboBox.Name;            
            l_ComboBoxValue.m_strItemContent = l_ctlComboBox.SelectedItem.ToString();

            clsDcl_ComboBoxDomain l_clsDcl_ComboBoxDomain = new clsDcl_ComboBoxDomain();
            long m_lngRes = l_clsDcl_ComboBoxDomain.m_lngDeleteItem(l_ComboBoxValue);
            // A result below 1 leaves the on-screen list unchanged, so it stays in step with the
            // stored items.
            if (m_lngRes < 1)
                return;

            l_ctlComboBox.RemoveItem(l_ctlComboBox.SelectedItem);

            l_ctlComboBox.Update();
        }
        /// <summary>
        /// 修改私有下拉菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthComboBox_Modifyitem(object sender, EventArgs e)
        {
            ctlComboBox l_ctlComboBox = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (l_ctlComboBox == null)
                return;
            if (l_ctlComboBox.Text == "" || l_ctlComboBox.SelectedItem == null)
                return;

            clsComboBoxValue l_ComboBoxValue = new clsComboBoxValue();
            l_ComboBoxValue.m_strDeptID = "9999";
            l_ComboBoxValue.m_strTypeID = this.Name;
            l_ComboBoxValue.m_strItemID = ((Control)l_ctlComboBox).Name;
            l_ComboBoxValue.m_strItemContent = l_ctlComboBox.SelectedItem.ToString();

            clsDcl_ComboBoxDomain l_clsDcl_ComboBoxDomain = new clsDcl_ComboBoxDomain();
            // The selected item is passed as the old content and the box's current text as the new
            // content.
            long m_lngRes = l_clsDcl_ComboBoxDomain.m_lngModifyItem(l_ComboBoxValue, l_ctlComboBox.Text);
            if (m_lngRes < 1)
                return;

            // The typed text is captured before the selected item is removed. It is then inserted
            // at index 0, where it heads the list and becomes the selection.
            string strText = l_ctlComboBox.Text;

            l_ctlComboBox.RemoveItem(l_ctlComboBox.SelectedItem);//删除当前项
            ((Control)l_ctlComboBox).Update();
            l_ctlComboBox.InsertItem(0, strText);//从键盘读取，替换选中项

            l_ctlComboBox.SelectedIndex = 0;
        }
        #endregion
       
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components are disposed only on explicit disposal and only when they exist.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
