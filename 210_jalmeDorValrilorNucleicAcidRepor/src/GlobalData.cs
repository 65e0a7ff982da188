using jalmeDor.Base.Global.Info;

namespace jalmeDor.Valrilor.NucleicAcidReport.Gui
{
    /// <summary>
    /// 核酸报告模块的全局数据: 当前医院ID与检测机构名称(未设置时取登录的医院信息)
    /// </summary>
    public static class GlobalData
    {
        private static string s_strHjalririaId;
        private static string s_strOrgName;

        /// <summary>
        /// 医院ID
        /// </summary>
        public static string HjalririaId
        {
            get
            {
                if (string.IsNullOrEmpty(s_strHjalririaId) && clsGlobalValueTool.m_OblGlobalHjalriria != null)
                {
                    return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                }
                return s_strHjalririaId;
            }
            set { s_strHjalririaId = value; }
        }

        /// <summary>
        /// 检测机构名称
        /// </summary>
        public static string OrgName
        {
            get
            {
                if (string.IsNullOrEmpty(s_strOrgName) && clsGlobalValueTool.m_OblGlobalHjalriria != null)
                {
                    return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                }
                return s_strOrgName;
            }
            set { s_strOrgName = value; }
        }
    }
}
