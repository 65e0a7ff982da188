/*
 * Provides read-only lookups for the inpatient service: areas and occupied beds for pickers, a
 * patient's area-entry date and earliest charge date, patient rows by insurance number and pay
 * type, admission or discharge lists over a date range, and a register's inpatient number. Each
 * method runs the inherited call-privilege check first and returns -1 when it reports a negative
 * value. It then binds values into a parameterized query and runs it through a new
 * clsHRPTableService, which it disposes once the query returns. Exceptions are logged with
 * clsLogText instead of being thrown, so callers must read the long result and the out values. The
 * methods keep no shared state and can be called in any order.
 */
using System;
using System.Data;
using System.Security.Principal; //提供权限接口 IPrincipal,利用该接口可以方便的访问用户基本信息和执行基于角色的安全检查

using jalmeDor;
using jalmeDor.Base.MiddleTier; 
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.Base.Svc;
namespace jalmeDor.Ipd.Patient.Svc
{
    public partial class clsHISBeInHjalririaNoTransation_Svc : clsMiddleTierBase
    {
        #region 查询HIS病区
        #region 查询病区
        /// <summary>
        /// 查询病区
        /// </summary>
        /// <param name="p_objPrincipal">用户的权限接口</param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngFindArea(System.Security.Principal.IPrincipal p_objPrincipal, string strCode, out clsBIHArea[] arrArea, string p_strHjalririaID)
        {
            // A negative privilege result ends the call with -1 and a null array before any SQL is
            // built.
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngFindArea");
            if (lngRes < 0)
            {
                arrArea = null;
                return -1;
            }
            // [FindCondition] becomes either nothing or a single extra clause. The hjalriria ID is
            // always the first "?", so the search value must bind second.
            string strSql = @"
				select deptid_chr,deptname_vchr,shortno_chr,pycode_chr,code_vchr 
                from t_bse_deptdesc
				where attributeid='0000003'
                    and hjalririaid_chr = ?
					and status_int=1 [FindCondition]
				order by deptid_chr
			";
            string strCondition = null;
            // strCode must not be null, because this Trim runs before the try and a null would
            // escape the method instead of being logged.
            strCode = strCode.Trim();
            if (strCode.Length <= 0)
            {
                // An empty or blank search lists every area for the hjalriria, so only one
                // parameter is bound later.
                strSql = strSql.Replace("[FindCondition]", "");
            }
            else if (strCode[0] >= '0' && strCode[0] <= '9')
            {
                // A leading digit searches the department code as a case-insensitive prefix. For
                // example, input " 12A " is trimmed to "12A" and binds "12a%" against
                // trim(lower(code_vchr)).
                strSql = strSql.Replace("[FindCondition]", " and trim(lower(code_vchr)) like ? ");//按编码查找，数字
                strCondition = strCode.ToLower().Trim() + "%";
            }
            else if ((strCode[0] >= 'a' && strCode[0] <= 'z') || (strCode[0] >= 'A' && strCode[0] <= 'Z'))
            {
                // A leading ASCII letter searches the pinyin code the same way, so "Nk" binds
                // "nk%".
                strSql = strSql.Replace("[FindCondition]", " and trim(lower(pycode_chr)) like ? ");//按拼音查找，字母
                strCondition = strCode.ToLower().Trim() + "%";
            }
            else
            {
                // Any other first character, such as a Chinese character, matches the start of the
                // lower-cased department name. Unlike the two branches above, this column is not
                // trimmed before the comparison.
                strSql = strSql.Replace("[FindCondition]", " and lower(deptname_vchr) like ? ");//按中文查找，汉字编码
                strCondition = strCode.ToLower().Trim() + "%";
            }

            DataTable tmpTable = new DataTable();
            long lngRecord = 0;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParameter = null;
                // The parameter count must equal the number of "?" left in the SQL: one when the
                // condition was removed, two when a clause was added.
                objHRPSvc.CreateDatabaseParameter(strCondition == null ? 1 : 2, out objParameter);
                // A null hjalriria ID is bound as an empty string.
                objParameter[0].Value = p_strHjalririaID ?? string.Empty;
                if (strCondition != null)
                {
                    objParameter[1].Value = strCondition;
                }
                // The return value is kept only for the check below. A throw here leaves lngRecord
                // at 0.
                lngRecord = objHRPSvc.lngGetDataTableWithParameters(strSql, out tmpTable, objParameter);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception ex)
            {
                string exstr = ex.Message;

                clsLogText objLogText = new clsLogText();

                objLogText.LogError(ex);
            }

