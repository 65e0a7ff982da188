/*
 * Forwards template-form operations to the main community service: listing forms into a DataTable,
 * adding a form and getting its new sequence id back, changing a form, deleting one by sequence id
 * with an operator id, and saving an array of control info items. Each method creates a new proxy,
 * makes one call, clears its local reference and returns the service's long result. No state is
 * shared between the methods, so they can be called in any order.
 */
using System.Data;
using jalmeDor.Base.Gui;
using CommunitySystem_MainServer_IWcf;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    class clsDcl_TemplateRelation : clsDomainController_Base
    {
        internal long m_lngGetFormInfo(out DataTable p_dtFormInfo)
        {
            long lngRes = 0;
            // None of these calls sends the principal or the hjalriria ID, so nothing here scopes
            // forms to the current hjalriria.
            Inf_clsCommunitySystem_MainServ objServ = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunitySystem_MainServ>() as Inf_clsCommunitySystem_MainServ;
            lngRes = objServ.m_lngGetFormInfo(out p_dtFormInfo);
            // Clearing objServ only drops this method's local reference; the result is already
            // held in lngRes.
            objServ = null;
            return lngRes;
        }

        internal long m_lngAddFormInfo(clsTemplateRelation_VO p_objVO, out long p_lngSeqID)
        {
            long lngRes = 0;
            Inf_clsCommunitySystem_MainServ objServ = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunitySystem_MainServ>() as Inf_clsCommunitySystem_MainServ;
            // The new sequence id comes back as a long here, where the dictionary save returns an
            // int.
            lngRes = objServ.m_lngAddFormInfo(p_objVO, out p_lngSeqID);
            objServ = null;
            return lngRes;
        }

        internal long m_lngModifyFormInfo(clsTemplateRelation_VO p_objVO)
        {
            long lngRes = 0;
            Inf_clsCommunitySystem_MainServ objServ = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunitySystem_MainServ>() as Inf_clsCommunitySystem_MainServ;
            lngRes = objServ.m_lngModifyFormInfo(p_objVO);
            objServ = null;
            return lngRes;
        }

        internal long m_lngDelFormInfo(long p_lngSeqID, string p_strOperatorID)
        {
            long lngRes = 0;
            Inf_clsCommunitySystem_MainServ objServ = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunitySystem_MainServ>() as Inf_clsCommunitySystem_MainServ;
            // This is the only method here that takes an operator id; it goes to the service with
            // the sequence id.
            lngRes = objServ.m_lngDelFormInfo(p_lngSeqID, p_strOperatorID);
            objServ = null;
            return lngRes;
        }

        internal long m_lngSaveFormElement(clsTemplateControlInfo_VO[] p_objItems)
        {
            long lngRes = 0;
            Inf_clsCommunitySystem_MainServ objServ = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunitySystem_MainServ>() as Inf_clsCommunitySystem_MainServ;
            // The whole array goes in one call; a null or empty array is passed through unchecked.
            lngRes = objServ.m_lngSaveFormElement(p_objItems);
            objServ = null;
            return lngRes;
        }
    }
}
