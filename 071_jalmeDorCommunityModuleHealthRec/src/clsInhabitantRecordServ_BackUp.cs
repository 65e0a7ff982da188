/*
 * Serves a community health-record middle tier: it updates and status-marks a resident's
 * daily-habit row, runs a combined resident search, loads one resident's base profile with or
 * without the death filter, and lists column comments for named tables. Each public method first
 * calls m_lngCheckCallPrivilege with its class and method name, and returns that result unchanged
 * when it is zero or less, before any SQL runs. Each query builds SQL text, binds positional "?"
 * parameters through a fresh clsHRPTableService, and returns the service's long result. Exceptions
 * are logged with clsLogText instead of being rethrown. The search method has two shapes: a fixed
 * multi-table query that fills an array of clsInhabitantRecord_VO plus counters, or a
 * caller-supplied column list that comes back as a DataTable.
 */
using System;
using System.Linq;
using System.EnterpriseServices;
using System.Data;
using System.Collections;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemVO;
using System.Security.Principal;

namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    public partial class clsInhabitantRecordServ : clsMiddleTierBase
    {
        /// <summary>
        /// 编辑饮食嗜好和个人生活行为习惯
        /// </summary>
        /// <param name="p_objPrincipal">操作人员</param>
        /// <param name="p_objVO">饮食嗜好和个人生活行为习惯实体</param>
        /// <returns>大于0表示成功 小于等于0表示失败 -100表示没有权限</returns>
        [AutoComplete]
        public long m_lngUpdateDialyHabit(IPrincipal p_objPrincipal, clsDialyHabit p_objVO)
        {
            long lngRes = 0;
            // A null value object ends the call before the privilege check and returns 0.
            if (p_objVO == null)
            {
                return lngRes;
            }
            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngUpdateDialyHabit");
                p_objPrincipal = null;
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Only the row whose status_int is 1 for the given inhabitant code is changed, so
                // a row already set to 0 by m_lngDeleteDialyHabit is never updated here.
                string strSql = @"update t_cs_dialyhabit t
   set t.eatpreference_chr = ?,
       t.eathabit_chr = ?,
       t.eatcase_chr = ?,
       t.smokecase_chr = ?,
       t.stopsmokecase_chr = ?,
       t.smokeage_int = ?,
       t.smokeyear_int = ?,
       t.smokenumber_chr = ?,
       t.stopsmoketime_int = ?,
       t.potationcase_chr = ?,
       t.stoppotationcase_chr = ?,
       t.potationage_int = ?,
       t.potationyear_int = ?,
       t.stoppotationtime_int = ?,
       t.potationtype_chr = ?,
       t.drinkteacase_chr = ?,
       t.exercisefrequency_chr = ?,
       t.exercisemanner_chr = ?,
       t.exercisetime_chr = ?,
       t.dialyhabit_chr = ?
 where t.status_int = 1
   and t.inhabitantcode_vchr = ?";
                // A new service object is made per call; CreateDatabaseParameter fills objparas by
                // ref with the requested number of parameters.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objparas = null;
                //参数化数据
                objHRPServ.CreateDatabaseParameter(21, ref objparas);
                // Parameters are positional: the 20 SET placeholders take indexes 0 to 19 in
                // column order, and the WHERE inhabitant code takes index 20, which is why 21
                // parameters are created. Reordering either the SQL columns or these assignments
                // would write values into the wrong columns.
                objparas[0].Value = p_objVO.m_strEatPreference;
                objparas[1].Value = p_objVO.m_strEatHabit;
                objparas[2].Value = p_objVO.m_strEatCase;
                objparas[3].Value = p_objVO.m_strSmokeCase;
                objparas[4].Value = p_objVO.m_strStopSmokeCase;
                objparas[5].Value = p_objVO.m_intSmokeAge;
                objparas[6].Value = p_objVO.m_intSomkeYear;
                objparas[7].Value = p_objVO.m_strSomkeNumber;
                objparas[8].Value = p_objVO.m_intStopSomkeTime;
                objparas[9].Value = p_objVO.m_strPotationCase;
                objparas[10].Value = p_objVO.m_strStopPotationCase;
                objparas[11].Value = p_objVO.m_intPotationAge;
                objparas[12].Value = p_objVO.m_intPotationYear;
                objparas[13].Value = p_objVO.m_intStopPotationTime;
                objparas[14].Value = p_objVO.m_strPotationType;
                objparas[15].Value = p_objVO.m_strDrinkTeaCase;
                objparas[16].Value = p_objVO.m_strExerciseFrequency;
                objparas[17].Value = p_objVO.m_strExerciseManner;
                objparas[18].Value = p_objVO.m_strExerciseTime;
                objparas[19].Value = p_objVO.m_strDialyHabit;
                objparas[20].Value = p_objVO.m_strInhabitantCode;
                //执行动作
                long lngAffectedRows = 0;
                // lngRes is the service's return code; lngAffectedRows is filled but not
                // consulted, so whether any row matched does not enter the result here.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectedRows, objparas);
                objHRPServ = null;
                strSql = null;
                objparas = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                // Any exception during binding or execution gives 0 after logging.
                lngRes = 0;
            }
            finally
            {
                p_objVO = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 删除饮食嗜好和个人生活行为习惯
        /// </summary>
        /// <param name="p_objPrincipal">操作人</param>
        /// <param name="p_strInhabitantCode">居民ID</param>
        /// <returns>大于0表示成功 小于等于0表示失败 -100表示没有权限</returns>
        [AutoComplete]
        public long m_lngDeleteDialyHabit(IPrincipal p_objPrincipal, string p_strInhabitantCode)
        {
            long lngRes = 0;
            // A null or empty code returns 0 without checking privilege.
            if (string.IsNullOrEmpty(p_strInhabitantCode))
            {
                return lngRes;
            }
            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngDeleteDialyHabit");
                p_objPrincipal = null;
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // The row is not removed. Its status_int is set to 0, which takes it out of the
                // status_int = 1 filter, so a second delete or a later m_lngUpdateDialyHabit call
                // matches no row.
                string strSql = @"update t_cs_dialyhabit t
   set t.status_int = ?
 where t.status_int = 1 
   and t.inhabitantcode_vchr = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objparas = null;
                //参数化数据
                objHRPServ.CreateDatabaseParameter(2, ref objparas);
                // Parameter 0 is the new status value and parameter 1 the inhabitant code,
                // matching the two placeholders in order.
                objparas[0].Value = 0;
                objparas[1].Value = p_strInhabitantCode;
                //执行动作
                long lngAffectedRows = 0;
                // As in the update, the result is the service's return code and the affected-row
                // count does not enter it.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectedRows, objparas);
                objHRPServ = null;
                strSql = null;
                objparas = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                p_strInhabitantCode = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 居民信息查询
        /// </summary>
        /// <param name="p_objPrincipal">操作用户</param>
        /// <param name="p_strConfigSQL">配置行SQL</param>
        /// <param name="p_strCondition">条件语句</param>
        /// <param name="p_arlParamList">参数列表</param>
        /// <param name="p_objRecordArr">居民信息列表</param>
        /// <param name="p_dtbResult">居民Table</param>
        /// <param name="p_intTotal">查询到的总条数</param>
        /// <returns>大于0操作成功 小于等于0操作失败 -100表示没有权限</returns>
        [AutoComplete]
        public long m_lngInhabitantIntegrateSelect(IPrincipal p_objPrincipal, string p_strConfigSQL, string p_strCondition, ArrayList p_arlParamList, out clsInhabitantRecord_VO[] p_objRecordArr, out DataTable p_dtbResult, out int p_intTotal, out int p_intMoveOut, out int p_intDeath,string p_strChronicSqlTable,string p_strChronicCondition)
        {
            // All out values are set first, so the early returns leave them as null or 0.
            p_objRecordArr = null;
            p_intTotal = 0;
            p_intMoveOut = 0;
            p_intDeath = 0;
            long lngRes = 0;
            p_dtbResult = null;

            // An empty p_strCondition ends the call with 0, so callers must pass a non-empty
            // condition even for a broad search. In both query shapes it is appended after
            // "i.status_int = 1 ", so it should begin with "and".
            if (string.IsNullOrEmpty(p_strCondition))
            {
                return lngRes;
            }
            string strSQL = string.Empty;
            try
            {
                //验证用户权限
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngInhabitantIntegrateSelect");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                //获取查询SQL
                if (string.IsNullOrEmpty(p_strConfigSQL))
                {
                    // Default query used when no column configuration is given. It uses implicit
                    // joins in the WHERE clause, with Oracle's (+) making the community and
                    // mental-illness rows optional. homeaddress_vchr is built in SQL by
                    // concatenating the seven address parts.
                    strSQL = @"select distinct p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.married_chr,(i.addressprovince_vchr||i.addresscity_vchr||i.addresscounty_vchr||i.addressvillage_vchr||i.addresshamlet_vchr||i.addressdoorplate_vchr||i.doorplatenum_vchr) as homeaddress_vchr,p.sex_chr,p.nationality_vchr,
                                            p.birth_dat,p.race_vchr,p.occupation_vchr,p.homephone_vchr,p.employer_vchr,
                                            p.homepc_chr,p.email_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,p.bloodtype_chr,i.seqid_int,p.villageaddress_vchr,c.patientcardid_chr,i.inhabitantcode_chr,
                                            i.communitycode_chr,i.familycode_chr,i.rehouseholder_vchr,i.enableddate_dat,i.disableddate_dat,i.issueorgan_vchr,
                                            i.residenttype_vchr,i.rhfeminine_vchr,i.culture_vchr,i.regionalism_vchr,i.workdate_dat,i.isrelevancy_int,
                                            i.createdate_dat,i.createdoctorid_chr,i.geneticdiseasehistory_vchr,i.deformitycase_vchr,i.paytype_vchr,
                                            i.archivesstatus_int,i.deathdate_dat,i.addressprovince_vchr,i.addresscity_vchr,i.addresscounty_vchr,i.addressvillage_vchr,i.addresshamlet_vchr,i.addressdoorplate_vchr,i.doorplatenum_vchr,
                                            i.fathername_vchr,i.fathercode_vchr,i.mothername_vchr,i.mothercode_vchr,i.residentcard_vchr,i.homephone_vchr as homephone,e.lastname_vchr doctorname_vchr,y.communityname_vchr
                                    from    t_bse_patient p,t_bse_patientcard c,t_cs_inhabitantrecord_new i,t_bse_employee e,t_cs_community y,t_cs_mentalillnessinfo d ";
                    // p_strChronicSqlTable is appended straight after the alias d, so a non-empty
                    // value must begin with a comma to add tables to the FROM list.
                    strSQL += p_strChronicSqlTable;
                    strSQL += @"
                                    where   p.patientid_chr = c.patientid_chr and
                                            p.patientid_chr = i.patientid_chr and
                                            i.createdoctorid_chr = e.empid_chr and
                                            i.communitycode_chr = y.communitycode_chr(+) and
                                            i.inhabitantcode_chr = d.inhabitantcode_chr(+) and";
                    // p_strChronicCondition lands between the trailing "and" above and the status
                    // predicates below, so a non-empty value must be a predicate that itself ends
                    // in "and".
                    strSQL += p_strChronicCondition;
                    // Patient status 1 or -1, card status 1 or 3, and inhabitant status 1 are
                    // required. A patient with several qualifying cards yields one row per card,
                    // because distinct cannot merge rows that differ in patientcardid_chr.
                    strSQL +=  @"
                                            (p.status_int = 1 or p.status_int = -1) and
                                            (c.status_int = 1 or c.status_int = 3) and
                                            i.status_int = 1 ";
                    strSQL += p_strCondition;
                }
                else   
                {
                    // Configured column text is lower-cased, and full table names are rewritten to
                    // the aliases used in the FROM clause below, so configured columns can name
                    // tables either way.
                    p_strConfigSQL = p_strConfigSQL.ToLower();
                    p_strConfigSQL = p_strConfigSQL.Replace("t_bse_patient", "p");
                    p_strConfigSQL = p_strConfigSQL.Replace("t_cs_inhabitantrecord_new", "i");
                    // These four name replacements only match after the rewrite above has turned
                    // the table prefix into "i.". For example,
                    // "t_cs_inhabitantrecord_new.lastname_vchr as modifyusername_vchr" becomes
                    // "i.lastname_vchr as modifyusername_vchr" and then "z.lastname_vchr as
                    // modifyusername_vchr". Each name is pointed at its own employee join: creator
                    // e, modifier z, deleter y and recorder x.
                    p_strConfigSQL = p_strConfigSQL.Replace("i.lastname_vchr as createdoctorname_vchr", "e.lastname_vchr as createdoctorname_vchr");
                    p_strConfigSQL = p_strConfigSQL.Replace("i.lastname_vchr as modifyusername_vchr", "z.lastname_vchr as modifyusername_vchr");
                    p_strConfigSQL = p_strConfigSQL.Replace("i.lastname_vchr as deleteusername_vchr", "y.lastname_vchr as deleteusername_vchr");
                    p_strConfigSQL = p_strConfigSQL.Replace("i.lastname_vchr as recordername_vchr", "x.lastname_vchr as recordername_vchr");
                    p_strConfigSQL = p_strConfigSQL.Replace("t_bse_employee", "e");
                    p_strConfigSQL = p_strConfigSQL.Replace("t_cs_chronicemain", "m");
                    p_strConfigSQL = p_strConfigSQL.Replace("t_cs_community", "y");
                    // A configured p.homeaddress_vchr is expanded into the seven address columns
                    // because this query has no combined address column; they are joined back
                    // together in C# after the query.
                    p_strConfigSQL = p_strConfigSQL.Replace("p.homeaddress_vchr", "i.addressprovince_vchr,i.addresscity_vchr,i.addresscounty_vchr,i.addressvillage_vchr,i.addresshamlet_vchr,i.addressdoorplate_vchr,i.doorplatenum_vchr");
                    // The {0} slot receives the configured column list through string.Format, so
                    // any brace characters in that list would be read as format items.
                    strSQL = @"select distinct {0}
                                    from    t_bse_patient p
left outer join t_cs_inhabitantrecord_new i on p.patientid_chr = i.patientid_chr ";
                    strSQL += "left outer join t_bse_employee e on i.createdoctorid_chr = e.empid_chr ";
                    strSQL += "left outer join t_cs_community y on i.communitycode_chr = y.communitycode_chr ";
                    // Separate employee subqueries give distinct aliases for the modifier, deleter
                    // and recorder names. The chronic, mental-illness and department joins are
                    // left outer joins, so a resident missing from them is still returned while
                    // their columns stay usable in p_strCondition.
                    strSQL += @"left outer join (select aa.lastname_vchr,aa.empid_chr from t_bse_employee aa) z on z.empid_chr=i.modifyuserid_chr
left outer join (select bb.lastname_vchr,bb.empid_chr from t_bse_employee bb) y on y.empid_chr=i.deleteuserid_chr
left outer join (select cc.lastname_vchr,cc.empid_chr from t_bse_employee cc) x on x.empid_chr=i.recorderid_chr
left outer join t_cs_chronicemain m on i.inhabitantcode_chr = m.inhabitantid_chr
left outer join t_cs_mentalillnessinfo d on i.inhabitantcode_chr=d.inhabitantcode_chr
left outer join t_bse_deptemp a on a.empid_chr = i.createdoctorid_chr
left outer join t_bse_deptdesc b on a.deptid_chr = b.deptid_chr
where  (p.status_int = 1 or p.status_int = -1) and y.status_int = 1 and i.status_int = 1 ";
                    strSQL = string.Format(strSQL, p_strConfigSQL);
                    strSQL += p_strCondition;
                }
                // The service object is disposed after the query in either branch.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                DataTable dtbResult = null;
                // p_arlParamList must be non-null. Its count decides between the unparameterised
                // call and binding one positional parameter per entry, in list order.
                int intCount = p_arlParamList.Count;
                if (intCount == 0)
                {
                    lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, ref dtbResult);
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
                else
                {
                    IDataParameter[] objParaArr = null;
                    objHRPServ.CreateDatabaseParameter(intCount, ref objParaArr);
                    for (int i = 0; i < intCount; i++)
                    {
                        // Entries are matched by runtime type name, so each must be non-null.
                        // DateTime values get DbType.DateTime explicitly, and all other types keep
                        // the parameter's default type.
                        if (p_arlParamList[i].GetType().Name == "DateTime")
                        {
                            objParaArr[i].DbType = DbType.DateTime;
                        }
                        objParaArr[i].Value = p_arlParamList[i];
                    }
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParaArr);
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }

                //p_strConfigSQL为空(说明是居民管理列表中的查询,需要返回clsInhabitantRecord_VO数组类型） 
                if (p_strConfigSQL != null && p_strConfigSQL.Trim().Length != 0 && lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0
                    && new string[] { "addressprovince_vchr", "addresscity_vchr", "addresscounty_vchr", "addressvillage_vchr", "addresshamlet_vchr", "addressdoorplate_vchr", "doorplatenum_vchr" }.All(dtbResult.Columns.Contains))
                {
                    // Reached only for a configured search that returned rows containing all seven
                    // address columns, as produced by the p.homeaddress_vchr expansion. A
                    // homeaddress_vchr string column is then added and filled per row;
                    // p_strConfigSQL at this point is the rewritten lower-case text.
                    dtbResult.Columns.Add(new DataColumn("homeaddress_vchr", Type.GetType("System.String")));

                    foreach (DataRow dr in dtbResult.Rows)
                    {
                        // Parts are trimmed and joined with no separator. For example, a province
                        // of "A " and a city of " B" with all other parts null give "AB", since
                        // DBNull converts to an empty string.
                        dr["homeaddress_vchr"] = dr["addressprovince_vchr"].ToString().Trim()
                            + dr["addresscity_vchr"].ToString().Trim()
                            + dr["addresscounty_vchr"].ToString().Trim()
                            + dr["addressvillage_vchr"].ToString().Trim()
                            + dr["addresshamlet_vchr"].ToString().Trim()
                            + dr["addressdoorplate_vchr"].ToString().Trim()
                            + dr["doorplatenum_vchr"].ToString().Trim();
                    }
                }
                // The branch depends only on whether configuration text was given: empty means the
                // default query and a value-object array, non-empty means the raw DataTable.
                if (string.IsNullOrEmpty(p_strConfigSQL) == true)
                {
                    if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                    {
                        // With no rows or a failed query, the array stays null and all three
                        // counters stay 0.
                        p_intTotal = dtbResult.Rows.Count;
                        // p_intMoveOut counts rows whose communitycode_chr equals an empty string,
                        // and p_intDeath counts rows with archivesstatus_int 1. Each ToTable
                        // copies the filtered view only to count it, and the last filter stays set
                        // on the table's DefaultView.
                        dtbResult.DefaultView.RowFilter = "communitycode_chr = ''";
                        p_intMoveOut = dtbResult.DefaultView.ToTable().Rows.Count;
                        dtbResult.DefaultView.RowFilter = "archivesstatus_int = 1";
                        p_intDeath = dtbResult.DefaultView.ToTable().Rows.Count;
                        // One value object is built per row, in result order.
                        p_objRecordArr = new clsInhabitantRecord_VO[p_intTotal];
                        DataRow dr = null;
                        clsInhabitantRecord_VO objReord = null;
                        for (int i = 0; i < p_intTotal; i++)
                        {
                            objReord = new clsInhabitantRecord_VO();
                            dr = dtbResult.Rows[i];

                            // Column names are written in upper case while the SQL uses lower
                            // case; DataRow lookup by name falls back to a case-insensitive match.
                            // SEQID_INT, ISRELEVANCY_INT and ARCHIVESSTATUS_INT are converted from
                            // their string form, so a null in any of them gives a FormatException.
                            // The catch below then returns 0, while p_objRecordArr keeps the
                            // objects built so far and nulls after them.
                            objReord.m_intSEQID_INT = System.Convert.ToInt32(dr["SEQID_INT"].ToString());
                            objReord.m_strINHABITANTCODE_CHR = dr["INHABITANTCODE_CHR"].ToString().Trim();
                            objReord.m_strCOMMUNITYCODE_CHR = dr["COMMUNITYCODE_CHR"].ToString().Trim();
                            objReord.m_strFAMILYCODE_CHR = dr["FAMILYCODE_CHR"].ToString().Trim();
                            objReord.m_strREHOUSEHOLDER_VCHR = dr["REHOUSEHOLDER_VCHR"].ToString().Trim();

                            // Name, sex and other demographics come from the patient table p,
                            // while community, family and archive fields come from the resident
                            // record i.
                            objReord.m_strINHABITANTNAME_VCHR = dr["LASTNAME_VCHR"].ToString().Trim();
                            objReord.m_strSEX_VCHR = dr["SEX_CHR"].ToString().Trim();
                            // Null dates become DateTime.MinValue rather than staying empty, so
                            // callers must test against that value.
                            objReord.m_dtmBIRTHDATE_DAT = dr["BIRTH_DAT"] == DBNull.Value ? DateTime.MinValue : System.Convert.ToDateTime(dr["BIRTH_DAT"]);
                            objReord.m_strIDCARD_VCHR = dr["IDCARD_CHR"].ToString().Trim();
                            objReord.m_dtmENABLEDDATE_DAT = dr["ENABLEDDATE_DAT"] == DBNull.Value ? DateTime.MinValue : System.Convert.ToDateTime(dr["ENABLEDDATE_DAT"]);
                            objReord.m_dtmDISABLEDDATE_DAT = dr["DISABLEDDATE_DAT"] == DBNull.Value ? DateTime.MinValue : System.Convert.ToDateTime(dr["DISABLEDDATE_DAT"]);

                            objReord.m_strISSUEORGAN_VCHR = dr["ISSUEORGAN_VCHR"].ToString().Trim();
                            objReord.m_strWORKPLACE_VCHR = dr["EMPLOYER_VCHR"].ToString().Trim();
                            // HOMEPHONE_VCHR here is p.homephone_vchr from the patient table; the
                            // resident record's own phone is read further down through the
                            // HOMEPHONE alias.
                            objReord.m_strPHONENUMBER_VCHR = dr["HOMEPHONE_VCHR"].ToString().Trim();
                            objReord.m_strLINKMANNAME_VCHR = dr["CONTACTPERSONLASTNAME_VCHR"].ToString().Trim();
                            objReord.m_strLINKMANPHONENUMBER_VCHR = dr["CONTACTPERSONPHONE_VCHR"].ToString().Trim();
                            objReord.m_strRESIDENTTYPE_VCHR = dr["RESIDENTTYPE_VCHR"].ToString().Trim();
                            objReord.m_strNATIONALITY_VCHR = dr["NATIONALITY_VCHR"].ToString().Trim();
                            objReord.m_strNATION_VCHR = dr["RACE_VCHR"].ToString().Trim();
                            objReord.m_strBLOODTYPE_VCHR = dr["BLOODTYPE_CHR"].ToString().Trim();
                            objReord.m_strRHFEMININE_VCHR = dr["RHFEMININE_VCHR"].ToString().Trim();
                            objReord.m_strCULTURE_VCHR = dr["CULTURE_VCHR"].ToString().Trim();
                            objReord.m_strCAREER_VCHR = dr["OCCUPATION_VCHR"].ToString().Trim();
                            objReord.m_strMARRIAGE_VCHR = dr["MARRIED_CHR"].ToString().Trim();
                            objReord.m_strFEETYPE_VCHR = dr["PAYTYPE_VCHR"].ToString().Trim();
                            // HOMEADDRESS_VCHR is the concatenated address column built in the
                            // default SQL.
                            objReord.m_strHOMEADDRESS_VCHR = dr["HOMEADDRESS_VCHR"].ToString().Trim();
                            objReord.m_strPOSTALCODE_VCHR = dr["HOMEPC_CHR"].ToString().Trim();
                            objReord.m_strREGIONALISM_VCHR = dr["REGIONALISM_VCHR"].ToString().Trim();
                            objReord.m_dtmWORKDATE_DAT = dr["WORKDATE_DAT"] == DBNull.Value ? DateTime.MinValue : System.Convert.ToDateTime(dr["WORKDATE_DAT"]);
                            objReord.m_strEMAILADDRESS_VCHR = dr["EMAIL_VCHR"].ToString().Trim();
                            objReord.m_intISRELEVANCY_INT = System.Convert.ToInt32(dr["ISRELEVANCY_INT"].ToString().Trim());
                            objReord.m_strPATIENTID_CHR = dr["PATIENTID_CHR"].ToString().Trim();
                            objReord.m_strPATIENTCARDID_CHR = dr["PATIENTCARDID_CHR"].ToString().Trim();
                            objReord.m_dtmCREATEDATE_DAT = dr["CREATEDATE_DAT"] == DBNull.Value ? DateTime.MinValue : System.Convert.ToDateTime(dr["CREATEDATE_DAT"]);
                            objReord.m_strCREATEDOCTORID_CHR = dr["CREATEDOCTORID_CHR"].ToString().Trim();
                            // DOCTORNAME_VCHR is the creating employee's name from the e join on
                            // createdoctorid_chr.
                            objReord.m_strCREATEDOCTORNAME_VCHR = dr["DOCTORNAME_VCHR"].ToString().Trim();
                            objReord.m_strGENETICDISEASEHISTORY_VCHR = dr["GENETICDISEASEHISTORY_VCHR"].ToString().Trim();

                            objReord.m_strDEFORMITYCASE_VCHR = dr["DEFORMITYCASE_VCHR"].ToString().Trim();
                            // m_intDEATH_INT is taken from archivesstatus_int, the same column the
                            // death counter above filters on the value 1.
                            objReord.m_intDEATH_INT = System.Convert.ToInt32(dr["ARCHIVESSTATUS_INT"].ToString());
                            objReord.m_dtmDEATHDATE_DAT = dr["DEATHDATE_DAT"] == DBNull.Value ? DateTime.MinValue : System.Convert.ToDateTime(dr["DEATHDATE_DAT"]);
                            objReord.m_strADDRESSPROVINCE_VCHR = dr["ADDRESSPROVINCE_VCHR"].ToString().Trim();
                            objReord.m_strADDRESSCITY_VCHR = dr["ADDRESSCITY_VCHR"].ToString().Trim();
                            objReord.m_strADDRESSCOUNTY_VCHR = dr["ADDRESSCOUNTY_VCHR"].ToString().Trim();
                            objReord.m_strADDRESSVILLAGE_VCHR = dr["ADDRESSVILLAGE_VCHR"].ToString().Trim();
                            objReord.m_strADDRESSHAMLET_VCHR = dr["ADDRESSHAMLET_VCHR"].ToString().Trim();
                            objReord.m_strADDRESSDOORPLATE_VCHR = dr["ADDRESSDOORPLATE_VCHR"].ToString().Trim();
                            objReord.m_strDoorPlateNum_vchr = dr["DOORPLATENUM_VCHR"].ToString().Trim();
                            objReord.m_strFATHERNAME_VCHR = dr["FATHERNAME_VCHR"].ToString().Trim();
                            objReord.m_strFATHERCODE_VCHR = dr["FATHERCODE_VCHR"].ToString().Trim();
                            objReord.m_strMOTHERNAME_VCHR = dr["MOTHERNAME_VCHR"].ToString().Trim();
                            objReord.m_strMOTHERCODE_VCHR = dr["MOTHERCODE_VCHR"].ToString().Trim();
                            objReord.m_strRESIDENTCARD_VCHR = dr["RESIDENTCARD_VCHR"].ToString().Trim();
                            objReord.m_strHOMEPHONE_VCHR = dr["HOMEPHONE"].ToString().Trim();
                            // communityname_vchr can be null because the community join is
                            // optional; ToString then yields an empty string.
                            objReord.m_strCommunityName_vchr = dr["communityname_vchr"].ToString().Trim();
                            p_objRecordArr[i] = objReord;
                        }
                    }
                }
                //p_strConfigSQL不为空(说明是配置行查询,需要返回DataTable格式） 
                else
                {
                    // Configured searches return the DataTable as is, with p_intTotal set to its
                    // row count. p_objRecordArr stays null, and p_intMoveOut and p_intDeath stay
                    // 0.
                    p_intTotal = dtbResult.Rows.Count;
                    p_dtbResult = dtbResult;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
                // Any exception, including the conversions above, makes the whole call return 0
                // after logging.
                lngRes = 0;
            }
            finally
            {
                p_strCondition = "";
                p_arlParamList = null;
                p_strConfigSQL = "";
            }
            return lngRes;
        }

        /// <summary>
        /// 根据居民ID查询居民信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantCode"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetSpecifyInhabitantByCode(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsInhabitantBaseInfo_VO p_objRecord)
        {
            p_objRecord = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantCode))
            {
                return lngRes;
            }

            //验证用户权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetSpecifyInhabitantByCode");
            // The privilege check runs outside the try block, so an exception from it reaches the
            // caller rather than being logged here.
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Reads t_cs_inhabitantrecord, not the _new table used by the search, and accepts
                // a resident only when moveout_int, death_int and status_int are all 1. Sex,
                // culture and career are stored as dictionary ids and turned into display names
                // through three left joins on t_cs_dict, so an unknown id gives an empty name
                // rather than dropping the row.
                string strSql = @"select t.inhabitantcode_chr,
       t.familycode_chr,
       t.inhabitantname_vchr,
       t.birthdate_dat,
       t.workplace_vchr,
       t.linkaddress_vchr,
       t.familyaddress_vchr,
       t.fathername_vchr,
       t.mathername_vchr,
       t.fixphone_vchr,
       t.mobilephone_vchr,
       a.dictname_vchr sex,
       b.dictname_vchr culture,
       c.dictname_vchr careet
  from t_cs_inhabitantrecord t
  left outer join t_cs_dict a on a.dictseqid_chr = t.sex_int
  left outer join t_cs_dict b on b.dictseqid_chr = t.culture_int
  left outer join t_cs_dict c on c.dictseqid_chr = t.career_int
 where t.moveout_int = 1
   and t.death_int = 1
   and t.status_int = 1
   and t.inhabitantcode_chr = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParas = null;
                //参数化数据
                objHRPServ.CreateDatabaseParameter(1, ref objParas);
                // The inhabitant code is the only parameter and fills the single placeholder.
                objParas[0].Value = p_strInhabitantCode;
                DataTable dtbResult = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbResult, objParas);
                objParas = null;
                objHRPServ = null;
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_objRecord = new clsInhabitantBaseInfo_VO();
                    // Only the first matching row is used; with no row, p_objRecord stays null
                    // while lngRes still carries the query result.
                    DataRow dr = dtbResult.Rows[0];
                    p_objRecord.m_strInhabitantID = dr["inhabitantcode_chr"].ToString();
                    p_objRecord.m_strInhabitantName = dr["inhabitantname_vchr"].ToString();
                    p_objRecord.m_strFamilyCode = dr["familycode_chr"].ToString();
                    p_objRecord.m_strFatherName = dr["fathername_vchr"].ToString();
                    p_objRecord.m_strMotherName = dr["mathername_vchr"].ToString();
                    p_objRecord.m_strWorkPlace = dr["workplace_vchr"].ToString();
                    // The SQL alias is spelled careet, and the lookup uses the same spelling.
                    p_objRecord.m_strCareer = dr["careet"].ToString();
                    p_objRecord.m_strSex = dr["sex"].ToString();
                    // The birth date becomes text using the yyyy年MM月dd pattern, or an empty string
                    // when null.
                    p_objRecord.m_strBirthday = dr["birthdate_dat"] != DBNull.Value ? System.Convert.ToDateTime(dr["birthdate_dat"]).ToString("yyyy年MM月dd") : "";
                    p_objRecord.m_strPhoneNum = dr["fixphone_vchr"].ToString();
                    p_objRecord.m_strMobilePhone = dr["mobilephone_vchr"].ToString();
                    p_objRecord.m_strLinkAddress = dr["linkaddress_vchr"].ToString();
                    p_objRecord.m_strFamilyAddress = dr["familyaddress_vchr"].ToString();
                    p_objRecord.m_strCulture = dr["culture"].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_strInhabitantCode = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据居民ID查询居民信息（包括死亡）
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantCode"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetSpecifyInhabitantByCodeIncludeDeath(IPrincipal p_objPrincipal,string p_strInhabitantCode, out clsInhabitantBaseInfo_VO p_objRecord)
        {
            p_objRecord = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantCode))
            {
                return lngRes;
            }

            //验证用户权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetSpecifyInhabitantByCode");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Same lookup as m_lngGetSpecifyInhabitantByCode but without the death_int
                // condition, so a resident is returned whatever its death_int value, as long as
                // moveout_int and status_int are 1. mobilephone_vchr is not selected, so
                // m_strMobilePhone is left unset on the result.
                string strSql = @"select t.inhabitantcode_chr,
       t.familycode_chr,
       t.inhabitantname_vchr,
       t.birthdate_dat,
       t.workplace_vchr,
       t.linkaddress_vchr,
       t.familyaddress_vchr,
       t.fathername_vchr,
       t.mathername_vchr,
       t.fixphone_vchr,
       a.dictname_vchr sex,
       b.dictname_vchr culture,
       c.dictname_vchr careet
  from t_cs_inhabitantrecord t
  left outer join t_cs_dict a on a.dictseqid_chr = t.sex_int
  left outer join t_cs_dict b on b.dictseqid_chr = t.culture_int
  left outer join t_cs_dict c on c.dictseqid_chr = t.career_int
 where t.moveout_int = 1
   and t.status_int = 1
   and t.inhabitantcode_chr = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParas = null;
                //参数化数据
                objHRPServ.CreateDatabaseParameter(1, ref objParas);
                objParas[0].Value = p_strInhabitantCode;
                DataTable dtbResult = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbResult, objParas);
                objParas = null;
                objHRPServ = null;
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    // As in the method above, only the first row is mapped, and a missing row
                    // leaves p_objRecord null.
                    p_objRecord = new clsInhabitantBaseInfo_VO();
                    DataRow dr = dtbResult.Rows[0];
                    p_objRecord.m_strInhabitantID = dr["inhabitantcode_chr"].ToString();
                    p_objRecord.m_strInhabitantName = dr["inhabitantname_vchr"].ToString();
                    p_objRecord.m_strFamilyCode = dr["familycode_chr"].ToString();
                    p_objRecord.m_strFatherName = dr["fathername_vchr"].ToString();
                    p_objRecord.m_strMotherName = dr["mathername_vchr"].ToString();
                    p_objRecord.m_strWorkPlace = dr["workplace_vchr"].ToString();
                    p_objRecord.m_strCareer = dr["careet"].ToString();
                    p_objRecord.m_strSex = dr["sex"].ToString();
                    p_objRecord.m_strBirthday = dr["birthdate_dat"] != DBNull.Value ? System.Convert.ToDateTime(dr["birthdate_dat"]).ToString("yyyy年MM月dd") : "";
                    p_objRecord.m_strPhoneNum = dr["fixphone_vchr"].ToString();
                    p_objRecord.m_strLinkAddress = dr["linkaddress_vchr"].ToString();
                    p_objRecord.m_strFamilyAddress = dr["familyaddress_vchr"].ToString();
                    p_objRecord.m_strCulture = dr["culture"].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_strInhabitantCode = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据表名获取表中相关的列名
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strTableName"></param>
        /// <param name="p_objResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetTabelName(IPrincipal p_objPrincipal, string p_strTableName, out DataTable p_objResult)
        {
            // p_objResult is created before any check, so callers receive a DataTable even on the
            // early returns; the service call below takes it by ref.
            p_objResult = new DataTable();
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strTableName))
            {
                return lngRes;
            }
            try
            {
                //验证用户权限
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetTabelName");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Reads Oracle's user_col_comments dictionary view for the current schema, giving
                // one row per column with its comment, sorted by table name.
                string strSQL = @"select table_name,column_name,comments
  from user_col_comments
 where lower(table_name) in ({0}) order by table_name";
                // p_strTableName is placed verbatim in the IN list and compared with
                // lower(table_name). It must therefore be a comma-separated list of quoted
                // lower-case names, for example 't_cs_dialyhabit','t_bse_patient'; upper-case
                // names match nothing.
                strSQL = string.Format(strSQL, p_strTableName);
                clsHRPTableService objHRPServ = new clsHRPTableService();
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, ref p_objResult);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_strTableName = null;
            }
            return lngRes;
        }


    }
}
