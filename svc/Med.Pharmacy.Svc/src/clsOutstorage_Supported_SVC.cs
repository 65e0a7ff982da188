using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Med.Pharmacy.Svc
{
    /// <summary>
    /// 门诊药房出库查询
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsOutstorage_Supported_SVC : clsMiddleTierBase
    {
        /// <summary>
        /// 一个发药队列号(t_opr_recipesend.sid_int)所含处方在本药房(所属科室)的扣库明细(收费时写的 t_opr_recipededuct):
        /// outpatrecipeid_chr, medseriesid_int, medicineid_chr, lotno_vchr, opamount_dec, ipamount_dec, rowno_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetSendMedRecipeDetailByid(IPrincipal p_objPrincipal, int intSerialid, string m_strDrugstoreid, out DataTable m_dtRecipeDetail, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.outpatrecipeid_chr, d.medseriesid_int, d.drugstoreid_chr, d.medicineid_chr, d.lotno_vchr,
       d.chargetype_int, d.opamount_dec, d.ipamount_dec, d.rowno_vchr
  from t_opr_recipesendentry f
  join t_opr_recipededuct d on d.outpatrecipeid_chr = f.outpatrecipeid_chr and d.hjalririaid_chr = f.hjalririaid_chr
 where f.sid_int = ? and d.drugstoreid_chr = ? and f.hjalririaid_chr = ?
 order by d.outpatrecipeid_chr, d.rowno_vchr", out m_dtRecipeDetail, intSerialid, m_strDrugstoreid, p_strHjalririaID);
        }
    }
}
