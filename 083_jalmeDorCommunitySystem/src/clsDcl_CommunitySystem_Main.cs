/*
 * Client-side domain controller for the community system main window. Each method creates a fresh
 * service proxy through clsServiceProxyFactory and forwards one call to a remote service. It
 * passes the inherited objPrincipal as the caller identity and returns the service's result code
 * unchanged. Navigation and left-menu module trees come from the main service. System function
 * settings and dictionary entries come from the public record service. No state is kept between
 * calls.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject.SystemModule;
namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 逻辑控制器
    /// </summary>
    public class clsDcl_CommunitySystem_Main:clsDomainController_Base
    {

        /// <summary>
        /// 获取系统导航项
        /// 0 成功，1数据库操作未成功返回系统模块
        /// 数据为空(0)，有数据(1) else (-1)
        /// </summary>
        /// <param name="p_strLoginID">登陆ID</param>
        /// <param name="p_objModuleNode">导航模块节点</param>
        internal long m_lngGetNavigationOutLookBarMoudleNodes(string p_strLoginID, out jalmeDor.CommunitySystemVO.clsEmrModuleNode_VO p_objModuleNode)
        {
            long lngRes = 0;
            // A new proxy is created on every call, and no proxy is cached in a field.
            CommunitySystem_MainServer_IWcf.Inf_clsCommunitySystem_MainServ m_CTLmoudle = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsCommunitySystem_MainServ>();
            // Both the result code and the out node come straight from the service, with no
            // checking here.
            lngRes = m_CTLmoudle.m_lngGetNavigationOutLookBarMoudleNodes(objPrincipal, p_strLoginID, out p_objModuleNode);
            return lngRes;
        }
        /// <summary>
        /// 获取系统左侧菜单模块节点
        /// 0 成功，1数据库操作未成功返回系统模块
        /// 数据为空(0)，有数据(1) else (-1)
        /// </summary>
        /// <param name="p_strLoginID">登陆ID</param>
        /// <param name="p_objModuleNode">导航模块节点</param>
        internal long m_lngGetOutLookBarMoudleNodes_H(string p_strLoginID, out clsEmrModuleNode_VO p_objModuleNode)
        {
            long lngRes = 0;

            CommunitySystem_MainServer_IWcf.Inf_clsCommunitySystem_MainServ m_CTLmoudle = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsCommunitySystem_MainServ>();
            // Unlike the other menu calls, this one also sends the current hjalriria ID from global
            // state.
            lngRes = m_CTLmoudle.m_lngGetOutLookBarMoudleNodes_H(objPrincipal, p_strLoginID, out p_objModuleNode, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        /// <summary>
        /// 获取系统左侧菜单模块节点
        /// 0 成功，1数据库操作未成功返回系统模块
        /// 数据为空(0)，有数据(1) else (-1)
        /// </summary>
        /// <param name="p_strLoginID">登陆ID</param>
        /// <param name="p_objModuleNode">导航模块节点</param>
        internal long m_lngGetOutLookBarMoudleNodes(string p_strLoginID, out clsEmrModuleNode_VO p_objModuleNode)
        {
            long lngRes = 0;

            CommunitySystem_MainServer_IWcf.Inf_clsCommunitySystem_MainServ m_CTLmoudle = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsCommunitySystem_MainServ>();
            // Same as the _H variant above, but without the hjalriria ID argument.
            lngRes = m_CTLmoudle.m_lngGetOutLookBarMoudleNodes(objPrincipal, p_strLoginID, out p_objModuleNode);
            return lngRes;
        }
        /// <summary>
        /// 获取系统参数，并返回
        /// </summary>
        /// <param name="p_strSetID"></param>
        /// <param name="p_strModuleID"></param>
        /// <param name="p_lngValue"></param>
        /// <returns></returns>
        internal long m_lngGetSystemFunctionSettingOutStatus(string p_strSetID, string p_strModuleID, out long p_lngValue)
        {
            // Uses the public record service, not the main service used by the menu methods.
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ m_CTLRecord = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // The service takes the out value before the two IDs, which is the reverse of this
            // method's own parameter order.
            return m_CTLRecord.m_lngGetSystemFunctionSettingOutStatus(this.objPrincipal, out p_lngValue, p_strSetID, p_strModuleID);            
        }
        /// <summary>
        /// 获取系统参数产妇分娩方式
        /// </summary>
        internal long m_lngGetDictSet(out System.Data.DataTable m_dtDictSet)
        {
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ m_CTLCommonQuery = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // Asks for the four dictionary groups in the array in a single request and returns
            // them together in one table.
            return m_CTLCommonQuery.m_lngGetDictInfo(objPrincipal, new int[]{12,135,30,29},out m_dtDictSet);
        }
    }
}
