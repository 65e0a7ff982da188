/*
 * Runs read-only inpatient admission queries for the middle tier: baby registrations linked to a
 * mother, doctor and department pick lists, a patient's current registration with re-admission and
 * prepayment details, and a check for unpaid charges from the last stay. Every public method calls
 * m_lngCheckCallPrivilege before any SQL is built. Each then asks clsHRPTableService for
 * positional parameters, fills them in the order of the ? marks, runs Oracle-style SQL that uses
 * (+) outer joins, and maps the rows into value objects or hands the DataTable back. Results come
 * back through out parameters with a long status code. Exceptions inside the try blocks are logged
 * through clsLogText and are not rethrown, so the caller sees only the status code and whatever
 * output had been set before the failure.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;

using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Patient.Svc
{
    /// <summary>
    /// 住院登记服务组件
    /// </summary>
    public partial class clsHISBeInHjalririaNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// Returns one clsBabyRegister_VO for each baby registration whose relateregisterid_chr
        /// points at the given mother registration. AutoComplete makes COM+ vote to commit when the
        /// method returns and to abort when it throws. Because the body catches its own exceptions,
        /// a database failure inside the try still ends as a normal return.
        /// </summary>
        [AutoComplete]
        public long m_lngGetBabyBornNumByMotherID(IPrincipal p_objPrincipal, string p_strRelateRegisterID, out clsBabyRegister_VO[] p_objBabyresterVOArr, string p_strHjalririaID)
        {
            // The output is set before any return, so every early exit leaves the array null.
            p_objBabyresterVOArr = null;
            long lngRes = 0;
            // An empty mother registration id returns 0 at once, without a privilege check or any
            // database work.
            if (string.IsNullOrEmpty(p_strRelateRegisterID))
            {
                return lngRes;
            }

            // Unlike some methods below, a zero from the privilege check also stops here, and the
            // code is passed back unchanged.
            lngRes = m_lngCheckCallPrivilege( p_objPrincipal , "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc" , "m_lngGetBabyBornNumByMotherID" );
            if( lngRes <= 0 )
            {
                return lngRes;
            }
            clsHRPTableService objService = null;
            try
            {
                // Babies must have an active registration, a detail row and a transfer of type 5;
                // that transfer's target department becomes the admission department. The
                // deliverer, the delivery nurse and the department name are outer joined, so a
                // missing one leaves null columns instead of dropping the baby.
                string strSql = @"select a.registerid_chr,
       a.paytypeid_chr,
       a.bornnum_int,
       a.patientid_chr,
       a.bedid_chr,
       b.lastname_vchr,
       b.sex_chr,
       b.birth_dat,
       b.idcard_chr,
       b.empdeliverid_vchr,
       b.stature_int,
       b.avoirdupois_int,
       b.empdelivernurses_vchr,
       c.lastname_vchr empdelivername,
       d.lastname_vchr empdelivernursename,
       f.targetdeptid_chr indeptid,
       e.deptname_vchr indeptname
  from t_opr_bih_register       a,
       t_opr_bih_registerdetail b,
       t_bse_employee           c,
       t_bse_employee           d,
       t_bse_deptdesc           e,
       t_opr_bih_transfer       f
 where a.status_int = 1
   and a.registerid_chr = b.registerid_chr
   and b.empdeliverid_vchr = c.empid_chr(+)
   and b.empdelivernurses_vchr = d.empid_chr(+)
   and a.registerid_chr = f.registerid_chr
   and f.type_int = 5
   and f.targetdeptid_chr = e.deptid_chr(+)
   and a.relateregisterid_chr = ?
   and a.hjalririaid_chr = b.hjalririaid_chr
   and b.hjalririaid_chr = c.hjalririaid_chr(+) 
   and b.hjalririaid_chr = d.hjalririaid_chr(+)
   and a.hjalririaid_chr = f.hjalririaid_chr
   and f.hjalririaid_chr = e.hjalririaid_chr(+)
   and a.hjalririaid_chr = ?";
                IDataParameter[] objParams = null;
                objService = new clsHRPTableService();
                // Two positional parameters in ? order: the mother's registration id, then the
                // hjalriria id.
                objService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strRelateRegisterID;
                objParams[1].Value = p_strHjalririaID;

                DataTable dtbResult = null;
                lngRes = objService.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                // The service is released as soon as the table is filled; the mapping below only
                // reads the DataTable.
                objService.Dispose();
                // The array is created only when the query succeeded and returned rows. When no
                // baby matches, lngRes can be positive while the array stays null, so callers must
                // check both.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    DataRow dtbRow = null;
                    clsBabyRegister_VO objBabyresterVO = null;
                    int iCountNum = dtbResult.Rows.Count;
                    p_objBabyresterVOArr = new clsBabyRegister_VO[iCountNum];
                    for (int i = 0; i < iCountNum; i++)
                    {
                        dtbRow = dtbResult.Rows[i];
                        objBabyresterVO = new clsBabyRegister_VO();
                        objBabyresterVO.m_strRegisterid_chr = dtbRow["registerid_chr"].ToString().Trim();
                        objBabyresterVO.m_strPaytypeid_chr = dtbRow["paytypeid_chr"].ToString().Trim();
                        // If the text is not an integer, including the empty string from a null
                        // column, TryParse stores 0 in the field.
                        int.TryParse(dtbRow["bornnum_int"].ToString(), out objBabyresterVO.m_intBornnum_int);
                        objBabyresterVO.m_strName = dtbRow["lastname_vchr"].ToString().Trim();
                        objBabyresterVO.m_strSex_chr = dtbRow["sex_chr"].ToString().Trim();
                        // A null birth date becomes an empty string. Otherwise the date is
                        // formatted year-month-day with a 24-hour time that includes seconds.
                        objBabyresterVO.m_strBirth_dat = dtbRow["birth_dat"] != DBNull.Value ? Convert.ToDateTime(dtbRow["birth_dat"]).ToString("yyyy-MM-dd HH:mm:ss") : "";
                        objBabyresterVO.m_strPatientID = dtbRow["patientid_chr"].ToString().Trim();
                        objBabyresterVO.m_strBabyIdCard = dtbRow["idcard_chr"].ToString().Trim();
                        objBabyresterVO.m_strHowdieID = dtbRow["empdeliverid_vchr"].ToString().Trim();
                        objBabyresterVO.m_strHowdieName = dtbRow["empdelivername"].ToString().Trim();
                        objBabyresterVO.m_strHowdieNursesID = dtbRow["empdelivernurses_vchr"].ToString().Trim();
                        objBabyresterVO.m_strHowdieNursesName = dtbRow["empdelivernursename"].ToString().Trim();
                        // Null height or weight becomes 0. Weight goes through Convert.ToInt32 on
                        // its text, so the column must hold an integer value.
                        objBabyresterVO.m_decSTATURE_INT = dtbRow["stature_int"] != DBNull.Value ? Convert.ToDecimal(dtbRow["stature_int"].ToString()) : 0;
                        objBabyresterVO.m_intAVOIRDUPOIS_INT = dtbRow["avoirdupois_int"] != DBNull.Value ? Convert.ToInt32(dtbRow["avoirdupois_int"].ToString()) : 0;
                        objBabyresterVO.m_strDeptID = dtbRow["indeptid"].ToString().Trim();
                        objBabyresterVO.m_strDeptName = dtbRow["indeptname"].ToString().Trim();
                        // The flag is set to 1 only when the baby already has a bed; otherwise the
                        // value object's default stays in place.
                        if (dtbRow["bedid_chr"] != DBNull.Value)
                        {
                            objBabyresterVO.m_intFlags = 1;//判断该婴儿是否可登记的标志
                        }
                        p_objBabyresterVOArr[i] = objBabyresterVO;
                    }
                }


            }
            catch (Exception ex)
            {
                // Errors are logged with detail and swallowed. lngRes keeps the last value
                // assigned, so a failure while mapping returns the query's status with the array
                // partly filled.
                clsLogText objLogLingbingResult = new clsLogText();
                objLogLingbingResult.LogDetailError( ex , true );
            }
            finally
            {
                // Clearing the local reference and the by-value parameter has no effect outside
                // this method.
                objService = null;
                p_strRelateRegisterID = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 通过科室编码得到科室对应的医生列表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strDeptId"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDoctorListByDeptId( IPrincipal p_objPrincipal, string p_strDeptId , out DataTable p_dt, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dt = null;
            // Only a negative privilege result stops the call, and it is reported as -1. A zero
            // result goes on to run the query.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetDoctorListByDeptId");
            if (lngRes < 0)
            {
                return -1;
            }
            // Selects active doctors with prescription rights who are linked to the given
            // department or to the fixed id '0000001'. DISTINCT collapses a doctor linked to both
            // into one row. Because flag is the constant 0, the rows are ordered by empno_chr
            // alone.
            string strSql = @"select distinct t1.empid_chr, t2.empno_chr, t2.pycode_chr,
                                                                          t2.lastname_vchr as doctorname, 0 as flag
                                                                     from t_bse_deptemp t1, t_bse_employee t2
                                                                    where ( t1.deptid_chr = ?
                                                                           or t1.deptid_chr = '0000001'
                                                                          )
                                                                      and t2.hasprescriptionright_chr = 1
                                                                     and t2.status_int = 1
                                                                     and t1.empid_chr = t2.empid_chr
                                                      order by flag, t2.empno_chr";

            try
            {
                IDataParameter[] objParams = null;
                clsHRPTableService objService = new clsHRPTableService();
                objService.CreateDatabaseParameter(1, out objParams);
                // If the service returns no parameter array, the value is not bound and the query
                // still runs.
                if (objParams != null)
                {
                    objParams[0].Value = p_strDeptId;
                }

                // The DataTable goes straight to the caller, with the columns empid_chr,
                // empno_chr, pycode_chr, doctorname and flag.
                lngRes = objService.lngGetDataTableWithParameters(strSql, out p_dt, objParams);

            }
            catch (Exception excep)
            {
                // After an exception p_dt may still be null, and the method returns the last
                // status it held.
                string strErr = excep.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(excep);
            }

            return lngRes;
        }


        /// <summary>
        /// 查找所有医生列表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strDeptId"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetAllDoctorList(IPrincipal p_objPrincipal, string p_strDeptId, out DataTable p_dt, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dt = null;
            // Same rule as above: only a negative privilege result returns -1.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetAllDoctorList");
            if (lngRes < 0)
            {
                return -1;
            }
            // Only t4.flag is selected, so doctors linked to the department or to the fixed
            // department id get flag 0, and every other active prescribing doctor of the hjalriria
            // gets NULL. Oracle sorts NULL last in ascending order, so linked doctors come first,
            // then the rest, each group ordered by empno_chr. The 1 set in t3 is never returned.
            string strSql = @"select   t3.empid_chr, t3.empno_chr, t3.pycode_chr, t3.doctorname, t4.flag
                                                    from (select t1.empid_chr, t1.empno_chr, t1.pycode_chr,
                                                                 t1.lastname_vchr as doctorname, 1 as flag
                                                            from t_bse_employee t1
                                                           where status_int = 1 and hasprescriptionright_chr = 1
                                                             and t1.hjalririaid_chr = ?) t3,
                                                         (select distinct t1.empid_chr, t2.empno_chr, t2.pycode_chr,
                                                                          t2.lastname_vchr as doctorname, 0 as flag
                                                                     from t_bse_deptemp t1, t_bse_employee t2
                                                                    where (   t1.deptid_chr = ?
                                                                           or t1.deptid_chr = '0000001'
                                                                          )
                                                                      and t2.hasprescriptionright_chr = 1
                                                                      and t2.status_int = 1
                                                                      and t1.empid_chr = t2.empid_chr
                                                                      and t1.hjalririaid_chr = ?
                                                                      and t2.hjalririaid_chr = ?) t4
                                                   where t3.empid_chr = t4.empid_chr(+)
                                                order by flag, empno_chr";
            try
            {
                IDataParameter[] objParams = null;
                clsHRPTableService objService = new clsHRPTableService();
                // Parameters bind by position to the ? marks: hjalriria, department, hjalriria,
                // hjalriria. Reordering the SQL means reordering these.
                objService.CreateDatabaseParameter(4, out objParams);
                if (objParams != null)
                {
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strDeptId;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                }
                // The caller receives the raw table. Its flag column holds 0 for doctors linked to
                // the department and DBNull for everyone else, so testing flag for DBNull
                // separates the two groups.
                lngRes = objService.lngGetDataTableWithParameters(strSql, out p_dt, objParams);
            }
            catch (Exception excep)
            {
                string strErr = excep.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(excep);
            }

            return lngRes;
        }

        /// <summary>
        /// 根据护理单元查找科室列表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strNurseunitId"></param>
        /// <param name="p_objDeptBaseInfoVOArr"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetAllDeptList(IPrincipal p_objPrincipal, string p_strNurseunitId, out clsDeptBaseInfoVO[] p_objDeptBaseInfoVOArr, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_objDeptBaseInfoVOArr = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetAllDoctorList");
            if (lngRes < 0)
            {
                return -1;
            }
            // t3 holds every active department with category_int 0, inpatientoroutpatient_int 1
            // and attributeid '0000002'. t4 holds the same kind of departments, limited to those
            // mapped to the nurse unit or to '0000001'. Only t4.flag is selected, so mapped
            // departments get 0 and the rest get NULL. In Oracle's ascending order NULL sorts
            // last, so mapped departments come first, each group ordered by code_vchr.
            string strSql = @"select  t3.deptid_chr, t3.deptname_vchr,t3.pycode_chr,t3.wbcode_chr,t3.code_vchr, t4.flag
                                  from(
                                        select t1.deptid_chr, t1.deptname_vchr,t1.pycode_chr,
                                                t1.wbcode_chr,t1.code_vchr, 1 as flag
                                         from t_bse_deptdesc t1
                                        where t1.status_int = 1 
                                          and t1.category_int = 0
                                          and t1.inpatientoroutpatient_int = 1
                                          and t1.attributeid = '0000002') t3,
                                      (
                                        select t1.deptid_chr, t2.deptname_vchr, t2.pycode_chr,
                                                t2.wbcode_chr,t2.code_vchr, 0 as flag
                                          from t_bse_nurseunit_dept_ref t1, t_bse_deptdesc t2
                                         where (t1.nurseunitid_chr = ?
                                               or t1.deptid_chr = '0000001')
                                           and  t2.status_int = 1 
                                           and t2.category_int = 0
                                           and t2.inpatientoroutpatient_int = 1
                                           and t2.attributeid = '0000002'
                                           and t1.deptid_chr = t2.deptid_chr) t4
                                  where t3.deptid_chr = t4.deptid_chr(+)                                                
                                  order by flag, code_vchr  ";

            try
            {
                IDataParameter[] objParams = null;
                DataTable dtbRes = new DataTable();
                clsHRPTableService objService = new clsHRPTableService();
                // The query has a single ? mark: the nurse unit id.
                objService.CreateDatabaseParameter(1, out objParams);
                if (objParams != null)
                {
                    objParams[0].Value = p_strNurseunitId;
                }

                // The out argument replaces the empty table created above.
                lngRes = objService.lngGetDataTableWithParameters(strSql, out dtbRes, objParams);
                // On success with no rows the array stays null.
                if (lngRes > 0 && dtbRes.Rows.Count > 0)
                {
                    p_objDeptBaseInfoVOArr = new clsDeptBaseInfoVO[dtbRes.Rows.Count];
                    DataRow dtr = null;
                    for (int i = 0; i < p_objDeptBaseInfoVOArr.Length; i++)
                    {
                        p_objDeptBaseInfoVOArr[i] = new clsDeptBaseInfoVO();
                        dtr = dtbRes.Rows[i];
                        // DBNull.Value.ToString() yields an empty string, so m_strFlag is "0" for
                        // a department mapped to the nurse unit and "" for any other department.
                        p_objDeptBaseInfoVOArr[i].m_strFlag = dtr["flag"].ToString().Trim();
                        p_objDeptBaseInfoVOArr[i].m_strCode_vchr = dtr["code_vchr"].ToString().Trim();
                        p_objDeptBaseInfoVOArr[i].m_strDeptId_chr = dtr["deptid_chr"].ToString().Trim();
                        p_objDeptBaseInfoVOArr[i].m_strDeptName_vchr = dtr["deptname_vchr"].ToString().Trim();
                        p_objDeptBaseInfoVOArr[i].m_strPYCode_chr = dtr["pycode_chr"].ToString().Trim();
                        p_objDeptBaseInfoVOArr[i].m_strWBCode_chr = dtr["wbcode_chr"].ToString().Trim();
                    } 
                }
            }
            catch (Exception excep)
            {
                string strErr = excep.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(excep);
            }

            return lngRes;
        }

        /// <summary>
        /// 查询科室列表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strNurseunitId"></param>
        /// <param name="p_objDeptBaseInfoVOArr"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetShortDeptList(IPrincipal p_objPrincipal, string p_strNurseunitId, out clsDeptBaseInfoVO[] p_objDeptBaseInfoVOArr, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_objDeptBaseInfoVOArr = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetShortDeptList");
            if (lngRes < 0)
            {
                return -1;
            }
            // Returns only the departments mapped to the nurse unit or to '0000001', using the
            // same filters as t4 in the full list above. flag is the constant 0, so the order is
            // by code_vchr.
            string strSql = @"select t1.deptid_chr, t2.deptname_vchr, t2.pycode_chr,
                                                t2.wbcode_chr,t2.code_vchr, 0 as flag
                                          from t_bse_nurseunit_dept_ref t1, t_bse_deptdesc t2
                                         where (t1.nurseunitid_chr = ?
                                               or t1.deptid_chr = '0000001')
                                           and  t2.status_int = 1 
                                           and t2.category_int = 0
                                           and t2.inpatientoroutpatient_int = 1
                                           and t2.attributeid = '0000002'
                                           and t1.deptid_chr = t2.deptid_chr                                                
                                  order by flag, code_vchr  ";

            try
            {
                IDataParameter[] objParams = null;
                DataTable dtbRes = new DataTable();
                clsHRPTableService objService = new clsHRPTableService();
                objService.CreateDatabaseParameter(1, out objParams);
                if (objParams != null)
                {
                    objParams[0].Value = p_strNurseunitId;
                }

                lngRes = objService.lngGetDataTableWithParameters(strSql, out dtbRes, objParams);
                if (lngRes > 0 && dtbRes.Rows.Count > 0)
                {
                    p_objDeptBaseInfoVOArr = new clsDeptBaseInfoVO[dtbRes.Rows.Count];
                    DataRow dtr = null;
                    for (int i = 0; i < p_objDeptBaseInfoVOArr.Length; i++)
                    {
                        p_objDeptBaseInfoVOArr[i] = new clsDeptBaseInfoVO();
                        dtr = dtbRes.Rows[i];
                        // m_strFlag is always "0" here, because the query selects a constant.
                        p_objDeptBaseInfoVOArr[i].m_strFlag = dtr["flag"].ToString().Trim();
                        p_objDeptBaseInfoVOArr[i].m_strCode_vchr = dtr["code_vchr"].ToString().Trim();
                        p_objDeptBaseInfoVOArr[i].m_strDeptId_chr = dtr["deptid_chr"].ToString().Trim();
                        p_objDeptBaseInfoVOArr[i].m_strDeptName_vchr = dtr["deptname_vchr"].ToString().Trim();
                        p_objDeptBaseInfoVOArr[i].m_strPYCode_chr = dtr["pycode_chr"].ToString().Trim();
                        p_objDeptBaseInfoVOArr[i].m_strWBCode_chr = dtr["wbcode_chr"].ToString().Trim();
                    } 
                }
            }
            catch (Exception excep)
            {
                string strErr = excep.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(excep);
            }

            return lngRes;
        }
        
        /// <summary>
        /// 根据病人ID查询最近一次住院的登记信息(住院证号，住院科室)
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strPatientID"></param>
        /// <param name="p_objResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetRegisterInfoByPatientID(IPrincipal p_objPrincipal, string p_strPatientID, out clsT_Opr_Bih_Register_VO p_objResult, string p_strHjalririaID)
        {
            p_objResult = null;
            long lngRes = 0;
            // An empty patient id returns 0 with a null result, before the privilege check.
            if (string.IsNullOrEmpty(p_strPatientID))
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege( p_objPrincipal , "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc" , "m_lngGetRegisterInfoByPatientID" );
            // A negative privilege result becomes -1. Zero continues.
            if( lngRes < 0 )
            {
                return -1;
            }

            // Finds the patient's active registrations that are not in pstatus_int 3. It inner
            // joins the type-5 transfer, which gives deptname through the target department, and
            // the pay type table. Area, outpatient doctor, bed and operator are outer joined.
            // Their hjalriria filters also carry (+), so those filters apply only to the joined
            // rows and do not remove a registration that lacks a match.
            string SQL = @"select t1.registerid_chr,
       t1.inpatientnotype_int,
       t1.inpatientid_chr,
       t1.inpatient_dat,
       t1.inareadate_dat,
       t1.type_int,
       t1.deptid_chr,
       t1.areaid_chr,
       t1.mzdoctor_chr,
       t1.state_int,
       t1.limitrate_mny,
       t1.mzdiagnose_vchr,
       t1.des_vchr,
       t1.pstatus_int,
       t1.paytypeid_chr,
       t1.district_vchr,
       t1.inpatientcount_int,
       t1.feestatus_int,
       t1.hjalririaizenum,
       t1.inhjalririapurpose,
       t1.operatorid_chr,
       t1.ybtype_chr,
       t1.aloneentitycode_vchr,
       t1.overdraftlimit_mny,
       t1.ICD10ID_YIBAO,
       t1.ICD10TEXT_YIBAO,
       t3.deptname_vchr as areaname,
       t4.deptname_vchr as deptname,
       t5.lastname_vchr as mzdoctormane,
       t6.code_chr,
       t7.lastname_vchr as operatorname,t8.paytypename_vchr
  from t_opr_bih_register t1,
       t_opr_bih_transfer t2,
       t_bse_deptdesc     t3,
       t_bse_deptdesc     t4,
       t_bse_employee     t5,
       t_bse_bed          t6,
       t_bse_employee     t7,t_bse_patientpaytype    t8
 where t1.registerid_chr = t2.registerid_chr
   and t2.type_int = 5
   and t1.areaid_chr = t3.deptid_chr(+)
   and t2.targetdeptid_chr = t4.deptid_chr(+)
   and t1.mzdoctor_chr = t5.empid_chr(+)
   and t1.bedid_chr = t6.bedid_chr(+)
   and t1.operatorid_chr = t7.empid_chr(+)
and t1.paytypeid_chr = t8.paytypeid_chr
   and t1.pstatus_int <> 3
   and t1.status_int = 1
   and t1.patientid_chr = ?
   and t1.hjalririaid_chr = ?
   and t2.hjalririaid_chr = ?
   and t3.hjalririaid_chr(+) = ?
   and t4.hjalririaid_chr(+) = ?
   and t5.hjalririaid_chr(+) = ?
   and t6.hjalririaid_chr(+) = ?
   and t7.hjalririaid_chr(+) = ?
   and t8.hjalririaid_chr = ?";
            // Reads the discharge time from active leave records of this patient's registrations
            // whose pstatus_int is 2.
            string strSQL2 = @"select b.outhjalriria_dat
  from t_opr_bih_register a, t_opr_bih_leave b
 where a.registerid_chr = b.registerid_chr
   and a.pstatus_int = 2
   and b.status_int = 1
   and a.patientid_chr = ?
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?";
            try
            {
                DataTable dtTemp = new DataTable();
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Nine positional parameters: the patient id first, then the hjalriria id for each
                // remaining ? in order.
                objService.CreateDatabaseParameter(9, out objParams);
                objParams[0].Value = p_strPatientID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;
                objParams[6].Value = p_strHjalririaID;
                objParams[7].Value = p_strHjalririaID;
                objParams[8].Value = p_strHjalririaID;
                // lngRes is overwritten by the discharge query just below, so only that second
                // result decides whether the registration is mapped.
                lngRes = objService.lngGetDataTableWithParameters(SQL, out dtTemp, objParams);
                DataTable dtDischarge = new DataTable();//出院时间表
                objParams = null;
                objService.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strPatientID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                lngRes = objService.lngGetDataTableWithParameters(strSQL2, out dtDischarge, objParams);
                // Mapping needs the discharge query to have succeeded and the registration query
                // to have returned at least one row. If the discharge query fails, p_objResult
                // stays null even when the first query found a registration.
                if (lngRes > 0 && dtTemp.Rows.Count > 0)
                {
                    // Only the first row is mapped. The query has no ORDER BY, so with several
                    // rows the row chosen depends on the database.
                    DataRow rowTemp = dtTemp.Rows[0];

                    p_objResult = new clsT_Opr_Bih_Register_VO();

                    p_objResult.m_strYiBaoICD10 = rowTemp["ICD10ID_YIBAO"].ToString().Trim();
                    p_objResult.m_strYiBaoICD10Name = rowTemp["ICD10TEXT_YIBAO"].ToString().Trim();
                    p_objResult.m_strYBType = rowTemp["ybtype_chr"].ToString().Trim();
                    p_objResult.m_strOPERATORID_CHR = rowTemp["operatorid_chr"].ToString().Trim();
                    p_objResult.m_strOperatorName = rowTemp["operatorname"].ToString().Trim();
                    p_objResult.m_strPATIENTID_CHR = p_strPatientID;
                    p_objResult.m_strInhosPurpose = rowTemp["inhjalririapurpose"].ToString().Trim();
                    p_objResult.m_strPatientJYDJH = rowTemp["hjalririaizenum"].ToString().Trim();
                    p_objResult.m_strREGISTERID_CHR = rowTemp["registerid_chr"].ToString().Trim();
                    // The integer columns converted here without a DBNull check must hold values.
                    // Convert throws on DBNull; the catch logs it, and the caller receives
                    // p_objResult only partly filled.
                    p_objResult.m_intINPATIENTNOTYPE_INT = Convert.ToInt16(rowTemp["inpatientnotype_int"]);
                    p_objResult.m_strINPATIENTID_CHR = rowTemp["inpatientid_chr"].ToString().Trim();
                    p_objResult.m_strINPATIENT_DAT = rowTemp["inpatient_dat"].ToString().Trim();
                    p_objResult.m_strINAREADATE_DAT = rowTemp["inareadate_dat"].ToString(); ;
                    p_objResult.m_intFeeStatus = Convert.ToInt32(rowTemp["feestatus_int"]);
                    p_objResult.m_intTYPE_INT = Convert.ToInt16(rowTemp["type_int"]);
                    p_objResult.m_strAREAID_CHR = rowTemp["areaid_chr"].ToString().Trim();
                    p_objResult.m_strAreaName = rowTemp["areaname"].ToString().Trim();
                    p_objResult.m_strBedNo = rowTemp["code_chr"].ToString().Trim();
                    p_objResult.m_strMZDOCTOR_CHR = rowTemp["mzdoctor_chr"].ToString().Trim();
                    p_objResult.m_stroutdoctorname = rowTemp["mzdoctormane"].ToString().Trim();
                    p_objResult.m_strDEPTID_CHR = rowTemp["deptid_chr"].ToString().Trim();
                    p_objResult.m_strDeptName = rowTemp["deptname"].ToString().Trim();
                    p_objResult.m_strDisesase_vchr = rowTemp["aloneentitycode_vchr"].ToString().Trim();


                    // These three columns are checked for DBNull and keep the value object's
                    // defaults when null.
                    if (rowTemp["state_int"] != DBNull.Value)
                    {
                        p_objResult.m_intSTATE_INT = Convert.ToInt16(rowTemp["state_int"]);
                    }

                    if( rowTemp[ "limitrate_mny"] != DBNull.Value )
                    {
                        p_objResult.m_dblLIMITRATE_MNY = Convert.ToDouble( rowTemp[ "limitrate_mny"] );
                    }
                    if (rowTemp["overdraftlimit_mny"] != DBNull.Value)
                    {
                        p_objResult.m_dblOverDraft = Convert.ToDouble(rowTemp["overdraftlimit_mny"]);
                    }

                    p_objResult.m_strMZDIAGNOSE_VCHR = rowTemp["mzdiagnose_vchr"].ToString().Trim();
                    p_objResult.DES_VCHR = rowTemp["des_vchr"].ToString().Trim();
                    p_objResult.m_intPSTATUS_INT = Convert.ToInt16(rowTemp["pstatus_int"]);
                    p_objResult.m_strPAYTYPEID_CHR = rowTemp["paytypeid_chr"].ToString().Trim();
                    p_objResult.m_strDISTRICT_VCHR = rowTemp["district_vchr"].ToString().Trim();
                    p_objResult.m_intINPATIENTCOUNT_INT = Convert.ToInt16(rowTemp["inpatientcount_int"]);
                    DateTime dtOutDate;//出院日期
                    // m_blnCanInhjalririaAgain is set only when exactly one registration row came
                    // back, the first discharge row has a non-null time, and that time is earlier
                    // than now. With one row and a discharge time an hour ago, the flag becomes
                    // true. With two rows, or with no discharge row, the flag is left untouched.
                    if (dtTemp.Rows.Count == 1)//该病人为曾入住过本院病人
                    {
                        if (dtDischarge.Rows.Count > 0 && dtDischarge.Rows[0][0] != DBNull.Value)//该病人已经出院过
                        {
                            dtOutDate = Convert.ToDateTime(dtDischarge.Rows[0][0]);
                            if (dtOutDate < System.DateTime.Now)//该病人的上次入院的出院时间在当前日期之前
                            {
                                p_objResult.m_blnCanInhjalririaAgain = true;//可以再次登记
                            }
                        }
                    }
                    p_objResult.m_strPaytypeName = rowTemp["paytypename_vchr"].ToString().Trim();
                    //查询总预交金
                    SQL = @"select sum(money_dec) from t_opr_bih_prepay t where t.registerid_chr = ? and t.hjalririaid_chr = ?";
                    objParams = null;
                    objService.CreateDatabaseParameter(2, out objParams);
                    objParams[0].Value = p_objResult.m_strREGISTERID_CHR;
                    objParams[1].Value = p_strHjalririaID;
                    // Sums every prepayment row for this registration and hjalriria, with no
                    // status filter. dtTemp is reused for this result.
                    lngRes = objService.lngGetDataTableWithParameters(SQL, out dtTemp, objParams);
                    objService.Dispose();
                    objParams = null;
                    if (lngRes > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                    {
                        // SUM over no rows returns one NULL row. Its empty text fails TryParse,
                        // which leaves m_dblPreMoney at 0.
                        double.TryParse(dtTemp.Rows[0][0].ToString(), out p_objResult.m_dblPreMoney);
                    }
                }


            }
            catch (Exception excep)
            {

                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogDetailError( excep , true );
            }

            // When a registration was mapped, the code returned comes from the prepayment query;
            // otherwise it comes from the discharge query or the privilege check.
            return lngRes;
        }

        /// <summary>
        /// 查询病人是否欠费（用于三级联网中的限制能否住院中的一个功能）
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strPatientID"></param>
        /// <param name="p_strMessage"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngQueryArrearage(IPrincipal p_objPrincipal, string p_strPatientID, out string p_strMessage, string p_strHjalririaID)
        {
            // A null message means no arrears were reported. It does not prove that all queries
            // ran.
            p_strMessage = null;
            long lngRes = 0;
            // An empty patient id returns 0 with a null message, before the privilege check.
            if (string.IsNullOrEmpty(p_strPatientID))
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngQueryArrearage");
            // A zero or negative privilege result is returned unchanged.
            if (lngRes <= 0)
            {
                return lngRes;
            }
            clsHRPTableService objService = null;
            try
            {
                string strRegisterID = null;//上次住院登记号
                double dblPrepayMoney = 0;//预交金总额
                double dblTotalMoney = 0;//费用总额

                // Picks the patient's latest countable admission. Registrations qualify when they
                // are active and either have pstatus_int other than 3 or are 3 with feestatus_int
                // 4. Only rows at the highest inpatientcount_int among those qualifying rows are
                // kept. Both ? marks take the patient id. For example, with counts 1, 2 and 3 the
                // rows with 3 are kept, and the first one supplies the registration id.
                string strSQL = @"select t.registerid_chr, t.inpatientcount_int, t.inpatient_dat
                                      from t_opr_bih_register t
                                     where t.status_int = 1
                                       and (t.pstatus_int <> 3 or (t.pstatus_int = 3 and t.feestatus_int = 4))
                                       and t.patientid_chr = ?
                                       and t.inpatientcount_int =
                                           (select max(a.inpatientcount_int)
                                              from t_opr_bih_register a
                                             where a.status_int = 1
                                               and (a.pstatus_int <> 3 or (a.pstatus_int = 3 and a.feestatus_int = 4))
                                               and a.patientid_chr = ?)";

                IDataParameter[] objParams = null;
                objService = new clsHRPTableService();
                objService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strPatientID;
                objParams[1].Value = p_strPatientID;
                DataTable dtbResult = null;
                lngRes = objService.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);

                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    strRegisterID = dtbResult.Rows[0]["registerid_chr"].ToString().Trim();
                }
                else
                {
                    // If no registration is found, the method returns the query's status with a
                    // null message.
                    return lngRes;
                }

                if (string.IsNullOrEmpty(strRegisterID))
                {
                    // A blank registration id also ends the check, returning a positive code with
                    // a null message.
                    return lngRes;
                }
                //查询病人的预交金总额
                strSQL = @"select sum(a.money_dec) as totalprepay
                                  from t_opr_bih_prepay a, t_opr_bih_register b
                                 where a.registerid_chr = b.registerid_chr
                                   and a.status_int = 1
                                   and a.registerid_chr = ?";
                // Sums the active prepayments (status_int 1) of that registration. A NULL sum
                // fails TryParse, so dblPrepayMoney stays 0.
                objParams = null;
                objService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = strRegisterID;
                lngRes = objService.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    double.TryParse(dtbResult.Rows[0][0].ToString(), out dblPrepayMoney);
                }
                else
                {
                    return lngRes;
                }
                //查询病人费用总额
                strSQL = @"select sum(t.unitprice_dec * t.amount_dec * t.precent_dec / 100) as totalmoney
                            from (select a.registerid_chr,
                                         a.unitprice_dec,
                                         a.amount_dec,
                                         (case
                                           when a.discountflag = 1 then
                                            a.newdiscount_dec
                                           when a.pstatus_int = 2 then
                                            a.discount_dec
                                           else
                                            e.precent_dec
                                         end) as precent_dec
                                    from t_opr_bih_patientcharge a,
                                         t_bse_chargeitem        b,
                                         t_opr_bih_register      d,
                                         t_aid_inschargeitem     e
                                   where a.chargeitemid_chr = b.itemid_chr
                                     and a.registerid_chr = d.registerid_chr
                                     and a.chargeitemid_chr = e.itemid_chr
                                     and e.copayid_chr = d.paytypeid_chr
                                     and a.pstatus_int <> 0
                                     and a.status_int = 1
                                     and a.chargeactive_dat is not null
                                     and a.registerid_chr = d.registerid_chr
                                     and a.registerid_chr = ?) t";
                objParams = null;
                objService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = strRegisterID;
                // Each charge counts as unitprice × amount × percent / 100. The percent is
                // newdiscount_dec when discountflag is 1, discount_dec when the charge's
                // pstatus_int is 2, and otherwise the insurance item percent for the patient's pay
                // type. For example, 10 × 3 × 80 / 100 gives 24. Only active charges with a
                // non-zero pstatus_int and an activation time are summed. The inner join on
                // t_aid_inschargeitem drops charges that have no row for that pay type.
                lngRes = objService.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    double.TryParse(dtbResult.Rows[0][0].ToString(), out dblTotalMoney);
                }
                else
                {
                    return lngRes;
                }
                //如果费用总额大于预交金总额，以提示语返回欠费金额。
                if (dblTotalMoney > dblPrepayMoney)
                {
                    // The message is built only when charges exceed prepayments. With a total of
                    // 500 and prepayments of 300, the text reports 200. When charges are equal or
                    // lower, the message is null.
                    p_strMessage = "该病人上次住院欠费：" + Convert.ToString(dblTotalMoney - dblPrepayMoney) + " 元";
                }
                else
                {
                    p_strMessage = null;
                }

            }
            catch (Exception excep)
            {

                // Errors are logged and swallowed; lngRes keeps whatever the last completed step
                // stored.
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogDetailError(excep, true);
            }
            finally
            {
                // This block also runs on the early returns inside try, but clearing these locals
                // does not change anything the caller sees.
                objService = null;
                p_strPatientID = null;
            }

            return lngRes;
        }
    }
}
