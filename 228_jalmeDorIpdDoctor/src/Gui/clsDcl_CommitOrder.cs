using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Cp.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 医嘱提交：提交、作废、删除、停止医嘱时与服务端交互的业务类。
    /// 每个方法建一个服务代理，以当前登录身份和本院ID调用同名(去掉 Dcl)的服务方法，原样返回其结果。
    /// </summary>
    public class clsDcl_CommitOrder : clsDcl_GetSvcObject
    {
        /// <summary>Inf_clsBIHOrderService.m_lngBlankOutOrder</summary>
        public long m_lngDclBlankOutOrder(string[] p_strBlankOutOrderIDArr, string DELETERID_CHR, string DELETERNAME_VCHR, List<string> m_glsMedOrderID, List<string> p_glstLisInter, List<string> p_glstPacsInter, enmHjalriria p_enmHjalriria)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngBlankOutOrder(objPrincipal, p_strBlankOutOrderIDArr, DELETERID_CHR, DELETERNAME_VCHR, m_glsMedOrderID, p_glstLisInter, p_glstPacsInter, p_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngBlankOutOrder</summary>
        public long m_lngDclBlankOutOrder(string p_strBlankOutOrderID, bool p_blnInfectSon, string DELETERID_CHR, string DELETERNAME_VCHR, enmHjalriria p_enmHjalriria)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngBlankOutOrder(objPrincipal, p_strBlankOutOrderID, p_blnInfectSon, DELETERID_CHR, DELETERNAME_VCHR, p_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngDeleteOrder</summary>
        public long m_lngDclDeleteOrder(string[] p_strDeleteOrderIDArr)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngDeleteOrder(objPrincipal, p_strDeleteOrderIDArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngDeleteOrder</summary>
        public long m_lngDclDeleteOrder(string[] p_strDeleteOrderIDArr, string p_strHjalririaID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngDeleteOrder(objPrincipal, p_strDeleteOrderIDArr, p_strHjalririaID);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngDeleteOrder</summary>
        public long m_lngDclDeleteOrder(string p_strDeleteOrderID, bool p_blnInfectSon)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngDeleteOrder(objPrincipal, p_strDeleteOrderID, p_blnInfectSon, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngDeleteOrder</summary>
        public long m_lngDclDeleteOrder(string[] p_strDeleteOrderIDArr, string[] p_strDeleteContinueIDArr, string p_strEmpID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngDeleteOrder(objPrincipal, p_strDeleteOrderIDArr, p_strDeleteContinueIDArr, p_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngDeleteOrder</summary>
        public long m_lngDclDeleteOrder(string p_strDeleteOrderID, bool p_blnInfectSon, string p_strHjalririaID)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngDeleteOrder(objPrincipal, p_strDeleteOrderID, p_blnInfectSon, p_strHjalririaID);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngFindDoctor</summary>
        public long m_lngDclFindDoctor(string strCode, out clsBIHDoctor[] arrDoctor)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngFindDoctor(objPrincipal, strCode, out arrDoctor, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetCheckReportStatus</summary>
        public long m_lngDclGetCheckReportStatus(string strOrderID, out List<string> p_lstResult)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetCheckReportStatus(objPrincipal, strOrderID, out p_lstResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetDeptNameByID</summary>
        public long m_lngDclGetDeptNameByID(string p_strCreateDeptID, out string p_strCreateDeptName)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetDeptNameByID(objPrincipal, p_strCreateDeptID, out p_strCreateDeptName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetOrderByParentID</summary>
        public long m_lngDclGetOrderByParentID(string p_strParentID, out clsBIHOrder[] p_objResultArr)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetOrderByParentID(objPrincipal, p_strParentID, out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngRetractOrder</summary>
        public long m_lngDclRetractOrder(clsBIHOrder[] arrOrder, string strDoctorID, string strDoctorName)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngRetractOrder(objPrincipal, arrOrder, strDoctorID, strDoctorName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngStopAllOrderByRegID</summary>
        public long m_lngDclStopAllOrderByRegID(string p_strRegisterID, string p_strHandlersID, string p_strHandlers, Dictionary<int, decimal> p_DicDef)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngStopAllOrderByRegID(objPrincipal, p_strRegisterID, p_strHandlersID, p_strHandlers, p_DicDef, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngStopAllOrderByRegID</summary>
        public long m_lngDclStopAllOrderByRegID(string p_strRegisterID, Dictionary<string, DateTime> m_gdicOrderDefTime, string p_strHandlersID, string p_strHandlers, Dictionary<int, decimal> p_DicDef)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngStopAllOrderByRegID(objPrincipal, p_strRegisterID, m_gdicOrderDefTime, p_strHandlersID, p_strHandlers, p_DicDef, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngStopAllOrderByRegID</summary>
        public long m_lngDclStopAllOrderByRegID(string p_strRegisterID, string p_strHandlersID, string p_strHandlers, Dictionary<int, decimal> p_DicDef, string p_strHjalririaID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngStopAllOrderByRegID(objPrincipal, p_strRegisterID, p_strHandlersID, p_strHandlers, p_DicDef, p_strHjalririaID);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngStopOrderByDefTime</summary>
        public long m_lngDclStopOrderByDefTime(string[] p_strStopOrderIDArr, string strDoctorID, string strDoctorName, Dictionary<int, decimal> p_DicDef, DateTime dtmFinish)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngStopOrderByDefTime(objPrincipal, p_strStopOrderIDArr, strDoctorID, strDoctorName, p_DicDef, dtmFinish, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngGetOrderCommitByOrderID</summary>
        public long m_lngGetOrderCommitByOrderID(ref string strApp, string strNewDic, ref int intSampleFlag, string strOrderID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetOrderCommitByOrderID(objPrincipal, ref strApp, strNewDic, ref intSampleFlag, strOrderID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
