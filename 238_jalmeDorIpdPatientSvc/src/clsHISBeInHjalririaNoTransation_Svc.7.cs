using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Patient.Svc
{
    public partial class clsHISBeInHjalririaNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// Lists patients with a transfer row of type 3, 4 or 5 that still has no target bed,
        /// leaving out those whose current department is in the department list fetched for
        /// p_strAreaID. Returns -1 with a null array on a failed privilege check, a null department
        /// list or any exception; otherwise it returns the data layer's result code.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetAllUnArrangeBedPatient(IPrincipal p_objPrincipal, String p_strAreaID, out clsBIHPatientBaseInfoVO[] p_BIHPatientBaseInfoVOArr, string p_strHjalririaID)
        {
            clsT_BSE_DEPTDESC_VO[] objDeptDescVOArr = null;
            // The department list is fetched before the privilege check, and its own return code
            // is ignored. Only a null array stops the method further down.
            this.m_lngGetDeptArrByNurseUnitID(p_objPrincipal, p_strAreaID, out objDeptDescVOArr, p_strHjalririaID);



            p_BIHPatientBaseInfoVOArr = null;
            DataTable dtbRecord = new DataTable();

            long lngRes = 0;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                                          "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                                          "m_lngGetAllUnArrangeBedPatient");
            if (lngRes < 0)
            {
                return -1;
            }

            // Joins register, transfer, register detail, the HIS relation row and the flag row
            // that names a.state_int, all as inner joins, so a register missing any of these is
            // not listed. The three department names are outer joined, so a missing department
            // leaves its name empty. The scalar subquery takes at most one active (status_int 2)
            // order whose dictionary entry belongs to the nursing category, and yields null when
            // there is none. The text ends open after 'not in (' and is completed below.
            String strSql = @" select   a.registerid_chr, a.inpatient_dat, 
                                     a.inpatientid_chr, a.deptid_chr as targetdeptid_chr,
                                     a.icd10diagtext_vchr, a.state_int, 
                                     b.des_vchr, b.modify_dat, b.type_int,
                                     b.sourcedeptid_chr as sourcedeptid_chr,b.sourceareaid_chr as sourceareaid_chr,
                                     c.flgname_vchr as status,
                                     d.name_vchr, d.birth_dat, d.sex_chr, 
                                     e.deptname_vchr as targetdeptname,
                                     f.hisinpatientdate,
                                     g.deptname_vchr as sourcedeptname,
                                     h.deptname_vchr as sourceareaname,
                                     (select h.name_chr as eatdiccate
                                        from t_bse_bih_orderdic h,
                                             t_opr_bih_order i,
                                             t_bse_bih_specordercate j
                                       where h.orderdicid_chr = i.orderdicid_chr
                                         and h.ordercateid_chr = j.nursecate
                                         and i.status_int = 2
                                         and rownum = 1
                                         and a.registerid_chr = i.registerid_chr) nursecate
                                from t_opr_bih_register a,
                                     t_opr_bih_transfer b,
                                     t_sys_flg_table c,
                                     t_opr_bih_registerdetail d,
                                     t_bse_deptdesc e,
                                     t_bse_hisemr_relation f,
                                     t_bse_deptdesc g,
                                     t_bse_deptdesc h
                               where a.registerid_chr = b.registerid_chr
                                 and a.registerid_chr = d.registerid_chr
                                 and a.registerid_chr = f.registerid_chr
                                 and a.deptid_chr = e.deptid_chr(+)
                                 and b.sourcedeptid_chr = g.deptid_chr(+)
                                 and b.sourceareaid_chr = h.deptid_chr(+)
                                 and a.state_int = c.flg_int
                                 and c.tablename_vchr = 't_opr_bih_register'
                                 and c.columnname_vchr = 'state_int'
                                 and a.pstatus_int = 0
                                 and a.status_int = 1
                                 and b.type_int in (3, 4, 5)
                                 and b.targetbedid_chr is null
                                 and a.deptid_chr not in (";

            IDataParameter[] objNurseUnitArrParam = null;
            clsHRPTableService objHRPSvc = null;

            // Collects one '?' per department so that every value in the NOT IN list is bound as a
            // parameter rather than written into the SQL.
            string strInSql = "";
            try
            {
                objHRPSvc = new clsHRPTableService();
                // A null list returns -1 from inside the try, so the catch does not run and the
                // output stays null.
                if (objDeptDescVOArr == null)
                {
                    return -1;
                }
                objHRPSvc.CreateDatabaseParameter(objDeptDescVOArr.Length, ref objNurseUnitArrParam);
                // Each department id goes into the parameter at the same index as its '?' mark.
                // For three departments the loop leaves '?,?,?,' and the Remove below cuts the
                // trailing comma to give '?,?,?'.
                for (int i = 0; i < objDeptDescVOArr.Length; i++)
                {
                    // If CreateDatabaseParameter leaves the array null, the marks are still
                    // appended but no values are bound to them.
                    if (objNurseUnitArrParam != null)
                    {
                        objNurseUnitArrParam[i].Value = objDeptDescVOArr[i].m_strDEPTID_CHR;
                    }
                    strInSql += "?,";
                }

                // With an empty department array strInSql is empty, so Remove(-1) throws
                // ArgumentOutOfRangeException and the catch returns -1 with a null output.
                strInSql = strInSql.Remove(strInSql.Length - 1);
                // Closes the list and orders the rows by the register's modify_dat; the output
                // array keeps that order.
                strSql = strSql + strInSql + @")
                            order by a.modify_dat";
                // The data layer's code becomes the method result. The mapping below depends only
                // on the row count, not on this code.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbRecord, objNurseUnitArrParam);
                objHRPSvc.Dispose();

                // The array is sized from the row count, so a query with no rows gives an empty
                // array rather than null.
                p_BIHPatientBaseInfoVOArr = new clsBIHPatientBaseInfoVO[dtbRecord.Rows.Count];

                for (int i = 0; i < dtbRecord.Rows.Count; i++)
                {
                    p_BIHPatientBaseInfoVOArr[i] = new clsBIHPatientBaseInfoVO();
                    p_BIHPatientBaseInfoVOArr[i].m_strRegisterId_chr = dtbRecord.Rows[i]["registerid_chr"].ToString().Trim();
                    // Dates are written as 'yyyy-MM-dd HH:mm'. A null inpatient_dat, birth_dat or
                    // modify_dat makes Convert.ToDateTime throw, which sends the whole call to the
                    // catch and discards every row built so far.
                    p_BIHPatientBaseInfoVOArr[i].m_strInpatient_dat = Convert.ToDateTime(dtbRecord.Rows[i]["inpatient_dat"]).ToString("yyyy-MM-dd HH:mm");
                    p_BIHPatientBaseInfoVOArr[i].m_strInpatientId_chr = dtbRecord.Rows[i]["inpatientid_chr"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strICD10DiagText_vchr = dtbRecord.Rows[i]["icd10diagtext_vchr"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strState_int = dtbRecord.Rows[i]["state_int"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strStatus = dtbRecord.Rows[i]["status"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strName_vchr = dtbRecord.Rows[i]["name_vchr"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strBirth_dat = Convert.ToDateTime(dtbRecord.Rows[i]["birth_dat"]).ToString("yyyy-MM-dd HH:mm");
                    p_BIHPatientBaseInfoVOArr[i].m_strSex_chr = dtbRecord.Rows[i]["sex_chr"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strCurrentDeptId_chr = dtbRecord.Rows[i]["targetdeptid_chr"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strCurrentDeptName_vchr = dtbRecord.Rows[i]["targetdeptname"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strSourceDeptName_vchr = dtbRecord.Rows[i]["sourcedeptname"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strSourceDeptId_chr = dtbRecord.Rows[i]["sourcedeptid_chr"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strSourceNurseunitName_vchr = dtbRecord.Rows[i]["sourceareaname"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strSourceNurseunitId_chr = dtbRecord.Rows[i]["sourceareaid_chr"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strDes_vchr = dtbRecord.Rows[i]["des_vchr"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strModify_dat = Convert.ToDateTime(dtbRecord.Rows[i]["modify_dat"]).ToString("yyyy-MM-dd HH:mm");
                    p_BIHPatientBaseInfoVOArr[i].m_strType_int = dtbRecord.Rows[i]["type_int"].ToString().Trim();
                    // hisinpatientdate is copied as plain text, without the date formatting
                    // applied to the three dates above.
                    p_BIHPatientBaseInfoVOArr[i].m_strHISInpatientDateHIS = dtbRecord.Rows[i]["hisinpatientdate"].ToString().Trim();
                    // nursecate is null when the subquery finds no matching order, and DBNull's
                    // ToString gives an empty string.
                    p_BIHPatientBaseInfoVOArr[i].m_strNursecate = dtbRecord.Rows[i]["nursecate"].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                // The error is logged, the output array is reset to null and the method returns -1.
                p_BIHPatientBaseInfoVOArr = null;
                lngRes = -1;
                string strMessage = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;

        }
        /// <summary>
        /// Returns the beds of nurse unit p_strAreaid_chr whose status is in p_strStatus, with sex
        /// name and default department name, sorted by bed_no. The return value is the data layer's
        /// code, or -1 when the privilege check fails.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetBedShortInfoByAreaID(IPrincipal p_objPrincipal,
                                         String p_strAreaid_chr,
                                         String p_strStatus,
                                         out clsT_Bse_Bed_VO[] p_objResultArr,
                                         string p_strHjalririaID)
        {

            // Starting with an empty array means the caller never receives null, even after a
            // failed privilege check or an exception.
            p_objResultArr = new clsT_Bse_Bed_VO[0];

            long lngRes = 0;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                                          "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                                          "m_lngGetBedShortInfoByAreaID");
            if (lngRes < 0)
            {
                return -1;
            }

            // The leave subquery keeps only leave records with status 1 and pstatus 0, and it is
            // outer joined. Beds without such a record still appear, with a null outhjalriria_dat.
            // The inner joins drop beds that lack a matching department row or a sex flag row.
            string strSql = @"select t1.bedid_chr,
       t1.bed_no,
       t1.code_chr,
       t1.defaultdeptid_vchr,
       t1.status_int,
       t2.flgname_vchr as sexname,
       t3.deptname_vchr as defaultdeptname,
       t4.outhjalriria_dat
  from t_bse_bed t1,
       t_sys_flg_table t2,
       t_bse_deptdesc t3,
       (select t.registerid_chr, t.outhjalriria_dat
          from t_opr_bih_leave t
         where t.status_int = 1
           and t.pstatus_int = 0) t4
 where t1.nurseunitid_vchr = ?
   and t1.status_int in (" + m_strSanitizeStatusList(p_strStatus) + @")
   and t2.tablename_vchr = 't_bse_bed'
   and t2.columnseq_int = 5
   and t1.sex_int = t2.flg_int
   and t1.defaultdeptid_vchr = t3.deptid_chr
   and t1.bihregisterid_chr = t4.registerid_chr(+)";


            // p_strStatus passes through m_strSanitizeStatusList before it is spliced into the IN
            // clause, so only integers reach the SQL text. The area id is the single bound
            // parameter.
            try
            {
                DataTable dtbResult = new DataTable();
                IDataParameter[] objParam = null;
                clsHRPTableService objHRPSvc =
                    new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(1, ref objParam);
                objParam[0].Value = p_strAreaid_chr;

                lngRes = 0;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql,
                                                               ref dtbResult,
                                                               objParam);

                objHRPSvc.Dispose();

                // Needs both a positive result code and at least one row. Otherwise the empty
                // array from the start is returned together with the raw code.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    List<clsT_Bse_Bed_VO> lstone = new List<clsT_Bse_Bed_VO>(dtbResult.Rows.Count);

                    // Select with an empty filter keeps every row and sorts them by bed_no in
                    // memory, because the SQL itself has no ORDER BY.
                    DataRow[] objRows = dtbResult.Select("", "bed_no");
                    DataRow objRow = null;
                    int intStatus = 0;
                    // A bed in status 6 is listed only once its outhjalriria_dat has passed. A
                    // status 6 bed whose leave date is still in the future is skipped.
                    const int intDimissionStatus = 6;
                    DateTime dtmOutHjalririaDate = DateTime.MinValue;
                    clsT_Bse_Bed_VO objNewVo = null;
                    for (int i = 0; i < objRows.Length; i++)
                    {
                        objRow = objRows[i];
                        // A null status_int makes Convert.ToInt32 throw, which ends the loop in
                        // the catch with p_objResultArr still empty, since it is only assigned
                        // after the loop.
                        intStatus = Convert.ToInt32(objRow["status_int"]);
                        // A status 6 bed whose outhjalriria_dat is null, because no leave record
                        // matched, passes this check and is listed.
                        if (intStatus == intDimissionStatus && objRow["outhjalriria_dat"] != DBNull.Value)
                        {
                            // The leave date is compared with the server's local clock through
                            // DateTime.Now.
                            dtmOutHjalririaDate = Convert.ToDateTime(objRow["outhjalriria_dat"]);
                            if (dtmOutHjalririaDate > DateTime.Now)
                            {
                                continue;
                            }
                        }

                        // Only id, code, sex name and default department are copied. bed_no and
                        // status_int are read for sorting and filtering but are not stored in the
                        // value object.
                        objNewVo = new clsT_Bse_Bed_VO();
                        objNewVo.m_strBEDID_CHR = objRow["bedid_chr"].ToString().Trim();
                        objNewVo.m_strCODE_CHR = objRow["code_chr"].ToString().Trim();
                        objNewVo.m_strSexName = objRow["sexname"].ToString().Trim();
                        objNewVo.m_strDefaultDeptID = objRow["defaultdeptid_vchr"].ToString().Trim();
                        objNewVo.m_strDefaultDeptName = objRow["defaultdeptname"].ToString().Trim();
                        lstone.Add(objNewVo);
                    }
                    lstone.TrimExcess();
                    p_objResultArr = lstone.ToArray();
                }
            }
            catch (Exception objEx)
            {
                // The catch only logs, so lngRes keeps whatever value it held when the exception
                // was thrown.
                string strMessage = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }


        /// <summary>
        /// 根据病区和床位状态获得床位信息，同时附带默认科室,并且按照科室分两块，按照床号排序
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strAreaid_chr">病区ID</param>
        /// <param name="p_strStatus">床位状态</param>
        /// <param name="p_objResultArr">查询结果</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strDefaultDeptId_chr">科室ID</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetBedShortInfoByAreaIDDefaultDeptID(IPrincipal p_objPrincipal,
                                         String p_strAreaid_chr,
                                         String p_strStatus,
                                         String p_strDefaultDeptId_chr,
                                         out clsT_Bse_Bed_VO[] p_objResultArr,
                                         string p_strHjalririaID)
        {

            // p_objResultArr starts empty and is replaced only when the query returns rows with a
            // positive code.
            p_objResultArr = new clsT_Bse_Bed_VO[0];
            long lngRes = 0;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                                          "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                                          "m_lngGetBedShortInfoByAreaIDDefaultDeptID");
            if (lngRes < 0)
            {
                return -1;
            }


            // t3 holds every matching bed of the area, and t4 the same beds limited to
            // p_strDefaultDeptId_chr. The outer join on bedid_chr keeps every t3 bed, and the
            // selected flag comes from t4, so beds of the given department get 0 and all others
            // get null. Oracle sorts nulls last in ascending order, so the department's beds come
            // first, each block ordered by code_chr. Example: beds A1 in department X and B1 in
            // department Y, queried with X, give A1 with flag 0 and then B1 with a null flag.
            string strSql = @"select t3.bedid_chr, t3.code_chr, t3.sexname,t3.defaultdeptid_vchr,t3.deptdefaultname, t4.flag
                                  from (select t1.bedid_chr, t1.code_chr,t1.defaultdeptid_vchr, t2.flgname_vchr as sexname, t5.deptname_vchr as deptdefaultname,1 as flag
                                          from t_bse_bed t1, t_sys_flg_table t2, t_bse_deptdesc t5
                                         where t1.nurseunitid_vchr = ?
                                           and t1.status_int in (" + m_strSanitizeStatusList(p_strStatus) + @")
                                           and t2.tablename_vchr = 't_bse_bed'
                                           and t2.columnseq_int = 5
                                           and t1.sex_int = t2.flg_int
                                           and t1.defaultdeptid_vchr = t5.deptid_chr
                                         ) t3,
                                         (select t1.bedid_chr, t1.code_chr,t1.defaultdeptid_vchr, t2.flgname_vchr as sexname, t5.deptname_vchr as deptdefaultname,0 as flag
                                          from t_bse_bed t1, t_sys_flg_table t2, t_bse_deptdesc t5
                                         where t1.nurseunitid_vchr = ?
                                           and t1.status_int in (" + m_strSanitizeStatusList(p_strStatus) + @")
                                           and t1.defaultdeptid_vchr = ?
                                           and t2.tablename_vchr = 't_bse_bed'
                                           and t2.columnseq_int = 5
                                           and t1.sex_int = t2.flg_int
                                           and t1.defaultdeptid_vchr = t5.deptid_chr
                                         ) t4
                                         where t3.bedid_chr = t4.bedid_chr(+)
                                         order by flag, code_chr
                            ";

            try
            {
                DataTable dtbResult = new DataTable();
                IDataParameter[] objParam = null;
                clsHRPTableService objHRPSvc =
                    new clsHRPTableService();
                // The three values follow the order of the ? marks: the area id for t3, the area
                // id again for t4, then the department id for t4.
                objHRPSvc.CreateDatabaseParameter(3, ref objParam);
                if (objParam != null)
                {
                    objParam[0].Value = p_strAreaid_chr;
                    objParam[1].Value = p_strAreaid_chr;
                    objParam[2].Value = p_strDefaultDeptId_chr;
                }
                lngRes = 0;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql,
                                                               ref dtbResult,
                                                               objParam);

                objHRPSvc.Dispose();

                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    p_objResultArr = new clsT_Bse_Bed_VO[dtbResult.Rows.Count];
                    for (int i = 0; i < p_objResultArr.Length; i++)
                    {
                        p_objResultArr[i] = new clsT_Bse_Bed_VO();
                        p_objResultArr[i].m_strBEDID_CHR = dtbResult.Rows[i]["bedid_chr"].ToString().Trim();
                        p_objResultArr[i].m_strCODE_CHR = dtbResult.Rows[i]["code_chr"].ToString().Trim();
                        p_objResultArr[i].m_strSexName = dtbResult.Rows[i]["sexname"].ToString().Trim();
                        // m_strFlag is '0' for beds of the requested department and '' for the
                        // rest, because a null flag converts to an empty string.
                        p_objResultArr[i].m_strFlag = dtbResult.Rows[i]["flag"].ToString().Trim();
                        p_objResultArr[i].m_strDefaultDeptID = dtbResult.Rows[i]["defaultdeptid_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strDefaultDeptName = dtbResult.Rows[i]["deptdefaultname"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                string strMessage = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 将床位状态列表整理为只含整数的列表
        /// </summary>
        private static string m_strSanitizeStatusList(string p_strStatus)
        {
            // Trims each comma-separated item of spaces and single quotes and keeps it only if it
            // parses as an int. Example: "'1', 2 ,x,+03" gives "1,2,3". A null input, or one with
            // no valid item, yields an empty string, which leaves the callers' IN list empty.
            List<string> lstStatus = new List<string>();
            if (p_strStatus != null)
            {
                foreach (string strItem in p_strStatus.Split(','))
                {
                    int intStatus;
                    if (int.TryParse(strItem.Trim().Trim('\''), out intStatus))
                    {
                        // Writing back intStatus.ToString() rather than the raw item means the SQL
                        // text gets the parsed number, not the caller's original characters.
                        lstStatus.Add(intStatus.ToString());
                    }
                }
            }
            return string.Join(",", lstStatus.ToArray());
        }

        
        /// <summary>
        /// Loads one bed by id with its area name, the status, sex and category names from the flag
        /// table, and the names of its bed and air charge items. The out object is allocated before
        /// the privilege check, so callers get an empty clsT_Bse_Bed_VO rather than null when
        /// nothing matches or the check fails.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetBedInfoByBedID(IPrincipal p_objPrincipal,
                                   string p_strBedID,
                                   out clsT_Bse_Bed_VO p_objResult,
                                   string p_strHjalririaID)
        {
            p_objResult = new clsT_Bse_Bed_VO();

            long lngRes = 0;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                                          "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                                          "m_lngGetBedInfoByBedID");
            if (lngRes < 0)
            {
                return -1;
            }

            // The flag rows are chosen by columnseq_int 3, 5 and 6 for status, sex and category,
            // each as an inner join, so a bed missing any of them returns no row. The two charge
            // items are outer joined and may come back empty. t2 is joined on nurseunitid_vchr, so
            // areaname is the nurse unit's department name, while areaid_chr is copied separately.
            string strSql = @"select t1.bedid_chr, t1.areaid_chr, t1.code_chr, t1.status_int, t1.rate_mny,
       t1.sex_int, t1.category_int, t1.airrate_mny, t1.chargeitemid_chr,
       t1.airchargeitemid_chr, t2.deptname_vchr as areaname,
       t3.flgname_vchr as statusname, t4.flgname_vchr as sexname,
       t5.flgname_vchr as categoryname, t6.itemname_vchr as bedchargename,
       t7.itemname_vchr as airchanrgename
  from t_bse_bed t1,
       t_bse_deptdesc t2,
       t_sys_flg_table t3,
       t_sys_flg_table t4,
       t_sys_flg_table t5,
       t_bse_chargeitem t6,
       t_bse_chargeitem t7
 where t1.bedid_chr = ?
   and t1.nurseunitid_vchr = t2.deptid_chr
   and t3.tablename_vchr = 't_bse_bed'
   and t3.columnseq_int = 3
   and t4.tablename_vchr = 't_bse_bed'
   and t4.columnseq_int = 5
   and t5.tablename_vchr = 't_bse_bed'
   and t5.columnseq_int = 6
   and t1.status_int = t3.flg_int
   and t1.sex_int = t4.flg_int
   and t1.category_int = t5.flg_int
   and t1.chargeitemid_chr = t6.itemid_chr(+)
   and t1.airchargeitemid_chr = t7.itemid_chr(+)";


            try
            {
                DataTable dtbResult = new DataTable();
                clsHRPTableService objHRPSvc =
                    new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objParam);
                objParam[0].Value = p_strBedID;

                lngRes = 0;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql,
                                                               ref dtbResult,
                                                               objParam);
                objHRPSvc.Dispose();

                // Only the first row is read.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    // Upper-case column names still resolve, because DataTable column lookup by
                    // name falls back to a case-insensitive match.
                    p_objResult.m_strBEDID_CHR = dtbResult.Rows[0]["BEDID_CHR"].ToString().Trim();
                    p_objResult.m_strAREAID_CHR = dtbResult.Rows[0]["AREAID_CHR"].ToString().Trim();
                    p_objResult.m_strCODE_CHR = dtbResult.Rows[0]["CODE_CHR"].ToString().Trim();
                    p_objResult.m_intSTATUS_INT = Convert.ToInt32(dtbResult.Rows[0]["STATUS_INT"].ToString().Trim());
                    p_objResult.m_dblRATE_MNY = Convert.ToDouble(dtbResult.Rows[0]["RATE_MNY"].ToString());
                    p_objResult.m_intSEX_INT = Convert.ToInt32(dtbResult.Rows[0]["SEX_INT"].ToString().Trim());
                    p_objResult.m_intCATEGORY_INT = Convert.ToInt32(dtbResult.Rows[0]["CATEGORY_INT"].ToString().Trim());
                    p_objResult.m_dblAIRRATE_MNY = Convert.ToDouble(dtbResult.Rows[0]["AIRRATE_MNY"].ToString());
                    p_objResult.m_str_AIRCHARGEITEMID_CHR = dtbResult.Rows[0]["AIRCHARGEITEMID_CHR"].ToString().Trim();
                    p_objResult.m_strCHARGEITEMID_CHR = dtbResult.Rows[0]["CHARGEITEMID_CHR"].ToString().Trim();
                    p_objResult.m_strAreaName = dtbResult.Rows[0]["AreaName"].ToString().Trim();
                    p_objResult.m_strStatusName = dtbResult.Rows[0]["StatusName"].ToString().Trim();
                    p_objResult.m_strCategoryName = dtbResult.Rows[0]["CategoryName"].ToString().Trim();
                    p_objResult.m_strSexName = dtbResult.Rows[0]["SexName"].ToString().Trim();
                    p_objResult.m_strBedchargeName = dtbResult.Rows[0]["bedchargename"].ToString().Trim();
                    p_objResult.m_strAirChanrgeName = dtbResult.Rows[0]["airchanrgename"].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                string strMessage = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// Prefix search over the ICD-10 table by code or by name, returning the raw rows sorted by
        /// code in p_dtbRecord.
        /// </summary>
        [AutoComplete()]
        public long m_lngFindICD10(IPrincipal p_objPrincipal, String p_strFind, out DataTable p_dtbRecord, string p_strHjalririaID)
        {
            p_dtbRecord = new DataTable();

            long lngRes = 0;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                                          "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                                          "m_lngFindICD10");
            if (lngRes < 0)
            {
                return -1;
            }

            String strSql = @"select   icdcode_chr, icdname_vchr
    from t_aid_icd10 t1
   where icdcode_chr like ? or icdname_vchr like ?
order by icdcode_chr";

            try
            {
                IDataParameter[] objParam = null;
                clsHRPTableService objHRPSvc =
                    new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(2, ref objParam);
                // Both marks get the same pattern, so 'A0' becomes 'A0%' for code and name alike.
                // A null or empty p_strFind becomes '%', which matches every row, and any % or _
                // inside p_strFind still acts as a wildcard.
                objParam[0].Value = p_strFind + "%";
                objParam[1].Value = p_strFind + "%";
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbRecord, objParam);
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string strMessage = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }


        /// <summary>
        /// Finds earlier registrations for an exact last name and sex. It returns register,
        /// patient, bed, department, leave and card fields as a raw table ordered by patient id and
        /// admission date.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetHisPatientByName(IPrincipal p_objPrincipal,
                                     String name,
                                     String sex,
            out DataTable dt,
                string p_strHjalririaID)
        {
            dt = new DataTable();
            long lngRes = 0;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                                          "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                                          "m_lngGetHisPatientByName");
            if (lngRes < 0)
            {
                return -1;
            }

            // Leave rows with status_int 1 and a patient card are required through inner joins,
            // while bed and ward department are outer joined, so a register without a bed still
            // appears. The NOT EXISTS subquery also sees row a itself, so a register survives only
            // when no register sharing its inpatientid_chr, a included, has a pstatus_int other
            // than 3. A null pstatus_int does not count as other than 3. Dates come back as text
            // columns cssj, rysj and cysj.
            string strSql = @"select a.registerid_chr,
       a.patientid_chr,
       a.inpatientid_chr,
       a.pstatus_int,
       a.inpatientcount_int,
       a.feestatus_int,
       b.lastname_vchr,
       b.sex_chr,
       b.birth_dat,
       to_char(b.birth_dat, 'yyyy/mm/dd') as cssj,
       b.idcard_chr,
       to_char(a.inpatient_dat, 'yyyy/mm/dd hh24:mi:ss') as rysj,
       e.deptname_vchr,
       d.code_chr,
       to_char(c.modify_dat, 'yyyy/mm/dd hh24:mi:ss') as cysj,
       a.inpatientnotype_int,
       b.homeaddress_vchr,
       b.employer_vchr,
       f.patientcardid_chr
  from t_opr_bih_register       a,
       t_opr_bih_registerdetail b,
       t_opr_bih_leave          c,
       t_bse_bed                d,
       t_bse_deptdesc           e,
       t_bse_patientcard        f
 where a.registerid_chr = d.bihregisterid_chr(+)
   and a.bedid_chr = d.bedid_chr(+)
   and d.areaid_chr = e.deptid_chr(+)
   and a.registerid_chr = b.registerid_chr
   and a.patientid_chr = f.patientid_chr
   and a.registerid_chr = c.registerid_chr
   and not exists (select g.inpatientid_chr
          from t_opr_bih_register g
         where a.inpatientid_chr = g.inpatientid_chr
           and g.PSTATUS_INT <> 3)
   and a.status_int = 1
   and c.status_int = 1
   and b.lastname_vchr = ?
   and b.sex_chr = ?
   and a.inpatientnotype_int = 1
 order by a.patientid_chr, a.inpatient_dat";

            try
            {
                IDataParameter[] objParam = null;
                clsHRPTableService objHRPSvc =
                    new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(2, ref objParam);
                // A null name or sex is bound as DBNull. Because '= NULL' is never true in SQL,
                // such a call returns an empty table.
                objParam[0].Value = (object)name ?? DBNull.Value;
                objParam[1].Value = (object)sex ?? DBNull.Value;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql,
                                                               ref dt,
                                                               objParam);
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string strMessage = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 检验该病人是否已做调床的记录
        /// </summary>
        [AutoComplete()]
        public long m_lngCheckTranOrOut(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID)
        {
            // The return value is the row count itself, not a status code. 0 means the register
            // has no transfer of a type other than 1, 2 or 5, and -1 means the privilege check
            // failed. On an exception the caller gets the privilege check's result instead of a
            // count.
            DataTable dt = new DataTable();
            long lngRes = 0;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                                          "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                                          "m_lngCheckTranOrOut");
            if (lngRes < 0)
            {
                return -1;
            }

            String strSql = @"select count (transferid_chr) rowcount
                              from t_opr_bih_transfer
                             where  type_int not in(1,2,5) and registerid_chr = ? ";

            try
            {
                IDataParameter[] objParam = null;
                clsHRPTableService objHRPSvc =
                    new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(1, ref objParam);
                objParam[0].Value = p_strRegisterID;
                // The query's own result code is discarded. COUNT returns exactly one row, so
                // Rows[0] exists whenever the query ran; if it did not run, the empty table makes
                // Rows[0] throw into the catch.
                objHRPSvc.lngGetDataTableWithParameters(strSql,
                                                               ref dt,
                                                               objParam);
                // Convert.ToInt16 can read counts only up to 32767. A larger count throws
                // OverflowException, and the catch leaves lngRes at the privilege result.
                lngRes = Convert.ToInt16(dt.Rows[0]["rowcount"].ToString());
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string strMessage = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }
        
        /// <summary>
        /// 获得开始时间
        /// </summary>
        [AutoComplete()]
        public long m_lngGetFirstOrderDateByRegId(IPrincipal p_objPrincipal, string p_strRegisterID, out string p_strFirstOrderDate, string p_strHjalririaID)
        {
            // p_strFirstOrderDate stays empty when the check fails or the query throws.
            p_strFirstOrderDate = "";
            DataTable dt = new DataTable();
            long lngRes = 0;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                                          "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                                          "GetFirstOrderDateByRegId");
            if (lngRes < 0)
            {
                return -1;
            }

            // Counts only orders whose curareaid_chr equals the register's current deptid_chr;
            // orders under any other area id are ignored. MIN without GROUP BY returns one row,
            // holding null when no order matches, and ToString turns that null into an empty
            // string.
            String strSql = @"select min(a.createdate_dat) createdate_dat
                                  from t_opr_bih_order a, t_opr_bih_register b
                                 where a.registerid_chr = b.registerid_chr
                                   and a.curareaid_chr = b.deptid_chr
                                   and a.registerid_chr = ? ";

            try
            {
                IDataParameter[] objParam = null;
                clsHRPTableService objHRPSvc =
                    new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(1, ref objParam);
                objParam[0].Value = p_strRegisterID;
                objHRPSvc.lngGetDataTableWithParameters(strSql,
                                                               ref dt,
                                                               objParam);
                // The date comes back in the DateTime's default text form for the current culture,
                // not in a fixed format.
                p_strFirstOrderDate = dt.Rows[0]["createdate_dat"].ToString();
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string strMessage = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            // lngRes still holds the privilege check's result here, because the query's result
            // code is never stored.
            return lngRes;

        }

        /// <summary>
        /// 根据住院号获得该病人所有的护理状态
        /// </summary>
        [AutoComplete()]
        public long m_lngGetPatientStateByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtResult, string p_strHjalririaID)
        {
            p_dtResult = new DataTable();
            long lngRes = 0;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                                          "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                                          "m_lngGetPatientStateByRegID");
            if (lngRes < 0)
            {
                return -1;
            }

            // Returns only active (active_int 1) state_int rows for the register, as a raw table
            // with the data layer's result code.
            String strSql = @"select state_int from t_opr_bih_patientstate where active_int = 1 and registerid_chr = ? ";

            try
            {
                IDataParameter[] objParam = null;
                clsHRPTableService objHRPSvc =
                    new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(1, ref objParam);
                objParam[0].Value = p_strRegisterID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql,
                                                               ref p_dtResult,
                                                               objParam);

            }
            catch (Exception objEx)
            {
                string strMessage = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 根据住院号获得该病人所有的护理单状态
        /// </summary>
        [AutoComplete()]
        public long m_lngGetPatientNurseByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtResult, string p_strHjalririaID)
        {
            p_dtResult = new DataTable();
            long lngRes = 0;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                                          "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                                          "m_lngGetPatientNurseByRegID");
            if (lngRes < 0)
            {
                return -1;
            }

            // The inner join with the order dictionary drops nurse rows whose orderdicid_chr has
            // no dictionary entry. Only rows with active_int 1 are returned.
            String strSql = @"select a.seqid_int, a.registerid_chr, a.type_int, a.orderdicid_chr, b.name_chr 
                              from t_opr_bih_patientnurse a,
                                   t_bse_bih_orderdic b 
                              where 
                                   a.orderdicid_chr = b.orderdicid_chr and
                                   a.active_int = 1 and 
                                   a.registerid_chr = ? ";

            try
            {
                IDataParameter[] objParam = null;
                clsHRPTableService objHRPSvc =
                    new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(1, ref objParam);
                objParam[0].Value = p_strRegisterID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql,
                                                               ref p_dtResult,
                                                               objParam);

            }
            catch (Exception objEx)
            {
                string strMessage = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 根据职工编号查询他的所有科室id
        /// </summary>
        [AutoComplete()]
        public long m_lngGetDeptByEmpID(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtResult, string p_strHjalririaID)
        {
            p_dtResult = new DataTable();
            long lngRes = 0;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                                          "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                                          "m_lngGetDeptByEmpID");
            if (lngRes < 0)
            {
                return -1;
            }

            // The first query asks only for the employee's default department rows
            // (default_dept_int 1).
            String strSql = @"select a.empid_chr, a.deptid_chr, a.default_dept_int
                                from t_bse_deptemp a
                                where a.default_dept_int = 1 
                                and a.empid_chr = ?";

            try
            {
                IDataParameter[] objParam = null;
                clsHRPTableService objHRPSvc =
                    new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(1, ref objParam);
                objParam[0].Value = p_strEmpID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql,
                                                               ref p_dtResult,
                                                               objParam);
                // Falls back only when the first query succeeded and found nothing. It then
                // returns a single row for the employee through rownum = 1, with no ORDER BY to
                // decide which row that is. If both queries find nothing, p_dtResult is an empty
                // table and lngRes is the second call's code.
                if (lngRes > 0 && p_dtResult.Rows.Count == 0)
                {
                    strSql = @"select a.empid_chr, a.deptid_chr, a.default_dept_int
                                     from t_bse_deptemp a
                                    where rownum = 1 and a.empid_chr = ?";
                    // A fresh parameter array is created and bound to the same employee id for the
                    // fallback query.
                    objHRPSvc.CreateDatabaseParameter(1, ref objParam);
                    objParam[0].Value = p_strEmpID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql,
                                                                     ref p_dtResult,
                                                                     objParam);
                }

            }
            catch (Exception objEx)
            {
                string strMessage = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }
    }
}
