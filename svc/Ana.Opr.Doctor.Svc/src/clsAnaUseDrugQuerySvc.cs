using System;
using System.Data;
using System.EnterpriseServices;
using System.Linq;
using jalmeDor.Ana.Opr.Scheduling.Svc;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 用药的查询(013 clsCtl_AnaUseDrug): 用法带出的收费项目(收费项目用法组 t_bse_chargeitemusagegroup 与收费项目), 输液的最后一袋
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaUseDrugQuerySvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngQueryChargeByUsegeID(string p_strUsegeID, out DataTable p_dtResult, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngQuery(@"select g.usageid_chr, g.itemid_chr, c.itemname_vchr, c.itemcode_vchr, c.itemspec_vchr, c.itemopunit_chr, c.itemprice_mny, g.bihqty_dec, g.qty_dec
  from t_bse_chargeitemusagegroup g
  join t_bse_chargeitem c on c.itemid_chr = g.itemid_chr and c.hjalririaid_chr = g.hjalririaid_chr
 where g.usageid_chr = ? and g.hjalririaid_chr = ?
 order by g.rowno_chr, g.itemid_chr", out p_dtResult, p_strUsegeID, p_strHjalririaId);
        }

        /// <summary>
        /// 是否输液(持续用药)的最后一袋: 该用药(记录项序号)所在麻醉记录的同类用药中, 同一用药序号没有流水号更大的一袋; 无此用药时为否
        /// </summary>
        [AutoComplete]
        public long m_lngCheckContinuesIsLastMed(int p_intDrugSeq, int p_intSeq_Drug, out bool p_blnIsLastMed, string p_strHjalririaId)
        {
            p_blnIsLastMed = false;
            DataTable dtbItem;
            long lngRes = clsParameterSqlTool.s_lngQuery("select anaesthesiaid_int, itemtype_vchr from t_ana_recorditem where seq_int = ? and hjalririaid_chr = ?",
                out dtbItem, p_intDrugSeq, p_strHjalririaId);
            if (lngRes <= 0 || dtbItem.Rows.Count == 0)
            {
                return lngRes;
            }
            clsAna_Collection_DrugContentValue[] objDrugArr;
            lngRes = clsAnaRecordStore.s_lngGetItems(Convert.ToInt32(dtbItem.Rows[0]["anaesthesiaid_int"]), dtbItem.Rows[0]["itemtype_vchr"].ToString(), out objDrugArr, p_strHjalririaId);
            p_blnIsLastMed = lngRes > 0 && !objDrugArr.Any(d => d.m_intDrugseq == p_intDrugSeq && d.m_intSeq_drug > p_intSeq_Drug);
            return lngRes;
        }
    }
}
