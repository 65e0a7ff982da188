/*
 * Client-side wrappers for reading and changing check schemes, their members, items and detail
 * results, mostly looked up by inhabitant id or scheme id. Each method gets a proxy from
 * clsServiceProxyFactory, makes one service call, and returns its long result code and out values
 * unchanged; none validates arguments or catches exceptions. Most calls go to
 * Inf_clsCheckSchemeMainServ with objPrincipal. The inhabitant base-info read uses
 * Inf_clsChrInBasServ, and the employee list uses Inf_clsPublicRecordServ keyed by the global
 * hjalriria id. None of the methods depends on another having been called first.
 */
using System.Data;


using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.CommunityModule
{
    class clsDcl_CheckSchemeInvalid : clsDomainController_Base
    {
        /// <summary>
        /// Nothing is set here; each call creates its own proxy, so an instance holds no per-call
        /// state.
        /// </summary>
        public clsDcl_CheckSchemeInvalid()
        {
        }

        /// <summary>
        /// Returns the employee table for that id with no further filter.
        /// </summary>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            //出错计数器
            long lngRes = 0;
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // The hjalriria id comes from the global hjalriria object, not from objPrincipal.
            lngRes = objService.m_lngGetAllEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        }

        internal long m_lngGetInhBaseInfo(string p_strInhabitantID, out clsChrInBasInfo p_objRecord)
        {
            //计数器
            long lngRes = 0;
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            // Reads from the chronic-disease base-info service rather than the check-scheme
            // service; the record comes back through the out parameter.
            lngRes = objService.m_lngGetInhBaseInfo(objPrincipal, p_strInhabitantID,out p_objRecord);

            return lngRes;
        }

        internal long m_lngGetCheckSchemeByInhabitantID(string p_strInhabitantId,out DataTable p_dtCheckSchme)
        {
            //计数器
            long lngRes = 0;
            //访问接口获取记录
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // The service method is spelled m_lngGetCheckSchmeByInhabitantID, unlike this wrapper,
            // so a text search for one name will not find the other.
            lngRes = objServer.m_lngGetCheckSchmeByInhabitantID(objPrincipal, p_strInhabitantId, out p_dtCheckSchme);
            return lngRes;
        }

        internal long m_lngGetCheckSchemeItemByInhabitantID(string p_strInhabitantId, out DataTable p_dtCheckSchmeItem)
        {
            //计数器
            long lngRes = 0;
            //访问接口获取记录
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // Returns scheme items looked up by inhabitant id as a DataTable.
            lngRes = objServer.m_lngGetCheckSchemeItemByInhabitantID(objPrincipal, p_strInhabitantId, out p_dtCheckSchmeItem);
            return lngRes;
        }
        internal long m_lngGetCheckedResultByInhabitantID(string p_strInhabitantId, out DataTable p_dtCheckedResult)
        {
            //计数器
            long lngRes = 0;
            //访问接口获取记录
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // Same inhabitant-id lookup, this time for recorded check results.
            lngRes = objServer.m_lngGetCheckedResultByInhabitantID(objPrincipal, p_strInhabitantId, out p_dtCheckedResult);
            return lngRes;
        }

        internal long m_lngUpdateCheckMemberRecord(clsCheckInhabitant_VO p_objRecord)
        {
            //计数器
            long lngRes = 0;
            //访问接口获取记录
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // The same service method is also reached through
            // clsDcl_CheckSchemeImport.m_lngUpdateCheckMemberRecord, so both classes write member
            // records through one call.
            lngRes = objServer.m_lngUpdateCheckMemberRecord(objPrincipal, p_objRecord);
            return lngRes;
        }

        internal long m_lngInsertCheckMemberDetialArr(clsCheckDetial_VO[] p_objRecordArr)
        {
            //计数器
            long lngRes = 0;
            //访问接口获取记录
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // The wrapper is named Insert but calls the service's Save method for detail arrays,
            // the same one clsDcl_CheckSchemeImport.m_lngSaveCheckMemberDetialArr uses.
            lngRes = objServer.m_lngSaveCheckMemberDetialArr(objPrincipal, p_objRecordArr);
            return lngRes;
        }

        internal long m_lngUpdateCheckMemberDetialArr(clsCheckDetial_VO[] p_objRecordArr)
        {
            //计数器
            long lngRes = 0;
            //访问接口获取记录
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // Update counterpart of the insert above; all records go in one batch.
            lngRes = objServer.m_lngUpdateCheckMemberDetialArr(objPrincipal, p_objRecordArr);
            return lngRes;
        }

        internal long m_lngGetCheckType(out DataTable p_dtResult)
        {
            //计数器
            long lngRes = 0;
            //访问接口获取记录
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // Takes no filter argument; the table holds whatever types the service returns.
            lngRes = objServer.m_lngGetCheckType(objPrincipal,out p_dtResult);
            return lngRes;
        }

        public long m_lngGetCommunity(string p_strInhabitantId, out DataTable p_dtbResult)
        {
            //计数器
            long lngRes = 0;
            //访问接口获取记录
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // Passes the inhabitant id and returns the service's table as is.
            lngRes = objServer.m_lngGetCommunity(objPrincipal, p_strInhabitantId, out p_dtbResult);
            return lngRes;
        }

        public long m_lngInsertCheckScheme(clsCheckScheme_VO p_objRecord, int p_intStatus, out string p_strCheckSchemeId)
        {
            //计数器
            long lngRes = 0;
            //访问接口获取记录
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // p_intStatus is forwarded as given; the new scheme's id comes back in
            // p_strCheckSchemeId, which m_lngDelSchemeCheckItem, m_lngDelSchemeMember and
            // m_lngDelCheckScheme take as their scheme key.
            lngRes = objServer.m_lngInsertCheckScheme(objPrincipal, p_objRecord,p_intStatus,out p_strCheckSchemeId);
            return lngRes;
        }

        internal long m_lngSaveSchemeMember(clsCheckInhabitant_VO[] p_objRecordArr)
        {
            //计数器
            long lngRes = 0;
            //访问接口获取记录
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // Calls the service's ByArr method, sending all members in one request.
            lngRes = objServer.m_lngSaveSchemeMemberByArr(objPrincipal,p_objRecordArr);
            return lngRes;
        }

        public long m_lngGetDieaseByInhabitantId(string p_strInhabitantId, out string[] p_strDiseaseArr)
        {
             //计数器
            long lngRes = 0;
            //访问接口获取记录
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // The out array holds the disease strings the service returns for that inhabitant.
            lngRes = objServer.m_lngGetDieaseByInhabitantId(objPrincipal, p_strInhabitantId, out p_strDiseaseArr);
            return lngRes;
        }

        public long m_lngGetCheckTypeItem(string p_strCheckTypeId, out clsCheckSchemeItem_VO[] p_objRecordArr)
        {
            //计数器
            long lngRes = 0;
            //访问接口获取记录
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // Returns the item records for a check type as clsCheckSchemeItem_VO objects.
            lngRes = objServer.m_lngGetCheckTypeItem(objPrincipal, p_strCheckTypeId,out p_objRecordArr);
            return lngRes;
        }

        public long m_lngSaveSchemeCheckItemByArr(clsCheckSchemeItem_VO[] p_objRecordArr,out long[] p_lngSeqIdArr)
        {
            //计数器
            long lngRes = 0;
            //访问接口获取记录
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // p_lngSeqIdArr receives the ids the service sends back for the saved items.
            lngRes = objServer.m_lngSaveSchemeCheckItemByArr(objPrincipal, p_objRecordArr, out p_lngSeqIdArr);
            return lngRes;
        }

        public long m_lngDelSchemeCheckItem(string p_strCheckSchemeId)
        {
            //计数器
            long lngRes = 0;
            //访问接口获取记录
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // Takes only the scheme id, with no list of items.
            lngRes = objServer.m_lngDelSchemeCheckItem(objPrincipal, p_strCheckSchemeId);
            return lngRes;
        }

        public long m_lngDelSchemeMember(string p_strInhabitantId, string p_strCheckSchemeId)
        {
            //计数器
            long lngRes = 0;
            //访问接口获取记录
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // Needs both the inhabitant id and the scheme id to name the member.
            lngRes = objServer.m_lngDelSchemeMember(objPrincipal, p_strInhabitantId, p_strCheckSchemeId);
            return lngRes;
        }

        public long m_lngDelCheckScheme(string p_strCheckSchemeId)
        {
            //计数器
            long lngRes = 0;
            //访问接口获取记录
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // Only the scheme id is sent.
            lngRes = objServer.m_lngDelCheckScheme(objPrincipal, p_strCheckSchemeId);
            return lngRes;
        }
    }
}
