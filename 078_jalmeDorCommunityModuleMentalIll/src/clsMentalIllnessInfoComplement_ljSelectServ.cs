/*
 * Serves read-only lookups of a resident's mental illness supplementary data from a pooled COM+
 * component whose methods join a caller's transaction when one exists. Every method first passes
 * the caller's principal to the inherited m_lngCheckCallPrivilege and returns that result
 * unchanged when it is zero or negative. Five lookups then bind the trimmed inhabitant code to a
 * positional ? parameter and run their SQL through a new clsHRPTableService. Each either hands
 * back the DataTable or copies its rows into a value-object array. Exceptions are logged through
 * clsLogText instead of thrown, so the returned long is the only failure signal a caller gets.
 */
using System;
using System.EnterpriseServices;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using System.Security.Principal;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule_MentalIllnessSVC
{
    /// <summary>
    /// 精神病信息补充表查询接口.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsMentalIllnessInfoComplement_ljSelectServ : clsMiddleTierBase
    {
        /// <summary>
        /// 精神病信息补充表查询.
        /// </summary>
        /// <param name="p_objPrincipal">请求者身份实例</param>
        /// <param name="p_strInhabitantCode">居民编码</param>
        /// <param name="p_dtbMentalIllnessInfo">精神病信息</param>
        /// <returns>返回记录数</returns>
        [AutoComplete]
        public long m_lngGetMentalIllnessInfoComplementRecorde_lj(IPrincipal p_objPrincipal, string p_strInhabitantCode, ref DataTable p_dtbMentalIllnessInfo)
        {
            // lngRes carries one status through the method. It holds the privilege result first,
            // then the table service's result, and -1 if anything in the try throws.
            Int64 lngRes = 0;
            // 检查调用权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplement_ljSelectServ", "m_lngGetMentalIllnessInfoComplementRecorde_lj");
            // A zero or negative privilege result is returned as is, before any query runs. The
            // ref table then still holds whatever the caller passed in.
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // The inner join to t_cs_inhabitantrecord_new drops supplement rows whose resident
            // record is not active (status_int = 1). The Oracle (+) outer join to t_bse_employee
            // keeps a row even when creater_vchr matches no employee, and then lastname_vchr is
            // null. The single ? is bound by position below, and the newest bcregisterdate_dat
            // comes first, so row 0 is the latest registration.
            string strSql = @"select t.inhabitantcode_chr,
                                      t.economicposition_int,
                                      t.orderliesname_vchr,
                                      t.relation_vchr,
                                      t.orderliesphone_vchr,
                                      t.orderliesaddr_vchr,
                                      t.orderliespc_vchr,
                                      t.fristdate_dat,
                                      t.jwqbxs_int,
                                      t.jwzyzz_vchr,
                                      t.jwzyzzcc_vchr,
                                      t.jwzyjszzqt_vchr,
                                      t.lxbc_int,
                                      t.fbdshjtyx_int,
                                      t.qtyx_vchr,
                                      t.blcs_vchr,
                                      t.zscs_vchr,
                                      t.zhcs_vchr,
                                      t.zshacs_vchr,
                                      t.zshangcs_vchr,
                                      t.gjcdxws_int,
                                      t.yfzs_int,
                                      t.yzzszsxws_int,
                                      t.ywjjlys_int,
                                      t.cddxgtz_int,
                                      t.fshxcdxrgtz_int,
                                      t.znbljthj_int,
                                      t.jzs_int,
                                      t.jbmc_vchr,
                                      t.yhzgx_vchr,
                                      t.ywzlqk_int,
                                      t.ygywmc_vchr,
                                      t.jwzlxg_vchr,
                                      t.qtjb_int,
                                      t.ch_vchr,
                                      t.xh_vchr,
                                      t.fdiagnosedate_dat,
                                      t.diagnosedate_dat,
                                      t.jwdiagnosehjalriria_vchr,
                                      t.jwqzyyblh_vchr,
                                      t.jwzycs_vchr,
                                      t.mccyrq_dat,
                                      t.zdfl_vchr,
                                      t.zdflqt_vchr,
                                      t.jwqdzd_vchr,
                                      t.jwdiagnosecode_vchr,
                                      t.syzdbz_int,
                                      t.jwsfjd_int,
                                      t.jwsfjdjl_vchr,
                                      t.jwldnl_int,
                                      t.jwldnljl_vchr,
                                      t.jwscjd_int,
                                      t.jwscjdjl_vchr,
                                      t.gsqk_int,
                                      t.bcregisterdate_dat,
                                      t.bcdjbq_int,
                                      t.bcdjblxw_int,
                                      t.bcdjdiagnosehjalriria_vchr,
                                      t.bcdjjzyyblh_vchr,
                                      t.bcdjjzdd_int,
                                      t.bcdjfyqk_int,
                                      t.bcdjfyfs_int,
                                      t.bcdjycx_int,
                                      t.bcdjblfy_int,
                                      t.bcdjblfyy_vchr,
                                      t.bcdjwzyy_int,
                                      t.bcdjzlxg_int,
                                      t.ybhyghjd_int,
                                      t.ygjwxyyxw_int,
                                      t.ymxshxlcj_int,
                                      t.ywjjly_int,
                                      t.qfshzcxt_int,
                                      t.mqgjxwxgqt_int,
                                      t.mqgjxwxgqt_vchr,
                                      t.mqbqbhzlqk_vchr,
                                      t.createdate_dat,
                                      t.creater_vchr,
                                      t.ywzlqkbz_int,
                                      c.lastname_vchr
                          from t_cs_mentalillnessinfo_lj t,
                               t_cs_inhabitantrecord_new a,
                               t_bse_employee c
                         where a.inhabitantcode_chr = t.inhabitantcode_chr
                           and t.creater_vchr = c.empid_chr(+)
                           and a.status_int = 1
                           and t.status_int = 1
                           and t.inhabitantcode_chr = ?
                         order by t.bcregisterdate_dat desc";
            try
            {
                // Each call creates its own table service, and it is disposed after the query on
                // the normal path. No service instance is shared between calls or methods.
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] dbParams = null;
                // Allocates exactly one parameter slot to match the single ? in the SQL. If the
                // query gains placeholders, the count here and the slot order below must follow
                // them.
                objService.CreateDatabaseParameter(1, ref dbParams);
                // Trim lets a code padded with spaces match the stored value. A null code throws
                // here inside the try. The error is logged and -1 is returned.
                dbParams[0].Value = p_strInhabitantCode.Trim();

                DataTable dtbReturn = null;
                // Runs the query and fills dtbReturn. The service's return value becomes this
                // method's result, so callers see the service's own status codes and not a value
                // computed here.
                lngRes = objService.lngGetDataTableWithParameters(strSql, ref dtbReturn, dbParams);
                objService.Dispose();
                objService = null;

                // The caller's table is replaced only on a positive result. On zero or a negative
                // status it is left as passed in, so callers should test the return value before
                // reading it. No row count is checked here, so a positive result hands over
                // whatever table the service filled.
                if (lngRes > 0)
                {
                    p_dtbMentalIllnessInfo = dtbReturn;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown. The caller sees -1.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                lngRes = -1;
            }
            finally
            {
                // These assignments clear only the method's own copies. Neither parameter is
                // passed by ref, so the caller's principal and code are unaffected.
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }
            // Because the catch swallows exceptions, the method always returns normally. With
            // [AutoComplete], COM+ therefore treats an error return as completion, not abort.
            return lngRes;
        }
        /// <summary>
        /// 精神病信息补充6上访记录
        /// </summary>
        /// <param name="p_objPrincipal">请求者身份实例</param>
        /// <param name="p_strInhabitantCode">居民编码</param>
        /// <param name="p_dtbMentalIllVisitRecord">精神病信息补充6上访记录</param>
        /// <returns>返回记录数</returns>
        [AutoComplete]
        public long m_lngGetMentalIllnessVisitRecord_lj(IPrincipal p_objPrincipal, string p_strInhabitantCode, ref clsMentalIllVisitRecordLJ_VO[] p_dtbMentalIllVisitRecord)
        {
            // Same status flow as the supplement lookup: the privilege result first, then the
            // service's result, then -1 after any exception.
            Int64 lngRes = 0;
            // 检查调用权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplement_ljSelectServ", "m_lngGetMentalIllnessVisitRecord_lj");
            // On a failed privilege check, the ref array is left exactly as the caller passed it,
            // possibly holding results from an earlier call.
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // Unlike the supplement query, this one has no join to the resident record, so visit
            // rows come back for the code whatever that record's status is. The outer join on
            // doctorname_vchr = empid_chr turns the stored employee id into a display name. Rows
            // are ordered newest recorddate_dat first.
            string strSql = @"select a.seqid_int,
                                    a.inhabitantcode_chr,
                                    a.status_int,
                                    a.recorddate_dat,
                                    a.withdrawreason_int,
                                    a.blcs_vchr,
                                    a.zscs_vchr,
                                    a.zhcs_vchr,
                                    a.zshacs_vchr,
                                    a.zshangcs_vchr,
                                    a.jszlfs_int,
                                    a.wzyy_int,
                                    a.compliance_int,
                                    a.fyfs_int,
                                    a.fy_int,
                                    a.ywblfy_int,
                                    a.ywblfyy_vchr,
                                    a.bqbh_int,
                                    a.doctorname_vchr,
                                    a.treatdrug_vchr,
                                    c.lastname_vchr
                               from t_cs_mentalillvisitrecord_lj a,t_bse_employee c
                                 where a.doctorname_vchr = c.empid_chr(+)
                                   and a.inhabitantcode_chr = ?
                                   and a.status_int = 1
                                 order by recorddate_dat desc";
            try
            {
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] dbParams = null;
                // One parameter slot for the one ? placeholder.
                objService.CreateDatabaseParameter(1, ref dbParams);
                // The code is trimmed before binding so that trailing spaces do not stop a match.
                // A null code throws here, and the method logs it and returns -1.
                dbParams[0].Value = p_strInhabitantCode.Trim();

                DataTable dtbReturn = null;
                // The service fills dtbReturn, and its status becomes lngRes.
                lngRes = objService.lngGetDataTableWithParameters(strSql, ref dtbReturn, dbParams);
                objService.Dispose();
                objService = null;

                if (lngRes > 0)
                {
                    // Rows are read only when the service reports success. Otherwise the ref array
                    // is not touched.
                    int iCount = dtbReturn.Rows.Count;
                    if (iCount > 0)
                    {
                        // The array is sized to the row count and filled by index, so element i is
                        // row i in the SQL's date order.
                        p_dtbMentalIllVisitRecord = new clsMentalIllVisitRecordLJ_VO[iCount];
                        DataRow dr = null;
                        clsMentalIllVisitRecordLJ_VO objTempVO = null;
                        for (int i = 0; i < iCount; i++)
                        {
                            dr = dtbReturn.Rows[i];
                            objTempVO = new clsMentalIllVisitRecordLJ_VO();
                            // Numeric columns map DBNull to 0, so a stored 0 and a missing value
                            // look the same to the caller. For example, a row whose
                            // withdrawreason_int is null yields m_intwithdrawreason_int = 0.
                            objTempVO.m_intseqid_int = (dr["seqid_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["seqid_int"]);
                            // Text columns call ToString directly. DBNull.ToString() returns an
                            // empty string, so a null text column becomes "" and never null.
                            objTempVO.m_strinhabitantcode_chr = dr["inhabitantcode_chr"].ToString();
                            objTempVO.m_intstatus_int = (dr["status_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["status_int"]);
                            // recorddate_dat is read without a DBNull check, so a null date throws
                            // InvalidCastException. The catch logs it. The caller then gets the
                            // array allocated above with this slot and all later slots still null,
                            // and -1.
                            objTempVO.m_dtrecorddate_dat = Convert.ToDateTime(dr["recorddate_dat"]);
                            objTempVO.m_intwithdrawreason_int = (dr["withdrawreason_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["withdrawreason_int"]);
                            objTempVO.m_strblcs_vchr = dr["blcs_vchr"].ToString();
                            objTempVO.m_strzscs_vchr = dr["zscs_vchr"].ToString();
                            objTempVO.m_strzhcs_vchr = dr["zhcs_vchr"].ToString();
                            objTempVO.m_strzshacs_vchr = dr["zshacs_vchr"].ToString();
                            objTempVO.m_strzshangcs_vchr = dr["zshangcs_vchr"].ToString();
                            objTempVO.m_intjszlfs_int = (dr["jszlfs_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["jszlfs_int"]);
                            objTempVO.m_intwzyy_int = (dr["wzyy_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["wzyy_int"]);
                            objTempVO.m_intcompliance_int = (dr["compliance_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["compliance_int"]);
                            objTempVO.m_intfyfs_int = (dr["fyfs_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["fyfs_int"]);
                            objTempVO.m_intfy_int = (dr["fy_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["fy_int"]);
                            objTempVO.m_intywblfy_int = (dr["ywblfy_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["ywblfy_int"]);
                            objTempVO.m_strywblfyy_vchr = dr["ywblfyy_vchr"].ToString();
                            objTempVO.m_intbqbh_int = (dr["bqbh_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["bqbh_int"]);
                            // The VO's doctor name is taken from the joined employee's
                            // lastname_vchr, not from the stored doctorname_vchr id. When the id
                            // matches no employee, the outer join yields null and this becomes an
                            // empty string. The raw id is therefore not available to the caller.
                            objTempVO.m_strdoctorname_vchr = dr["lastname_vchr"].ToString();
                            objTempVO.m_strtreatdrug_vchr = dr["treatdrug_vchr"].ToString();
                            // Each slot is assigned only after all its fields are read. A throw
                            // midway through a row leaves that slot null.
                            p_dtbMentalIllVisitRecord[i] = objTempVO;
                        }
                    }
                    else
                    {
                        // A successful query with no rows gives the caller null, not an empty
                        // array. Callers must check for null as well as the return value.
                        p_dtbMentalIllVisitRecord = null;
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                // Every failure in the try ends here as -1, including one during row copying that
                // leaves the array partly filled.
                lngRes = -1;
            }
            finally
            {
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 精神病急救访视记录表.
        /// </summary>
        /// <param name="p_objPrincipal">请求者身份实例</param>
        /// <param name="p_strInhabitantCode">居民编码</param>
        /// <param name="p_dtbMentalIllEmeTreRecord">精神病急救访视记录表</param>
        /// <returns>返回记录数</returns>
        [AutoComplete]
        public long m_lngGetMentalIllnessEmeTreRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode, ref clsMentalIllEmergencyTreatmentRecordLJ_VO[] p_dtbMentalIllEmeTreRecord)
        {
            // Same status flow: the privilege result, then the service's result, then -1 after an
            // exception.
            Int64 lngRes = 0;
            // 检查调用权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplement_ljSelectServ", "m_lngGetMentalIllnessEmeTreRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // Reads emergency visit records for one resident, newest date_dat first.
            // handledoctor_vchr is outer-joined to t_bse_employee, so a missing employee still
            // returns the row with a null lastname_vchr. Only rows with status_int = 1 are
            // returned.
            string strSql = @"select a.seqid_int,
                                       a.inhabitantcode_chr,
                                       a.jszazd_vchr,
                                       a.date_dat,
                                       a.zszhqx_int,
                                       a.wxdfj_int,
                                       a.yzywfzy_int,
                                       a.ywfzybx_int,
                                       a.yjcztcz_int,
                                       a.yjcztczqt_vchr,
                                       a.languagesupport_int,
                                       a.comfort_int,
                                       a.bodyrestrain_int,
                                       a.fywgy_vchr,
                                       a.zyzl_int,
                                       a.lgzl_int,
                                       a.dqlz_int,
                                       a.lsclhfjgc_int,
                                       a.qtclqt_vchr,
                                       a.zszhfj_int,
                                       a.scldyzywfzy_int,
                                       a.handledoctor_vchr,
                                       a.speconrecord_vchr,
                                       a.status_int,
                                       c.lastname_vchr
                                 from t_cs_mentalillemetrerecord_lj a,t_bse_employee c
                                 where a.handledoctor_vchr = c.empid_chr(+)
                                   and a.inhabitantcode_chr = ?
                                   and a.status_int = 1
                                   order by date_dat desc";
            try
            {
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] dbParams = null;
                objService.CreateDatabaseParameter(1, ref dbParams);
                // The trimmed code is bound to the only ? placeholder.
                dbParams[0].Value = p_strInhabitantCode.Trim();

                DataTable dtbReturn = null;
                // The query result and status come from the service, and the status becomes this
                // method's return value.
                lngRes = objService.lngGetDataTableWithParameters(strSql, ref dtbReturn, dbParams);
                objService.Dispose();
                objService = null;

                if (lngRes > 0)
                {
                    int iCount = dtbReturn.Rows.Count;
                    if (iCount > 0)
                    {
                        // One value object per row, kept in the SQL's newest-first order.
                        p_dtbMentalIllEmeTreRecord = new clsMentalIllEmergencyTreatmentRecordLJ_VO[iCount];
                        DataRow dr = null;
                        clsMentalIllEmergencyTreatmentRecordLJ_VO objTempVO = null;
                        for (int i = 0; i < iCount; i++)
                        {
                            dr = dtbReturn.Rows[i];
                            objTempVO = new clsMentalIllEmergencyTreatmentRecordLJ_VO();
                            objTempVO.m_intseqid_int = (dr["seqid_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["seqid_int"]);
                            objTempVO.m_strinhabitantcode_chr = dr["inhabitantcode_chr"].ToString();
                            objTempVO.m_strjszazd_vchr = dr["jszazd_vchr"].ToString();
                            // date_dat has no DBNull check, unlike the numeric columns. A null
                            // date throws, the catch logs it, and the caller gets -1 with the
                            // remaining array slots null.
                            objTempVO.m_dtdate_dat = Convert.ToDateTime(dr["date_dat"]);
                            objTempVO.m_intzszhqx_int = (dr["zszhqx_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["zszhqx_int"]);
                            objTempVO.m_intwxdfj_int = (dr["wxdfj_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["wxdfj_int"]);
                            objTempVO.m_intyzywfzy_int = (dr["yzywfzy_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["yzywfzy_int"]);
                            objTempVO.m_intywfzybx_int = (dr["ywfzybx_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["ywfzybx_int"]);
                            objTempVO.m_intyjcztcz_int = (dr["yjcztcz_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["yjcztcz_int"]);
                            objTempVO.m_stryjcztczqt_vchr = dr["yjcztczqt_vchr"].ToString();
                            objTempVO.m_intlanguagesupport_int = (dr["languagesupport_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["languagesupport_int"]);
                            objTempVO.m_intcomfort_int = (dr["comfort_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["comfort_int"]);
                            objTempVO.m_intbodyrestrain_int = (dr["bodyrestrain_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["bodyrestrain_int"]);
                            objTempVO.m_strfywgy_vchr = dr["fywgy_vchr"].ToString();
                            objTempVO.m_intzyzl_int = (dr["zyzl_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["zyzl_int"]);
                            objTempVO.m_intlgzl_int = (dr["lgzl_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["lgzl_int"]);
                            objTempVO.m_intdqlz_int = (dr["dqlz_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["dqlz_int"]);
                            objTempVO.m_intlsclhfjgc_int = (dr["lsclhfjgc_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["lsclhfjgc_int"]);
                            objTempVO.m_strqtclqt_vchr = dr["qtclqt_vchr"].ToString();
                            objTempVO.m_intzszhfj_int = (dr["zszhfj_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["zszhfj_int"]);
                            objTempVO.m_intscldyzywfzy_int = (dr["scldyzywfzy_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["scldyzywfzy_int"]);
                            // The VO's handledoctor field holds the employee name from the join,
                            // or an empty string when no employee matched. It never holds the
                            // stored id.
                            objTempVO.m_strhandledoctor_vchr = dr["lastname_vchr"].ToString();
                            objTempVO.m_strspeconrecord_vchr = dr["speconrecord_vchr"].ToString();
                            // Mapped like the other numeric columns. Given the status_int = 1
                            // filter in the SQL, this is 1 for every returned row.
                            objTempVO.m_intstatus_int = (dr["status_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["status_int"]);
                            p_dtbMentalIllEmeTreRecord[i] = objTempVO;
                        }
                    }
                    else
                    {
                        // Zero rows from a successful query leave the caller with null.
                        p_dtbMentalIllEmeTreRecord = null;
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                // Any exception, including a null date in the loop above, is reported as -1 after
                // logging.
                lngRes = -1;
            }
            finally
            {
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 访视社会功能评估量表记录表.
        /// </summary>
        /// <param name="p_objPrincipal">请求者身份实例</param>
        /// <param name="p_strInhabitantCode">居民编码</param>
        /// <param name="p_dtbVisSocFunRecord">访视社会功能评估量表记录表</param>
        /// <returns>返回记录数</returns>
        [AutoComplete]
        public long m_lngGetMentalIllnessVisSocFunRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode, ref clsMentalIllVisSocFunLJ_VO[] p_dtbVisSocFunRecord)
        {
            // Same status flow as the other lookups: the privilege result, then the service's
            // result, then -1 after an exception.
            Int64 lngRes = 0;
            // 检查调用权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplement_ljSelectServ", "m_lngGetMentalIllnessVisSocFunRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // Reads social-function assessment visits for one resident, newest visitdate_dat
            // first, with doctorname_vchr outer-joined to an employee name. estimateperson is
            // selected as stored, with no join, so it holds whatever text was saved.
            string strSql = @"select a.seqid_int,
                                       a.inhabitantcode_chr,
                                       a.visitdate_dat,
                                       a.seeadoctor_int,
                                       a.work_int,
                                       a.marriagefunction_int,
                                       a.parentfunction_int,
                                       a.socialityretreat_int,
                                       a.jtwshhd_int,
                                       a.jtnhd_int,
                                       a.familyfunction_int,
                                       a.personalcare_int,
                                       a.dwjxqhgx_int,
                                       a.responsibilityplan_int,
                                       a.sdsstp,
                                       a.studycondition_int,
                                       a.recoverymeasure_int,
                                       a.lockrecord_int,
                                       a.doctorname_vchr,
                                       a.checkitem_vchr,
                                       a.checkdate_dat,
                                       a.checkresult_int,
                                       a.abnormalitem_vchr,
                                       a.clinicalmanage_vchr,
                                       a.bqztbh_int,
                                       a.totalityestimate_int,
                                       a.jhzlkfyj_vchr,
                                       a.estimateunit_vchr,
                                       a.estimateperson,
                                       a.estimatedate_dat,
                                       a.status_int,
                                       c.lastname_vchr
                                  from t_cs_mentalillvissocfun_lj a,t_bse_employee c
                                  where a.doctorname_vchr = c.empid_chr(+)
                                  and a.inhabitantcode_chr = ?
                                  and a.status_int = 1
                                  order by a.visitdate_dat desc";
            try
            {
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] dbParams = null;
                objService.CreateDatabaseParameter(1, ref dbParams);
                // The trimmed code is bound to the single ? placeholder.
                dbParams[0].Value = p_strInhabitantCode.Trim();

                DataTable dtbReturn = null;
                // The service's status becomes lngRes, and rows are copied only if it is positive.
                lngRes = objService.lngGetDataTableWithParameters(strSql, ref dtbReturn, dbParams);
                objService.Dispose();
                objService = null;

                if (lngRes > 0)
                {
                    int iCount = dtbReturn.Rows.Count;
                    if (iCount > 0)
                    {
                        // The array holds one VO per row, filled by index in visit-date order.
                        p_dtbVisSocFunRecord = new clsMentalIllVisSocFunLJ_VO[iCount];
                        DataRow dr = null;
                        clsMentalIllVisSocFunLJ_VO objTempVO = null;
                        for (int i = 0; i < iCount; i++)
                        {
                            dr = dtbReturn.Rows[i];
                            objTempVO = new clsMentalIllVisSocFunLJ_VO();
                            objTempVO.m_intseqid_int = (dr["seqid_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["seqid_int"]);
                            objTempVO.m_strinhabitantcode_chr = dr["inhabitantcode_chr"].ToString();
                            // visitdate_dat is converted without a DBNull check. A null here ends
                            // the loop in the catch, with -1 and a partly filled array.
                            objTempVO.m_dtvisitdate_dat = Convert.ToDateTime(dr["visitdate_dat"]);
                            objTempVO.m_intseeadoctor_int = (dr["seeadoctor_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["seeadoctor_int"]);
                            objTempVO.m_intwork_int = (dr["work_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["work_int"]);
                            objTempVO.m_intmarriagefunction_int = (dr["marriagefunction_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["marriagefunction_int"]);
                            objTempVO.m_intparentfunction_int = (dr["parentfunction_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["parentfunction_int"]);
                            objTempVO.m_intsocialityretreat_int = (dr["socialityretreat_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["socialityretreat_int"]);
                            objTempVO.m_intjtwshhd_int = (dr["jtwshhd_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["jtwshhd_int"]);
                            objTempVO.m_intjtnhd_int = (dr["jtnhd_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["jtnhd_int"]);
                            objTempVO.m_intfamilyfunction_int = (dr["familyfunction_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["familyfunction_int"]);
                            objTempVO.m_intpersonalcare_int = (dr["personalcare_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["personalcare_int"]);
                            objTempVO.m_intdwjxqhgx_int = (dr["dwjxqhgx_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["dwjxqhgx_int"]);
                            objTempVO.m_intresponsibilityplan_int = (dr["responsibilityplan_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["responsibilityplan_int"]);
                            // sdsstp has no type suffix in its name but is read as an integer,
                            // with DBNull mapped to 0 like the _int columns.
                            objTempVO.m_intsdsstp = (dr["sdsstp"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["sdsstp"]);
                            objTempVO.m_intstudycondition_int = (dr["studycondition_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["studycondition_int"]);
                            objTempVO.m_intrecoverymeasure_int = (dr["recoverymeasure_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["recoverymeasure_int"]);
                            objTempVO.m_intlockrecord_int = (dr["lockrecord_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["lockrecord_int"]);
                            // The doctor name comes from the employee join, so it is a display
                            // name or empty, never the stored id.
                            objTempVO.m_strdoctorname_vchr = dr["lastname_vchr"].ToString();
                            objTempVO.m_strcheckitem_vchr = dr["checkitem_vchr"].ToString();
                            // Optional dates map DBNull to DateTime.MinValue, so callers test for
                            // MinValue to detect a missing check date. estimatedate_dat below
                            // follows the same rule.
                            objTempVO.m_dtcheckdate_dat = (dr["checkdate_dat"] == System.DBNull.Value) ? DateTime.MinValue : Convert.ToDateTime(dr["checkdate_dat"]);
                            objTempVO.m_intcheckresult_int = (dr["checkresult_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["checkresult_int"]);
                            objTempVO.m_strabnormalitem_vchr = dr["abnormalitem_vchr"].ToString();
                            objTempVO.m_strclinicalmanage_vchr = dr["clinicalmanage_vchr"].ToString();
                            objTempVO.m_intbqztbh_int = (dr["bqztbh_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["bqztbh_int"]);
                            objTempVO.m_inttotalityestimate_int = (dr["totalityestimate_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["totalityestimate_int"]);
                            objTempVO.m_strjhzlkfyj_vchr = dr["jhzlkfyj_vchr"].ToString();
                            objTempVO.m_strestimateunit_vchr = dr["estimateunit_vchr"].ToString();
                            // Taken as stored text with no lookup. DBNull becomes an empty string.
                            objTempVO.m_strestimateperson = dr["estimateperson"].ToString();
                            objTempVO.m_dtestimatedate_dat = (dr["estimatedate_dat"] == System.DBNull.Value) ? DateTime.MinValue : Convert.ToDateTime(dr["estimatedate_dat"]);
                            objTempVO.m_intstatus_int = (dr["status_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["status_int"]);
                            p_dtbVisSocFunRecord[i] = objTempVO;
                        }
                    }
                    else
                    {
                        // A successful query with no rows leaves the caller with null, not an
                        // empty array.
                        p_dtbVisSocFunRecord = null;
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                // Any exception in copying or querying is reported as -1 after logging.
                lngRes = -1;
            }
            finally
            {
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 精神病急救记录用药
        /// </summary>
        /// <param name="p_objPrincipal">p_objPrincipal</param>
        /// <param name="p_strSeqID">急救记录序号</param>
        /// <param name="p_strInhabitantCode">居民编码</param>
        /// <param name="p_objEmeTreRecordDrugArr">急救记录用药</param>
        /// <returns>返回记录数</returns>
        [AutoComplete]
        public long m_lngGetEmeTreRecordDrug(IPrincipal p_objPrincipal, string p_strSeqID, string p_strInhabitantCode, ref clsMentalIllEmeTreRecordLJ_Drug_VO[] p_objEmeTreRecordDrugArr)
        {
            // Same status flow as the other lookups: the privilege result, then the service's
            // result, then -1 after an exception.
            Int64 lngRes = 0;
            // 检查调用权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplement_ljSelectServ", "m_lngGetEmeTreRecordDrug");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // Looks up the drug rows of one emergency treatment record, matched on both the
            // record's seqid_int and the resident code, active rows only. There is no ORDER BY, so
            // row order is whatever the database returns. There is also no employee join.
            string strSql = @"select t.seqid_int,
                                       t.seqdrugid_int,
                                       t.inhabitantcode_chr,
                                       t.status_int,
                                       t.drugname_vchr,
                                       t.drugdose_vchr,
                                       t.druguseage_vchr,
                                       t.drugeffect_vchr,
                                       t.drugother_vchr,
                                       t.drupdoseunit_vchr
                                 from t_cs_mentalilletrerecdrug_lj t
                                 where t.seqid_int = ?
                                 and t.inhabitantcode_chr = ?
                                 and t.status_int = 1";
            try
            {
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] dbParams = null;
                // Two parameter slots. Slot 0 binds to the seqid_int placeholder and slot 1 to the
                // inhabitant code, following the order of the ? marks in the SQL.
                objService.CreateDatabaseParameter(2, ref dbParams);
                // The sequence id is bound as passed, untrimmed, unlike the inhabitant code.
                dbParams[0].Value = p_strSeqID;
                // A null inhabitant code throws here. The error is logged, and -1 is returned.
                dbParams[1].Value = p_strInhabitantCode.Trim();

                DataTable dtbReturn = null;
                // The service's status becomes this method's result. Rows are read only if it is
                // positive.
                lngRes = objService.lngGetDataTableWithParameters(strSql, ref dtbReturn, dbParams);
                if (lngRes > 0)
                {
                    int iCount = dtbReturn.Rows.Count;
                    if (iCount > 0)
                    {
                        // An exception in the loop leaves this array partly filled for the caller,
                        // and -1 is returned.
                        p_objEmeTreRecordDrugArr = new clsMentalIllEmeTreRecordLJ_Drug_VO[iCount];
                        DataRow dr = null;
                        clsMentalIllEmeTreRecordLJ_Drug_VO objTempVO = null;
                        for (int i = 0; i < iCount; i++)
                        {
                            dr = dtbReturn.Rows[i];
                            objTempVO = new clsMentalIllEmeTreRecordLJ_Drug_VO();
                            // Both ids go through Convert.ToInt32 with DBNull mapped to 0. A drug
                            // row with no seqdrugid_int therefore reports 0.
                            objTempVO.m_lngseqid_int = (dr["seqid_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["seqid_int"]);
                            objTempVO.m_lngseqdrugid_int = (dr["seqdrugid_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["seqdrugid_int"]);
                            objTempVO.m_strinhabitantcode_chr = dr["inhabitantcode_chr"].ToString();
                            objTempVO.m_intstatus_int = (dr["status_int"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dr["status_int"]);
                            // Drug text fields are copied as stored, and null columns become empty
                            // strings.
                            objTempVO.m_strdrugname_vchr = dr["drugname_vchr"].ToString();
                            objTempVO.m_strdrugdose_vchr = dr["drugdose_vchr"].ToString();
                            objTempVO.m_strdruguseage_vchr = dr["druguseage_vchr"].ToString();
                            objTempVO.m_strdrugeffect_vchr = dr["drugeffect_vchr"].ToString();
                            objTempVO.m_strdrugother_vchr = dr["drugother_vchr"].ToString();
                            objTempVO.m_strdrupdoseunit_vchr = dr["drupdoseunit_vchr"].ToString();
                            p_objEmeTreRecordDrugArr[i] = objTempVO;
                        }
                    }
                    else
                    {
                        // A successful query with no matching drug rows leaves the caller with
                        // null.
                        p_objEmeTreRecordDrugArr = null;
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                lngRes = -1;
            }
            finally
            {
                // Only the principal and inhabitant code locals are cleared. None of these
                // parameters is passed by ref, so clearing them has no effect outside the method.
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 查询精神病人卡数据
        /// </summary>
        /// <param name="p_objPrincipal">调用者身份实例</param>
        /// <param name="p_dtResult">结果DataTable</param>
        /// <returns>返回记录数</returns>
        [AutoComplete]
        public long m_lngGetMentalRecord(IPrincipal p_objPrincipal, out DataTable p_dtResult)
        {
            // An out parameter must be assigned before any return, so it is set to null first. A
            // failed privilege check therefore gives the caller a null table.
            p_dtResult = null;
            Int64 lngRes = 0;
            // 检查调用权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsQueryServ", "m_lngGetMentalRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Returns one row per active mental illness record with an active resident record,
                // across all residents, since the query takes no parameters. The patient (status 1
                // or -1), card (status 1 or 3) and three employee lookups are left joins, so
                // missing matches give null columns. A patient with two qualifying cards, one with
                // status 1 and one with status 3, appears on two rows. The address parts are
                // joined with ||, which in Oracle treats a null part as empty.
                string strSql = @"select p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.birth_dat,p.sex_chr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,i.inhabitantcode_chr,
      (i.addressprovince_vchr||i.addresscity_vchr||i.addresscounty_vchr||i.addressvillage_vchr||i.addresshamlet_vchr||i.addressdoorplate_vchr) as homeaddress_vchr,
       i.familycode_chr,i.createdate_dat,i.modifydate_dat,e.lastname_vchr as jdr,f.lastname_vchr as xgr,c.patientcardid_chr,h.lastname_vchr as recorddocname_vchr,n.recordedate_dat as recorddate_dat
      from t_cs_mentalillnessinfo n inner join t_cs_inhabitantrecord_new i on  i.inhabitantcode_chr = n.inhabitantcode_chr and n.status_int = 1 and i.status_int = 1
      left outer join t_bse_patient p on p.patientid_chr = i.patientid_chr and (p.status_int = 1 or p.status_int = -1)
      left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr and (c.status_int = 1 or c.status_int = 3)
      left outer join t_bse_employee e on i.createdoctorid_chr=e.empid_chr
      left outer join t_bse_employee f on i.modifyuserid_chr = f.empid_chr
      left outer join t_bse_employee h on n.recordeid_chr = h.empid_chr";
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // The service fills p_dtResult directly, and its return value becomes this
                // method's result.
                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSql, ref p_dtResult);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception ex)
            {
                // The catch logs the error but does not set lngRes. After an exception, the method
                // returns the last value assigned, which is the positive privilege result if the
                // query call itself threw, and p_dtResult may still be null.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            // The return value is the privilege result when that is non-positive, otherwise the
            // last status from the table service.
            return lngRes;
        }
    }
}
