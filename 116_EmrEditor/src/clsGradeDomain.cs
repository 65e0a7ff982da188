using System;
using Emr.EditorTool.Svc;
using Emr.EditorToolValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace Emr.Editor
{
    public  class clsGradeDomain : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Reads the grade list for the hjalriria ID in the global hjalriria object. If the call
        /// throws, the array stays null and 0 is returned.
        /// </summary>
        public long m_lngGetGrade(out clsGrade_VO[] p_arrGItemVO)
        {
            long _lngRes = 0;
            p_arrGItemVO = null;
            Inf_clsGradeSvc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsGradeSvc>();
                _lngRes = Svc.m_lngGetGrade(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_arrGItemVO);
            }
            catch (Exception Err)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsGradeSvc)操作异常，" + Err.Message);
            }
            finally
            {
                if (Svc != null) { Svc = null; }
            }
            return _lngRes;
        }
    }
}
