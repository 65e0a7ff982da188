/*
 * Wraps a late-bound template tool that the constructor creates once per instance from
 * Emr.Base.Gui.dll, so forms can attach template menus to rich-text controls. m_mthBindMenuStrip
 * forwards a form and a control together with their Name values. m_mthSetTemplateClient passes a
 * clsTemplateClient to the same object.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Template.Gui;

namespace jalmeDor.Ana.Base.Interface
{
    /// <summary>
    /// 创建病历功能菜单接口类
    /// 实现富文本编辑框的模板选择、工具栏展示等功能
    /// </summary>
    public class clsRichTextBoxMenuBuilder
    {//小清单，本接口类依赖于Pub.Template.Gui类库
        #region 私有变量

        /// <summary>
        /// Held as object and called through dynamic; it stays null if creation failed in the
        /// constructor.
        /// </summary>
        private object objTool;
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsRichTextBoxMenuBuilder()
        {
            try
            {
                this.objTool = clsInstanceFactory.s_objCreateInstance("Emr.Base.Gui.dll", "jalmeDor.Emr.Base.Gui.clsTransferTemplate");
            }
            catch (Exception p_objException)
            {
                // Creation errors are logged and swallowed, so the builder is still constructed.
                new clsLogText().LogDetailError(p_objException, false);
            }
        }
        #endregion

        #region 获取功能菜单项
        /// <summary>
        /// 获取功能菜单
        /// 函数功能：动态创建菜单
        /// </summary>
        /// <param name="p_frmInput">窗体</param>
        /// <param name="p_txtInput">富文本</param>
        public void m_mthBindMenuStrip(Form p_frmInput, Control p_txtInput)
        {
            try
            {
                ((dynamic)this.objTool).m_mthAddTextBox(p_frmInput, p_txtInput, p_frmInput.Name, p_txtInput.Name);
            }
            catch (Exception p_objException)
            {
                // Failures, including a call on a null objTool, are logged here rather than thrown
                // to the form.
                new clsLogText().LogDetailError(p_objException, false);
            }
        }
        #endregion

        #region 设置病历客户端
        /// <summary>
        /// 设置病历客户端
        /// </summary>
        /// <param name="p_objClient">病历客户端</param>
        public void m_mthSetTemplateClient(clsTemplateClient p_objClient)
        {
            ((dynamic)this.objTool).m_mthSetTemplateClient(p_objClient);
        }
        #endregion
    }
}
