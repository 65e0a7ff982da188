/*
 * Forwards queries and updates about a virtual patient's test reports, ultrasound reports, recipes
 * and charges to middleware service proxies, which clsServiceProxyFactory creates anew on each
 * call. m_lngGetPatientTestList chains three lookups: binding cards for m_strAccountId and the
 * virtual patient id, patient info per binding, then report nodes per patient, all merged into one
 * table. The two recipe-pricing methods call m_mthInitPay first, verify the recipe, gather its
 * rows and turn each row into a fixed eight-column priced line. m_mthGetAllPayedRecipe collects
 * detail and recipe rows through m_mthFindRecipeDetailOrder and m_mthFindRecipeByID before filling
 * a grid and appending default items. Most query wrappers log and rethrow, while the detail
 * lookups, the update calls and the pricing methods log and carry on.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Pub.Utility;

namespace WcfBiz
{
    public partial class clsCtl_VirtualPatient
    {
        /// <summary>
        /// Returns the code from the last m_lngGetBindPatientInfo or m_mthLoadNodes2 call made, or
        /// 0 when the account has no binding rows for this virtual patient.
        /// </summary>
        public long m_lngGetPatientTestList(string p_strVpId, out System.Data.DataTable p_dtResult)
        {
            long lngRes = 0;
            jalmeDor.Base.PatientReport.Gui.Inf_clsShowReportsSvc objService2 = null;
            jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query objService = null;
            // Created up front, so a caller whose account has no bindings, or whose bindings have
            // no reports, gets an empty table rather than null.
            p_dtResult = new System.Data.DataTable();
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>();
                System.Data.DataTable tempDataTable = new System.Data.DataTable();
                // Each returned row supplies the patientid_vchr and hjalririaid_chr values used in
                // the loop below. The lookup is scoped by the instance field m_strAccountId, so
                // that field must be set before this method is called.
                objService.m_lngGetBindCardListByPhoneWithVirtualPId(this.m_strAccountId, p_strVpId, out tempDataTable);
                if (tempDataTable.Rows.Count > 0)
                {
                    // An exception from the report service is logged here and rethrown. The outer
                    // catch then catches it and logs it a second time under the query-service
                    // message before rethrowing again.
                    try
                    {
                        objService2 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Base.PatientReport.Gui.Inf_clsShowReportsSvc>();
                        System.Data.DataTable dt = new System.Data.DataTable();
                        foreach (System.Data.DataRow dr in tempDataTable.Rows)
                        {
                            System.Data.DataTable dtInfo = new System.Data.DataTable();
                            // Each binding is looked up by its own hjalriria, so one account can
                            // span several hjalririas.
                            lngRes = objService.m_lngGetBindPatientInfo(this.m_strAccountId, dr["patientid_vchr"].ToString(), dr["hjalririaid_chr"].ToString(), out dtInfo);
                            // Bindings whose info lookup returns no rows are skipped. Only the
                            // first info row's patientid_chr is used, even if more rows come back.
                            if (dtInfo != null && dtInfo.Rows.Count > 0)
                            {
                                // dt is replaced by this out value on each pass. lngRes is
                                // overwritten too, so the method's result reflects only the last
                                // binding handled.
                                lngRes = objService2.m_mthLoadNodes2(dtInfo.Rows[0]["patientid_chr"].ToString(), dr["hjalririaid_chr"].ToString(), out dt, 6);
                                if (dt != null)
                                {
                                    // Each batch gets a hjalririaid column defaulted to this
                                    // binding's hjalriria before the merge. This keeps rows from
                                    // different hjalririas apart in p_dtResult.
                                    System.Data.DataColumn dataColumn1 = new System.Data.DataColumn("hjalririaid");
                                    dataColumn1.DataType = typeof(string);
                                    dataColumn1.DefaultValue = dr["hjalririaid_chr"].ToString();
                                    dt.Columns.Add(dataColumn1);
                                    // p_dtResult has no primary key, so Merge appends the batch's
                                    // rows and adds any columns it does not yet have, including
                                    // hjalririaid.
                                    p_dtResult.Merge(dt);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                        objLogText.LogError("连接中间件Inf_clsShowReportsSvc操作异常，" + ex.Message);
                        throw ex;
                    }
                }
            }

            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;
        }

        /// <summary>
        /// Queries ultrasound report titles for a card at one hjalriria, limited to rows whose
        /// status_int equals "1". The service's return code is passed back unchanged. Failures are
        /// logged and rethrown.
        /// </summary>
        public long m_lngGetReportTitleList(string p_strCardID, string p_strHjalririaID, out System.Collections.Generic.List<jalmeDor.Ris.ValueObject.clsUltraSoundReport> p_lstReport)
        {
            long lngRes = 0;
            jalmeDor.Ris.Opr.US.Gui.Inf_clsBultrasoundWorkStationQuerySvc objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ris.Opr.US.Gui.Inf_clsBultrasoundWorkStationQuerySvc>();

                // The placeholders are bound by position from with_2, so the card id must be added
                // first and the status value second.
                string with_1 = "patientcardid_chr=? and status_int=?";
                System.Collections.Generic.List<object> with_2 = new System.Collections.Generic.List<object>();
                with_2.Add(p_strCardID);
                with_2.Add("1");
                lngRes = objService.m_lngGetReportTitleList(with_1, with_2, p_strHjalririaID, out p_lstReport);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;
        }
        /// <summary>
        /// Same filter shape as m_lngGetReportTitleList, but it matches status "2" and calls the
        /// service's full report list instead of the title list.
        /// </summary>
        public long m_lngGetReportList(string p_strCardID, string p_strHjalririaID, out System.Collections.Generic.List<jalmeDor.Ris.ValueObject.clsUltraSoundReport> p_lstReport)
        {
            long lngRes = 0;
            jalmeDor.Ris.Opr.US.Gui.Inf_clsBultrasoundWorkStationQuerySvc objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ris.Opr.US.Gui.Inf_clsBultrasoundWorkStationQuerySvc>();

                string with_1 = "patientcardid_chr=? and status_int=?";
                System.Collections.Generic.List<object> with_2 = new System.Collections.Generic.List<object>();
                with_2.Add(p_strCardID);
                with_2.Add("2");
                lngRes = objService.m_lngGetReportList(with_1, with_2, p_strHjalririaID, out p_lstReport);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;


        }

        /// <summary>
        /// Shares the card filter with m_lngGetReportList but widens the status test. With "2"
        /// bound, a row with status 2 matches the first branch and a row with status 1 matches the
        /// second. Only status -1 fails both, because -1 is neither 2 nor anything other than -1.
        /// </summary>
        public long m_lngGetReportList4AI(string p_strCardID, string p_strHjalririaID, out System.Collections.Generic.List<jalmeDor.Ris.ValueObject.clsUltraSoundReport> p_lstReport)
        {
            long lngRes = 0;
            jalmeDor.Ris.Opr.US.Gui.Inf_clsBultrasoundWorkStationQuerySvc objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ris.Opr.US.Gui.Inf_clsBultrasoundWorkStationQuerySvc>();

                string with_1 = "patientcardid_chr=? and (status_int=? or status_int!=-1)";
                System.Collections.Generic.List<object> with_2 = new System.Collections.Generic.List<object>();
                with_2.Add(p_strCardID);
                with_2.Add("2");
                lngRes = objService.m_lngGetReportList(with_1, with_2, p_strHjalririaID, out p_lstReport);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;


        }

        /// <summary>
        /// Passes dtRecords by ref, so whatever table the service fills or substitutes becomes the
        /// caller's table. There is no result code. Failures are logged and rethrown.
        /// </summary>
        public void m_mthGetApplyDetail(ref System.Data.DataTable dtRecords, string p_strApplyID, string p_strHjalririaID)
        {
            jalmeDor.Ris.Opr.US.Gui.Inf_clsBultrasoundWorkStationQuerySvc objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ris.Opr.US.Gui.Inf_clsBultrasoundWorkStationQuerySvc>();
                objService.m_mthGetApplyDetail(ref dtRecords, p_strApplyID, p_strHjalririaID);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Fetches one ultrasound report by its id at the given hjalriria. The report comes back
        /// through p_objReport, and the service's code is returned.
        /// </summary>
        public long m_lngGetReport(string p_strReportID, string p_strHjalririaID, out jalmeDor.Ris.ValueObject.clsUltraSoundReport p_objReport)
        {
            long lngRes = 0;
            jalmeDor.Ris.Opr.US.Gui.Inf_clsBultrasoundWorkStationQuerySvc objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ris.Opr.US.Gui.Inf_clsBultrasoundWorkStationQuerySvc>();
                lngRes = objService.m_lngGetReport(p_strReportID, p_strHjalririaID, out p_objReport);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;

        }

        /// <summary>
        /// 查询检查申请单信息
        /// </summary>
        /// <param name="p_strRecipeID">查询内容对于非处方单表示处方号，</param>
        /// <param name="p_strHjalririaId">医院编码</param>
        #region "查询申请单信息" 

        public long m_lngRecipeQuery_SVC(string p_strRecipeID, string p_strHjalririaId, out jalmeDor.Opd.ValueObject.clsRecipeQuery_VO[] p_objRecipeVOArr, out System.Data.DataTable dtbRecipe)
       
        {
            long lngRes = 0;
            string NO = p_strRecipeID;
            try
            {
                // The hjalriria is passed first and the recipe number third, after the literal 5.
                // The false flag and both out values go straight through to the caller.
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Opd.Charge.Rpt.Gui.Inf_clsRecipeQuerySVC>().m_lngRecipeQuery_SVC(p_strHjalririaId, 5, NO, false, out p_objRecipeVOArr,out dtbRecipe);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;
        }
        #endregion


        #region "处方划价"  

        /// <summary>
        /// Builds a priced line list for one unpaid recipe: id, hjalriria, name, unit, unit price,
        /// quantity, line sum and the col24 value. Every row carries the same recipe number and
        /// hjalriria that were passed in.
        /// </summary>
        public System.Data.DataTable m_mthFillDataByRecipeID(string p_strRecipeNO, string p_strHospiatlID)
        {
            // The schema is built before anything can fail. An exception, a failed verification or
            // a recipe with no rows therefore still yields an empty table with these eight
            // columns.
            System.Data.DataTable dtRecord = new System.Data.DataTable();
            dtRecord.Columns.Add("id");
            dtRecord.Columns.Add("hjalririaid");
            dtRecord.Columns.Add("name");
            dtRecord.Columns.Add("unit");
            dtRecord.Columns.Add("price", typeof(decimal));
            dtRecord.Columns.Add("num", typeof(int));
            dtRecord.Columns.Add("sum", typeof(decimal));
            dtRecord.Columns.Add("discount", typeof(decimal));
            bool blnOpen = false;
            bool blnRes = false;

            System.Data.DataTable dtbRecipe = null;
            jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
            try
            {
                // Runs before the recipe status check, with the same hjalriria.
                m_mthInitPay(p_strHospiatlID);
                // The services take a list of recipe numbers, so the single number is wrapped in a
                // one-item list.
                System.Collections.ArrayList arrCFID = new System.Collections.ArrayList();
                arrCFID.Add(p_strRecipeNO);

                blnRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Opd.Charge.Gui.Inf_clsSvc_OPCharge_Query>().m_blnVerifyRecipeStatus(arrCFID, p_strHospiatlID, out dtbRecipe, out blnOpen);
                // ToTable with distinct set to true compares every column, so fully duplicated
                // rows from the status check collapse into one row before they are passed on.
                if (dtbRecipe != null && dtbRecipe.Rows.Count > 0)
                    dtbRecipe = dtbRecipe.DefaultView.ToTable("Dist", true);
                if (blnRes)
                {
                    clsPublic objPublic = new clsPublic();
                    if (dtbRecipe != null && dtbRecipe.Rows.Count > 0)
                    {
                        System.Data.DataTable dtRecipe = null;
                        // zycf starts at 1 and is passed by ref to m_mthGetAllRecipe. This method
                        // does not read it afterwards.
                        decimal zycf = 1;
                        m_mthGetAllRecipe(p_strHospiatlID, arrCFID, dtbRecipe, ref zycf, ref dtRecipe);
                        if (dtRecipe != null && dtRecipe.Rows.Count > 0)
                        {
                            foreach (System.Data.DataRow dr in dtRecipe.Rows)
                            {
                                decimal radio = 0;
                                decimal ylf_jcjdl = 0;
                                decimal lastzf = 0;
                                decimal recipesum = 0;
                                decimal discount = 0;

                                System.Data.DataRow drNew = dtRecord.NewRow();
                                drNew["id"] = p_strRecipeNO;
                                drNew["hjalririaid"] = p_strHospiatlID;
                                drNew["name"] = dr["col3"].ToString();
                                drNew["unit"] = dr["col6"].ToString();
                                // A null, blank or unparsable col2 leaves radio at 0. For example,
                                // "3" gives 3 and "abc" gives 0. col7, col8 and col24 follow the
                                // same pattern below.
                                if (dr["col2"] != DBNull.Value && !string.IsNullOrWhiteSpace(dr["col2"].ToString()) && !decimal.TryParse(dr["col2"].ToString(), out radio))
                                    radio = 0;
                                drNew["num"] = radio;
                                if (dr["col7"] != DBNull.Value && !string.IsNullOrWhiteSpace(dr["col7"].ToString()) && !decimal.TryParse(dr["col7"].ToString(), out ylf_jcjdl))
                                    ylf_jcjdl = 0;
                                if (dr["col8"] != DBNull.Value && !string.IsNullOrWhiteSpace(dr["col8"].ToString()) && !decimal.TryParse(dr["col8"].ToString(), out recipesum))
                                    recipesum = 0;
                                if (dr["col24"] != DBNull.Value && !string.IsNullOrWhiteSpace(dr["col24"].ToString()) && !decimal.TryParse(dr["col24"].ToString(), out discount))
                                    discount = 0;

                                // col14 changes lastzf only when it holds a "%" sign plus
                                // something else. If the text left after removing "%" parses,
                                // lastzf is that number, so "120%" gives 120. If it does not
                                // parse, lastzf becomes col8 divided by col24, rounded to two
                                // places, or 0 when col24 is 0. Without a "%" sign, lastzf stays 0 and the line is
                                // priced per unit.
                                if (dr["col14"] != DBNull.Value && !string.IsNullOrWhiteSpace(dr["col14"].ToString().Replace("%", "")) && dr["col14"].ToString().Contains("%") && !decimal.TryParse(dr["col14"].ToString().Replace("%", ""), out lastzf))
                                {
                                    lastzf = discount != 0 ? Math.Round((recipesum / discount), 2) : 0;
                                }

                                // A rate of exactly 100 or less, including the default 0, goes to
                                // the per-unit branch. For example, lastzf 120 with col7 50 gives
                                // price 60.00, and the line sum is the col24 value as it stands.
                                if ((lastzf) > 100)//项目计价方式是百分比
                                {
                                    drNew["price"] = Math.Round(((lastzf) / 100) * ylf_jcjdl, 2);
                                    drNew["sum"] = discount;
                                }
                                else
                                {
                                    // Per-unit case: col7 is the price and the sum is price times
                                    // quantity, rounded to two places. For example, 12.5 × 3 gives
                                    // 37.50.
                                    drNew["price"] = ylf_jcjdl;
                                    drNew["sum"] = Math.Round(ylf_jcjdl * radio, 2);
                                }
                                // Both branches store col24 as the discount column, so in the
                                // percentage case sum and discount hold the same number.
                                drNew["discount"] = discount;
                                dtRecord.Rows.Add(drNew);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown. Rows added before the failure stay in the
                // returned table, so a caller may get a partial list.
                objLogText.LogError(ex.ToString());
            }
            return dtRecord;

        }
        #endregion
        #region "处方划价"  
        /// <summary>
        /// 获取本次看诊 或者挂号时所产生的处方信息(已缴费处方)
        /// </summary>
        public System.Data.DataTable m_mthFillDataByPayedRecipeID(string p_strRecipeNO, string p_strHospiatlID)
        {
            // Same output schema and per-row pricing as m_mthFillDataByRecipeID. This method
            // differs in how it gets the rows: paid recipe info is checked on the WebInvoking
            // query service, there is no distinct step, and m_mthGetAllPayedRecipe gathers the
            // rows.
            System.Data.DataTable dtRecord = new System.Data.DataTable();
            dtRecord.Columns.Add("id");
            dtRecord.Columns.Add("hjalririaid");
            dtRecord.Columns.Add("name");
            dtRecord.Columns.Add("unit");
            dtRecord.Columns.Add("price", typeof(decimal));
            dtRecord.Columns.Add("num", typeof(int));
            dtRecord.Columns.Add("sum", typeof(decimal));
            dtRecord.Columns.Add("discount", typeof(decimal));
            

            System.Data.DataTable dtbRecipe = null;
            jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
            try
            {
                m_mthInitPay(p_strHospiatlID);
                System.Collections.ArrayList arrCFID = new System.Collections.ArrayList();
                arrCFID.Add(p_strRecipeNO);

                // The rows are built only when the service reports success. A false result returns
                // the empty eight-column table.
                if (jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_blnGetPayedRecipeInfo(arrCFID, p_strHospiatlID, out dtbRecipe))
                {
                    clsPublic objPublic = new clsPublic();
                    if (dtbRecipe != null && dtbRecipe.Rows.Count > 0)
                    {
                        System.Data.DataTable dtRecipe = null;
                        decimal zycf = 1;
                        // dtbRecipe goes in as the item table. m_mthGetAllPayedRecipe acts only
                        // when its row count equals the one recipe number in arrCFID.
                        m_mthGetAllPayedRecipe(p_strHospiatlID, arrCFID, dtbRecipe, ref zycf, ref dtRecipe);
                        if (dtRecipe != null && dtRecipe.Rows.Count > 0)
                        {
                            foreach (System.Data.DataRow dr in dtRecipe.Rows)
                            {
                                decimal radio = 0;
                                decimal ylf_jcjdl = 0;
                                decimal lastzf = 0;
                                decimal recipesum = 0;
                                decimal discount = 0;

                                System.Data.DataRow drNew = dtRecord.NewRow();
                                drNew["id"] = p_strRecipeNO;
                                drNew["hjalririaid"] = p_strHospiatlID;
                                drNew["name"] = dr["col3"].ToString();
                                drNew["unit"] = dr["col6"].ToString();
                                if (dr["col2"] != DBNull.Value && !string.IsNullOrWhiteSpace(dr["col2"].ToString()) && !decimal.TryParse(dr["col2"].ToString(), out radio))
                                    radio = 0;
                                drNew["num"] = radio;
                                if (dr["col7"] != DBNull.Value && !string.IsNullOrWhiteSpace(dr["col7"].ToString()) && !decimal.TryParse(dr["col7"].ToString(), out ylf_jcjdl))
                                    ylf_jcjdl = 0;
                                if (dr["col8"] != DBNull.Value && !string.IsNullOrWhiteSpace(dr["col8"].ToString()) && !decimal.TryParse(dr["col8"].ToString(), out recipesum))
                                    recipesum = 0;
                                if (dr["col24"] != DBNull.Value && !string.IsNullOrWhiteSpace(dr["col24"].ToString()) && !decimal.TryParse(dr["col24"].ToString(), out discount))
                                    discount = 0;

                                // Same rate rule as the unpaid pricing. A parsed "%" value wins;
                                // otherwise col8 divided by col24 is used, or 0 when col24 is 0;
                                // without "%" the rate stays 0.
                                if (dr["col14"] != DBNull.Value && !string.IsNullOrWhiteSpace(dr["col14"].ToString().Replace("%", "")) && dr["col14"].ToString().Contains("%") && !decimal.TryParse(dr["col14"].ToString().Replace("%", ""), out lastzf))
                                {
                                    lastzf = discount != 0 ? Math.Round((recipesum / discount), 2) : 0;
                                }

                                if ((lastzf) > 100)//项目计价方式是百分比
                                {
                                    // Percentage case: for example, a col14 of "150%" with col7 20
                                    // gives a price of 30.00.
                                    drNew["price"] = Math.Round((lastzf / 100) * ylf_jcjdl, 2);
                                    drNew["sum"] = discount;
                                }
                                else
                                {
                                    drNew["price"] = ylf_jcjdl;
                                    drNew["sum"] = Math.Round(ylf_jcjdl * radio, 2);
                                }
                                drNew["discount"] = discount;
                                dtRecord.Rows.Add(drNew);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                objLogText.LogError(ex.ToString());
            }
            return dtRecord;
        }
        /// <summary>
        /// On failure the error is logged but not rethrown, so the caller gets 0 and a null
        /// p_dtbResult.
        /// </summary>
        public long m_mthFindRecipeDetailOrder(string p_strRecipeNO, bool blnDoctorCreate, string p_strHospiatlID, out System.Data.DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            jalmeDor.Opd.Charge.Gui.Inf_clsSvc_OPCharge_Query objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Opd.Charge.Gui.Inf_clsSvc_OPCharge_Query>();
                // blnDoctorCreate is forwarded as given. m_mthGetAllPayedRecipe derives it from
                // the recipe's createtype_int.
                lngRes = objService.m_mthFindRecipeDetailOrder(p_strRecipeNO, blnDoctorCreate, p_strHospiatlID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// On failure the error is logged without a rethrow, and the caller gets 0 and a null
        /// p_dtbResult.
        /// </summary>
        public long m_mthFindRecipeByID(string p_strRecipeNO, bool blnDoctorCreate, string p_strHospiatlID, out System.Data.DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            jalmeDor.Opd.Charge.Gui.Inf_clsSvc_OPCharge_Query objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Opd.Charge.Gui.Inf_clsSvc_OPCharge_Query>();
                // The service takes its arguments in a different order: hjalriria before the out
                // table, then null, then the doctor-created flag.
                lngRes = objService.m_mthFindRecipeByID(p_strRecipeNO, p_strHospiatlID, out p_dtbResult, null, blnDoctorCreate);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns -1 when either input is null. When the lists are empty or their counts differ,
        /// it returns 0 and leaves dtDataGrid untouched. For example, one recipe number with one
        /// item row proceeds, while one number with two rows does nothing.
        /// </summary>
        private long m_mthGetAllPayedRecipe(string strHjalririaId, System.Collections.ArrayList arrCFID, System.Data.DataTable dtItem,ref decimal zycf,  ref System.Data.DataTable dtDataGrid)
        {
            jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
            long lngRes = 0;
            if (arrCFID == null) return -1;
            if (dtItem == null) return -1;
            if (arrCFID.Count > 0 && dtItem.Rows.Count > 0 && arrCFID.Count == dtItem.Rows.Count)
            {
                string strPayType = dtItem.Rows[0]["paytypeid_chr"].ToString();
                System.Data.DataTable dtCF = null;
                System.Data.DataTable dtDetail = null;
                System.Data.DataTable dtRecipe = null;

                bool blnDoctorCreate = false;
                System.Data.DataTable dt = null;
                System.Data.DataTable dtRecipeTable = null;
                jalmeDor.Opd.Charge.Gui.Inf_clsSvc_OPCharge_Query objQuery = null;
                jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query objValrilorWebInvoking_Query = null;
                try
                {
                    objQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create< jalmeDor.Opd.Charge.Gui.Inf_clsSvc_OPCharge_Query>();
                    objValrilorWebInvoking_Query = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create< jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>();
                    foreach (string strCFID in arrCFID)
                    {
                        // Recipes with no paid rows are skipped. Their detail and recipe rows are
                        // not collected.
                        lngRes = objValrilorWebInvoking_Query.m_lngFindPayedRecipeByRecNo(strHjalririaId, strCFID, out dt);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // createtype_int "0" marks a doctor-created recipe. The flag is
                            // overwritten per recipe, so the grid fill below uses the value from
                            // the last recipe that returned rows.
                            blnDoctorCreate = dt.Rows[0]["createtype_int"].ToString() == "0";

                            m_mthFindRecipeDetailOrder(strCFID, blnDoctorCreate, strHjalririaId, out dtCF);
                            m_mthFindRecipeByID(strCFID, blnDoctorCreate, strHjalririaId, out dtRecipe);

                            // The first recipe supplies the schema through Clone. Later recipes
                            // are appended by ItemArray, which copies by column position, so every
                            // batch must share the same column order.
                            if (dtDetail == null)
                            {
                                dtDetail = dtCF.Clone();
                            }
                            foreach (System.Data.DataRow drRecipeDetail in dtCF.Rows)
                            {
                                dtDetail.Rows.Add(drRecipeDetail.ItemArray);
                            }
                            // AcceptChanges marks the copied rows as unchanged.
                            dtDetail.AcceptChanges();

                            // Built the same way as dtDetail: the schema comes from the first
                            // recipe and rows from every recipe are appended.
                            if (dtRecipeTable == null)
                            {
                                dtRecipeTable = dtRecipe.Clone();
                            }
                            foreach (System.Data.DataRow drRecipe in dtRecipe.Rows)
                            {
                                dtRecipeTable.Rows.Add(drRecipe.ItemArray);
                            }
                            dtRecipeTable.AcceptChanges();
                        }
                    }
                    dtDataGrid = new System.Data.DataTable();
                    // The flag and its negation are both passed, and zycf is passed by ref.
                    // dtDataGrid is replaced by the out value, so the empty table created just
                    // above is not what the caller receives.
                    m_mthFillDataGrid_Pay(strHjalririaId, blnDoctorCreate, !blnDoctorCreate, dtItem, dtDetail, dtRecipeTable,ref zycf, out dtDataGrid);

                    if (dtDataGrid != null && dtDataGrid.Rows.Count > 0)
                    {
                        // All header values for the default-item lookup come from the first item
                        // row only.
                        string strCardPayType = dtItem.Rows[0]["paytypeid_chr"].ToString().Trim();
                        string strCFID = dtItem.Rows[0]["cfid"].ToString().Trim();
                        // A recipeflag_int of "2" stays "2". Any other value, including blank,
                        // becomes "1".
                        string strRecipeType = dtItem.Rows[0]["recipeflag_int"].ToString().Trim() == "2" ? "2" : "1";
                        // strRegID and strVisitID both end up holding the trimmed regid text.
                        string strRegID = dtItem.Rows[0]["regid"].ToString().Trim() == "" ? "" : dtItem.Rows[0]["regid"].ToString().Trim();
                        string strDr = dtItem.Rows[0]["diagdr_chr"].ToString().Trim();
                        string strICLevel = dtItem.Rows[0]["technicalrank_chr"].ToString().Trim();
                        string strVisitID = dtItem.Rows[0]["regid"].ToString().Trim();
                        System.Data.DataTable dtbDefaultItem = null;
                        // The first lookup lists default items for this visit. Each item is then
                        // fetched again by its id through the second overload.
                        lngRes = objQuery.m_mthGetDefaultItem(strHjalririaId, out dtbDefaultItem, strCardPayType, strRecipeType, strICLevel, strCFID, strVisitID, strDr);
                        if (lngRes > 0 && dtbDefaultItem.Rows.Count > 0)
                        {
                            for (int j = 0; j < dtbDefaultItem.Rows.Count; j++)
                            {
                                string strItemID = dtbDefaultItem.Rows[j]["ITEMID_CHR"].ToString().Trim();
                                // The flag is true only when regflag_int is "3".
                                bool blnFlag = dtbDefaultItem.Rows[j]["regflag_int"].ToString().Trim() == "3" ? true : false;
                                System.Data.DataTable dtDefaultItem;
                                lngRes = objQuery.m_mthGetDefaultItem(strItemID, strCardPayType, blnFlag, "", strHjalririaId, out dtDefaultItem);
                                // An item is appended only when the detail lookup returns exactly
                                // one row. Zero or several rows skip that item.
                                if (lngRes > 0 && dtDefaultItem.Rows.Count == 1)
                                {
                                    System.Data.DataRow dr = dtDefaultItem.Rows[0];
                                    this.m_mthAppendDefaultItem(dr, dtItem, ref dtDataGrid);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The message and the stack trace are logged separately before the rethrow.
                    // The calling pricing method then logs the exception again in its own catch.
                    jalmeDor.Pub.Utility.clsLogText objLogText2 = new jalmeDor.Pub.Utility.clsLogText();
                    objLogText2.LogError("连接中间件Inf_clsOPChargeQuerySvc操作异常，" + ex.Message);
                    objLogText2.LogError("连接中间件Inf_clsOPChargeQuerySvc操作异常，" + ex.StackTrace);
                    throw ex;
                }
                objQuery = null;
            }
            return lngRes;
        }


        #endregion 处方划价  
        #region "会诊挂号及修改"
        /// <summary>
        ///设置挂号结账人为当前会诊医生
        /// </summary>
        public long m_lngSetEmpIDFromRole(string p_strRoleName, string p_strHjalririaID)
        {
            // Forwards the role name and hjalriria to the update service and returns its code. If
            // the call throws, lngRes never receives the service's result, so the final return
            // gives 0 after the error is logged.
            long lngRes = 0;
            jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update>();
                lngRes = objService.m_lngSetEmpIDFromRole(p_strRoleName, p_strHjalririaID);
                return lngRes;
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Update.m_lngSetEmpIDFromRole)操作异常，" + ex.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            return lngRes;
        }  
        #endregion

        #region 结算
        #region 计算并结算
        /// <summary>
        /// 计算并结算
        /// </summary>
        public long m_lngReckoning_NEW_WebAPP(string p_strHjalririaID,
            jalmeDor.Opd.ValueObject.clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr,
           System.Collections.ArrayList RecipeOrderArr,
            jalmeDor.Opd.ValueObject.clsRecipeDetail_VO[] RecipeDetail_VOArr, System.Collections.ArrayList MedicineSendArr,
            decimal CMFs, jalmeDor.Opd.ValueObject.clsOPCharge_VO OPCharge_VO,
            System.Collections.ArrayList CalcCatArr,
            jalmeDor.Opd.ValueObject.clsInvoice_VO[] Invoice_VOArr,
            System.Collections.ArrayList[] InvoCatArr,
            System.Collections.ArrayList PaymentArr,
            System.Collections.ArrayList MedDeductArr,
            System.Collections.ArrayList LisInterfaceArr,
            System.Collections.ArrayList PacsInterfaceArr,
            out string ChargeNo,
            System.Collections.ArrayList GFChargeCatArr, System.Collections.ArrayList p_objWMSendArr,
            System.Collections.ArrayList p_objCMSendArr, bool p_blnGreenRecipe, string m_strHjalririaCode, jalmeDor.Lis.ValueObject.clsLisInfAppInfo_VO m_objLisPatVO, ref jalmeDor.Lis.ValueObject.clsLIsInfApplyItem_VO[] m_objLisItemArr, bool m_blnUseCheckInterface, jalmeDor.Pacs.ValueObject.clsApplyRecord[] m_objTestItemArr,
        System.Collections.ArrayList p_arrCouponList, int p_intUsePointSum, System.Data.DataTable p_dtUserCard, 
        System.Data.DataTable p_dtOrderInfo, decimal p_decCangetByuse, bool p_blnIsNewOrder)
        {
            long lngRes = 0;
            // ChargeNo is set first, so the out value is an empty string rather than unassigned if
            // creating the proxy or the call throws.
            ChargeNo = "";
            jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update>();

                // Every argument is forwarded in the same order. The LIS item array goes by ref,
                // so any array the service replaces or changes comes back to the caller.
                lngRes = objService.m_lngReckoning_NEW_WebAPP(p_strHjalririaID, OutPatientRecipe_VOArr, RecipeOrderArr, RecipeDetail_VOArr,
                    MedicineSendArr, CMFs, OPCharge_VO,
                    CalcCatArr, Invoice_VOArr, InvoCatArr, PaymentArr, MedDeductArr,
                    LisInterfaceArr, PacsInterfaceArr, out ChargeNo, GFChargeCatArr, p_objWMSendArr,
                   p_objCMSendArr, p_blnGreenRecipe, m_strHjalririaCode, m_objLisPatVO, ref m_objLisItemArr, m_blnUseCheckInterface, m_objTestItemArr, p_arrCouponList, p_intUsePointSum,  p_dtUserCard,
                    p_dtOrderInfo, p_decCangetByuse, p_blnIsNewOrder);


                // The success path returns here. The return after finally is reached only after a
                // logged exception, and then it gives 0.
                return lngRes;
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Update.m_lngReckoning_NEW_WebAPP)操作异常，" + ex.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            return lngRes;
        }
        #endregion
        #endregion
        #region "修改虚拟病人姓名"
        /// <summary>
        ///修改虚拟病人姓名
        /// </summary>
        public long m_lngUpdateVirtualPatientName(string name,string id)
        {
            // Forwards the new name and the id, in that order, to the update service and returns
            // its code. A failure is logged and returns 0.
            long lngRes = 0;
            jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update>();
                lngRes = objService.m_lngUpdateVirtualPatientName(name, id);
                return lngRes;
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Update.m_lngUpdateVirtualPatientName)操作异常，" + ex.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            return lngRes;
        }
        #endregion
    }
}
