/*
 * Forwards time-limit reads and changes from the editor GUI to the middleware, creating a fresh
 * proxy through clsServiceProxyFactory in each method. Reads by list or by id use
 * Inf_clsTimeLimitSvc, while add, update, delete and the unit lookup use
 * Inf_clsTimeLimitSvc_Modify. Unlike the other domain classes here, no method catches or logs, so
 * factory and service exceptions reach the caller.
 */
using Emr.EditorValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.IWcf;
using jalmeDor.Pub.Utility;
using System.Collections.Generic;
using ObjectGenerator = jalmeDor.Base.ObjectGenerator;

namespace Emr.EditorSet.Gui {
    /// <summary>
    /// 时限控制接口
    /// </summary>
    public class clsTimeLimitDomain {
        public long m_lngGetTimeLimit(out clsTimeLimitVO[] p_ArrTimeLimit) {
            long m_lngRes = 0;
            p_ArrTimeLimit = null;
            Inf_clsTimeLimitSvc m_objClsTimeLimitSvc =null;
                m_objClsTimeLimitSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsTimeLimitSvc>();
                // Scoped to the current hjalriria; a null global hjalriria throws straight to the
                // caller.
                m_lngRes = m_objClsTimeLimitSvc.m_lngGetTimeLimit(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrTimeLimit);
            // The long result comes straight from the service; 0 is only the initial value and is
            // overwritten whenever the call returns.
            return m_lngRes;
        }

        public long m_lngAddTimeLimit(clsTimeLimitVO p_objTimeLimit) {
            long m_lngRes = 0;
            Inf_clsTimeLimitSvc_Modify m_objClsTimeLimitSvc =null;
                m_objClsTimeLimitSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsTimeLimitSvc_Modify>();
                // The VO goes to the service unchecked, after the hjalriria id; a null VO is not
                // stopped here.
                m_lngRes = m_objClsTimeLimitSvc.m_lngAddTimeLimit(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objTimeLimit);
            return m_lngRes;
        }

        public long m_lngUpdateTimeLimit(clsTimeLimitVO p_objTimeLimit) {
            long m_lngRes = 0;
            Inf_clsTimeLimitSvc_Modify m_objClsTimeLimitSvc =null;
                m_objClsTimeLimitSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsTimeLimitSvc_Modify>();
                // Update and delete differ from add only in the service method called, and each
                // builds its own proxy.
                m_lngRes = m_objClsTimeLimitSvc.m_lngUpdateTimeLimit(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objTimeLimit);
            return m_lngRes;
        }

        public long m_lngDeleteTimeLimit(clsTimeLimitVO p_objTimeLimit) {
            long m_lngRes = 0;
            Inf_clsTimeLimitSvc_Modify m_objClsTimeLimitSvc =null;
                m_objClsTimeLimitSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsTimeLimitSvc_Modify>();
                m_lngRes = m_objClsTimeLimitSvc.m_lngDeleteTimeLimit(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objTimeLimit);
            return m_lngRes;
        }

        public long m_lngGetTimeLimitUnit(out Dictionary<string, string> p_StrTimeLimit) {
            long m_lngRes = 0;
            p_StrTimeLimit = null;
            Inf_clsTimeLimitSvc_Modify m_objClsTimeLimitSvc =null;
                // The unit lookup goes through the _Modify interface although it only reads, and
                // it is the one call here that passes no hjalriria id.
                m_objClsTimeLimitSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsTimeLimitSvc_Modify>();
                // p_StrTimeLimit is filled by the service as a string-to-string dictionary; this
                // method does no filtering or copying of it.
                m_lngRes = m_objClsTimeLimitSvc.m_lngGetTimeLimitUnit(out p_StrTimeLimit);
            return m_lngRes;
        }

        public long m_lngGetTimeLimitByID(string p_strTimeLimitID, out clsTimeLimitVO p_objTimeLimit) {
            long m_lngRes = 0;
            p_objTimeLimit = null;
            Inf_clsTimeLimitSvc m_objClsTimeLimitSvc =null;
                m_objClsTimeLimitSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsTimeLimitSvc>();
                // p_strTimeLimitID is sent after the hjalriria id with no null or empty check;
                // beyond the initial null, p_objTimeLimit is set only by the service call.
                m_lngRes = m_objClsTimeLimitSvc.m_lngGetTimeLimitByID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strTimeLimitID, out p_objTimeLimit);
            return m_lngRes;
        }
    }
}
