using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Nurse.Svc
{
    /// <summary>
    /// 护士站(233)的接口中, 医生站(svc/Ipd.Doctor.Svc)、住院基础(217 Ipd.Base.Svc)与住院收费(226 Ipd.Charge.Svc)已有同样做法的方法:
    /// 交给它们
    /// </summary>
    internal static class clsNurseHandOn
    {
        /// <summary>
        /// 医嘱的停用标志(医生站 m_lngGetOrderStopSign 的表)中停用的: 字典停用(status 0); p_blnStopControl 时收费项目停价; p_blnDisableMedControl 时药品无库存限量
        /// </summary>
        internal static long s_lngStopOrderIDs(IPrincipal p_objPrincipal, List<string> p_lstOrder, bool p_blnStopControl, bool p_blnDisableMedControl, out List<string> p_lstStop, string p_strHjalririaID)
        {
            p_lstStop = new List<string>();
            DataTable dt;
            long lngRes = new jalmeDor.Ipd.Doctor.Svc.clsOrderExec_Supported_Svc().m_lngGetOrderStopSign(p_objPrincipal, p_lstOrder.ToArray(), out dt, p_strHjalririaID);
            if (lngRes > 0 && dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["status_int"].ToString() == "0" || (p_blnStopControl && dr["ifstop_int"].ToString() == "1")
                        || (p_blnDisableMedControl && dr["itemsrctype_int"].ToString() == "1" && dr["ipnoqtyflag_int"].ToString() == "1"))
                    {
                        p_lstStop.Add(dr["orderid_chr"].ToString());
                    }
                }
            }
            return lngRes;
        }
    }

    public partial class clsBIHOrderExecuteService
    {
        [AutoComplete]
        public long m_lngGetOrderStopSign(IPrincipal p_objPrincipal, string[] m_arrOrders, out DataTable m_dtOrderSign, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsOrderExec_Supported_Svc().m_lngGetOrderStopSign(p_objPrincipal, m_arrOrders, out m_dtOrderSign, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetOrderStopSign(IPrincipal p_objPrincipal, List<string> p_glsOrderList, bool m_blStopControl, bool m_blDeableMedControl, out List<string> p_glsStopOrderIDs, string p_strHjalririaID)
        {
            return clsNurseHandOn.s_lngStopOrderIDs(p_objPrincipal, p_glsOrderList, m_blStopControl, m_blDeableMedControl, out p_glsStopOrderIDs, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetPrepTypeP(IPrincipal p_objPrincipal, string m_strOrderdicid_chr, out jalmeDor.Ipd.ValueObject.clsMEDICINEPREPTYPE_VO m_objMEDICINEPREPTYPE, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderServiceNoTransation_Svc().m_lngGetPrepTypeP(p_objPrincipal, m_strOrderdicid_chr, out m_objMEDICINEPREPTYPE, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngUpdateNoDrug(IPrincipal p_objPrincipal, string[] p_strOrderIdArr, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderServiceNoTransation_Svc().m_lngUpdateNoDrug(p_objPrincipal, p_strOrderIdArr, p_strHjalririaID);
        }

        /// <summary>
        /// 执行前查各药房缺药与换药(226 住院收费 clsMaterial)
        /// </summary>
        [AutoComplete]
        public long m_lngCheckMediniceGross(IPrincipal p_objPrincipal, Dictionary<string, List<string>> p_gdicDeptDefMedID, int p_int1131, out Dictionary<string, List<clsDsStorageVO>> p_gdicStroage, out Dictionary<string, clsMedChange_VO> p_gdicNewMed, out DataTable p_dtMedCodeInfo, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Charge.Svc.clsMaterial().m_lngCheckMediniceGross(p_objPrincipal, p_gdicDeptDefMedID, p_int1131, out p_gdicStroage, out p_gdicNewMed, out p_dtMedCodeInfo, p_strHjalririaID);
        }
    }

    public partial class clsOrderNurseConfirmSvc
    {
        [AutoComplete]
        public long m_lngCheckPatientStatus(IPrincipal p_objPrincipal, List<string> p_glsRegisterID, out Dictionary<string, string> p_glstResult, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsOrderExec_Supported_Svc().m_lngCheckPatientStatus(p_objPrincipal, p_glsRegisterID, out p_glstResult, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetOrderStopSign(IPrincipal p_objPrincipal, string[] m_arrOrders, out DataTable m_dtOrderSign, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsOrderExec_Supported_Svc().m_lngGetOrderStopSign(p_objPrincipal, m_arrOrders, out m_dtOrderSign, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetOrderStopSign(IPrincipal p_objPrincipal, List<string> p_glsOrderList, bool m_blStopControl, bool m_blDeableMedControl, out List<string> p_glsStopOrderIDs, string p_strHjalririaID)
        {
            return clsNurseHandOn.s_lngStopOrderIDs(p_objPrincipal, p_glsOrderList, m_blStopControl, m_blDeableMedControl, out p_glsStopOrderIDs, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetPrepTypeP(IPrincipal p_objPrincipal, string m_strOrderdicid_chr, out jalmeDor.Ipd.ValueObject.clsMEDICINEPREPTYPE_VO m_objMEDICINEPREPTYPE, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderServiceNoTransation_Svc().m_lngGetPrepTypeP(p_objPrincipal, m_strOrderdicid_chr, out m_objMEDICINEPREPTYPE, p_strHjalririaID);
        }
    }

    public partial class clsOrderNurseConfirmSvc_Update
    {
        /// <summary>
        /// 退药退费(217 住院基础 clsRefund)
        /// </summary>
        [AutoComplete]
        public long m_lngRefundmentMed(IPrincipal p_objPrincipal, List<clsBihRefCharge_VO> p_glsRefCharge, string m_strEmpID, string strEmpName, bool blnStopOrderFlag, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsRefund().m_lngRefundmentMed(p_objPrincipal, p_glsRefCharge, m_strEmpID, strEmpName, blnStopOrderFlag, p_strHjalririaID);
        }
    }

    public partial class clsHISDoctorAdviceNoTransation_Svc
    {
        [AutoComplete]
        public long m_lngGetPrepTypeP(IPrincipal p_objPrincipal, string m_strOrderdicid_chr, out jalmeDor.Ipd.ValueObject.clsMEDICINEPREPTYPE_VO m_objMEDICINEPREPTYPE, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderServiceNoTransation_Svc().m_lngGetPrepTypeP(p_objPrincipal, m_strOrderdicid_chr, out m_objMEDICINEPREPTYPE, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetSpecorderCateBySp(IPrincipal p_objPrincipal, out jalmeDor.Base.ValueObject.clsSPECORDERCATE objSpc, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsOrderExec_Supported_Svc().m_lngGetSpecorderCateBySp(p_objPrincipal, out objSpc, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 医嘱单(233 Inf_clsDoctorAdviceSvc)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsDoctorAdviceSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetOrderCPClassName(IPrincipal p_objPrincipal, string p_strOrderID, out string p_strCPClassName, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsOrderExec_Supported_Svc().m_lngGetOrderCPClassName(p_objPrincipal, p_strOrderID, out p_strCPClassName, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 医嘱收费项目(233 Inf_clsOrderdicChargeSvc)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public partial class clsOrderdicChargeSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetOrderListTable(IPrincipal p_objPrincipal, out DataTable dtListName, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderServiceNoTransation_Svc().m_lngGetOrderListTable(p_objPrincipal, default(enmHjalriria), out dtListName, p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱收费项目的执行科室(医生站 m_lngUpdateExeDeptID, 按收费项目序号); 类型与医嘱号不另作条件
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateExeDeptID(IPrincipal p_objPrincipal, int p_strType, string p_strSeq, string p_strExeDeptID, string m_strOrderId, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderService().m_lngUpdateExeDeptID(p_objPrincipal, p_strSeq, p_strExeDeptID, p_strHjalririaID);
        }
    }
}
