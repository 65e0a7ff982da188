/*
 * Keeps undo/redo history as a doubly linked chain of clsDoItem nodes, joined by m_objUndoItem and
 * m_objRedoItem, with m_objCurrentDoItem marking the position. Undo and redo only move that
 * position. Adding an item cuts off everything after the position, links the new item and, when a
 * maximum is set, drops the oldest node. Cut or dropped nodes are gathered in a static list that
 * all instances share, then handed back to the caller with their links cleared.
 */
using System.Collections;

namespace com.obsania.Utility
{
	/// <summary>
	/// 功能還原/重做 Class
	/// </summary>
	public class clsUndoRedo
	{
		/// <summary>
		/// 構造函數
		/// </summary>
		/// <param name="p_objDefaultDoing">默認操作</param>
		public clsUndoRedo(clsDoItem p_objDefaultDoing)
		{
			// The default item becomes both the current position and the oldest node; its links
			// are cleared so no earlier history is reachable.
			m_objCurrentDoItem=p_objDefaultDoing;
			
			m_objCurrentDoItem.m_objRedoItem=null;
			m_objCurrentDoItem.m_objUndoItem=null;

			m_objDefaultDoItem=p_objDefaultDoing;
		}
		/// <summary>
		/// 構造函數
		/// </summary>
		/// <param name="p_objDefaultDoing">默認操作</param>
		/// <param name="p_intMaxCount">最多容納的操作個數，如果小於1則認為可以容納無限多個</param>
		public clsUndoRedo(clsDoItem p_objDefaultDoing,int p_intMaxCount):this(p_objDefaultDoing)
		{
			// A count of zero or less leaves the history unlimited, the same as the field's
			// default of -1.
			m_intMaxCount=p_intMaxCount;
		}

		/// <summary>
		/// 清空所有已操作列表
		/// </summary>
		public clsDoItem[] m_objClearDoItems(clsDoItem p_objDefaultDoing)
		{
			// Releasing from the oldest node moves every node after it into the shared list, and
			// then the new default replaces the chain.
			m_objCurrentDoItem=m_objDefaultDoItem;
			m_mthReleaseDoItem(m_objCurrentDoItem);

			m_objCurrentDoItem=p_objDefaultDoing;
			m_objCurrentDoItem.m_objRedoItem=null;
			m_objCurrentDoItem.m_objUndoItem=null;
			
			m_objDefaultDoItem=p_objDefaultDoing;
			m_intItemCount=0;

			#region 返回從緩衝池流出來操作
			if(s_arlOutDoItems.Count>0)
			{
				clsDoItem[] objOutDoItemArr=(clsDoItem[])s_arlOutDoItems.ToArray(typeof(clsDoItem));
				s_arlOutDoItems.Clear();
				m_mthReleaseOutItem(objOutDoItemArr);
				return objOutDoItemArr;
			}
			#endregion
			
			return null;
		}
		/// <summary>
		/// 重做，將列表向前操作一次
		/// </summary>
		/// <returns>如果已經處於最前端則返回NULL</returns>
		public clsDoItem m_objRedo()
		{
			if(m_objCurrentDoItem.m_objRedoItem==null)
			{
				return null;
			}
			else
			{
				m_objCurrentDoItem=m_objCurrentDoItem.m_objRedoItem;
				return m_objCurrentDoItem;
			}
		}
		/// <summary>
		/// 是否可以重做
		/// </summary>
		/// <returns></returns>
		public bool m_blnCanRedo()
		{
			return(m_objCurrentDoItem.m_objRedoItem!=null);
		}
		/// <summary>
		/// 還原，將列表向後操作一次
		/// </summary>
		/// <returns>如果已經處於最後端則返回NULL</returns>
		public clsDoItem m_objUndo()
		{
			if(m_objCurrentDoItem.m_objUndoItem==null)
			{
				return null;
			}
			else
			{
				m_objCurrentDoItem=m_objCurrentDoItem.m_objUndoItem;
				return m_objCurrentDoItem;
			}		
		}
		/// <summary>
		/// 是否可以還原
		/// </summary>
		/// <returns></returns>
		public bool m_blnCanUndo()
		{
			return(m_objCurrentDoItem.m_objUndoItem!=null);
		}