            // The array is built only when the data call returned a positive value and a table
            // came back. In every other case, including after a logged exception, the method
            // returns 0 and a null array.
            if (lngRecord > 0 && tmpTable != null)
            {
                // One clsBIHArea is created per row, kept in the deptid_chr order of the query.
                arrArea = new clsBIHArea[tmpTable.Rows.Count];
                for (int i = 0, len = arrArea.Length; i < len; i++)
                {
                    arrArea[i] = new clsBIHArea();
                    //病区实体的赋值
                    arrArea[i].m_strAreaID = clsConverter.ToString(tmpTable.Rows[i]["deptid_chr"]).Trim();
                    arrArea[i].m_strAreaName = clsConverter.ToString(tmpTable.Rows[i]["deptname_vchr"]).Trim();
                    // The code column goes through ToString and Trim before the converter, so a
                    // DBNull code becomes an empty string.
                    arrArea[i].code = clsConverter.ToString(tmpTable.Rows[i]["code_vchr"].ToString().Trim());

                }
                return 1;
            }

            arrArea = null;
            return 0;
        }
        #endregion
        #region  查询病床
      #region  查询病床
      [System.EnterpriseServices.AutoComplete]
      public long m_lngGetBedByArea(System.Security.Principal.IPrincipal p_objPrincipal, string strAreaID, string strInputCode, out clsBIHBed[] arrBed, string p_strHjalririaID)
      {
          // This is the same privilege gate as the area search: a negative result gives -1 and a
          // null array.
          long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetBedByArea");
          if (lngRes < 0)
          {
              arrBed = null;
              return -1;
          }
          // Only beds with status 2 or 6 whose register has pstatus_int 1 are listed. The "?" bind
          // in order: bed-code prefix, area, hjalriria.
          string strSql = @"select   a.bedid_chr, a.code_chr, a.areaid_chr, b.lastname_vchr, b.sex_chr,
                                         c.registerid_chr
                                    from t_bse_bed a, t_opr_bih_registerdetail b, t_opr_bih_register c
                                   where a.bihregisterid_chr = c.registerid_chr
                                     and b.registerid_chr = c.registerid_chr
                                     and (c.pstatus_int = 1)
                                     and a.code_chr like ?
                                     and c.areaid_chr = ?
                                     and b.hjalririaid_chr = ?
                                     and (a.status_int = 2 or a.status_int = 6)
                                order by a.code_chr";
          // The bed code is matched as an upper-cased prefix, so "a1" becomes "A1%" and an empty
          // input becomes "%", which lists every qualifying bed in the area. strInputCode must not
          // be null, because this line runs before the try.
          string strInputCodeTemp = strInputCode.ToUpper().Trim() + "%";

          DataTable dtbBed = new DataTable();

          long lngRecord = 0;
          try
          {
              IDataParameter[] objKnowledgeParameter = null;
              clsHRPTableService objHRPSvc = new clsHRPTableService();
              // Three parameters bind in the order of the "?" in the SQL: code prefix, area,
              // hjalriria.
              objHRPSvc.CreateDatabaseParameter(3, out objKnowledgeParameter);
              objKnowledgeParameter[0].Value = strInputCodeTemp;
              // A null strAreaID throws here inside the try. It is logged, and the method returns
              // 0.
              objKnowledgeParameter[1].Value = strAreaID.Trim();
              // A null hjalriria ID throws here, inside the try. It is logged and the method
              // returns 0.
              objKnowledgeParameter[2].Value = p_strHjalririaID.Trim();
              lngRecord = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbBed, objKnowledgeParameter);
              objHRPSvc.Dispose();
              objHRPSvc = null;
          }
          catch (Exception ex)
          {
              string exstr = ex.Message;

              clsLogText objLogText = new clsLogText();

              objLogText.LogError(ex);
          }

