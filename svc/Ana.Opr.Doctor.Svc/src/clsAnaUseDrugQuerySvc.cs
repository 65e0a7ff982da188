using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 用药的查询(013 clsCtl_AnaUseDrug): 用法带出的收费项目(收费项目用法组 t_bse_chargeitemusagegroup 与收费项目)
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
    }
}
