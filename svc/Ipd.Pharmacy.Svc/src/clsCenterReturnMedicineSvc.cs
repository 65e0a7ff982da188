using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Pharmacy.Svc
{
    /// <summary>
    /// 病区摆药申请消息(239 Inf_clsCenterReturnMedicineSvc, t_bih_areamessage): 病区发送、撤消, 药房记已读(2)或摆药单已打印;
    /// 集中退药审核
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsCenterReturnMedicineSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 发送病区摆药申请(状态 1 已发送); 申请时间为空时取当前时间
        /// </summary>
        [AutoComplete]
        public long lngSendAreaMessage(IPrincipal p_objPrincipal, clsAreaMessage_VO p_objValue, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_bih_areamessage
       (seq_int, hjalririaid_chr, areaid_chr, medstoreid_chr, put_dat, puterid_chr, puter_vchr, comment_vchr, type_int, status_int)
values (seq_areamessage.nextval, ?, ?, ?, ?, ?, ?, ?, ?, 1)", p_strHjalririaID, p_objValue.m_strAreaID, p_objValue.m_strMedStoreID,
                p_objValue.m_dtmPutDate == DateTime.MinValue ? DateTime.Now : p_objValue.m_dtmPutDate, p_objValue.m_strSenderID, p_objValue.m_strSenderName,
                p_objValue.m_strComment, p_objValue.m_intType);
        }

        /// <summary>
        /// 撤消未读的申请(状态 0, 记撤消人与时间); 已读或已撤消的不改, blnSeccess 为 false
        /// </summary>
        [AutoComplete]
        public long m_lngCancelAreaMessage(IPrincipal p_objPrincipal, string p_strSEQID, string p_strEmpID, string p_strEmpName, out bool blnSeccess, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_bih_areamessage
   set status_int = 0, cancelerid_chr = ?, canceler_vchr = ?, cancel_dat = sysdate
 where seq_int = ?
   and hjalririaid_chr = ?
   and status_int = 1", out lngAffected, p_strEmpID, p_strEmpName, s_decSeq(p_strSEQID), p_strHjalririaID);
            blnSeccess = lngRes > 0 && lngAffected == 1;
            return lngRes;
        }

        /// <summary>
        /// 药房处理申请: intFlag 0 记已读(状态 2), 1 记摆药单已打印(insuput_dat)
        /// </summary>
        [AutoComplete]
        public long lngUpdateAreaMessageToReaded(IPrincipal p_objPrincipal, string p_strSEQID, out bool blnSeccess, int intFlag, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(intFlag == 0
                ? "update t_bih_areamessage set status_int = 2 where seq_int = ? and hjalririaid_chr = ? and status_int <> 0"
                : "update t_bih_areamessage set insuput_dat = sysdate where seq_int = ? and hjalririaid_chr = ? and status_int <> 0",
                out lngAffected, s_decSeq(p_strSEQID), p_strHjalririaID);
            blnSeccess = lngRes > 0 && lngAffected == 1;
            return lngRes;
        }

        /// <summary>
        /// 集中退药审核: 表中各行(putmeddetailid_chr)的退药明细逐条审核, 同 clsTalleRioedStoreManageSvc.m_lngUpdateReturnMedicine
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateReturnMedicine(IPrincipal p_objPrincipal, string m_strEmpid, DataTable m_dtbData, string p_strHjalririaID)
        {
            long lngRes = 1;
            foreach (DataRow dr in m_dtbData.Rows)
            {
                lngRes = clsTalleRioedStoreManageSvc.s_lngExamReturnLine(m_strEmpid, dr["putmeddetailid_chr"].ToString(), 0, 1, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            return lngRes;
        }

        internal static decimal s_decSeq(string p_strSEQID)
        {
            decimal decSeq;
            return decimal.TryParse(p_strSEQID, out decSeq) ? decSeq : -1;
        }
    }
}
