using System;
using System.Data;
using Emr.EditorToolValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace EmrControl.Domain
{
    /// <summary>
    /// 医疗质控 (缺漏病历、缺漏医嘱、病历时限) 的领域类: ctlCaseRelationQC / ctlCaseOrderRelQC / ctlCaseTimeLimitsQC 使用
    /// </summary>
    public class clsQuanlityControlDomain
    {
        /// <summary>
        /// 取科室的在床病人 (每行含 registerid_chr)
        /// </summary>
        /// <param name="p_strDeptID">科室ID</param>
        public DataTable m_objGetInBedInfoByDeptID(string p_strDeptID)
        {
            return new clsPatientSelectedBaseInfoDomain().m_objGetInBedInfoByDeptID(p_strDeptID);
        }

        /// <summary>
        /// 查询缺漏病历
        /// </summary>
        public long m_lngGetLackCase(string[] p_strRegisterIdArr, string p_strCaseName, DateTime p_dtmStart, DateTime p_dtmEnd, out clsCaseQuanlityControlVO[] p_objResultArr)
        {
            p_objResultArr = null;
            long lngRes = 0;
            try
            {
                Emr.EditorTool.Svc.Inf_clsQuanlityControlSvc localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsQuanlityControlSvc>();
                lngRes = localClient.m_lngGetLackCase(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterIdArr, p_strCaseName, p_dtmStart, p_dtmEnd, out p_objResultArr);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件Inf_clsQuanlityControlSvc)操作异常，" + objException.Message);
            }
            return lngRes;
        }

        /// <summary>
        /// 查询缺漏医嘱
        /// </summary>
        public long m_lngGetLackOrder(string[] p_strRegisterIdArr, string p_strCaseName, DateTime p_dtmStart, DateTime p_dtmEnd, out clsCaseQuanlityControlVO[] p_objResultArr)
        {
            p_objResultArr = null;
            long lngRes = 0;
            try
            {
                Emr.EditorTool.Svc.Inf_clsQuanlityControlSvc localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsQuanlityControlSvc>();
                lngRes = localClient.m_lngGetLackOrder(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterIdArr, p_strCaseName, p_dtmStart, p_dtmEnd, out p_objResultArr);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件Inf_clsQuanlityControlSvc)操作异常，" + objException.Message);
            }
            return lngRes;
        }

        /// <summary>
        /// 查询病历时限完成状态
        /// </summary>
        public long m_lngGetTimeLimitState(string[] p_strRegisterIdArr, string p_strCaseName, DateTime p_dtmStart, DateTime p_dtmEnd, out clsCaseQuanlityControlVO[] p_objResultArr)
        {
            p_objResultArr = null;
            long lngRes = 0;
            try
            {
                Emr.EditorTool.Svc.Inf_clsQuanlityControlSvc localClient = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsQuanlityControlSvc>();
                lngRes = localClient.m_lngGetTimeLimitState(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterIdArr, p_strCaseName, p_dtmStart, p_dtmEnd, out p_objResultArr);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件Inf_clsQuanlityControlSvc)操作异常，" + objException.Message);
            }
            return lngRes;
        }
    }
}
