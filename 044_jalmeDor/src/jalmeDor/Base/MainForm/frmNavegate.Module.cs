using System;
using System.ComponentModel;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.MainForm
{
    /// <summary>
    /// 导航图打开模块时用到的工具: 与主菜单相同, 由clsMainFormTool处理.
    /// </summary>
    public partial class frmNavegate
    {
        /// <summary>
        /// Created on first use: a clsMainFormTool holds a frmNavegate of its own.
        /// </summary>
        private clsMainFormTool m_objMainFormTool = null;

        /// <summary>
        /// 获取有效的Dll路径
        /// </summary>
        private string m_strGetValidPath(string strPath)
        {
            return clsMainFormTool.m_strGetValidPath(strPath);
        }

        /// <summary>
        /// 启动外部程序
        /// </summary>
        private static void User_InvokeAPP(clsModule objModule)
        {
            clsMainFormTool.User_InvokeAPP(objModule);
        }

        /// <summary>
        /// 导航图打开的子窗口关闭后, 更新主窗口的状态
        /// </summary>
        private void MdiChildForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_objMainFormTool == null)
            {
                m_objMainFormTool = new clsMainFormTool();
            }
            m_objMainFormTool.m_mthEmrFormClosed(this.MdiParent);
        }

        /// <summary>
        /// 导航图打开的子窗口关闭时
        /// </summary>
        private void MdiChildForm_FormClosing(object p_objForm, CancelEventArgs p_objArg)
        {
            clsMainFormTool.MdiChildForm_FormClosing(p_objForm, p_objArg);
        }

        /// <summary>
        /// 从电子病历导航返回首页导航
        /// </summary>
        private void mbtnFanHui_Click(object sender, EventArgs e)
        {
            panel3.Visible = false;
            panel2.Visible = true;
        }
    }
}
