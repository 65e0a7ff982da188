using System;
using jalmeDor;
using Emr.EditorTool.Svc;
using Emr.EditorToolValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace Emr.Editor
{
    public class clsGradeItemDomain : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Reads the items of one grade, scoped by the global hjalriria ID. If the call throws,
        /// p_arrGItemVO stays null and the result is 0, the same value a service can return.
        /// </summary>
        public long m_lngGetGradeItemByGradeID(string p_strGradeID, out clsGradeItem_VO[] p_arrGItemVO)
        {
            long _lngRes = 0;
            p_arrGItemVO = null;
            Inf_clsGradeItemServ Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsGradeItemServ>();
                _lngRes = Svc.m_lngGetGradeItemByGradeID(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strGradeID, out p_arrGItemVO);
            }
            catch (Exception Err)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsGradeItemServ)操作异常，" + Err.Message);
            }
            finally
            {
                if (Svc != null) { Svc = null; }
            }
            return _lngRes;
        }
    }
}