          // Beds are built only when the data call returned a positive value and a table came
          // back. Otherwise the result is 0 and a null array.
          if (lngRecord > 0 && dtbBed != null)
          {
              arrBed = new clsBIHBed[dtbBed.Rows.Count];
              for (int i = 0; i < arrBed.Length; i++)
              {
                  arrBed[i] = new clsBIHBed();
                  //病床实体的赋值
                  arrBed[i].m_strAreaID = strAreaID;
                  // The bed name shown to users is the bed's code, and the internal ID is
                  // bedid_chr.
                  arrBed[i].m_strBedID = clsConverter.ToString(dtbBed.Rows[i]["bedid_chr"]).Trim();
                  arrBed[i].m_strBedName = clsConverter.ToString(dtbBed.Rows[i]["code_chr"]).Trim();

                  //病人实体的赋值
                  clsBIHPatientInfo objInPatientInfo = new clsBIHPatientInfo();
                  // Each bed carries its occupant's name, sex and register ID, taken from the
                  // register-detail join on the same register.
                  objInPatientInfo.m_strPatientName = clsConverter.ToString(dtbBed.Rows[i]["lastname_vchr"].ToString()).Trim();
                  objInPatientInfo.m_strSex = clsConverter.ToString(dtbBed.Rows[i]["sex_chr"].ToString()).Trim();
                  objInPatientInfo.m_strRegisterID = clsConverter.ToString(dtbBed.Rows[i]["registerid_chr"].ToString()).Trim();
                  // The patient object is linked to the bed after all of its fields are filled.
                  arrBed[i].m_objPatient = objInPatientInfo;


              }
              return 1;
          }

