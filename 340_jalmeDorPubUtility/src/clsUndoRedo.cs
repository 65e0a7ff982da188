/*
 * Keeps undo and redo history as a doubly linked chain of clsDoItem nodes. Each node holds a
 * caller's state object plus links to the previous (undo) and next (redo) node. clsUndoRedo tracks
 * the current node, the oldest kept node and the count of nodes after it. Adding a state cuts off
 * every node ahead of the current one and appends the new node. When a positive limit is exceeded,
 * it also drops the oldest node. Every cut-off or dropped node is gathered in a static list shared
 * by all instances and handed back to the caller as an array.
 */
using System;
using System.Collections;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 撤销或重做项的数据结构
    /// </summary>
    public class clsDoItem
    {
        #region  成员变量
        private object m_objDoStatus;

        /// <summary>
        /// Set only by clsUndoRedo; a null undo link marks the oldest kept node, and a null redo
        /// link marks the newest.
        /// </summary>
        internal clsDoItem m_objUndoItem = null;
        internal clsDoItem m_objRedoItem = null;

        #endregion

        #region  构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="p_objStatus">待操作的数据，该数据决定了当前数据的稳定性</param>
        public clsDoItem(object p_objStatus)
        {
            this.m_objDoStatus = p_objStatus;
        }

        #endregion
        #region "公开方法"
        /// <summary>
        /// 获取操作状态
        /// </summary>
        /// <returns></returns>
        public object m_objGetDoStatus()
        {
            return this.m_objDoStatus;
        }

        /// <summary>
        /// 设置操作状态
        /// </summary>
        /// <param name="p_objDoStatus"></param>
        public void m_objSetDoStatus(object p_objDoStatus)
        {
            this.m_objDoStatus = p_objDoStatus;
        }

        #endregion
    }

    /// <summary>
    /// 撤销重做处理类
    /// </summary>
    public class clsUndoRedo
    {
        #region  成员变量
        private clsDoItem m_objCurrentDoItem = null;

        /// <summary>
        /// The oldest node still reachable by undo; it moves forward when the limit drops nodes.
        /// </summary>
        private clsDoItem m_objDefaultDoItem = null;

        /// <summary>
        /// Counts the nodes after the default node, not including it.
        /// </summary>
        private int m_intItemCount = 0;

        /// <summary>
        /// Only a positive value limits history; -1, 0 or any other negative means unlimited.
        /// </summary>
        private int m_intMaxCount = -1;
        /// <summary>
        /// Static, so every instance shares it. It holds nodes only between their removal and the
        /// return of the method that removed them.
        /// </summary>
        private static ArrayList s_arlOutDoItems = new ArrayList();

        #endregion

        #region  构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="p_objDefaultDoing">默认的操作，该操作通常是初始化的状态</param>
        public clsUndoRedo(clsDoItem p_objDefaultDoing)
        {
            // A null argument throws here, when its links are cleared.
            this.m_objCurrentDoItem = p_objDefaultDoing;
            this.m_objCurrentDoItem.m_objRedoItem = null;
            this.m_objCurrentDoItem.m_objUndoItem = null;
            this.m_objDefaultDoItem = p_objDefaultDoing;
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="p_objDefaultDoing">默认的操作，该操作通常是初始化的状态</param>
        /// <param name="p_intMaxCount">最大的撤销次数。如果为-1，表示无限制，如果是正值，则设置撤销的问题《=0用无限次来设置</param>
        public clsUndoRedo(clsDoItem p_objDefaultDoing, int p_intMaxCount)
            : this(p_objDefaultDoing)
        {
            this.m_intMaxCount = p_intMaxCount;
        }

        #endregion

        #region  公共方法
        /// <summary>
        /// 清除所有数据
        /// </summary>
        public clsDoItem[] m_objClearDoItems(clsDoItem p_objDefaultDoing)
        {
            // Starting from the oldest node makes the release below detach every later node, so
            // all of them are returned; the old default itself is not included.
            this.m_objCurrentDoItem = this.m_objDefaultDoItem;//将当前节点赋给设置节点
            this.m_mthReleaseDoItem(this.m_objCurrentDoItem);//从当前判定清数据

            //初始化参数到默认状态
            this.m_objCurrentDoItem = p_objDefaultDoing;
            this.m_objCurrentDoItem.m_objRedoItem = null;
            this.m_objCurrentDoItem.m_objUndoItem = null;
            this.m_objDefaultDoItem = p_objDefaultDoing;
            this.m_intItemCount = 0;

            if (clsUndoRedo.s_arlOutDoItems.Count > 0)
            {
                clsDoItem[] arrItem = (clsDoItem[])clsUndoRedo.s_arlOutDoItems.ToArray(typeof(clsDoItem));
                clsUndoRedo.s_arlOutDoItems.Clear();
                this.m_mthReleaseOutItem(arrItem);
                return arrItem;
            }
            else
                return null;
        }

        /// <summary>
        /// 重做：该方法将把重做之前状态返回
        /// </summary>
        /// <returns>重做之前的数据</returns>
        public clsDoItem m_objRedo()
        {
            // Returns the node moved to, which becomes current, or null at the newest node.
            if (m_objCurrentDoItem.m_objRedoItem == null)
                return null;
            this.m_objCurrentDoItem = this.m_objCurrentDoItem.m_objRedoItem;
            return this.m_objCurrentDoItem;
        }

        /// <summary>
        /// 当前状态点是否可以执行重做
        /// </summary>
        /// <returns>是否可以重做</returns>
        public Boolean m_blnCanRedo()
        {
            return this.m_objCurrentDoItem.m_objRedoItem != null;
        }

        /// <summary>
        /// 撤销：该方法将把撤销之前状态返回
        /// </summary>
        /// <returns>撤销之前的数据</returns>
        public clsDoItem m_objUndo()
        {
            if (m_objCurrentDoItem.m_objUndoItem == null)
                return null;
            this.m_objCurrentDoItem = m_objCurrentDoItem.m_objUndoItem;
            return this.m_objCurrentDoItem;
        }

        /// <summary>
        /// 当前状态点是否可以执行撤销
        /// </summary>
        /// <returns>是否可以撤销</returns>
        public Boolean m_blnCanUndo()
        {
            return this.m_objCurrentDoItem.m_objUndoItem != null;
        }

        /// <summary>
        /// 撤销和重做状态的添加方法
        /// </summary>
        /// <param name="p_objCurrentDoItem">当前的操作状态，该状态将被添加到操作管理中</param>
        public clsDoItem[] m_objAddCurrentDoItem(clsDoItem p_objCurrentDoItem)
        {
            // The lock guards the static list, since other instances can add to it too.
            if (p_objCurrentDoItem == null)
                return null;
            lock (clsUndoRedo.s_arlOutDoItems)
            {
                // Adding after an undo discards the redo branch: with A-B-C and current B, C is
                // detached and the count drops by one before the new node is linked after B.
                this.m_mthReleaseDoItem(this.m_objCurrentDoItem);
                p_objCurrentDoItem.m_objUndoItem = this.m_objCurrentDoItem;
                this.m_objCurrentDoItem.m_objRedoItem = p_objCurrentDoItem;
                this.m_objCurrentDoItem = p_objCurrentDoItem;

                this.m_intItemCount++;                          //重做次数增加
                // Example with limit 2: default D, add A (count 1), then B (2), then C (3 > 2). D
                // is dropped, A becomes the default, the count returns to 2 and [D] is returned.
                if (this.m_intMaxCount > 0 && this.m_intItemCount > this.m_intMaxCount)//如果重做超过限制
                {
                    clsDoItem objItem = this.m_objDefaultDoItem;//将默认节点的值赋给objItem
                    this.m_objDefaultDoItem = this.m_objDefaultDoItem.m_objRedoItem;//将链表指向默认节点的重做节点
                    this.m_objDefaultDoItem.m_objUndoItem = null;//默认节点重做节点的撤销节点清空
                    this.m_intItemCount--;                      //重做记录数减少1

                    objItem.m_objRedoItem = null;               //删除重做节点
                    objItem.m_objUndoItem = null;               //删除撤销节点
                    clsUndoRedo.s_arlOutDoItems.Add(objItem);
                }
                // The array holds both the redo nodes cut off above and any node dropped by the
                // limit; null means nothing was removed.
                if (clsUndoRedo.s_arlOutDoItems.Count > 0)
                {
                    clsDoItem[] arrItem = (clsDoItem[])clsUndoRedo.s_arlOutDoItems.ToArray(typeof(clsDoItem));
                    clsUndoRedo.s_arlOutDoItems.Clear();
                    this.m_mthReleaseOutItem(arrItem);
                    return arrItem;
                }
                return null;
            }
        }
        #endregion

        #region  成员方法

        private void m_mthReleaseOutItem(clsDoItem[] p_objOutItemArr)
        {
            // Clears both links of each returned node, so none still points into the live chain.
            for (int i = 0; i < p_objOutItemArr.Length; i++)
            {
                p_objOutItemArr[i].m_objRedoItem = null;
                p_objOutItemArr[i].m_objUndoItem = null;
            }
        }
        /// <summary>
        /// 释放节点内存数据方法
        /// </summary>
        /// <param name="p_objBaseDoItem">释放对象</param>
        private void m_mthReleaseDoItem(clsDoItem p_objBaseDoItem)
        {
            if (p_objBaseDoItem == null)
                return;
            clsDoItem objDoItem = p_objBaseDoItem;
            // Walks forward from the given node, unlinking each later node in turn and lowering
            // the count once per node. The given node itself stays in place with a null redo link.
            while (objDoItem.m_objRedoItem != null)
            {
                objDoItem = objDoItem.m_objRedoItem;           //下一个需要释放的对象
                objDoItem.m_objUndoItem.m_objRedoItem = null;   //上一个对象的“重做”对象置空
                objDoItem.m_objUndoItem = null;                 //清空撤销对象
                this.m_intItemCount--;                          //记录数减1
                clsUndoRedo.s_arlOutDoItems.Add(objDoItem);
            }
        }
        #endregion
    }
}
