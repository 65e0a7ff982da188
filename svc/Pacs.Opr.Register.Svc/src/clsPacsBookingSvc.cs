using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Pacs.Base.Common;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pacs.Opr.Register.Svc
{
    /// <summary>
    /// PACS检查登记服务(预约登记界面): 登记、修改、图像完成、取消登记; 各操作交给 312 的 clsPacsPbulicModfiySvc
    /// </summary>
    public class clsPacsBookingSvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        private clsPacsPbulicModfiySvc m_objBll = new clsPacsPbulicModfiySvc();

        /// <summary>
        /// 登记(并按 m_bolWorkList 保存工作清单). Parm2002(图像号是否显示)只影响界面, 不改变登记
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewBooking(IPrincipal p_objPrincipal, ref clsPacsBookingOrder p_objBookingOrderVO, clsWorkItem p_objItem, string p_strPart, bool m_bolWorkList, string Parm2002, string p_strHjalririaID)
        {
            return m_objBll.m_lngAddNewBooking(p_objPrincipal, ref p_objBookingOrderVO, p_objItem, p_strPart, m_bolWorkList, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngAddNewBooking(IPrincipal p_objPrincipal, ref clsPacsBookingOrder p_objBookingOrderVO, clsWorkItem p_objItem, string p_strPart, string Parm2002, string p_strHjalririaID)
        {
            return m_objBll.m_lngAddNewBooking(p_objPrincipal, ref p_objBookingOrderVO, p_objItem, p_strPart, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngUpdateBookingInfo(IPrincipal p_objPrincipal, clsPacsBookingOrder p_objBookingOrderVO, clsWorkItem p_objItem, string p_strPart, bool m_bolWorkList, string p_strHjalririaID)
        {
            return m_objBll.m_lngUpdateBookingInfo(p_objPrincipal, p_objBookingOrderVO, p_objItem, p_strPart, m_bolWorkList, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngUpdateBookingInfo(IPrincipal p_objPrincipal, clsPacsBookingOrder p_objBookingOrderVO, clsWorkItem p_objItem, string p_strPart, string p_strHjalririaID)
        {
            return m_objBll.m_lngUpdateBookingInfo(p_objPrincipal, p_objBookingOrderVO, p_objItem, p_strPart, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngImageFinish(string p_strScheprostepID, string p_strOrderID, bool m_bolDicom, string p_strHjalririaID)
        {
            return m_objBll.m_lngImageFinish(p_strScheprostepID, p_strOrderID, m_bolDicom, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngImageFinish(string p_strScheprostepID, string p_strOrderID, string p_strHjalririaID)
        {
            return m_objBll.m_lngImageFinish(p_strScheprostepID, p_strOrderID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteWorkItem(string p_strScheprostepId, string p_strHjalririaID)
        {
            return m_objBll.m_lngDeleteWorkItem(p_strScheprostepId, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngUpdateSTATUS_INTbyAPPLYID(string p_strAPPLYID, string p_strSTATUS_INT, string p_strHjalririaID)
        {
            return m_objBll.m_lngUpdateSTATUS_INTbyAPPLYID(p_strAPPLYID, p_strSTATUS_INT, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngAddNewPart(IPrincipal p_objPrincipal, string strCATEGORY_ID_CHR, string strPART_NAME_VCHR, string p_strHjalririaID)
        {
            return m_objBll.m_lngAddNewPart(p_objPrincipal, strCATEGORY_ID_CHR, strPART_NAME_VCHR, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngModifycheckPart(IPrincipal p_objPrincipal, string strPartID, string strPartName, string p_strHjalririaID)
        {
            return m_objBll.m_lngModifycheckPart(p_objPrincipal, strPartID, strPartName, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDelPart(IPrincipal p_objPrincipal, string strPartID, string p_strHjalririaID)
        {
            return m_objBll.m_lngDelPart(p_objPrincipal, strPartID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngUpdateBookingInfo_SZ(IPrincipal p_objPrincipal, clsPacsBookingOrder p_objBookingOrderVO, clsWorkItem p_objItem, string p_strPart, bool blnWorklist, string p_strHjalririaID)
        {
            return m_objBll.m_lngUpdateBookingInfo_SZ(p_objPrincipal, p_objBookingOrderVO, p_objItem, p_strPart, blnWorklist, p_strHjalririaID);
        }

        /// <summary>
        /// 删除登记(修改时间须与库中一致); p_strEmpID 为操作员, 删除本身不记它
        /// </summary>
        [AutoComplete]
        public long m_lngDelBookingInfo(IPrincipal p_objPrincipal, string p_strOrderID, string strModify, string p_strScheprostepId, string p_strEmpID, string p_strHjalririaID)
        {
            return m_objBll.m_lngDelBookingInfo(p_objPrincipal, p_strOrderID, strModify, p_strScheprostepId, p_strHjalririaID);
        }

        /// <summary>
        /// 取消登记: 删除各登记(连同工作清单), 其申请单恢复为未登记(状态 0)
        /// </summary>
        [AutoComplete]
        public long m_lngCancelPacsRegister(List<clsPacsBookingOrder> p_lstBooking, string p_strHjalririaID)
        {
            long lngRes = -1;
            if (p_lstBooking == null || p_lstBooking.Count == 0)
            {
                return lngRes;
            }
            try
            {
                foreach (clsPacsBookingOrder objBooking in p_lstBooking)
                {
                    lngRes = m_objBll.m_lngDelBookingInfo(null, objBooking.m_strORDER_ID_CHR, objBooking.m_strMODIFY_DAT, objBooking.m_strScheprostepId_CHR, p_strHjalririaID);
                    if (lngRes <= 0)
                    {
                        return -1;
                    }
                    if (!string.IsNullOrEmpty(objBooking.m_strAPP_ORDER_ID_CHR))
                    {
                        m_objBll.m_lngUpdateRequisitionStatus(objBooking.m_strAPP_ORDER_ID_CHR, 0, p_strHjalririaID);
                        m_objBll.m_lngUpdateAllAttachStatus(objBooking.m_strAPP_ORDER_ID_CHR, 0, p_strHjalririaID);
                    }
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }
    }
}
