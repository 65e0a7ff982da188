/*
 * Read-only lookups used while printing invoices: default charge categories, the recipe type
 * behind a charge or invoice number, registration details and charge-type sums, invoice totals
 * with payments, and the database clock. Each query method follows one pattern: the field service
 * builds positional parameters, a fresh table service runs the query and is disposed in finally,
 * and any exception is logged and swallowed. The methods share no state beyond that field and need
 * no call order. m_lngGetRegnoOutpatrecipe returns regno_chr and outpatrecipeid_chr, the kinds of
 * value m_lngGetRegInfo and m_lngGetPeChargeTypeInfo take.
 */
using System;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using System.Collections.Generic;
using System.EnterpriseServices;

namespace jalmeDor.Opd.Print.Invoice.Svc
{
    /// <summary>
    /// Pooled COM+ component that joins a caller's transaction if one is present. Every query it
    /// runs is a select.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_ChargeInvoicePrinter_Common : clsMiddleTierBase
    {
        /// <summary>
        /// Builds parameter arrays only. Each method creates its own table service to run the
        /// query.
        /// </summary>
        private clsHRPTableService objHRPSvc = new clsHRPTableService();

        /// <summary>
        /// 一般方法 获取默认费用类别
        /// </summary>
        /// <param name="Scope">作用域：1：医嘱 2：医生 3：MIS </param>
        /// <param name="Status">状态：1：正常 0：停用</param>
        /// <param name="p_strHjalririaID">医疗机构ID</param>
        /// <param name="dt">返回默认费用类别集合</param>
        [AutoComplete]
        public long m_lngGetDefChargeCat(String Scope, String Status, String p_strHjalririaID, out DataTable dt)
        {
            long lngRes = 0;

            // Parameters are positional, so ParaIn must follow the order of the ? marks: hjalriria,
            // status, scope. That is the reverse of the argument order. Rows come back ordered by
            // catid_chr.
            string strOpList = @" select scope_chr, catid_chr, catname_vchr, type_int, compexp_vchr,
                                   dispctl_vchr, prtclt_vchr, status_int, prtlabelflag_int  
                              from t_bse_defchargecat
                             where hjalririaid_chr = ?
                               and status_int = ? 
                               and scope_chr = ? 
                          order by catid_chr";

            // Assigned before the try so the out parameter holds a table even when the query
            // throws.
            dt = new DataTable();
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                //Parameter
                IDataParameter[] ParaIn = null;
                this.objHRPSvc.CreateDatabaseParameter(3, out ParaIn);
                ParaIn[0].Value = p_strHjalririaID;
                ParaIn[1].Value = Status;
                ParaIn[2].Value = Scope;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strOpList, ref dt, ParaIn);
                return lngRes;
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                new clsLogText().LogError(objEx);
                // lngRes is still 0 here, because the query call is the last step that can throw.
                return lngRes;
            }
            finally
            {
                //Dispose
                objHRPTable.Dispose();
                objHRPTable = null;
            }
        }

        /// <summary>
        /// 根据发票号或单据号获取单据类型
        /// </summary>
        /// <param name="p_strChargeNo"></param>
        /// <param name="m_strHjalririaId"></param>
        /// <param name="p_strType">
        ///     门诊处方--->#GCS_INPAT_OUTPAT_RECIPE_OP#
        ///     诊间收费--->#GCS_INPAT_OUTPAT_RECIPE_CLINIC#
        ///     退诊间单--->#GCS_INPAT_OUTPAT_RECIPE_BCCLINIC#
        ///     急诊处方--->#GCS_INPAT_OUTPAT_RECIPE_ER#
        ///     退急诊单--->#GCS_INPAT_OUTPAT_RECIPE_BCER#
        ///     门诊体检--->#GCS_INPAT_OUTPAT_RECIPE_HC#
        ///     人工录入--->#GCS_INPAT_OUTPAT_RECIPE_REG#
        ///     门诊退药--->#GCS_INPAT_OUTPAT_RECIPE_BCOP#
        ///     体检退款--->#GCS_INPAT_OUTPAT_RECIPE_BCHC#
        ///     预约登记--->#GCS_INPAT_OUTPAT_RECIPE_PRE#
        ///     门诊预结--->#GCS_INPAT_OUTPAT_RECIPE_BILL#
        ///     退门诊预结--->#GCS_INPAT_OUTPAT_RECIPE_BACKBILL#
        /// </param>
        /// <param name="p_strTempChargeNo">处方单里面登记的单据号</param>
        [AutoComplete]
        public long m_lngGetTypeByChargeNo(string p_strChargeNo, 
                                           string m_strHjalririaId, 
                                           out string p_strType,
                                           out string p_strTempChargeNo)
        {
            long lngRes = 0;
            // Both outputs start empty, so a number that matches nothing in either query returns
            // two empty strings.
            p_strType = string.Empty;
            p_strTempChargeNo = string.Empty;
            // The value is tried first as a charge number. The hjalriria filter sits on ci, so a
            // charge number with no matching recipe returns no row and falls through to the
            // invoice-number lookup below.
            string strSql = @"select re.chargeno_chr, ci.outpatrecipeid_chr, ci.type_int
                              from t_opr_reciperelation re
                              left join t_opr_outpatientrecipe ci
                                on re.outpatrecipeid_chr = ci.outpatrecipeid_chr
                               and re.hjalririaid_chr = ci.hjalririaid_chr
                             where ci.hjalririaid_chr = ?
                               and re.chargeno_chr = ?";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                //Parameter
                IDataParameter[] ParaIn = null;
                this.objHRPSvc.CreateDatabaseParameter(2, out ParaIn);
                ParaIn[0].Value = m_strHjalririaId;
                ParaIn[1].Value = p_strChargeNo;
                DataTable dt = null;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref dt, ParaIn);
                // Only the first row is read. The query has no ORDER BY, so when one charge number
                // links several recipes, the type comes from whichever row the database returns
                // first.
                if (dt != null && dt.Rows.Count > 0)
                {
                    // p_strTempChargeNo stays empty on this path. A non-empty value therefore
                    // tells the caller that the input was an invoice number, and gives its charge
                    // number.
                    p_strType = dt.Rows[0]["type_int"].ToString();
                }
                else//CP的情况，发票号与单据号不同
                {
                    // Follows the invoice number to a charge number through t_opr_chargedefinv,
                    // then on to the recipe. Because of the left joins, an invoice with no recipe
                    // relation still returns a row whose type_int is DBNull, which ToString turns
                    // into an empty string.
                    strSql = @"select re.chargeno_chr,ci.outpatrecipeid_chr, ci.type_int
                              from t_opr_chargedefinv t
                              left join t_opr_reciperelation re
                                on re.hjalririaid_chr = t.hjalririaid_chr
                               and t.chargeno_chr = re.chargeno_chr
                              left join t_opr_outpatientrecipe ci
                                on re.outpatrecipeid_chr = ci.outpatrecipeid_chr
                               and re.hjalririaid_chr = ci.hjalririaid_chr
                             where t.hjalririaid_chr = ?
                               and t.invoiceno_vchr = ?";
                    // The bound value is still p_strChargeNo, now matched against invoiceno_vchr.
                    // The order stays hjalriria, then number.
                    this.objHRPSvc.CreateDatabaseParameter(2, out ParaIn);
                    ParaIn[0].Value = m_strHjalririaId;
                    ParaIn[1].Value = p_strChargeNo;
                    // dt is passed again and lngRes is overwritten, so the returned code is this
                    // second query's.
                    lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref dt, ParaIn);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        p_strType = dt.Rows[0]["type_int"].ToString();
                        // chargeno_chr comes from re, so it is the charge number linked to the
                        // invoice, not the input value. It is empty when no relation row exists.
                        p_strTempChargeNo = dt.Rows[0]["chargeno_chr"].ToString();
                    }
                }
                return lngRes;
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                new clsLogText().LogError(objEx);
                return lngRes;
            }
            finally
            {
                //Dispose
                objHRPTable.Dispose();
                objHRPTable = null;
            }
        }

        /// <summary>
        /// Maps a charge number to health-check registration numbers and recipe IDs. Here the
        /// parameter order is charge number, then hjalriria, the reverse of m_lngGetTypeByChargeNo.
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegnoOutpatrecipe(string strChargeNO, out DataTable dtbResult, string strHosID)
        {
            // Set before the try so the out value is defined if the query throws; in that case it
            // stays null.
            dtbResult = null;
            long lngRes = 0;
            // The conditions on rl sit in WHERE, so recipe records without a matching relation row
            // are dropped and the left join behaves as an inner join.
            string strOpList = @"select rp.regno_chr,rl.outpatrecipeid_chr
                                from t_pe_reciperecord rp
                                left join t_opr_reciperelation rl
                                on rl.outpatrecipeid_chr = rp.outpatrecipeid_chr
                                and rl.hjalririaid_chr = rp.hjalririaid_chr
                                where rl.chargeno_chr = ?
                                and rl.hjalririaid_chr = ?";

            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] ParaIn = null;
                this.objHRPSvc.CreateDatabaseParameter(2, out ParaIn);
                ParaIn[0].Value = strChargeNO;
                ParaIn[1].Value = strHosID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strOpList, ref dtbResult, ParaIn);
                if (lngRes < 0)
                {
                    return lngRes;
                }

                return lngRes;
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                new clsLogText().LogError(objEx);
                return lngRes;
            }
            finally
            {
                //Dispose
                objHRPTable.Dispose();
                objHRPTable = null;
            }
        }

        /// <summary>
        /// Fetches one registration with its operator number, card ID, series name, discount and
        /// price, and lastname_vchr and entname_vchr.
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegInfo(string strRegNo, out DataTable dtbResult, string strHosID)
        {
            dtbResult = null;
            long lngRes = 0;
            // Left joins keep the registration row when the operator, card, series or patient is
            // missing, leaving those columns null. A registration with several series gives one
            // row per series, each repeating the registration fields.
            string strOpList = @"select re.regno_chr, em.empno_chr, pac.patientcardid_chr, ser.sername_vchr,ser.discount_dec,ser.price_dec,pat.lastname_vchr,re.entname_vchr
                              from t_pe_register re
                              left join t_bse_employee em
                                on re.regoper_chr = em.empid_chr
                               and re.hjalririaid_chr = em.hjalririaid_chr
                              left join t_bse_patientcard pac
                                on re.patientid_chr = pac.patientid_chr
                               and re.hjalririaid_chr = pac.hjalririaid_chr
                              left join t_pe_patientser rser
                                on re.regno_chr = rser.regno_chr
                               and re.hjalririaid_chr = rser.hjalririaid_chr
                              left join t_pe_itemseries ser
                                on rser.sercode_chr = ser.sercode_chr
                               and rser.hjalririaid_chr = ser.hjalririaid_chr
                              left join t_bse_patient pat
                                on re.patientid_chr = pat.patientid_chr
                               and re.hjalririaid_chr = pat.hjalririaid_chr
                             where re.regno_chr = ?
                               and re.hjalririaid_chr = ?";

            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] ParaIn = null;
                this.objHRPSvc.CreateDatabaseParameter(2, out ParaIn);
                // Order is registration number, then hjalriria, matching the ? marks in the text.
                ParaIn[0].Value = strRegNo;
                ParaIn[1].Value = strHosID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strOpList, ref dtbResult, ParaIn);
                if (lngRes < 0)
                {
                    return lngRes;
                }

                return lngRes;
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                new clsLogText().LogError(objEx);
                return lngRes;
            }
            finally
            {
                //Dispose
                objHRPTable.Dispose();
                objHRPTable = null;
            }
        }
          /// <summary>
          /// Totals the amounts of a set of recipes by charge type.
          /// </summary>
          [AutoComplete]
        public long m_lngGetPeChargeTypeInfo(List<string> p_lstOutpaTrecipeId,out DataTable dtbResult, string strHosID)
        {
            dtbResult = null;
            long lngRes = 0;
            // A null or empty list returns 0 with dtbResult null, before any table service is
            // created, since an IN list with no values is not valid SQL.
            if (p_lstOutpaTrecipeId == null || p_lstOutpaTrecipeId.Count < 1)
            {
                return lngRes;
            }
            // Sums sbbasemny_dec per type name from t_bse_chargeitemextype rows with flag_int = 3.
            // Detail lines whose item has no such type are grouped together under a null
            // typename_vchr.
            string strOpList = @"select d2.typename_vchr, sum(red.sbbasemny_dec) as typevalue
                                  from t_pe_recipedetail red
                                  left join t_bse_chargeitem item
                                    on item.itemid_chr = red.itemid_chr
                                   and item.hjalririaid_chr = red.hjalririaid_chr
                                  left join (select typename_vchr, typeid_chr, hjalririaid_chr
                                               from t_bse_chargeitemextype
                                              where flag_int = 3) d2
                                    on d2.typeid_chr = item.itemipcalctype_chr
                                   and d2.hjalririaid_chr = item.hjalririaid_chr
                                 where red.hjalririaid_chr = ?
                                   and red.outpatrecipeid_chr in({##})
                                 group by d2.typename_vchr";

            // Builds one ? per ID: 1 ID gives "?", and 3 IDs give "?,?,?". The hjalriria ? comes
            // earlier in the text, which is why it takes slot 0.
            string strOri = "?";
            for (int i = 1; i < p_lstOutpaTrecipeId.Count; i++)
            {
                strOri += ",?";
            }
            strOpList = strOpList.Replace("{##}", strOri);

            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] ParaIn = null;
                // Slot 0 holds the hjalriria and slots 1..n hold the IDs in list order. For 3 IDs
                // that is 4 parameters.
                this.objHRPSvc.CreateDatabaseParameter(1 + p_lstOutpaTrecipeId.Count, out ParaIn);
                ParaIn[0].Value = strHosID;
                for (int i = 0; i < p_lstOutpaTrecipeId.Count; i++)
                {
                    ParaIn[1+i].Value = p_lstOutpaTrecipeId[i];
                }
                // Each ID is bound as its own value; only the placeholders are spliced into the
                // SQL text.
                lngRes = objHRPTable.lngGetDataTableWithParameters(strOpList, ref dtbResult, ParaIn);
                if (lngRes < 0)
                {
                    return lngRes;
                }

                return lngRes;
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                new clsLogText().LogError(objEx);
                return lngRes;
            }
            finally
            {
                //Dispose
                objHRPTable.Dispose();
                objHRPTable = null;
            }
        }
        /// <summary>
        /// Fills two tables for one charge number: invoice totals in dtbResult and payment lines in
        /// dtbSf.
        /// </summary>
        [AutoComplete]
        public long m_lngGetInvoInfo(string strChargeNO, out DataTable dtbResult, out DataTable dtbSf, string p_strHjalririaID)
        {
            dtbResult = null;
            dtbSf = null;
            long lngRes = 0;
            // One charge number can map to several invoices, giving one row each. The totals from
            // t_opr_outpatientrecipeinv are null when no matching row exists.
            string strOpList = @"select t.invoiceno_vchr, c.totalsum_mny,c.sbsum_mny,c.loveheartacctsum_mny
                                  from t_opr_chargedefinv t
                                  left join t_opr_outpatientrecipeinv c
                                    on t.invoiceno_vchr = c.invoiceno_vchr
                                   and t.hjalririaid_chr = c.hjalririaid_chr
                                 where t.chargeno_chr = ?
                                   and t.hjalririaid_chr = ?";

            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] ParaIn = null;
                this.objHRPSvc.CreateDatabaseParameter(2, out ParaIn);
                ParaIn[0].Value = strChargeNO;
                ParaIn[1].Value = p_strHjalririaID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strOpList, ref dtbResult, ParaIn);
                // substr from just after the first '.' strips a prefix, so 'x.Name' becomes
                // 'Name'. With no '.', instr returns 0, substr starts at 1, and the whole string
                // is returned. The pstatus_int filter sits in the join, so a payment whose type is
                // not in that state still appears, with a null payName.
                strOpList = @"select substr(y.paytype_vchr, instr(y.paytype_vchr, '.') + 1) as payName,t.paysum_mny
                              from t_opr_payment t
                              left join t_bse_paytype y
                                on t.paytype_int = y.paytypeid_vchr
                               and t.hjalririaid_chr = y.hjalririaid_vchr
                               and y.pstatus_int = 0
                             where t.chargeno_vchr = ?
                               and t.hjalririaid_chr = ?";

                this.objHRPSvc.CreateDatabaseParameter(2, out ParaIn);
                ParaIn[0].Value = strChargeNO;
                ParaIn[1].Value = p_strHjalririaID;
                // lngRes is overwritten here, so the returned code reflects only the payment
                // query.
                lngRes = objHRPTable.lngGetDataTableWithParameters(strOpList, ref dtbSf, ParaIn);
                if (lngRes < 0)
                {
                    return lngRes;
                }
                return lngRes;
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                new clsLogText().LogError(objEx);
                return lngRes;
            }
            finally
            {
                //Dispose
                objHRPTable.Dispose();
                objHRPTable = null;
            }
        }
        /// <summary>
        /// Lists the recipes under a charge number, with any arrearage registration number and
        /// self-payment amount.
        /// </summary>
        [AutoComplete]
        public long m_lngGetTJids(string strChargeNO, out DataTable dtbResult, string p_strHjalririaID)
        {
            dtbResult = null;
            long lngRes = 0;
            // The left join keeps each recipe under the charge number even without an arrearage
            // row; regno_chr and selfpaymentmny_int are then null. arr is matched on
            // grouprecipeid_chr, not outpatrecipeid_chr.
            string strOpList = @"select reci.outpatrecipeid_chr,
                                   arr.regno_chr,
                                   reci.chargeno_chr,
                                   arr.selfpaymentmny_int
                              from t_opr_reciperelation reci
                              left join t_pe_recipearrearage arr
                                on arr.grouprecipeid_chr = reci.outpatrecipeid_chr
                               and arr.hjalririaid_chr = reci.hjalririaid_chr
                             where reci.hjalririaid_chr = ?
                               and reci.chargeno_chr = ?";

            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] ParaIn = null;
                this.objHRPSvc.CreateDatabaseParameter(2, out ParaIn);
                // Hjalriria first, then charge number, as in m_lngGetTypeByChargeNo and unlike
                // m_lngGetRegnoOutpatrecipe.
                ParaIn[0].Value = p_strHjalririaID;
                ParaIn[1].Value = strChargeNO;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strOpList, ref dtbResult, ParaIn);
                if (lngRes < 0)
                {
                    return lngRes;
                }

                return lngRes;
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                new clsLogText().LogError(objEx);
                return lngRes;
            }
            finally
            {
                //Dispose
                objHRPTable.Dispose();
                objHRPTable = null;
            }
        }
        [AutoComplete]
        public string m_strGetSysTime()
        {
            DataTable objDataTable = null;
            string strTime = string.Empty;
            // Reads the database server's clock, not the local machine's, as a 24-hour 'yyyy-MM-dd
            // HH24:mi:ss' string; in Oracle format codes MM is the month and mi the minutes.
            // Returns an empty string when no row comes back or the query throws.
            string strSql = "select to_char(sysdate,'yyyy-MM-dd HH24:mi:ss') as tm from dual";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                long lngRes = objHRPTable.lngGetDataTableWithoutParameters(strSql, ref objDataTable);
                if (objDataTable != null && objDataTable.Rows.Count > 0)
                {
                    strTime = objDataTable.Rows[0]["tm"].ToString();
                }
                return strTime;
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                new clsLogText().LogError(objEx);
                return strTime;
            }
            finally
            {
                //Dispose
                objHRPTable.Dispose();
                objHRPTable = null;
            }
        }
    }
}
