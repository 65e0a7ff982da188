using System.Windows.Forms;

namespace jalmeDor.Emr.ModuleConfig.Gui
{
    public class clsEmrConfigPublicMethod 
    {
        /// <summary>
        /// Asks the config service whether the given roles may print this form class. The hjalriria
        /// ID comes from the global setting, not from the caller.
        /// </summary>
        public bool m_blnCheckCanPrint(string p_strNameSpace, string p_strClassName, string[] p_strRoles)
        {
            jalmeDor.Emr.IWcf.Inf_clsConfigService l_objProxy = Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsConfigService>();
            bool l_blnResult;
            l_blnResult = l_objProxy.m_blnCheckCanPrint(
                Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                ,null
                ,p_strNameSpace
                ,p_strClassName
                ,p_strRoles
                );
            return l_blnResult;
        }
    }
}
