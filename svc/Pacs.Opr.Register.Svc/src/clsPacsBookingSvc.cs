using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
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

        [AutoComplete]
        public long m_lngModifyWorkItem(clsWorkItem p_objWorkItem, string p_strHjalririaID)
        {
            return m_objBll.m_lngModifyWorkItem(p_objWorkItem, p_strHjalririaID);
        }

        /// <summary>
        /// 检查类别的检查号加一, 新号写回 p_strCheckNo
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCheckNo(string p_strCategoryID, ref string p_strCheckNo, string p_strHjalririaID)
        {
            return m_objBll.m_lngUpdateCheckNo(p_strCategoryID, ref p_strCheckNo, p_strHjalririaID);
        }

        [AutoComplete]
        public string m_strGetCheckPartID(string strCategoryID, string strCheckPartName, string p_strHjalririaID)
        {
            return m_objBll.m_strGetCheckPartID(strCategoryID, strCheckPartName, p_strHjalririaID);
        }

        /// <summary>
        /// 工作清单(检查设备的 worklist 库, 同 312 其他工作清单语句走另一数据源)的状态; 该库不在时返回失败
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateWorkItemStatue(string p_strID, int p_intStatus, string p_strHjalririaID)
        {
            clsHRPTableService objService = new clsHRPTableService();
            try
            {
                objService.m_bytSetOtherDSN = 1;
                System.Data.IDataParameter[] objParams;
                objService.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_intStatus;
                objParams[1].Value = p_strID;
                objParams[2].Value = p_strHjalririaID;
                long lngAffected;
                return objService.lngExecuteParameterSQL("update workitem set status = ? where scheprostepid = ? and hjalririaid_chr = ?", out lngAffected, objParams);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                return -1;
            }
            finally
            {
                objService.Dispose();
            }
        }

        /// <summary>
        /// 补登记的流水号(seq_pacs_buseq, 十位)
        /// </summary>
        [AutoComplete]
        public string m_strGetBuSeq()
        {
            System.Data.DataTable dtbSeq;
            clsParameterSqlTool.s_lngQuery("select seq_pacs_buseq.nextval from dual", out dtbSeq);
            return dtbSeq == null || dtbSeq.Rows.Count == 0 ? "" : dtbSeq.Rows[0][0].ToString().PadLeft(10, '0');
        }
    }
}
