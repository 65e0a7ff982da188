/// <summary>
/// 将病人接进病房后返回所有信息业务层实现
/// </summary>
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Patient.Svc
{
    public partial class clsHISBeInHjalririaNoTransation_Svc : clsMiddleTierBase
    {
        #region 控床界面数据的提取
        /// <summary>
        /// Supplies the bed-control screen of a nursing unit with five data sets: the beds of a
        /// unit and department with their occupants, patients waiting to be transferred in,
        /// patients transferred in today, patients waiting to be transferred out, and patients
        /// transferred out today. Every method first calls m_lngCheckCallPrivilege and returns -1
        /// when that reports a negative value. It then runs one parameterised Oracle query through
        /// a new clsHRPTableService and disposes it. Except for m_lngGetTurnInA, which hands back
        /// the DataTable itself, each method copies the rows into value objects as strings. Pending
        /// and completed transfers are told apart by the transfer row's target bed being null or
        /// set, together with the registration's pstatus_int being 0 or 1, and both completed lists
        /// keep only rows modified on the current day. Exceptions are logged through clsLogText and
        /// not rethrown, so callers see only the returned code and whatever the out parameter held
        /// at the point of failure.
        /// </summary>
        [AutoComplete]
        /// <summary>
        /// 新控床界面
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strAreaID">病区代码</param>
        /// <param name="p_strDeptID">科室代码</param>
        /// <param name="p_objResultArr">病床信息</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns></returns>
        public long m_lngGetBedInfoByNurseunitIDDeptID(IPrincipal p_objPrincipal, string p_strAreaID, string p_strDeptID, out clsBedManageVO[] p_objResultArr, string p_strHjalririaID)
        {
            // The out array starts empty, so a failed privilege check, a non-positive query result
            // or an empty table all give the caller a zero-length array rather than null.
            p_objResultArr = new clsBedManageVO[0];
            long lngRes = 0;
            // The class and method names passed here identify this call to the privilege check.
            // Any negative result ends the call with -1 before the database is touched.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetBedInfoByNurseunitIDDeptID");
            if (lngRes < 0)
                return -1;
            // Lists the beds of the unit given by the first parameter whose default department is
            // the second parameter, leaves out beds with status_int 5, and sorts by bed_no then
            // code_chr. The (+) outer joins keep a bed that has no registration, doctor, pay type,
            // charge items or department row, so an empty bed comes back with null patient
            // columns. The three t_sys_flg_table joins are plain joins, so a bed whose category,
            // sex or status value has no matching flag row is dropped. The sub-selects return the
            // active patient-nurse dictionary names of type 2 (eatdiccate) and type 1 (nursecate).
            string strbuilder = @"select   a.bedid_chr,a.areaid_chr as currentdeptid, a.code_chr, a.status_int, a.bihregisterid_chr,a.defaultdeptid_vchr, 
                                         b.registerid_chr, b.inpatientid_chr,b.casedoctor_chr,b.inpatient_dat,b.icd10diagtext_vchr,
                                         b.paytypeid_chr, b.state_int, b.pstatus_int,b.diagnoseid_chr,
                                         c.lastname_vchr as maindoc,
                                         d.name_vchr, d.sex_chr,d.birth_dat,  
                                         e.paytypename_vchr as paytypename_vchr,e.internalflag_int, 
                                         f.itemname_vchr as itemname_vchr, f.itemprice_mny as rate_mny,
                                         g.itemname_vchr as airchargeitem, g.itemprice_mny as airrate_mny,
                                         h.deptid_chr as defaultdeptid_chr,
                                         h.deptname_vchr as defaultdeptname,
                                         t1.flgname_vchr as categoryname,
                                         t2.flgname_vchr as sexname,
                                         t3.flgname_vchr statusname,
                                         t5.code_chr as wrapbed,
                                     (select h.name_chr as eatdiccate
                                        from t_bse_bih_orderdic h,
                                             t_opr_bih_patientnurse i
                                       where h.orderdicid_chr = i.orderdicid_chr
                                         and i.type_int = 2
                                         and i.active_int = 1
                                         and i.registerid_chr = b.registerid_chr) eatdiccate,
                                     (select h.name_chr as eatdiccate
                                        from t_bse_bih_orderdic h,
                                             t_opr_bih_patientnurse i
                                       where h.orderdicid_chr = i.orderdicid_chr
                                         and i.type_int = 1
                                         and i.active_int = 1
                                         and i.registerid_chr = b.registerid_chr) nursecate
                                     from t_bse_bed a,
                                     t_opr_bih_register b,
                                     t_bse_employee c,
                                     t_opr_bih_registerdetail d,
                                     t_bse_patientpaytype e,
                                     t_bse_chargeitem f,
                                     t_bse_chargeitem g,
                                     t_bse_deptdesc h,
                                     t_sys_flg_table t1,
                                     t_sys_flg_table t2,
                                     t_sys_flg_table t3,
                                     t_opr_bih_wrapbed t4,
                                     t_bse_bed t5
                               where a.nurseunitid_vchr = ?
                                 and a.defaultdeptid_vchr = ?
                                 and a.status_int <> 5
                                 and a.bihregisterid_chr = b.registerid_chr(+)
                                 and b.casedoctor_chr = c.empid_chr(+)
                                 and b.registerid_chr = d.registerid_chr(+)
                                 and b.paytypeid_chr = e.paytypeid_chr(+)
                                 and a.chargeitemid_chr = f.itemid_chr(+)
                                 and a.airchargeitemid_chr = g.itemid_chr(+)
                                 and a.defaultdeptid_vchr = h.deptid_chr(+)
                                 and a.bedid_chr = t4.bedid_chr(+)
                                 and t4.registerid_chr = t5.bihregisterid_chr(+)
                                 and a.category_int = t1.flg_int
                                 and a.sex_int = t2.flg_int
                                 and a.status_int = t3.flg_int
                                 and t1.tablename_vchr = 't_bse_bed'
                                 and t1.columnname_vchr = 'CATEGORY_INT'
                                 and t2.tablename_vchr = 't_bse_bed'
                                 and t2.columnname_vchr = 'SEX_INT'
                                 and t3.tablename_vchr = 't_bse_bed'
                                 and t3.columnname_vchr = 'STATUS_INT'
                            order by  a.bed_no,
                                      a.code_chr";
            try
            {
                IDataParameter[] dbParams = null;
                DataTable dtbResult = new DataTable();
                clsHRPTableService objHRPTable = new clsHRPTableService();
                // Creates two parameters. They bind in the order the ? markers appear in the
                // query: area first, department second.
                objHRPTable.CreateDatabaseParameter(2, ref dbParams);
                dbParams[0].Value = p_strAreaID;
                dbParams[1].Value = p_strDeptID;
                // Only a positive return is treated as success, and the array is built only when
                // the query also returned rows.
                lngRes = objHRPTable.lngGetDataTableWithParameters(strbuilder, ref dtbResult, dbParams);
                objHRPTable.Dispose();
                if (lngRes > 0)
                {
                    if (dtbResult.Rows.Count > 0)
                    {
                        // One value object per row, kept in the query's bed_no, code_chr order.
                        p_objResultArr = new clsBedManageVO[dtbResult.Rows.Count];
                        for (int i = 0; i < p_objResultArr.Length; i++)
                        {
                            p_objResultArr[i] = new clsBedManageVO();
                            // Each column is read with ToString().Trim(), so a DBNull from an
                            // outer join becomes an empty string instead of an exception, and
                            // numbers keep their default text form.
                            p_objResultArr[i].m_strBEDID_CHR = dtbResult.Rows[i]["bedid_chr"].ToString().Trim();
                            p_objResultArr[i].m_strCODE_CHR = dtbResult.Rows[i]["code_chr"].ToString().Trim();
                            p_objResultArr[i].m_strSTATUS_INT = dtbResult.Rows[i]["status_int"].ToString().Trim();
                            p_objResultArr[i].m_strSTATUSNAME = dtbResult.Rows[i]["statusname"].ToString().Trim();
                            p_objResultArr[i].m_strCATEGORYNAME = dtbResult.Rows[i]["categoryname"].ToString().Trim();
                            p_objResultArr[i].m_strSEXNAME = dtbResult.Rows[i]["sexname"].ToString().Trim();
                            p_objResultArr[i].m_strREGISTERID_CHR = dtbResult.Rows[i]["registerid_chr"].ToString().Trim();
                            p_objResultArr[i].m_strINPATIENTID_CHR = dtbResult.Rows[i]["inpatientid_chr"].ToString().Trim();
                            p_objResultArr[i].m_strNAME_VCHR = dtbResult.Rows[i]["name_vchr"].ToString().Trim();
                            p_objResultArr[i].m_strSEX_CHR = dtbResult.Rows[i]["sex_chr"].ToString().Trim();
                            // Birth and admission dates are not formatted here, unlike in the
                            // transfer lists, so their text follows DateTime.ToString under the
                            // current culture.
                            p_objResultArr[i].m_strBIRTH_DAT = dtbResult.Rows[i]["birth_dat"].ToString().Trim();
                            p_objResultArr[i].m_strINPATIENT_DAT = dtbResult.Rows[i]["inpatient_dat"].ToString().Trim();
                            p_objResultArr[i].m_strMAINDOC = dtbResult.Rows[i]["maindoc"].ToString().Trim();
                            p_objResultArr[i].m_strICD10DIAGTEXT_VCHR = dtbResult.Rows[i]["icd10diagtext_vchr"].ToString().Trim();
                            p_objResultArr[i].m_strPAYTYPENAME_VCHR = dtbResult.Rows[i]["paytypename_vchr"].ToString().Trim();
                            p_objResultArr[i].m_strINTERNALFLAG_INT = dtbResult.Rows[i]["internalflag_int"].ToString().Trim();
                            p_objResultArr[i].m_strPAYTYPEID_CHR = dtbResult.Rows[i]["paytypeid_chr"].ToString().Trim();
                            p_objResultArr[i].m_strSTATE_INT = dtbResult.Rows[i]["state_int"].ToString().Trim();
                            p_objResultArr[i].m_strPSTATUS_INT = dtbResult.Rows[i]["pstatus_int"].ToString().Trim();
                            p_objResultArr[i].m_strDIAGNOSEID_CHR = dtbResult.Rows[i]["diagnoseid_chr"].ToString().Trim();
                            p_objResultArr[i].m_strITEMNAME_VCHR = dtbResult.Rows[i]["itemname_vchr"].ToString().Trim();
                            p_objResultArr[i].m_strRATE_MNY = dtbResult.Rows[i]["rate_mny"].ToString().Trim();
                            p_objResultArr[i].m_strEATDICCATE = dtbResult.Rows[i]["eatdiccate"].ToString().Trim();
                            p_objResultArr[i].m_strNURSECATE = dtbResult.Rows[i]["nursecate"].ToString().Trim();
                            p_objResultArr[i].m_strAIRCHARGEITEM = dtbResult.Rows[i]["airchargeitem"].ToString().Trim();
                            p_objResultArr[i].m_strAIRRATE_MNY = dtbResult.Rows[i]["airrate_mny"].ToString().Trim();
                            // wrapbed is the code_chr of the bed t5 whose current registration is
                            // the one recorded against this bed in t_opr_bih_wrapbed. It stays
                            // empty when there is no such record or bed.
                            p_objResultArr[i].m_strWRAPBED = dtbResult.Rows[i]["wrapbed"].ToString().Trim();
                            // This is the case doctor's id. The same employee's name reaches
                            // m_strMAINDOC through the outer join on t_bse_employee.
                            p_objResultArr[i].m_strDoctroID = dtbResult.Rows[i]["casedoctor_chr"].ToString().Trim();
                            // A non-empty bihregisterid_chr marks an occupied bed. Only then is
                            // the current department looked up, so empty beds cost no extra query.
                            if (dtbResult.Rows[i]["bihregisterid_chr"].ToString().Trim() != "" &&
                                dtbResult.Rows[i]["bihregisterid_chr"].ToString().Trim() != null)
                            {
                                // Each occupied bed costs one extra round trip, through its own
                                // clsHRPTableService, to turn the chosen department id into a
                                // name.
                                string strSQLDept = @"select i.deptname_vchr as currentdeptname
                                                from  t_bse_deptdesc i
                                               where i.deptid_chr = ?";
                                IDataParameter[] dbParamsDept = null;
                                DataTable dtbResultDept = new DataTable();
                                clsHRPTableService objHRPTableDept = new clsHRPTableService();
                                objHRPTableDept.CreateDatabaseParameter(1, ref dbParamsDept);
                                // currentdeptid is the bed's areaid_chr renamed in the main query.
                                // When it is blank, the default department id joined from
                                // t_bse_deptdesc is used instead. For example, a bed with an empty
                                // areaid_chr and a defaultdeptid_vchr of D1 that exists in
                                // t_bse_deptdesc reports D1 as its current department.
                                if (dtbResult.Rows[i]["currentdeptid"].ToString().Trim() != "" && dtbResult.Rows[i]["currentdeptid"].ToString().Trim() != null)
                                {
                                    p_objResultArr[i].m_strCurrentDeptId = dtbResult.Rows[i]["currentdeptid"].ToString().Trim();
                                    dbParamsDept[0].Value = dtbResult.Rows[i]["currentdeptid"].ToString().Trim();
                                }
                                else
                                {
                                    p_objResultArr[i].m_strCurrentDeptId = dtbResult.Rows[i]["defaultdeptid_chr"].ToString().Trim();
                                    dbParamsDept[0].Value = dtbResult.Rows[i]["defaultdeptid_chr"].ToString().Trim();
                                }
                                // This assignment replaces the main query's result code. When any
                                // bed is occupied, the method returns the code of the last
                                // department lookup.
                                lngRes = objHRPTableDept.lngGetDataTableWithParameters(strSQLDept, ref dtbResultDept, dbParamsDept);
                                objHRPTableDept.Dispose();
                                objHRPTableDept = null;
                                // The name in the first returned row becomes the current
                                // department name.
                                p_objResultArr[i].m_strCurrentDeptName = dtbResultDept.Rows[0]["currentdeptname"].ToString().Trim();
                            }
                            else
                            {
                                // Empty beds carry empty strings, not null, for the current
                                // department id and name.
                                p_objResultArr[i].m_strCurrentDeptId = "";
                                p_objResultArr[i].m_strCurrentDeptName = "";
                            }
                            // The default department always comes from the bed row itself, whether
                            // or not the bed is occupied. Its name is empty when the outer join to
                            // t_bse_deptdesc found nothing.
                            p_objResultArr[i].m_strDefaultDeptId = dtbResult.Rows[i]["defaultdeptid_vchr"].ToString().Trim();
                            p_objResultArr[i].m_strDefaultDeptName = dtbResult.Rows[i]["defaultdeptname"].ToString().Trim();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. lngRes keeps the last value assigned, and
                // the array keeps the entries already built, with later slots null.
                string strErr = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return lngRes;
        }
        /// <summary>
        /// Returns patients waiting to be received into the nursing unit: registrations with
        /// pstatus_int 0 and status_int 1 whose transfer row has no target bed and a type_int other
        /// than 1, 2, 6 or 7. The list is limited to departments that t_bse_nurseunit_dept_ref maps
        /// to the given unit. Rows are ordered by modify_dat ascending and mapped into
        /// clsBIHPatientBaseInfoVO objects, with dates formatted as yyyy-MM-dd HH:mm.
        /// </summary>
        [AutoComplete]
        /// <summary>
        /// 新控床界面
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strAreaID">病区代码</param>
        /// <param name="p_BIHPatientBaseInfoVOArr">待转入病人信息</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns></returns>
        public long m_lngGetTurnInNA(IPrincipal p_objPrincipal, string p_strAreaID, out clsBIHPatientBaseInfoVO[] p_BIHPatientBaseInfoVOArr, string p_strHjalririaID)
        {
            // Unlike the other list methods, the out array starts as null. A failed privilege
            // check, or an exception before the array is allocated, leaves the caller with null
            // rather than an empty array.
            p_BIHPatientBaseInfoVOArr = null;
            DataTable dataTableResult = null;
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetTurnInNA");
            if (lngRes < 0)
                return -1;
            // Department, source department and source area names come from outer joins. The
            // t_bse_hisemr_relation row and the unit mapping are plain joins, so a registration
            // without either is not listed. The nursecate sub-select takes one order (rownum = 1)
            // with status_int 2 whose dictionary category equals the nursecate of
            // t_bse_bih_specordercate.
            string strWhere = @"select  a.registerid_chr, a.inpatient_dat, a.inpatientid_chr,
                                   a.deptid_chr as targetdeptid_chr, a.icd10diagtext_vchr, a.state_int,
                                   b.des_vchr, b.modify_dat, b.type_int,b.modify_dat,
                                   b.sourcedeptid_chr as sourcedeptid_chr,
                                   b.sourceareaid_chr as sourceareaid_chr, c.flgname_vchr as status,
                                   d.name_vchr, d.birth_dat, d.sex_chr, e.deptname_vchr as targetdeptname,
                                   f.hisinpatientdate, g.deptname_vchr as sourcedeptname,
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
                                   t_bse_deptdesc h,
                                   t_bse_nurseunit_dept_ref unit
                             where a.registerid_chr = b.registerid_chr
                               and a.registerid_chr = d.registerid_chr
                               and a.registerid_chr = f.registerid_chr
                               and a.deptid_chr = e.deptid_chr(+)
                               and a.deptid_chr = unit.deptid_chr
                               and b.sourcedeptid_chr = g.deptid_chr(+)
                               and b.sourceareaid_chr = h.deptid_chr(+)
                               and a.state_int = c.flg_int
                               and c.tablename_vchr = 't_opr_bih_register'
                               and c.columnname_vchr = 'state_int'
                               and a.pstatus_int = 0
                               and a.status_int = 1
                               and b.type_int not in (1,2,6,7)
                               and b.targetbedid_chr is null
                               and unit.nurseunitid_chr = ?";
            try
            {
                IDataParameter[] dbParams = null;
                clsHRPTableService objHRPTable = new clsHRPTableService();
                lngRes = 0;
                objHRPTable.CreateDatabaseParameter(1, ref dbParams);
                dbParams[0].Value = p_strAreaID;
                // The result code is not tested before mapping. The rows are copied whatever it
                // is, and the method returns it unchanged.
                lngRes = objHRPTable.lngGetDataTableWithParameters(strWhere, ref dataTableResult, dbParams);
                objHRPTable.Dispose();
                objHRPTable = null;
                // An empty filter with the sort modify_dat returns every row in ascending
                // modify_dat order, so the earliest-modified transfer comes first.
                DataRow[] dr = dataTableResult.Select("", "modify_dat");
                // One slot per sorted row, so an empty result gives a zero-length array.
                p_BIHPatientBaseInfoVOArr = new clsBIHPatientBaseInfoVO[dr.Length];
                for (int i = 0; i < dr.Length; i++)
                {
                    p_BIHPatientBaseInfoVOArr[i] = new clsBIHPatientBaseInfoVO();
                    p_BIHPatientBaseInfoVOArr[i].m_strRegisterId_chr = dr[i]["registerid_chr"].ToString().Trim();
                    // Convert.ToDateTime throws on DBNull. A row with no admission date
                    // stops the loop, and the catch leaves that entry partly filled and the later
                    // entries null.
                    p_BIHPatientBaseInfoVOArr[i].m_strInpatient_dat = Convert.ToDateTime(dr[i]["inpatient_dat"]).ToString("yyyy-MM-dd HH:mm");
                    p_BIHPatientBaseInfoVOArr[i].m_strInpatientId_chr = dr[i]["inpatientid_chr"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strICD10DiagText_vchr = dr[i]["icd10diagtext_vchr"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strState_int = dr[i]["state_int"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strStatus = dr[i]["status"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strName_vchr = dr[i]["name_vchr"].ToString().Trim();
                    // A null birth date becomes an empty string. Any other value is formatted to
                    // the minute, so a date-only value shows 00:00 as its time.
                    p_BIHPatientBaseInfoVOArr[i].m_strBirth_dat = dr[i]["birth_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dr[i]["birth_dat"]).ToString("yyyy-MM-dd HH:mm");
                    p_BIHPatientBaseInfoVOArr[i].m_strSex_chr = dr[i]["sex_chr"].ToString().Trim();
                    // The registration's own department is reported as the current department. The
                    // transfer's source department and source area are reported separately below.
                    p_BIHPatientBaseInfoVOArr[i].m_strCurrentDeptId_chr = dr[i]["targetdeptid_chr"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strCurrentDeptName_vchr = dr[i]["targetdeptname"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strSourceDeptName_vchr = dr[i]["sourcedeptname"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strSourceDeptId_chr = dr[i]["sourcedeptid_chr"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strSourceNurseunitName_vchr = dr[i]["sourceareaname"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strSourceNurseunitId_chr = dr[i]["sourceareaid_chr"].ToString().Trim();
                    p_BIHPatientBaseInfoVOArr[i].m_strDes_vchr = dr[i]["des_vchr"].ToString().Trim();
                    // The transfer's modify_dat, which also fixes the list order, is formatted to
                    // the minute like the admission date.
                    p_BIHPatientBaseInfoVOArr[i].m_strModify_dat = Convert.ToDateTime(dr[i]["modify_dat"]).ToString("yyyy-MM-dd HH:mm");
                    p_BIHPatientBaseInfoVOArr[i].m_strType_int = dr[i]["type_int"].ToString().Trim();
                    // hisinpatientdate from the HIS/EMR relation row is passed through as text,
                    // with no date formatting.
                    p_BIHPatientBaseInfoVOArr[i].m_strHISInpatientDateHIS = dr[i]["hisinpatientdate"].ToString().Trim();
                    // nursecate is empty when no order matched the sub-select.
                    p_BIHPatientBaseInfoVOArr[i].m_strNursecate = dr[i]["nursecate"].ToString().Trim();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown. The entries already built stay in the array,
                // and lngRes keeps the last value assigned.
                string strErr = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return lngRes;
        }
        /// <summary>
        /// Returns, as a raw DataTable, patients received into the unit today: registrations with
        /// pstatus_int 1 and status_int 1 in the given area whose transfer row has a target bed, a
        /// type_int of 3 or 5, and a modify_dat on the current database date.
        /// </summary>
        [AutoComplete]
        /// <summary>
        /// 新控床界面
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strAreaID">病区代码</param>
        /// <param name="p_dtbResult">今日已转入病人信息</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns></returns>
        public long m_lngGetTurnInA(IPrincipal p_objPrincipal, string p_strAreaID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // Starts with an empty table so the caller gets a non-null table when the privilege
            // check fails. The query call receives it by ref to fill it.
            p_dtbResult = new DataTable();
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetTurnInA");
            if (lngRes < 0)
                return -1;
            // trunc on both sides compares calendar days by the database server's clock, so a
            // transfer at any time today matches. The registration is joined to every qualifying
            // transfer row, so a patient with two such transfers today appears twice. The area is
            // matched on a.areaid_chr, not through the unit mapping used by m_lngGetTurnInNA.
            // Source area and department names come from outer joins and may be null.
            string strWhere = @"select  a.registerid_chr, a.inpatient_dat, a.inpatientid_chr,
                                   a.icd10diagtext_vchr, c.flgname_vchr as status, d.name_vchr,
                                   d.birth_dat, d.sex_chr, e.deptname_vchr as sourcenurseunitname,
                                   f.deptname_vchr as sourcedeptname, g.deptname_vchr as currentdeptname
                              from t_opr_bih_register a,
                                   t_opr_bih_transfer b,
                                   t_sys_flg_table c,
                                   t_opr_bih_registerdetail d,
                                   t_bse_deptdesc e,
                                   t_bse_deptdesc f,
                                   t_bse_deptdesc g
                             where a.registerid_chr = b.registerid_chr
                               and a.registerid_chr = d.registerid_chr
                               and a.deptid_chr = g.deptid_chr(+)
                               and a.pstatus_int = 1
                               and a.status_int = 1
                               and a.state_int = c.flg_int
                               and a.areaid_chr = ?
                               and b.type_int in (3, 5)
                               and trunc (b.modify_dat) = trunc (sysdate)
                               and b.sourcedeptid_chr = f.deptid_chr(+)
                               and b.sourceareaid_chr = e.deptid_chr(+)
                               and b.targetbedid_chr is not null
                               and c.tablename_vchr = 't_opr_bih_register'
                               and c.columnname_vchr = 'state_int'";
            try
            {
                IDataParameter[] dbParams = null;
                clsHRPTableService objHRPTable = new clsHRPTableService();
                objHRPTable.CreateDatabaseParameter(1, ref dbParams);
                dbParams[0].Value = p_strAreaID;
                lngRes = 0;
                // The table is returned without a row check or mapping, so the column aliases in
                // the select list are what the caller reads.
                lngRes = objHRPTable.lngGetDataTableWithParameters(strWhere, ref p_dtbResult, dbParams);
                objHRPTable.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure is only logged. The returned code is the query's code if the query
                // ran, otherwise 0.
                string strErr = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return lngRes;
        }
        /// <summary>
        /// Returns patients waiting to leave the unit: type_int 3 transfers from the given source
        /// area that still have no target bed, for registrations with pstatus_int 0 and status_int
        /// 1. Results are mapped into clsTransferVO objects sorted by modify_dat.
        /// </summary>
        [AutoComplete]
        /// <summary>
        /// 新控床界面
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strAreaID">病区代码</param>
        /// <param name="p_objResultArr">待转出病人信息</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns></returns>
        public long m_lngGetTurnOutNA(IPrincipal p_objPrincipal, string p_strAreaID, out clsTransferVO[] p_objResultArr, string p_strHjalririaID)
        {
            // An empty array is the answer for a failed privilege check, a non-positive query
            // result or no rows.
            p_objResultArr = new clsTransferVO[0];
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetTurnOutNA");
            if (lngRes < 0)
                return -1;
            // Filters on the transfer's source area, not the registration's area. The target
            // department name comes from an outer join, so it is null when that department has no
            // t_bse_deptdesc row. A registration with several pending type 3 transfers from this
            // area yields one row for each.
            string strWhere = @"select a.registerid_chr,
       a.inpatient_dat,
       a.inpatientid_chr,
       a.icd10diagtext_vchr,
       b.sourcedeptid_chr,
       b.sourcebedid_chr,
       b.transferid_chr,
       c.flgname_vchr as status,
       d.name_vchr,
       d.birth_dat,
       d.sex_chr,
       e.deptname_vchr as sourcenurseunitname,
       f.deptname_vchr as targetdeptname,
       g.deptname_vchr as sourcedeptname,
       b.modify_dat
  from t_opr_bih_register       a,
       t_opr_bih_transfer       b,
       t_sys_flg_table          c,
       t_opr_bih_registerdetail d,
       t_bse_deptdesc           e,
       t_bse_deptdesc           f,
       t_bse_deptdesc           g
 where a.pstatus_int = 0
   and a.status_int = 1
   and a.registerid_chr = b.registerid_chr
   and a.registerid_chr = d.registerid_chr
   and a.state_int = c.flg_int
   and b.type_int = 3
   and b.targetbedid_chr is null
   and b.sourcedeptid_chr = g.deptid_chr(+)
   and b.sourceareaid_chr = ?
   and b.sourceareaid_chr = e.deptid_chr(+)
   and b.targetdeptid_chr = f.deptid_chr(+)
   and c.tablename_vchr = 't_opr_bih_register'
   and c.columnname_vchr = 'state_int'";
            try
            {
                IDataParameter[] dbParams = null;
                DataTable dtbResult = new DataTable();
                clsHRPTableService objHRPTable = new clsHRPTableService();
                objHRPTable.CreateDatabaseParameter(1, ref dbParams);
                dbParams[0].Value = p_strAreaID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strWhere, ref dtbResult, dbParams);
                objHRPTable.Dispose();
                objHRPTable = null;
                if (lngRes > 0)
                {
                    if (dtbResult.Rows.Count > 0)
                    {
                        // Ascending by modify_dat, so the oldest pending transfer comes first.
                        DataRow[] dr = dtbResult.Select("", "modify_dat");
                        p_objResultArr = new clsTransferVO[dr.Length];
                        for (int i = 0; i < dr.Length; i++)
                        {
                            p_objResultArr[i] = new clsTransferVO();
                            p_objResultArr[i].m_strREGISTERID_CHR = dr[i]["registerid_chr"].ToString().Trim();
                            // The admission date is formatted to the minute, while the birth date
                            // below keeps seconds (yyyy-MM-dd HH:mm:ss).
                            p_objResultArr[i].m_strINPATIENT_DAT = Convert.ToDateTime(dr[i]["inpatient_dat"]).ToString("yyyy-MM-dd HH:mm");
                            p_objResultArr[i].m_strINPATIENTID_CHR = dr[i]["inpatientid_chr"].ToString().Trim();
                            p_objResultArr[i].m_strICD10DIAGTEXT_VCHR = dr[i]["icd10diagtext_vchr"].ToString().Trim();
                            p_objResultArr[i].m_strSOURCEBEDID_CHR = dr[i]["sourcebedid_chr"].ToString().Trim();
                            // transferid_chr ties each entry to its row in t_opr_bih_transfer, and
                            // sourcebedid_chr to the bed the transfer starts from.
                            p_objResultArr[i].m_strTRANSFERID_CHR = dr[i]["transferid_chr"].ToString().Trim();
                            p_objResultArr[i].m_strSTATUS = dr[i]["status"].ToString().Trim();
                            p_objResultArr[i].m_strNAME_VCHR = dr[i]["name_vchr"].ToString().Trim();
                            p_objResultArr[i].m_strBIRTH_DAT = dr[i]["birth_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dr[i]["birth_dat"]).ToString("yyyy-MM-dd HH:mm:ss");
                            p_objResultArr[i].m_strSEX_CHR = dr[i]["sex_chr"].ToString().Trim();
                            p_objResultArr[i].m_strAREANAME = dr[i]["sourcenurseunitname"].ToString().Trim();
                            p_objResultArr[i].m_strTargetDeptName = dr[i]["targetdeptname"].ToString().Trim();
                            p_objResultArr[i].m_strSourceDeptName = dr[i]["sourcedeptname"].ToString().Trim();
                            // Unlike the other fields, the source department id is not trimmed, so
                            // any surrounding spaces are kept.
                            p_objResultArr[i].m_strSourceDeptID = dr[i]["sourcedeptid_chr"].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed. The array may hold the entries built so far,
                // followed by null slots.
                string strErr = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return lngRes;
        }
        /// <summary>
        /// Returns patients who left the unit today: type_int 3 transfers from the given source
        /// area that now have a target bed and a modify_dat on the current database date, for
        /// registrations with pstatus_int 1 and status_int 1. Besides the fields filled by
        /// m_lngGetTurnOutNA, it fills the target area name, but it does not fill the source
        /// department id.
        /// </summary>
        [AutoComplete]
        /// <summary>
        /// 新控床界面
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strAreaID">病区代码</param>
        /// <param name="p_objResultArr">今日已转出病人信息</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns></returns>
        public long m_lngGetTurnOutA(IPrincipal p_objPrincipal, string p_strAreaID, out clsTransferVO[] p_objResultArr, string p_strHjalririaID)
        {
            p_objResultArr = new clsTransferVO[0];
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetTurnOutA");
            if (lngRes < 0)
                return -1;
            // Four t_bse_deptdesc aliases give the target area, target department, source
            // department and source area names. Each is an outer join, so a missing department
            // only blanks its name. A registration with several such transfers today yields one
            // row per transfer.
            string strWhere = @"select   a.registerid_chr,
                                    a.inpatientid_chr, 
                                    a.inpatient_dat, 
                                    a.icd10diagtext_vchr,
                                    b.transferid_chr,
                                    b.sourcebedid_chr, 
                                    b.modify_dat,
                                    c.flgname_vchr as status,
                                    d.sex_chr, 
                                    d.birth_dat, 
                                    d.name_vchr, 
                                    e.deptname_vchr as targetnurseunitname,
                                    f.deptname_vchr as targetdeptname,
                                    g.deptname_vchr as sourcedeptname,
                                    h.deptname_vchr as sourcenurseunitname
                                from t_opr_bih_register a,
                                     t_opr_bih_transfer b,
                                     t_sys_flg_table c,
                                     t_opr_bih_registerdetail d,
                                     t_bse_deptdesc e,
                                     t_bse_deptdesc f,
                                     t_bse_deptdesc g,
                                     t_bse_deptdesc h
                               where a.registerid_chr = b.registerid_chr
                                 and a.registerid_chr = d.registerid_chr
                                 and a.status_int = 1
                                 and a.state_int = c.flg_int
                                 and a.pstatus_int = 1
                                 and b.targetbedid_chr is not null
                                 and b.type_int = 3
                                 and trunc (b.modify_dat) = trunc (sysdate)
                                 and b.sourcedeptid_chr = g.deptid_chr(+)
                                 and b.sourceareaid_chr = ?
                                 and b.sourceareaid_chr = h.deptid_chr(+)
                                 and b.targetdeptid_chr = f.deptid_chr(+)
                                 and b.targetareaid_chr = e.deptid_chr(+)
                                 and c.tablename_vchr = 't_opr_bih_register'
                                 and c.columnname_vchr = 'state_int' ";
            try
            {
                IDataParameter[] dbParams = null;
                DataTable dtbResult = new DataTable();
                clsHRPTableService objHRPTable = new clsHRPTableService();
                objHRPTable.CreateDatabaseParameter(1, ref dbParams);
                dbParams[0].Value = p_strAreaID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strWhere, ref dtbResult, dbParams);
                objHRPTable.Dispose();
                objHRPTable = null;
                if (lngRes > 0)
                {
                    if (dtbResult.Rows.Count > 0)
                    {
                        // An explicit ascending sort, the same order as the bare modify_dat in
                        // m_lngGetTurnOutNA.
                        DataRow[] dr = dtbResult.Select("", "modify_dat asc");
                        p_objResultArr = new clsTransferVO[dr.Length];
                        for (int i = 0; i < dr.Length; i++)
                        {
                            p_objResultArr[i] = new clsTransferVO();
                            // Fields are copied in a different order from m_lngGetTurnOutNA, with
                            // the admission date set last.
                            p_objResultArr[i].m_strREGISTERID_CHR = dr[i]["registerid_chr"].ToString().Trim();
                            p_objResultArr[i].m_strSOURCEBEDID_CHR = dr[i]["sourcebedid_chr"].ToString().Trim();
                            p_objResultArr[i].m_strTRANSFERID_CHR = dr[i]["transferid_chr"].ToString().Trim();
                            p_objResultArr[i].m_strTargetDeptName = dr[i]["targetdeptname"].ToString().Trim();
                            p_objResultArr[i].m_strTargetAreaName = dr[i]["targetnurseunitname"].ToString().Trim();
                            p_objResultArr[i].m_strSourceDeptName = dr[i]["sourcedeptname"].ToString().Trim();
                            p_objResultArr[i].m_strAREANAME = dr[i]["sourcenurseunitname"].ToString().Trim();
                            p_objResultArr[i].m_strINPATIENTID_CHR = dr[i]["inpatientid_chr"].ToString().Trim();
                            p_objResultArr[i].m_strNAME_VCHR = dr[i]["name_vchr"].ToString().Trim();
                            p_objResultArr[i].m_strSEX_CHR = dr[i]["sex_chr"].ToString().Trim();
                            // A null birth date becomes an empty string. Otherwise the date is
                            // kept to the second, matching the pending-transfer list.
                            p_objResultArr[i].m_strBIRTH_DAT = dr[i]["birth_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dr[i]["birth_dat"]).ToString("yyyy-MM-dd HH:mm:ss");
                            p_objResultArr[i].m_strSTATUS = dr[i]["status"].ToString().Trim();
                            p_objResultArr[i].m_strICD10DIAGTEXT_VCHR = dr[i]["icd10diagtext_vchr"].ToString().Trim();
                            // A null admission date throws here. Through the catch, this
                            // ends the list early, with the remaining entries null.
                            p_objResultArr[i].m_strINPATIENT_DAT = Convert.ToDateTime(dr[i]["inpatient_dat"]).ToString("yyyy-MM-dd HH:mm");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown. lngRes keeps the query's code if the query ran,
                // and the array keeps whatever was built.
                string strErr = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return lngRes;
        }
        #endregion
    }
}
