/*
 * Feeds inhabitant statistics screens: fixed report tables, yearly population change and town base
 * info records, the community list and the employee list. Almost every method creates an
 * Inf_clsInhabitantStatisticsServ proxy per call, passes the inherited objPrincipal, and returns
 * the service's long result; the employee lookup alone goes to the public record service.
 * Population change and town base info each have a year-filtered and an unfiltered getter plus
 * save and update taking whole arrays, and population change also has two delete overloads.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using System.Data;
using CommunityModule_HealthRecordSVC_IWcf;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.CommunityModule
{
    internal class clsDcl_InhabitantStatistics : clsDomainController_Base
    {
        //get CXST
        internal long m_lngGetPyramidTable(out System.Data.DataTable p_dtbResult)
        {
            // Takes no filter; lngRes starts at 0, but the service's result always replaces it
            // before it is returned, a pattern every method in this class repeats.
            long lngRes = 0;
            Inf_clsInhabitantStatisticsServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantStatisticsServ>();
            lngRes = objClass.m_lngGetPyramidTable(objPrincipal, out p_dtbResult);
            return lngRes;
        }
        /// <summary>
        /// Carries nothing but the principal, like the pyramid table request.
        /// </summary>
        internal long m_lngGetSickenTable(out System.Data.DataTable p_dtbResult)
        {
            long lngRes = 0;
            Inf_clsInhabitantStatisticsServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantStatisticsServ>();
            lngRes = objClass.m_lngGetSickenTable(objPrincipal, out p_dtbResult);
            return lngRes;
        }
        //get ZYST
        public long m_lngGetCareerTable(out System.Data.DataTable p_dtbResult)
        {
            // The method is public, but the class is internal, so callers outside this assembly
            // still cannot reach it.
            long lngRes = 0;
            Inf_clsInhabitantStatisticsServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantStatisticsServ>();
            lngRes = objClass.m_lngGetCareerTable(objPrincipal, out p_dtbResult);
            return lngRes;
        }
        //get SWZM
        public long m_lngGetDieProveTable(out System.Data.DataTable p_dtbResult)
        {
            // Another unfiltered table request, identical in shape to the career table one.
            long lngRes = 0;
            Inf_clsInhabitantStatisticsServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantStatisticsServ>();
            lngRes = objClass.m_lngGetDieProveTable(objPrincipal, out p_dtbResult);
            return lngRes;
        }
        //get SWYY
        public long m_lngGetDieReasonTable(int p_intFormerYear, int p_intLastYear, out System.Data.DataTable p_dtbResult)
        {
            // The two year bounds go to the service unchecked; this code neither orders them nor
            // rejects a former year later than the last year.
            long lngRes = 0;
            Inf_clsInhabitantStatisticsServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantStatisticsServ>();
            lngRes = objClass.m_lngGetDieReasonTable(objPrincipal, p_intFormerYear, p_intLastYear, out p_dtbResult);
            return lngRes;
        }

        /// <summary>
        /// Year-filtered overload; the parameterless overload below asks the service for the
        /// records without any year.
        /// </summary>
        public long m_lngGetPopulationChange(int p_intYear, out jalmeDor.CommunitySystemVO.clsPopulationChange_VO[] p_objVOArr)
        {
            long lngRes = 0;
            Inf_clsInhabitantStatisticsServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantStatisticsServ>();
            lngRes = objClass.m_lngGetPopulationChange(objPrincipal, p_intYear, out p_objVOArr);
            return lngRes;
        }

        public long m_lngGetPopulationChange(out jalmeDor.CommunitySystemVO.clsPopulationChange_VO[] p_objVOArr)
        {
            long lngRes = 0;
            Inf_clsInhabitantStatisticsServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantStatisticsServ>();
            lngRes = objClass.m_lngGetPopulationChange(objPrincipal, out p_objVOArr);
            return lngRes;
        }

        /// <summary>
        /// Save and update each send the whole array in one call, so one request covers every
        /// element, and an empty array is still forwarded.
        /// </summary>
        public long m_lngSavePopulationChange(jalmeDor.CommunitySystemVO.clsPopulationChange_VO[] p_objVOArr)
        {
            long lngRes = 0;
            Inf_clsInhabitantStatisticsServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantStatisticsServ>();
            lngRes = objClass.m_lngSavePopulationChange(objPrincipal, p_objVOArr);
            return lngRes;
        }

        public long m_lngUpdatePopulationChange(jalmeDor.CommunitySystemVO.clsPopulationChange_VO[] p_objVOArr)
        {
            long lngRes = 0;
            Inf_clsInhabitantStatisticsServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantStatisticsServ>();
            lngRes = objClass.m_lngUpdatePopulationChange(objPrincipal, p_objVOArr);
            return lngRes;
        }

        /// <summary>
        /// The two delete overloads differ only by element type: a long array is sent as sequence
        /// ids and an int array as years, each reaching the service overload of the same element
        /// type. A single int argument binds to the int overload as an exact match, so sequence ids
        /// must be passed as long to reach this one.
        /// </summary>
        public long m_lngDeletePopulationChange(params long[] p_lngSeqIdArr)
        {
            long lngRes = 0;
            Inf_clsInhabitantStatisticsServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantStatisticsServ>();
            lngRes = objClass.m_lngDeletePopulationChange(objPrincipal, p_lngSeqIdArr);
            return lngRes;
        }

        public long m_lngDeletePopulationChange(params int[] p_intYearArr)
        {
            long lngRes = 0;
            Inf_clsInhabitantStatisticsServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantStatisticsServ>();
            lngRes = objClass.m_lngDeletePopulationChange(objPrincipal, p_intYearArr);
            return lngRes;
        }

        /// <summary>
        /// Town base info mirrors population change, with a year-filtered and an unfiltered getter
        /// plus whole-array save and update, but it has no delete.
        /// </summary>
        public long m_lngGetTownBaseInfo(int p_intYear, out jalmeDor.CommunitySystemVO.clsTownBaseInfo_VO[] p_objVOArr)
        {
            long lngRes = 0;
            Inf_clsInhabitantStatisticsServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantStatisticsServ>();
            lngRes = objClass.m_lngGetTownBaseInfo(objPrincipal, p_intYear, out p_objVOArr);
            return lngRes;
        }

        public long m_lngGetTownBaseInfo(out jalmeDor.CommunitySystemVO.clsTownBaseInfo_VO[] p_objVOArr)
        {
            long lngRes = 0;
            Inf_clsInhabitantStatisticsServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantStatisticsServ>();
            lngRes = objClass.m_lngGetTownBaseInfo(objPrincipal, out p_objVOArr);
            return lngRes;
        }

        public long m_lngSaveTownBaseInfo(jalmeDor.CommunitySystemVO.clsTownBaseInfo_VO[] p_objVOArr)
        {
            long lngRes = 0;
            Inf_clsInhabitantStatisticsServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantStatisticsServ>();
            lngRes = objClass.m_lngSaveTownBaseInfo(objPrincipal, p_objVOArr);
            return lngRes;
        }

        public long m_lngUpdateTownBaseInfo(jalmeDor.CommunitySystemVO.clsTownBaseInfo_VO[] p_objVOArr)
        {
            long lngRes = 0;
            Inf_clsInhabitantStatisticsServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantStatisticsServ>();
            lngRes = objClass.m_lngUpdateTownBaseInfo(objPrincipal, p_objVOArr);
            return lngRes;
        }

        /// <summary>
        /// Returns the community names as a plain string array rather than a table.
        /// </summary>
        public long m_lngGetCommunity(out string[] p_strCommunityArr)
        {
            long lngRes = 0;
            Inf_clsInhabitantStatisticsServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantStatisticsServ>();
            lngRes = objClass.m_lngGetCommunity(objPrincipal, out p_strCommunityArr);
            return lngRes;
        }

        internal long m_lngGetEmployee(out System.Data.DataTable p_dtbSource)
        {
            long lngRes = 0;
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // Unlike every other call here, no objPrincipal is sent; the public record service
            // gets only m_strHJALRIRIAID_CHR from the global
            // clsGlobalValueTool.m_OblGlobalHjalriria, which must not be null when this runs.
            lngRes = objClass.m_lngGetAllEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        }
    }
}
