using System;
using System.Collections;
using System.Collections.Generic;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Svc
{
    /// <summary>
    /// 医嘱核对(233 Inf_clsOrderNurseConfirmSvc_Update): 护士审核医生提交或停止的医嘱, 或把提交的退回给医生
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public partial class clsOrderNurseConfirmSvc_Update : clsMiddleTierBase
    {
        /// <summary>
        /// 审核医嘱: 医生已提交(1)的置为审核提交(5), 记审核人与审核时间; 一条也未审核时返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateBihOrderConfirmer(IPrincipal p_objPrincipal, ArrayList m_strORDERID_Arr, string CONFIRMERID_CHR, string CONFIRMER_VCHR, string p_strHjalririaID)
        {
            return s_lngConfirm("status_int = 5, assessoridforexec_chr = ?, assessorforexec_chr = ?, assessorforexec_dat = sysdate", 1, m_strORDERID_Arr, CONFIRMERID_CHR, CONFIRMER_VCHR, p_strHjalririaID);
        }

        /// <summary>
        /// 审核停止: 医生停止(3)的置为审核停止(6), 记审核人与时间; 一条也未审核时返回 -1. 停止后的退药(m_glsBihRefCharge 等)不在此记
        /// </summary>
        [AutoComplete]
        public long m_lngStopBihOrderConfirmer(IPrincipal p_objPrincipal, ArrayList m_strORDERID_Arr, string CONFIRMERID_CHR, string CONFIRMER_VCHR, List<clsBihRefCharge_VO> m_glsBihRefCharge, List<clsOrgPChargeAmount> p_glsPChargeAmount, List<string> p_lstOrderDicIDFor3058, string p_strHjalririaID)
        {
            return s_lngConfirm("status_int = 6, assessoridforstop_chr = ?, assessorforstop_chr = ?, assessorforstop_dat = sysdate", 3, m_strORDERID_Arr, CONFIRMERID_CHR, CONFIRMER_VCHR, p_strHjalririaID);
        }

        /// <summary>
        /// 把状态为 p_intFromStatus 的所给医嘱按 p_strSet(前两个参数为审核人ID与姓名)改掉; 一条也未改时返回 -1
        /// </summary>
        private static long s_lngConfirm(string p_strSet, int p_intFromStatus, ArrayList p_arrOrderID, string p_strConfirmerID, string p_strConfirmer, string p_strHjalririaID)
        {
            if (p_arrOrderID == null || p_arrOrderID.Count == 0)
            {
                return -1;
            }
            List<object> lstValue = new List<object> { p_strConfirmerID, p_strConfirmer, p_strHjalririaID, p_intFromStatus };
            foreach (object objOrderID in p_arrOrderID)
            {
                lstValue.Add(objOrderID.ToString());
            }
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_order
   set " + p_strSet + @"
 where hjalririaid_chr = ?
   and status_int = ?
   and orderid_chr in (" + clsIpdDoctorQuery.s_strMarks(p_arrOrderID.Count) + ")", out lngAffected, lstValue.ToArray());
            return lngRes > 0 && lngAffected > 0 ? lngRes : -1;
        }

        /// <summary>
        /// 退回医嘱: 医生已提交(1)的置为退回(7), 记退回人、时间与原因; 该医嘱不是已提交时返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateBihOrderBack(IPrincipal p_objPrincipal, string m_strORDERID_Arr, string SENDBACKID_CHR, string SENDBACKER_CHR, string m_strBACKREASON, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_order
   set status_int = 7, sendbackid_chr = ?, sendbacker_chr = ?, backreason_vchr = ?, sendback_dat = sysdate
 where orderid_chr = ?
   and hjalririaid_chr = ?
   and status_int = 1", out lngAffected, SENDBACKID_CHR, SENDBACKER_CHR, m_strBACKREASON, m_strORDERID_Arr, p_strHjalririaID);
            return lngRes > 0 && lngAffected > 0 ? lngRes : -1;
        }
    }
}
