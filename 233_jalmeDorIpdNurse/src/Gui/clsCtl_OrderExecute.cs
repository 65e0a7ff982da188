using System;
using System.Collections.Generic;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ipd.Nurse.Svc;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// 医嘱执行的公用处理, 自动执行医嘱(clsCtl_AutoOrderExecute)用它确认医嘱可否执行、分摊检验优惠.
    /// 医嘱执行界面(frmOrderExecute)的控制类 clsCtl_MaterialConfirm 有同样的两个方法
    /// </summary>
    internal class clsCtl_OrderExecute
    {
        private clsDcl_ExecuteOrder m_objManage = new clsDcl_ExecuteOrder();

        /// <summary>
        /// 检验优惠的折扣率(百分数, 系统设置 4007)
        /// </summary>
        private decimal m_decLisDiscountMount = 0;

        public clsCtl_OrderExecute()
        {
            decimal.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("4007", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_decLisDiscountMount);
        }

        /// <summary>
        /// 确认医嘱当前可以执行: 审核提交(5)的可以; 已执行(2)的和停止时间未到的已停止(6)的今天未执行过才可以.
        /// 有不能执行的医嘱时返回 false, 并列出它们; 取不到状态时都算可以
        /// </summary>
        internal bool ConfirmCurrentOrder(List<string> p_glstORDERID, out List<string> p_glstNonExcutablePhysicianOrderID)
        {
            p_glstNonExcutablePhysicianOrderID = new List<string>();
            Dictionary<string, clsOrderStatusVO> dicOrderStatus = null;
            m_objManage.m_lngConfirmCurrentOrder(p_glstORDERID, out dicOrderStatus);
            if (dicOrderStatus == null)
            {
                return true;
            }
            foreach (clsOrderStatusVO objStatus in dicOrderStatus.Values)
            {
                bool blnNotToday = objStatus.m_dtmExecuteDate.Date != objStatus.m_dtmNow.Date;
                bool blnAllow = objStatus.m_intStatus == 5
                    || (objStatus.m_intStatus == 2 && blnNotToday)
                    || (objStatus.m_intStatus == 6 && objStatus.m_dtmFinish > objStatus.m_dtmNow && blnNotToday);
                if (!blnAllow)
                {
                    p_glstNonExcutablePhysicianOrderID.Add(objStatus.m_strOrderID);
                }
            }
            return p_glstNonExcutablePhysicianOrderID.Count == 0;
        }

        /// <summary>
        /// 把优惠后的总额分摊到各项目: 除最后一项外各按单价乘折扣率, 最后一项取余数, 使合计正好是总额乘折扣率
        /// </summary>
        internal void m_mthLisDiscount(List<clsLisDiscount_VO> p_glstUnitPrice, decimal dclSumMoney, out Dictionary<string, decimal> p_gdicNewUnitPrice)
        {
            decimal dclDiscount = m_decLisDiscountMount / 100;
            int intLast = p_glstUnitPrice.Count - 1;
            decimal dclPrice = 0M;
            p_gdicNewUnitPrice = new Dictionary<string, decimal>(p_glstUnitPrice.Count);
            for (int i = 0; i < intLast; i++)
            {
                p_gdicNewUnitPrice.Add(p_glstUnitPrice[i].m_strItemID, p_glstUnitPrice[i].m_dclUnitPrice * dclDiscount);
                dclPrice += p_glstUnitPrice[i].m_dclUnitPrice * dclDiscount;
            }
            p_gdicNewUnitPrice.Add(p_glstUnitPrice[intLast].m_strItemID, dclSumMoney * dclDiscount - dclPrice);
        }

        /// <summary>
        /// 发送检查申请单: 所给检查医嘱中已执行的(p_lstExecutedOrderID 中的)交中间层建预约, 传回预约与附加关系(医嘱执行与自动执行医嘱共用)
        /// </summary>
        internal static bool s_blnSendCheckApplyBill(System.Security.Principal.IPrincipal p_objPrincipal, string p_strEmpID, List<clsCommitOrder> p_lstCheck, List<string> p_lstExecutedOrderID, out List<clsOrderBooking> p_lstOrderBooking, out List<clsATTACHRELATION_VO> p_lstAttachRelation)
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
                return objSvc.m_mthSendCheckApplyBill(p_objPrincipal, lstSend, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strEmpID,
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
