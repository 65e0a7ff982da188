using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Pharmacy.Rpt.Svc
{
    /// <summary>
    /// 病区用药统计(240 Inf_clsAreaMed2Query): 时间段内已摆药品的合计, 病人药品费用明细
    /// </summary>
    [Transaction(TransactionOption.NotSupported)]
    [ObjectPooling(true)]
    public class clsAreaMed2Query : clsMiddleTierBase
    {
        /// <summary>
        /// 时间段内(摆药时间)已摆的药品, 按病区与药品合计数量与金额
        /// </summary>
        [AutoComplete]
        public long GetMed2icineByDate(IPrincipal p_objPrincipal, string p_strBegin, string p_strEnd, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.deptname_vchr as areaname, nvl(m.medicinename_vchr, d.medname_vchr) as medicinename_vchr, m.medspec_vchr, d.unit_vchr,
       sum(d.get_dec) as amount, sum(d.get_dec * d.unitprice_mny) as totalmoney
  from t_bih_opr_putmeddetail d
  left join t_bse_medicine m on m.medicineid_chr = d.medid_chr and m.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_deptdesc a on a.deptid_chr = d.areaid_chr and a.hjalririaid_chr = d.hjalririaid_chr
 where d.hjalririaid_chr = ? and d.isput_int = 1 and nvl(d.status_int, 1) = 1 and d.putdate_dat between ? and ?
 group by a.deptname_vchr, nvl(m.medicinename_vchr, d.medname_vchr), m.medspec_vchr, d.unit_vchr
 order by a.deptname_vchr, 2", out p_dtResult, p_strHjalririaID, Convert.ToDateTime(p_strBegin), Convert.ToDateTime(p_strEnd));
        }

        /// <summary>
        /// 时间段内病人的药品费用(收费项目来自药品), 可限药品类型(逗号分隔)
        /// </summary>
        [AutoComplete]
        public long GetChargeMedDetailByDate(IPrincipal p_objPrincipal, string p_strBegin, string p_strEnd, string p_strMedType, out DataTable p_dtResult, string p_strHjalririaID)
        {
            System.Collections.Generic.List<object> lstValue = new System.Collections.Generic.List<object> { p_strHjalririaID, Convert.ToDateTime(p_strBegin), Convert.ToDateTime(p_strEnd) };
            string strType = "";
            if (!string.IsNullOrEmpty(p_strMedType) && p_strMedType.Trim().Length > 0)
            {
                System.Collections.Generic.List<string> lstMark = new System.Collections.Generic.List<string>();
                foreach (string strID in p_strMedType.Split(',')) { lstMark.Add("?"); lstValue.Add(strID.Trim()); }
                strType = " and m.medicinetypeid_chr in (" + string.Join(", ", lstMark.ToArray()) + ")";
            }
            return clsParameterSqlTool.s_lngQuery(@"select a.deptname_vchr as areaname, r.inpatientid_chr, p.lastname_vchr, c.chargeitemname_chr, c.spec_vchr, c.unit_vchr,
       c.unitprice_dec, c.amount_dec, c.totalmoney_dec, c.create_dat
  from t_opr_bih_patientcharge c
  join t_bse_chargeitem i on i.itemid_chr = c.chargeitemid_chr and i.hjalririaid_chr = c.hjalririaid_chr and i.itemsrctype_int = 1
  left join t_bse_medicine m on m.medicineid_chr = i.itemsrcid_vchr and m.hjalririaid_chr = i.hjalririaid_chr
  left join t_bse_deptdesc a on a.deptid_chr = c.curareaid_chr and a.hjalririaid_chr = c.hjalririaid_chr
  left join t_opr_bih_register r on r.registerid_chr = c.registerid_chr and r.hjalririaid_chr = c.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where c.hjalririaid_chr = ? and c.status_int = 1 and c.create_dat between ? and ?" + strType + @"
 order by a.deptname_vchr, p.lastname_vchr, c.create_dat", out p_dtResult, lstValue.ToArray());
        }
    }

    /// <summary>
    /// 病区摆药消息查询(240 Inf_clsTalleRioedStoreManageSupportedSvc of this dll)
    /// </summary>
    [Transaction(TransactionOption.NotSupported)]
    [ObjectPooling(true)]
    public class clsTalleRioedStoreManageSupportedSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 时间段内病区发给药房的摆药申请(t_bih_areamessage), 可限病区与药房; 带病区与药房名、类型、状态
        /// (类型与状态列名大写, 如 Oracle 所返回: 查询病区发送标志按列名 TYPE_INT、STATUS_INT 把它们换成文字)
        /// </summary>
        [AutoComplete]
        public long m_lngQueryDaMessage(IPrincipal p_objPrincipal, DateTime dtBeginTimes, DateTime dtEndTimes, string strDiseaceArea, string m_strMedStoreId, out DataTable dtValue, string p_strHjalririaID)
        {
            System.Collections.Generic.List<object> lstValue = new System.Collections.Generic.List<object> { p_strHjalririaID, dtBeginTimes, dtEndTimes };
            string strCondition = "";
            if (!string.IsNullOrEmpty(strDiseaceArea)) { strCondition += " and m.areaid_chr = ?"; lstValue.Add(strDiseaceArea); }
            if (!string.IsNullOrEmpty(m_strMedStoreId)) { strCondition += " and m.medstoreid_chr = ?"; lstValue.Add(m_strMedStoreId); }
            return clsParameterSqlTool.s_lngQuery(@"select m.seq_int, m.areaid_chr, a.deptname_vchr as nurserunit, a.deptname_vchr, m.medstoreid_chr, s.medstorename_vchr, m.put_dat, m.puter_vchr,
       m.comment_vchr, m.type_int as ""TYPE_INT"", m.status_int as ""STATUS_INT"", case m.status_int when 0 then '取消' when 1 then '已发送' when 2 then '已读' else '' end as statusname, m.insuput_dat
  from t_bih_areamessage m
  left join t_bse_deptdesc a on a.deptid_chr = m.areaid_chr and a.hjalririaid_chr = m.hjalririaid_chr
  left join t_bse_medstore s on s.medstoreid_chr = m.medstoreid_chr and s.hjalririaid_chr = m.hjalririaid_chr
 where m.hjalririaid_chr = ? and m.put_dat between ? and ?" + strCondition + @"
 order by m.put_dat", out dtValue, lstValue.ToArray());
        }
    }
}
