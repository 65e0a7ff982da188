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
        /// 发送检查申请单 (与自动执行医嘱 clsCtl_AutoOrderExecute 同样交给 clsCtl_OrderExecute.s_blnSendCheckApplyBill)
        /// </summary>
        private bool m_mthSendCheckApplyBill(List<clsCommitOrder> p_lstCheck, List<string> p_lstExecutedOrderID, out List<clsOrderBooking> p_lstOrderBooking, out List<clsATTACHRELATION_VO> p_lstAttachRelation)
        {
            return clsCtl_OrderExecute.s_blnSendCheckApplyBill(this.objPrincipal, this.m_objViewer.LoginInfo.m_strEmpID, p_lstCheck, p_lstExecutedOrderID, out p_lstOrderBooking, out p_lstAttachRelation);
        }
    }
}
