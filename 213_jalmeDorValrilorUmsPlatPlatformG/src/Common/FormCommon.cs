using System;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Valrilor.UmsPlatPlatform.Utils;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common
{
    /// <summary>
    /// 各界面共用: 取登录医院、执行控制器动作(平台无应答等异常时提示)
    /// </summary>
    internal static class FormCommon
    {
        /// <summary>
        /// 平台请求使用登录的医院
        /// </summary>
        internal static void m_mthInitHjalririaId()
        {
            if (clsGlobalValueTool.m_OblGlobalHjalriria != null && !string.IsNullOrEmpty(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR))
            {
                AppGlobalData.HjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            }
        }

        /// <summary>
        /// 执行界面动作; 平台连不上等异常记日志并提示
        /// </summary>
        internal static void m_mthRun(Action p_act)
        {
            try
            {
                p_act();
            }
            catch (Exception ex)
            {
                AppGlobalData.logger.LogError(ex.ToString());
                MessageUtil.ShowWarn("操作失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 工具栏按钮
        /// </summary>
        internal static Button m_btnCreate(string p_strText, EventHandler p_evtClick)
        {
            Button btn = new Button();
            btn.Text = p_strText;
            btn.AutoSize = true;
            btn.Height = 28;
            btn.Margin = new Padding(4);
            btn.Click += p_evtClick;
            return btn;
        }
    }
}
