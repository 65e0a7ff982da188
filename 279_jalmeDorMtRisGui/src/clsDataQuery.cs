/*
 * Builds SQL text on the client for request (apply) records, check types and attach relations,
 * runs it through an Inf_clsApplyQuerySvc proxy, and maps the returned DataTable rows into
 * clsApplyRecord objects or report value objects. Many methods use the shared proxy that the
 * constructor creates. Some create a fresh proxy for each call, and the pass-through methods at
 * the end forward their arguments straight to a service proxy. Text values are passed through
 * EscapeSql, ToSqlLiteral or ToSqlInList before they are spliced into SQL. Most list queries
 * return null rather than an empty array when no rows come back, so callers must check for null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Mt.Ris.Gui
{
    /// <summary>
    /// Stateless apart from the shared proxy, so one instance can serve any number of queries; each
    /// method builds its own SQL and DataTable.
    /// </summary>
    public class clsDataQuery
    {
        /// <summary>
        /// Shared service proxy, created once in the constructor and used by most queries;
        /// GetApplyRecord(DateTime, DateTime, string) and GetApplySingleRecord declare a local dp
        /// that hides this field and build a new proxy instead.
        /// </summary>
        Inf_clsApplyQuerySvc dp;

        /// <summary>
        /// Creating the proxy here means every method that reads the field can assume it is already
        /// set, so no call order is required after construction.
        /// </summary>
        public clsDataQuery()
        {
            dp = clsServiceProxyFactory.Create<Inf_clsApplyQuerySvc>();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; a null value comes back as null, so callers that concatenate it get an
        /// empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Produces a complete quoted literal: null becomes '', the value is trimmed, and one
        /// surrounding pair of quotes is stripped so that input which is already quoted is not
        /// quoted twice. Example: " 'ab' " is trimmed to 'ab', stripped to ab, and returned as
        /// 'ab'; it's becomes 'it''s'.
        /// </summary>
        private static string ToSqlLiteral(string value)
        {
            string v = value == null ? string.Empty : value.Trim();
            // The length check keeps a lone quote character from being treated as a pair, so "'"
            // is not stripped; it is escaped and wrapped to give four quote characters.
            if (v.Length >= 2 && v.StartsWith("'") && v.EndsWith("'"))
            {
                v = v.Substring(1, v.Length - 2);
            }
            return "'" + EscapeSql(v) + "'";
        }

        /// <summary>
        /// Turns a comma-separated list into the body of an SQL IN clause by passing each item
        /// through ToSqlLiteral. Example: "2, 3" splits into "2" and " 3", and each is trimmed and
        /// quoted, giving '2','3'.
        /// </summary>
        private static string ToSqlInList(string values)
        {
            // A null or empty list is returned as is, with no quotes added; callers that test
            // typeID for emptiness first never reach this case with typeID.
            if (string.IsNullOrEmpty(values))
            {
                return values;
            }
            // Empty items between commas still become '' literals, e.g. "1,,2" gives '1','','2'.
            string[] parts = values.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = ToSqlLiteral(parts[i]);
            }
            return string.Join(",", parts);
        }


        /// <summary>
        /// 根据病人病历号获取能与申请单关联的报告日期
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="strQueryDate"></param>
        /// <returns></returns>
        public long m_lngGetCreateDateByPatientID(string p_strPatientID, string strQueryDate, string strFormName, out string[] strCreateDateArr, out string[] strRecordIDArr)
        {
            // Forwards to the service with a new proxy rather than the shared field; both out
            // arrays are exactly what the service assigns.
            Inf_clsApplyQuerySvc objApplyQuerySvc = clsServiceProxyFactory.Create<Inf_clsApplyQuerySvc>();
            return objApplyQuerySvc.m_lngGetCreateDateByPatientID(p_strPatientID, strQueryDate, strFormName, out strCreateDateArr, out strRecordIDArr);
        }

        /// <summary>
        /// 根据病人病历号获取能与TDC关联的申请单日期
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="strQueryDate"></param>
        /// <returns></returns>
        public long m_lngGetApplyDateByPatientID(string p_strPatientID, string strQueryDate, string strTypeID, out string[] strApplyDateArr, out string[] strApplyIDArr)
        {
            // Same pass-through pattern as m_lngGetCreateDateByPatientID, keyed by a type ID
            // instead of a form name.
            Inf_clsApplyQuerySvc objApplyQuerySvc = clsServiceProxyFactory.Create<Inf_clsApplyQuerySvc>();
            return objApplyQuerySvc.m_lngGetApplyDateByPatientID(p_strPatientID, strQueryDate, strTypeID, out strApplyDateArr, out strApplyIDArr);
        }


        /// <summary>
        /// 取得所有检查类型
        /// </summary>
        /// <returns></returns>
        public clsCheckType[] GetAllCheckTypes()
        {
            // SqlSelect assigns dt through its out parameter, so this instance only satisfies
            // definite assignment and is replaced by the call.
            DataTable dt = new DataTable();
            #region SQL
            // Reads every row of ar_apply_typelist with no filter on deleted and no ORDER BY, so
            // rows marked deleted are included and row order is whatever the database returns.
            dp.SqlSelect(@"select typeid,
       typetext,
       orderseq_int,
       deleted
  from ar_apply_typelist",out dt);
            #endregion

            // Returns null, not an empty array, when the table has no rows.
            if (dt.Rows.Count < 1)
            {
                return null;
            }

            clsCheckType[] objList = new clsCheckType[dt.Rows.Count];
            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                objList[i] = new clsCheckType();
                // The SQL selects lowercase typeid, and the DataTable column lookup falls back to
                // a case-insensitive match, which is why "TypeID" and "TypeText" still resolve.
                objList[i].m_strTypeID = dr["TypeID"].ToString().ToString();
                objList[i].m_strTypeName = dr["TypeText"].ToString().ToString();
                i++;
            }

            return objList;
        }

        /// <summary>
        /// Like GetAllCheckTypes, but limited to the given type IDs when the array is non-empty;
        /// the result has one entry per matching row, and not necessarily one per requested ID.
        /// </summary>
        public clsCheckType[] GetSpecCheckTypes(string[] p_strARTypeArr)
        {
            string sqlstr = "";
            string tmpORStr = "";



            // With no filter, tmpORStr stays empty, so the concatenation at the SqlSelect call
            // adds nothing and the unfiltered query runs.
            if (p_strARTypeArr == null||p_strARTypeArr.Length == 0)
            {
                sqlstr = @"select typeid,
       typetext,
       deleted,
       orderseq_int
  from ar_apply_typelist";
            }
            else
            {
                // Builds an OR chain of quoted IDs. Example: ["2","3"] gives typeid = '2' or
                // typeid = '3'.
                for (int i = 0; i < p_strARTypeArr.Length; i++)
                {
                    if (i == 0)
                    {
                        tmpORStr = "typeid = " + ToSqlLiteral(p_strARTypeArr[i]);
                    }
                    else
                    {
                        tmpORStr = tmpORStr + " or typeid = " + ToSqlLiteral(p_strARTypeArr[i]);
                    }
                }
                // This text ends with "where ", so it is only valid once tmpORStr is appended to
                // it; both parts must change together.
                sqlstr = @"select typeid,
       typetext,
       deleted,
       orderseq_int
  from ar_apply_typelist where ";
            }

            DataTable dt = new DataTable();
            #region SQL
            dp.SqlSelect(sqlstr+tmpORStr, out dt);
            #endregion

            // No match gives null, the same as in GetAllCheckTypes.
            if (dt.Rows.Count < 1)
            {
                return null;
            }

            clsCheckType[] objList = new clsCheckType[dt.Rows.Count];
            int j = 0;
            foreach (DataRow dr in dt.Rows)
            {
                objList[j] = new clsCheckType();
                objList[j].m_strTypeID = dr["TypeID"].ToString().ToString();
                objList[j].m_strTypeName = dr["TypeText"].ToString().ToString();
                j++;
            }
            return objList;

        }

        /// <summary>
        /// 获取某个日期区间内的检查记录
        /// </summary>
        /// <param name="fromDate">开始日期</param>
        /// <param name="toDate">结束日期</param>
        /// <returns>clsApplyRecord数组</returns>
        public clsApplyRecord[] GetApplyRecord(DateTime fromDate, DateTime toDate, string typeID)
        {
            // Returns submitted, not-deleted requests whose applydate lies between the two dates,
            // each joined to its attach relation row and ordered by applydate ascending.
            string sqlstr = string.Empty;

            // A null or empty typeID selects every type; otherwise typeID is read as a
            // comma-separated list for the IN clause.
            if (typeID != null && typeID != string.Empty)
            {
                // The join compares to_char(a.applyid) with b.attachid_vchr, so a request with no
                // attach relation row does not appear at all.
                sqlstr = @"select   /*+ use_hash(a,b)*/
                                     a.*, b.attarelaid_chr, b.sysfrom_int, b.attachtype_int,
                                     b.sourceitemid_vchr, b.attachid_vchr, b.urgency_int,
                                     b.status_int as status_int1
                                from ar_common_apply a, t_opr_attachrelation b
                               where (a.deleted <> 1)
                                 and a.applydate between to_date ('{0}', 'yyyy.mm.dd hh24:mi:ss')
                                                     and to_date ('{1}', 'yyyy.mm.dd hh24:mi:ss')
                                 and a.typeid in (" + ToSqlInList(typeID) + @")
                                 and to_char(a.applyid) = b.attachid_vchr
                                 and a.submitted = 1
                            order by a.applydate";
            }
            else
            {
                sqlstr = @"select   /*+ use_hash(a,b)*/
                                     a.*, b.attarelaid_chr, b.sysfrom_int, b.attachtype_int,
                                     b.sourceitemid_vchr, b.attachid_vchr, b.urgency_int,
                                     b.status_int as status_int1
                                from ar_common_apply a, t_opr_attachrelation b
                               where (a.deleted <> 1)
                                 and (a.applydate between to_date ('{0}', 'yyyy.mm.dd hh24:mi:ss')
                                                      and to_date ('{1}', 'yyyy.mm.dd hh24:mi:ss')
                                     )
                                 and to_char(a.applyid) = b.attachid_vchr
                                 and a.submitted = 1
                            order by a.applydate";
            }


            // The dates are rendered with DateTime.ToString() under the current culture and placed
            // into {0} and {1}; the database then parses that text with the 'yyyy.mm.dd
            // hh24:mi:ss' mask, so the two formats have to agree.
            sqlstr = string.Format(sqlstr, fromDate.ToString(), toDate.ToString());


            // A fresh proxy that hides the field dp for the rest of this method.
            Inf_clsApplyQuerySvc dp = clsServiceProxyFactory.Create<Inf_clsApplyQuerySvc>();
            DataTable dt = new DataTable();

            dp.SqlSelect(sqlstr, out dt);


            // An empty result gives null, not a zero-length array.
            if (dt.Rows.Count < 1)
            {
                return null;
            }

            // The array is sized from the row count and filled in row order, so the index i always
            // matches the row position.
            clsApplyRecord[] objList = new clsApplyRecord[dt.Rows.Count];
            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                objList[i] = new clsApplyRecord();
                objList[i].m_strDeposit = dr["DEPOSIT"].ToString();
                objList[i].m_strBalance = dr["BALANCE"].ToString();
                objList[i].m_strCheckNO = dr["CHECKNO"].ToString();
                objList[i].m_strClinicNO = dr["CLINICNO"].ToString();
                objList[i].m_strBIHNO = dr["BIHNO"].ToString();
                objList[i].m_strName = dr["NAME"].ToString();
                objList[i].m_strSex = dr["SEX"].ToString();
                objList[i].m_strAge = dr["AGE"].ToString();
                objList[i].m_strArea = dr["AREA"].ToString();
                objList[i].m_strBedNO = dr["BEDNO"].ToString();
                objList[i].m_strTel = dr["TEL"].ToString();
                objList[i].m_strAddress = dr["ADDRESS"].ToString();
                objList[i].m_strSummary = dr["SUMMARY"].ToString();
                objList[i].m_strDiagnose = dr["DIAGNOSE"].ToString();
                objList[i].m_strDoctorName = dr["DOCTORNAME"].ToString();
                objList[i].m_strDoctorNO = dr["DOCTORNO"].ToString();
                objList[i].m_strExtraNO = dr["EXTRANO"].ToString();
                objList[i].m_strCardNO = dr["CARDNO"].ToString();
                objList[i].m_strDepartment = dr["DEPARTMENT"].ToString();
                objList[i].m_strChargeDetail = dr["CHARGEDETAIL"].ToString();
                // FINISHDATE and APPLYDATE must hold parseable dates; a DBNull becomes an empty
                // string, and DateTime.Parse throws on it, which ends the whole call.
                objList[i].m_datFinishDate = DateTime.Parse(dr["FINISHDATE"].ToString());
                objList[i].m_datApplyDate = DateTime.Parse(dr["APPLYDATE"].ToString());
                // Prefixing "0" lets an empty or DBNull value parse as 0, e.g. "" becomes "0" and
                // "1" becomes "01", which is 1.
                objList[i].m_intDeleted = int.Parse("0" + dr["Deleted"].ToString());
                objList[i].m_strApplyTitle = dr["ApplyTitle"].ToString();
                objList[i].m_strDiagnoseAim = dr["DIAGNOSEAIM"].ToString();
                objList[i].m_strDiagnosePart = dr["DIAGNOSEPART"].ToString();
                objList[i].m_strApplyID = dr["ApplyID"].ToString();
                objList[i].m_strTypeID = dr["TypeID"].ToString();
                objList[i].m_intSubmitted = int.Parse("0" + dr["Submitted"].ToString());
                objList[i].m_intChargeStatus = int.Parse("0" + dr["CHARGESTATUS_INT"].ToString());
                objList[i].m_strSTATUS_INT = dr["STATUS_INT"].ToString();
                objList[i].m_strUrgent = dr["URGENCY_INT"].ToString();
                objList[i].m_strStatus_int1 = dr["status_int1"].ToString();
                // pepatientid_chr comes through a.*, so this read depends on ar_common_apply
                // having that column.
                objList[i].m_strPEPATIENTID = dr["pepatientid_chr"].ToString();
                
                // TryParse leaves 0 when sysfrom_int is empty or not a number, so a bad value does
                // not throw here.
                int tmpSysFrom_int = 0;
                int.TryParse(dr["sysfrom_int"].ToString(), out tmpSysFrom_int);
                objList[i].m_objAttachRelation.m_intSysFrom = tmpSysFrom_int;

                i++;

            }

            return objList;
        }


        /// <summary>
        /// Returns requests of type 2 in the given date range that match any of the optional
        /// filters, joined to their attach relations and de-duplicated with DISTINCT. Unlike
        /// GetApplyRecord, it does not require submitted = 1.
        /// </summary>
        public clsApplyRecord[] GetApplyRecordByConditions(string fromDate, string toDate, string p_strPatientNo, string p_strInPatientNo, string p_strPatientName, string p_strDept,
            string strApplyPart, bool m_blnFinished)
        {
            // fromDate and toDate are strings that must already match the 'yyyy.mm.dd hh24:mi:ss'
            // mask; they are only quote-escaped and never parsed here.
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder(@"SELECT distinct  a.*, b.attarelaid_chr, b.sysfrom_int, b.attachtype_int,
                             b.sourceitemid_vchr, b.attachid_vchr, b.urgency_int, b.status_int as status_int1
                             FROM ar_common_apply a ,t_opr_attachrelation b
                             WHERE (a.deleted <> 1)
                             AND (a.applydate BETWEEN TO_DATE ('" + EscapeSql(fromDate) + @"',
                                     'yyyy.mm.dd hh24:mi:ss'
                                    )
                             AND TO_DATE ('" + EscapeSql(toDate) + @"',
                                     'yyyy.mm.dd hh24:mi:ss'
                                    )
                                    )
                             AND a.typeid=2
                             and a.applyid=b.attachid_vchr ");


            // Each filter string is trimmed for this test, so every filter parameter must be
            // non-null; an empty or blank value skips that filter.
            if (p_strPatientNo.Trim() != string.Empty)
            {
                // The card number is left-padded with zeros to 10 characters, e.g. 12345 becomes
                // 0000012345; longer values are kept as they are. The untrimmed value is padded,
                // so surrounding spaces stay in the literal.
                p_strPatientNo = p_strPatientNo.PadLeft(10, '0');
                sbSQL = sbSQL.Append(" and a.CARDNO='" + EscapeSql(p_strPatientNo) + "'");
            }
            if (p_strInPatientNo.Trim() != string.Empty)
            {
                sbSQL = sbSQL.Append(" and a.BIHNO='" + EscapeSql(p_strInPatientNo) + "'");
            }
            if (p_strPatientName.Trim() != string.Empty)
            {
                // The patient name is matched as a substring anywhere in a.NAME.
                sbSQL = sbSQL.Append(" and a.NAME like '%" + EscapeSql(p_strPatientName) + "%'");
            }
            if (p_strDept.Trim() != string.Empty)
            {
                // The department text is a prefix match against either DEPARTMENT or AREA, so a
                // row passes if either column starts with it.
                sbSQL = sbSQL.Append(" and (a.DEPARTMENT like'" + EscapeSql(p_strDept) + "%' or a.AREA like'" + EscapeSql(p_strDept) + "%')");
            }
            if (strApplyPart.Trim() != string.Empty)
            {
                // The diagnosis-part text is a substring match.
                sbSQL = sbSQL.Append(" and a.DIAGNOSEPART like'%" + EscapeSql(strApplyPart) + "%'");
            }
            // When finished requests are not wanted, rows whose STATUS_INT is 2 are left out.
            if (!m_blnFinished)
            {
                sbSQL = sbSQL.Append(" and a.STATUS_INT<>2 ");
            }
            // Ordering by applydate, then cardno, keeps requests from the same moment grouped by
            // card.
            sbSQL = sbSQL.Append("  order by a.applydate,a.cardno");

            DataTable dt = new DataTable();
            dp.SqlSelect(sbSQL.ToString(), out dt);


            if (dt.Rows.Count < 1)
            {
                return null;
            }

            clsApplyRecord[] objList = new clsApplyRecord[dt.Rows.Count];
            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                objList[i] = new clsApplyRecord();
                objList[i].m_strDeposit = dr["DEPOSIT"].ToString();
                objList[i].m_strBalance = dr["BALANCE"].ToString();
                objList[i].m_strCheckNO = dr["CHECKNO"].ToString();
                objList[i].m_strClinicNO = dr["CLINICNO"].ToString();
                objList[i].m_strBIHNO = dr["BIHNO"].ToString();
                objList[i].m_strName = dr["NAME"].ToString();
                objList[i].m_strSex = dr["SEX"].ToString();
                objList[i].m_strAge = dr["AGE"].ToString();
                objList[i].m_strArea = dr["AREA"].ToString();
                objList[i].m_strBedNO = dr["BEDNO"].ToString();
                objList[i].m_strTel = dr["TEL"].ToString();
                objList[i].m_strAddress = dr["ADDRESS"].ToString();
                objList[i].m_strSummary = dr["SUMMARY"].ToString();
                objList[i].m_strDiagnose = dr["DIAGNOSE"].ToString();
                objList[i].m_strDoctorName = dr["DOCTORNAME"].ToString();
                objList[i].m_strDoctorNO = dr["DOCTORNO"].ToString();
                objList[i].m_strExtraNO = dr["EXTRANO"].ToString();
                objList[i].m_strCardNO = dr["CARDNO"].ToString();
                objList[i].m_strDepartment = dr["DEPARTMENT"].ToString();
                objList[i].m_strChargeDetail = dr["CHARGEDETAIL"].ToString();
                objList[i].m_datFinishDate = DateTime.Parse(dr["FINISHDATE"].ToString());
                objList[i].m_datApplyDate = DateTime.Parse(dr["APPLYDATE"].ToString());
                objList[i].m_intDeleted = int.Parse("0" + dr["Deleted"].ToString());
                objList[i].m_strApplyTitle = dr["ApplyTitle"].ToString();
                objList[i].m_strDiagnoseAim = dr["DIAGNOSEAIM"].ToString();
                objList[i].m_strDiagnosePart = dr["DIAGNOSEPART"].ToString();
                objList[i].m_strApplyID = dr["ApplyID"].ToString();
                objList[i].m_strTypeID = dr["TypeID"].ToString();
                objList[i].m_intSubmitted = int.Parse("0" + dr["Submitted"].ToString());
                objList[i].m_intChargeStatus = int.Parse("0" + dr["CHARGESTATUS_INT"].ToString());
                objList[i].m_strSTATUS_INT = dr["STATUS_INT"].ToString();
                objList[i].m_strUrgent = dr["URGENCY_INT"].ToString();
                objList[i].m_strStatus_int1 = dr["status_int1"].ToString();

                int tmpSysFrom_int = 0;
                int.TryParse(dr["sysfrom_int"].ToString(), out tmpSysFrom_int);
                objList[i].m_objAttachRelation.m_intSysFrom = tmpSysFrom_int;

                i++;

            }

            return objList;
        }


        /// <summary>
        /// 根据申请单ID获取一个检查单
        /// </summary>
        /// <param name="typeID"></param>
        /// <returns>clsApplyRecord</returns>
        public clsApplyRecord GetApplySingleRecord(string typeID)
        {
            // Despite the parameter name, the argument is compared with applyid, and this method
            // never returns null.
            string sqlstr = @"select applyid,
       reportid,
       deposit,
       balance,
       applydate,
       checkno,
       clinicno,
       bihno,
       name,
       sex,
       age,
       department,
       area,
       bedno,
       tel,
       address,
       summary,
       diagnose,
       diagnosepart,
       diagnoseaim,
       doctorname,
       doctorno,
       finishdate,
       chargedetail,
       extrano,
       cardno,
       deleted,
       whodeletes,
       deleteddate,
       applytitle,
       typeid,
       submitted,
       chargestatus_int,
       deptid_chr,
       areaid_chr,
       doctorid_chr,
       status_int,
       patientid_chr,
       hjalririaid_chr,
       execdeptid
  from ar_common_apply
 where applyid='" + EscapeSql(typeID) + "'";
            // A local proxy hides the field dp here as well.
            Inf_clsApplyQuerySvc dp = clsServiceProxyFactory.Create<Inf_clsApplyQuerySvc>();
            DataTable dt = new DataTable("dt");
            dp.SqlSelect(sqlstr, out dt);

            clsApplyRecord objList = null;

            // Only the first row is mapped; any further rows with the same applyid are ignored.
            if (dt != null && dt.Rows.Count > 0)
            {
                objList = new clsApplyRecord();
                objList.m_strDeposit = dt.Rows[0]["DEPOSIT"].ToString();
                objList.m_strBalance = dt.Rows[0]["BALANCE"].ToString();
                objList.m_strCheckNO = dt.Rows[0]["CHECKNO"].ToString();
                objList.m_strClinicNO = dt.Rows[0]["CLINICNO"].ToString();
                objList.m_strBIHNO = dt.Rows[0]["BIHNO"].ToString();
                objList.m_strName = dt.Rows[0]["NAME"].ToString();
                objList.m_strSex = dt.Rows[0]["SEX"].ToString();
                objList.m_strAge = dt.Rows[0]["AGE"].ToString();
                objList.m_strArea = dt.Rows[0]["AREA"].ToString();
                objList.m_strBedNO = dt.Rows[0]["BEDNO"].ToString();
                objList.m_strTel = dt.Rows[0]["TEL"].ToString();
                objList.m_strAddress = dt.Rows[0]["ADDRESS"].ToString();
                objList.m_strSummary = dt.Rows[0]["SUMMARY"].ToString();
                objList.m_strDiagnose = dt.Rows[0]["DIAGNOSE"].ToString();
                objList.m_strDoctorName = dt.Rows[0]["DOCTORNAME"].ToString();
                objList.m_strDoctorNO = dt.Rows[0]["DOCTORNO"].ToString();
                objList.m_strExtraNO = dt.Rows[0]["EXTRANO"].ToString();
                objList.m_strCardNO = dt.Rows[0]["CARDNO"].ToString();
                objList.m_strDepartment = dt.Rows[0]["DEPARTMENT"].ToString();
                objList.m_strChargeDetail = dt.Rows[0]["CHARGEDETAIL"].ToString();
                // FINISHDATE is parsed without a DBNull check, so a request without a finish date
                // throws here, unlike objGetVO.
                objList.m_datFinishDate = DateTime.Parse(dt.Rows[0]["FINISHDATE"].ToString());
                objList.m_datApplyDate = DateTime.Parse(dt.Rows[0]["APPLYDATE"].ToString());
                objList.m_intDeleted = int.Parse("0" + dt.Rows[0]["Deleted"].ToString());
                objList.m_strApplyTitle = dt.Rows[0]["ApplyTitle"].ToString();
                objList.m_strDiagnoseAim = dt.Rows[0]["DIAGNOSEAIM"].ToString();
                objList.m_strDiagnosePart = dt.Rows[0]["DIAGNOSEPART"].ToString();
                objList.m_strApplyID = dt.Rows[0]["ApplyID"].ToString();
                objList.m_strTypeID = dt.Rows[0]["TypeID"].ToString();
                objList.m_intSubmitted = int.Parse("0" + dt.Rows[0]["Submitted"].ToString());
                objList.m_intChargeStatus = int.Parse("0" + dt.Rows[0]["CHARGESTATUS_INT"].ToString());
                objList.m_strSTATUS_INT = dt.Rows[0]["STATUS_INT"].ToString();
            }
            else
            {
                // No matching row gives a placeholder with empty strings, zero flags and
                // DateTime.Now for both dates, so callers must inspect m_strApplyID to tell "not
                // found" apart from a real record.
                objList = new clsApplyRecord();
                objList.m_strDeposit = "";
                objList.m_strBalance = "";
                objList.m_strCheckNO = "";
                objList.m_strClinicNO = "";
                objList.m_strBIHNO = "";
                objList.m_strName = "";
                objList.m_strSex = "";
                objList.m_strAge = "";
                objList.m_strArea = "";
                objList.m_strBedNO = "";
                objList.m_strTel = "";
                objList.m_strAddress = "";
                objList.m_strSummary = "";
                objList.m_strDiagnose = "";
                objList.m_strDoctorName = "";
                objList.m_strDoctorNO = "";
                objList.m_strExtraNO = "";
                objList.m_strCardNO = "";
                objList.m_strDepartment = "";
                objList.m_strChargeDetail = "";
                objList.m_datFinishDate = System.DateTime.Now;
                objList.m_datApplyDate = System.DateTime.Now;
                objList.m_intDeleted = 0;
                objList.m_strApplyTitle = "";
                objList.m_strDiagnoseAim = "";
                objList.m_strDiagnosePart = "";
                objList.m_strApplyID = "";
                objList.m_strTypeID = "";
                objList.m_intSubmitted = 0;
                objList.m_intChargeStatus = 0;
                objList.m_strSTATUS_INT = "";
            }
            return objList;
        }


        /// <summary>
        /// 根据检查单ID获取一个检查单
        /// </summary>
        /// <param name="applyID"></param>
        /// <returns></returns>
        public clsApplyRecord objGetVO(string applyID)
        {
            #region SQL
            // Loads one request by ApplyID, quoted through ToSqlLiteral so an already-quoted ID is
            // not quoted twice.
            string sqlstr = @"select applyid,
       reportid,
       deposit,
       balance,
       applydate,
       checkno,
       clinicno,
       bihno,
       name,
       sex,
       age,
       department,
       area,
       bedno,
       tel,
       address,
       summary,
       diagnose,
       diagnosepart,
       diagnoseaim,
       doctorname,
       doctorno,
       finishdate,
       chargedetail,
       extrano,
       cardno,
       deleted,
       whodeletes,
       deleteddate,
       applytitle,
       typeid,
       submitted,
       chargestatus_int,
       deptid_chr,
       areaid_chr,
       doctorid_chr,
       status_int,
       patientid_chr,
       hjalririaid_chr,
       execdeptid
  from ar_common_apply
 where ApplyID = " + ToSqlLiteral(applyID);
            #endregion
            DataTable objValue = new DataTable();
            dp.SqlSelect(sqlstr, out objValue);

            // Unlike GetApplySingleRecord, a missing ID gives null instead of a blank record.
            if (objValue.Rows.Count < 1)
            {
                return null;
            }

            DataRow dr = objValue.Rows[0];

            clsApplyRecord objList = new clsApplyRecord();
            objList.m_strDeposit = dr["DEPOSIT"].ToString();
            objList.m_strBalance = dr["BALANCE"].ToString();
            objList.m_strCheckNO = dr["CHECKNO"].ToString();
            objList.m_strClinicNO = dr["CLINICNO"].ToString();
            objList.m_strBIHNO = dr["BIHNO"].ToString();
            objList.m_strName = dr["NAME"].ToString();
            objList.m_strSex = dr["SEX"].ToString();
            objList.m_strAge = dr["AGE"].ToString();
            objList.m_strArea = dr["AREA"].ToString();
            objList.m_strBedNO = dr["BEDNO"].ToString();
            objList.m_strTel = dr["TEL"].ToString();
            objList.m_strAddress = dr["ADDRESS"].ToString();
            objList.m_strSummary = dr["SUMMARY"].ToString();
            objList.m_strDiagnose = dr["DIAGNOSE"].ToString();
            objList.m_strDoctorName = dr["DOCTORNAME"].ToString();
            objList.m_strDoctorNO = dr["DOCTORNO"].ToString();
            objList.m_strExtraNO = dr["EXTRANO"].ToString();
            objList.m_strCardNO = dr["CARDNO"].ToString();
            objList.m_strDepartment = dr["DEPARTMENT"].ToString();
            objList.m_strChargeDetail = dr["CHARGEDETAIL"].ToString();
            // A DBNull finish date leaves m_datFinishDate at whatever the record's default is,
            // instead of throwing.
            if (dr["FINISHDATE"] != System.DBNull.Value)
            {
                objList.m_datFinishDate = DateTime.Parse(dr["FINISHDATE"].ToString());
            }
            // APPLYDATE is still parsed unconditionally and must not be null.
            objList.m_datApplyDate = DateTime.Parse(dr["APPLYDATE"].ToString());
            objList.m_intDeleted = int.Parse("0" + dr["Deleted"].ToString());
            objList.m_strApplyTitle = dr["ApplyTitle"].ToString();
            objList.m_strDiagnoseAim = dr["DIAGNOSEAIM"].ToString();
            objList.m_strDiagnosePart = dr["DIAGNOSEPART"].ToString();
            objList.m_strApplyID = dr["ApplyID"].ToString();
            objList.m_strTypeID = dr["TypeID"].ToString();
            objList.m_intSubmitted = int.Parse("0" + dr["Submitted"].ToString());
            // Maps the same fields as GetApplySingleRecord except m_strSTATUS_INT, which this
            // method leaves unset.
            objList.m_intChargeStatus = int.Parse("0" + dr["CHARGESTATUS_INT"].ToString());
            return objList;
        }


        /// <summary>
        /// 设置申请单的计费状态
        /// </summary>
        /// <param name="sysFromID">来源系统编号</param>
        /// <param name="sourceItemID"></param>
        /// <param name="newChargeStatus"></param>
        public void SetChargeStatus(string sysFromID, string sourceItemID, string newChargeStatus)
        {
            #region SQL
            // Two steps: find every attach relation with the given source system and source item,
            // then set chargestatus_int on all the requests those relations point to.
            string sqlstr = @"select attarelaid_chr,
       sysfrom_int,
       attachtype_int,
       sourceitemid_vchr,
       attachid_vchr,
       urgency_int,
       status_int,
       chargeitemid_chr,
       applystatus_int,
       chargedetail_vchr,
       diagnosepart_vchr,
       diagnosepartid_int,
       serialid_chr
  from t_opr_attachrelation
where sysfrom_int = {0} and sourceitemid_vchr = '{1}'";
            #endregion
            DataTable dt = new DataTable();
            // {0} gets a full quoted literal, while {1} already sits inside quotes in the
            // template, which is why only EscapeSql is applied to sourceItemID.
            dp.SqlSelect(string.Format(sqlstr, ToSqlLiteral(sysFromID), EscapeSql(sourceItemID)), out dt);

            string applyids = "";
            // Collects each attachid_vchr as a quoted literal followed by a comma. Example: rows
            // 11 and 12 give '11','12', and the trailing comma is removed next.
            foreach (DataRow dr in dt.Rows)
            {
                applyids += ToSqlLiteral(dr["attachid_vchr"].ToString()) + ",";
            }

            if (applyids.EndsWith(","))
            {
                applyids = applyids.TrimEnd(',');
            }

            // When no relation matches, the method returns without running any update.
            if (applyids == "")
            {
                return;
            }
            else
            {
                // The new status is also sent as a quoted literal; duplicate IDs in the IN list
                // have no extra effect.
                string strsql = "update ar_common_apply set chargestatus_int = " + ToSqlLiteral(newChargeStatus) + " where applyid in (" + applyids + ")";
                dp.SqlExecute(strsql);
            }
        }



        /// <summary>
        /// Like the five-argument overload, but when intApplyCollection is not -1 it can add a
        /// third table c and keep only requests whose order dictionary ID is in, or not in,
        /// strApplyCollection.
        /// </summary>
        public clsApplyRecord[] GetApplyRecordUseByEEGQuery(string fromDate, string toDate, int intIsInHjalriria, string typeID, string strApplyCollection, int intApplyCollection, string strShowFinish)
        {

            string strFromStatement = "";
            // The value of intIsInHjalriria picks the table joined as c: 1 adds the outpatient
            // order dictionary table, 2 adds the bih order table, and any other value joins no
            // third table.
            if (intApplyCollection != -1)
            {
                if (intIsInHjalriria == 1)
                {
                    strFromStatement = " ar_common_apply a, t_opr_attachrelation b,t_opr_outpatient_orderdic c";
                }
                else if (intIsInHjalriria == 2)
                {
                    strFromStatement = " ar_common_apply a, t_opr_attachrelation b,t_opr_bih_order c";
                }
                else
                {

                    strFromStatement = " ar_common_apply a, t_opr_attachrelation b";
                }
            }
            else
            {
                strFromStatement = " ar_common_apply a, t_opr_attachrelation b";
            }
            System.Text.StringBuilder sbSQL;
            if (typeID != null && typeID != string.Empty)
            {
                // Both branches require submitted = 1 and b.status_int = 1 in addition to the date
                // range; the typeID branch also applies the IN list built from typeID.
                sbSQL = new System.Text.StringBuilder(@"select   /*+ use_hash(a,b)*/
                                     a.*, b.attarelaid_chr, b.sysfrom_int, b.attachtype_int,
                                     b.sourceitemid_vchr, b.attachid_vchr, b.urgency_int,
                                     b.status_int as status_int1
                               /* from ar_common_apply a, t_opr_attachrelation b*/
                                from "+ strFromStatement + @"
                               where (a.deleted <> 1)
                                 and (a.applydate between to_date ('" + EscapeSql(fromDate) + @"',
                                     'yyyy.mm.dd hh24:mi:ss'
                                    )
                             and to_date ('" + EscapeSql(toDate) + @"',
                                     'yyyy.mm.dd hh24:mi:ss'
                                    )
                                    )
                                 and a.typeid in (" + ToSqlInList(typeID) + @")
                                 and a.applyid = b.attachid_vchr
                                 and a.submitted = 1
                                and b.status_int= 1
                                ");
            }
            else
            {
                sbSQL = new System.Text.StringBuilder(@"select   /*+ use_hash(a,b)*/
                                     a.*, b.attarelaid_chr, b.sysfrom_int, b.attachtype_int,
                                     b.sourceitemid_vchr, b.attachid_vchr, b.urgency_int,
                                     b.status_int as status_int1
                                  /* from ar_common_apply a, t_opr_attachrelation b*/
                                from " + strFromStatement + @"
                               where (a.deleted <> 1)
                                 and (a.applydate between to_date ('" + EscapeSql(fromDate) + @"',
                                     'yyyy.mm.dd hh24:mi:ss'
                                    )
                             and to_date ('" + EscapeSql(toDate) + @"',
                                     'yyyy.mm.dd hh24:mi:ss'
                                    )
                                    )
                                 and a.applyid = b.attachid_vchr
                                 and a.submitted = 1
                                and b.status_int= 1
                                 ");
            }
            // A non-zero intIsInHjalriria limits rows to that sysfrom_int; the number is written
            // inside quotes, e.g. 1 gives b.sysfrom_int ='1'.
            if (intIsInHjalriria != 0)
            {
                sbSQL = sbSQL.Append(" and b.sysfrom_int ='" + intIsInHjalriria + "'");
                if (intIsInHjalriria == 1)
                {
                    // For 1, table c is joined through a.applyid = c.attachid_vchr;
                    // intApplyCollection 0 keeps order dictionary IDs not in the list, and 1 keeps
                    // those in it.
                    switch (intApplyCollection)
                    {
                        case 0:
                            sbSQL = sbSQL.Append(@"  and a.applyid=c.attachid_vchr and c.orderdicid_chr not in (" + ToSqlInList(strApplyCollection) + ")");
                            break;
                        case 1:
                            sbSQL = sbSQL.Append(@"  and a.applyid=c.attachid_vchr and c.orderdicid_chr in (" + ToSqlInList(strApplyCollection) + ")");
                            break;
                    }
                }
                else if (intIsInHjalriria == 2)
                {
                    // For 2, table c is joined through b.sourceitemid_vchr = c.orderid_chr
                    // instead, with the same meaning for 0 and 1.
                    switch (intApplyCollection)
                    {
                        case 0:
                            sbSQL = sbSQL.Append(@"  and b.sourceitemid_vchr=c.orderid_chr   and c.orderdicid_chr not in (" + ToSqlInList(strApplyCollection) + ")");
                            break;
                        case 1:
                            sbSQL = sbSQL.Append(@"  and b.sourceitemid_vchr=c.orderid_chr   and c.orderdicid_chr in (" + ToSqlInList(strApplyCollection) + ")");
                            break;
                    }
                }
            }
            // Only the exact value "0", after trimming, hides rows with status_int 2; any other
            // value shows them. strShowFinish must be non-null.
            if (strShowFinish.Trim() == "0")
            {
                sbSQL = sbSQL.Append(" and (a.status_int <> 2)");
            }
            // Ordering by department, then applydate, groups the results by department.
            sbSQL = sbSQL.Append(" order  by a.department, a.applydate");
            DataTable dt = new DataTable();
            dp.SqlSelect(sbSQL.ToString(), out dt);

            // No rows gives null.
            if (dt.Rows.Count < 1)
            {
                return null;
            }

            clsApplyRecord[] objList = new clsApplyRecord[dt.Rows.Count];
            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                objList[i] = new clsApplyRecord();
                objList[i].m_strDeposit = dr["DEPOSIT"].ToString();
                objList[i].m_strBalance = dr["BALANCE"].ToString();
                objList[i].m_strCheckNO = dr["CHECKNO"].ToString();
                objList[i].m_strClinicNO = dr["CLINICNO"].ToString();
                objList[i].m_strBIHNO = dr["BIHNO"].ToString();
                objList[i].m_strName = dr["NAME"].ToString();
                objList[i].m_strSex = dr["SEX"].ToString();
                objList[i].m_strAge = dr["AGE"].ToString();
                objList[i].m_strArea = dr["AREA"].ToString();
                objList[i].m_strBedNO = dr["BEDNO"].ToString();
                objList[i].m_strTel = dr["TEL"].ToString();
                objList[i].m_strAddress = dr["ADDRESS"].ToString();
                objList[i].m_strSummary = dr["SUMMARY"].ToString();
                objList[i].m_strDiagnose = dr["DIAGNOSE"].ToString();
                objList[i].m_strDoctorName = dr["DOCTORNAME"].ToString();
                objList[i].m_strDoctorNO = dr["DOCTORNO"].ToString();
                objList[i].m_strExtraNO = dr["EXTRANO"].ToString();
                objList[i].m_strCardNO = dr["CARDNO"].ToString();
                objList[i].m_strDepartment = dr["DEPARTMENT"].ToString();
                objList[i].m_strChargeDetail = dr["CHARGEDETAIL"].ToString();
                objList[i].m_datFinishDate = DateTime.Parse(dr["FINISHDATE"].ToString());
                objList[i].m_datApplyDate = DateTime.Parse(dr["APPLYDATE"].ToString());
                objList[i].m_intDeleted = int.Parse("0" + dr["Deleted"].ToString());
                objList[i].m_strApplyTitle = dr["ApplyTitle"].ToString();
                objList[i].m_strDiagnoseAim = dr["DIAGNOSEAIM"].ToString();
                objList[i].m_strDiagnosePart = dr["DIAGNOSEPART"].ToString();
                objList[i].m_strApplyID = dr["ApplyID"].ToString();
                objList[i].m_strTypeID = dr["TypeID"].ToString();
                objList[i].m_intSubmitted = int.Parse("0" + dr["Submitted"].ToString());
                objList[i].m_intChargeStatus = int.Parse("0" + dr["CHARGESTATUS_INT"].ToString());
                objList[i].m_strSTATUS_INT = dr["STATUS_INT"].ToString();
                objList[i].m_strUrgent = dr["URGENCY_INT"].ToString();
                objList[i].m_strStatus_int1 = dr["status_int1"].ToString();

                int tmpSysFrom_int = 0;
                int.TryParse(dr["sysfrom_int"].ToString(), out tmpSysFrom_int);
                objList[i].m_objAttachRelation.m_intSysFrom = tmpSysFrom_int;

                i++;

            }

            return objList;

        }



        /// <summary>
        /// 获取某个日期区间内的检查记录
        /// </summary>
        /// <param name="fromDate">开始日期</param>
        /// <param name="toDate">结束日期</param>
        /// <param name="intIsInHjalriria">类别：0*表示所有类型，1*表示门诊病人的项目，2*表示住院部病人的项目</param>
        /// <returns>clsApplyRecord数组</returns>
        public clsApplyRecord[] GetApplyRecordUseByEEGQuery(string fromDate, string toDate, int intIsInHjalriria, string typeID, string strShowFinish)
        {

            // Date-range query for submitted requests whose attach relation has status_int 1,
            // optionally limited by type list and sysfrom_int, without the order-dictionary filter
            // of the seven-argument overload.
            System.Text.StringBuilder sbSQL;

            if (typeID != null && typeID != string.Empty)
            {
                sbSQL = new System.Text.StringBuilder(@"select   /*+ use_hash(a,b)*/
                                     a.*, b.attarelaid_chr, b.sysfrom_int, b.attachtype_int,
                                     b.sourceitemid_vchr, b.attachid_vchr, b.urgency_int,
                                     b.status_int as status_int1
                                from ar_common_apply a, t_opr_attachrelation b
                               where (a.deleted <> 1)
                                 and (a.applydate between to_date ('" + EscapeSql(fromDate) + @"',
                                     'yyyy.mm.dd hh24:mi:ss'
                                    )
                             and to_date ('" + EscapeSql(toDate) + @"',
                                     'yyyy.mm.dd hh24:mi:ss'
                                    )
                                    )
                                 and a.typeid in (" + ToSqlInList(typeID) + @")
                                 and a.applyid = b.attachid_vchr
                                 and a.submitted = 1
                                and b.status_int= 1
                                 ");
            }
            else
            {
                sbSQL = new System.Text.StringBuilder(@"select   /*+ use_hash(a,b)*/
                                     a.*, b.attarelaid_chr, b.sysfrom_int, b.attachtype_int,
                                     b.sourceitemid_vchr, b.attachid_vchr, b.urgency_int,
                                     b.status_int as status_int1
                                   from ar_common_apply a, t_opr_attachrelation b
                               where (a.deleted <> 1)
                                 and (a.applydate between to_date ('" + EscapeSql(fromDate) + @"',
                                     'yyyy.mm.dd hh24:mi:ss'
                                    )
                             and to_date ('" + EscapeSql(toDate) + @"',
                                     'yyyy.mm.dd hh24:mi:ss'
                                    )
                                    )
                                 and a.applyid = b.attachid_vchr
                                 and a.submitted = 1
                                and b.status_int= 1
                                 ");
            }
            // Zero means all sources; any other value is matched against b.sysfrom_int as a quoted
            // number.
            if (intIsInHjalriria != 0)
            {
                sbSQL = sbSQL.Append(" and b.sysfrom_int ='" + intIsInHjalriria + "'");
                
            }
            // strShowFinish is trimmed and must be "0" to exclude status_int 2.
            if (strShowFinish.Trim() == "0")
            {

                sbSQL = sbSQL.Append(" and (a.status_int <> 2)");
            }
            sbSQL = sbSQL.Append(" order  by a.department, a.applydate");

            DataTable dt = new DataTable();
            // Uses the shared proxy dp, unlike the other GetApplyRecord overload.
            dp.SqlSelect(sbSQL.ToString(), out dt);

            if (dt.Rows.Count < 1)
            {
                return null;
            }

            clsApplyRecord[] objList = new clsApplyRecord[dt.Rows.Count];
            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                objList[i] = new clsApplyRecord();
                objList[i].m_strDeposit = dr["DEPOSIT"].ToString();
                objList[i].m_strBalance = dr["BALANCE"].ToString();
                objList[i].m_strCheckNO = dr["CHECKNO"].ToString();
                objList[i].m_strClinicNO = dr["CLINICNO"].ToString();
                objList[i].m_strBIHNO = dr["BIHNO"].ToString();
                objList[i].m_strName = dr["NAME"].ToString();
                objList[i].m_strSex = dr["SEX"].ToString();
                objList[i].m_strAge = dr["AGE"].ToString();
                objList[i].m_strArea = dr["AREA"].ToString();
                objList[i].m_strBedNO = dr["BEDNO"].ToString();
                objList[i].m_strTel = dr["TEL"].ToString();
                objList[i].m_strAddress = dr["ADDRESS"].ToString();
                objList[i].m_strSummary = dr["SUMMARY"].ToString();
                objList[i].m_strDiagnose = dr["DIAGNOSE"].ToString();
                objList[i].m_strDoctorName = dr["DOCTORNAME"].ToString();
                objList[i].m_strDoctorNO = dr["DOCTORNO"].ToString();
                objList[i].m_strExtraNO = dr["EXTRANO"].ToString();
                objList[i].m_strCardNO = dr["CARDNO"].ToString();
                objList[i].m_strDepartment = dr["DEPARTMENT"].ToString();
                objList[i].m_strChargeDetail = dr["CHARGEDETAIL"].ToString();
                objList[i].m_datFinishDate = DateTime.Parse(dr["FINISHDATE"].ToString());
                objList[i].m_datApplyDate = DateTime.Parse(dr["APPLYDATE"].ToString());
                objList[i].m_intDeleted = int.Parse("0" + dr["Deleted"].ToString());
                objList[i].m_strApplyTitle = dr["ApplyTitle"].ToString();
                objList[i].m_strDiagnoseAim = dr["DIAGNOSEAIM"].ToString();
                objList[i].m_strDiagnosePart = dr["DIAGNOSEPART"].ToString();
                objList[i].m_strApplyID = dr["ApplyID"].ToString();
                objList[i].m_strTypeID = dr["TypeID"].ToString();
                objList[i].m_intSubmitted = int.Parse("0" + dr["Submitted"].ToString());
                objList[i].m_intChargeStatus = int.Parse("0" + dr["CHARGESTATUS_INT"].ToString());
                objList[i].m_strSTATUS_INT = dr["STATUS_INT"].ToString();
                objList[i].m_strUrgent = dr["URGENCY_INT"].ToString();
                objList[i].m_strStatus_int1 = dr["status_int1"].ToString();

                int tmpSysFrom_int = 0;
                int.TryParse(dr["sysfrom_int"].ToString(), out tmpSysFrom_int);
                objList[i].m_objAttachRelation.m_intSysFrom = tmpSysFrom_int;

                i++;

            }

            return objList;

        }




        /// <summary>
        /// 脑电工作站申请功能使用。
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="p_strPatientNo"></param>
        /// <param name="p_strInPatientNo"></param>
        /// <param name="p_strPatientName"></param>
        /// <param name="p_strDept"></param>
        /// <param name="strApplyPart"></param>
        /// <param name="m_blnFinished"></param>
        /// <returns></returns>
        public clsApplyRecord[] GetApplyRecordByConditionsUsebyCiadio(string fromDate, string toDate, string p_strPatientNo, string p_strInPatientNo, string p_strPatientName, string p_strDept,
            string strApplyPart, bool m_blnFinished, string objTypeID)
        {
            // A null or empty objTypeID defaults to "2", which ToSqlInList then quotes as '2'.
            if (objTypeID == null || objTypeID == string.Empty)
            {
                objTypeID = "2";
            }
            // Unlike GetApplyRecordByConditions, this adds b.status_int = 1 and orders by
            // department first; it also has no submitted filter, and DISTINCT removes identical
            // joined rows.
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder(@"select distinct  a.*, b.attarelaid_chr, b.sysfrom_int, b.attachtype_int,
                             b.sourceitemid_vchr, b.attachid_vchr, b.urgency_int, b.status_int as status_int1
                             from ar_common_apply a ,t_opr_attachrelation b
                             where (a.deleted <> 1)
                             and (a.applydate between to_date ('" + EscapeSql(fromDate) + @"',
                                     'yyyy.mm.dd hh24:mi:ss'
                                    )
                             and to_date ('" + EscapeSql(toDate) + @"',
                                     'yyyy.mm.dd hh24:mi:ss'
                                    )
                                    )
                             and a.typeid in (" + ToSqlInList(objTypeID) + @")
                             and a.applyid=b.attachid_vchr
                                and b.status_int= 1");


            // The same trim, zero-pad and filter rules as GetApplyRecordByConditions, applied to
            // lowercase column names.
            if (p_strPatientNo.Trim() != string.Empty)
            {
                p_strPatientNo = p_strPatientNo.PadLeft(10, '0');
                sbSQL = sbSQL.Append(" and a.cardno='" + EscapeSql(p_strPatientNo) + "'");
            }
            if (p_strInPatientNo.Trim() != string.Empty)
            {
                sbSQL = sbSQL.Append(" and a.bihno='" + EscapeSql(p_strInPatientNo) + "'");
            }
            if (p_strPatientName.Trim() != string.Empty)
            {
                sbSQL = sbSQL.Append(" and a.name like '%" + EscapeSql(p_strPatientName) + "%'");
            }
            if (p_strDept.Trim() != string.Empty)
            {
                sbSQL = sbSQL.Append(" and (a.department like'" + EscapeSql(p_strDept) + "%' or a.area like'" + EscapeSql(p_strDept) + "%')");
            }
            if (strApplyPart.Trim() != string.Empty)
            {
                sbSQL = sbSQL.Append(" and a.diagnosepart like'%" + EscapeSql(strApplyPart) + "%'");
            }
            if (!m_blnFinished)
            {
                sbSQL = sbSQL.Append(" and a.status_int<>2 ");
            }
            sbSQL = sbSQL.Append("  order by a.department, a.applydate");
            DataTable dt = new DataTable();
            dp.SqlSelect(sbSQL.ToString(), out dt);

            if (dt.Rows.Count < 1)
            {
                return null;
            }

            clsApplyRecord[] objList = new clsApplyRecord[dt.Rows.Count];
            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                objList[i] = new clsApplyRecord();
                objList[i].m_strDeposit = dr["DEPOSIT"].ToString();
                objList[i].m_strBalance = dr["BALANCE"].ToString();
                objList[i].m_strCheckNO = dr["CHECKNO"].ToString();
                objList[i].m_strClinicNO = dr["CLINICNO"].ToString();
                objList[i].m_strBIHNO = dr["BIHNO"].ToString();
                objList[i].m_strName = dr["NAME"].ToString();
                objList[i].m_strSex = dr["SEX"].ToString();
                objList[i].m_strAge = dr["AGE"].ToString();
                objList[i].m_strArea = dr["AREA"].ToString();
                objList[i].m_strBedNO = dr["BEDNO"].ToString();
                objList[i].m_strTel = dr["TEL"].ToString();
                objList[i].m_strAddress = dr["ADDRESS"].ToString();
                objList[i].m_strSummary = dr["SUMMARY"].ToString();
                objList[i].m_strDiagnose = dr["DIAGNOSE"].ToString();
                objList[i].m_strDoctorName = dr["DOCTORNAME"].ToString();
                objList[i].m_strDoctorNO = dr["DOCTORNO"].ToString();
                objList[i].m_strExtraNO = dr["EXTRANO"].ToString();
                objList[i].m_strCardNO = dr["CARDNO"].ToString();
                objList[i].m_strDepartment = dr["DEPARTMENT"].ToString();
                objList[i].m_strChargeDetail = dr["CHARGEDETAIL"].ToString();
                objList[i].m_datFinishDate = DateTime.Parse(dr["FINISHDATE"].ToString());
                objList[i].m_datApplyDate = DateTime.Parse(dr["APPLYDATE"].ToString());
                objList[i].m_intDeleted = int.Parse("0" + dr["Deleted"].ToString());
                objList[i].m_strApplyTitle = dr["ApplyTitle"].ToString();
                objList[i].m_strDiagnoseAim = dr["DIAGNOSEAIM"].ToString();
                objList[i].m_strDiagnosePart = dr["DIAGNOSEPART"].ToString();
                objList[i].m_strApplyID = dr["ApplyID"].ToString();
                objList[i].m_strTypeID = dr["TypeID"].ToString();
                objList[i].m_intSubmitted = int.Parse("0" + dr["Submitted"].ToString());
                objList[i].m_intChargeStatus = int.Parse("0" + dr["CHARGESTATUS_INT"].ToString());
                objList[i].m_strSTATUS_INT = dr["STATUS_INT"].ToString();
                objList[i].m_strUrgent = dr["URGENCY_INT"].ToString();
                objList[i].m_strStatus_int1 = dr["status_int1"].ToString();

                int tmpSysFrom_int = 0;
                int.TryParse(dr["sysfrom_int"].ToString(), out tmpSysFrom_int);
                objList[i].m_objAttachRelation.m_intSysFrom = tmpSysFrom_int;

                i++;

            }

            return objList;

        }

        /// <summary>
        /// 取报告中的值
        /// </summary>
        /// <param name="strApplyID">申请单ID</param>
        /// <param name="strTypeID">申请单类型</param>
        /// <param name="objValue">对象值</param>
        /// <returns>参数为空时返回-1,否则返回服务的结果</returns>
        public long m_mthGetReportValue(string strApplyID, string strTypeID, ref object objValue)
        {
            // objValue is cleared first so that every early return, and every unknown type, leaves
            // it null.
            objValue = null;
            long lngRes = -1;

            // Either argument null or empty returns -1 without calling the service.
            if (string.IsNullOrEmpty(strApplyID) || string.IsNullOrEmpty(strTypeID))
            {
                return lngRes;
            }

            DataTable dt = new DataTable();
            // lngRes becomes the service's return value and is returned unchanged whether or not
            // the mapping below succeeds.
            lngRes = dp.m_mthGetReportValue(strApplyID, strTypeID, out dt);

            // The value object chosen depends on strTypeID: "1", "2" and "3" map the first row
            // into a single report object, while "4" and "5" map every row into an array.
            if (dt != null && dt.Rows.Count > 0)
            {
                int intCount = dt.Rows.Count;
                if (strTypeID == "1")
                {
                    clsRIS_CardiogramReport_VO value = new clsRIS_CardiogramReport_VO();

                    // Any exception while mapping is swallowed, and finally still hands back the
                    // partly filled object, so fields after the failing column keep their
                    // defaults.
                    try
                    {
                        DataRow dr = dt.Rows[0];

                        value.m_strREPORT_ID_CHR = dr["report_id_chr"].ToString().Trim();
                        // Convert.ToDateTime throws on DBNull, so a missing modify_dat stops the
                        // mapping at this line; dates are reformatted as yyyy-MM-dd HH:mm:ss.
                        value.m_strMODIFY_DAT = Convert.ToDateTime(dr["modify_dat"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        value.m_strREPORT_NO_CHR = dr["report_no_chr"].ToString().Trim();
                        value.m_strPATIENT_ID_CHR = dr["patient_id_chr"].ToString().Trim();
                        value.m_strPATIENT_NO_CHR = dr["patient_no_chr"].ToString().Trim();
                        value.m_strINPATIENT_NO_CHR = dr["inpatient_no_chr"].ToString().Trim();
                        value.m_strPATIENT_NAME_VCHR = dr["patient_name_vchr"].ToString().Trim();
                        value.m_strSEX_CHR = dr["sex_chr"].ToString().Trim();
                        value.m_strAGE_FLT = dr["age_flt"].ToString().Trim();
                        value.m_strCHECK_DAT = Convert.ToDateTime(dr["check_dat"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        value.m_strREPORT_DAT = Convert.ToDateTime(dr["report_dat"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        value.m_strDEPT_ID_CHR = dr["dept_id_chr"].ToString().Trim();
                        value.m_strDEPT_NAME_VCHR = dr["dept_name_vchr"].ToString().Trim();
                        // An empty is_inpatient_int makes Convert.ToInt32 throw, which also stops
                        // the mapping early.
                        value.m_intIS_INPATIENT_INT = Convert.ToInt32(dr["is_inpatient_int"].ToString().Trim());
                        value.m_strBED_ID_CHR = dr["bed_id_chr"].ToString().Trim();
                        value.m_strBED_NO_CHR = dr["bed_no_chr"].ToString().Trim();
                        value.m_strCLINICAL_DIAGNOSE_VCHR = dr["clinical_diagnose_vchr"].ToString().Trim();
                        value.m_strRHYTHM_VCHR = dr["rhythm_vchr"].ToString().Trim();
                        value.m_strHEART_RATE_VCHR = dr["heart_rate_vchr"].ToString().Trim();
                        value.m_strP_R_VCHR = dr["p_r_vchr"].ToString().Trim();
                        value.m_strQRS_VCHR = dr["qrs_vchr"].ToString().Trim();
                        value.m_strQ_T_VCHR = dr["q_t_vchr"].ToString().Trim();
                        value.m_strSUMMARY1_VCHR = dr["summary1_vchr"].ToString().Trim();
                        value.m_strSUMMARY2_VCHR = dr["summary2_vchr"].ToString().Trim();
                        value.m_strREPORTOR_ID_CHR = dr["reportor_id_chr"].ToString().Trim();
                        value.m_strREPORTOR_NAME_VCHR = dr["reportor_name_vchr"].ToString().Trim();
                        value.m_strCONFIRMER_ID_CHR = dr["confirmer_id_chr"].ToString().Trim();
                        value.m_strCONFIRMER_NAME_VCHR = dr["confirmer_name_vchr"].ToString().Trim();
                        value.m_strHEART_ROOM_VCHR = dr["heart_room_vchr"].ToString().Trim();
                        value.m_intSTATUS_INT = Convert.ToInt32(dr["status_int"].ToString().Trim());
                        value.m_strOPERATOR_ID_CHR = dr["operator_id_chr"].ToString().Trim();
                        ((clsRISReport_VO)value).m_strApplyDoctorName = dr["doctorname"].ToString().Trim();
                        value.m_strSUMMARY1_XML_VCHR = dr["summary1_xml_vchr"].ToString().Trim();
                        value.m_strSUMMARY2_XML_VCHR = dr["summary2_xml_vchr"].ToString().Trim();

                        value.m_strE_Axes_vchr = dr["e_axes_vchr"].ToString().Trim();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        objValue = (object)value;
                    }
                }
                else if (strTypeID == "2")
                {
                    // The shared report fields are written through the clsRISReport_VO base type,
                    // and the EEG-specific fields are written directly on the value.
                    clsRIS_EEG_REPORT_VO value = new clsRIS_EEG_REPORT_VO();

                    try
                    {
                        DataRow dr = dt.Rows[0];

                        value.m_strREPORT_ID_CHR = dr["report_id_chr"].ToString().Trim();
                        ((clsRISReport_VO)value).m_strMODIFY_DAT = Convert.ToDateTime(dr["modify_dat"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        ((clsRISReport_VO)value).m_strREPORT_NO_CHR = dr["report_no_chr"].ToString().Trim();
                        ((clsRISReport_VO)value).m_strPATIENT_ID_CHR = dr["patient_id_chr"].ToString().Trim();
                        ((clsRISReport_VO)value).m_strPATIENT_NO_CHR = dr["patient_no_chr"].ToString().Trim();
                        ((clsRISReport_VO)value).m_strINPATIENT_NO_CHR = dr["inpatient_no_chr"].ToString().Trim();
                        ((clsRISReport_VO)value).m_strPATIENT_NAME_VCHR = dr["patient_name_vchr"].ToString().Trim();
                        ((clsRISReport_VO)value).m_strSEX_CHR = dr["sex_chr"].ToString().Trim();
                        ((clsRISReport_VO)value).m_strAGE_FLT = dr["age_flt"].ToString().Trim();
                        ((clsRISReport_VO)value).m_strCHECK_DAT = Convert.ToDateTime(dr["check_dat"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        ((clsRISReport_VO)value).m_strREPORT_DAT = Convert.ToDateTime(dr["report_dat"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        ((clsRISReport_VO)value).m_strDEPT_ID_CHR = dr["dept_id_chr"].ToString().Trim();
                        ((clsRISReport_VO)value).m_strDEPT_NAME_VCHR = dr["dept_name_vchr"].ToString().Trim();
                        ((clsRISReport_VO)value).m_intIS_INPATIENT_INT = Convert.ToInt32(dr["IS_INPATIENT_INT"].ToString().Trim());
                        ((clsRISReport_VO)value).m_strBED_ID_CHR = dr["bed_id_chr"].ToString().Trim();
                        ((clsRISReport_VO)value).m_strBED_NO_CHR = dr["bed_no_chr"].ToString().Trim();
                        // Summary fields are set without the base cast, so they resolve to members
                        // visible on clsRIS_EEG_REPORT_VO itself.
                        value.m_strSUMMARY1_VCHR = dr["summary1_vchr"].ToString().Trim();
                        value.m_strSUMMARY2_VCHR = dr["summary2_vchr"].ToString().Trim();
                        ((clsRISReport_VO)value).m_strREPORTOR_ID_CHR = dr["reportor_id_chr"].ToString().Trim();
                        ((clsRISReport_VO)value).m_strREPORTOR_NAME_VCHR = dr["reportor_name_vchr"].ToString().Trim();
                        ((clsRISReport_VO)value).m_strCONFIRMER_ID_CHR = dr["confirmer_id_chr"].ToString().Trim();
                        ((clsRISReport_VO)value).m_strCONFIRMER_NAME_VCHR = dr["confirmer_name_vchr"].ToString().Trim();
                        ((clsRISReport_VO)value).m_intSTATUS_INT = Convert.ToInt32(dr["status_int"].ToString().Trim());
                        ((clsRISReport_VO)value).m_strOPERATOR_ID_CHR = dr["operator_id_chr"].ToString().Trim();
                        value.m_strSUMMARY1_XML_VCHR = dr["summary1_xml_vchr"].ToString().Trim();
                        value.m_strSUMMARY2_XML_VCHR = dr["summary2_xml_vchr"].ToString().Trim();
                        value.m_strDIAGNOSE_VCHR = dr["diagnose_vchr"].ToString().Trim();
                        value.m_strDIAGNOSE_XML_VCHR = dr["diagnose_xml_vchr"].ToString().Trim();
                        value.m_strLEFT_RIGHT = dr["left_right"].ToString().Trim();
                        value.m_strBEFORE_CHECK = dr["before_check"].ToString().Trim();
                        value.m_strBODY_STAT = dr["body_stat"].ToString().Trim();
                        value.m_strSENSE_STAT = dr["sense_stat"].ToString().Trim();
                        value.m_strDRUG_STAT = dr["drug_stat"].ToString().Trim();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        objValue = (object)value;
                    }
                }
                else if (strTypeID == "3")
                {
                    // The TCD report reads the same common fields as the other report types, plus
                    // a card ID and several paired text and XML result columns.
                    clsRIS_TCD_REPORT_VO value = new clsRIS_TCD_REPORT_VO();

                    try
                    {
                        DataRow dr = dt.Rows[0];

                        // This is the only field in this block that is not trimmed.
                        value.m_strCARD_ID_CHR = dr["patientcardid_chr"].ToString();
                        value.m_strREPORT_ID_CHR = dr["report_id_chr"].ToString().Trim();
                        value.m_strMODIFY_DAT = Convert.ToDateTime(dr["modify_dat"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        value.m_strREPORT_NO_CHR = dr["report_no_chr"].ToString().Trim();
                        value.m_strPATIENT_ID_CHR = dr["patient_id_chr"].ToString().Trim();
                        value.m_strPATIENT_NO_CHR = dr["patient_no_chr"].ToString().Trim();
                        value.m_strINPATIENT_NO_CHR = dr["inpatient_no_chr"].ToString().Trim();
                        value.m_strPATIENT_NAME_VCHR = dr["patient_name_vchr"].ToString().Trim();
                        value.m_strSEX_CHR = dr["sex_chr"].ToString().Trim();
                        value.m_strAGE_FLT = dr["age_flt"].ToString().Trim();
                        value.m_strCHECK_DAT = Convert.ToDateTime(dr["check_dat"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        value.m_strREPORT_DAT = Convert.ToDateTime(dr["report_dat"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        value.m_strDEPT_ID_CHR = dr["dept_id_chr"].ToString().Trim();
                        value.m_strDEPT_NAME_VCHR = dr["dept_name_vchr"].ToString().Trim();
                        value.m_intIS_INPATIENT_INT = Convert.ToInt32(dr["is_inpatient_int"].ToString().Trim());
                        value.m_strBED_ID_CHR = dr["bed_id_chr"].ToString().Trim();
                        value.m_strBED_NO_CHR = dr["bed_no_chr"].ToString().Trim();
                        value.m_strSUMMARY1_VCHR = dr["summary1_vchr"].ToString().Trim();
                        value.m_strSUMMARY2_VCHR = dr["summary2_vchr"].ToString().Trim();
                        value.m_strREPORTOR_ID_CHR = dr["reportor_id_chr"].ToString().Trim();
                        value.m_strREPORTOR_NAME_VCHR = dr["reportor_name_vchr"].ToString().Trim();
                        value.m_strCONFIRMER_ID_CHR = dr["confirmer_id_chr"].ToString().Trim();
                        value.m_strCONFIRMER_NAME_VCHR = dr["confirmer_name_vchr"].ToString().Trim();
                        value.m_intSTATUS_INT = Convert.ToInt32(dr["status_int"].ToString().Trim());
                        value.m_strOPERATOR_ID_CHR = dr["operator_id_chr"].ToString().Trim();
                        value.m_strSUMMARY1_XML_VCHR = dr["summary1_xml_vchr"].ToString().Trim();
                        value.m_strSUMMARY2_XML_VCHR = dr["summary2_xml_vchr"].ToString().Trim();
                        value.m_strDIAGNOSE_VCHR = dr["diagnose_vchr"].ToString().Trim();
                        value.m_strDIAGNOSE_XML_VCHR = dr["diagnose_xml_vchr"].ToString().Trim();
                        value.m_strCURE_CIRCS_VCHR = dr["cure_circs_vchr"].ToString().Trim();
                        value.m_strCURE_CIRCS_XML_VCHR = dr["cure_circs_xml_vchr"].ToString().Trim();
                        value.m_strCT_RESULT_VCHR = dr["ct_result_vchr"].ToString().Trim();
                        value.m_strCT_RESULT_XML_VCHR = dr["ct_result_xml_vchr"].ToString().Trim();
                        value.m_strMRI_RESULT_VCHR = dr["mri_result_vchr"].ToString().Trim();
                        value.m_strMRI_RESULT_XML_VCHR = dr["mri_result_xml_vchr"].ToString().Trim();
                        value.m_strX_RAY_RESULT_VCHR = dr["x_ray_result_vchr"].ToString().Trim();
                        value.m_strX_RAY_RESULT_XML_VCHR = dr["x_ray_result_xml_vchr"].ToString().Trim();
                        value.m_strEKG_RESULT_VCHR = dr["ekg_result_vchr"].ToString().Trim();
                        value.m_strEKG_RESULT_XML_VCHR = dr["ekg_result_xml_vchr"].ToString().Trim();
                        value.m_strBUS_RESULT_VCHR = dr["bus_result_vchr"].ToString().Trim();
                        value.m_strBUS_RESULT_XML_VCHR = dr["bus_result_xml_vchr"].ToString().Trim();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        objValue = (object)value;
                    }
                }
                else if (strTypeID == "4")
                {
                    // One detail entry per row; if a row throws, later slots stay null while
                    // earlier ones are kept.
                    clsGLS_DetailReocrdInfo_VO[] value = new clsGLS_DetailReocrdInfo_VO[intCount];

                    try
                    {
                        for (int i = 0; i < intCount; i++)
                        {
                            DataRow dr = dt.Rows[i];

                            value[i] = new clsGLS_DetailReocrdInfo_VO();
                            value[i].ControlID = dr["controlid"].ToString();
                            value[i].Ctl_Content = dr["ctl_content"].ToString();
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        objValue = (object)value;
                    }
                }
                else if (strTypeID == "5")
                {
                    // Type "5" is mapped exactly like type "4".
                    clsGLS_DetailReocrdInfo_VO[] value = new clsGLS_DetailReocrdInfo_VO[intCount];

                    try
                    {
                        for (int i = 0; i < intCount; i++)
                        {
                            DataRow dr = dt.Rows[i];

                            value[i] = new clsGLS_DetailReocrdInfo_VO();
                            value[i].ControlID = dr["controlid"].ToString();
                            value[i].Ctl_Content = dr["ctl_content"].ToString();
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        objValue = (object)value;
                    }
                }
            }


            // Returns the service status even when the mapping above failed or strTypeID matched
            // none of the branches.
            return lngRes;
        }



        /// <summary>
        /// Date-range query for the EEG workstation that always requires submitted = 1 and
        /// b.status_int = 1 and always excludes status_int 2, with optional card, inpatient, name
        /// and department filters.
        /// </summary>
        public clsApplyRecord[] GetApplyRecordUseByEEG(string fromDate, string toDate, string p_strPatientNo, string p_strInPatientNo, string p_strPatientName, string p_strDept,string typeID)
        {

            System.Text.StringBuilder sbSQL;
            
            if (typeID != null && typeID != string.Empty)
            {
                sbSQL = new System.Text.StringBuilder(@"select   /*+ use_hash(a,b)*/
                                     a.*, b.attarelaid_chr, b.sysfrom_int, b.attachtype_int,
                                     b.sourceitemid_vchr, b.attachid_vchr, b.urgency_int,
                                     b.status_int as status_int1
                                from ar_common_apply a, t_opr_attachrelation b
                               where (a.deleted <> 1)
                                 and (a.applydate between to_date ('" + EscapeSql(fromDate) + @"',
                                     'yyyy.mm.dd hh24:mi:ss'
                                    )
                             AND TO_DATE ('" + EscapeSql(toDate) + @"',
                                     'yyyy.mm.dd hh24:mi:ss'
                                    )
                                    )
                                 and a.typeid in (" + ToSqlInList(typeID) + @")
                                 and a.applyid = b.attachid_vchr
                                 and a.submitted = 1
                                and b.status_int= 1
                                 and (a.status_int <> 2)");
            }
            else
            {
                sbSQL = new System.Text.StringBuilder(@"select   /*+ use_hash(a,b)*/
                                     a.*, b.attarelaid_chr, b.sysfrom_int, b.attachtype_int,
                                     b.sourceitemid_vchr, b.attachid_vchr, b.urgency_int,
                                     b.status_int as status_int1
                                from ar_common_apply a, t_opr_attachrelation b
                               where (a.deleted <> 1)
                                 and (a.applydate BETWEEN TO_DATE ('" + EscapeSql(fromDate) + @"',
                                     'yyyy.mm.dd hh24:mi:ss'
                                    )
                             AND TO_DATE ('" + EscapeSql(toDate) + @"',
                                     'yyyy.mm.dd hh24:mi:ss'
                                    )
                                    )
                                 and a.applyid = b.attachid_vchr
                                 and a.submitted = 1
                                and b.status_int= 1
                                 and (a.status_int <> 2)");
            }


            // The filters work as in GetApplyRecordByConditions: the card number is zero-padded to
            // 10 characters, the name is a substring match, and the department is a prefix match
            // on DEPARTMENT or AREA. There is no diagnosis-part filter.
            if (p_strPatientNo.Trim() != string.Empty)
            {
                p_strPatientNo = p_strPatientNo.PadLeft(10, '0');
                sbSQL = sbSQL.Append(" and a.CARDNO='" + EscapeSql(p_strPatientNo) + "'");
            }
            if (p_strInPatientNo.Trim() != string.Empty)
            {
                sbSQL = sbSQL.Append(" and a.BIHNO='" + EscapeSql(p_strInPatientNo) + "'");
            }
            if (p_strPatientName.Trim() != string.Empty)
            {
                sbSQL = sbSQL.Append(" and a.NAME like '%" + EscapeSql(p_strPatientName) + "%'");
            }
            if (p_strDept.Trim() != string.Empty)
            {
                sbSQL = sbSQL.Append(" and (a.DEPARTMENT like'" + EscapeSql(p_strDept) + "%' or a.AREA like'" + EscapeSql(p_strDept) + "%')");
            }

            // Orders by department, then applydate.
            sbSQL = sbSQL.Append(" order  by a.department, a.applydate");

            DataTable dt = new DataTable();
            dp.SqlSelect(sbSQL.ToString(), out dt);

            if (dt.Rows.Count < 1)
            {
                return null;
            }

            clsApplyRecord[] objList = new clsApplyRecord[dt.Rows.Count];
            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                objList[i] = new clsApplyRecord();
                objList[i].m_strDeposit = dr["DEPOSIT"].ToString();
                objList[i].m_strBalance = dr["BALANCE"].ToString();
                objList[i].m_strCheckNO = dr["CHECKNO"].ToString();
                objList[i].m_strClinicNO = dr["CLINICNO"].ToString();
                objList[i].m_strBIHNO = dr["BIHNO"].ToString();
                objList[i].m_strName = dr["NAME"].ToString();
                objList[i].m_strSex = dr["SEX"].ToString();
                objList[i].m_strAge = dr["AGE"].ToString();
                objList[i].m_strArea = dr["AREA"].ToString();
                objList[i].m_strBedNO = dr["BEDNO"].ToString();
                objList[i].m_strTel = dr["TEL"].ToString();
                objList[i].m_strAddress = dr["ADDRESS"].ToString();
                objList[i].m_strSummary = dr["SUMMARY"].ToString();
                objList[i].m_strDiagnose = dr["DIAGNOSE"].ToString();
                objList[i].m_strDoctorName = dr["DOCTORNAME"].ToString();
                objList[i].m_strDoctorNO = dr["DOCTORNO"].ToString();
                objList[i].m_strExtraNO = dr["EXTRANO"].ToString();
                objList[i].m_strCardNO = dr["CARDNO"].ToString();
                objList[i].m_strDepartment = dr["DEPARTMENT"].ToString();
                objList[i].m_strChargeDetail = dr["CHARGEDETAIL"].ToString();
                objList[i].m_datFinishDate = DateTime.Parse(dr["FINISHDATE"].ToString());
                objList[i].m_datApplyDate = DateTime.Parse(dr["APPLYDATE"].ToString());
                objList[i].m_intDeleted = int.Parse("0" + dr["Deleted"].ToString());
                objList[i].m_strApplyTitle = dr["ApplyTitle"].ToString();
                objList[i].m_strDiagnoseAim = dr["DIAGNOSEAIM"].ToString();
                objList[i].m_strDiagnosePart = dr["DIAGNOSEPART"].ToString();
                objList[i].m_strApplyID = dr["ApplyID"].ToString();
                objList[i].m_strTypeID = dr["TypeID"].ToString();
                objList[i].m_intSubmitted = int.Parse("0" + dr["Submitted"].ToString());
                objList[i].m_intChargeStatus = int.Parse("0" + dr["CHARGESTATUS_INT"].ToString());
                objList[i].m_strSTATUS_INT = dr["STATUS_INT"].ToString();
                objList[i].m_strUrgent = dr["URGENCY_INT"].ToString();
                objList[i].m_strStatus_int1 = dr["status_int1"].ToString();

                int tmpSysFrom_int = 0;
                int.TryParse(dr["sysfrom_int"].ToString(), out tmpSysFrom_int);
                objList[i].m_objAttachRelation.m_intSysFrom = tmpSysFrom_int;

                i++;

            }

            return objList;
        }


        /// <summary>
        /// 获取申请记录
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="typeID"></param>
        /// <param name="applyType"></param>
        /// <returns></returns>
        public clsApplyRecord[] GetApplyRecord(DateTime fromDate, DateTime toDate, string typeID, string applyType)
        {
            // Selects an explicit column list, which adds hjalririaid_chr, execdeptid and
            // pepatientid_chr to the usual fields, and orders by newest applydate first.
            string sqlstr = string.Empty;

            // A non-empty typeID wins and applyType is then ignored; applyType is only used when
            // typeID is null or empty.
            if (typeID != null && typeID != string.Empty)
            {
                sqlstr = @"select /*+ use_hash(a,b)*/
                             a.applyid,
                             a.reportid,
                             a.deposit,
                             a.balance,
                             a.applydate,
                             a.checkno,
                             a.clinicno,
                             a.bihno,
                             a.name,
                             a.sex,
                             a.age,
                             a.department,
                             a.area,
                             a.bedno,
                             a.tel,
                             a.address,
                             a.summary,
                             a.diagnose,
                             a.diagnosepart,
                             a.diagnoseaim,
                             a.doctorname,
                             a.doctorno,
                             a.finishdate,
                             a.chargedetail,
                             a.extrano,
                             a.cardno,
                             a.deleted,
                             a.whodeletes,
                             a.deleteddate,
                             a.applytitle,
                             a.typeid,
                             a.submitted,
                             a.chargestatus_int,
                             a.deptid_chr,
                             a.areaid_chr,
                             a.doctorid_chr,
                             a.status_int,
                             a.hjalririaid_chr,
                             a.execdeptid,a.pepatientid_chr,
                             b.attarelaid_chr,
                             b.sysfrom_int,
                             b.attachtype_int,
                             b.sourceitemid_vchr,
                             b.attachid_vchr,
                             b.urgency_int,
                             b.status_int as status_int1
                              from ar_common_apply a, t_opr_attachrelation b
                             where (a.deleted <> 1)
                               and a.applydate between to_date('{0}', 'yyyy.mm.dd hh24:mi:ss') and
                                   to_date('{1}', 'yyyy.mm.dd hh24:mi:ss')
                               and a.typeid in (" + ToSqlInList(typeID) + @")
                               and to_char(a.applyid) = b.attachid_vchr
                               and a.submitted = 1
                             order by a.applydate desc
                            ";
            }
            else
            {
                sqlstr = @"select   /*+ use_hash(a,b)*/
                                     a.applyid,
                                   a.reportid,
                                   a.deposit,
                                   a.balance,
                                   a.applydate,
                                   a.checkno,
                                   a.clinicno,
                                   a.bihno,
                                   a.name,
                                   a.sex,
                                   a.age,
                                   a.department,
                                   a.area,
                                   a.bedno,
                                   a.tel,
                                   a.address,
                                   a.summary,
                                   a.diagnose,
                                   a.diagnosepart,
                                   a.diagnoseaim,
                                   a.doctorname,
                                   a.doctorno,
                                   a.finishdate,
                                   a.chargedetail,
                                   a.extrano,
                                   a.cardno,
                                   a.deleted,
                                   a.whodeletes,
                                   a.deleteddate,
                                   a.applytitle,
                                   a.typeid,
                                   a.submitted,
                                   a.chargestatus_int,
                                   a.deptid_chr,
                                   a.areaid_chr,
                                   a.doctorid_chr,
                                   a.hjalririaid_chr,
                                   a.execdeptid,a.pepatientid_chr,
       a.status_int, b.attarelaid_chr, b.sysfrom_int, b.attachtype_int,
                                     b.sourceitemid_vchr, b.attachid_vchr, b.urgency_int,
                                     b.status_int as status_int1
                                from ar_common_apply a, t_opr_attachrelation b
                               where (a.deleted <> 1)
                                 and (a.applydate between to_date ('{0}', 'yyyy.mm.dd hh24:mi:ss')
                                                      and to_date ('{1}', 'yyyy.mm.dd hh24:mi:ss')
                                     )
                                 and to_char(a.applyid) = b.attachid_vchr
                                 and a.submitted = 1";

                // applyType is upper-cased and trimmed, e.g. " ndt" becomes NDT and picks typeid
                // 10 or 40; any unknown code adds only the ORDER BY. applyType must be non-null on
                // this path.
                switch (applyType.ToUpper().Trim())
                {
                    case "XDT":
                        sqlstr += " and a.typeid in (2) order by a.applydate desc"; //心电
                        break;
                    case "NDT":
                        sqlstr += " and a.typeid in (10,40) order by a.applydate desc"; //脑电
                        break;
                    case "BC":
                        sqlstr += " and a.typeid in (3,4,14,23) order by a.applydate desc";
                        break;
                    default:
                        sqlstr += " order by a.applydate desc";
                        break;
                }
            }

            // dt starts as null and must be assigned by m_mthSqlSelectDataTable through ref before
            // Rows is read.
            DataTable dt = null;
            // The same culture-dependent DateTime.ToString() formatting is substituted into {0}
            // and {1} as in the three-argument overload.
            sqlstr = string.Format(sqlstr, fromDate.ToString(), toDate.ToString());

            dp.m_mthSqlSelectDataTable(sqlstr, ref dt);

            if (dt.Rows.Count < 1)
            {
                return null;
            }

            clsApplyRecord[] objList = new clsApplyRecord[dt.Rows.Count];
            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                objList[i] = new clsApplyRecord();
                // Column names are lowercase here, matching the explicit select list.
                objList[i].m_strDeposit = dr["deposit"].ToString();
                objList[i].m_strBalance = dr["balance"].ToString();
                objList[i].m_strCheckNO = dr["checkno"].ToString();
                objList[i].m_strClinicNO = dr["clinicno"].ToString();
                objList[i].m_strBIHNO = dr["bihno"].ToString();
                objList[i].m_strName = dr["name"].ToString();
                objList[i].m_strSex = dr["sex"].ToString();
                objList[i].m_strAge = dr["age"].ToString();
                objList[i].m_strArea = dr["area"].ToString();
                objList[i].m_strBedNO = dr["bedno"].ToString();
                objList[i].m_strTel = dr["tel"].ToString();
                objList[i].m_strAddress = dr["address"].ToString();
                objList[i].m_strSummary = dr["summary"].ToString();
                objList[i].m_strDiagnose = dr["diagnose"].ToString();
                objList[i].m_strDoctorName = dr["doctorname"].ToString();
                objList[i].m_strDoctorNO = dr["doctorno"].ToString();
                objList[i].m_strExtraNO = dr["extrano"].ToString();
                objList[i].m_strCardNO = dr["cardno"].ToString();
                objList[i].m_strDepartment = dr["department"].ToString();
                objList[i].m_strChargeDetail = dr["chargedetail"].ToString();
                objList[i].m_datFinishDate = DateTime.Parse(dr["finishdate"].ToString());
                objList[i].m_datApplyDate = DateTime.Parse(dr["applydate"].ToString());
                objList[i].m_intDeleted = int.Parse("0" + dr["deleted"].ToString());
                objList[i].m_strApplyTitle = dr["applytitle"].ToString();
                objList[i].m_strDiagnoseAim = dr["diagnoseaim"].ToString();
                objList[i].m_strDiagnosePart = dr["diagnosepart"].ToString();
                objList[i].m_strApplyID = dr["applyid"].ToString();
                objList[i].m_strTypeID = dr["typeid"].ToString();
                objList[i].m_intSubmitted = int.Parse("0" + dr["submitted"].ToString());
                objList[i].m_intChargeStatus = int.Parse("0" + dr["chargestatus_int"].ToString());
                objList[i].m_strSTATUS_INT = dr["status_int"].ToString();
                objList[i].m_strUrgent = dr["urgency_int"].ToString();
                objList[i].m_strStatus_int1 = dr["status_int1"].ToString();
                // These three fields are filled only by this overload, because only its select
                // list includes those columns.
                objList[i].m_strHjalririaid_chr = dr["hjalririaid_chr"].ToString();
                objList[i].m_strExcuteDeptID = dr["execdeptid"].ToString();
                objList[i].m_strPEPATIENTID = dr["pepatientid_chr"].ToString();
                int tmpSysFrom_int = 0;
                // An unparseable sysfrom_int falls back to 0.
                int.TryParse(dr["sysfrom_int"].ToString(), out tmpSysFrom_int);
                objList[i].m_objAttachRelation.m_intSysFrom = tmpSysFrom_int;

                i++;

            }

            return objList;
        }




        /// <summary>
        /// 根据病人病历号获取申请单日期
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <returns></returns>
        public long m_lngGetPYApplyDateByPatientID_talrara(string p_strPatientID, out string[] strApplyDateArr, out string[] strApplyIDArr)
        {
            // Pass-through to the query service with a new proxy; both out arrays come straight
            // from the service.
            Inf_clsApplyQuerySvc objApplyQuerySvc = clsServiceProxyFactory.Create<Inf_clsApplyQuerySvc>();

            return objApplyQuerySvc.m_lngGetPYApplyDateByPatientID_talrara(p_strPatientID, out strApplyDateArr, out strApplyIDArr);
        }

        /// <summary>
        /// 通过病人ID获取GTPacs报告
        /// </summary>
        /// <param name="p_strCardID">病人ID</param>
        /// <param name="p_dtResult">结果集</param>
        public long m_lngGetGTPacsReport_talrara(string p_strCardID, out DataTable p_dtResult)
        {
            Inf_clsApplyQuerySvc objReportSvc = clsServiceProxyFactory.Create<Inf_clsApplyQuerySvc>();
            // Returns the service status code; the result table is whatever the service assigns.
            return objReportSvc.m_lngGetGTPacsReport_talrara(p_strCardID, out p_dtResult);

        }

        /// <summary>
        /// 通过病人ID获取GTPacs申请单
        /// </summary>
        /// <param name="p_strCardID"></param>
        /// <param name="p_dtResult">返回值</param>
        public long m_lngGetGTPacsApply_talrara(string p_strCardID, out DataTable p_dtResult)
        {
            // Uses Inf_clsApplySvc, a different service interface from the rest of the class.
            Inf_clsApplySvc objApplyService = clsServiceProxyFactory.Create<Inf_clsApplySvc>();
            return objApplyService.m_lngGetGTPacsApply_talrara(p_strCardID, out p_dtResult);
        }


        /// <summary>
        /// 修改PACS申请表
        /// </summary>
        /// <param name="p_objGTPacsApply_VO"></param>
        /// <returns></returns>
        public long m_lngUpdateGTPacsApply_talrara(clsGTPacsApply_VO p_objGTPacsApply_VO)
        {
            Inf_clsApplySvc objApplyService = clsServiceProxyFactory.Create<Inf_clsApplySvc>();
            // Sends the value object unchanged and returns the service status.
            return objApplyService.m_lngUpdateGTPacsApply_talrara(p_objGTPacsApply_VO);
        }

        /// <summary>
        ///  生成检查单
        /// </summary>
        /// <param name="p_lstGTPacsApply"></param>
        public long m_lngCreateGTPacsApply_talrara(List<Dictionary<string, string>> p_lstGTPacsApply)
        {
            Inf_clsApplySvc objApplySvc = clsServiceProxyFactory.Create<Inf_clsApplySvc>();
            // Each dictionary in the list is passed through unchanged; this method does no
            // validation or quoting.
            return objApplySvc.m_lngCreateGTPacsApply_talrara(p_lstGTPacsApply);
        }
    }
}
