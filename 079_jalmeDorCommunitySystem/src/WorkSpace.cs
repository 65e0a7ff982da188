/*
 * Hosts IWorkItem controls in a panel and shows one at a time, docked to fill it. Activate hides
 * tracked items and reuses a hosted item whose ItemName matches the request. Otherwise it adds the
 * requested control to m_lstVisbler and Controls. Either way it then calls the item's Activate and
 * shows it as m_ctlVisbler. m_mthClear calls Save and Clear on each hosted item before emptying
 * the panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace jalmeDor.CommunitySystem
{
    public partial class WorkSpace : System.Windows.Forms.Panel
    {
        //容器可见控件列表
        private List<IWorkItem> m_lstVisbler;
        /// <summary>
        /// Returns the live list itself, so callers that change it also change what Activate
        /// searches.
        /// </summary>
        public List<IWorkItem> m_LstVisbler
        {
            get { return m_lstVisbler; }
        }
        /// <summary>
        /// 容器可见控件列表 当前活动窗体
        /// </summary>
        public IWorkItem m_ctlVisbler;

        public WorkSpace()
        {
            InitializeComponent();
            //删除事件
            this.ControlRemoved += new ControlEventHandler(WorkSpace_ControlRemoved);
            m_lstVisbler = new List<IWorkItem>();
        }

        /// <summary>
        /// Only this handler removes entries from m_lstVisbler, so any control that leaves the
        /// panel also leaves the search list.
        /// </summary>
        void WorkSpace_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (e.Control is IWorkItem)
            {
                m_lstVisbler.Remove(e.Control as IWorkItem);
            }
        }

        public void Activate(IWorkItem p_ctlItem)
        {
            //光标显示忙
            this.FindForm().Cursor = Cursors.WaitCursor;

            // Activating the item that is already current does nothing except restore the cursor.
            if (m_ctlVisbler != null)
            {
                if (m_ctlVisbler.Equals(p_ctlItem))
                {
                    //光标恢复正常
                    this.FindForm().Cursor = Cursors.Default;
                    return;
                }
            }
            bool blnIsActive_DoNotAdd = false;
            if (m_lstVisbler.Count > 0)
            {
                //容器添加项不可见
                for (int i = 0; i < m_lstVisbler.Count; i++)
                {
                    (m_lstVisbler[i] as Control).Visible = false;
                    // Items match by ItemName, not by reference. Asking for a fresh ctlNavigation
                    // while one is hosted reuses the hosted one, since both report
                    // "ctlNavigation", and the passed instance is never added. Only its module
                    // name is copied across, so the reused control lists the requested module.
                    if (m_lstVisbler[i].ItemName == p_ctlItem.ItemName)
                    {
                        blnIsActive_DoNotAdd = true;
                        m_ctlVisbler = m_lstVisbler[i];
                        if (p_ctlItem is ctlNavigation)
                        {
                            ((ctlNavigation)m_ctlVisbler).m_strModuleName = ((ctlNavigation)p_ctlItem).m_strModuleName;
                            
                        }
                        break;
                    }
                }
            }

            try
            {
                if (!blnIsActive_DoNotAdd)
                {
                    // A name not found above is treated as new and becomes the current item.
                    m_ctlVisbler = p_ctlItem;
                    m_lstVisbler.Add(p_ctlItem);
                    this.Controls.Add(m_ctlVisbler as Control);
                }
                m_ctlVisbler.Activate();
            }
            catch (Exception error)
            {
                MessageBox.Show("初始化错误;" + error.Message + error.StackTrace);

                //光标恢复正常
                this.FindForm().Cursor = Cursors.Default;

            }
            (m_ctlVisbler as Control).Dock = DockStyle.Fill;
            (m_ctlVisbler as Control).Visible = true;


            //光标恢复正常
            this.FindForm().Cursor = Cursors.Default;
        }

        /// <summary>
        /// 清除工作台内所有控件
        /// </summary>
        public void m_mthClear()
        {
            for (int i = 0; i < Controls.Count; i++)
            {
                IWorkItem tempItem = (IWorkItem)Controls[i];
                if (tempItem != null)
                {
                    tempItem.Save();
                    tempItem.Clear();
                }
            }

            this.Controls.Clear();
            // Resetting the current item stops the next Activate from returning early on an item
            // that is no longer in the panel.
            m_ctlVisbler = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        
    }
}
