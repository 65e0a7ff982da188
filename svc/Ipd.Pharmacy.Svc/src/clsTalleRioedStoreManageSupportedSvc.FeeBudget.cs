using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Pharmacy.Svc
{
    /// <summary>
    /// 住院药房摆药的预算费用(239 预算费用 -> clsCtlTalleRioedStoreManage.m_mthPreCalculateFeeByAllRecords): 病人身份、在院状态与可用预交金,
    /// 批次的实际库存; 退药查询(待退药)
    /// </summary>
    public partial class clsTalleRioedStoreManageSupportedSvc
    {
        /// <summary>
        /// 病人身份(入院登记的费别, 无时为病人的费别)
        /// </summary>
        [AutoComplete]
        public long lngGetPatientPayType(IPrincipal p_objPrincipal, string p_strRegID, out string p_strPayTypeID, string p_strHjalririaID)
        {
            Dictionary<string, string> dicPayType;
            long lngRes = lngGetPatientPayType(p_objPrincipal, new List<string> { p_strRegID }, out dicPayType, p_strHjalririaID);
            p_strPayTypeID = dicPayType.ContainsKey(p_strRegID) ? dicPayType[p_strRegID] : null;
            return lngRes;
        }

        /// <summary>
        /// 各入院登记的病人身份, 以登记号为键
        /// </summary>
        [AutoComplete]
        public long lngGetPatientPayType(IPrincipal p_objPrincipal, List<string> p_glstRegisterID, out Dictionary<string, string> p_gdicPatientPayType, string p_strHjalririaID)
        {
            p_gdicPatientPayType = new Dictionary<string, string>();
            if (p_glstRegisterID == null || p_glstRegisterID.Count == 0)
            {
                return 1;
            }
            List<object> lstValue = new List<object> { p_strHjalririaID };
            lstValue.AddRange(p_glstRegisterID.ToArray());
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, nvl(r.paytypeid_chr, p.paytypeid_chr) as paytypeid_chr
  from t_opr_bih_register r
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ?
   and r.registerid_chr in (" + s_strMarks(p_glstRegisterID.Count) + ")", out dtbResult, lstValue.ToArray());
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    p_gdicPatientPayType[dr["registerid_chr"].ToString().Trim()] = dr["paytypeid_chr"].ToString().Trim();
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 病人状态(1 在院, -1 已出院或登记已作废)与可用预交金: 未结清的预交金(isclear_int 0)减去未结的费用(status_int 1, pstatus_int 0/1);
        /// 透支额度不另记(为 0)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfo(IPrincipal p_objPrincipal, string m_strRegisterID, string m_strRelateRegisterID, string m_strOverDraftMode, string m_strControlExpenseInvoiceid, out int p_intPStatus, out double p_dblAvailableMoney, out double p_dblOverDraftMny, string p_strHjalririaID)
        {
            p_intPStatus = -1;
            p_dblAvailableMoney = 0;
            p_dblOverDraftMny = 0;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select case when r.status_int = 1 and r.pstatus_int in (0, 1, 2, 4) then 1 else -1 end as pstatus,
       nvl((select sum(y.money_dec) from t_opr_bih_prepay y
             where y.registerid_chr = r.registerid_chr and y.hjalririaid_chr = r.hjalririaid_chr
               and nvl(y.isclear_int, 0) = 0 and nvl(y.status_int, 1) = 1), 0)
     - nvl((select sum(c.totalmoney_dec) from t_opr_bih_patientcharge c
             where c.registerid_chr = r.registerid_chr and c.hjalririaid_chr = r.hjalririaid_chr
               and c.status_int = 1 and nvl(c.pstatus_int, 0) in (0, 1)), 0) as availablemoney
  from t_opr_bih_register r
 where r.registerid_chr = ?
   and r.hjalririaid_chr = ?", out dtbResult, m_strRegisterID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_intPStatus = Convert.ToInt32(dtbResult.Rows[0]["pstatus"]);
                p_dblAvailableMoney = Convert.ToDouble(dtbResult.Rows[0]["availablemoney"]);
            }
            return lngRes;
        }

        /// <summary>
        /// 各库存批次(seriesid_int)的实际库存(住院单位), 以批次号为键
        /// </summary>
        [AutoComplete]
        public long m_lngGetGrossBySeriesIDs(IPrincipal p_objPrincipal, List<string> m_glstSeriesID, out Dictionary<string, double> p_gdicGross, string p_strHjalririaID)
        {
            p_gdicGross = new Dictionary<string, double>();
            if (m_glstSeriesID == null || m_glstSeriesID.Count == 0)
            {
                return 1;
            }
            List<object> lstValue = new List<object> { p_strHjalririaID };
            foreach (string strSeries in m_glstSeriesID)
            {
                long lngSeries;
                lstValue.Add(long.TryParse(strSeries, out lngSeries) ? lngSeries : -1);
            }
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select seriesid_int, iprealgross_int
  from t_ds_storage_detail
 where hjalririaid_chr = ?
   and seriesid_int in (" + s_strMarks(m_glstSeriesID.Count) + ")", out dtbResult, lstValue.ToArray());
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    p_gdicGross[dr["seriesid_int"].ToString()] = Convert.ToDouble(dr["iprealgross_int"]);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 待退药: 药房(所属科室)在时间段内(退药明细生成时间)的退药明细(病区退费时写入的负数摆药明细, status_int 2), p_blnReprint 为 false 时
        /// 只取未审核的(examreturnmed_int 非 1), 为 true 时只取已审核的; 给出退药单号时只取该单. 带病区、床号、病人、药品, 退药数量为正数,
        /// 发药日期为原摆药明细的摆药时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetReturnMedAndPutedMedInfoByConditions(IPrincipal p_objPrincipal, string m_strMedStoreid, DateTime dtmBegin, DateTime dtmEnd, bool p_blnReprint, string p_strReturnBillNO, out DataTable m_dtReuslt, bool p_blnStats, string p_strContent, int p_intIndex, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID, m_strMedStoreid, dtmBegin, dtmEnd, p_blnReprint ? 1 : 0 };
            string strSQL = @"select d.putmeddetailid_chr, d.originalputmeddetailid_chr, d.returnmedbillno, d.returnmedbillno2, d.registerid_chr, d.areaid_chr,
       a.deptname_vchr as nurserunitname, b.code_chr, r.inpatientid_chr, p.lastname_vchr, d.medid_chr as medicineid_chr,
       nvl(m.medicinename_vchr, d.medname_vchr) as medicinename_vchr, m.assistcode_chr, m.medspec_vchr, nvl(m.packqty_dec, 1) as packqty_dec,
       nvl(m.ipchargeflg_int, 0) as ipchargeflg_int, -d.get_dec as returnamount, d.unit_vchr as returnunit, d.unitprice_mny as unitprice,
       d.unitprice_mny, -d.get_dec * d.unitprice_mny as returntotalmny, nvl(o.putdate_dat, d.pubdate_dat) as pubdate_dat,
       to_char(nvl(o.putdate_dat, d.pubdate_dat), 'yyyy-mm-dd hh24:mi') as pubdate, d.dsseriesid_vchr, d.iprealgross_vchr, d.deptid_chr,
       d.pchargeid_chr, d.orderexecid_chr, d.medstoreid_chr as drugstoreid_chr, d.create_dat
  from t_bih_opr_putmeddetail d
  left join t_bih_opr_putmeddetail o on o.putmeddetailid_chr = d.originalputmeddetailid_chr and o.hjalririaid_chr = d.hjalririaid_chr
  left join t_opr_bih_register r on r.registerid_chr = d.registerid_chr and r.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = d.bedid_chr and b.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_deptdesc a on a.deptid_chr = d.areaid_chr and a.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_medicine m on m.medicineid_chr = d.medid_chr and m.hjalririaid_chr = d.hjalririaid_chr
 where d.hjalririaid_chr = ?
   and d.medstoreid_chr = ?
   and d.status_int = 2
   and d.create_dat between ? and ?
   and case when d.examreturnmed_int = 1 then 1 else 0 end = ?";
            if (!string.IsNullOrEmpty(p_strReturnBillNO))
            {
                strSQL += " and d.returnmedbillno2 = ?";
                lstValue.Add(p_strReturnBillNO);
            }
            long lngRes = clsParameterSqlTool.s_lngQuery(strSQL + " order by a.deptname_vchr, d.registerid_chr, d.create_dat", out m_dtReuslt, lstValue.ToArray());
            if (lngRes > 0 && m_dtReuslt.Columns.Contains("returntotalmny"))
            {
                m_dtReuslt.Columns["returntotalmny"].ColumnName = "ReturnTotalMny";
            }
            return lngRes;
        }
    }
}
