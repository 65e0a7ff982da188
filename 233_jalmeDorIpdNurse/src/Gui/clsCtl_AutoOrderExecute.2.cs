using System;
using System.Collections.Generic;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.Nurse.Svc;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Nurse.Gui
{
    internal partial class clsCtl_AutoOrderExecute
    {
        /// <summary>
        /// 发送检查申请单: 所给检查医嘱中已执行的(p_lstExecutedOrderID 中的)交中间层建预约, 传回预约与附加关系
        /// </summary>
        private bool m_mthSendCheckApplyBill(List<clsCommitOrder> p_lstCheck, List<string> p_lstExecutedOrderID, out List<clsOrderBooking> p_lstOrderBooking, out List<clsATTACHRELATION_VO> p_lstAttachRelation)
        {
            p_lstOrderBooking = null;
            p_lstAttachRelation = null;
            List<clsCommitOrder> lstSend = p_lstCheck.FindAll(objOrder => p_lstExecutedOrderID == null || p_lstExecutedOrderID.Contains(objOrder.m_strOrderID));
            if (lstSend.Count == 0)
            {
                return false;
            }
            try
            {
                Inf_clsBIHOrderExecuteService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                return objSvc.m_mthSendCheckApplyBill(this.objPrincipal, lstSend, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.m_objViewer.LoginInfo.m_strEmpID,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out p_lstOrderBooking, out p_lstAttachRelation, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_mthSendCheckApplyBill)操作异常，" + ex.Message);
                return false;
            }
        }
    }
}
