/*
 * Forwards inhabitant-record and navigation-module queries to remote services. Each method creates
 * a new proxy through clsServiceProxyFactory, passes the inherited objPrincipal along with its own
 * arguments, and returns the service's long result and out value unchanged. Nothing is cached
 * between calls.
 */
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ValueObject;
using CommunitySystem_MainServer_IWcf;
using CommunitySystem_ServIWcf;
using jalmeDor.Base.ValueObject.SystemModule;

namespace jalmeDor.CommunitySystem
{
    public class clsDcl_InhabitantQuery : clsDomainController_Base
    {

        /// <summary>
        /// p_intIsContainParents and the condition string are forwarded as given; how they filter
        /// the records is decided by the service.
        /// </summary>
        internal long m_lngGetInhabitantRecordArr(string p_strCondition, int p_intIsContainParents, out clsInhabitantRecord_VO[] p_objRecordArr)
        {
            Inf_clsPublicRecordServ l_objCommunitySystem_Server;
            l_objCommunitySystem_Server = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();

            return l_objCommunitySystem_Server.m_lngGetInhabitantRecordArr(objPrincipal, p_strCondition, p_intIsContainParents, out p_objRecordArr);
        }

        /// <summary>
        /// The full namespace is written out because both imported namespaces supply a
        /// clsEmrModuleNode_VO; this overload returns the CommunitySystemVO type.
        /// </summary>
        internal long m_lngGetNavigationOutLookBarMoudleNodes(string p_strLoginID, out jalmeDor.CommunitySystemVO.clsEmrModuleNode_VO p_objModuleNode)
        {
            Inf_clsCommunitySystem_MainServ l_objCommunitySystem_Serv;
            long l_lngRes = 0;
            l_objCommunitySystem_Serv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunitySystem_MainServ>();
            l_lngRes = l_objCommunitySystem_Serv.m_lngGetNavigationOutLookBarMoudleNodes(objPrincipal, p_strLoginID, out p_objModuleNode);
            return l_lngRes;
           
        }


        /// <summary>
        /// Same service as above, but it calls m_lngGetOutLookBarMoudleNodes and returns the
        /// clsEmrModuleNode_VO from Base.ValueObject.SystemModule.
        /// </summary>
        internal long m_lngGetOutLookBarMoudleNodes(string p_strLoginID, out jalmeDor.Base.ValueObject.SystemModule.clsEmrModuleNode_VO p_objModuleNode)
        {
            Inf_clsCommunitySystem_MainServ l_objCommunitySystem_Serv;
            long l_lngRes = 0;
            l_objCommunitySystem_Serv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunitySystem_MainServ>();
            l_lngRes = l_objCommunitySystem_Serv.m_lngGetOutLookBarMoudleNodes(objPrincipal, p_strLoginID, out p_objModuleNode);
            return l_lngRes;
        }
    }


}
