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
            return clsCtl_OrderExecute.s_blnSendCheckApplyBill(this.objPrincipal, this.m_objViewer.LoginInfo.m_strEmpID, p_lstCheck, p_lstExecutedOrderID, out p_lstOrderBooking, out p_lstAttachRelation);
        }
    }
}
