using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    public partial class ctlAssociateChild : UserControl, jalmeDor.CommunitySystem.IWorkItem
    {
        #region ========控制器========

        /// <summary>
        /// Holds the search, filter and link logic. Every toolbar and search handler here only
        /// forwards to it.
        /// </summary>
        private clsCtl_AssociateChild m_objController;                  //控制器

        #endregion ===================

        #region ========构造函数========

        /// <summary>
        /// ctlAssociateChild() 构造函数
        /// </summary>
        public ctlAssociateChild()
        {
            // Creates the grids, boxes and check boxes, so they exist before this control is
            // handed to the controller below.
            InitializeComponent();

            //初始化控制器
            m_objController = new clsCtl_AssociateChild(this);
        }

        #endregion =====================

        #region ========用户控件方法========

        /// <summary>
        /// Activate() 实现接口方法
        /// 对象被重新激活时，触发该方法
        /// </summary>
        public void Activate()
        {

        }

        /// <summary>
        /// Clear() 实现接口方法
        /// 清除对象储存的业务数据
        /// </summary>
        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Delete() 实现接口方法
        /// 删除对象
        /// </summary>
        public void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Exit() 实现接口方法
        /// 退出对象
        /// </summary>
        public void Exit()
        {
            // Takes the control off its form before disposing it, so the form stops showing it.
            // Dispose also frees the child grids and buttons.
            Form _objForm = this.FindForm();
            _objForm.Controls.Remove(this);
            this.Dispose();
        }

        /// <summary>
        /// ItemName 实现接口属性
        /// 对象名
        /// </summary>
        public string ItemName
        {
            // Returns the control's Name, so renaming the control in the designer changes
            // ItemName.
            get { return this.Name; }
        }

        /// <summary>
        /// Print() 实现接口方法
        /// 打印对象
        /// </summary>
        public void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Save() 实现接口方法
        /// 保存对象
        /// </summary>
        public void Save()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Title 实现接口属性
        /// 显示标题
        /// </summary>
        public string Title
        {
            // Returns the AccessibleDescription set in the designer, so editing that property
            // changes the title.
            get { return this.AccessibleDescription; }
        }

        /// <summary>
        /// onKeyDown(KeyEventArgs e) 实现接口方法
        /// 菜单键处理
        /// </summary>
        /// <param name="e"></param>
        public void onKeyDown(KeyEventArgs e)
        {

        }

        #endregion ============================

        #region ========事件========

        /// <summary>
        /// 根据选中的条件改变关联儿童的行过滤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_chkCheckBox_Click(object sender, EventArgs e)
        {
            //修改匹配居民的过滤器
            m_objController.m_mthSetRowFilterInh();
        }

        /// <summary>
        /// 本人关联
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdCreate_Click(object sender, EventArgs e)
        {
            // Handler for the 建立关联 toolbar button, which links by hand.
            m_objController.m_mthAssociateBySelf();
        }

        /// <summary>
        /// 取消关联
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Handler for the 取消关联 toolbar button, which undoes a link.
            m_objController.m_mthCancelAssociateBySelf();
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            Exit();
        }

        /// <summary>
        /// Handler for the 自动关联 toolbar button.
        /// </summary>
        private void cmdAutoAsso_Click(object sender, EventArgs e)
        {
            m_objController.m_mthAutoAssoChild();
        }

        /// <summary>
        /// 选择行改变事件,如果选中行改变则修改自动匹配的信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvUnAssoChild_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (m_dgvUnAssoChild.Rows.Count < 1 || m_dgvUnAssoChild.SelectedRows.Count < 1)
            {
                return;
            }

            // Rebuilds the resident filter for the clicked child, using the ticked matching rules.
            m_objController.m_mthSetRowFilterInh();
        }

        /// <summary>
        /// 选择行改变修改自动匹配的信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void m_dgvUnAssoChild_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_dgvUnAssoChild.Rows.Count < 1 || m_dgvUnAssoChild.SelectedRows.Count < 1)
            {
                return;
            }

            int _intSelectedRowIndex = m_dgvUnAssoChild.SelectedRows[0].Index;

            if (e.KeyCode == Keys.Up)
            {
                _intSelectedRowIndex--;

                // Clamps at the first row, so Up on index 0 stays on 0.
                if (_intSelectedRowIndex < 0)
                {
                    _intSelectedRowIndex = 0;
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                _intSelectedRowIndex++;

                // Clamps at the last row. With 5 rows, Down on index 4 gives 5, which is set back
                // to 4.
                if (_intSelectedRowIndex > m_dgvUnAssoChild.Rows.Count - 1)
                {
                    _intSelectedRowIndex = m_dgvUnAssoChild.Rows.Count - 1;
                }
            }

            // With MultiSelect off, selecting this row deselects the previous one. Any key other
            // than Up or Down just reselects the current row.
            m_dgvUnAssoChild.Rows[_intSelectedRowIndex].Selected = true;

            // Runs after the new row is selected, so the resident filter is rebuilt for that row.
            m_objController.m_mthSetRowFilterInh();
        }



        /// <summary>
        /// 回车跳转到下一个控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_keyEnter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Moves focus to the next control in TabIndex order, so the TabIndex values set
                // the Enter-key order.
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// 未关联儿童检索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSearch_UnAsso_Click(object sender, EventArgs e)
        {
            m_objController.m_mthUnAssoChildSearch();
        }

        /// <summary>
        /// 关联的过程中,未关联儿童编码输入回车触发检索事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtSearchKey_UnAsso_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter reuses the button handler, so the key and the button always run the same
                // search.
                cmdSearch_UnAsso_Click(sender, e);
            }

        }

        /// <summary>
        /// 匹配居民检索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSearch_Inh_Click(object sender, EventArgs e)
        {
            m_objController.m_mthInhabitantSearch();
        }

        /// <summary>
        /// 关联的过程中,匹配居民检索输入回车触发检索事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtSearchKey_Inh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Same search path as the 检索 button of the resident panel.
                cmdSearch_Inh_Click(sender, e);
            }
        }

        /// <summary>
        ///  关联儿童检索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSearch_Asso_Click(object sender, EventArgs e)
        {
            m_objController.m_mthAssoChildSearch();
        }

        /// <summary>
        /// 已关联儿童编码输入回车触发检索事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtSearchKey_Asso_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Same search path as the 检索 button of the linked-children panel.
                cmdSearch_Asso_Click(sender, e);
            }
        }

        /// <summary>
        /// 加载事件,设置工具栏皮肤样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlAssociateChild_Load(object sender, EventArgs e)
        {
            // ToolStripManager.Renderer is process-wide, so this colour scheme applies to every
            // tool strip in the application that uses the manager's renderer, not just this
            // control's toolbar.
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new CommunitySystem.clsToolStripColorControl());   //控制工具栏皮肤颜色
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            (sender as Button).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            (sender as Button).ForeColor = Color.White;
            (sender as Button).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
        }

        /// <summary>
        /// 鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            (sender as Button).BackColor = Color.White;
            (sender as Button).ForeColor = Color.FromArgb(73, 90, 118);
            (sender as Button).FlatAppearance.BorderColor = Color.Silver;
        }

        /// <summary>
        /// 鼠标点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            (sender as Button).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);
        }

        #endregion ================

    }

}
