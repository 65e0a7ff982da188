/*
 * A panel that shows one IWorkItem control at a time, docked to fill it. Activate saves, clears,
 * removes and disposes the current item, then activates and adds the new one, raising
 * ControlChanging in between. m_mthClear saves and clears every item among the children and
 * empties the panel. Both methods replace or reset the shared field that tracks the shown item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace jalmeDor.Emr.ModuleConfig.Gui
{
    /// <summary>
    /// 工作区域控件
    /// </summary>
    public class WorkSpace : Panel
    {
        #region Fields (2)

        /// <summary>
        /// The item currently shown, or null when the panel is empty; Activate compares against it
        /// to skip reloading the same item.
        /// </summary>
        private IWorkItem m_ctlVisbler = null;
        /// <summary>
        /// 改变之前发生
        /// </summary>
        public event EventHandler ControlChanging;

        #endregion Fields

        #region Constructors (1)

        public WorkSpace()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods (2)
        /// <summary>
        /// 激活控件
        /// </summary>
        /// <param name="p_ctlItem"></param>
        public void Activate(IWorkItem p_ctlItem)
        {
            // FindForm must return a form here; the early return and the end of the method both
            // put the default cursor back.
            this.FindForm().Cursor = Cursors.WaitCursor;
            if (m_ctlVisbler != null)
            {//先清除当前控件  
                if (m_ctlVisbler.Equals(p_ctlItem))
                {
                    this.FindForm().Cursor = Cursors.Default;
                    return;
                }
 
                // Save runs before Clear so the old item's edits are stored before its contents
                // are dropped.
                m_ctlVisbler.Save();
                m_ctlVisbler.Clear();
                this.Controls.Remove((Control)m_ctlVisbler);

                // Handlers get the old item as sender and the new one in the event data, after
                // removal but before disposal, so the old item is still readable.
                if (ControlChanging != null) ControlChanging(m_ctlVisbler, new DataEventArgs<Control>((Control)p_ctlItem));

                m_ctlVisbler.Dispose();//释放资源
                GC.Collect(); //释放垃圾控件
                GC.WaitForPendingFinalizers();
            }

            m_ctlVisbler = p_ctlItem;//激活控件
            // If Activate throws, the error is shown, but the item is still docked and added
            // below.
            try
            {
                m_ctlVisbler.Activate();//激活控件
            }
            catch (Exception ex)
            {
                MessageBox.Show("初始化错误;" + ex.Message + ex.StackTrace);
                this.FindForm().Cursor = Cursors.Default;
            }
            ((Control)m_ctlVisbler).Dock = DockStyle.Fill;//充满
            this.Controls.Add((Control)m_ctlVisbler);//应用
            this.FindForm().Cursor = Cursors.Default;
        }

        /// <summary>
        /// 清除所有控件
        /// </summary>
        public void m_mthClear()
        {
            // Items are saved and cleared while still in Controls; they are all removed at once
            // afterwards.
            for (int i = 0; i < this.Controls.Count; i++)
            {
                IWorkItem ctlItem = this.Controls[i] as IWorkItem;
                if (ctlItem != null)
                {
                    ctlItem.Save();//保存
                    ctlItem.Clear();
                }
            }
            this.Controls.Clear();//清除所有控件
            // Reset so the next Activate has no previous item to save or dispose.
            m_ctlVisbler = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #endregion Methods
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disposes the designer container; base.Dispose then disposes the panel and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
