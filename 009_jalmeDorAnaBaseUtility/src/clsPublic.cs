using System;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ana.Base.Utility
{
    /// <summary>
    /// 手术麻醉公共方法：提示框、默认时间
    /// </summary>
    public static class clsPublic
    {
        private const string c_strCaption = "手术麻醉系统";

        /// <summary>
        /// 未设置的时间（1900-01-01 00:00），与值对象里未设日期的默认值相同
        /// </summary>
        public static readonly DateTime s_dtmDefaultTime = new DateTime(1900, 1, 1, 0, 0, 0);

        /// <summary>信息提示框(确定)</summary>
        public static DialogResult ShowInformationMessageBox(string p_strMessage)
        {
            return MessageBox.Show(p_strMessage, c_strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>询问框(是/否)</summary>
        public static DialogResult ShowQuestionMessageBox(string p_strMessage)
        {
            return MessageBox.Show(p_strMessage, c_strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>询问框(指定按钮)</summary>
        public static DialogResult ShowQuestionMessageBox(string p_strMessage, MessageBoxButtons p_enmButtons)
        {
            return MessageBox.Show(p_strMessage, c_strCaption, p_enmButtons, MessageBoxIcon.Question);
        }

        /// <summary>异常提示：消息加详细内容</summary>
        public static void ShowDetailExceptionDialog(Exception p_objEx)
        {
            if (p_objEx == null) return;
            MessageBox.Show(p_objEx.Message + Environment.NewLine + Environment.NewLine + p_objEx.ToString(), c_strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 系统设置：麻醉记录单版本（0 老版本，1 2015版，2 医院接口）
        /// </summary>
        private const string c_strAnaRecordVersionSetID = "6200";

        /// <summary>
        /// 取账户的麻醉记录单版本（系统设置 6200，未设置时为老版本）
        /// </summary>
        /// <param name="hjalririaId">账户标识</param>
        public static EnmAnaRecordVersion s_strGetAnaRecordVersion(string hjalririaId)
        {
            int intVersion;
            if (int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue(c_strAnaRecordVersionSetID, hjalririaId), out intVersion))
            {
                return (EnmAnaRecordVersion)intVersion;
            }
            return EnmAnaRecordVersion.VerOld;
        }
    }
}
