/*
 * Wraps the district-maintenance service so client code can list districts of a given type under a
 * parent, search them by name, and add, change or delete entries. Each method builds a new proxy
 * from the service proxy factory, forwards its arguments plus the global hjalriria ID, and returns
 * the service's long result unchanged, with DataTable results coming back through out parameters.
 * No state is kept between calls, so they can run in any order, but every call reads the global
 * hjalriria object, which must be set first or the call throws.
 */
using jalmeDor.Base.Gui;
using System.Data;

using CommunitySystem_DictServer_IWcf;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Public, unlike the other access classes here. The reads send the principal, but the save,
    /// change and delete calls send none, only the hjalriria ID.
    /// </summary>
    public class clsDcl_DistrictMaintain : clsDomainController_Base
    {
        /// <summary>
        /// p_intType and p_intParentID go to the service as given, with no check here, so a zero or
        /// negative parent is passed through.
        /// </summary>
        internal long m_lngGetDistrictSpecifyType(int p_intType, int p_intParentID, out DataTable p_dtbDistrict)
        {
            // lngRes starts at 0 but is always replaced by the service's return value, so that 0
            // is never returned on its own.
            long lngRes=0;
            CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain objServer= Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain>() as CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain;
            // For this service the hjalriria ID comes before the out table, unlike the dictionary
            // service, where it comes last.
            lngRes= objServer.m_lngGetDistrictSpecifyType(this.objPrincipal, p_intType,
                p_intParentID,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                out p_dtbDistrict);
            return lngRes;
        }
        /// <summary>
        /// Same as the type lookup, with p_strname added after the parent ID; a null or empty name
        /// is passed through unchecked.
        /// </summary>
        internal long m_lngGetDistrictInfo(int p_intType, int p_intParentID, string p_strname, out DataTable p_dtbDistrict)
        {
            long lngRes = 0;
            CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain objServer = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain>() as CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain;
            lngRes = objServer.m_lngGetDistrictInfo(this.objPrincipal, p_intType,
                p_intParentID,
                p_strname,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                out p_dtbDistrict);
            return lngRes;
        }
        /// <summary>
        /// Sends intFlag, p_intParentID, strText, QHDM and YZBM in that order, with the hjalriria
        /// ID last.
        /// </summary>
        public long m_lngSaveDistrictData(int intFlag, int p_intParentID, string strText, string QHDM, string YZBM)
        {
            long lngRes = 0;
            CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain objServer = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain>() as CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain;
            lngRes = objServer.m_lngSaveDistrictData(intFlag, p_intParentID, strText, QHDM, YZBM, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        /// <summary>
        /// The row is picked by strId, a string, which follows the three new values.
        /// </summary>
        public long m_lngChangeDistrictData(string strname, string strqhdm, string stryzbm, string strId)
        {
            long lngRes = 0;
            CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain objServer = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain>() as CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain;
            lngRes = objServer.m_lngChangeDistrictData(strname, strqhdm, stryzbm, strId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// Deletes by the string strId, with no local confirmation or check before the call.
        /// </summary>
        public long m_lngDelDistrictData(string strId)
        {
            long lngRes=0;
            CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain objServer = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain>() as CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain;
            lngRes= objServer.m_lngDelDistrictData(strId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
    }
}
