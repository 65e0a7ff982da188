/*
 * Client-side domain layer for child health checks: each method creates a service proxy, passes
 * objPrincipal and returns the service code unchanged.
 */
using System;

using jalmeDor.CommunitySystemVO;
using System.Data;
namespace jalmeDor.CommunityModule {
    internal class clsDcl_ChildHealthCheckEdit : jalmeDor.Base.Gui.clsDomainController_Base {

        internal Int64 m_lngSaveChildHealthChecked(clsChildHealthChecked_VO p_objRecord, out long p_lngSeqId) {
            long lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ svcChildHealth = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ>();
            // p_lngSeqId is the service's out value for the inserted record.
            lngRes = svcChildHealth.m_lngInsertChildHealthRecord(this.objPrincipal, p_objRecord, out p_lngSeqId);
            return lngRes;
        }
        internal Int64 m_lngUpdateChildHealthChecked(clsChildHealthChecked_VO p_objRecord) {
            long lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ svcChildHealth = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ>();
            lngRes = svcChildHealth.m_lngUpdateChildHealthRecord(this.objPrincipal, p_objRecord);
            return lngRes;
        }

        internal Int64 m_lngGetChildAppraise(out DataTable p_dtChildAppraise)
        {
            // The -1 start is always overwritten by the service result.
            long lngRes = -1;
            CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ svcChildHealth = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ>();
            // The appraisal table comes from one service call that takes no filter arguments.
            lngRes = svcChildHealth.m_lngGetChildAppraise(this.objPrincipal, out p_dtChildAppraise);
            return lngRes;
        }

    }
}
