/*
 * Searches inpatient registrations for a report, either by inpatient number and/or patient name
 * with exact or wildcard matching, or by ward for patients who currently occupy beds. Both public
 * methods check the caller's privilege through m_lngCheckCallPrivilege, double single quotes in
 * p_strHjalririaID before splicing it into the SQL, and query through clsHRPTableService with
 * positional ? parameters. The search builds its WHERE tail from m_strGetFindIDType and
 * m_strGetFindNameType and takes the matching values from m_strGetFindParameter. The caller's mode
 * number decides both the operator and the wildcard placement. Exceptions are logged with
 * clsLogText and the method returns its last result code.
 */
using System;
using System.Data;
using System.EnterpriseServices; //需引用
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;




namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    /// <summary>
    /// S0065 查询所有病人
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsQueryAllPatientServ : clsMiddleTierBase
    {
        #region 根据查询条件查询在院病人基本信息

        /// <summary>
        /// 根据查询条件查询在院病人基本信息
        /// </summary>
        /// <param name="p_objPrincipal">身份标识</param>
        /// <param name="p_strInPatientID">住院号</param>
        /// <param name="p_intFindInIDType">查找住院号模式0精确，1前匹配，2后匹配，3陌糊</param>
        /// <param name="p_strPatientName">病人姓名</param>
        /// <param name="p_intFindNameType">查找病人名模式0精确，1前匹配，2后匹配，3陌糊</param>
        /// <param name="p_dtbValue">返回值</param>
        /// <returns>查询记录答束</returns>
        [AutoComplete]
        public long m_lngQueryAllPatient(IPrincipal p_objPrincipal,
            string p_strInPatientID, int p_intFindInIDType,
            string p_strPatientName, int p_intFindNameType,
            out DataTable p_dtbValue,
            string p_strHjalririaID)
        {
            // Holds the latest result code: first the privilege check, then the query.
            long m_lngRes = 0;
            p_dtbValue = null;
            // Runs before argument checks, so an unauthorised call returns -1 without touching the
            // database.
            m_lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
              "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsQueryAllPatientServ",
              "m_lngQueryAllPatient");
            if (m_lngRes < 0)
            {
                return -1;
            }
            // At least one of number or name is required; with neither the method returns -1
            // before building any SQL.
            if (string.IsNullOrEmpty(p_strInPatientID) && string.IsNullOrEmpty(p_strPatientName))
            {
                return -1;
            }
            if (p_strHjalririaID != null)
            {
                p_strHjalririaID = p_strHjalririaID.Replace("'", "''");
            }
            try
            {
                // Base query over active registrations (status_int 1) joined to their detail and
                // admitting department. It left joins the status-1 leave record with its out
                // department name. It also left joins only the earliest transfer per registration
                // (row_number 1 by operatedate_dat), so sourcedept is the first transfer's source
                // and the transfers add no extra rows.
                string strSql = @"select a.inpatientid_chr,
       a.inpatient_dat,
       a.inpatientcount_int,
       a.deptid_chr,
       a.registerid_chr,
       b.lastname_vchr,
       b.sex_chr,
       b.birth_dat,
       '' age,
       b.married_chr,
       b.birthplace_vchr,
       b.nationality_vchr,
       b.nativeplace_vchr,
       b.race_vchr,
       b.homeaddress_vchr,
       b.homepc_chr,
       b.officeaddress_vchr,
       b.officepc_vchr,
       b.employer_vchr,
       b.occupation_vchr,
       b.homephone_vchr,
       b.officephone_vchr,
       b.mobile_chr,
       b.idcard_chr,
       d.deptname_vchr indept,
       l.outdeptid_chr,
       l.outhjalriria_dat,
       l.deptname_vchr outdept,
       sourcedept
  from t_opr_bih_register a
 inner join t_opr_bih_registerdetail b
    on a.registerid_chr = b.registerid_chr and b.hjalririaid_chr='" + p_strHjalririaID + @"'
 inner join t_bse_deptdesc d
    on a.deptid_chr = d.deptid_chr and d.hjalririaid_chr='" + p_strHjalririaID + @"'
  left outer join (select t1.registerid_chr,
                          t1.outdeptid_chr,
                          t1.outhjalriria_dat,
                          t2.deptname_vchr
                     from t_opr_bih_leave t1, t_bse_deptdesc t2
                    where t1.outdeptid_chr = t2.deptid_chr
                      and t1.status_int = 1 and t1.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and t2.hjalririaid_chr(+)='" + p_strHjalririaID + @"') l
    on a.registerid_chr = l.registerid_chr
  left join (select row_number() over(partition by z.registerid_vchr order by z.operatedate_dat) rowindex,
                    z.registerid_vchr,
                    z.sourcedeptid_vchr,
                    z.targetdeptid_vchr,
                    y.deptname_vchr sourcedept,
                    x.deptname_vchr targetdept,
                    z.operatedate_dat
               from t_opr_bih_transferdetail z,
                    t_bse_deptdesc           y,
                    t_bse_deptdesc           x
              where z.sourcedeptid_vchr = y.deptid_chr
                and z.targetdeptid_vchr = x.deptid_chr and z.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and y.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and x.hjalririaid_chr(+)='" + p_strHjalririaID + @"') m
    on a.registerid_chr = m.registerid_vchr
   and rowindex = 1
 where a.status_int = 1 and a.hjalririaid_chr='" + p_strHjalririaID + @"'";

                //构建sql
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objPrarams = null;
                // Because both-empty was rejected above, exactly one of these three branches runs.
                if (!string.IsNullOrEmpty(p_strInPatientID) && !string.IsNullOrEmpty(p_strPatientName))
                {
                    // The number condition is appended before the name condition, so parameter 0
                    // is the number and parameter 1 is the name.
                    strSql += "\r\n" + m_strGetFindIDType(p_intFindInIDType);
                    strSql += "\r\n" + m_strGetFindNameType(p_intFindNameType);
                    objHRPServ.CreateDatabaseParameter(2, out objPrarams);
                    // The same mode number picks both the operator and the value: mode 3 with
                    // "A12" gives "like ?" bound to "%A12%".
                    objPrarams[0].Value = m_strGetFindParameter(p_strInPatientID, p_intFindInIDType);
                    objPrarams[1].Value = m_strGetFindParameter(p_strPatientName, p_intFindNameType);
                    m_lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out p_dtbValue, objPrarams);
                }
                else if (!string.IsNullOrEmpty(p_strInPatientID) && string.IsNullOrEmpty(p_strPatientName))
                {
                    strSql += "\r\n" + m_strGetFindIDType(p_intFindInIDType);
                    objHRPServ.CreateDatabaseParameter(1, out objPrarams);
                    objPrarams[0].Value = m_strGetFindParameter(p_strInPatientID, p_intFindInIDType);
                    m_lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out p_dtbValue, objPrarams);
                }
                else if (string.IsNullOrEmpty(p_strInPatientID) && !string.IsNullOrEmpty(p_strPatientName))
                {
                    strSql += "\r\n" + m_strGetFindNameType(p_intFindNameType);
                    objHRPServ.CreateDatabaseParameter(1, out objPrarams);
                    objPrarams[0].Value = m_strGetFindParameter(p_strPatientName, p_intFindNameType);
                    m_lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out p_dtbValue, objPrarams);
                }
                // Sorting only happens when rows came back; a null or empty result is returned
                // unchanged.
                if (p_dtbValue != null && p_dtbValue.Rows.Count > 0)
                {
                    DataView objDataView = new DataView(p_dtbValue);
                    objDataView.Sort = "inpatientid_chr,inpatient_dat";
                    // ToTable copies the rows in sort order into a new table, which replaces the
                    // query result handed to the caller.
                    p_dtbValue = objDataView.ToTable();
                    objDataView = null;
                }
                objHRPServ = null;
            }
            catch (Exception exp)
            {
                // The return value stays whatever was last assigned: the privilege code, or the
                // query code if the query returned. p_dtbValue may be null.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(exp, true);
            }

            return m_lngRes;
        }

        /// <summary>
        /// 查找住院病人类型串
        /// </summary>
        /// <param name="p_intType">类型</param>
        /// <returns></returns>
        [AutoComplete]
        private string m_strGetFindIDType(int p_intType)
        {
            string m_strSqlType = string.Empty;
            // Returns the number condition: "=" for mode 0 and any unknown mode, "like" for modes
            // 1–3. The value from m_strGetFindParameter for the same mode supplies the wildcards.
            switch (p_intType)
            {
                case 0:
                    m_strSqlType = "   and a.inpatientid_chr = ?";
                    break;
                case 1:
                case 2:
                case 3:
                    m_strSqlType = "   and a.inpatientid_chr like ?";
                    break;
                default:
                    m_strSqlType = "   and a.inpatientid_chr = ?";
                    break;
            }
            return m_strSqlType;
        }

        /// <summary>
        /// 获取参数名
        /// </summary>
        /// <param name="p_strIDorName">参数</param>
        /// <param name="p_intType">查找类型</param>
        /// <returns>查找参数</returns>
        [AutoComplete]
        private string m_strGetFindParameter(string p_strIDorName, int p_intType)
        {
            string m_strValue = string.Empty;
            // A null or empty input yields an empty string; the search method only calls this for
            // non-empty input.
            if (string.IsNullOrEmpty(p_strIDorName))
            {
                return string.Empty;
            }
            // Places % wildcards by mode: 1 gives "A12%" (starts with), 2 gives "%A12" (ends
            // with), 3 gives "%A12%" (contains). Mode 0 and any other number return the input
            // unchanged, matching the "=" condition. Any % or _ already in the input passes
            // through to the like match.
            switch (p_intType)
            {
                case 1:
                    m_strValue = p_strIDorName + "%";
                    break;
                case 2:
                    m_strValue = "%" + p_strIDorName;
                    break;
                case 3:
                    m_strValue = "%" + p_strIDorName + "%";
                    break;
                default:
                    m_strValue = p_strIDorName;
                    break;
            }
            return m_strValue;
        }

        /// <summary>
        /// 查找病人名类型
        /// </summary>
        /// <param name="p_intType">查找模式</param>
        /// <returns>对用的sql语句</returns>
        [AutoComplete]
        private string m_strGetFindNameType(int p_intType)
        {
            string m_strSqlType = string.Empty;
            // Same mode mapping as the number condition, applied to b.lastname_vchr: exact for 0
            // and unknown modes, like for 1–3.
            switch (p_intType)
            {
                case 0:
                    m_strSqlType = "   and b.lastname_vchr = ?";
                    break;
                case 1:
                case 2:
                case 3:
                    m_strSqlType = "   and b.lastname_vchr like ?";
                    break;
                default:
                    m_strSqlType = "   and b.lastname_vchr = ?";
                    break;
            }
            return m_strSqlType;
        }
        #endregion

        #region 根据科室取出床位及基本病人信息

        /// <summary>
        /// 根据科室取出床位及基本病人信息
        /// </summary>
        /// <param name="p_objPrincipal">身份标识</param>
        /// <param name="p_strAreaID">科室代码</param>
        /// <param name="p_dtbValue">返回DataTable</param>
        /// <returns>查询记录答束</returns>
        [AutoComplete]
        public long m_lngGetInBedInfo_ForQueryAllPatient(IPrincipal p_objPrincipal,
            string p_strAreaID,
            out DataTable p_dtbValue, string p_strHjalririaID)
        {
            // Stays 0 unless the privilege check or the query sets it.
            long m_lngRes = 0;
            p_dtbValue = null;
            //check parameter

            if (string.IsNullOrEmpty(p_strAreaID))
            {
                // An empty area id returns -1 before the privilege check runs.
                return -1;
            }
            // The service is created before the privilege check, so an unauthorised call also
            // constructs one.
            jalmeDor.Base.HRPService.clsHRPTableService objHRPTableServ = new jalmeDor.Base.HRPService.clsHRPTableService();

            m_lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsQueryAllPatientServ",
                "m_lngGetInBedInfo_ForQueryAllPatient");
            if (m_lngRes < 0)
            {
                return -1;
            }
            if (p_strHjalririaID != null)
            {
                p_strHjalririaID = p_strHjalririaID.Replace("'", "''");
            }

            try
            {
                // Beds of the nurse unit (status_int not 5) inner joined to active registrations
                // in the area whose pstatus_int is not 0 or 3, matched on bed id and on bed area
                // equal to registration department. It drops a pstatus 2 registration whose bed is
                // also held by another active registration with pstatus outside 0, 2 and 3. Rows
                // are ordered by bed_no, which is also returned as sequenceno.
                string strSql = @"select dd.*,
       p.lastname_vchr,
       p.sex_chr,
       p.birth_dat,
       '' age,
       p.married_chr,
       p.birthplace_vchr,
       p.nationality_vchr,
       p.nativeplace_vchr,
       p.race_vchr,
       p.homeaddress_vchr,
       p.homepc_chr,
       p.officeaddress_vchr,
       p.officepc_vchr,
       p.employer_vchr,
       p.occupation_vchr,
       p.homephone_vchr,
       p.officephone_vchr,
       p.mobile_chr,
       p.idcard_chr,
       bed_no sequenceno
  from (select t.code_chr,
               t.category_int,
               t.extendid_vchr      bedextendid_vchr,
               t.sex_int,
               t.status_int         bedstatus_int,
               t.rate_mny,
               t.airrate_mny,
               t.chargeitemid_chr,
               t.nurseunitid_vchr,
               d.registerid_chr,
               d.bedid_chr,
               d.type_int,
               d.diagnose_vchr,
               d.inpatientcount_int,
               d.state_int,
               d.pstatus_int,
               d.casedoctor_chr,
               d.casedoctorname,
               d.deptid_chr,
               d.areaid_chr,
               d.nursing_class,
               d.patientid_chr,
               d.emrinpatientid,
               d.emrinpatientdate,
               d.hisinpatientid_chr inpatientid_chr,
               d.hisinpatientdate   inpatient_dat,
               d.indept,
               d.outhjalriria_dat,
               d.outdeptid_chr,
               d.outdept,
               t.bed_no,
               sourcedept
          from (select bedid_chr,
                       status_int,
                       rate_mny,
                       sex_int,
                       category_int,
                       airrate_mny,
                       chargeitemid_chr,
                       bed_no,
                       extendid_vchr,
                       areaid_chr,
                       code_chr,
                       nurseunitid_vchr
                  from t_bse_bed
                 where nurseunitid_vchr = ?
                   and status_int <> 5 and hjalririaid_chr='" + p_strHjalririaID + @"') t
         inner join (select re.registerid_chr,
                           re.bedid_chr,
                           re.type_int,
                           re.diagnose_vchr,
                           re.inpatientcount_int,
                           re.state_int,
                           re.pstatus_int,
                           re.casedoctor_chr,
                           re.deptid_chr,
                           re.areaid_chr,
                           re.nursing_class,
                           re.patientid_chr,
                           re.inpatientid_chr    as emrinpatientid,
                           re.inpatient_dat      as emrinpatientdate,
                           re.inpatientid_chr    as hisinpatientid_chr,
                           re.inpatient_dat      as hisinpatientdate,
                           cd.lastname_vchr      casedoctorname,
                           ind.deptname_vchr     indept,
                           le.outhjalriria_dat,
                           le.outdeptid_chr,
                           le.deptname_vchr      outdept,
                           m.sourcedept
                      from t_opr_bih_register re
                      left outer join t_bse_employee cd
                        on cd.empid_chr = re.casedoctor_chr 
                       and cd.status_int = 1 and cd.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
                      left outer join t_bse_deptdesc ind
                        on ind.deptid_chr = re.deptid_chr
                       and ind.status_int = 1 and ind.hjalririaid_chr='" + p_strHjalririaID + @"'
                      left outer join (select t1.registerid_chr,
                                             t1.outdeptid_chr,
                                             t1.outhjalriria_dat,
                                             t2.deptname_vchr
                                        from t_opr_bih_leave t1,
                                             t_bse_deptdesc  t2
                                       where t1.outdeptid_chr =
                                             t2.deptid_chr
                                         and t1.status_int = 1 and t1.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and t2.hjalririaid_chr(+)='" + p_strHjalririaID + @"') le
                        on re.registerid_chr = le.registerid_chr
                      left join (select row_number() over(partition by z.registerid_vchr order by z.operatedate_dat) rowindex,
                                       z.registerid_vchr,
                                       z.sourcedeptid_vchr,
                                       z.targetdeptid_vchr,
                                       y.deptname_vchr sourcedept,
                                       x.deptname_vchr targetdept,
                                       z.operatedate_dat
                                  from t_opr_bih_transferdetail z,
                                       t_bse_deptdesc           y,
                                       t_bse_deptdesc           x
                                 where z.sourcedeptid_vchr = y.deptid_chr
                                   and z.targetdeptid_vchr = x.deptid_chr and z.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and y.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and x.hjalririaid_chr(+)='" + p_strHjalririaID + @"') m
                        on re.registerid_chr = m.registerid_vchr
                       and rowindex = 1
                     where re.areaid_chr = ?
                       and re.status_int = 1
                       and re.pstatus_int not in (0, 3) and re.hjalririaid_chr='" + p_strHjalririaID + @"'
                       and not exists
                     (select re2.registerid_chr
                              from t_opr_bih_register re2
                             where re2.pstatus_int = 2
                               and re2.registerid_chr = re.registerid_chr and re2.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
                               and exists
                             (select re3.registerid_chr
                                      from t_opr_bih_register re3
                                     where re3.bedid_chr = re2.bedid_chr
                                       and re3.pstatus_int not in (0, 2, 3) and re3.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
                                       and re3.status_int = 1))) d
            on t.areaid_chr = d.deptid_chr
           and t.bedid_chr = d.bedid_chr) dd
 inner join t_opr_bih_registerdetail p
    on dd.registerid_chr = p.registerid_chr and p.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
 order by bed_no";

                IDataParameter[] objPrarams = null;
                // Two positional parameters, both set to the same area id: the first binds
                // nurseunitid_vchr in the bed subquery, the second binds re.areaid_chr in the
                // registration subquery.
                objHRPTableServ.CreateDatabaseParameter(2, out objPrarams);
                // Both values are bound as fixed-length non-Unicode strings instead of the
                // provider's default string type.
                objPrarams[0].DbType = DbType.AnsiStringFixedLength;
                objPrarams[0].Value = p_strAreaID;
                objPrarams[1].DbType = DbType.AnsiStringFixedLength;
                objPrarams[1].Value = p_strAreaID;
                DataTable dtbValue = new DataTable();
                m_lngRes = objHRPTableServ.lngGetDataTableWithParameters(strSql, out dtbValue, objPrarams);
                // The table is handed back only on a positive code; otherwise p_dtbValue stays
                // null.
                if (m_lngRes > 0)
                {
                    p_dtbValue = dtbValue;
                }
            }
            catch (Exception exp)
            {
                // Logged without rethrowing; the method then returns the code last assigned, which
                // may be the privilege check's non-negative result.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(exp, true);
            }
            return m_lngRes;
        }
        #endregion
    }
}
