using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 收费员结账报表汇总(225 Inf_clsReckoningEmpUnionQuerySvc): 几次日结的结账报表合在一起
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsReckoningEmpUnionQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// RecTime 中每次日结的结算、发票、支付方式与预交金(226 clsCharge 的结账报表)依次合并, 备注以换行相连
        /// </summary>
        [AutoComplete]
        public long m_lngRptReckoningEmp_Collect(IPrincipal p_objPrincipal, string EmpID, List<string> RecTime, out DataTable dtCharge, out DataTable dtInvoice,
            out DataTable dtPayment, out DataTable dtPrepayChargeNo, out string RemarkInfo, string p_strHjalririaID)
        {
            dtCharge = new DataTable();
            dtInvoice = new DataTable();
            dtPayment = new DataTable();
            dtPrepayChargeNo = new DataTable();
            RemarkInfo = "";
            long lngRes = 1;
            jalmeDor.Ipd.Charge.Svc.clsCharge objCharge = new jalmeDor.Ipd.Charge.Svc.clsCharge();
            foreach (string strRecTime in RecTime ?? new List<string>())
            {
                DataTable dtbCharge, dtbInvoice, dtbPayment, dtbPrepay;
                string strRemark;
                lngRes = objCharge.m_lngRptReckoningEmp(p_objPrincipal, EmpID, true, strRecTime, out dtbCharge, out dtbInvoice, out dtbPayment, out dtbPrepay, out strRemark, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    break;
                }
                dtCharge.Merge(dtbCharge);
                dtInvoice.Merge(dtbInvoice);
                dtPayment.Merge(dtbPayment);
                dtPrepayChargeNo.Merge(dtbPrepay);
                RemarkInfo += (RemarkInfo == "" || strRemark == "" ? "" : "\r\n") + strRemark;
            }
            return lngRes;
        }
            /// <summary>
        /// 预交金结账: IsRec 为真时取 RecTime 那次预交金日结(226 clsCharge.m_lngDayReckoningPre)的预交金, 否则取收费员未日结的;
        /// 重打的预交金收据(billtype 1)作 chargeno_chr 999 附在后面, 也列入 dtPrepayRepNo. 备注为那次日结的备注
        /// </summary>
        [AutoComplete]
        public long m_lngRptReckoningEmpPre(IPrincipal p_objPrincipal, string EmpID, bool IsRec, string m_strchargetime, string RecTime, out DataTable dtPrepay,
            out DataTable dtPrepayRepNo, out string RemarkInfo, string p_strHjalririaID)
        {
            dtPrepayRepNo = null;
            RemarkInfo = "";
            string strPrepay = IsRec ? "a.balanceflag_int = 1 and a.balance_dat = ? and a.balanceemp_chr = ?" : "a.balanceflag_int = 0 and a.creatorid_chr = ?";
            string strRepeat = IsRec ? "a.recdate_dat = ?" : "a.recdate_dat is null";
            string strSql = @"select a.prepayinv_vchr, a.prepayid_chr as chargeno_chr, a.money_dec, a.paytype_int, a.uptype_int, a.cuycate_int, a.status_int,
                                     a.isclear_int, a.create_dat as invotime
                                from t_opr_bih_prepay a
                               where " + strPrepay + @" and a.hjalririaid_chr = ?
                              union all
                              select a.repprnbillno_vchr as prepayinv_vchr, '999' as chargeno_chr, coalesce(b.money_dec, 0) as money_dec, b.paytype_int, b.uptype_int,
                                     b.cuycate_int, b.status_int, b.isclear_int, a.printdate_dat as invotime
                                from t_opr_bih_billrepeatprint a left join t_opr_bih_prepay b on b.prepayinv_vchr = a.sourcebillno_vchr and b.hjalririaid_chr = a.hjalririaid_chr
                               where a.billtype_chr = '1' and " + strRepeat + @" and a.printemp_chr = ? and a.hjalririaid_chr = ?
                               order by invotime";
            List<object> lstValue = new List<object>();
            if (IsRec)
            {
                lstValue.Add(System.Convert.ToDateTime(RecTime));
            }
            lstValue.Add(EmpID);
            lstValue.Add(p_strHjalririaID);
            if (IsRec)
            {
                lstValue.Add(System.Convert.ToDateTime(RecTime));
            }
            lstValue.Add(EmpID);
            lstValue.Add(p_strHjalririaID);
            long lngRes = jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery(strSql, out dtPrepay, lstValue.ToArray());
            if (lngRes > 0)
            {
                DataView dvRepeat = new DataView(dtPrepay, "chargeno_chr = '999'", "", DataViewRowState.CurrentRows);
                dtPrepayRepNo = dvRepeat.ToTable();
            }
            if (lngRes > 0 && IsRec)
            {
                DataTable dtbRemark;
                lngRes = jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery(@"select remark_vchr from t_opr_bih_prepaybalance
                    where balance_dat = ? and balanceemp_chr = ? and hjalririaid_chr = ?", out dtbRemark, System.Convert.ToDateTime(RecTime), EmpID, p_strHjalririaID);
                if (lngRes > 0 && dtbRemark.Rows.Count > 0)
                {
                    RemarkInfo = dtbRemark.Rows[0][0].ToString().Trim();
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 几次预交金日结的 m_lngRptReckoningEmpPre 依次合并
        /// </summary>
        [AutoComplete]
        public long m_lngRptReckoningEmpPre_Collect(IPrincipal p_objPrincipal, string EmpID, List<string> RecTime, out DataTable dtPrepay, out DataTable dtPrepayRepNo,
            out string RemarkInfo, string p_strHjalririaID)
        {
            dtPrepay = new DataTable();
            dtPrepayRepNo = new DataTable();
            RemarkInfo = "";
            long lngRes = 1;
            foreach (string strRecTime in RecTime ?? new List<string>())
            {
                DataTable dtbPrepay, dtbRepNo;
                string strRemark;
                lngRes = m_lngRptReckoningEmpPre(p_objPrincipal, EmpID, true, "", strRecTime, out dtbPrepay, out dtbRepNo, out strRemark, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    break;
                }
                dtPrepay.Merge(dtbPrepay);
                dtPrepayRepNo.Merge(dtbRepNo);
                RemarkInfo += (RemarkInfo == "" || strRemark == "" ? "" : "\r\n") + strRemark;
            }
            return lngRes;
        }

        /// <summary>
        /// 预交金充值及明细: 那次日结(或未日结)的预交金, 同 m_lngRptReckoningEmpPre
        /// </summary>
        [AutoComplete]
        public long m_lngRptReckoningUsePre(IPrincipal p_objPrincipal, string p_strEmpID, bool p_blIsRec, string p_strRecTime, out DataTable p_dtbUsePre, out string RemarkInfo, string p_strHjalririaID)
        {
            DataTable dtbRepNo;
            return m_lngRptReckoningEmpPre(p_objPrincipal, p_strEmpID, p_blIsRec, "", p_strRecTime, out p_dtbUsePre, out dtbRepNo, out RemarkInfo, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngRptReckoningUsePre_Collect(IPrincipal p_objPrincipal, string p_strEmpID, List<string> RecTime, out DataTable p_dtbUsePre, out string RemarkInfo, string p_strHjalririaID)
        {
            DataTable dtbRepNo;
            return m_lngRptReckoningEmpPre_Collect(p_objPrincipal, p_strEmpID, RecTime, out p_dtbUsePre, out dtbRepNo, out RemarkInfo, p_strHjalririaID);
        }

        /// <summary>
        /// 结算的发票: 那次日结(或未日结)的发票号(226 clsCharge 结账报表的发票表)与日结备注
        /// </summary>
        [AutoComplete]
        public long m_lngRptReckoningInvoic(IPrincipal p_objPrincipal, string p_strEmpID, bool p_blIsRec, string p_strRecTime, out DataTable p_dtbInvoic, out string RemarkInfo, string p_strHjalririaID)
        {
            DataTable dtbCharge, dtbPayment, dtbPrepay;
            return new jalmeDor.Ipd.Charge.Svc.clsCharge().m_lngRptReckoningEmp(p_objPrincipal, p_strEmpID, p_blIsRec, p_strRecTime, out dtbCharge, out p_dtbInvoic,
                out dtbPayment, out dtbPrepay, out RemarkInfo, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngRptReckoningInvoic_Collect(IPrincipal p_objPrincipal, string p_strEmpID, List<string> RecTime, out DataTable p_dtbInvoic, out string RemarkInfo, string p_strHjalririaID)
        {
            DataTable dtbCharge, dtbPayment, dtbPrepay;
            return m_lngRptReckoningEmp_Collect(p_objPrincipal, p_strEmpID, RecTime, out dtbCharge, out p_dtbInvoic, out dtbPayment, out dtbPrepay, out RemarkInfo, p_strHjalririaID);
        }

        /// <summary>
        /// 结账报表的费用分类与支付方式: 收费员那几次日结(p_lstRecTime 为空时未日结)的有效结算, 其费用(结算号 paymoneyid_chr)按报表
        /// p_strRptID 的分组(核算分类)合计: typename_vchr, submoney(不在分组内的为"未知"); 其支付: paytype_int, paysum_mny, refusum_mny
        /// </summary>
        private static long s_lngRptReckoningEmpCat(string EmpID, List<string> p_lstRecTime, string p_strRptID, out DataTable p_dtChargeCat, out DataTable p_dt, string p_strHjalririaID)
        {
            p_dt = null;
            List<object> lstValue = new List<object> { p_strRptID, EmpID, p_strHjalririaID };
            string strCharge = "a.recflag_int = 0";
            if (p_lstRecTime != null)
            {
                List<string> lstMark = new List<string>();
                foreach (string strRecTime in p_lstRecTime)
                {
                    lstMark.Add("?");
                    lstValue.Add(System.Convert.ToDateTime(strRecTime));
                }
                strCharge = lstMark.Count == 0 ? "1 = 0" : "a.recflag_int = 1 and a.recdate_dat in (" + string.Join(", ", lstMark.ToArray()) + ")";
            }
            strCharge = @"t_opr_bih_charge a
 where a.status_int = 1 and a.operemp_chr = ? and a.hjalririaid_chr = ? and " + strCharge;
            long lngRes = jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery(@"select nvl(d.groupname_chr, '未知') as typename_vchr, sum(g.totalmoney_dec) as submoney
  from t_opr_bih_patientcharge g
  left join t_aid_rpt_gop_rla r on r.typeid_chr = g.calccateid_chr and r.hjalririaid_chr = g.hjalririaid_chr and r.rptid_chr = ?
  left join t_aid_rpt_gop_def d on d.rptid_chr = r.rptid_chr and d.groupid_chr = r.groupid_chr and d.hjalririaid_chr = r.hjalririaid_chr
 where g.paymoneyid_chr in (select a.chargeno_chr from " + strCharge + @")
 group by nvl(d.groupid_chr, '~'), nvl(d.groupname_chr, '未知')
 order by nvl(d.groupid_chr, '~')", out p_dtChargeCat, lstValue.ToArray());
            if (lngRes > 0)
            {
                lstValue.RemoveAt(0);
                lngRes = jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery(@"select b.paytype_int, sum(b.paysum_mny) as paysum_mny, sum(b.refusum_mny) as refusum_mny
  from t_opr_bih_payment b
 where b.chargeno_vchr in (select a.chargeno_chr from " + strCharge + @")
 group by b.paytype_int
 order by b.paytype_int", out p_dt, lstValue.ToArray());
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngRptReckoningEmpCat(IPrincipal p_objPrincipal, string EmpID, string m_strchargetime, bool IsRec, string RecTime, string p_strRptID, out DataTable p_dtChargeCat, out DataTable p_dt, string p_strHjalririaID)
        {
            return s_lngRptReckoningEmpCat(EmpID, IsRec ? new List<string> { RecTime } : null, p_strRptID, out p_dtChargeCat, out p_dt, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngRptReckoningEmpCat_Collect(IPrincipal p_objPrincipal, string EmpID, List<string> RecTime, string p_strRptID, out DataTable p_dtChargeCat, out DataTable p_dt, string p_strHjalririaID)
        {
            return s_lngRptReckoningEmpCat(EmpID, RecTime ?? new List<string>(), p_strRptID, out p_dtChargeCat, out p_dt, p_strHjalririaID);
        }
    }
}
