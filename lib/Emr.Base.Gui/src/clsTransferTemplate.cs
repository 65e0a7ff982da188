using System;
using System.Windows.Forms;
using jalmeDor.Pub.Template.Gui;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 模板转接: 给病历窗体的文本框加上“使用模板”菜单, 选中时由模板客户端(clsTemplateClient)把模板内容放入该文本框.
    /// 调用者: 006 clsRichTextBoxMenuBuilder (按名创建, m_mthSetTemplateClient / m_mthAddTextBox).
    /// </summary>
    public class clsTransferTemplate
    {
        private clsTemplateClient m_objClient;

        /// <summary>
        /// 设置病历(模板)客户端
        /// </summary>
        public void m_mthSetTemplateClient(clsTemplateClient p_objClient)
        {
            m_objClient = p_objClient;
        }

        /// <summary>
        /// 给文本框加“使用模板”菜单项(已有右键菜单时加在其后)
        /// </summary>
        public void m_mthAddTextBox(Form p_frmInput, System.Windows.Forms.Control p_txtInput, string p_strFormName, string p_strControlName)
        {
            if (p_txtInput == null)
            {
                return;
            }
            ContextMenuStrip cmsMenu = p_txtInput.ContextMenuStrip;
            if (cmsMenu == null)
            {
                cmsMenu = new ContextMenuStrip();
                p_txtInput.ContextMenuStrip = cmsMenu;
            }
            ToolStripMenuItem mniTemplate = new ToolStripMenuItem("使用模板");
            mniTemplate.Click += delegate(object sender, EventArgs e)
            {
                if (m_objClient != null)
                {
                    m_objClient.m_mthUseTemplate(p_txtInput);
                }
            };
            cmsMenu.Items.Add(mniTemplate);
        }
    }
}
