using System;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.MutualAndRecognition.Common.Common
{
    /// <summary>
    /// 互认公共方法
    /// </summary>
    public static class UtilHelper
    {
        /// <summary>
        /// 提示
        /// </summary>
        public static void ShowWarn(string p_strMsg)
        {
            MessageBox.Show(p_strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 计算到 p_dtmTo 的年龄(交给 Pub.Utility 的 clsCalculateAge, 按当前医院), p_intAgeYears 为周岁数
        /// </summary>
        public static string s_strCalAge(string p_strBirth, DateTime p_dtmTo, out int p_intAgeYears)
        {
            enmHjalriria enmName = clsGlobalValueTool.m_OblGlobalHjalriria == null ? default(enmHjalriria) : clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria;
            return clsCalculateAge.s_strCalAge(p_strBirth, p_dtmTo, enmName, out p_intAgeYears);
        }
    }
}
