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
    /// <summary>
    /// 医嘱计费项目的计价类别(t_opr_bih_orderchargedept 的类别): 0 主项目, 1 辅助项目, 2 用法带出, 3 补充录入
    /// </summary>
    internal enum enmOrderChargeType
    {
        MainCharge = 0,
        AssistantCharge = 1,
        UsageAssistant = 2,
        AddedCharge = 3
    }

    /// <summary>
    /// 差价药控制开关(系统设置 9129): 1 为可以差价
    /// </summary>
    internal enum enmDiffPriceOrNot
    {
        可以差价 = 1
    }

    public partial class clsCtl_MaterialConfirm
    {
        /// <summary>
        /// 发送检查申请单: 所给检查医嘱中已执行的(p_lstExecutedOrderID 中的)交中间层建预约, 传回预约与附加关系
        /// (与自动执行医嘱 clsCtl_AutoOrderExecute 的同名方法同样交给 Inf_clsBIHOrderExecuteService)
        /// </summary>
        private bool m_mthSendCheckApplyBill(List<clsCommitOrder> p_lstCheck, List<string> p_lstExecutedOrderID, out List<clsOrderBooking> p_lstOrderBooking, out List<clsATTACHRELATION_VO> p_lstAttachRelation)
        {
            p_lstOrderBooking = new List<clsOrderBooking>();
            p_lstAttachRelation = new List<clsATTACHRELATION_VO>();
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
