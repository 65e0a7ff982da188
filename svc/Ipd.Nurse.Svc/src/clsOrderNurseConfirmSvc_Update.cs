using System;
using System.Collections;
using System.Collections.Generic;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Nurse.Svc
{
    /// <summary>
    /// 医嘱核对(233 Inf_clsOrderNurseConfirmSvc_Update): 护士审核医生提交的医嘱, 或退回给医生
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsOrderNurseConfirmSvc_Update : clsMiddleTierBase
    {
        /// <summary>
        /// 审核医嘱: 医生已提交(1)的置为审核提交(5), 记审核人与审核时间; 一条也未审核时返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateBihOrderConfirmer(IPrincipal p_objPrincipal, ArrayList m_strORDERID_Arr, string CONFIRMERID_CHR, string CONFIRMER_VCHR, string p_strHjalririaID)
        {
            if (m_strORDERID_Arr == null || m_strORDERID_Arr.Count == 0)
            {
                return -1;
            }
            List<object> lstValue = new List<object>();
            lstValue.Add(CONFIRMERID_CHR);
            lstValue.Add(CONFIRMER_VCHR);
            lstValue.Add(p_strHjalririaID);
            foreach (object objOrderID in m_strORDERID_Arr)
            {
                lstValue.Add(objOrderID.ToString());
            }
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_order
   set status_int = 5, assessoridforexec_chr = ?, assessorforexec_chr = ?, assessorforexec_dat = sysdate
 where hjalririaid_chr = ?
   and status_int = 1
   and orderid_chr in (" + clsIpdWardOrderSql.s_strMarks(m_strORDERID_Arr.Count) + ")", out lngAffected, lstValue.ToArray());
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