          arrBed = null;
          return 0;

      }
      #endregion
        #endregion
      #region 查询病人入病区时间

        /// <summary>
        /// 查询病人入病区时间
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_dtInAreaDate"></param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetPatientInAreaDate(System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterId, out DateTime p_dtInAreaDate, string p_strHjalririaID)
        {
            // The out date is set before the privilege check, so it has a value on every return
            // path, including -1.
            p_dtInAreaDate = DateTime.MinValue;
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetPatientInAreaDate");
            if (lngRes < 0)
            {
                return -1;
            }

            string strSql = "select a.inareadate_dat from t_opr_bih_register a where a.registerid_chr = ?";



            long lngRecord = 0;
            try
            {
                IDataParameter[] objKnowledgeParameter = null;
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(1, out objKnowledgeParameter);
                objKnowledgeParameter[0].Value = p_strRegisterId;
                DataTable dtbData = null;
                // The method returns whatever the data call reports, or 0 if an exception occurs
                // before this assignment.
                lngRecord = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbData, objKnowledgeParameter);
                objHRPSvc.Dispose();
                objHRPSvc = null;
                if (dtbData != null && dtbData.Rows.Count > 0)
                {
                    // The date goes through its string form and DateTime.TryParse with the current
                    // culture. A null column gives an empty string, the parse fails, and the out
                    // value is DateTime.MinValue.
                    DateTime.TryParse(dtbData.Rows[0]["inareadate_dat"].ToString().Trim(),out p_dtInAreaDate);
                }
            }
            catch (Exception ex)
            {
                string exstr = ex.Message;

                clsLogText objLogText = new clsLogText();

                objLogText.LogError(ex);
            }
            return lngRecord;
        }

        #endregion
        #region
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetPatientChargeMinDate(System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterId, out DateTime p_dtPatientChargeMinDate, string p_strHjalririaID)
        {
            // As with the area-entry date, the out value starts at DateTime.MinValue, so a
            // privilege failure still leaves it assigned.
            p_dtPatientChargeMinDate = DateTime.MinValue;
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetPatientChargeMinDate");
            if (lngRes < 0)
            {
                return -1;
            }

            // MIN covers only the register's charge rows with status 1. As an aggregate without
            // GROUP BY, it returns one row even when no such charge exists, and that null value
            // parses to DateTime.MinValue.
            string strSql = "select min(t.create_dat) as patientchargemindate from t_opr_bih_patientcharge t where t.status_int = 1 and t.registerid_chr = ?";



            long lngRecord = 0;
            try
            {
                IDataParameter[] objKnowledgeParameter = null;
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(1, out objKnowledgeParameter);
                objKnowledgeParameter[0].Value = p_strRegisterId;
                DataTable dtbData = null;
                lngRecord = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbData, objKnowledgeParameter);
                objHRPSvc.Dispose();
                objHRPSvc = null;
                if (dtbData != null && dtbData.Rows.Count > 0)
                {
                    // The aliased column name patientchargemindate is how the result is read back
                    // here.
                    DateTime.TryParse(dtbData.Rows[0]["patientchargemindate"].ToString().Trim(), out p_dtPatientChargeMinDate);
                }
            }
            catch (Exception ex)
            {
                string exstr = ex.Message;

                clsLogText objLogText = new clsLogText();

                objLogText.LogError(ex);
            }
            return lngRecord;
        }
        #endregion

        #endregion
        #region
        /// <summary>
        /// 通过社保号查询病人个人信息
        /// </summary>
        /// <param name="p_objPrincipal">用户的权限接口</param>
        /// <param name="p_strShbzh">社保号</param>
        /// <param name="m_objTable">返回病人资料</param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetPatientInformation3(System.Security.Principal.IPrincipal p_objPrincipal, string p_strShbzh, string p_strPayTypeId, out DataTable m_objTable, string p_strHjalririaID)
        {
            m_objTable = null;

            // Each patient is joined to their cards, so a patient with two cards produces two
            // rows. The insurance number and the pay type must both match exactly.
            const string strSqlhz = @"select a.name_vchr, a.birth_dat, a.sex_chr, a.homeaddress_vchr,
       b.patientcardid_chr, a.homephone_vchr
  from t_bse_patient a, t_bse_patientcard b
 where a.patientid_chr = b.patientid_chr and a.insuranceid_vchr = ? and a.paytypeid_chr = ?";

            long lngRes = -1;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetPatientInformation3");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
               
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objKnowledgeParameter = null;
                objHRPSvc.CreateDatabaseParameter(2, out objKnowledgeParameter);
                objKnowledgeParameter[0].Value = p_strShbzh;
                objKnowledgeParameter[1].Value = p_strPayTypeId;
                // m_objTable is filled directly by the data call. It stays null when the privilege
                // check fails.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlhz, out m_objTable, objKnowledgeParameter);
                objHRPSvc.Dispose();
                objHRPSvc = null;
                
            }
            catch (Exception e)
            {
                string exstr = e.Message;

                clsLogText objLogText = new clsLogText();

                objLogText.LogError(e);

                // An exception returns 0 instead of -1, so callers can tell a query failure from a
                // privilege failure.
                return 0;
            }
            return lngRes;
        }
        #endregion
        #region 按日期查询出入院病人
        [System.EnterpriseServices.AutoComplete]
        public long GetDt30and60(System.Security.Principal.IPrincipal p_objPrincipal, DateTime p_DateTime1, DateTime p_DateTime2, int state, out DataTable p_dtResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dtResult = null;
            // The privilege check uses a report service's class and method names instead of this
            // class's own. Access therefore follows whatever rights are granted for that pair.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "Ipd.Doctor.Rpt.Svc.clsRYSJTS_SVC", "GetDT");
            if (lngRes < 0)
            {
                return -1;
            }
            // This is the discharge list: leave rows with status 1 whose discharge time falls in
            // the range, newest first. The department name comes from the database function
            // f_getdeptnamebyid applied to the leaving department. Callers read the columns by
            // their aliases.
            string strSql = @"select f_getdeptnamebyid(w.OUTDEPTID_CHR) 科室,t.inpatientid_chr 住院号,q.lastname_vchr 姓名,t.inpatient_dat 住院日期,w.outhjalriria_dat 出院日期                
                              from t_opr_bih_register t,t_opr_bih_registerdetail q,t_opr_bih_leave w
                              where t.registerid_chr=w.registerid_chr
                              and q.registerid_chr=t.registerid_chr
                              and w.STATUS_INT=1
                              and w.outhjalriria_dat between ? and ?
                              order by w.outhjalriria_dat desc";

            // This is the admission list: every register whose admission time falls in the range,
            // with the admitting department's name, newest first. It has no status filter.
            string strSql1 = @"select f_getdeptnamebyid(t1.deptid_chr) 科室,
                                      t1.inpatientid_chr 住院号,
                                      t2.lastname_vchr 姓名,
                                      t1.inpatient_dat 住院日期 
                                      from t_opr_bih_register t1,
                                      t_opr_bih_registerdetail t2
                                      where t1.registerid_chr = t2.registerid_chr 
                                      and t1.inpatient_dat between ? and ?
                                      order by t1.inpatient_dat desc";
            string strSql2 = "";
            // state 0 selects the discharge list, and any other value selects the admission list.
            if (state == 0)
            {
                strSql2 = strSql;
            }
            else
            {
                strSql2 = strSql1;
            }
            // The service is created outside the try so the finally block disposes it whether or
            // not the query throws.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] objParameter = null;
            try
            {
               
                objHRPSvc.CreateDatabaseParameter(2,out objParameter);
                // BETWEEN includes both bounds, and the bound DateTime values carry their time of
                // day. An end of midnight therefore excludes rows later that day.
                objParameter[0].Value = p_DateTime1;
                objParameter[1].Value = p_DateTime2;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql2, out p_dtResult, objParameter);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            // After an exception, lngRes still holds the privilege check's result, not a data-call
            // result.
            return lngRes;
        }
        #endregion
        #region 根据登记号查询病人ID修改记录

        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetPatientIdChange(System.Security.Principal.IPrincipal p_objPrincipal, string register_str,out string  p_Result, string p_strHjalririaID)
        {

            DataTable dtbData = null;
            p_Result = "";
            // Only the first matching row's inpatient number is used.
            string strSql = @"select t.inpatientid_chr
                                 from t_opr_bih_register t
                                where 
                                t.registerid_chr = ?";

            long lngRes = -1;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetPatientIdChange");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {

                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objKnowledgeParameter = null;
                objHRPSvc.CreateDatabaseParameter(1, out objKnowledgeParameter);
                objKnowledgeParameter[0].Value = register_str;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbData, objKnowledgeParameter);
                // p_Result stays an empty string when no register matches.
                if (dtbData != null && dtbData.Rows.Count > 0)
                {
                    p_Result = dtbData.Rows[0]["inpatientid_chr"].ToString().Trim();
                }
                objHRPSvc.Dispose();
                objHRPSvc = null;


            }
            catch (Exception e)
            {
                string exstr = e.Message;

                clsLogText objLogText = new clsLogText();

                objLogText.LogError(e);

                // An exception returns 0. p_Result keeps any value set before the throw.
                return 0;
            }
            return lngRes; 
        }
        #endregion
    }
}
