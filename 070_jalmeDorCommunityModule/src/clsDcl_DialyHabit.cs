/*
 * Reads and maintains an inhabitant's daily-habit record through the inhabitant-record service,
 * creating one proxy per call and passing the inherited objPrincipal with each request.
 */
using CommunityModule_HealthRecordSVC_IWcf;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    class clsDcl_DialyHabit : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Read and delete are keyed by inhabitant code, while update carries only the VO and
        /// insert yields a numeric sequence id.
        /// </summary>
        internal long m_lngGetDialyHabit(string p_strInhabitantCode, out clsDialyHabit p_objVO)
        {
            Inf_clsInhabitantRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
                      
            return pobjServ.m_lngGetDialyHabit(objPrincipal, p_strInhabitantCode, out p_objVO);
            
        }

        /// <summary>
        /// Insert, update and delete are public, but the class is internal, so they are callable
        /// only inside this assembly.
        /// </summary>
        public long m_lngInsertDialyHabit(clsDialyHabit p_objVO, out long p_lngSeqid)
        {
            Inf_clsInhabitantRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
                 
            return pobjServ.m_lngInsertDialyHabit(objPrincipal, p_objVO, out p_lngSeqid);
           
        }

        public long m_lngUpdateDialyHabit(clsDialyHabit p_objVO)
        {
            Inf_clsInhabitantRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
                      
            return pobjServ.m_lngUpdateDialyHabit( objPrincipal, p_objVO);
        }

        public long m_lngDeleteDialyHabit(string p_strInhabitantCode)
        {
            Inf_clsInhabitantRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
                   
            return pobjServ.m_lngDeleteDialyHabit( objPrincipal, p_strInhabitantCode);
        }

    }
}
