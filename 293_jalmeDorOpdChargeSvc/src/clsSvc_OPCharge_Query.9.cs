/*
 * Read-only queries for the outpatient charge middle tier, each run as a COM+ method marked
 * [AutoComplete]. Every public method creates its own clsHRPTableService, binds positional ?
 * parameters in the order they appear in its SQL, reads one or more DataTables and reduces them
 * into out or ref results. Methods share no instance state, and each releases its service in
 * finally. Exceptions are logged through clsLogText and not rethrown, so the returned long is the
 * query status held when the method stopped, and out values may be partly filled.
 * m_lngGetIPInvoCat relies on the private m_lstSplitItemIDList to turn a quoted ID list into
 * bindable values.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Pub.Utility;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
namespace jalmeDor.Opd.Charge.Svc
{
    /// <summary>
    /// 门诊收费－查询Service.
    /// </summary>
    public partial class clsSvc_OPCharge_Query: clsMiddleTierBase
    {

        /// <summary>
        /// 读取处方
        /// </summary>
        /// <param name="p_strRecipeNo">处方号</param>
        /// <param name="p_dtEntry">处方条目表</param>
        /// <param name="p_dtOrder">处方医嘱表</param>
        /// <returns>数据页</returns>
        [AutoComplete]
        public long m_lngFindRecipeByRecNo(string p_strHjalririaId, string p_strRecipeNo, out DataTable p_dtEntry, out DataTable p_dtOrder,out bool p_blnDoctorCreate)
        {
            // lngRes stays 0 unless the header query runs. On a failure or an empty result, both
            // out tables stay null and p_blnDoctorCreate stays false, so callers must check for
            // null.
            long lngRes = 0;
            p_blnDoctorCreate = false;
            p_dtEntry = null;
            p_dtOrder = null;
            DataTable dtbRecipeID = new DataTable();
            // Only recipes with pstauts_int 1 or 4 are returned. The pay-type institution filter
            // sits in the ON clause of the left join, so a recipe with no matching pay-type row is
            // still returned, with null pay-type columns. p_strRecipeNo is compared with
            // outpatrecipeid_chr, not outpatrecipeno_vchr.
            string strSQL = @"select a.outpatrecipeid_chr, a.patientid_chr, a.createdate_dat, a.greenflag_int, 
                                     a.registerid_chr, a.diagdr_chr, a.diagdept_chr, a.recordemp_chr,
                                     a.recorddate_dat, a.pstauts_int, a.recipeflag_int, a.archtakeflag_int, 
                                     a.outpatrecipeno_vchr, a.paytypeid_chr, a.casehisid_chr, a.opfurtherdiag_int, 
                                     a.groupid_chr, a.type_int, a.confirm_int, a.confirmdesc_vchr,
                                     a.createtype_int, a.deptmed_int, b.coalitionrecipeflag_int,b.paytypename_vchr, a.wmisused_int
                                from t_opr_outpatientrecipe a left join t_bse_patientpaytype b on a.paytypeid_chr = b.paytypeid_chr
                                and b.hjalririaid_chr = ?
                               where a.hjalririaid_chr = ?
                                 and (a.pstauts_int = 1 or a.pstauts_int = 4)
                                 and a.outpatrecipeid_chr = ?";
            clsHRPTableService objHRPSevice = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                // Three values in ? order: institution for the join, institution for the recipe
                // filter, then the recipe ID.
                objHRPSevice.CreateDatabaseParameter(3, ref objParam);
                objParam[0].Value = p_strHjalririaId;
                objParam[1].Value = p_strHjalririaId;
                objParam[2].Value = p_strRecipeNo;
                lngRes = objHRPSevice.lngGetDataTableWithParameters(strSQL, ref dtbRecipeID, objParam);
                // The service is released once the header is read. The helper calls in the loop
                // are not passed this object, and finally disposes it again.
                objHRPSevice.Dispose();

                if (lngRes > 0 && dtbRecipeID.Rows.Count > 0)
                {
                    // The status is read from the first row and used on every pass of the loop. A
                    // value of 4 selects the doctor-create path; any other value, including 1,
                    // leaves it false.
                    string strRecipeStatus = dtbRecipeID.Rows[0]["pstauts_int"].ToString();
                    bool blnDoctorCreate = false;
                    for (int i = 0; i < dtbRecipeID.Rows.Count; i++)
                    {
                        // The out flag reports only the raw status check. The local copy passed to
                        // the helpers can still be cleared by the green-flag check below.
                        p_blnDoctorCreate = strRecipeStatus == "4";
                        blnDoctorCreate = p_blnDoctorCreate;
                        bool blnHasGreenFlag;
                        // For a status 4 recipe, m_lngCheckGreenRecipe sets blnHasGreenFlag. When
                        // it comes back true, the helpers receive false while p_blnDoctorCreate
                        // still reports true. Example: status 4 with the green flag set gives out
                        // true and helper flag false. Status 4 without the flag gives true to
                        // both.
                        if (blnDoctorCreate)
                        {
                            // Reset before every call, because the ref argument would otherwise
                            // carry over the previous row's answer.
                            blnHasGreenFlag = false;
                            m_lngCheckGreenRecipe(p_strHjalririaId, dtbRecipeID.Rows[i]["OUTPATRECIPEID_CHR"].ToString().Trim(), ref blnHasGreenFlag);
                            if (blnHasGreenFlag)
                            {
                                blnDoctorCreate = false;
                            }
                        }
                        DataTable dataTable = new DataTable();                        
                        // Fills a new table with this recipe's order rows. Its rows are then
                        // appended to the merged p_dtOrder.
                        m_mthFindRecipeDetailOrder(dtbRecipeID.Rows[i]["OUTPATRECIPEID_CHR"].ToString().Trim(), blnDoctorCreate,p_strHjalririaId, out dataTable);
                        if (p_dtOrder == null)
                        {
                            // Clone copies only the columns of the first recipe's table, so the
                            // merged table starts empty. Rows are added by ItemArray position, so
                            // every later table must list the same columns in the same order.
                            p_dtOrder = dataTable.Clone();
                        }
                        for (int j = 0; j < dataTable.Rows.Count; j++)
                        {
                            p_dtOrder.Rows.Add(dataTable.Rows[j].ItemArray);
                        }
                        // AcceptChanges marks the copied rows as Unchanged, so the caller does not
                        // see them as pending inserts.
                        p_dtOrder.AcceptChanges();
                        // Entry rows are merged in the same way. The dataTable variable is reused
                        // as the out target, so it now holds this recipe's entries rather than its
                        // orders.
                        m_mthFindRecipeByID(dtbRecipeID.Rows[i]["OUTPATRECIPEID_CHR"].ToString().Trim(), p_strHjalririaId, out dataTable, null,blnDoctorCreate);
                        if (p_dtEntry == null)
                        {
                            p_dtEntry = dataTable.Clone();
                        }
                        for (int j = 0; j < dataTable.Rows.Count; j++)
                        {
                            p_dtEntry.Rows.Add(dataTable.Rows[j].ItemArray);
                        }
                        p_dtEntry.AcceptChanges();
                    }
                }
            }
            catch (Exception exp)
            {
                // The error is only logged. lngRes keeps the header query's status, so a positive
                // return can come with tables filled for only some recipes.
                string strErr = exp.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(exp);
            }
            finally
            {
                objHRPSevice.Dispose();
                objHRPSevice = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 依据病人的ID，查询该病人当天收费的处方或划价单数量
        /// </summary>
        /// <param name="Pid">病人ID</param>
        /// <param name="recsum">处方或划价单数</param>
        /// <returns>数据集1</returns>
        [AutoComplete]
        public long m_lngGetAllrecinfoBypid(string p_strHjalririaId, string pid, out int recsum, out DataTable dtRecord)
        {
            // If the query fails or finds no recipe, recsum stays 0 and dtRecord stays null.
            recsum = 0;
            dtRecord = null;
            // Selects the patient's recipes with status 1 or 4 whose creation time falls inside a
            // one-day window, filtered by institution.
            string sql = @"select a.outpatrecipeid_chr, a.patientid_chr, a.createdate_dat,
                                   a.registerid_chr, a.diagdr_chr, a.diagdept_chr, a.recordemp_chr,
                                   a.recorddate_dat, a.pstauts_int, a.recipeflag_int,
                                   a.outpatrecipeno_vchr, a.paytypeid_chr, a.casehisid_chr, a.groupid_chr,
                                   a.type_int, a.confirm_int, a.confirmdesc_vchr, a.createtype_int,
                                   a.deptmed_int
                              from t_opr_outpatientrecipe a
                             where (a.pstauts_int = 1 or a.pstauts_int = 4)
                               and a.hjalririaid_chr = ?
                               and a.createdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                               and a.patientid_chr = ?";
            clsHRPTableService objHRPService = new clsHRPTableService();
            long lngRes = 0;
            try
            {
                // The day boundaries come from the database clock, not the application server's.
                // The fixed time text replaces the clock part, so any time of day maps to 00:00:00
                // through 23:59:59 of that date.
                DateTime dtmCurrentTime = objHRPService.m_mthGetDateCurrentTimeByDataBase();
                IDataParameter[] objParams = null;
                objHRPService.CreateDatabaseParameter(4, ref objParams);
                objParams[0].Value = p_strHjalririaId;
                objParams[1].Value = dtmCurrentTime.ToString("yyyy-MM-dd 00:00:00");
                objParams[2].Value = dtmCurrentTime.ToString("yyyy-MM-dd 23:59:59");
                objParams[3].Value = pid;
                DataTable dtbRecipeID = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(sql, ref dtbRecipeID, objParams);
                if (lngRes > 0 && dtbRecipeID != null && dtbRecipeID.Rows.Count > 0)
                {
                    // recsum counts recipe headers, not the detail rows merged into dtRecord. A
                    // recipe whose lookup returns null is still counted.
                    recsum = dtbRecipeID.Rows.Count;
                    foreach (DataRow drvTmpRow in dtbRecipeID.Rows)
                    {
                        string strRecipeID = drvTmpRow["outpatrecipeid_chr"].ToString().Trim();
                        string strStatus = drvTmpRow["pstauts_int"].ToString();
                        // The doctor-create flag is taken from each row's own status. No
                        // green-flag check is made here, unlike m_lngFindRecipeByRecNo.
                        bool blnDoctorCreate = strStatus == "4";
                        DataTable dataAllTable = null;
                        m_mthFindRecipeByID(strRecipeID, p_strHjalririaId, out dataAllTable, null, blnDoctorCreate);
                        // A recipe whose lookup leaves the table null adds no rows. The merged
                        // schema comes from the first recipe that returns a table.
                        if (dataAllTable != null)
                        {
                            if (dtRecord == null)
                            {
                                // Clone copies columns without rows. Later tables are appended by
                                // ItemArray position, so they must have the same column layout.
                                dtRecord = dataAllTable.Clone();
                            }
                            foreach (DataRow dataAllRow in dataAllTable.Rows)
                            {
                                dtRecord.Rows.Add(dataAllRow.ItemArray);
                            }
                            dtRecord.AcceptChanges();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // The error is logged and swallowed. dtRecord keeps any recipes merged before the
                // failure.
                string strErr = exp.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(exp);
            }
            finally
            {
                objHRPService.Dispose();
                objHRPService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病人ID、开单科室、开单医生查询医师看诊记录表 [最新的挂号记录] + 确定按住门诊病例需要关联的注册信息
        /// </summary>
        /// <param name="p_strHjalririaId">机构ID</param>
        /// <param name="p_strPatientId">病人ID</param>
        /// <param name="p_strDiagDeptId">开单科室</param>
        /// <param name="p_strDiagDocId">开单医生</param>
        /// <param name="p_strOldRegisterId">上次挂号记录</param>
        /// <param name="p_strRegisterId">当前注册记录ID</param>
        /// <param name="p_strRegisterNo">当次注册记录编号</param>
        /// <param name="p_strReistergDate">当次注册记录日期</param>
        /// <param name="p_strRegisterTypeId">当次注册类型编码</param>
        /// <returns>记录总数</returns>
        [AutoComplete]
        public long m_lngGetCollectRegister(string p_strHjalririaId, string p_strPatientId, string p_strDiagDeptId, string p_strDiagDocId,
            string p_strOldRegisterId,
            out string p_strRegisterId, out string p_strRegisterNo, out string p_strReistergDate, out string p_strRegisterTypeId)
        {
            // All four outs start empty and stay empty when no registration matches or a query
            // fails.
            p_strRegisterId      = string.Empty; //写病历时需要的当次注册记录编码
            p_strRegisterNo      = string.Empty; //写病历时需要的当次注册记录号
            p_strReistergDate    = string.Empty; //写病历时需要的当次注册日期
            p_strRegisterTypeId  = string.Empty; //当次注册类型编码

            DataTable dataTable = null;
            long lngResult = 0;
            clsHRPTableService objHRPService = new clsHRPTableService();
            string strSql = string.Empty;

            try
            {
                IDataParameter[] objParams = null;
                //首先确认是否有该记录
                
                strSql = @"select t.registerid_chr,
                               t.registerno_chr,
                               t.registerdate_dat,
                               t.registertypeid_chr
                          from t_opr_patientregister t
                         where t.registerid_chr = ?
                           and t.diagdoctor_chr = ?
                           and t.hjalririaid_chr = ?";
                // First query: reuse the previous registration, but only when it was made out to
                // the same ordering doctor within this institution.
                objHRPService.CreateDatabaseParameter(3, ref objParams);

                objParams[0].Value = p_strOldRegisterId;
                objParams[1].Value = p_strDiagDocId;
                objParams[2].Value = p_strHjalririaId;

                dataTable = null;
                lngResult = objHRPService.lngGetDataTableWithParameters(strSql, ref dataTable, objParams);
                // When the previous registration qualifies, its first row is returned at once and
                // the window search below is skipped. registerdate_dat is converted with ToString,
                // so its text follows the current culture's date format.
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    //如果是挂过号则直接使用过去的挂号记录
                    DataRow dataRow = dataTable.Rows[0];

                    p_strRegisterId = dataRow["registerid_chr"].ToString().Trim();
                    p_strRegisterNo = dataRow["registerno_chr"].ToString().Trim();
                    p_strReistergDate = dataRow["registerdate_dat"].ToString().Trim();
                    p_strRegisterTypeId = dataRow["registertypeid_chr"].ToString().Trim();
                    return lngResult;
                }
                //以下情况处理：
                //1、当前病人7（可以更改）昼夜均有有效的挂号记录D1、D2看诊记录，则开单医生在该7昼夜内，皆可使用最新的D3挂号记录进行开单、与病历等处理！
                dataTable = new DataTable();
                // The window length comes from system setting "0067". TryParse leaves iDays at 0
                // when the setting is missing or not an integer.
                int iDays = 0;
                int.TryParse(objHRPService.m_strGetSysSettingValue("0067", p_strHjalririaId), out iDays);

                // Candidate rows are registrations in the window whose pstatus_int is not 3. A
                // registration is dropped when its invno_chr appears an even number of times
                // within the window. The left join adds recipe rows: istaked_int is 1 when a
                // joined recipe has a doctor, and isexpert_int is 1 when the registration names a
                // diagnosing doctor. A registration with several recipes appears once per recipe,
                // and rows are sorted oldest first.
                strSql = @"select t.registerid_chr,
                               t.registerno_chr,
                               t.registerdate_dat,
                               t.registertypeid_chr,
                               t.diagdept_chr,
                               t.diagdoctor_chr,
                               t.recorddate_dat,
                               t.pstatus_int,
                               a.diagdr_chr,
                               decode(a.diagdr_chr, null, 0, 1) istaked_int,
                               decode(t.diagdoctor_chr, null, 0, 1) isexpert_int
                          from t_opr_patientregister t left join t_opr_outpatientrecipe a on t.registerid_chr = a.registerid_chr
                          and a.hjalririaid_chr = ?
                         where t.pstatus_int <> 3
                           and not exists (select 1
                                  from t_opr_patientregister a
                                 where t.invno_chr = a.invno_chr
                                   and a.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                   and a.hjalririaid_chr = ?
                                 group by a.invno_chr
                                having mod(count(a.invno_chr), 2) = 0)
                           and t.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                           and t.hjalririaid_chr = ?
                           and t.patientid_chr = ?
                         order by t.recorddate_dat asc";
                DateTime dtmCurTime = objHRPService.m_mthGetDateCurrentTimeByDataBase();
                // -iDays / 24 is integer division, so the offset is whole days. Example: iDays 168
                // gives 7 days back, 30 gives 1 day, and any value below 24 gives 0, so the window
                // runs from now to now.
                string strBeginTime = dtmCurTime.AddDays(-iDays / 24).ToString("yyyy-MM-dd HH:mm:ss");
                string strEndTime = dtmCurTime.ToString("yyyy-MM-dd HH:mm:ss");

                // The eight values must follow the order of the ? marks: hjalriria for the join;
                // window start, end and hjalriria for the subquery; then window start, end,
                // hjalriria and patient for the outer filter.
                objHRPService.CreateDatabaseParameter(8, ref objParams);
                // Eight values in ? order: institution for the join; window start, window end and
                // institution for the NOT EXISTS subquery; then window start, window end,
                // institution and patient for the outer filter.
                objParams[0].Value = p_strHjalririaId;
                objParams[1].Value = strBeginTime;
                objParams[2].Value = strEndTime;
                objParams[3].Value = p_strHjalririaId;
                objParams[4].Value = strBeginTime;
                objParams[5].Value = strEndTime;
                objParams[6].Value = p_strHjalririaId;
                objParams[7].Value = p_strPatientId;
                dataTable = null;
                lngResult = objHRPService.lngGetDataTableWithParameters(strSql, ref dataTable, objParams);
                if (lngResult > 0 && dataTable != null && dataTable.Rows.Count > 0)
                {
                    DataRow[] dataR = null;

                    // Tier 1 picks registrations that already have a recipe from the ordering
                    // doctor. The highest pstatus_int comes first, then the oldest. The filter
                    // string is built by concatenation, so the doctor ID is compared as quoted
                    // text.
                    dataR = dataTable.Select("diagdr_chr = '" + p_strDiagDocId + "'", "pstatus_int desc, recorddate_dat asc");
                    if (dataR != null && dataR.Length > 0)
                    {
                        p_strRegisterId = dataR[0]["registerid_chr"].ToString().Trim();
                        p_strRegisterNo = dataR[0]["registerno_chr"].ToString().Trim();
                        p_strReistergDate = dataR[0]["registerdate_dat"].ToString().Trim();
                        p_strRegisterTypeId = dataR[0]["registertypeid_chr"].ToString().Trim();

                        return lngResult;
                    }
                    // Tier 2 picks registrations made out to this doctor. The lowest status comes
                    // first, then rows without a recipe before those with one, then the oldest.
                    dataR = dataTable.Select("diagdoctor_chr = '" + p_strDiagDocId + "'", "pstatus_int asc, istaked_int asc, recorddate_dat asc");
                    if (dataR != null && dataR.Length > 0)
                    {
                        p_strRegisterId = dataR[0]["registerid_chr"].ToString().Trim();
                        p_strRegisterNo = dataR[0]["registerno_chr"].ToString().Trim();
                        p_strReistergDate = dataR[0]["registerdate_dat"].ToString().Trim();
                        p_strRegisterTypeId = dataR[0]["registertypeid_chr"].ToString().Trim();

                        return lngResult;
                    }
                    // Tier 3 is limited to the ordering department and to registrations with no
                    // recipe yet. Non-expert rows, where isexpert_int is 0, sort ahead of expert
                    // rows.
                    dataR = dataTable.Select("diagdept_chr = '" + p_strDiagDeptId + "' and istaked_int = 0",
                                             "pstatus_int asc, istaked_int asc, isexpert_int asc, recorddate_dat asc");
                    if (dataR != null && dataR.Length > 0)
                    {
                        p_strRegisterId = dataR[0]["registerid_chr"].ToString().Trim();
                        p_strRegisterNo = dataR[0]["registerno_chr"].ToString().Trim();
                        p_strReistergDate = dataR[0]["registerdate_dat"].ToString().Trim();
                        p_strRegisterTypeId = dataR[0]["registertypeid_chr"].ToString().Trim();

                        return lngResult;
                    }
                    // Tier 4 accepts any registration in the window that has no recipe, choosing
                    // the lowest status and then the oldest.
                    dataR = dataTable.Select("istaked_int = 0",
                                             "pstatus_int asc, istaked_int asc, recorddate_dat asc");
                    if (dataR != null && dataR.Length > 0)
                    {
                        p_strRegisterId = dataR[0]["registerid_chr"].ToString().Trim();
                        p_strRegisterNo = dataR[0]["registerno_chr"].ToString().Trim();
                        p_strReistergDate = dataR[0]["registerdate_dat"].ToString().Trim();
                        p_strRegisterTypeId = dataR[0]["registertypeid_chr"].ToString().Trim();

                        return lngResult;
                    } 
                    
                    // When no tier matches, the first row is used. Because the SQL sorts by
                    // recorddate_dat ascending, this is the earliest registration in the window.
                    p_strRegisterId = dataTable.Rows[0]["registerid_chr"].ToString().Trim();
                    p_strRegisterNo = dataTable.Rows[0]["registerno_chr"].ToString().Trim();
                    p_strReistergDate = dataTable.Rows[0]["registerdate_dat"].ToString().Trim();
                    p_strRegisterTypeId = dataTable.Rows[0]["registertypeid_chr"].ToString().Trim();
                }
            }
            catch (Exception exp)
            {
                // The error is logged and swallowed. The outs keep whatever the last completed
                // step assigned, which is usually empty.
                string strErr = exp.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(exp);
            }
            finally
            {
                objHRPService.Dispose();
                objHRPService = null;
            }
            return lngResult;
        }

        /// <summary>
        /// 读取专窗相关信息
        /// </summary>
        /// <param name="deptid">科室</param>
        /// <param name="medid">药房，医技科室</param>
        /// <param name="winid">窗口ID，返回一个有相应专窗显示权限中0叫号最少的专窗</param>
        /// <param name="waitno">该窗口最后叫号序号</param>
        /// <returns>0：无专窗  1：有专窗</returns>
        [AutoComplete]
        public long m_lngGetespecialwin(string deptid, string medid,string p_strHjalririaID, out string winid, out int waitno)
        {
            // When no window qualifies, winid stays empty and waitno stays 1.
            winid = "";
            waitno = 1;
            DataTable dtbRes = new DataTable();
            long lngRes = 0;

            //今天的日期，用来取最大叫号
            string strDate = DateTime.Now.ToString("yyyyMMdd");

            //根据病人执行的科室获取专窗信息
            string strSQL = @"select t1.windowid_chr, nvl(t3.ordermax,0) as ordermax, nvl(t3.ordercount,0) as ordercount
                             from t_bse_medstorewin t1,                                  
                                   (select windowid_chr
                                      from t_bse_medstorewindeptdef 
                                     where deptid_chr = ? and medstoreid_chr = ?
                                     and hjalririaid_chr = ?) t2,                              
                                   (select a.medstoreid_chr, a.windowid_chr, b.ordercount, a.ordermax      
                                      from (select medstoreid_chr, windowid_chr, max(order_int) as ordermax
                                              from t_opr_medstorewinque
                                             where windowtype_int = 1
                                               and medstoreid_chr = ?
                                               and outpatrecipeid_chr like ? 
                                               and hjalririaid_chr = ?
                                            group by medstoreid_chr, windowid_chr) a,
                                           (select medstoreid_chr, windowid_chr, count(order_int) as ordercount
                                              from t_opr_medstorewinque
                                             where windowtype_int = 1
                                               and medstoreid_chr = ? 
                                               and outpatrecipeid_chr like ? 
                                               and hjalririaid_chr = ?
                                            group by medstoreid_chr, windowid_chr) b
                                     where a.medstoreid_chr = b.medstoreid_chr
                                       and a.windowid_chr = b.windowid_chr) t3
                              where t1.winproperty_int = 1
                                and t1.windowtype_int = 1
                                and t1.workstatus_int = 1
                                and t1.hjalririaid_chr = ?
                                and t1.windowid_chr = t2.windowid_chr
                                and t1.windowid_chr = t3.windowid_chr(+)
                                and t1.medstoreid_chr = t3.medstoreid_chr(+)
                            order by ordercount";

            // The query picks windows with winproperty_int, windowtype_int and workstatus_int all
            // equal to 1 that are mapped to the department and pharmacy. It outer-joins them to
            // per-window queue statistics for recipe IDs that begin with today's yyyyMMdd text.
            // nvl turns a window with no queue entries into 0, and ordering by ordercount puts the
            // least-used window first. The date comes from DateTime.Now on the application server,
            // not from the database clock.
            clsHRPTableService objHRPService = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // Ten values in ? order: department, pharmacy and hjalriria for the window mapping;
                // pharmacy, date prefix and hjalriria for each of the two queue aggregates; then
                // hjalriria for the window filter.
                objHRPService.CreateDatabaseParameter(10, ref objParams);
                objParams[0].Value = deptid;
                objParams[1].Value = medid;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = medid;
                // The trailing % makes LIKE match every recipe ID that starts with the eight-digit
                // date text.
                objParams[4].Value = strDate + "%";
                objParams[5].Value = p_strHjalririaID;
                objParams[6].Value = medid;
                objParams[7].Value = strDate + "%";
                objParams[8].Value = p_strHjalririaID;
                objParams[9].Value = p_strHjalririaID;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, ref dtbRes, objParams);
                if (lngRes > 0 && dtbRes.Rows.Count > 0)
                {
                    //读取第一个专窗编码
                    //读取该专窗最大叫号加1返回
                    winid = dtbRes.Rows[0]["windowid_chr"].ToString();
                    // The next call number is one past today's highest. Example: ordermax 12 gives
                    // 13, and a window with no queue today gives 0 + 1 = 1.
                    waitno = Convert.ToInt32(dtbRes.Rows[0]["ordermax"]) + 1;
                }
            }
            catch (Exception exp)
            {
                string strErr = exp.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(exp);
            }
            finally
            {
                objHRPService.Dispose();
                objHRPService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取病人ID、卡号
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strCardNO"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetHYAutoID(ref string p_strPatientID, string p_strHjalririaID, ref string p_strCardNO)
        {
            long lngRes = 0;
            string strSQL = string.Empty;
            // These defaults are returned unchanged when no existing ID starting with 7 is found,
            // or when a query fails.
            p_strPatientID = "7000000001";
            p_strCardNO = "7000000001";
            clsHRPTableService objHRPService = new clsHRPTableService();
            try
            {
                // max runs on a text column, so it follows text order. That matches numeric order
                // only while all matching IDs have the same length.
                strSQL = "select max(t.patientid_chr) as patientid from t_bse_patient t where t.patientid_chr like '7%' "
                + " and t.hjalririaid_chr = ?";
                IDataParameter[] objParams = null;
                objHRPService.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                DataTable dtbTmp = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, ref dtbTmp, objParams);
                // An aggregate query returns one row even when nothing matches. A null max
                // converts to an empty string, which keeps the default. Example: a max of
                // 7000000123 becomes 7000000124, and PadLeft(10, '0') pads shorter results to ten
                // digits.
                if (lngRes > 0 && dtbTmp != null && dtbTmp.Rows[0][0].ToString().Trim() != string.Empty)
                {
                    // Convert.ToInt64 throws on a non-numeric maximum. The catch then logs the
                    // error, and the patient ID keeps its default.
                    p_strPatientID = (Convert.ToInt64(dtbTmp.Rows[0][0].ToString()) + 1).ToString().PadLeft(10, '0');
                } 

                strSQL = "select max(t.patientcardid_chr) as patientcardid from t_bse_patientcard t where t.patientcardid_chr like '7%'"
                + " and t.hjalririaid_chr = ?";
                objHRPService.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                // dtbTmp and lngRes are reused, so the returned status reflects the card query,
                // not the patient query.
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, ref dtbTmp, objParams);
                if (lngRes > 0 && dtbTmp != null && dtbTmp.Rows[0][0].ToString().Trim() != string.Empty)
                {
                    p_strCardNO = (Convert.ToInt64(dtbTmp.Rows[0][0].ToString()) + 1).ToString().PadLeft(10, '0');
                }  
            }
            catch (Exception exp)
            {
                string strErr = exp.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(exp);
            }
            finally
            {
                objHRPService.Dispose();
                objHRPService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据药品ID，获取住院发票类别
        /// </summary>
        /// <param name="p_strItemID">药品ID以逗号隔开,例：'123456','123'</param>
        /// <param name="p_strHjalririaID">机构ID</param>
        /// <param name="p_hasCat">药品ID-住院发票类别的键值对</param>
        [AutoComplete]
        public long m_lngGetIPInvoCat(string p_strItemID, string p_strHjalririaID, out Hashtable p_hasCat)
        {
            long lngRes = 0;
            clsHRPTableService objHRPService = new clsHRPTableService();
            p_hasCat = new Hashtable();
            try
            {
                // The quoted, comma-separated input is reduced to bare IDs, so each one can be
                // bound as its own parameter.
                List<string> lstItemID = m_lstSplitItemIDList(p_strItemID);
                string strPlaceholders = string.Empty;
                // Builds one placeholder per ID. Example: three IDs give "?,?,?".
                for (int k = 0; k < lstItemID.Count; k++)
                {
                    strPlaceholders += (k == 0 ? "?" : ",?");
                }
                string strSQL = "select t.itemid_chr, t.itemipinvtype_chr from t_bse_chargeitem t where t.deleted_int=0 and  t.itemid_chr in (" + strPlaceholders + ")"
                    + "and t.hjalririaid_chr = ?";
                IDataParameter[] objParams = null;
                // One parameter per item ID, then the hjalriria ID last, matching the placeholder
                // order in the SQL.
                objHRPService.CreateDatabaseParameter(lstItemID.Count + 1, ref objParams);
                for (int k = 0; k < lstItemID.Count; k++)
                {
                    objParams[k].Value = lstItemID[k];
                }
                objParams[lstItemID.Count].Value = p_strHjalririaID;
                DataTable dt = new DataTable();
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, ref dt, objParams);
                if (lngRes > 0)
                {
                    string strItemID = string.Empty;
                    DataRow dr = null;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dr = dt.Rows[i];
                        strItemID = dr["itemid_chr"].ToString();
                        // When an item ID appears in several rows, the first row's category is
                        // kept and later ones are ignored.
                        if (!p_hasCat.ContainsKey(strItemID))
                        {
                            // Keeps the two characters at positions 2 and 3 of the invoice type
                            // code. Example: "ABCDEF" gives "CD". A code shorter than four
                            // characters makes Substring throw, and the catch leaves the table
                            // with the entries added so far.
                            p_hasCat.Add(strItemID, dr["itemipinvtype_chr"].ToString().Substring(2, 2));                            
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                string strErr = exp.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(exp);
            }
            finally
            {
                objHRPService.Dispose();
                objHRPService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 将以逗号隔开的药品ID列表（例：'123456','123'）拆分为药品ID
        /// </summary>
        private static List<string> m_lstSplitItemIDList(string p_strItemID)
        {
            List<string> lstID = new List<string>();
            // Null or empty input gives an empty list.
            if (string.IsNullOrEmpty(p_strItemID))
            {
                return lstID;
            }
            // The input is split on commas before quotes are removed, so an ID that itself
            // contains a comma is split into two parts.
            foreach (string strPart in p_strItemID.Split(','))
            {
                string strID = strPart.Trim();
                // An item wrapped in single quotes is unwrapped, and doubled quotes inside it
                // become single quotes. Example: "'123456', '12''3'" gives 123456 and 12'3.
                // Unquoted items are kept as they are, and blank items are dropped, so "a,,b"
                // gives a and b.
                if (strID.Length >= 2 && strID[0] == '\'' && strID[strID.Length - 1] == '\'')
                {
                    strID = strID.Substring(1, strID.Length - 2).Replace("''", "'");
                }
                if (strID.Length > 0)
                {
                    lstID.Add(strID);
                }
            }
            return lstID;
        }

        /// <summary>
        /// 获取医保对应的医院医技小类索引简码
        /// </summary>
        /// <param name="lstItemID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_hasYBCatCode"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetItemRailwayCatCode(List<string> p_lstItemID, string p_strHjalririaID, ref Hashtable p_hasYBCatCode)
        {
            long lngRes = 0;
            string strSQL = string.Empty;
            string strItemID = string.Empty;
            // Adds one "?," per item, and the trailing comma is then cut off. An empty list makes
            // Substring(0, -1) throw here, before the try, so that exception reaches the caller.
            foreach (string strID in p_lstItemID)
            {
                strItemID += "?,";
            }
            strItemID = strItemID.Substring(0, strItemID.Length - 1);

            strSQL = @"select t.itemid_chr, t.mediitemtype_int
                              from t_bse_chargeitem t
                             where t.itemid_chr in (" + strItemID + ")" + " and hjalririaid_chr = ?";

            clsHRPTableService objHRPService = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // Item IDs fill the first parameters, and the institution ID is bound last.
                objHRPService.CreateDatabaseParameter(p_lstItemID.Count + 1, ref objParams);
                for (int i = 0; i < p_lstItemID.Count; i++)
                {
                    objParams[i].Value = p_lstItemID[i];
                }
                objParams[p_lstItemID.Count].Value = p_strHjalririaID;
                DataTable dtbCatName = new DataTable();
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, ref dtbCatName, objParams);
                if (lngRes > 0 && dtbCatName.Rows.Count > 0)
                {
                    // The caller's hashtable is replaced only when at least one row comes back.
                    // Otherwise the ref argument keeps the object it came in with.
                    p_hasYBCatCode = new Hashtable();
                    DataView dvw = new DataView(dtbCatName);
                    foreach (string strID in p_lstItemID)
                    {
                        // Each requested ID is looked up in the view. Exactly one match stores
                        // mediitemtype_int as text; no match, or more than one, stores an empty
                        // string. Duplicate IDs in the list are stored once.
                        dvw.RowFilter = "itemid_chr = '" + strID + "'";
                        if (!p_hasYBCatCode.ContainsKey(strID))
                        {
                            if (dvw.Count == 1)
                                p_hasYBCatCode.Add(strID, dvw[0].Row["mediitemtype_int"].ToString());
                            else
                                p_hasYBCatCode.Add(strID, "");
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp);
            }
            finally
            {
                objHRPService.Dispose();
                objHRPService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取药品性质
        /// </summary>
        /// <param name="p_lstItemID">药品的List</param>
        /// <param name="p_strHjalririaID">机构标识</param>
        /// <param name="p_hasMedProperty">返回药品ID为关键字的druggegroup</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetMedProperty(List<string> p_lstItemID, string p_strHjalririaID, ref Hashtable p_hasMedProperty)
        {
            long lngRes = 0;
            string strSQL = string.Empty;
            string strItemID = string.Empty;
            // Placeholders are built the same way as in m_lngGetItemRailwayCatCode, and an empty
            // list also throws before the try.
            foreach (string strID in p_lstItemID)
            {
                strItemID += "?,";
            }
            strItemID = strItemID.Substring(0, strItemID.Length - 1);

            strSQL = @"select b.itemid_chr, a.isanaesthesia_chr, a.ispoison_chr, a.ischlorpromazine_chr, a.ischlorpromazine2_chr, a.medicinetypeid_chr 
                             from t_bse_medicine a,
                                  t_bse_chargeitem b
                            where a.medicineid_chr = b.itemsrcid_vchr
                              and b.itemid_chr in (" + strItemID + ") and a.hjalririaid_chr = ? and b.hjalririaid_chr = ?";
            clsHRPTableService objHRPService = new clsHRPTableService();
            // The ref hashtable is always replaced before the try, so the caller gets an empty
            // table when the query fails or finds nothing.
            p_hasMedProperty = new Hashtable();
            try
            {
                IDataParameter[] objParams = null;
                // Item IDs come first, then the hjalriria ID twice, once for each table.
                objHRPService.CreateDatabaseParameter(p_lstItemID.Count + 2, ref objParams);
                for (int i = 0; i < p_lstItemID.Count; i++)
                {
                    objParams[i].Value = p_lstItemID[i];
                }
                objParams[p_lstItemID.Count].Value = p_strHjalririaID;
                objParams[p_lstItemID.Count + 1].Value = p_strHjalririaID;
                DataTable dtbmedType = new DataTable();
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, ref dtbmedType, objParams);
                if (lngRes > 0 && dtbmedType.Rows.Count > 0)
                {
                    string strMedGroup = string.Empty;
                    DataRow dr = null;
                    for (int j = 0; j < dtbmedType.Rows.Count; j++)
                    {
                        dr = dtbmedType.Rows[j];
                        // 麻1醉2精3一4二
                        if (dr["isanaesthesia_chr"].ToString().ToUpper() == "T")
                        {
                            strMedGroup = "1";
                        }
                        else if (dr["ispoison_chr"].ToString().ToUpper() == "T")
                        {
                            strMedGroup = "2";
                        }
                        else if (dr["ischlorpromazine_chr"].ToString().ToUpper() == "T")
                        {
                            strMedGroup = "3";
                        }
                        else if (dr["ischlorpromazine2_chr"].ToString().ToUpper() == "T")
                        {
                            strMedGroup = "4";
                        }
                        else
                        {
                            strMedGroup = "";
                        }
                        // Items with no flag set are left out of the table rather than stored as
                        // empty. When an item appears in several rows, the first flagged row wins.
                        if (strMedGroup != "" && !p_hasMedProperty.ContainsKey(dr["itemid_chr"].ToString()))
                        {
                            p_hasMedProperty.Add(dr["itemid_chr"].ToString(), strMedGroup);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                string strErr = exp.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(exp);
            }
            finally
            {
                objHRPService.Dispose();
                objHRPService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取配置简图发药窗口名称
        /// </summary>
        /// <param name="p_strWinID">发药窗口ID</param>
        /// <param name="p_strHjalririaID">机构ID</param>
        /// <param name="p_strWinName">发药窗口名称</param>
        [AutoComplete]
        public long m_lngGetMixWinName(string p_strWinID, string p_strHjalririaID, ref string p_strWinName)
        {
            long lngRes = 0;
            // Only windows with windowtype_int 1 are matched. p_strWinName stays empty when the ID
            // is not found in this institution.
            string strSQL = @"select t.windowid_chr, t.windowname_vchr
                              from t_bse_medstorewin t
                             where t.windowtype_int = 1
                               and t.windowid_chr = ?
                               and t.hjalririaid_chr = ?";
            clsHRPTableService objHRPService = new clsHRPTableService();
            p_strWinName = string.Empty;
            try
            {
                DataTable dtbWinName = new DataTable();
                IDataParameter[] objParams = null;
                objHRPService.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_strWinID;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, ref dtbWinName,objParams);
                if (lngRes > 0 && dtbWinName.Rows.Count > 0)
                {
                    p_strWinName = dtbWinName.Rows[0]["windowname_vchr"].ToString();
                }
            }
            catch (Exception exp)
            {
                clsLogText objlog = new clsLogText();
                objlog.LogError(exp);
            }
            finally
            {
                objHRPService.Dispose();
                objHRPService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病人ID读取病人诊断
        /// </summary>
        /// <param name="Pid">病人ID</param>
        /// <param name="Diagnose">诊断（病名（ICD编码）；索引简码）；若没有则为“[无]”</param>
        [AutoComplete]
        public long m_lngGetPatDiagnoseByPID(string p_strHjalririaId, string Pid, out string Diagnose)
        {
            long lngRes = 0;
            // "[无]" is returned when the patient has no case history modified today, or when that
            // history has no ICD rows.
            Diagnose = "[无]";
            clsHRPTableService objHRPService = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // The subquery finds the latest modifydate_dat for the patient within today's
                // window, using the database clock. The outer query returns the case histories
                // with exactly that timestamp, and the first row is used when several share it.
                string strSQL = @"select t.diag_vchr, t.casehisid_chr
                               from t_opr_outpatientcasehis t
                           where t.modifydate_dat = (select max(modifydate_dat) as modifydate_dat
                             from t_opr_outpatientcasehis
                            where hjalririaid_chr = ?
                              and patientid_chr = ?
                              and modifydate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and  to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                            group by patientid_chr)
                          and t.hjalririaid_chr = ?
                          and t.patientid_chr = ?";
                // The six values follow the ? order: institution, patient and the day start and
                // end for the subquery, then institution and patient for the outer filter.
                DateTime dtmCurrentTime = objHRPService.m_mthGetDateCurrentTimeByDataBase();
                objHRPService.CreateDatabaseParameter(6, ref objParams);
                objParams[0].Value = p_strHjalririaId;
                objParams[1].Value = Pid;
                objParams[2].Value = dtmCurrentTime.ToString("yyyy-MM-dd 00:00:00");
                objParams[3].Value = dtmCurrentTime.ToString("yyyy-MM-dd 23:59:59");
                objParams[4].Value = p_strHjalririaId;
                objParams[5].Value = Pid;
                DataTable dataTable = new DataTable();
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, ref dataTable, objParams);
                if (lngRes > 0 && dataTable.Rows.Count > 0)
                {
                    //如果该次门诊病例中填下了诊断标记
                    strSQL = @"select t.icdcode_vchr, t.icdname_vchr
  from t_opr_opch_icd10 t
 where t.casehisid_chr = ?
   and t.hjalririaid_chr = ?";
                    objHRPService.CreateDatabaseParameter(2, ref objParams);
                    // Column 1 is casehisid_chr, so the ICD rows are read for the chosen case
                    // history only.
                    objParams[0].Value = dataTable.Rows[0][1].ToString();
                    objParams[1].Value = p_strHjalririaId;
                    DataTable dtb1 = new DataTable();
                    // lngRes is overwritten by the ICD query, so the return value reflects the
                    // second query whenever a case history was found.
                    lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, ref dtb1, objParams);
                    if (lngRes > 0 && dtb1.Rows.Count > 0)
                    {
                        int lngRows = dtb1.Rows.Count;
                        string strName = string.Empty;
                        string strCode = string.Empty;
                        for (int i = 0; i < lngRows; i++)
                        {
                            // Names and codes are joined separately with "、". Example: rows (A01,
                            // X) and (B02, Y) give "X、Y" then a CRLF then "A01、B02". The name list
                            // comes first and the code list second.
                            if (i == 0)
                            {
                                strName = dtb1.Rows[i][1].ToString().Trim();
                                strCode = dtb1.Rows[i][0].ToString().Trim();
                            }
                            else
                            {
                                strName += "、" + dtb1.Rows[i][1].ToString().Trim();
                                strCode += "、" + dtb1.Rows[i][0].ToString().Trim();

                            }
                        }
                        Diagnose = strName + "\r\n" + strCode;
                    }
                }
            }
            catch (Exception exp)
            {
                string strErr = exp.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(exp);
            }
            finally
            {
                objHRPService.Dispose();
                objHRPService = null;
            }
            return lngRes;

        }
    }
}
