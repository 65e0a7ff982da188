using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Bed.Svc
{
    /// <summary>
    /// 住院自动计费(220 Inf_clsAutoCharge): 日结(t_opr_bih_dayaccount)的查询
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsAutoCharge : clsMiddleTierBase
    {
        /// <summary>
        /// 取得病人生成的最大日结时间(yyyy-mm-dd hh24:mi:ss); 没有日结时为空
        /// </summary>
        [AutoComplete]
        public string GetDayAccountsMaxDate(IPrincipal p_objPrincipal, string RegID, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select to_char(max(a.square_dat), 'yyyy-mm-dd hh24:mi:ss') as maxdate
  from t_opr_bih_dayaccount a
 where a.registerid_chr = ?
   and a.hjalririaid_chr = ?", out dtbResult, RegID, p_strHjalririaID);
            return (lngRes > 0 && dtbResult.Rows.Count > 0) ? dtbResult.Rows[0]["maxdate"].ToString() : "";
        }

        /// <summary>
        /// 日结信息: 各日结及其病人、病区, 按日结时间倒序
        /// </summary>
        [AutoComplete]
        public long GetDayAccountsInfo(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.dayaccountid_chr, a.registerid_chr, a.patientid_chr, p.lastname_vchr, a.areaid_chr, d.deptname_vchr, a.square_dat,
       a.charge_dec, a.clearchg_dec, a.type_int, a.operid_chr, a.note_vchr
  from t_opr_bih_dayaccount a
  left join t_bse_patient p on p.patientid_chr = a.patientid_chr and p.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = a.areaid_chr and d.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ?
 order by a.square_dat desc, a.dayaccountid_chr", out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 持续性医嘱计费: 病人在 FeeDate 那天仍在执行的长期医嘱中, 按频率连续计费的收费项目(t_opr_bih_orderchargedept.continuefreqid_chr)
        /// 记一天的费用(每天次数 = 频率次数/天数, 向上取整), 与 226 clsCharge.AutoCharge 的每日按频率次数记费相同的列与标记 *LXF2*; 那天已记的不再记
        /// </summary>
        [AutoComplete]
        public Int64 AutoChargeContinueItem(IPrincipal p_objPrincipal, string FeeDate, string OperID, string RegID, string p_strHjalririaID)
        {
            DateTime dtmDay = Convert.ToDateTime(FeeDate).Date;
            DateTime dtmCharge = dtmDay.AddDays(1).AddSeconds(-1);
            return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge
  (pchargeid_chr, patientid_chr, registerid_chr, chargeactive_dat, orderexectype_int, clacarea_chr, createarea_chr, calccateid_chr, invcateid_chr,
   chargeitemid_chr, chargeitemname_chr, unit_vchr, unitprice_dec, amount_dec, discount_dec, ismepay_int, des_vchr, createtype_int, creator_chr,
   create_dat, status_int, pstatus_int, activator_chr, activatetype_int, isrich_int, orderid_chr, curareaid_chr, curbedid_chr, totalmoney_dec, hjalririaid_chr)
select lpad(seq_pchargeid.nextval, 18, '0'), r.patientid_chr, r.registerid_chr, ?, 0, r.areaid_chr, r.areaid_chr, c.itemipcalctype_chr, c.itemipinvtype_chr,
       c.itemid_chr, c.itemname_vchr, d.unit_vchr, d.unitprice_dec, ceil(f.times_int / f.days_int) * d.amount_dec, 100, 1, '*LXF2*', 2, ?,
       sysdate, 1, 1, ?, 1, 0, o.orderid_chr, r.areaid_chr, r.bedid_chr, d.unitprice_dec * ceil(f.times_int / f.days_int) * d.amount_dec, r.hjalririaid_chr
  from t_opr_bih_register r
  join t_opr_bih_order o on o.registerid_chr = r.registerid_chr and o.hjalririaid_chr = r.hjalririaid_chr
  join t_opr_bih_orderchargedept d on d.orderid_chr = o.orderid_chr and d.hjalririaid_chr = o.hjalririaid_chr
  join t_bse_chargeitem c on c.itemid_chr = d.chargeitemid_chr and c.hjalririaid_chr = d.hjalririaid_chr
  join t_aid_recipefreq f on f.freqid_chr = d.continuefreqid_chr and f.hjalririaid_chr = d.hjalririaid_chr
 where r.registerid_chr = ? and r.hjalririaid_chr = ? and r.status_int = 1
   and o.executetype_int = 1 and o.status_int not in (-2, -1, 7)
   and o.startdate_dat < ? and (o.finishdate_dat is null or o.finishdate_dat >= ?)
   and not exists (select 1 from t_opr_bih_patientcharge p
                    where p.registerid_chr = r.registerid_chr and p.orderid_chr = o.orderid_chr and p.chargeitemid_chr = c.itemid_chr
                      and p.des_vchr = '*LXF2*' and p.chargeactive_dat = ? and p.hjalririaid_chr = r.hjalririaid_chr)",
                dtmCharge, OperID, OperID, RegID, p_strHjalririaID, dtmDay.AddDays(1), dtmDay, dtmCharge);
        }
    }
}
