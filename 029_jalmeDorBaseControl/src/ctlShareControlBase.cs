using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 共享信息控件的基类: 子类重写m_mthShowData显示某次住院(注册号)的信息, 重写m_mthClearData清空显示
    /// </summary>
    public class ctlShareControlBase : UserControl
    {
        /// <summary>
        /// 清空显示的数据
        /// </summary>
        public virtual void m_mthClearData()
        {
        }

        /// <summary>
        /// 显示指定注册号的数据
        /// </summary>
        public virtual void m_mthShowData(string p_strRegisterID)
        {
        }
    }
}
