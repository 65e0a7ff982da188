/*
 * Holds one undo/redo node: an arbitrary state object recorded for an action, plus links to the
 * nodes to apply when this one is undone or redone. The constructor leaves both links null, and
 * because they are internal they can only be set from within the same assembly. The state object
 * can be read or replaced through the public getter and setter.
 */
namespace com.obsania.Utility
{
    /// <summary>
    /// 说明：做动作时而引起界面控件变化的单个节点，在做Undo或Redo时来保存变化前的数据
    /// </summary>
	public class clsDoItem
	{
	    /// <summary>
	    /// 动作时控件的相应状态
	    /// </summary>
		private object m_objDoStatus;
	    /// <summary>
	    /// 撤销动作节点，当要撤销此节点时而应执行的动作节点
	    /// </summary>
		internal clsDoItem m_objUndoItem = null;
	    /// <summary>
	    /// 重做动作节点，当要重做此节点时而应执行的动作节点
	    /// </summary>
		internal clsDoItem m_objRedoItem = null;

        /// <summary>
        /// 构造方法，初始化控件做某动作时的状态
        /// </summary>
        /// <param name="p_objStatus">控件做某动作引起控件的状态</param>
		public clsDoItem(object p_objStatus)
		{
			m_objDoStatus = p_objStatus;
		}

        /// <summary>
        /// 返回控件做某动作时引起状态的变化
        /// </summary>
        /// <returns>控件做动作后改后的状态</returns>
		public object m_objGetDoStatus()
		{
			return m_objDoStatus;
		}
        /// <summary>
        /// 设置控件做某动作时引起状态的变化
        /// </summary>
        /// <param name="p_objDoStatus">控件做某动作时引起状态的变化</param>
		public void m_objSetDoStatus(object p_objDoStatus)
		{
			m_objDoStatus = p_objDoStatus;
		}

	}
}
