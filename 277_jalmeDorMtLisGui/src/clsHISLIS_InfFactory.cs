using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Mt.Lis.Utility;

namespace jalmeDor.Mt.Lis.Gui
{
    /// <summary>
    /// infLIS_OPRInterface的工厂类
    /// </summary>
    class clsHISLIS_InfFactory
    {
        #region 方法
        /// <summary>
        ///  创建指定的infLIS_OPRInterface
        /// </summary>
        /// <param name="p_enumHjalriria"></param>
        /// <returns></returns>
        public static infLIS_OPRInterface Create(enmHjalriria p_enumHjalriria)
        {
            string strHISLisLinkMode = "";
            infLIS_OPRInterface pobjHIS = null;
            // The link mode is the system setting "0202" for the current hjalriria. Only "0" yields
            // clsHISLIS_jalmedor; any other value returns null, and the caller's method call then
            // throws inside its own try.
            strHISLisLinkMode = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0202", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (strHISLisLinkMode == "0")
            {
                pobjHIS = new clsHISLIS_jalmedor();

            }
            return pobjHIS;
        }
        #endregion
    }
}
