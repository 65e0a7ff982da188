/*
 * Adds drag-and-drop to an existing TreeView. The constructor enables drops on the tree and hooks
 * its mouse and drag events to three timers. A mouse press picks a node and starts a 100 ms delay;
 * releasing the button before the delay ends abandons the drag. When the delay ends,
 * m_evtPrepareToDrag can cancel the drag; otherwise DoDragDrop runs with the auto-expand and
 * auto-scroll timers active. While dragging, m_evtDragOver can refuse each target, and a drop
 * raises m_evtDragNode with the source and destination nodes, leaving the actual move to the
 * handler. The events are declared as EventHandler, so handlers must cast the EventArgs to
 * clsDragTreeArgs to read or set its fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

/// <summary>
/// 排序treeview，控件包括一个treeview，需要自定义接收拖拽阶段的定义
/// </summary>
namespace jalmeDor.Pub.Template.Gui
{
    /// <summary>
    /// Class of TreeView with DragAndDrop
    /// </summary>
    public class clsDragTreeView
    {
        const int WM_VSCROLL = 0x115;//拖拽过程中为纵向滚动条指定的消息常量
        const int SB_LINEDOWN = 1;//下拉滚动箭头
        const int SB_LINEUP = 0;//上拉滚动箭头
        /// <summary>
        /// A press released within this 100 ms is treated as a click and starts no drag.
        /// </summary>
        const int c_intDragDelay = 100;//拖拽时间间隔
        const int c_intAutoExpand = 500;//鼠标在一个节点上停留的时间间隔
        const int c_intAutoScroll = 200;//自动上下滚动的时间间隔

        System.Windows.Forms.TreeView m_objTreeView;
        System.Windows.Forms.Timer m_timBeginDrag;
        System.Windows.Forms.Timer m_timAutoExpand;
        System.Windows.Forms.Timer m_timAutoScroll;
        /// <summary>
        /// The node pressed on mouse down; it stays set through the blocking DoDragDrop, so the
        /// drop handler still sees it, and it is cleared when the drag finishes or the button is
        /// released early.
        /// </summary>
        System.Windows.Forms.TreeNode m_objDragNode;

        /// <summary>
        /// 拖拽时发送纵向滚动消息
        /// </summary>
        /// <param name="Handle">The handle to window</param>
        /// <param name="wMsg">要发送的WM_MSG</param>
        /// <param name="wParam">WM_MSG参数</param>
        /// <param name="lParam">WM_MSG参数</param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern int SendMessage(int Handle, int wMsg, int wParam, int lParam);
        
        /// <summary>
        /// 二次确认拖拽
        /// </summary>
        public event System.EventHandler m_evtPrepareToDrag;
        /// <summary>
        /// 完成拖拽
        /// </summary>
        public event System.EventHandler m_evtDragNode;
        /// <summary>
        /// 在树上的拖拽过程中
        /// </summary>
        public event EventHandler m_evtDragOver;

        /// <summary>
        /// 定义拖拽的TreeView
        /// </summary>
        /// <param name="objTreeView"></param>
        public clsDragTreeView(System.Windows.Forms.TreeView objTreeView)
        {
            this.m_objTreeView = objTreeView;
           
            // Without AllowDrop the tree never raises DragOver or DragDrop, so none of the drag
            // events would fire.
            this.m_objTreeView.AllowDrop = true;
            // These are WinForms timers, so their Tick handlers run on the UI thread, between the
            // messages of the drag loop.
            this.m_timBeginDrag = new Timer();
            this.m_timBeginDrag.Interval = c_intDragDelay;
            this.m_timAutoExpand = new Timer();
            this.m_timAutoExpand.Interval = c_intAutoExpand;
            this.m_timAutoScroll = new Timer();
            this.m_timAutoScroll.Interval = c_intAutoScroll;
            this.m_timBeginDrag.Tick += new EventHandler(m_timBeginDrag_Tick);
            this.m_timAutoExpand.Tick += new EventHandler(m_timAutoExpand_Tick);
            this.m_timAutoScroll.Tick += new EventHandler(m_timAutoScroll_Tick);

           
            this.m_objTreeView.DragDrop += new DragEventHandler(treeView1_DragDrop);
            this.m_objTreeView.DragEnter += new DragEventHandler(treeView1_DragEnter);
            this.m_objTreeView.DragLeave += new EventHandler(treeView1_DragLeave);
            this.m_objTreeView.DragOver +=new DragEventHandler(treeView1_DragOver);
            this.m_objTreeView.MouseDown += new MouseEventHandler(treeView1_MouseDown);
            this.m_objTreeView.MouseUp += new MouseEventHandler(treeView1_MouseUp);
        }

        #region treeview事件
        //拖拽释放
        void treeView1_DragDrop(object sender, DragEventArgs e)
        {
            //没有被拖拽的节点时不处理
            if (m_objDragNode == null) return;
            // The target is the node under the cursor at the moment of release.
            TreeNode DestinationNode = m_objGetCursorNode();
            // A drop on empty space or back onto the dragged node raises nothing.
            if (DestinationNode == null) return;
            if (DestinationNode == m_objDragNode) return;

            //在拖拽释放触发事件
            clsDragTreeArgs objArgs = new clsDragTreeArgs();
            objArgs.m_objSourNode = m_objDragNode;
            objArgs.m_objDestNode = DestinationNode;
            objArgs.m_blnCancel = false;
            Application.DoEvents();

            // The handler performs the move itself; m_blnCancel is not read after this event, so
            // setting it has no effect on the drop.
            if (m_evtDragNode != null)
            {
                m_evtDragNode(this, objArgs);
            }
        }

        void treeView1_DragEnter(object sender, DragEventArgs e)
        {
        }

        void treeView1_DragLeave(object sender, EventArgs e)
        {
        }

        //拖拽经过
        void treeView1_DragOver(object sender, DragEventArgs e)
        {
            TreeNode objCursorTreeNode = m_objGetCursorNode();
            // Over empty space the handler returns early and leaves e.Effect as the framework set
            // it.
            if (objCursorTreeNode == null) return;

            clsDragTreeArgs objArgs = new clsDragTreeArgs();
            objArgs.m_objSourNode = m_objDragNode;
            objArgs.m_objDestNode = objCursorTreeNode;
            objArgs.m_blnCancel = false;

            if (m_evtDragOver != null)
            {
                m_evtDragOver(this, objArgs);
            }

            // A handler refuses a target by setting m_blnCancel, which shows the no-drop cursor;
            // otherwise the allowed effect, Move as requested by DoDragDrop, is accepted.
            if (objArgs.m_blnCancel)
                e.Effect = DragDropEffects.None;
            else
                e.Effect = e.AllowedEffect;
        }

        //鼠标按下
        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            // A press on empty space leaves the drag node null, so no timer starts and no drag
            // begins.
            m_objDragNode = m_objTreeView.GetNodeAt(e.X, e.Y);
            if (m_objDragNode != null)
            {
                m_objTreeView.SelectedNode = m_objDragNode;
                // If MouseUp arrives before the 100 ms tick, it clears the node and stops this
                // timer, so the drag never starts.
                m_timBeginDrag.Enabled = true;
            }
        }

        //鼠标松开
        private void treeView1_MouseUp(object sender, MouseEventArgs e)
        {
            //在此暂时关闭timer，否则按下左键，然后按右键菜单，timer会一直激活不关闭
            if (m_timBeginDrag.Enabled) m_objDragNode = null;
            m_timBeginDrag.Enabled = false;
        }

        //激活拖拽
        void m_timBeginDrag_Tick(object sender, EventArgs e)
        {
            //如果保持鼠标处于按下的状态，那么就关闭timer，类似双击时间
            m_timBeginDrag.Enabled = false;
            if (m_objDragNode != null)
            {
                clsDragTreeArgs objArgs = new clsDragTreeArgs();
                objArgs.m_objSourNode = m_objDragNode;
                objArgs.m_objDestNode = null;
                objArgs.m_blnCancel = false;

                //开始拖拽前的触发
                if (m_evtPrepareToDrag != null)
                {
                    m_evtPrepareToDrag(this, objArgs);
                }

                if (objArgs.m_blnCancel)
                    return;

                // DoDragDrop blocks until the drop or cancel, so the expand and scroll timers and
                // the mouse capture stay active only for the length of the drag and are turned off
                // right after it returns.
                m_objTreeView.Capture = true;
                m_timAutoExpand.Enabled = true;
                m_timAutoScroll.Enabled = true;
                m_objTreeView.DoDragDrop(m_objDragNode, DragDropEffects.Move);
                m_timAutoScroll.Enabled = false;
                m_timAutoExpand.Enabled = false;
                m_objTreeView.Capture = false;
            }

            m_objDragNode = null;
        }

        //激活拖拽自动展开文件夹
        void m_timAutoExpand_Tick(object sender, EventArgs e)
        {
            // Every 500 ms during a drag, the node under the cursor is selected and expanded, so
            // holding the cursor over a collapsed node opens it.
            TreeNode objCursorTreeNode = m_objGetCursorNode();
            if (objCursorTreeNode != null)
            {
                m_objTreeView.SelectedNode = objCursorTreeNode;
                objCursorTreeNode.Expand();
            }
        }

        //拖拽自动滚动
        void m_timAutoScroll_Tick(object sender, EventArgs e)
        {
            Point objPoint = m_objTreeView.PointToClient(Cursor.Position);

            // Inside a 10-pixel band at the top or bottom edge, the tree scrolls one line per 200
            // ms tick; e.g. with a client height of 300, a cursor at Y 295 is past 290 and scrolls
            // down.
            if (objPoint.Y < 10)
            {
                SendMessage(m_objTreeView.Handle.ToInt32(), WM_VSCROLL, SB_LINEUP, 0);
            }
            else if (objPoint.Y > m_objTreeView.ClientSize.Height - 10)
            {
                SendMessage(m_objTreeView.Handle.ToInt32(), WM_VSCROLL, SB_LINEDOWN, 0);
            }
        }
        #endregion
        
        /// <summary>
        /// Converts the screen cursor position to tree coordinates and returns the node there; any
        /// exception gives null, which every caller treats as no node.
        /// </summary>
        TreeNode m_objGetCursorNode()
        {
            try
            {
                TreeNode objDestNode = m_objTreeView.GetNodeAt(m_objTreeView.PointToClient(Cursor.Position));
                return objDestNode;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// args类
    /// </summary>
    public class clsDragTreeArgs : EventArgs
    {
        /// <summary>
        /// The dragged node; it is null in DragOver when the drag did not start from a press
        /// handled here.
        /// </summary>
        public TreeNode m_objSourNode;
        /// <summary>
        /// The node under the cursor, or the drop target; it is null during m_evtPrepareToDrag.
        /// </summary>
        public TreeNode m_objDestNode;
        /// <summary>
        /// Read after m_evtPrepareToDrag to stop the drag and after m_evtDragOver to refuse a
        /// target.
        /// </summary>
        public bool m_blnCancel=false;
    }
    
}