		/// <summary>
		/// 添加一個操作
		/// </summary>
		/// <param name="p_objCurrentDoItem">新的操作</param>
		/// <returns>流出緩衝池的操作列表，如果沒有數據流出則返回NULL</returns>
		public clsDoItem[] m_objAddCurrentDoItem(clsDoItem p_objCurrentDoItem)
		{
			if(p_objCurrentDoItem==null)return null;

			lock(s_arlOutDoItems)
			{
				// Adding while not at the newest node throws away the redo branch: each later node
				// is unlinked, subtracted from the count and queued to be returned.
				m_mthReleaseDoItem(m_objCurrentDoItem);
				
				p_objCurrentDoItem.m_objUndoItem=m_objCurrentDoItem;
				m_objCurrentDoItem.m_objRedoItem=p_objCurrentDoItem;
			
				m_objCurrentDoItem=p_objCurrentDoItem;
				// The count covers only the nodes after the oldest one, so the default item itself
				// is not counted.
				m_intItemCount++;

				#region 緩衝池實現
				// With a maximum of 2, the third add raises the count to 3, so the oldest node is
				// detached, the next node becomes the oldest and the count goes back to 2.
				if(m_intMaxCount>0 && m_intItemCount>m_intMaxCount)
				{
					clsDoItem objOutItem=m_objDefaultDoItem;
					m_objDefaultDoItem=m_objDefaultDoItem.m_objRedoItem;
					m_objDefaultDoItem.m_objUndoItem=null;
					m_intItemCount--;
					
					objOutItem.m_objRedoItem=null;
					objOutItem.m_objUndoItem=null;
					s_arlOutDoItems.Add(objOutItem);
				}
				#endregion
				#region 返回從緩衝池流出來操作
				if(s_arlOutDoItems.Count>0)
				{
					clsDoItem[] objOutDoItemArr=(clsDoItem[])s_arlOutDoItems.ToArray(typeof(clsDoItem));
					s_arlOutDoItems.Clear();
					// The array is a copy, so clearing the shared list does not empty what the
					// caller receives.
					m_mthReleaseOutItem(objOutDoItemArr);
					return objOutDoItemArr;
				}
				#endregion
			}
			return null;
		}

		/// <summary>
		/// 釋放從列表流出去的數據
		/// </summary>
		/// <param name="p_objOutItemArr"></param>
		private void m_mthReleaseOutItem(clsDoItem[] p_objOutItemArr)
		{
			for(int i=0;i<p_objOutItemArr.Length;i++)
			{
				p_objOutItemArr[i].m_objRedoItem=null;
				p_objOutItemArr[i].m_objUndoItem=null;				
			}
		}

		/// <summary>
		/// 釋放操作
		/// </summary>
		/// <param name="p_objBaseDoItem">從此節點以後的操作都會被釋放</param>
		private void m_mthReleaseDoItem(clsDoItem p_objBaseDoItem)
		{
			if(p_objBaseDoItem==null)return;
			
			clsDoItem objNextItem=p_objBaseDoItem;
			// Walks forward from the given node and cuts each link pair, so the remaining chain
			// ends at that node.
			while(objNextItem.m_objRedoItem!=null)
			{
				objNextItem=objNextItem.m_objRedoItem;
				objNextItem.m_objUndoItem.m_objRedoItem=null;
				objNextItem.m_objUndoItem=null;
				m_intItemCount--;
				s_arlOutDoItems.Add(objNextItem);
			}
		}

		/// <summary>
		/// 緩衝池
		/// </summary>
		private static ArrayList s_arlOutDoItems=new ArrayList();


		/// <summary>
		/// 當前操作
		/// </summary>
		private clsDoItem m_objCurrentDoItem=null;
		/// <summary>
		/// 最初默認操作
		/// </summary>
		private clsDoItem m_objDefaultDoItem=null;
		/// <summary>
		/// 記錄當前操作列表長度
		/// </summary>
		private int m_intItemCount=0;
		/// <summary>
		/// 最大長度
		/// </summary>
		private int m_intMaxCount=-1;


	}
}
