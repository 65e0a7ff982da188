/*
 * Reads a resident's chronic-disease data from the chronic base-information service: base info,
 * the chronic main records, and five separate visit-record lists. Every method creates its own
 * proxy, sends the inherited principal, and returns the service status while the data comes back
 * through an out parameter. None of the methods change data.
 */
namespace jalmeDor.CommunityModule
{
    using jalmeDor;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using CommunityModule_ChronicDiseasesServer_IWcf;
    using jalmeDor.CommunitySystemVO;

    public class clsDcl_ChroniceRecord : clsDomainController_Base
    {
        /// <summary>
        /// The five visit getters share one shape: the call is keyed by the inhabitant string and
        /// fills an array of a record type specific to that getter.
        /// </summary>
        internal long m_lngGetGXBVisitRecord(string p_strInhabitant, out clsGXBVisitRecordVO[] p_objRecordArr)
        {
            Inf_clsChrInBasServ local1 = clsServiceProxyFactory.Create<Inf_clsChrInBasServ>();
            return local1.m_lngGetGXBVisitRecord(this.objPrincipal, p_strInhabitant, out p_objRecordArr);
        }

        internal long m_lngGetGXYVisitRecord(string p_strInhabitant, out clsGXYVisitRecordVO[] p_objRecordArr)
        {
            Inf_clsChrInBasServ local1 = clsServiceProxyFactory.Create<Inf_clsChrInBasServ>();
            return local1.m_lngGetGXYVisitRecord(this.objPrincipal, p_strInhabitant, out p_objRecordArr);
        }

        internal long m_lngGetInhBaseInfo(string p_strInhabitantId, out clsChrInBasInfo p_objRecord)
        {
            Inf_clsChrInBasServ local1 = clsServiceProxyFactory.Create<Inf_clsChrInBasServ>();
            // Returns a single base-info object rather than an array.
            return local1.m_lngGetInhBaseInfo(this.objPrincipal, p_strInhabitantId, out p_objRecord);
        }

        /// <summary>
        /// This is the only public method in the class, and its parameter names use the m_ prefix
        /// normally seen on fields. It returns the main chronic records as an array.
        /// </summary>
        public long m_lngGetChroniceMain(string m_inhabitantid_chr, out clsChroniceMain_VO[] m_objChrMainArr)
        {
            Inf_clsChrInBasServ local1 = clsServiceProxyFactory.Create<Inf_clsChrInBasServ>();
            return local1.m_lngGetChroniceMain(this.objPrincipal, m_inhabitantid_chr, out m_objChrMainArr);
        }

        internal long m_lngGetNCZVisitRecord(string p_strInhabitant, out clsNCZVisitRecordVO[] p_objRecordArr)
        {
            Inf_clsChrInBasServ local1 = clsServiceProxyFactory.Create<Inf_clsChrInBasServ>();
            return local1.m_lngGetNCZVisitRecord(this.objPrincipal, p_strInhabitant, out p_objRecordArr);
        }

        internal long m_lngGetTNBVisitRecord(string p_strInhabitant, out clsTNBVisitRecordVO[] p_objRecordArr)
        {
            Inf_clsChrInBasServ local1 = clsServiceProxyFactory.Create<Inf_clsChrInBasServ>();
            // Uses the same per-inhabitant pattern as the other visit getters, with its own visit
            // value-object type.
            return local1.m_lngGetTNBVisitRecord(this.objPrincipal, p_strInhabitant, out p_objRecordArr);
        }

        internal long m_lngGetZLVisitRecord(string p_strInhabitant, out clsZLVisitRecordVO[] p_objRecordArr)
        {
            Inf_clsChrInBasServ local1 = clsServiceProxyFactory.Create<Inf_clsChrInBasServ>();
            return local1.m_lngGetZLVisitRecord(this.objPrincipal, p_strInhabitant, out p_objRecordArr);
        }
    }
}
