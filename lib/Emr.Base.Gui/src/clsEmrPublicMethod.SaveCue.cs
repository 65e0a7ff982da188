using System.Collections.Generic;
using System.Windows.Forms;

namespace jalmeDor.Emr.Base.Gui
{
    public partial class clsEmrPublicMethod
    {
        private static clsSaveCue s_objSaveCue = new clsSaveCue();

        /// <summary>
        /// 关闭前提示保存: 记下正在编辑的病历窗体
        /// </summary>
        public static clsSaveCue s_ObjSaveCue
        {
            get { return s_objSaveCue; }
        }
    }

    /// <summary>
    /// 正在编辑(未保存)的病历窗体表: 窗体登记后, 关闭时从表中去掉
    /// </summary>
    public class clsSaveCue
    {
        private readonly List<Form> m_lstForm = new List<Form>();

        /// <summary>
        /// 登记一个正在编辑的窗体
        /// </summary>
        public void m_mthAddFormStatus(Form p_frmForm)
        {
            if (p_frmForm == null || m_lstForm.Contains(p_frmForm))
            {
                return;
            }
            m_lstForm.Add(p_frmForm);
            p_frmForm.FormClosed += delegate { m_lstForm.Remove(p_frmForm); };
        }

        /// <summary>
        /// 正在编辑的窗体
        /// </summary>
        public Form[] m_FrmEditingArr
        {
            get { return m_lstForm.ToArray(); }
        }
    }
}
