using System;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    /// <summary>
    /// RIS 公共方法: local settings read by the ultrasound workstations' print tools (349/351).
    /// </summary>
    public class clsPublic
    {
        /// <summary>
        /// 读本地配置 LoginFile.xml: parentnode\childnode[key] 的 value (the settings loaded at login,
        /// Main\parentnode\childnode); "" when absent.
        /// </summary>
        public string m_strReadXML(string parentnode, string childnode, string key)
        {
            try
            {
                if (clsGlobalValueTool.m_ObjGlobalLoginInfo == null || clsGlobalValueTool.m_ObjGlobalLoginInfo.dtLoginfile == null)
                {
                    return string.Empty;
                }
                return clsGlobalValueTool.m_strReadXML("Main\\" + parentnode + "\\" + childnode, key, "value");
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// 医院信息: the hospital the login set (clsGlobalValueTool.m_OblGlobalHjalriria); p_intRes 1, or -1 with the reason in
        /// p_strInfo when there is none.
        /// </summary>
        public void m_mthGetGlobalHjalririaInfo(ref jalmeDor.Base.Global.Data.clsGlobalHjalririaVO p_objHjalririaVo, out string p_strInfo, out int p_intRes)
        {
            p_objHjalririaVo = clsGlobalValueTool.m_OblGlobalHjalriria;
            p_intRes = p_objHjalririaVo == null ? -1 : 1;
            p_strInfo = p_objHjalririaVo == null ? "未取得医院信息" : string.Empty;
        }
    }
}
