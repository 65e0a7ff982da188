using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 住院医嘱服务: 医嘱提交(医嘱录入的 提交 -> frmBIHOrderCommit.Find_Order2 / m_cmdCommit_Click)与停止(停止 -> m_lngStopOrder)
    /// </summary>
    public partial class clsBIHOrderService
    {
        /// <summary>
        /// 病人待提交的医嘱(新开 status_int 0 与退回 7): CREATORID_CHR 开的; p_blnChangeCreator 时不限开单人. 按方号排列
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderCommitByEmpIDAndRegisterID(IPrincipal p_objPrincipal, string CREATORID_CHR, string m_strRegisterID, out clsCommitOrder[] p_objCommitOrderArr, bool p_blnChangeCreator, string p_strHjalririaID)
        {
            p_objCommitOrderArr = new clsCommitOrder[0];
            List<object> lstValue = new List<object>();
            lstValue.Add(m_strRegisterID);
            lstValue.Add(p_strHjalririaID);
            string strSQL = clsIpdOrderSql.c_strOrderSelect + @"
 where a.registerid_chr = ?
   and a.hjalririaid_chr = ?
   and a.status_int in (0, 7)";
            if (!p_blnChangeCreator)
            {
                strSQL += " and a.creatorid_chr = ?";
                lstValue.Add(CREATORID_CHR);
            }
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSQL + " order by a.recipeno_int, a.orderid_chr", out dtbResult, lstValue.ToArray());
            if (lngRes > 0)
            {
                p_objCommitOrderArr = new clsCommitOrder[dtbResult.Rows.Count];
                for (int i = 0; i < p_objCommitOrderArr.Length; i++)
                {
                    p_objCommitOrderArr[i] = new clsCommitOrder();
                    clsIpdOrderSql.s_mthFillOrder(dtbResult.Rows[i], p_objCommitOrderArr[i]);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 提交医嘱: 新开(0)与退回(7)的置为提交(1), 记提交人与提交时间; 一条也未提交时返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngPostOrder(IPrincipal p_objPrincipal, string[] arrOrderID, string strDoctorID, string strDoctorName, DateTime dtPost, List<clsDSEncryption_VO> p_lstEncryptionVO, string p_strHjalririaID)
        {
            if (arrOrderID == null || arrOrderID.Length == 0)
            {
                return -1;
            }
            List<object> lstValue = new List<object> { strDoctorID, strDoctorName, dtPost, p_strHjalririaID };
            lstValue.AddRange(arrOrderID);
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_order
   set status_int = 1, posterid_chr = ?, poster_chr = ?, postdate_dat = ?
 where hjalririaid_chr = ?
   and status_int in (0, 7)
   and orderid_chr in (" + clsIpdDoctorQuery.s_strMarks(arrOrderID.Length) + ")", out lngAffected, lstValue.ToArray());
            return lngRes > 0 && lngAffected > 0 ? lngRes : -1;
        }

        /// <summary>
        /// 停止医嘱: 已提交、审核或执行中(1, 5, 2)的置为停止(3), 记停止人、停止时间, 医嘱在 dtmFinish 结束; 一条也未停止时返回 -1.
        /// 药品停止后的退药调整(p_DicDef)不在此记
        /// </summary>
        [AutoComplete]
        public long m_lngStopOrderByDefTime(IPrincipal p_objPrincipal, string[] p_strStopOrderIDArr, string strDoctorID, string strDoctorName, Dictionary<int, decimal> p_DicDef, DateTime dtmFinish, string p_strHjalririaID)
        {
            if (p_strStopOrderIDArr == null || p_strStopOrderIDArr.Length == 0)
            {
                return -1;
            }
            List<object> lstValue = new List<object> { strDoctorID, strDoctorName, dtmFinish, p_strHjalririaID };
            lstValue.AddRange(p_strStopOrderIDArr);
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_order
   set status_int = 3, stoperid_chr = ?, stoper_chr = ?, stopdate_dat = sysdate, finishdate_dat = ?
 where hjalririaid_chr = ?
   and status_int in (1, 2, 5)
   and orderid_chr in (" + clsIpdDoctorQuery.s_strMarks(p_strStopOrderIDArr.Length) + ")", out lngAffected, lstValue.ToArray());
            return lngRes > 0 && lngAffected > 0 ? lngRes : -1;
        }

    }
}
