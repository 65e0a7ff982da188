using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 公共方法(慢病管理所用): no file held these members; written from their callers in CommunityModule_ChronicDiseases.
    /// </summary>
    public partial class clsCtl_Public
    {
        /// <summary>
        /// 无符号小数: 数组中的文本框只能输入数字和一个小数点
        /// </summary>
        public void m_mthSetSignlessFloat(Control[] p_ctlArr)
        {
            List<TextBoxBase> lstTxt = new List<TextBoxBase>();
            foreach (Control ctl in p_ctlArr)
            {
                if (ctl is TextBoxBase)
                    lstTxt.Add((TextBoxBase)ctl);
            }
            m_mthSetSignlessFloat(lstTxt.ToArray());
        }

        /// <summary>
        /// 按名称和类型取字典ID (即 Ehr.Base.Gui 的 clsCommon.m_strGetDictIDByName)
        /// </summary>
        public static string m_strGetDictIDByName(DataTable p_dt, string p_strName, string p_strKind, string[] p_strfieldArr)
        {
            return jalmeDor.Ehr.Base.Gui.clsCommon.m_strGetDictIDByName(p_dt, p_strName, p_strKind, p_strfieldArr);
        }

        /// <summary>
        /// 按ID取字典名称 (即 Ehr.Base.Gui 的 clsCommon.m_strGetDictNameByValue)
        /// </summary>
        public static string m_strGetDictNameByValue(DataTable p_dt, string p_strValue, string[] p_strFieldArr)
        {
            return jalmeDor.Ehr.Base.Gui.clsCommon.m_strGetDictNameByValue(p_dt, p_strValue, p_strFieldArr);
        }
    }
}
