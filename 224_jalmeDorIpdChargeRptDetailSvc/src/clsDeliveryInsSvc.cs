/*
 * Serves two read-only report queries for a caller-supplied ID: charge item lines over a date
 * range, and that ID's row in t_bse_hjalririainfo. Both methods first check the caller's privilege
 * for the named method. They then build SQL with positional ? parameters and run it through a
 * fresh clsHRPTableService. Any exception is logged and the service is disposed in finally. The
 * status code from the check or the query is returned, with -1 on denial or failure.
 */
using System;
using System.Data;
using System.Linq;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    /// <summary>
    /// Supported joins a caller's COM+ transaction when one exists and runs without one otherwise;
    /// because instances are pooled, methods keep all their state in locals.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsDeliveryInsSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 查询种类汇总表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <param name="areaID"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDeliveryIns(IPrincipal p_objPrincipal, DateTime dtBegin, DateTime dtEnd, string areaID, out DataTable dtResult,string p_strHjalririaID)
        {
            // Assigned first so the out parameter is set even on the early return when privilege
            // is denied.
            dtResult = null;

            long lngRes = -1;
            clsHRPTableService clsHRPTableService_Obj = null;
            IDataParameter[] p_ParaArr = null;
            string strSql = "";
            #region 权限检查
            // Checked before any database work; a negative result returns -1 with dtResult still
            // null.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                  "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsDeliveryInsSvc",
                  "m_lngGetDeliveryIns");
            if (lngRes < 0)
            {
                return -1;
            }
            #endregion

            try
            {
                // A null or empty area ID selects the charge rows joined from three tables; any
                // other value selects the union over the two outpatient recipe detail tables.
                if (string.IsNullOrEmpty(areaID))//科室分解表
                {
                    strSql = @"select c.chargeitemid_chr,c.chargeitemname_chr,c.amount_dec,c.unitprice_dec,c.totalmoney_dec
                              from t_bse_chargeitem        a,
                                   t_bse_chargeitemextype  b,
                                   t_opr_bih_patientcharge c
                             where a.itemipcalctype_chr = b.typeid_chr
                               and a.itemid_chr = c.chargeitemid_chr
                               and b.flag_int = 3 and a.deleted_int = 0
                               and b.typeid_chr = '3088'
                               and c.create_dat between ? and ? and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=?
                               order by c.chargeitemid_chr";
                    clsHRPTableService_Obj = new clsHRPTableService();
                    // Values bind to the ? placeholders by position, so these five go in order:
                    // begin date, end date, then the ID once for each of the three tables.
                    clsHRPTableService_Obj.CreateDatabaseParameter(5, out p_ParaArr);
                    p_ParaArr[0].Value = DateTime.Parse(dtBegin.ToString());
                    p_ParaArr[1].Value = DateTime.Parse(dtEnd.ToString());
                    p_ParaArr[2].Value = p_strHjalririaID;
                    p_ParaArr[3].Value = p_strHjalririaID;
                    p_ParaArr[4].Value = p_strHjalririaID;
                }
                else//科室汇总表
                {
                    // Columns are aliased to the names the empty-area query returns, so callers
                    // read one table shape from either branch; UNION also drops rows that are
                    // identical across both halves.
                    strSql = @"select a.outpatrecipeid_chr,a.outpatrecipedeid_chr, a.itemid_chr chargeitemid_chr,a.itemname_vchr chargeitemname_chr,a.qty_dec amount_dec,a.price_mny unitprice_dec,a.tolprice_mny totalmoney_dec
                          from t_opr_outpatientchkrecipede a, t_bse_chargeitem b,
                          t_opr_outpatientrecipe c
                         where a.itemid_chr = b.itemid_chr(+)
                         and a.outpatrecipeid_chr = c.outpatrecipeid_chr
                         and c.hjalririaid_chr = ? and b.deleted_int = 0
                          and c.pstauts_int >=0
                         and c.recorddate_dat between ? and ? and a.hjalririaid_chr=? and b.hjalririaid_chr(+)=? and c.hjalririaid_chr=?
                         union
                        select a.outpatrecipeid_chr,a.outpatrecipedeid_chr, a.itemid_chr chargeitemid_chr,a.itemname_vchr chargeitemname_chr,a.qty_dec amount_dec,a.price_mny unitprice_dec,a.tolprice_mny totalmoney_dec
                          from t_opr_outpatienttestrecipede a, t_bse_chargeitem b,
                          t_opr_outpatientrecipe c
                         where a.itemid_chr = b.itemid_chr(+)
                          and a.outpatrecipeid_chr = c.outpatrecipeid_chr(+)
                          and c.hjalririaid_chr = ? and b.deleted_int = 0
                          and c.pstauts_int >=0
                          and c.recorddate_dat between ? and ? and a.hjalririaid_chr=? and b.hjalririaid_chr(+)=? and c.hjalririaid_chr(+)=?";
                    clsHRPTableService_Obj = new clsHRPTableService();
                    // Twelve values, because each half of the union takes six in the same order,
                    // so indexes 6 to 11 repeat 0 to 5.
                    clsHRPTableService_Obj.CreateDatabaseParameter(12, out p_ParaArr);
                    // Trimmed so surrounding spaces in the area ID do not stop matches.
                    p_ParaArr[0].Value = areaID.ToString().Trim();
                    p_ParaArr[1].Value = DateTime.Parse(dtBegin.ToString());
                    p_ParaArr[2].Value = DateTime.Parse(dtEnd.ToString());
                    p_ParaArr[3].Value = p_strHjalririaID;
                    p_ParaArr[4].Value = p_strHjalririaID;
                    p_ParaArr[5].Value = p_strHjalririaID;
                    p_ParaArr[6].Value = areaID.ToString().Trim();
                    p_ParaArr[7].Value = DateTime.Parse(dtBegin.ToString());
                    p_ParaArr[8].Value = DateTime.Parse(dtEnd.ToString());
                    p_ParaArr[9].Value = p_strHjalririaID;
                    p_ParaArr[10].Value = p_strHjalririaID;
                    p_ParaArr[11].Value = p_strHjalririaID;
                }
                // Whichever branch ran has set both the service object and p_ParaArr, so both are
                // ready here.
                lngRes = clsHRPTableService_Obj.lngGetDataTableWithParameters(strSql, out dtResult, p_ParaArr);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                if (clsHRPTableService_Obj != null)
                {
                    clsHRPTableService_Obj.Dispose();
                    clsHRPTableService_Obj = null;
                }
            }
            // Returns -1 if the query threw; otherwise the service's own status code.
            return lngRes;
        }

        /// <summary>
        /// 查询医院信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="dtResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns> 
        public long m_lngGetHjalririaInfo(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            dtResult = null;

            long lngRes = -1;
            clsHRPTableService clsHRPTableService_Obj = null;
            IDataParameter[] p_ParaArr = null;
            #region 权限检查
            // Same check as above but keyed to this method's name, so privileges are granted per
            // method.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                  "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsDeliveryInsSvc",
                  "m_lngGetHjalririaInfo");
            if (lngRes < 0)
            {
                return -1;
            }
            #endregion

            try
            {
                // Filtered to one ID, so the ORDER BY only matters if several rows share that ID.
                String strSql = @"select  t.hjalririaid_chr,
                                   t.hjalriria_name_chr
                              from t_bse_hjalririainfo t where t.hjalririaid_chr=?
                             order by t.isbranchcourts_int";
                clsHRPTableService_Obj = new clsHRPTableService();
                clsHRPTableService_Obj.CreateDatabaseParameter(1, out p_ParaArr);
                p_ParaArr[0].Value = p_strHjalririaID;
                lngRes = clsHRPTableService_Obj.lngGetDataTableWithParameters(strSql, out dtResult, p_ParaArr);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                // Released whether the query succeeded or threw.
                if (clsHRPTableService_Obj != null)
                {
                    clsHRPTableService_Obj.Dispose();
                    clsHRPTableService_Obj = null;
                }
            }
            return lngRes;
        }

    }
}
