using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.EnterpriseServices;
using System.Security.Principal;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using jalmeDor;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ris.Base.Gui;

namespace jalmeDor.Ris.Opr.US.Svc
{
    /// <summary>
    /// 类名：clsBultrasoundWorkStationQuerySvc
    /// 描述：超声工作站查询数据库的服务类。
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public partial class clsBultrasoundWorkStationQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// Template items of one template set, each joined to its control description. The ?
        /// markers are bound in text order: first the hjalririaid_chr filter inside the left join
        /// on gui_control, then templateset_id, then the template_item hjalririaid_chr. That is why
        /// m_lngGetTemplateArr puts the p_strHjalririaID value at positions 0 and 2. Because the
        /// gui_control filter sits in the join condition and not in the WHERE clause, items with no
        /// matching control still come back, with a null control_desc, ordered by order_no and then
        /// template_id.
        /// </summary>
        private const string c_strGetTemplateBySetID = @"select   a.template_id, a.content, a.contentxml, a.templateset_id, a.form_id,
         a.control_id, a.order_no, b.control_desc
    from template_item a left join gui_control b on a.form_id = b.form_id
                                               and a.control_id = b.control_id and b.hjalririaid_chr = ?
   where templateset_id = ? and a.hjalririaid_chr = ?
   order by order_no, template_id";

        /// <summary>
        /// 方法说明: 把逗号分隔的值列表转换为参数占位符列表，各值依次加入参数列表。
        /// 参数说明：p_strList-逗号分隔的值列表，p_lstValues-参数值列表。
        /// 返回值：占位符列表，如"?, ?"。
        /// </summary>
        private static string m_strBuildInList(string p_strList, List<object> p_lstValues)
        {
            // Builds the placeholder text and the value list in the same pass, so the number of ?
            // markers returned always equals the number of values appended. Example: "'A', 'B',,
            // C" splits into four pieces; the empty one is skipped, the method returns "?, ?, ?"
            // and appends A, B and C to p_lstValues. Callers must bind the appended values at the
            // spot where the returned text lands in their SQL, since other markers may come before
            // or after it.
            StringBuilder strPlaceHolder = new StringBuilder();
            // A null or empty list returns an empty string and leaves p_lstValues unchanged.
            if (!string.IsNullOrEmpty(p_strList))
            {
                foreach (string strItem in p_strList.Split(','))
                {
                    // Strips blanks, then leading and trailing single quotes, then blanks again,
                    // so a quoted piece such as " '12' " and a bare piece such as "12" both yield
                    // the value 12; quotes inside a value are kept.
                    string strValue = strItem.Trim().Trim('\'').Trim();
                    // Pieces that are empty after trimming, such as the gap in "1,,2" or the end
                    // of a trailing comma, get neither a placeholder nor a value.
                    if (strValue.Length == 0)
                    {
                        continue;
                    }
                    // The separator is written only before the second and later placeholders, so
                    // the text never starts or ends with a comma.
                    if (strPlaceHolder.Length > 0)
                    {
                        strPlaceHolder.Append(", ");
                    }
                    strPlaceHolder.Append("?");
                    // Each value is appended as the trimmed string, never converted to a number,
                    // in the same order as its placeholder.
                    p_lstValues.Add(strValue);
                }
            }
            return strPlaceHolder.ToString();
        }

        /// <summary>
        /// 方法说明: 得到报告标题列表当查询方式为检查下拉查询时。
        /// 参数说明：p_strSqlCase-查询语句，p_lstReport-报告标题数组。
        /// 返回值：长整型，数据集的记录数。
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportTitleList(string p_strSqlCase, List<object> p_lstParam, string p_strHjalririaID, out List<clsUltraSoundReport> p_lstReport)
        {
            // The service is created before the try so that the finally block can dispose it on
            // every path; p_lstReport stays null unless the query returns a positive result.
            clsHRPTableService objHRPService = new clsHRPTableService();
            p_lstReport = null;
            long lngRes = 0;
            try
            {
                // p_strSqlCase is pasted after the hjalririaid_chr condition, so its own ? markers
                // must appear in the same order as the values in p_lstParam, while the leading
                // hjalririaid_chr marker takes position 0.
                string strSql = "select t.reportid_chr,\r\n" + "       t.otherid_chr,       \r\n" + "       t.applyid_chr,       \r\n" + "       t.applydate_dat\r\n" + "  from t_ris_us_report t where hjalririaid_chr = ? and " + p_strSqlCase + " order by t.applydate_dat";

                //查询
                try
                {
                    IDataParameter[] objPar = null;
                    // One extra slot is allocated ahead of the list values. Example: three values
                    // in p_lstParam give four slots, filled as [hjalririaid, p0, p1, p2].
                    objHRPService.CreateDatabaseParameter(p_lstParam.Count + 1, out objPar);
                    objPar[0].Value = p_strHjalririaID;
                    int intID = 0;
                    foreach (object objParam in p_lstParam)
                    {
                        // Each list value is shifted one slot to the right because slot 0 already
                        // holds p_strHjalririaID.
                        objPar[intID + 1].Value = p_lstParam[intID];
                        intID++;
                    }

                    DataTable dtbResult = null;
                    // The service result becomes the method's return value; only a positive value
                    // leads to building the list.
                    lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out dtbResult, objPar);
                    if (lngRes > 0)
                    {
                        // The list is presized to the row count; a positive result with no rows
                        // therefore gives an empty, non-null list.
                        p_lstReport = new List<clsUltraSoundReport>(dtbResult.Rows.Count);
                        clsUltraSoundReport theRecord = null;
                        foreach (DataRow row in dtbResult.Rows)
                        {
                            theRecord = new clsUltraSoundReport();

                            theRecord.m_strReportID = clsMyConverter.ToString(row["reportid_chr"]);
                            theRecord.m_strOtherID = clsMyConverter.ToString(row["otherid_chr"]);
                            theRecord.m_strApplyID = clsMyConverter.ToString(row["applyid_chr"]);
                            // Only the date part of applydate_dat is kept, so the time of day is
                            // dropped from every title entry.
                            theRecord.m_dtmApplyDate = clsMyConverter.ToDateTime(row["applydate_dat"]).Date;
                            p_lstReport.Add(theRecord);
                        }
                    }
                }
                catch (Exception objEx)
                {
                    string strEx = objEx.Message;
                    clsLogText objLogger = new clsLogText();
                    // The exception is logged and not rethrown; the caller gets whatever lngRes
                    // held at that moment, and p_lstReport may be null or partly filled if the
                    // failure happened inside the mapping loop.
                    objLogger.LogError(objEx);
                }


            }
            finally
            {
                // Disposal runs whether the query succeeded, failed or was skipped.
                objHRPService.Dispose();

            }
            return lngRes;
        }

        /// <summary>
        /// 方法说明: 得到报告标题列表当查询方式为检查下拉查询时(重载)。
        /// 参数说明：p_strSqlCase-查询语句，p_lstReport-报告标题数组。
        /// 返回值：长整型，数据集的记录数。
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportTitleList(string p_strSqlCase, List<object> p_lstParam,bool m_bolInterFace, string p_strHjalririaID, out List<clsUltraSoundReport> p_lstReport)
        {
            // Chooses between two queries. With m_bolInterFace true it reads t_syn_emr_check_b
            // rows whose applyid_chr appears among t_patientandstudyinfo_b rows matching
            // p_strSqlCase; otherwise it reads t_ris_us_report exactly like the first overload.
            string strSql = "";
            if (m_bolInterFace)
            {
                // In this query p_strSqlCase is placed inside the subquery on
                // t_patientandstudyinfo_b, which is aliased b, so its column references must use
                // that alias. Both hjalririaid_chr markers, outer table then subquery, come before
                // any marker in p_strSqlCase.
                strSql = "select t.checkapply_vchar,\r\n" +
                         "                                  t.checkdate_dat,\r\n" +
                         "                                  t.checkid_vchr,\r\n" +
                         "                                  t.applyid_chr \r\n" +
                         "                            from  t_syn_emr_check_b t\r\n" +
                         "                            where t.hjalririaid_chr = ? and t.applyid_chr in \r\n" +
                         "                                (select distinct b.applyid_chr from t_patientandstudyinfo_b b where b.hjalririaid_chr = ? and " + p_strSqlCase + ") order by t.checkdate_dat";


            }
            else
            {
                // Same text as the first overload, so here p_strSqlCase refers to t_ris_us_report
                // through the alias t.
                strSql = "select t.reportid_chr,\r\n" +
                                               "                                       t.otherid_chr,       \r\n" +
                                               "                                       t.applyid_chr,       \r\n" +
                                               "                                       t.applydate_dat\r\n" +
                                               "                                  from t_ris_us_report t where hjalririaid_chr = ? and " + p_strSqlCase + " order by t.applydate_dat";
            }

            clsHRPTableService objHRPService = new clsHRPTableService();
            p_lstReport = null;
            long lngRes = 0;
            try
            {
                //查询
                try
                {
                    IDataParameter[] objPar = null;
                    // Counts the leading hjalririaid_chr markers: two in the interface query and
                    // one otherwise. Example: interface mode with two list values gives four
                    // slots, filled as [hjalririaid, hjalririaid, p0, p1].
                    int intHospCount = m_bolInterFace ? 2 : 1;
                    objHRPService.CreateDatabaseParameter(p_lstParam.Count + intHospCount, out objPar);
                    for (int intHosp = 0; intHosp < intHospCount; intHosp++)
                    {
                        // Both leading slots take the same p_strHjalririaID value, so the outer
                        // rows and the subquery rows are limited to the same hjalririaid_chr.
                        objPar[intHosp].Value = p_strHjalririaID;
                    }
                    int intID = 0;
                    foreach (object objParam in p_lstParam)
                    {
                        // List values start right after the hjalririaid_chr slots, keeping the
                        // order of p_lstParam.
                        objPar[intID + intHospCount].Value = p_lstParam[intID];
                        intID++;
                    }


                    DataTable dtbResult = null;
                    lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out dtbResult, objPar);
                    if (lngRes > 0)
                    {
                        p_lstReport = new List<clsUltraSoundReport>(dtbResult.Rows.Count);
                        clsUltraSoundReport theRecord = null;
                        foreach (DataRow row in dtbResult.Rows)
                        {
                            theRecord = new clsUltraSoundReport();

                            // In interface mode the check columns are mapped onto the same report
                            // fields: applyid_chr becomes the report ID, checkid_vchr the other
                            // ID, checkapply_vchar the apply ID and checkdate_dat the date.
                            // Callers therefore read both modes through one object shape, but the
                            // meaning of each field differs by mode.
                            if (m_bolInterFace)
                            {
                                theRecord.m_strReportID = clsMyConverter.ToString(row["applyid_chr"]);
                                theRecord.m_strOtherID = clsMyConverter.ToString(row["checkid_vchr"]);
                                theRecord.m_strApplyID = clsMyConverter.ToString(row["checkapply_vchar"]);
                                theRecord.m_dtmApplyDate = clsMyConverter.ToDateTime(row["checkdate_dat"]).Date;
                            }
                            else
                            {
                                // The non-interface mapping is identical to the first overload's,
                                // date part only for applydate_dat.
                                theRecord.m_strReportID = clsMyConverter.ToString(row["reportid_chr"]);
                                theRecord.m_strOtherID = clsMyConverter.ToString(row["otherid_chr"]);
                                theRecord.m_strApplyID = clsMyConverter.ToString(row["applyid_chr"]);
                                theRecord.m_dtmApplyDate = clsMyConverter.ToDateTime(row["applydate_dat"]).Date;
                            }
                            p_lstReport.Add(theRecord);
                        }
                    }
                }
                catch (Exception objEx)
                {
                    string strEx = objEx.Message;
                    clsLogText objLogger = new clsLogText();
                    // Logged and swallowed as in the first overload; the return value is the last
                    // lngRes.
                    objLogger.LogError(objEx);
                }


            }
            finally
            {
                objHRPService.Dispose();

            }
            return lngRes;
        }

        /// <summary>
        /// 方法说明: 根据卡号获取病人信息。
        /// 参数说明：p_strPatientCard-卡号，p_objPatient-病人信息。
        /// 返回值：长整型，数据集的记录数。
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfo(string p_strPatientCard, string p_strHjalririaID, out clsPatientInfo_Value p_objPatient)
        {
            p_objPatient = null;
            long lngRes = 0;
            string strSql = null;
            clsHRPTableService objHRPService = null;
            try
            {
                // Matches a card with status_int above 0 to its patient. The three markers are the
                // card number, then the hjalririaid_chr value twice, once for t_bse_patient and
                // once for t_bse_patientcard.
                strSql = @"select a.patientid_chr, a.inpatientid_chr, a.birth_dat, b.patientcardid_chr
  from t_bse_patient a, t_bse_patientcard b
 where a.patientid_chr = b.patientid_chr
   and b.status_int > 0
   and b.patientcardid_chr = ? and a.hjalririaid_chr = ? and b.hjalririaid_chr = ?";
                objHRPService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // Three slots, filled in the order of the markers in the text above.
                objHRPService.CreateDatabaseParameter(3, out objParam);
                objParam[0].Value = p_strPatientCard;
                objParam[1].Value = p_strHjalririaID;
                objParam[2].Value = p_strHjalririaID;
                DataTable objTable = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out objTable, objParam);
                // Only the first row is read. The card number stored in the result is
                // p_strPatientCard as passed in, not the value taken from the row.
                if (lngRes > 0 && objTable != null && objTable.Rows.Count > 0)
                {
                    p_objPatient = new clsPatientInfo_Value();
                    p_objPatient.m_StrPatientCardID = p_strPatientCard;
                    DataRow row = objTable.Rows[0];
                    // Patient and inpatient IDs are trimmed of surrounding blanks before they are
                    // stored.
                    p_objPatient.m_StrPatientID = row["patientid_chr"].ToString().Trim();
                    p_objPatient.m_StrInPatientID = row["inpatientid_chr"].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                // On an exception the method still returns lngRes, and p_objPatient is null unless
                // the failure came after it was created.
                objLogger.LogDetailError(objEx, false);
            }
            finally
            {
                strSql = null;
                objHRPService.Dispose(); objHRPService = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 方法说明: 根据卡号获取病人信息。
        /// 参数说明：p_strCardID-卡号，p_objHjalriria-医院，p_objPatient-病人信息。
        /// 返回值：长整型，数据集的记录数。
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientByCardID(string p_strCardID, enmHjalriria p_objHjalriria, string p_strHjalririaID, out clsPatientInfo_Value p_objPatient)
        {
            // The entered number is normalised first: m_lngGetCardID tries it as a phone number,
            // card number, ID card and three other stored numbers, and returns the first matching
            // card number, or leaves p_strOutCardID null when nothing matches. Its return value is
            // not consulted here.
            string p_strOutCardID = "";
            //获取最标准卡号
            this.m_lngGetCardID(p_strCardID, out p_strOutCardID, p_strHjalririaID);
            p_objPatient = null;
            long lngRes = 0;
            try
            {
                string strValue = p_strCardID;
                // A found card number replaces the raw input; otherwise the raw input itself is
                // searched as a card number.
                if (!String.IsNullOrEmpty(p_strOutCardID))
                {
                    strValue = p_strOutCardID;
                }
                // -1 is returned only when the input is null and the lookup found nothing.
                if (strValue == null) return -1;
                // Values shorter than ten characters after trimming are left-padded with zeros to
                // ten: "12345" becomes "0000012345". Longer values pass on untrimmed here and are
                // trimmed later by m_lngGetPatient.
                if (strValue.Trim().Length < 10)
                {
                    strValue = strValue.Trim().PadLeft(10, '0');
                }
                // The markers follow the fixed layout that m_lngGetPatient binds: five
                // hjalririaid_chr markers (patient join, department, area, bed and register
                // subquery), then the card number, then the card table's hjalririaid_chr. Adding
                // or moving a marker here needs the same change in m_lngGetPatient and in the
                // inpatient query. The register subquery keeps only status_int '1' rows with
                // pstatus_int other than '3', and its outer join keeps patients without such a
                // row, whose department, area and bed fields then come back empty.
                string strSql = @"select a.patientid_chr as patientid, a.inpatientid_chr as inpatientid,
       a.firstname_vchr as patientname, c.deptname, c.areaname, c.bedname,
       a.married_chr as married, a.birthplace_vchr as birthplace,
       a.sex_chr as sex, c.inpatientcount_int as inpatientcount,
       a.idcard_chr as idcard, a.homeaddress_vchr as homeaddress,
       a.occupation_vchr as occupation, a.birth_dat as birth,
       a.nationality_vchr as nationality,
       b.patientcardid_chr as patientcardid, c.deptid_chr as deptid,
       c.areaid_chr as areaid, c.bedid_chr as bedid,
       a.nativeplace_vchr as nativeplace
  from t_bse_patient a left outer join t_bse_patientcard b on a.patientid_chr =
                                                                b.patientid_chr and a.hjalririaid_chr = ?
       left outer join (select a2.inpatientid_chr, a2.patientid_chr,
                               a2.inpatientcount_int, a2.deptid_chr, a2.areaid_chr,
                               a2.bedid_chr, b2.deptname_vchr as deptname,
                               c2.deptname_vchr as areaname,
                               d2.code_chr as bedname
                          from t_opr_bih_register a2 left join t_bse_deptdesc b2 on a2.deptid_chr =
                                                                                      b2.deptid_chr and b2.hjalririaid_chr = ?
                               left join t_bse_deptdesc c2 on a2.areaid_chr =
                                                                 c2.deptid_chr and c2.hjalririaid_chr = ?
                               left join t_bse_bed d2 on a2.bedid_chr =
                                                                  d2.bedid_chr and d2.hjalririaid_chr = ?
                         where a2.status_int = '1' and a2.pstatus_int <> '3' and a2.hjalririaid_chr = ?) c on a.patientid_chr =
                                                                                     c.patientid_chr 
 where b.status_int > 0  and b.patientcardid_chr =?  and b.hjalririaid_chr = ?";
                // The shared mapper runs the query and fills p_objPatient only when exactly one
                // row matches.
                lngRes = m_lngGetPatient(strSql, strValue, p_strHjalririaID, p_objHjalriria, out p_objPatient);
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                // Errors are logged and the method returns 0, or whatever lngRes held, with
                // p_objPatient null.
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 方法说明: 获取病人标准卡号。
        /// 参数说明：strInID-门诊号、住院号、病理号、卡号、电话、身份证号、医疗证号，。
        /// 参数2-最标准卡号、医疗证号
        /// 返回值：长整型。
        /// </summary>
        [AutoComplete]
        public long m_lngGetCardID(string strInID, out string strOutID, string p_strHjalririaID)
        {
            strOutID = null;
            DataTable objTable = null;

            // The candidate conditions are tried in list order and the search stops at the first
            // one that finds a row, so this order decides which field wins when the input matches
            // more than one of them.
            List<string> listField = new List<string>();
            //根据所提供的查询条件依次是手机号，卡号，身份证,医疗证号,困难证,照顾证
            listField.Add(" and  b.cellphone_chr = ?  ");
            listField.Add(" and  b.patientcardid_chr = ?  ");
            listField.Add(" and  c.idcard_chr=?  ");
            listField.Add(" and  c.insuranceid_vchr= ?  ");
            listField.Add(" and  c.difficulty_vchr=?  ");
            listField.Add(" and  c.govcard_chr= ?   ");
            // {0} receives one condition per pass; every pass binds the hjalririaid_chr value
            // first and strInID second, matching the two ? markers of the resulting text.
            string strBaseSql = @"select b.patientcardid_chr from t_bse_patientcard b ,t_bse_patientidx c
where b.patientid_chr=c.patientid_chr
and b.hjalririaid_chr=c.hjalririaid_chr and b.hjalririaid_chr=? {0}";

            string strSql = null;
            clsHRPTableService objHrp = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                foreach (string strCondition in listField)
                {
                    // The base text is formatted anew for each condition, so only one extra
                    // condition is ever active in a query.
                    strSql = string.Format(strBaseSql, strCondition);
                    objParam = null;
                    // A fresh two-slot parameter array is created on each pass rather than reused
                    // from the previous query.
                    objHrp.CreateDatabaseParameter(2, out objParam);
                    objParam[0].Value = p_strHjalririaID;
                    objParam[1].Value = strInID;
                    objHrp.lngGetDataTableWithParameters(strSql, out objTable, objParam);
                    // Only the first row's card number is taken, even if several cards match that
                    // condition.
                    if (objTable != null && objTable.Rows.Count > 0)
                    {
                        strOutID = objTable.Rows[0]["patientcardid_chr"].ToString();
                        // A match returns 1, but so do the no-match path and the logged-error
                        // path, so callers tell the outcomes apart only by whether strOutID is
                        // null.
                        return 1;

                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText m_objLog = new clsLogText();
                m_objLog.LogError(objEx);
            }
            finally
            {
                if (objHrp != null)
                {
                    // The service is disposed once after all passes, also when a match returned
                    // early from inside the loop.
                    objHrp.Dispose();
                    objHrp = null;
                }
                strSql = null;
                strBaseSql = null;
            }
            return 1;
        }
        /// <summary>
        /// 方法说明: 根据住院号获取病人信息。
        /// 参数说明：p_strInPatientID-住院号，p_enmHjalriria-医院，p_objPatient-病人信息。
        /// 返回值：长整型，数据集的记录数。
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientByInPatID(string p_strInPatientID, enmHjalriria p_enmHjalriria, string p_strHjalririaID, out clsPatientInfo_Value p_objPatient)
        {
            p_objPatient = null;
            long lngRes = 0;
            try
            {
                string strValue = p_strInPatientID;
                // A null inpatient number returns -1 before any query.
                if (strValue == null) return -1;
                // Same column list and marker layout as the card query, but the sixth marker
                // filters c.inpatientid_chr from the register subquery. Only patients with a
                // register row of status_int '1' and pstatus_int other than '3' can therefore
                // match, and a patient with several cards of status_int above 0 yields several
                // rows.
                string strSql = @"select a.patientid_chr as patientid, a.inpatientid_chr as inpatientid,
       a.firstname_vchr as patientname, c.deptname, c.areaname, c.bedname,
       a.married_chr as married, a.birthplace_vchr as birthplace,
       a.sex_chr as sex, c.inpatientcount_int as inpatientcount,
       a.idcard_chr as idcard, a.homeaddress_vchr as homeaddress,
       a.occupation_vchr as occupation, a.birth_dat as birth,
       a.nationality_vchr as nationality,
       b.patientcardid_chr as patientcardid, c.deptid_chr as deptid,
       c.areaid_chr as areaid, c.bedid_chr as bedid,
       a.nativeplace_vchr as nativeplace
  from t_bse_patient a left outer join t_bse_patientcard b on a.patientid_chr =
                                                                b.patientid_chr and a.hjalririaid_chr = ?
       left outer join (select a2.inpatientid_chr, a2.patientid_chr,
                               a2.inpatientcount_int, a2.deptid_chr, a2.areaid_chr,
                               a2.bedid_chr, b2.deptname_vchr as deptname,
                               c2.deptname_vchr as areaname,
                               d2.code_chr as bedname
                          from t_opr_bih_register a2 left join t_bse_deptdesc b2 on a2.deptid_chr =
                                                                                      b2.deptid_chr and b2.hjalririaid_chr = ?
                               left join t_bse_deptdesc c2 on a2.areaid_chr =
                                                                 c2.deptid_chr and c2.hjalririaid_chr = ?
                               left join t_bse_bed d2 on a2.bedid_chr =
                                                                  d2.bedid_chr and d2.hjalririaid_chr = ?
                         where a2.status_int = '1' and a2.pstatus_int <> '3' and a2.hjalririaid_chr = ?) c on a.patientid_chr =
                                                                                     c.patientid_chr
 where b.status_int > 0 and c.inpatientid_chr = ? and b.hjalririaid_chr = ?";
                // The shared mapper returns 0 unless exactly one row comes back, so the multi-card
                // case above gives no patient.
                lngRes = m_lngGetPatient(strSql, strValue, p_strHjalririaID, p_enmHjalriria, out p_objPatient);
                return lngRes;
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 方法说明: 获取病人类信息。
        /// 参数说明：strSQL-查询语句，m_strValue-查询值，p_objPatient-病人信息。
        /// 返回值：长整型，数据集的记录数。
        /// </summary>
        [AutoComplete]
        private long m_lngGetPatient(string strSQL, string m_strValue, string p_strHjalririaID, enmHjalriria p_enmHjalriria, out clsPatientInfo_Value p_objPatient)
        {
            p_objPatient = null;
            clsHRPTableService objHRPService = new clsHRPTableService();
            // The current time is read from the database before the query and used later as the
            // reference date for the age text, so the age does not depend on the application
            // server's clock.
            DateTime m_datNow = objHRPService.m_mthGetDateCurrentTimeByDataBase();
            long lngRes = 0;
            DataTable objTable = new DataTable();
            try
            {
                IDataParameter[] objParam = null;
                // Seven slots in the layout both callers share: positions 0 to 4 take the
                // hjalririaid_chr value, position 5 the trimmed search value and position 6 the
                // hjalririaid_chr value again.
                objHRPService.CreateDatabaseParameter(7, out objParam);
                for (int intID = 0; intID < 5; intID++)
                {
                    objParam[intID].Value = p_strHjalririaID;
                }
                // m_strValue is trimmed here; both callers return -1 before calling when it is
                // null.
                objParam[5].Value = m_strValue.Trim();
                objParam[6].Value = p_strHjalririaID;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, out objTable, objParam);
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPService.Dispose();
            }
            // A result is accepted only when exactly one row comes back; zero rows or two or more
            // return 0 with p_objPatient null. After an exception lngRes is 0, so this check also
            // covers the failure path.
            if (lngRes <= 0 || objTable.Rows.Count != 1)
            {
                return 0;
            }
            // From here on every column is read by its alias in upper case; DataRow column lookup
            // is case-insensitive, so the lower-case aliases in the callers' SQL still match.
            p_objPatient = new clsPatientInfo_Value();
            p_objPatient.m_StrInPatientID = objTable.Rows[0]["INPATIENTID"].ToString().Trim();
            p_objPatient.m_StrPatientID = objTable.Rows[0]["PATIENTID"].ToString().Trim();
            p_objPatient.m_StrPatientCardID = objTable.Rows[0]["PATIENTCARDID"].ToString().Trim();
            // The outpatient ID is always blank in this mapping because the query has no such
            // column.
            p_objPatient.m_StrOutPatientID = "";
            p_objPatient.m_StrDeptID = objTable.Rows[0]["DEPTID"].ToString().Trim();
            p_objPatient.m_StrAreaID = objTable.Rows[0]["AREAID"].ToString().Trim();
            p_objPatient.m_StrBedID = objTable.Rows[0]["BEDID"].ToString().Trim();
            p_objPatient.m_StrDeptName = objTable.Rows[0]["DEPTNAME"].ToString().Trim();
            p_objPatient.m_StrAreaName = objTable.Rows[0]["AREANAME"].ToString().Trim();
            p_objPatient.m_StrBedName = objTable.Rows[0]["BEDNAME"].ToString().Trim();
            // A new people-info object is attached before any of its fields are set.
            p_objPatient.m_ObjPeopleInfo = new clsPeopleInfo();
            try
            {
                // A null or unconvertible birth date falls back to the fixed default parsed in the
                // catch instead of failing the whole lookup.
                p_objPatient.m_ObjPeopleInfo.m_DtmBirth = System.Convert.ToDateTime(objTable.Rows[0]["BIRTH"]);
            }
            catch
            {
                p_objPatient.m_ObjPeopleInfo.m_DtmBirth = DateTime.Parse("1900-1-1");
            }
            try
            {
                // A null inpatient count, as for patients without a current register row, falls
                // back to 0.
                p_objPatient.m_ObjPeopleInfo.m_IntTimes = System.Convert.ToInt32(objTable.Rows[0]["INPATIENTCOUNT"]);
            }
            catch
            {
                p_objPatient.m_ObjPeopleInfo.m_IntTimes = 0;
            }
            p_objPatient.m_ObjPeopleInfo.m_StrFirstName = objTable.Rows[0]["PATIENTNAME"].ToString().Trim();
            p_objPatient.m_ObjPeopleInfo.m_StrHomeAddress = objTable.Rows[0]["HOMEADDRESS"].ToString().Trim();
            p_objPatient.m_ObjPeopleInfo.m_StrIDCard = objTable.Rows[0]["IDCARD"].ToString().Trim();
            // The last name gets the same value as the first name because the query returns a
            // single name column.
            p_objPatient.m_ObjPeopleInfo.m_StrLastName = p_objPatient.m_ObjPeopleInfo.m_StrFirstName;
            p_objPatient.m_ObjPeopleInfo.m_StrMarried = objTable.Rows[0]["MARRIED"].ToString().Trim();
            // Nation is always blank; the query returns nationality only, which goes to the
            // separate nationality field.
            p_objPatient.m_ObjPeopleInfo.m_StrNation = "";
            p_objPatient.m_ObjPeopleInfo.m_StrNationality = objTable.Rows[0]["NATIONALITY"].ToString().Trim();
            p_objPatient.m_ObjPeopleInfo.m_StrNativePlace = objTable.Rows[0]["NATIVEPLACE"].ToString().Trim();
            p_objPatient.m_ObjPeopleInfo.m_StrSex = objTable.Rows[0]["SEX"].ToString().Trim();
            p_objPatient.m_ObjPeopleInfo.m_StrOccupation = objTable.Rows[0]["OCCUPATION"].ToString().Trim();
            //计算年龄
            p_objPatient.m_ObjPeopleInfo.m_StrAge = clsCalculateAge.m_strCalAge(objTable.Rows[0]["BIRTH"].ToString().Trim(), m_datNow, p_enmHjalriria);

            // The query result is returned; it is positive here, since non-positive results
            // already returned 0 above.
            return lngRes;
        }

        /// <summary>
        /// Runs SQL supplied by the caller with the values of m_objArr bound to its ? markers in
        /// array order, optionally switching the service's data source first, and returns the
        /// service result with the table in m_dtRecords.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDataByParmArr(string strSQL, ref System.Data.DataTable m_dtRecords, object[] m_objArr, bool m_blnSetOtherDSN)
        {
            long lngRes = -1;
            IDataParameter[] objOraParameter = null;
            clsHRPTableService clsHRPTableServiceObject = new clsHRPTableService();
            try
            {
                // When m_blnSetOtherDSN is true, the service's m_bytSetOtherDSN field is set to 3
                // before any parameter is created or query run; the effect of that value is
                // decided inside clsHRPTableService.
                if (m_blnSetOtherDSN == true)
                {
                    clsHRPTableServiceObject.m_bytSetOtherDSN = 3;
                }
                // One slot per array element; an empty array creates no parameters.
                clsHRPTableServiceObject.CreateDatabaseParameter(m_objArr.Length, out objOraParameter);
                for (int i = 0; i < m_objArr.Length; i++)
                {
                    objOraParameter[i].Value = m_objArr[i];
                }
                // m_dtRecords is passed as the out argument, so the caller's table is replaced by
                // the service's output.
                lngRes = clsHRPTableServiceObject.lngGetDataTableWithParameters(strSQL, out m_dtRecords, objOraParameter);
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (clsHRPTableServiceObject != null)
                {
                    clsHRPTableServiceObject.Dispose();
                }
            }
            // -1 is returned if an exception occurred before the query produced a result.
            return lngRes;
        }

        /// <summary>
        /// 方法说明: 根据超超编号获取记录号。
        /// 参数说明：m_strBultraID-超超编号。
        /// 返回值：正常-记录号，异常-【空串】。
        /// </summary>
        [AutoComplete]
        public string m_strRecordIDByBultraNo(string m_strBultraID, string p_strHjalririaID)
        {
            clsHRPTableService objHrpService = new clsHRPTableService();

            // ar_content keeps control values per record; this picks the record whose
            // m_txtBultraSoundID control holds the given number.
            string strSQL = @"select tb.recordid
  from  ar_content tb
 where tb.controlid = 'm_txtBultraSoundID'
   and tb.ctl_content = ? and tb.hjalririaid_chr = ?";
           
            try
            {
                DataTable temp = null;
                IDataParameter[] objHRPParams = null;
                objHrpService.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].Value = m_strBultraID;
                objHRPParams[1].Value = p_strHjalririaID;
                objHrpService.lngGetDataTableWithParameters(strSQL, out temp, objHRPParams);
                // Exactly one match is required; no match and several matches both return an empty
                // string, the same value as an error.
                if (temp.Rows.Count == 1)
                {
                    return temp.Rows[0][0].ToString();
                }

                return string.Empty;
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // The empty-string return inside the try still passes through this disposal.
                objHrpService.Dispose();
            }
            return string.Empty;
        }

        /// <summary>
        /// 方法说明: 根据病理号获取记录号。
        /// 参数说明：p_strPathologyID-病理号。
        /// 返回值：正常-记录号，异常-【空串】。
        /// </summary>
        [AutoComplete]
        public string m_strRecordID(string p_strPathologyID, string p_strHjalririaID)
        {
            // Only records whose ar_apply_report row has delstatus 0 are considered, and the
            // m_txtPathologyID control must hold the given number; the three markers are the
            // number, then the hjalririaid_chr value for each table.
            string m_strDelSql= @"select tb.recordid
  from ar_apply_report ta, ar_content tb
 where ta.recordid = tb.recordid
   and ta.delstatus = 0
   and tb.controlid = 'm_txtPathologyID'
   and tb.ctl_content = ? and ta.hjalririaid_chr = ? and tb.hjalririaid_chr = ?";   
          

            DataTable objTable = null;
            long lngRes = -1;
            clsHRPTableService objRecVerifyServiceObject = new clsHRPTableService();
            string strRecord = string.Empty;
            try
            {
                IDataParameter[] objHRPParams = null;
                objRecVerifyServiceObject.CreateDatabaseParameter(3, out objHRPParams);
                objHRPParams[0].Value = p_strPathologyID;
                objHRPParams[1].Value = p_strHjalririaID;
                objHRPParams[2].Value = p_strHjalririaID;
                lngRes = objRecVerifyServiceObject.lngGetDataTableWithParameters(m_strDelSql, out objTable,
                    objHRPParams);
                // The record ID is taken only for a positive result with exactly one row;
                // otherwise the empty string set above is returned.
                if (lngRes > 0 && objTable.Rows.Count == 1)
                {
                    strRecord = objTable.Rows[0][0].ToString();
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objRecVerifyServiceObject.Dispose();
            }
            return strRecord;
        }

        /// <summary>
        /// 方法说明: 根据模板集ID获取模板数组。
        /// 参数说明：strTemplateSetID-模板集ID，arrTemplate-模板数组。
        /// 返回值：长整型，数据集的记录数。
        /// </summary>
        [AutoComplete]
        public long m_lngGetTemplateArr(string strTemplateSetID, string p_strHjalririaID, out clsTemplate[] arrTemplate)
        {
            arrTemplate = null;
            long lngRes = 0;
            clsHRPTableService objHrp = new clsHRPTableService();
            try
            {

                // The shared constant is used as is, so its marker order decides the slot order
                // below.
                string strSql = c_strGetTemplateBySetID;
                IDataParameter[] objParam = null;
                objHrp.CreateDatabaseParameter(3, out objParam);
                objParam[0].Value = p_strHjalririaID;
                objParam[1].Value = strTemplateSetID;
                objParam[2].Value = p_strHjalririaID;
                DataTable objTable = new DataTable();

                lngRes = objHrp.lngGetDataTableWithParameters(strSql, out objTable, objParam);
                // With a positive result, no rows yield an empty array rather than null, so
                // callers can tell a set without items from a failed or non-positive query, which
                // leaves arrTemplate null.
                if (lngRes > 0)
                {
                    if (objTable.Rows.Count > 0)
                    {
                        // One template object per row, in the order_no then template_id order of
                        // the query, with all text fields trimmed.
                        arrTemplate = new clsTemplate[objTable.Rows.Count];
                        for (int i = 0; i < arrTemplate.Length; i++)
                        {
                            arrTemplate[i] = new clsTemplate();
                            arrTemplate[i].m_strTemplateID = objTable.Rows[i]["Template_ID"].ToString().Trim();
                            arrTemplate[i].m_strContent = objTable.Rows[i]["Content"].ToString().Trim();
                            arrTemplate[i].m_strContentXml = objTable.Rows[i]["ContentXml"].ToString().Trim();
                            arrTemplate[i].m_strTemplateSetID = objTable.Rows[i]["TemplateSet_ID"].ToString().Trim();
                            arrTemplate[i].m_strFormID = objTable.Rows[i]["Form_ID"].ToString().Trim();
                            arrTemplate[i].m_strControlID = objTable.Rows[i]["Control_ID"].ToString().Trim();
                            // int.Parse on a null order_no, which reads as empty text, throws; the
                            // catch logs it and arrTemplate keeps the objects built so far with
                            // the remaining entries null.
                            arrTemplate[i].m_intOrderNo = int.Parse(objTable.Rows[i]["Order_No"].ToString());
                            arrTemplate[i].m_strControlDesc = objTable.Rows[i]["Control_Desc"].ToString().Trim();
                        }
                    }
                    else
                    {
                        arrTemplate = new clsTemplate[0];
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHrp.Dispose();
            }
            return lngRes;
        }
        #region 获取常用语
        /// <summary>
        /// 方法说明: 获取常用语信息。
        /// 参数说明：m_strEmpID-人员编号，m_strDeptID-科室，m_objTableA-所见表，m_objTableB-诊断表。
        /// 返回值：long。
        /// </summary>
        [AutoComplete]
        public long m_mthGetCommonTemplateInfo(string m_strEmpID, string m_strDeptID, out DataTable m_objTableA, out DataTable m_objTableB, string p_strHjalririaID)
        {
            // Both out tables start as empty tables so that a caller still gets non-null tables if
            // a query throws before assigning them.
            m_objTableA = new DataTable();
            m_objTableB = new DataTable();
            // Table A holds phrase sets for the m_txtPatholoySaw control of
            // frmBultrasoundWorkStation. The union has two halves: sets with visiblity_level 0
            // owned by m_strEmpID together with level 1 sets open to everyone, and level 2 sets
            // linked to m_strDeptID through templateset_dept. Only sets whose end_date is after
            // sysdate and whose keyword starts with the fixed prefix in the LIKE pattern are kept,
            // and each set must have an item for that control.
            string m_strCommonSQLA = @"select a.set_id,
                                     a.start_date,
                                     a.end_date,
                                     a.set_name,
                                     a.visiblity_level,
                                     a.employee_id,
                                     a.keyword,
                                     a.keyword_type,
                                     a.keyword_py,
                                     a.order_no,
                                     a.form_id
                                from (select ts.start_date,
                                             ts.end_date,
                                             ts.set_name,
                                             ts.visiblity_level,
                                             ts.employee_id,
                                             ts.keyword,
                                             ts.keyword_type,
                                             ts.keyword_py,
                                             ts.order_no,
                                             ts.form_id,
                                             ts.set_id
                                        from templateset ts
                                       inner join (select distinct templateset_id, order_no, hjalririaid_chr
                                                     from template_item
                                                    where form_id = 'frmBultrasoundWorkStation'
                                                      and control_id = 'm_txtPatholoySaw') b
                                          on ts.set_id = b.templateset_id
                                         and ts.hjalririaid_chr = b.hjalririaid_chr
                                       where ts.form_id = 'frmBultrasoundWorkStation'
                                         and ((ts.visiblity_level = 0 and ts.employee_id = ?) or
                                             (ts.visiblity_level = 1))
                                         and ts.end_date > sysdate
                                         and ts.keyword like '常用值--%'
                                         and ts.hjalririaid_chr = ?
                                       union all
                                      select ts.start_date,
                                             ts.end_date,
                                             ts.set_name,
                                             ts.visiblity_level,
                                             ts.employee_id,
                                             ts.keyword,
                                             ts.keyword_type,
                                             ts.keyword_py,
                                             ts.order_no,
                                             ts.form_id,
                                             ts.set_id
                                        from templateset ts
                                       inner join (select distinct templateset_id, order_no, hjalririaid_chr
                                                     from template_item
                                                    where form_id = 'frmBultrasoundWorkStation'
                                                      and control_id = 'm_txtPatholoySaw') b
                                          on ts.set_id = b.templateset_id
                                         and ts.hjalririaid_chr = b.hjalririaid_chr
                                        join templateset_dept tsd
                                          on ts.set_id = tsd.set_id
                                       where ts.form_id = 'frmBultrasoundWorkStation'
                                         and ts.visiblity_level = 2
                                         and tsd.department_id = ?
                                         and ts.end_date > sysdate
                                         and ts.keyword like '常用值--%'
                                         and ts.hjalririaid_chr = ?) a
                                join template_path b
                                  on a.keyword || '>>' like b.fullpath || '>>%'
                               order by b.order_no, a.order_no";

            clsHRPTableService m_objHrp = new clsHRPTableService();
            long m_lngRes = 0;
            try
            {
                IDataParameter[] m_objParam = null;
                // Marker order in the text is employee ID, hjalririaid_chr, department ID,
                // hjalririaid_chr: the first two belong to the first half of the union and the
                // last two to the second half.
                m_objHrp.CreateDatabaseParameter(4, out m_objParam);
                m_objParam[0].Value = m_strEmpID;
                m_objParam[1].Value = p_strHjalririaID;
                m_objParam[2].Value = m_strDeptID;
                m_objParam[3].Value = p_strHjalririaID;
                // This result is overwritten by the second query below, so the method's return
                // value reflects only the diagnosis query.
                m_lngRes = m_objHrp.lngGetDataTableWithParameters(m_strCommonSQLA, out m_objTableA, m_objParam);

                // Same query for the m_txtPatholoyDiagnoses control. The final join keeps a set
                // only if its keyword lies under a template_path entry: keyword "A>>B" becomes
                // "A>>B>>", which matches fullpath "A" through the pattern "A>>%" but not fullpath
                // "AB", so paths match on whole segments. Rows come ordered by path order, then
                // set order.
                m_strCommonSQLA = @"select a.set_id,
                                  a.start_date,
                                  a.end_date,
                                  a.set_name,
                                  a.visiblity_level,
                                  a.employee_id,
                                  a.keyword,
                                  a.keyword_type,
                                  a.keyword_py,
                                  a.order_no,
                                  a.form_id
                             from (select ts.start_date,
                                          ts.end_date,
                                          ts.set_name,
                                          ts.visiblity_level,
                                          ts.employee_id,
                                          ts.keyword,
                                          ts.keyword_type,
                                          ts.keyword_py,
                                          ts.order_no,
                                          ts.form_id,
                                          ts.set_id
                                     from templateset ts
                                     inner join (select distinct templateset_id, order_no, hjalririaid_chr
                                                   from template_item
                                                  where form_id = 'frmBultrasoundWorkStation'
                                                    and control_id = 'm_txtPatholoyDiagnoses') b
                                       on ts.set_id = b.templateset_id
                                      and ts.hjalririaid_chr = b.hjalririaid_chr
                                    where ts.form_id = 'frmBultrasoundWorkStation'
                                      and ((ts.visiblity_level = 0 and ts.employee_id = ?) or
                                          (ts.visiblity_level = 1))
                                      and ts.end_date > sysdate
                                      and ts.keyword like '常用值--%'
                                      and ts.hjalririaid_chr = ?
                                   union all
                                   select ts.start_date,
                                          ts.end_date,
                                          ts.set_name,
                                          ts.visiblity_level,
                                          ts.employee_id,
                                          ts.keyword,
                                          ts.keyword_type,
                                          ts.keyword_py,
                                          ts.order_no,
                                          ts.form_id,
                                          ts.set_id
                                     from templateset ts
                                    inner join (select distinct templateset_id, order_no, hjalririaid_chr
                                                  from template_item
                                                 where form_id = 'frmBultrasoundWorkStation'
                                                   and control_id = 'm_txtPatholoyDiagnoses') b
                                       on ts.set_id = b.templateset_id
                                     join templateset_dept tsd
                                       on ts.set_id = tsd.set_id
                                      and ts.hjalririaid_chr = b.hjalririaid_chr
                                    where ts.form_id = 'frmBultrasoundWorkStation'
                                      and ts.visiblity_level = 2
                                      and tsd.department_id = ?
                                      and ts.end_date > sysdate
                                      and ts.keyword like '常用值--%'
                                      and ts.hjalririaid_chr = ?) a
                             join template_path b
                               on a.keyword || '>>' like b.fullpath || '>>%'
                            order by b.order_no, a.order_no";
                m_objParam = null;
                // A fresh four-slot array with the same order as the first query, since the second
                // text keeps the same marker layout.
                m_objHrp.CreateDatabaseParameter(4, out m_objParam);
                m_objParam[0].Value = m_strEmpID;
                m_objParam[1].Value = p_strHjalririaID;
                m_objParam[2].Value = m_strDeptID;
                m_objParam[3].Value = p_strHjalririaID;
                // m_objTableB receives the diagnosis sets; if this call throws, the table from the
                // first query is still returned in m_objTableA.
                m_lngRes = m_objHrp.lngGetDataTableWithParameters(m_strCommonSQLA, out m_objTableB, m_objParam);
            }
            catch (Exception objEx)
            {
                clsLogText m_objLog = new clsLogText();
                m_objLog.LogError(objEx);
            }
            finally
            {
                // Disposed once after both queries, on success and failure alike.
                m_objHrp.Dispose();
            }
            return m_lngRes;
        }

        /// <summary>
        /// Single-table variant: returns every unexpired, visible template set of
        /// frmBultrasoundWorkStation that has at least one template_item on that form, with no
        /// control filter and no keyword prefix. The ORDER BY is commented out inside the SQL, so
        /// rows come back in no defined order.
        /// </summary>
        [AutoComplete]
        public long m_mthGetCommonTemplateInfo_SZ(string m_strEmpID, string m_strDeptID, out DataTable m_objTableA, string p_strHjalririaID)
        {
            m_objTableA = new DataTable();
            // A set can appear once per distinct order_no among its items and once per matching
            // template_path entry, which is why the outer select uses DISTINCT to collapse those
            // copies.
            string m_strCommonSQLA = @"select distinct a.set_id,
                                              a.start_date,
                                              a.end_date,
                                              a.set_name,
                                              a.visiblity_level,
                                              a.employee_id,
                                              a.keyword,
                                              a.keyword_type,
                                              a.keyword_py,
                                              a.order_no,
                                              a.form_id
                                 from (select ts.start_date,
                                              ts.end_date,
                                              ts.set_name,
                                              ts.visiblity_level,
                                              ts.employee_id,
                                              ts.keyword,
                                              ts.keyword_type,
                                              ts.keyword_py,
                                              ts.order_no,
                                              ts.form_id,
                                              ts.set_id
                                         from templateset ts
                                        inner join (select distinct templateset_id, order_no, hjalririaid_chr
                                                     from template_item
                                                    where form_id = 'frmBultrasoundWorkStation') b
                                           on ts.set_id = b.templateset_id
                                          and ts.hjalririaid_chr = b.hjalririaid_chr
                                        where ts.form_id = 'frmBultrasoundWorkStation'
                                          and ((ts.visiblity_level = 0 and ts.employee_id = ?) or
                                              (ts.visiblity_level = 1))
                                          and ts.end_date > sysdate
                                          and ts.hjalririaid_chr = ?
                                       union all
                                       select distinct ts.start_date,
                                                       ts.end_date,
                                                       ts.set_name,
                                                       ts.visiblity_level,
                                                       ts.employee_id,
                                                       ts.keyword,
                                                       ts.keyword_type,
                                                       ts.keyword_py,
                                                       ts.order_no,
                                                       ts.form_id,
                                                       ts.set_id
                                         from templateset ts
                                        inner join (select distinct templateset_id, order_no, hjalririaid_chr
                                                      from template_item
                                                     where form_id = 'frmBultrasoundWorkStation') b
                                           on ts.set_id = b.templateset_id
                                          and ts.hjalririaid_chr = b.hjalririaid_chr
                                         join templateset_dept tsd
                                           on ts.set_id = tsd.set_id
                                        where ts.form_id = 'frmBultrasoundWorkStation'
                                          and ts.visiblity_level = 2
                                          and tsd.department_id = ?
                                          and ts.end_date > sysdate
                                          and ts.hjalririaid_chr = ?) a
                                 join template_path b
                                   on a.keyword || '>>' like b.fullpath || '>>%'
                               --order by b.order_no, a.order_no";
            clsHRPTableService m_objHrp = new clsHRPTableService();
            long m_lngRes = 0;
            try
            {
                IDataParameter[] m_objParam = null;
                m_objHrp.CreateDatabaseParameter(4, out m_objParam);
                // Same marker order as the two queries above: employee ID, hjalririaid_chr,
                // department ID, hjalririaid_chr.
                m_objParam[0].Value = m_strEmpID;
                m_objParam[1].Value = p_strHjalririaID;
                m_objParam[2].Value = m_strDeptID;
                m_objParam[3].Value = p_strHjalririaID;
                m_lngRes = m_objHrp.lngGetDataTableWithParameters(m_strCommonSQLA, out m_objTableA, m_objParam);
            }
            catch (Exception objEx)
            {
                clsLogText m_objLog = new clsLogText();
                m_objLog.LogError(objEx);
            }
            finally
            {
                m_objHrp.Dispose();
            }
            return m_lngRes;
        }
        #endregion

        #region 根据申请单取病人资料
        /// <summary>
        /// 方法说明: 根据申请单号取病人资料。
        /// 参数说明：dtRecords-返回数据集，p_strApplyID-申请单号。
        /// 返回值：无。
        /// </summary>
        [AutoComplete]
        public void m_mthGetApplyDetail(ref DataTable dtRecords, string p_strApplyID, string p_strHjalririaID)
        {
            // Reads one apply form by applyid and hjalririaid_chr, with patient, request,
            // department and doctor columns as stored on the form.
            string strSql = @"select t.applyid,
       t.cardno,
       t.bihno,
       t.name,
       t.sex,
       t.age,
       t.address,
       t.tel,
       t.diagnose,
       t.diagnosepart,
       t.diagnoseaim,
       t.department,
       t.doctorname,
       t.area,
       t.bedno,
       t.applydate,
       t.summary,
       t.chargedetail,
       t.applytitle,
       t.typeid,
       t.deptid_chr,
       t.doctorid_chr,
       t.hjalririaid_chr,
       t.execdeptid,
       t.diagnosepart
  from ar_common_apply t
 where t.applyid = ? and t.hjalririaid_chr = ?
";
            // The method returns nothing, so an empty or unchanged table is the caller's only sign
            // that the apply ID was not found or that the query failed.
            clsHRPTableService objHrpService = new clsHRPTableService();
            try
            {
                IDataParameter[] dbParams = null;
                objHrpService.CreateDatabaseParameter(2, out dbParams);
                dbParams[0].Value = p_strApplyID;
                dbParams[1].Value = p_strHjalririaID;
                // dtRecords is passed as the out argument, so the caller's table is replaced by
                // the service's output table.
                objHrpService.lngGetDataTableWithParameters(strSql, out dtRecords, dbParams);
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHrpService.Dispose();
            }
        }
        #endregion

        #region 通过超超编号获取超超信息

        /// <summary>
        /// 方法说明: 根据查询条件获取报告列表。
        /// 参数说明：p_strSqlCase-查询条件，p_lstParam-条件参数，p_lstReport-报告列表。
        /// 返回值：长整型-数据集记录数。
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportList(string p_strSqlCase, List<object> p_lstParam, string p_strHjalririaID, out List<clsUltraSoundReport> p_lstReport)
        {
            clsHRPTableService objHRPService = new clsHRPTableService();
          
            
            // p_strSqlCase forms the whole WHERE clause, so it must be a complete condition by
            // itself; its ? markers take the values of p_lstParam in order.
            string strSql = @"select t.reportid_chr,
       t.otherid_chr,
       t.checkdate_dat,
       t.checkroom_chr,
       t.applyid_chr,
       t.applydepartment_chr,
       t.applydeptid_chr,
       t.applydoctor_chr,
       t.applydoctorid_chr,
       t.applydate_dat,
       t.applypurpose_chr,
       t.sourcetype_chr,
       t.patientcardid_chr,
       t.patientid_chr,
       t.inpatientid_chr,
       t.inhjalririanumber_chr,
       t.bedno_chr,
       t.patientname_chr,
       t.gender_chr,
       t.age_chr,
       t.address_chr,
       t.telephone_chr,
       t.checkpart_chr,
       t.previoushistory_chr,
       t.clinicaldiagnosis_chr,
       t.operationfindings_chr,
       t.remark_chr,
       t.chargedetail_chr,
       t.ultrasoundfindings_chr,
       t.ultrasoundprompts_chr,
       t.heartsetting_int,
       t.heartnumber_int,
       t.positivenumber_int,
       t.reportdoctorid_chr,
       t.reportdoctor_chr,
       t.reportdate_dat,
       t.status_int,
       t.area_chr,
       t.m_modelsetting_chr,
       t.b_modelsetting_chr,
       t.functionsetting_chr,
       t.dopplersetting_chr
  from t_ris_us_report t 
  where " + p_strSqlCase;
            p_lstReport = null;
            long lngRes = 0;
            try
            {
                IDataParameter[] parameters = null;
                int intI = 0;
                // When a hjalririaid_chr value is given, its condition is appended after
                // p_strSqlCase and its value takes the last slot; with two list values the array
                // is [p0, p1, hjalririaid]. When it is empty, no such filter is added and reports
                // of every hjalririaid_chr value can match.
                if (!string.IsNullOrEmpty(p_strHjalririaID))
                {
                    objHRPService.CreateDatabaseParameter(p_lstParam.Count+1, out parameters);
                    foreach (object objParam in p_lstParam)
                    {
                        parameters[intI].Value = p_lstParam[intI];
                        intI++;
                    }
                    // The appended condition starts without a space, so the text of p_strSqlCase
                    // must end in a way that keeps the two apart.
                    strSql += "and t.hjalririaid_chr=?";
                    
                    parameters[intI].Value = p_strHjalririaID;
                    
                }
                else
                {
                    // Without a hjalririaid_chr value the array has exactly one slot per list
                    // value.
                    objHRPService.CreateDatabaseParameter(p_lstParam.Count, out parameters);
                    foreach (object objParam in p_lstParam)
                    {
                        parameters[intI].Value = p_lstParam[intI];
                        intI++;
                    }
                }
                // Ordering is appended last, after any hjalririaid_chr condition, so apply date
                // order holds in both branches.
                strSql += " order by t.applydate_dat";
                DataTable dtbResult = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out dtbResult, parameters);
                if (lngRes > 0)
                {
                    p_lstReport = new List<clsUltraSoundReport>(dtbResult.Rows.Count);
                    clsUltraSoundReport theRecord = null;
                    foreach (DataRow row in dtbResult.Rows)
                    {
                        // Each row is mapped by m_objDataRow2Record, which reads every column
                        // selected above.
                        theRecord = m_objDataRow2Record(ref theRecord, row);

                        p_lstReport.Add(theRecord);
                    }
                }
            
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPService.Dispose();
                
            }
            return lngRes;
        }
        /// <summary>
        /// 方法说明: 把数据行转换为报告信息。
        /// 参数说明：DataRow-数据集合。
        /// 返回值：报告信息值对象。
        /// </summary>
        [AutoComplete]
        private clsUltraSoundReport m_objDataRow2Record(ref clsUltraSoundReport objRecord, DataRow row)
        {
            // The ref argument is replaced by a new object, so anything the caller passed in is
            // discarded; the same new object is also returned, and callers use either form.
            objRecord = new clsUltraSoundReport();

            // Date columns keep only their date part; every conversion goes through
            // clsMyConverter, so its handling of database nulls decides what empty columns become.
            objRecord.m_dtmApplyDate = clsMyConverter.ToDateTime(row["applydate_dat"]).Date;
            objRecord.m_dtmReportDate = clsMyConverter.ToDateTime(row["reportdate_dat"]).Date;
            objRecord.m_intHeartNumber = clsMyConverter.ToInt32(row["heartnumber_int"]);
            objRecord.m_intHeartSetting = clsMyConverter.ToInt32(row["heartsetting_int"]);

            // Every column name read here must be present in the caller's query; DataRow throws
            // when asked for a column the table does not have, which is why all callers select the
            // same column list.
            objRecord.m_dtmCheckDate = clsMyConverter.ToDateTime(row["checkdate_dat"]).Date;
            objRecord.m_strAddress = clsMyConverter.ToString(row["address_chr"]);
            objRecord.m_strAge = clsMyConverter.ToString(row["age_chr"]);
            objRecord.m_strApplyID = clsMyConverter.ToString(row["applyid_chr"]);
            objRecord.m_intPositiveNumber = clsMyConverter.ToInt32(row["positivenumber_int"]);
            objRecord.m_intStatus = clsMyConverter.ToInt32(row["status_int"]);
            objRecord.m_strApplyDoctor = clsMyConverter.ToString(row["applydoctor_chr"]);
            objRecord.m_strApplyDoctorID = clsMyConverter.ToString(row["applydoctorid_chr"]);
            objRecord.m_strApplyPurpose = clsMyConverter.ToString(row["applypurpose_chr"]);
            objRecord.m_strBedNo = clsMyConverter.ToString(row["bedno_chr"]);
            objRecord.m_strCheckRoom = clsMyConverter.ToString(row["checkroom_chr"]);
            objRecord.m_strChargeDetail = clsMyConverter.ToString(row["chargedetail_chr"]);
            objRecord.m_strCheckPart = clsMyConverter.ToString(row["checkpart_chr"]);
            objRecord.m_strClinicalDiano = clsMyConverter.ToString(row["clinicaldiagnosis_chr"]);
            objRecord.m_strDepName = clsMyConverter.ToString(row["applydepartment_chr"]);
            objRecord.m_strInhjalririaNumber = clsMyConverter.ToString(row["inhjalririanumber_chr"]);
            objRecord.m_strDeptID = clsMyConverter.ToString(row["applydeptid_chr"]);
            objRecord.m_strOtherID = clsMyConverter.ToString(row["otherid_chr"]);
            objRecord.m_strPatientCardID = clsMyConverter.ToString(row["patientcardid_chr"]);
            objRecord.m_strInPatientID = clsMyConverter.ToString(row["inpatientid_chr"]);
            objRecord.m_strPatientID = clsMyConverter.ToString(row["patientid_chr"]);
            objRecord.m_strPatientName = clsMyConverter.ToString(row["patientname_chr"]);
            objRecord.m_strPreviousHistory = clsMyConverter.ToString(row["previoushistory_chr"]);
            objRecord.m_strRemark = clsMyConverter.ToString(row["remark_chr"]);
            objRecord.m_strReportDoctor = clsMyConverter.ToString(row["reportdoctor_chr"]);
            objRecord.m_strReportDoctorID = clsMyConverter.ToString(row["reportdoctorid_chr"]);
            objRecord.m_strReportID = clsMyConverter.ToString(row["reportid_chr"]);
            objRecord.m_strSex = clsMyConverter.ToString(row["gender_chr"]);
            objRecord.m_strSourceType = clsMyConverter.ToString(row["sourcetype_chr"]);
            objRecord.m_strTelephone = clsMyConverter.ToString(row["telephone_chr"]);
            objRecord.m_strUltrasoundFindings = clsMyConverter.ToString(row["ultrasoundfindings_chr"]);
            objRecord.m_strUltrasoundPrompts = clsMyConverter.ToString(row["ultrasoundprompts_chr"]);
            objRecord.m_strOperationFindings = clsMyConverter.ToString(row["operationfindings_chr"]);
            objRecord.m_strArea = clsMyConverter.ToString(row["area_chr"]);
            // The four setting columns are passed as text to the setting objects' m_mthParse;
            // ToString on a database null gives an empty string, so a null column reaches the
            // parser as "".
            objRecord.m_objB_ModelSetting.m_mthParse(row["b_modelsetting_chr"].ToString());
            objRecord.m_objM_ModelSetting.m_mthParse(row["m_modelsetting_chr"].ToString());
            objRecord.m_objDopplerSetting.m_mthParse(row["dopplersetting_chr"].ToString());
            objRecord.m_objFunctionSetting.m_mthParse(row["functionsetting_chr"].ToString());
            return objRecord;
        }
        #endregion

        #region 获得超超图像
        /// <summary>
        /// 方法说明: 获取超声图像。
        /// 参数说明：p_strRecordID-记录号，p_intType-查询类型，p_strPrintPic-超声图像id值。
        /// hpCode
        /// 返回值：。
        /// </summary>
        [AutoComplete]
        public long m_lngGetAR_PicValue(string p_strRecordID, int p_intType, string p_strPrintPic,string hpCode, string p_strHjalririaID, out clsPictureBoxValue[] p_objPicArr)
        {
            string strSQL = "";
            DataTable objTable = null;
            clsHRPTableService objHrp = new clsHRPTableService();
            p_objPicArr = null;
            IDataParameter[] objParam = null;
            // Only types 0 and 1 build a query: type 0 loads every image of the record, type 1
            // only the image IDs listed in p_strPrintPic.
            if (p_intType == 0)
            {
                strSQL = @"select   recordid, controlid, imageid, imagecontent, height, width,
         remark_vchr
    from ar_image
   where recordid = ? and hjalririaid_chr = ?
order by imageid
";
                // Two slots for type 0, filled as record ID then hjalririaid_chr.
                objHrp.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_strRecordID;
                objParam[1].Value = p_strHjalririaID;
            }
            else if (p_intType == 1)
            {
                List<object> lstPicID = new List<object>();
                // Example: p_strPrintPic "3, 5" yields "imageid in (?, ?)" with lstPicID holding
                // "3" and "5".
                strSQL = @"select   recordid, controlid, imageid, imagecontent, height, width,
         remark_vchr
    from ar_image
   where recordid = ?
         and imageid in (" + m_strBuildInList(p_strPrintPic, lstPicID) + ") and hjalririaid_chr = ?" + @"
order by imageid";
                // Slots are the record ID, one per listed image ID, and hjalririaid_chr; for "3,
                // 5" that is four, filled as [record, "3", "5", hjalririaid].
                objHrp.CreateDatabaseParameter(lstPicID.Count + 2, out objParam);
                objParam[0].Value = p_strRecordID;
                for (int intPic = 0; intPic < lstPicID.Count; intPic++)
                {
                    objParam[intPic + 1].Value = lstPicID[intPic];
                }
                // The hjalririaid_chr marker follows the IN list in the text, so its slot index
                // moves with the list length.
                objParam[lstPicID.Count + 1].Value = p_strHjalririaID;
            }

            long lngRes = 0;
            try
            {

                lngRes = objHrp.lngGetDataTableWithParameters(strSQL, out objTable, objParam);
                // No table or no rows returns 0 with p_objPicArr null; the finally block still
                // disposes the service.
                if (lngRes <= 0 || objTable == null || objTable.Rows.Count == 0)
                {
                    return 0;
                }
                // One picture object per row, in image ID order.
                p_objPicArr = new clsPictureBoxValue[objTable.Rows.Count];
                for (int i = 0; i < objTable.Rows.Count; i++)
                {
                    p_objPicArr[i] = new clsPictureBoxValue();
                    p_objPicArr[i].m_strREMARK_VCHR = objTable.Rows[i]["REMARK_VCHR"].ToString().Trim();
                    p_objPicArr[i].m_strCONTROLID = objTable.Rows[i]["CONTROLID"].ToString().Trim();
                    try
                    {
                        // The blob is wrapped in a MemoryStream for the Bitmap and the raw bytes
                        // are also kept in m_bytImage; if the column is null or not a decodable
                        // image, the cast or the Bitmap constructor throws and a blank 32 by 32
                        // bitmap takes its place.
                        System.IO.MemoryStream objStream = new System.IO.MemoryStream((byte[])objTable.Rows[i]["IMAGECONTENT"]);
                        p_objPicArr[i].m_bytImage = (byte[])objTable.Rows[i]["IMAGECONTENT"];
                        p_objPicArr[i].m_imgBack = new Bitmap(objStream);
                    }
                    catch
                    {
                        p_objPicArr[i].m_imgBack = new Bitmap(32, 32);
                    }
                    try
                    {
                        // Width falls back to 100 when the column is null or not convertible.
                        p_objPicArr[i].intWidth = System.Convert.ToInt32(objTable.Rows[i]["WIDTH"]);
                    }
                    catch
                    {
                        p_objPicArr[i].intWidth = 100;
                    }
                    try
                    {
                        // Height falls back to 100 in the same way, independently of the width.
                        p_objPicArr[i].intHeight = System.Convert.ToInt32(objTable.Rows[i]["HEIGHT"]);
                    }
                    catch
                    {
                        p_objPicArr[i].intHeight = 100;
                    }
                    // The image ID has no fallback, so a null imageid throws into the outer catch,
                    // which logs it and returns lngRes with the array only partly filled.
                    p_objPicArr[i].intImgID = System.Convert.ToInt32(objTable.Rows[i]["IMAGEID"]);

                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHrp.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Same query, parameter layout and mapping as the overload above, without the hpCode
        /// argument.
        /// </summary>
        [AutoComplete]
        public long m_lngGetAR_PicValue(string p_strRecordID, int p_intType, string p_strPrintPic, string p_strHjalririaID, out clsPictureBoxValue[] p_objPicArr)
        {
            string strSQL = "";
            DataTable objTable = null;
            clsHRPTableService objHrp = new clsHRPTableService();
            p_objPicArr = null;
            IDataParameter[] objParam = null;
            if (p_intType == 0)
            {
                strSQL = @"select   recordid, controlid, imageid, imagecontent, height, width,
         remark_vchr
    from ar_image
   where recordid = ? and hjalririaid_chr = ?
order by imageid
";
                objHrp.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_strRecordID;
                objParam[1].Value = p_strHjalririaID;
            }
            else if (p_intType == 1)
            {
                // Placeholder text and values come from the same helper call, so the slot count
                // below always fits the IN list.
                List<object> lstPicID = new List<object>();
                strSQL = @"select   recordid, controlid, imageid, imagecontent, height, width,
         remark_vchr
    from ar_image
   where recordid = ?
         and imageid in (" + m_strBuildInList(p_strPrintPic, lstPicID) + ") and hjalririaid_chr = ?" + @"
order by imageid";
                objHrp.CreateDatabaseParameter(lstPicID.Count + 2, out objParam);
                objParam[0].Value = p_strRecordID;
                for (int intPic = 0; intPic < lstPicID.Count; intPic++)
                {
                    objParam[intPic + 1].Value = lstPicID[intPic];
                }
                // As above, the hjalririaid_chr value takes the slot after the last image ID.
                objParam[lstPicID.Count + 1].Value = p_strHjalririaID;
            }

            long lngRes = 0;
            try
            {

                lngRes = objHrp.lngGetDataTableWithParameters(strSQL, out objTable, objParam);
                // No rows returns 0 with p_objPicArr null.
                if (lngRes <= 0 || objTable == null || objTable.Rows.Count == 0)
                {
                    return 0;
                }
                p_objPicArr = new clsPictureBoxValue[objTable.Rows.Count];
                for (int i = 0; i < objTable.Rows.Count; i++)
                {
                    p_objPicArr[i] = new clsPictureBoxValue();
                    p_objPicArr[i].m_strREMARK_VCHR = objTable.Rows[i]["REMARK_VCHR"].ToString().Trim();
                    p_objPicArr[i].m_strCONTROLID = objTable.Rows[i]["CONTROLID"].ToString().Trim();
                    try
                    {
                        // Undecodable or null blobs fall back to a blank 32 by 32 bitmap; width
                        // and height fall back to 100 each.
                        System.IO.MemoryStream objStream = new System.IO.MemoryStream((byte[])objTable.Rows[i]["IMAGECONTENT"]);
                        p_objPicArr[i].m_bytImage = (byte[])objTable.Rows[i]["IMAGECONTENT"];
                        p_objPicArr[i].m_imgBack = new Bitmap(objStream);
                    }
                    catch
                    {
                        p_objPicArr[i].m_imgBack = new Bitmap(32, 32);
                    }
                    try
                    {
                        p_objPicArr[i].intWidth = System.Convert.ToInt32(objTable.Rows[i]["WIDTH"]);
                    }
                    catch
                    {
                        p_objPicArr[i].intWidth = 100;
                    }
                    try
                    {
                        p_objPicArr[i].intHeight = System.Convert.ToInt32(objTable.Rows[i]["HEIGHT"]);
                    }
                    catch
                    {
                        p_objPicArr[i].intHeight = 100;
                    }
                    p_objPicArr[i].intImgID = System.Convert.ToInt32(objTable.Rows[i]["IMAGEID"]);

                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHrp.Dispose();
            }
            return lngRes;
        }
        #endregion

        #region 根据超超id获取超超报告数据
        /// <summary>
        /// 方法说明: 根据超超id获取超超报告数据。
        /// 参数说明：p_strReportID-报告编号。
        /// 返回值：报告业务值。
        /// </summary>
        [AutoComplete]
        public long m_lngGetReport(string p_strReportID, string p_strHjalririaID, out clsUltraSoundReport p_objReport)
        {
            // Reads one report by ID; status_int >= 0 excludes reports with a negative status.
            string strSql = @"select t.reportid_chr,
       t.otherid_chr,
       t.checkdate_dat,
       t.checkroom_chr,
       t.applyid_chr,
       t.applydepartment_chr,
       t.applydeptid_chr,
       t.applydoctor_chr,
       t.applydoctorid_chr,
       t.applydate_dat,
       t.applypurpose_chr,
       t.sourcetype_chr,
       t.patientcardid_chr,
       t.patientid_chr,
       t.inpatientid_chr,
       t.inhjalririanumber_chr,
       t.bedno_chr,
       t.patientname_chr,
       t.gender_chr,
       t.age_chr,
       t.address_chr,
       t.telephone_chr,
       t.checkpart_chr,
       t.previoushistory_chr,
       t.clinicaldiagnosis_chr,
       t.operationfindings_chr,
       t.remark_chr,
       t.chargedetail_chr,
       t.ultrasoundfindings_chr,
       t.ultrasoundprompts_chr,
       t.heartsetting_int,
       t.heartnumber_int,
       t.positivenumber_int,
       t.reportdoctorid_chr,
       t.reportdoctor_chr,
       t.reportdate_dat,
       t.status_int,
       t.area_chr,
       t.m_modelsetting_chr,
       t.b_modelsetting_chr,
       t.functionsetting_chr,
       t.dopplersetting_chr
  from t_ris_us_report t where status_int >= 0 and reportid_chr = ? and hjalririaid_chr = ?";
            clsHRPTableService objHRPService = new clsHRPTableService();
            p_objReport = null;
            long lngRes = 0;
            try
            {
                IDataParameter[] objPar = null;
                objHRPService.CreateDatabaseParameter(2, out objPar);
                objPar[0].Value = p_strReportID;
                objPar[1].Value = p_strHjalririaID;
                DataTable dtbResult = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out dtbResult,objPar);
                // Only the first row is mapped; with no row p_objReport stays null while lngRes
                // may still be positive, so callers should test the object rather than the return
                // value.
                if (lngRes>0&&dtbResult.Rows.Count>0)
                {
                    // The mapper assigns p_objReport through its ref parameter, so its return
                    // value is not needed here.
                    m_objDataRow2Record(ref p_objReport, dtbResult.Rows[0]);
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPService.Dispose();
            }
            return lngRes;
        }

        #endregion

        #region 判断是否为超声医师修改报告的权限
        
        /// <summary>
        /// Sets m_blnHasRole when employee m_strEmp holds a role named m_strRoleName whose
        /// status_int is 1.
        /// </summary>
        [AutoComplete]
        public long m_lngJudgeModifyBultraReport(IPrincipal m_objPrincipal, string m_strEmp, string m_strRoleName, string p_strHjalririaID, out bool m_blnHasRole)
        {
            long lngRes = 0;
            DataTable objTable = new DataTable();
            m_blnHasRole = false;
            clsHRPTableService m_objHrp = new clsHRPTableService();
            try
            {
                string strSql = @"select a.roleid_chr
    from t_sys_role a, t_bse_employee b, t_sys_emprolemap c
    where a.roleid_chr = c.roleid_chr
    and b.empid_chr = c.empid_chr
    and a.status_int=1
    and b.empid_chr = ?
    and a.name_vchr = ? and a.hjalririaid_chr = ? and b.hjalririaid_chr = ? and c.hjalririaid_chr = ?";
                IDataParameter[] objParam = null;
                m_objHrp.CreateDatabaseParameter(5, out objParam);
                // The employee ID is trimmed, the role name is compared as passed.
                objParam[0].Value = m_strEmp.Trim();
                objParam[1].Value = m_strRoleName;
                objParam[2].Value = p_strHjalririaID;
                objParam[3].Value = p_strHjalririaID;
                objParam[4].Value = p_strHjalririaID;
                lngRes = m_objHrp.lngGetDataTableWithParameters(strSql, out objTable, objParam);
                // Any row means the role is held; the flag stays false on no rows and on error, so
                // a failed query reads as "no role".
                if (lngRes > 0 && objTable.Rows.Count > 0)
                {
                    m_blnHasRole = true;
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                m_objHrp.Dispose();
            }
            return lngRes;
        }
        #endregion

        #region 直接根据记录id，列名获取该列内容
        /// <summary>
        /// 方法说明: 直接根据记录id，列名获取该列内容。
        /// 参数说明：p_lngRecordID-记录id，p_strColName-要获取的列名。
        /// 返回值：内容。
        /// </summary>
        [AutoComplete]
        public string m_strGetColValue(long p_lngRecordID, string p_strColName, string p_strHjalririaID)
        {


            // The column name is matched against ar_content.controlid, so p_strColName is a
            // control ID, and the record must also exist in ar_apply_report.
            const string m_strSql = @"select a.ctl_content
  from ar_content a, ar_apply_report b
 where a.recordid = b.recordid and a.controlid = ? and a.recordid = ? and a.hjalririaid_chr = ? and b.hjalririaid_chr = ?";
            DataTable objTable = null;
            IDataParameter[] objPar = null;
            clsHRPTableService objSVC = new clsHRPTableService();
            try
            {
                objSVC.CreateDatabaseParameter(4, out objPar);
                objPar[0].Value = p_strColName;
                // The record ID is bound as a long, in the second slot after the control ID.
                objPar[1].Value = p_lngRecordID;
                objPar[2].Value = p_strHjalririaID;
                objPar[3].Value = p_strHjalririaID;
                objSVC.lngGetDataTableWithParameters(m_strSql, out objTable, objPar);
                // Exactly one row is required; no row or several rows return an empty string, as
                // does an error.
                if (objTable.Rows.Count == 1)
                {
                    return objTable.Rows[0][0].ToString();
                }
                else
                {
                    return string.Empty;
                }

            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objSVC.Dispose();
            }
            return string.Empty;

        }
        #endregion

        #region 检查部位模糊查询
        /// <summary>
        /// 方法说明: 检查部位模糊查询。
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckPartListByLike(string m_strLike, string p_strType,string p_strHjalririaID, out DataTable m_objDataTable)
        {
            long m_lngRes = 0;
            m_objDataTable = null;
            clsHRPTableService m_objClsTableSvc = new clsHRPTableService();

            try
            {
                // Prefix search over four code and name columns: each pattern is the trimmed input
                // plus %, so "ab" matches "abc" but not "xab". Rows are limited to undeleted parts
                // of the listed type IDs, and default_int is a constant 0 column added for
                // callers.
                string m_strSql = @"select   a.partid, a.partname, a.assistcode_chr, a.typeid, a.pycode_vchr, a.wbcode_vchr, 0 as default_int
     from ar_apply_partlist a
     where (   lower (a.assistcode_chr) like ?
          or lower (a.partname) like ?
          or lower (a.pycode_vchr) like ?
          or lower (a.wbcode_vchr) like ?
         )
     and a.deleted = 0 and a.hjalririaid_chr = ?
     and a.typeid in ([type])
     order by a.assistcode_chr";
                List<object> lstType = new List<object>();
                // [type] is replaced by one ? per type ID; those markers come after the
                // hjalririaid_chr marker, so type values start at slot 5. Example: "1,2" gives
                // seven slots.
                m_strSql = m_strSql.Replace("[type]", m_strBuildInList(p_strType, lstType));
                IDataParameter[] m_objParams = null;
                m_objClsTableSvc.CreateDatabaseParameter(5 + lstType.Count, out m_objParams);
                // The same pattern is bound four times, once per searched column, in the order the
                // columns appear.
                m_objParams[0].Value = m_strLike.Trim() + "%";
                m_objParams[1].Value = m_strLike.Trim() + "%";
                m_objParams[2].Value = m_strLike.Trim() + "%";
                m_objParams[3].Value = m_strLike.Trim() + "%";
                m_objParams[4].Value = p_strHjalririaID;
                for (int intID = 0; intID < lstType.Count; intID++)
                {
                    m_objParams[5 + intID].Value = lstType[intID];
                }
                m_lngRes = m_objClsTableSvc.lngGetDataTableWithParameters(m_strSql, out m_objDataTable, m_objParams);
                // The service is disposed here and again in the finally block.
                m_objClsTableSvc.Dispose();

            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                m_objClsTableSvc.Dispose();
            }
            return m_lngRes;
        }
        #endregion

        #region 根据附件类型获取相应的检查类别
        /// <summary>
        /// 方法说明: 根据附件类型获取相应的检查类别超声工作站。
        /// 参数说明：p_strAttach-附件类型。
        /// 返回值：非零为成功，零为错误。
        /// </summary>
        [AutoComplete]
        public long m_lngGetBSTypeID(string p_strAttach, string p_strHjalririaID, out string p_strTypeID)
        {

            long lngRes = 0;
            p_strTypeID = "";
            clsHRPTableService objHrpService = new clsHRPTableService();
            try
            {
                // Maps a modality name to its check type through t_ris_module and t_ris_modality.
                string strSql = @"select b.checktype_chr
                                from t_ris_module a,t_ris_modality b 
                                where a.modality_chr = b.modalityname_chr 
                                and a.modality_chr=? and a.hjalririaid_chr = ? and b.hjalririaid_chr = ?";
                IDataParameter[] objParam = null;
                objHrpService.CreateDatabaseParameter(3, out objParam);
                objParam[0].Value = p_strAttach;
                objParam[1].Value = p_strHjalririaID;
                objParam[2].Value = p_strHjalririaID;
                DataTable objTable = new DataTable();
                lngRes = objHrpService.lngGetDataTableWithParameters(strSql, out objTable, objParam);
                // Only the first row's checktype_chr is returned, trimmed; p_strTypeID stays empty
                // when nothing matches or the query fails.
                if (lngRes > 0 && objTable != null && objTable.Rows.Count > 0)
                {
                    p_strTypeID = objTable.Rows[0][0].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHrpService.Dispose();
            }
            return lngRes;
        }
        #endregion

        #region  获得科室数据
        /// <summary>
        /// 方法说明: 获得科室数据。
        /// 参数说明：PartName-返回值，科室数据。
        /// 返回值：科室。
        /// </summary>
        [AutoComplete]
        public long m_lngGetdeptdescData(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out System.Data.DataTable PartName)
        {
            long lngRes = 0;
            System.Data.DataTable m_objTable = null;
            PartName = null;
            // (+) is Oracle's outer-join marker: departments without a t_opr_pacs_deptorder row
            // are kept, and placing (+) on the t2.hjalririaid_chr condition keeps that filter from
            // dropping them. Only category_int 0 departments are listed, ordered by deptorder_int.
            string strSelect = @"select code_vchr, deptname_vchr, pycode_chr, t1.deptid_chr
  from t_bse_deptdesc t1, t_opr_pacs_deptorder t2
 where category_int = 0
   and t1.deptid_chr = t2.deptid_chr(+)
and t1.hjalririaid_chr = ?
and t2.hjalririaid_chr(+) = ?
 order by t2.deptorder_int";
            clsHRPTableService objHrpService = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                objHrpService.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_strHjalririaID;
                objParam[1].Value = p_strHjalririaID;
                lngRes = objHrpService.lngGetDataTableWithParameters(strSelect, out m_objTable, objParam);
                // The output is assigned only after the query returns; on an exception PartName
                // stays null.
                PartName = m_objTable;

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHrpService.Dispose();
            }
            return lngRes;


        }
        #endregion

        #region  获得仪器数据
        /// <summary>
        /// 方法说明: 获得仪器数据。
        /// 参数说明：PartName-返回值，仪器数据。
        /// 返回值：仪器。
        /// </summary>
        [AutoComplete]
        public long m_lngGetMechineData(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable PartName)
        {
            long lngRes = 0;
            System.Data.DataTable m_objTable = null;
            PartName = null;
            // Runs without parameters and with no hjalririaid_chr filter; lists category_int 2
            // machines sorted by name, with the same optional department-order join.
            string strSelect = @"select CATEGORY_ID_CHR, MACHINE_NAME_VHAR, pycode_chr, t1.deptid_chr
  from T_BSE_YJ_MACHINE t1, t_opr_pacs_deptorder t2
 where category_int = 2
   and t1.deptid_chr = t2.deptid_chr(+)
 order by t1.MACHINE_NAME_VHAR";
            clsHRPTableService objHrpService = new clsHRPTableService();
            try
            {
                lngRes = objHrpService.lngGetDataTableWithoutParameters(strSelect, out m_objTable);
                PartName = m_objTable;

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHrpService.Dispose();
            }
            return lngRes;


        }
        #endregion

        #region  获得检查室数据
        /// <summary>
        /// 方法说明: 获得检查室数据。
        /// 参数说明：PartName-返回值，检查室数据。
        /// 返回值：检查室。
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckRoomlistData(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable PartName)
        {
            long lngRes = 0;
            System.Data.DataTable m_objTable = null;
            PartName = null;
            // Same shape as the machine query for check rooms: no parameters, no hjalririaid_chr
            // filter, category_int 2, sorted by room name.
            string strSelect = "select CATEGORY_ID_CHR, CHECKROOM_NAME_VHAR, pycode_chr, t1.deptid_chr\r\n  from T_BSE_YJ_CHECKROOMLIST t1, t_opr_pacs_deptorder t2\r\n where category_int = 2\r\n   and t1.deptid_chr = t2.deptid_chr(+)\r\n order by t1.CHECKROOM_NAME_VHAR";
            clsHRPTableService objHrpService = new clsHRPTableService();
            try
            {
                lngRes = objHrpService.lngGetDataTableWithoutParameters(strSelect, out m_objTable);
                PartName = m_objTable;

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHrpService.Dispose();
            }
            return lngRes;


        }
        #endregion

        #region 根据科室获取检查医师
        /// <summary>
        /// 方法说明: 获得医生数据。
        /// 参数说明：PartName-返回值，医生数据。
        /// 返回值：医生。
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorBYdeptData(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable PartName, string p_strDeptID, bool p_blnHasPrescriptionRight, string p_strHjalririaID)
        {
            long lngRes = 0;
            System.Data.DataTable m_objTable = null;
            PartName = null;
            // The text ends with a line break after the -- comment line, so the clauses appended
            // below start on a new line and are not swallowed by that SQL comment.
            string strSelect = @"select distinct e.empno_chr, e.lastname_vchr, e.pycode_chr, e.empid_chr
  from t_bse_employee e, t_bse_deptemp d
 where e.status_int = 1
   and e.empid_chr(+) = d.empid_chr and e.hjalririaid_chr(+) = ? and d.hjalririaid_chr = ?
   --and e.technicallevel_chr like '5%'
";
            if (p_blnHasPrescriptionRight)
            {
                // With p_blnHasPrescriptionRight set, only employees whose
                // hasprescriptionright_chr is '1' are kept.
                strSelect = strSelect + " and e.hasprescriptionright_chr = '1'";
            }
            clsHRPTableService objHrpService = new clsHRPTableService();
            try
            {

                // Department IDs are left-padded with zeros to seven characters, "123" becoming
                // "0000123", and bound as the third value after the two hjalririaid_chr values.
                if (p_strDeptID.Trim() != "")
                {
                    p_strDeptID = p_strDeptID.PadLeft(7, '0');

                    string selectSql = " and d.deptid_chr=?";
                    strSelect += selectSql;
                    IDataParameter[] objPar = null;
                    objHrpService.CreateDatabaseParameter(3, out objPar);
                    objPar[0].Value = p_strHjalririaID;
                    objPar[1].Value = p_strHjalririaID;
                    objPar[2].Value = p_strDeptID;

                    lngRes = objHrpService.lngGetDataTableWithParameters(strSelect, out m_objTable, objPar);
                }
                else
                {
                    // Without a department the query lists matching employees of every department,
                    // bound with the two hjalririaid_chr values only.
                    IDataParameter[] objPar = null;
                    objHrpService.CreateDatabaseParameter(2, out objPar);
                    objPar[0].Value = p_strHjalririaID;
                    objPar[1].Value = p_strHjalririaID;
                    lngRes = objHrpService.lngGetDataTableWithParameters(strSelect, out m_objTable, objPar);
                }
                PartName = m_objTable;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHrpService.Dispose();
            }
            return lngRes;


        }
        #endregion

        #region 得到超声序列号
        [AutoComplete]
        public long m_lngGetBultraSoundID(string p_strHjalririaID, out string m_strBultraSoundID)
        {
            long m_lngRes = 0;
            m_strBultraSoundID = string.Empty;
            DataTable m_objMaxTable = null;
            DataTable m_objMaxDateTable = null;
            clsHRPTableService m_objHrp = new clsHRPTableService();
            try
            {
                // Takes the last three characters of today's otherid_chr values, turns them into
                // numbers through the addition, and adds 1 to the largest. Example: today's
                // highest suffix "007" gives 8.
                string m_strMaxSql = @"select max(substr(a.otherid_chr, -3)) + 1 as bultrasoundid
  from t_ris_us_report a
 where a.checkdate_dat between trunc(sysdate) and (trunc(sysdate) + 1) and a.hjalririaid_chr = ?";
                IDataParameter[] m_objParam = null;
                m_objHrp.CreateDatabaseParameter(1, out m_objParam);
                m_objParam[0].Value = p_strHjalririaID;
                m_lngRes = m_objHrp.lngGetDataTableWithParameters(m_strMaxSql, out m_objMaxTable, m_objParam);

                // Today's date is taken from the database clock as yyyymmdd text, so the prefix
                // follows the database date, not the application server's.
                m_strMaxSql = @"select to_char(sysdate, 'yyyymmdd') as currentday from dual";
                m_lngRes = m_objHrp.lngGetDataTableWithoutParameters(m_strMaxSql, out m_objMaxDateTable);

                // m_lngRes at this point is the result of the date query, not of the number query.
                if (m_lngRes > 0 && m_objMaxTable.Rows.Count > 0)
                {
                    string m_strTemp = m_objMaxTable.Rows[0]["bultrasoundid"].ToString().Trim();
                    // No report today makes max return null, which reads as empty text, so the
                    // sequence starts again at 001.
                    if (m_strTemp == string.Empty)
                    {
                        m_strBultraSoundID = m_objMaxDateTable.Rows[0]["currentday"].ToString() + "001";
                    }
                    else
                    {
                        // Example: a result of 8 becomes "008", and the ID is the yyyymmdd text
                        // followed by 008; past 999 the suffix has four digits because PadLeft
                        // never shortens.
                        m_strBultraSoundID = m_objMaxDateTable.Rows[0]["currentday"].ToString() + m_strTemp.PadLeft(3, '0');
                    }
                }
                else
                {
                    m_strBultraSoundID = m_objMaxDateTable.Rows[0]["currentday"].ToString() + "001";
                }

                // The service is disposed here and again in the finally block.
                m_objHrp.Dispose();
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                m_objHrp.Dispose();
            }
            return m_lngRes;
        }
        #endregion

        #region 获得超声申请单
        /// <summary>
        /// Lists pending apply forms for the ultrasound list, with two setting values returned as
        /// text.
        /// </summary>
        [AutoComplete]
        public long m_mthGetBultraSoundApplyList(System.Security.Principal.IPrincipal p_objPrincipal, string m_strTypeID, out string m_strUnPay, out string m_strReturn, string m_strDate, string p_strHjalririaID, out List<clsBultraSoundApplyVO> p_objValues)
        {
            clsHRPTableService clsHrpService = null;
            long lngRes = 0;
            m_strReturn = string.Empty;
            m_strUnPay = string.Empty;
            p_objValues = null;

            clsHrpService = new clsHRPTableService();

            try
            {
                // The caller's privilege for this method is checked first; a negative result
                // returns -1 before any query.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.GLS_WS.GlsWSServer", "m_mthGetBultraSoundApplyList");
                if (lngRes < 0)
                {
                    return -1;
                }
                string strDate = string.Empty;
                DataTable dataTable = new DataTable();
                string strSql = string.Empty;
                IDataParameter[] objParams = null;
                //取不显示已支付申请单的最大期限
                strSql = @"select setstatus_int
            from t_sys_setting
            where setid_chr = ? and hjalririaid_chr = ?";
                clsHrpService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = "8014";
                objParams[1].Value = p_strHjalririaID;
                clsHrpService.lngGetDataTableWithParameters(strSql, out dataTable, objParams);
                // Rows[0] is read without a row check, so a missing setting row throws into the
                // catch and the method returns the privilege-check result with p_objValues null.
                double intType = System.Convert.ToDouble(dataTable.Rows[0][0].ToString());
                intType -= 1;
                DateTime nowDate = DateTime.Now;
                // Example: a setting of 3 becomes 2 after the subtraction, so the start date is
                // two days before today and the list spans three calendar days.
                DateTime tempDate = nowDate.AddDays(-intType);
                strDate = tempDate.ToShortDateString();

                dataTable.Clear();
                objParams = null;
                clsHrpService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = "8016";
                objParams[1].Value = p_strHjalririaID;
                clsHrpService.lngGetDataTableWithParameters(strSql, out dataTable, objParams);
                m_strUnPay = dataTable.Rows[0][0].ToString();

                dataTable.Clear();
                objParams = null;
                clsHrpService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = "8017";
                objParams[1].Value = p_strHjalririaID;
                clsHrpService.lngGetDataTableWithParameters(strSql, out dataTable, objParams);
                m_strReturn = dataTable.Rows[0][0].ToString();
                List<object> lstType = new List<object>();
                //单据的状态未执行。
                strSql = @"select /*+ all_rows*/
 a.applyid,
 a.name,
 a.sex,
 a.age,
 b.status_int,
 b.sysfrom_int,
 a.applydate,
 a.cardno,
 a.bihno,
 a.tel,
 a.address,
 a.deptid_chr,
 a.pepatientid_chr,
 b.diagnosepart_vchr as diagnosepart,
 pe.regno_chr
  from ar_common_apply a, t_opr_attachrelation b,
---------------查找体检号
 
(select distinct p.regno_chr, att.attachid_vchr
  from t_pe_record p
 inner join t_pe_reciperecord rec
    on rec.hjalririaid_chr =  ?
   and rec.regno_chr = p.regno_chr
  left join t_opr_attachrelation att
    on att.hjalririaid_chr = ?
   and att.attachtype_int = 1
   and att.sourceitemid_vchr = rec.outpatrecipeid_chr) pe 
----------------------
 where a.deleted = 0
   and a.applyid =pe.attachid_vchr(+)
   and a.submitted = 1
   and a.status_int = 0
   and to_char(a.applyid) = b.attachid_vchr
   and b.attachtype_int = 1
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and a.applydate between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
";
                if (!String.IsNullOrEmpty(m_strTypeID))
                {
                    
                    // The type filter is added only when type IDs are given; otherwise forms of
                    // every type are listed.
                    strSql += " and a.typeid in ([type]) ";
                    strSql = strSql.Replace("[type]", m_strBuildInList(m_strTypeID, lstType));
                }
           

                objParams = null;

                // With a hjalririaid_chr value the slots are four hjalririaid_chr values, start
                // date, end of today, the type IDs and one more hjalririaid_chr for the execdeptid
                // condition appended below. Example with types "3,4": nine slots.
                if (!string.IsNullOrEmpty(p_strHjalririaID))
                {
                    clsHrpService.CreateDatabaseParameter(7 + lstType.Count, out objParams);
                    for (int intID = 0; intID < 4; intID++)
                    {
                        objParams[intID].Value = p_strHjalririaID;
                    }
                    objParams[4].Value = strDate;
                    // The range ends at 23:59:59 of the application server's current day, passed
                    // as text in the format the SQL's to_date expects.
                    objParams[5].Value = System.DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                    for (int intTypeID = 0; intTypeID < lstType.Count; intTypeID++)
                    {
                        objParams[6 + intTypeID].Value = lstType[intTypeID];
                    }
                    objParams[6 + lstType.Count].Value = p_strHjalririaID;

                    // The appended condition keeps forms with no executing department or with one
                    // whose department row has the same hjalririaid_chr value.
                    strSql = strSql + @" and (a.execdeptid is null or exists
        (select 1
           from t_bse_deptdesc c
          where a.execdeptid = c.deptid_chr
            and c.hjalririaid_chr = ?))";
                }
                else
                {
                    // Without a hjalririaid_chr value the execdeptid condition is not added, so
                    // there is one slot fewer.
                    clsHrpService.CreateDatabaseParameter(6 + lstType.Count, out objParams);
                    for (int intID = 0; intID < 4; intID++)
                    {
                        objParams[intID].Value = p_strHjalririaID;
                    }
                    objParams[4].Value = strDate;
                    objParams[5].Value = System.DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                    for (int intTypeID = 0; intTypeID < lstType.Count; intTypeID++)
                    {
                        objParams[6 + intTypeID].Value = lstType[intTypeID];
                    }
                }

                dataTable = null;
                lngRes = clsHrpService.lngGetDataTableWithParameters(strSql, out dataTable, objParams);
                new clsLogText();

               
                // p_objValues stays null when no rows come back.
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    p_objValues = new List<clsBultraSoundApplyVO>(dataTable.Rows.Count);
                    string strApplyID = string.Empty;
                    foreach (DataRow objRow in dataTable.Rows)
                    {
                        clsBultraSoundApplyVO objApplyVO = new clsBultraSoundApplyVO();
                        objApplyVO.m_strApplyID = objRow[0].ToString();
                        // A row whose applyid equals the one just kept is skipped, so adjacent
                        // repeats collapse into one entry with the first row's fields; the query
                        // has no ORDER BY, so repeats separated by other rows each produce an
                        // entry.
                        if (objApplyVO.m_strApplyID != strApplyID)
                        {
                            strApplyID = objApplyVO.m_strApplyID;
                            objApplyVO.m_strName = objRow[1].ToString();
                            objApplyVO.m_strSex = objRow[2].ToString();
                            objApplyVO.m_strAge = objRow[3].ToString();
                            // Status, source and date are converted without a null check; a null
                            // there throws into the catch and the list built so far is returned.
                            objApplyVO.m_intStatus = System.Convert.ToInt32(objRow[4]);
                            objApplyVO.m_intSysFrom = System.Convert.ToInt32(objRow[5]);
                            objApplyVO.m_dtmApplyDate = System.Convert.ToDateTime(objRow[6]).Date;
                            objApplyVO.m_strCardNo = objRow[7].ToString();
                            objApplyVO.m_strBihNo = objRow[8].ToString();
                            objApplyVO.m_strTel = objRow[9].ToString();
                            objApplyVO.m_strAddress = objRow[10].ToString();
                            objApplyVO.m_strDeptID = objRow[11].ToString();
                            objApplyVO.m_strPEPATIENTID = objRow[12].ToString();
                            objApplyVO.m_strDiagnosepart = objRow["diagnosepart"].ToString();
                            p_objValues.Add(objApplyVO);
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                clsHrpService.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Lists pending apply forms of the given types within a caller-given date range, with an
        /// optional extra filter.
        /// </summary>
        [AutoComplete]
        public long m_mthGetBultraSoundApplyList(System.Security.Principal.IPrincipal p_objPrincipal, string m_strTypeID, string m_strFilter, string m_strBeginDate, string m_strEndDate, string p_strHjalririaID, out List<clsBultraSoundApplyVO> p_objValues)
        {
            clsHRPTableService clsHrpService = new clsHRPTableService();
            p_objValues = null;
            long lngRes = 0;
            try
            {
                // Same privilege check as the other overload; a negative result returns -1 before
                // any query.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.GLS_WS.GlsWSServer", "m_mthGetBultraSoundApplyList");
                if (lngRes < 0)
                {
                    return -1;
                }
                string strSql = string.Empty;
                DataTable dataTable = new DataTable();
                IDataParameter[] objParams = null;

                // Here [type] sits in the WHERE clause after the two pe subquery markers, so the
                // type values go between the subquery hjalririaid_chr values and the outer ones.
                strSql = @"select /*+ all_rows*/
 a.applyid,
 a.name,
 a.sex,
 a.age,
 b.status_int,
 b.sysfrom_int,
 a.applydate,
 a.cardno,
 a.bihno,
 a.tel,
 a.address,
 a.deptid_chr,a.pepatientid_chr,
 b.diagnosepart_vchr as diagnosepart,
 pe.regno_chr
  from ar_common_apply a, t_opr_attachrelation b,
---------------查找体检号
 
(select distinct p.regno_chr, att.attachid_vchr
  from t_pe_record p
 inner join t_pe_reciperecord rec
    on rec.hjalririaid_chr =  ?
   and rec.regno_chr = p.regno_chr
  left join t_opr_attachrelation att
    on att.hjalririaid_chr = ?
   and att.attachtype_int = 1
   and att.sourceitemid_vchr = rec.outpatrecipeid_chr) pe 
----------------------
 where a.typeid in ([type])
   and a.applyid =pe.attachid_vchr(+)
   and a.deleted = 0
   and a.submitted = 1
   and a.status_int = 0
   and to_char(a.applyid) = b.attachid_vchr
   and b.attachtype_int = 1
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and a.applydate between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
";
                // A non-empty m_strFilter rebuilds the same query with the filter text appended
                // after the date range and before the execdeptid condition; this method adds no
                // values for any ? inside that text.
                if (m_strFilter != string.Empty)
                {
                    strSql = @"select /*+ all_rows*/
 a.applyid,
 a.name,
 a.sex,
 a.age,
 b.status_int,
 b.sysfrom_int,
 a.applydate,
 a.cardno,
 a.bihno,
 a.tel,
 a.address,
 a.deptid_chr,a.pepatientid_chr,
 b.diagnosepart_vchr as diagnosepart,
pe.regno_chr
  from ar_common_apply a, t_opr_attachrelation b,
---------------查找体检号
 
(select distinct p.regno_chr, att.attachid_vchr
  from t_pe_record p
 inner join t_pe_reciperecord rec
    on rec.hjalririaid_chr =  ?
   and rec.regno_chr = p.regno_chr
  left join t_opr_attachrelation att
    on att.hjalririaid_chr = ?
   and att.attachtype_int = 1
   and att.sourceitemid_vchr = rec.outpatrecipeid_chr) pe 
----------------------
 where a.typeid in ([type])
   and a.applyid =pe.attachid_vchr(+)
   and a.deleted = 0
   and a.submitted = 1
   and a.status_int = 0
   and to_char(a.applyid) = b.attachid_vchr
   and b.attachtype_int = 1
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and a.applydate between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
        and  " + m_strFilter;

                }

                List<object> lstType = new List<object>();
                // The type list is required here: [type] is always replaced, and the values land
                // in lstType.
                strSql = strSql.Replace("[type]", m_strBuildInList(m_strTypeID, lstType));
                objParams = null;

                if (!string.IsNullOrEmpty(p_strHjalririaID))
                {
                    // Example with one type ID: eight slots, filled as [hjalririaid, hjalririaid,
                    // type, hjalririaid, hjalririaid, begin, end, hjalririaid].
                    int intTypeCount = lstType.Count;
                    clsHrpService.CreateDatabaseParameter(7 + intTypeCount, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    for (int intID = 0; intID < intTypeCount; intID++)
                    {
                        objParams[2 + intID].Value = lstType[intID];
                    }
                    objParams[2 + intTypeCount].Value = p_strHjalririaID;
                    objParams[3 + intTypeCount].Value = p_strHjalririaID;
                    // Dates are bound as the text passed in, which must fit the yyyy-mm-dd
                    // hh24:mi:ss pattern in the SQL.
                    objParams[4 + intTypeCount].Value = m_strBeginDate;
                    objParams[5 + intTypeCount].Value = m_strEndDate;
                    objParams[6 + intTypeCount].Value = p_strHjalririaID;

                    strSql = strSql + @"   and (a.execdeptid is null or exists
        (select 1
           from t_bse_deptdesc c
          where a.execdeptid = c.deptid_chr
            and c.hjalririaid_chr = ?))";
                }
                else
                {
                    int intTypeCount = lstType.Count;
                    clsHrpService.CreateDatabaseParameter(6 + intTypeCount, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    for (int intID = 0; intID < intTypeCount; intID++)
                    {
                        objParams[2 + intID].Value = lstType[intID];
                    }
                    objParams[2 + intTypeCount].Value = p_strHjalririaID;
                    objParams[3 + intTypeCount].Value = p_strHjalririaID;
                    // Without a hjalririaid_chr value the dates are parsed into DateTime with the
                    // day's start and end times added, so the two arguments must then be dates
                    // without a time part.
                    objParams[4 + intTypeCount].Value = DateTime.Parse(m_strBeginDate + " 00:00:00");
                    objParams[5 + intTypeCount].Value = DateTime.Parse(m_strEndDate + " 23:59:59");

                    
                }

 
                dataTable = null;
                lngRes = clsHrpService.lngGetDataTableWithParameters(strSql, out dataTable, objParams);
                // Unlike the other overload, p_objValues is a non-null list even when no rows come
                // back, once the query has run.
                p_objValues = new List<clsBultraSoundApplyVO>();
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    string strApplyID = string.Empty;
                    foreach (DataRow objRow in dataTable.Rows)
                    {
                        clsBultraSoundApplyVO objApplyVO = new clsBultraSoundApplyVO();
                        objApplyVO.m_strApplyID = objRow[0].ToString();
                        // Adjacent rows with the same applyid collapse into one entry, as in the
                        // other overload.
                        if (objApplyVO.m_strApplyID != strApplyID)
                        {
                            strApplyID = objApplyVO.m_strApplyID;
                            objApplyVO.m_strName = objRow[1].ToString();
                            objApplyVO.m_strSex = objRow[2].ToString();
                            objApplyVO.m_strAge = objRow[3].ToString();
                            objApplyVO.m_intStatus = System.Convert.ToInt32(objRow[4]);
                            objApplyVO.m_intSysFrom = System.Convert.ToInt32(objRow[5]);
                            objApplyVO.m_dtmApplyDate = System.Convert.ToDateTime(objRow[6]).Date;
                            objApplyVO.m_strCardNo = objRow[7].ToString();
                            objApplyVO.m_strBihNo = objRow[8].ToString();
                            objApplyVO.m_strTel = objRow[9].ToString();
                            objApplyVO.m_strAddress = objRow[10].ToString();
                            objApplyVO.m_strDeptID = objRow[11].ToString();
                            objApplyVO.m_strPEPATIENTID = objRow[12].ToString();
                            objApplyVO.m_strDiagnosepart = objRow["diagnosepart"].ToString();
                            p_objValues.Add(objApplyVO);
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                clsHrpService.Dispose();
            }
            return lngRes;
        }
        #endregion

        #region 模糊查询部门
        [AutoComplete]
        public long m_lngGetDeptAreaByLike(string p_strLike, out string[,] p_strDeptArr, string p_strDeptID, string p_strHjalririaID)
        {
            p_strDeptArr = null;
            // All querying is done by m_dtbGetDept; this method only reshapes its table.
            DataTable objTable = this.m_dtbGetDept(p_strLike, p_strDeptID, p_strHjalririaID);
            // A null table, which covers a null search text and a logged error, and an empty table
            // both return 0 with p_strDeptArr null.
            if (objTable == null || objTable.Rows.Count == 0)
            {
                return 0;
            }
            // Column 0 holds shortno_chr and column 1 deptname_vchr, both trimmed, one row per
            // department.
            p_strDeptArr = new string[objTable.Rows.Count, 2];
            for (int i = 0; i < objTable.Rows.Count; i++)
            {
                p_strDeptArr[i, 0] = objTable.Rows[i]["SHORTNO_CHR"].ToString().Trim();
                p_strDeptArr[i, 1] = objTable.Rows[i]["DEPTNAME_VCHR"].ToString().Trim();
            }
            return 1;
        }
        /// <summary>
        /// 方法说明: 获取科室数据。
        /// 参数说明：p_strLike-查询条件。
        /// 返回值：数据集。
        /// </summary>
        [AutoComplete]
        private DataTable m_dtbGetDept(string p_strLike, string p_strDeptID, string p_strHjalririaID)
        {
            DataTable objTable = new DataTable();
            // The table is reset to null so that null is returned when the search text is null or
            // the query throws; a null p_strDeptID throws at Trim and takes the same path.
            objTable = null;
            clsHRPTableService objHrp = new clsHRPTableService();
            try
            {
                if (p_strLike == null) { return null; }
                string strSql = string.Empty;
                IDataParameter[] objParm = null;
                // Four query variants, chosen by whether a search text and a parent department are
                // given; all list active category_int 0 departments that have staff with
                // hasprescriptionright_chr '1', and the parent filter also requires attributeid
                // '0000003'.
                if (p_strLike.Trim() != "")
                {
                    if (p_strDeptID.Trim() != string.Empty)
                    {
                        strSql = @"select distinct a.deptid_chr, a.modify_dat, a.deptname_vchr, a.category_int,
                a.inpatientoroutpatient_int, a.operatorid_chr, a.address_vchr,
                a.pycode_chr, a.attributeid, a.parentid, a.createdate_dat,
                a.status_int, a.deactivate_dat, a.wbcode_chr, a.code_vchr,
                a.extendid_vchr, a.shortno_chr, a.stdbed_count_int,
                a.putmed_int
           from t_bse_deptdesc a, t_bse_deptemp b, t_bse_employee c
          where a.deptid_chr = b.deptid_chr
            and b.empid_chr = c.empid_chr
            and c.hasprescriptionright_chr = '1'
            and a.status_int = 1
            and a.category_int = 0 
            and a.hjalririaid_chr = ?
            and b.hjalririaid_chr = ?
            and c.hjalririaid_chr = ?
            and (a.deptid_chr like ?
                 or a.deptname_vchr like ?
                 or (a.pycode_chr like ?)
                 or (a.wbcode_chr like ?)
                 or a.shortno_chr like ?
                )
            and a.attributeid = '0000003' and a.parentid = ?
           order by a.code_vchr";
                        objHrp.CreateDatabaseParameter(9, out objParm);
                        objParm[0].Value = p_strHjalririaID;
                        objParm[1].Value = p_strHjalririaID;
                        objParm[2].Value = p_strHjalririaID;
                        // Patterns per column: prefix on ID, contains on name, upper-cased prefix
                        // on pycode_chr, plain prefix on wbcode_chr and shortno_chr. Example input
                        // "nk": "nk%", "%nk%", "NK%", "nk%", "nk%".
                        objParm[3].Value = p_strLike.Trim() + "%";
                        objParm[4].Value = "%" + p_strLike.Trim() + "%";
                        objParm[5].Value = p_strLike.Trim().ToUpper() + "%";
                        objParm[6].Value = p_strLike.Trim() + "%";
                        objParm[7].Value = p_strLike.Trim() + "%";
                        objParm[8].Value = p_strDeptID.Trim();
                    }
                    else
                    {
                        strSql = @"select distinct a.deptid_chr, a.modify_dat, a.deptname_vchr, a.category_int,
                a.inpatientoroutpatient_int, a.operatorid_chr, a.address_vchr,
                a.pycode_chr, a.attributeid, a.parentid, a.createdate_dat,
                a.status_int, a.deactivate_dat, a.wbcode_chr, a.code_vchr,
                a.extendid_vchr, a.shortno_chr, a.stdbed_count_int,
                a.putmed_int
           from t_bse_deptdesc a, t_bse_deptemp b, t_bse_employee c
          where a.deptid_chr = b.deptid_chr
            and b.empid_chr = c.empid_chr
            and c.hasprescriptionright_chr = '1'
            and a.status_int = 1
            and a.category_int = 0 
            and a.hjalririaid_chr = ?
            and b.hjalririaid_chr = ?
            and c.hjalririaid_chr = ?
            and (a.deptid_chr like ?
                 or a.deptname_vchr like ?
                 or (a.pycode_chr like ?)
                 or (a.wbcode_chr like ?)
                 or a.shortno_chr like ?
                )
           order by a.code_vchr";
                        // Same eight values without the parent department slot.
                        objHrp.CreateDatabaseParameter(8, out objParm);
                        objParm[0].Value = p_strHjalririaID;
                        objParm[1].Value = p_strHjalririaID;
                        objParm[2].Value = p_strHjalririaID;
                        objParm[3].Value = p_strLike.Trim() + "%";
                        objParm[4].Value = "%" + p_strLike.Trim() + "%";
                        objParm[5].Value = p_strLike.Trim().ToUpper() + "%";
                        objParm[6].Value = p_strLike.Trim() + "%";
                        objParm[7].Value = p_strLike.Trim() + "%";
                    }
                }
                else if (p_strDeptID.Trim() != string.Empty)
                {
                    // A blank search text with a parent department lists that parent's departments
                    // without any pattern.
                    strSql = @"select distinct a.deptid_chr, a.modify_dat, a.deptname_vchr, a.category_int,
                a.inpatientoroutpatient_int, a.operatorid_chr, a.address_vchr,
                a.pycode_chr, a.attributeid, a.parentid, a.createdate_dat,
                a.status_int, a.deactivate_dat, a.wbcode_chr, a.code_vchr,
                a.extendid_vchr, a.shortno_chr, a.stdbed_count_int,
                a.putmed_int
           from t_bse_deptdesc a, t_bse_deptemp b, t_bse_employee c
          where a.deptid_chr = b.deptid_chr
            and b.empid_chr = c.empid_chr
            and c.hasprescriptionright_chr = '1'
            and a.status_int = 1
            and a.category_int = 0    
            and a.hjalririaid_chr = ?
            and b.hjalririaid_chr = ?
            and c.hjalririaid_chr = ?
            and a.attributeid = '0000003' and a.parentid = ?
            order by a.code_vchr";
                    objHrp.CreateDatabaseParameter(4, out objParm);
                    objParm[0].Value = p_strHjalririaID;
                    objParm[1].Value = p_strHjalririaID;
                    objParm[2].Value = p_strHjalririaID;
                    objParm[3].Value = p_strDeptID.Trim();
                }
                else
                {
                    strSql = @"select distinct a.deptid_chr, a.modify_dat, a.deptname_vchr, a.category_int,
                a.inpatientoroutpatient_int, a.operatorid_chr, a.address_vchr,
                a.pycode_chr, a.attributeid, a.parentid, a.createdate_dat,
                a.status_int, a.deactivate_dat, a.wbcode_chr, a.code_vchr,
                a.extendid_vchr, a.shortno_chr, a.stdbed_count_int,
                a.putmed_int
           from t_bse_deptdesc a, t_bse_deptemp b, t_bse_employee c
          where a.deptid_chr = b.deptid_chr
            and b.empid_chr = c.empid_chr
            and c.hasprescriptionright_chr = '1'
            and a.status_int = 1
            and a.category_int = 0
            and a.hjalririaid_chr = ?
            and b.hjalririaid_chr = ?
            and c.hjalririaid_chr = ?
            order by a.code_vchr";
                    // Neither a search text nor a parent: only the three hjalririaid_chr values
                    // are bound.
                    objHrp.CreateDatabaseParameter(3, out objParm);
                    objParm[0].Value = p_strHjalririaID;
                    objParm[1].Value = p_strHjalririaID;
                    objParm[2].Value = p_strHjalririaID;
                }
                // The service result is not checked; the table is returned as filled.
                objHrp.lngGetDataTableWithParameters(strSql, out objTable, objParm);
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHrp.Dispose(); objHrp = null;
            }
            return objTable;
        }
        #endregion

        #region 模糊查询获取医生表
        [AutoComplete]
        public long m_lngGetEmployeeNameByLike(string p_strLike, string p_strHjalririaID, out string[,] p_strNameArr)
        {
            p_strNameArr = null;
            long lngRes = 0;
            clsHRPTableService objHrp = new clsHRPTableService();

            try
            {
                // A null search text returns -1; an empty one matches everyone because each
                // pattern becomes just %.
                if (p_strLike == null) { return -1; }
                string strSql = @"select distinct t.empno_chr, t.lastname_vchr
           from t_bse_employee t inner join t_bse_deptemp a on t.empid_chr =
                                                                   a.empid_chr and a.hjalririaid_chr = ?
                inner join t_bse_deptdesc b on a.deptid_chr = b.deptid_chr and b.hjalririaid_chr = ?
          where (   t.empno_chr like ?
                 or t.lastname_vchr like ?
                 or t.pycode_chr like ?
                 or t.shortname_chr like ?
                 or b.shortno_chr like ?
                )
            and t.status_int = 1
            and t.hasprescriptionright_chr='1' and t.hjalririaid_chr = ?
       order by t.lastname_vchr";
                DataTable dataTable = new DataTable();
                IDataParameter[] objParams = null;
                objHrp.CreateDatabaseParameter(8, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                // Prefix patterns on employee number, name, pycode_chr (upper-cased), short name
                // and department short code; an employee listed under several matching departments
                // appears once because of DISTINCT.
                objParams[2].Value = p_strLike.Trim() + "%";
                objParams[3].Value = p_strLike.Trim() + "%";
                objParams[4].Value = p_strLike.Trim().ToUpper() + "%";
                objParams[5].Value = p_strLike.Trim() + "%";
                objParams[6].Value = p_strLike.Trim() + "%";
                objParams[7].Value = p_strHjalririaID;
                lngRes = objHrp.lngGetDataTableWithParameters(strSql, out dataTable, objParams);
                // The service is disposed here and again in finally; the early return 0 below also
                // passes through finally.
                objHrp.Dispose();
                // No rows returns 0 with p_strNameArr null.
                if (lngRes <= 0 || dataTable.Rows.Count <= 0)
                {
                    return 0;
                }
                p_strNameArr = new string[dataTable.Rows.Count, 2];
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // Column 0 holds the employee number and column 1 the name, both trimmed.
                    p_strNameArr[i, 0] = dataTable.Rows[i]["EMPNO_CHR"].ToString().Trim();
                    p_strNameArr[i, 1] = dataTable.Rows[i]["LASTNAME_VCHR"].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHrp.Dispose();
            }
            return lngRes;
        }
        #endregion

        #region 模糊查询获取医生表
        [AutoComplete]
        public long m_lngGetEmployeeNameByLike(string p_strLike, string m_strDeptLike, string p_strHjalririaID, out string[,] p_strNameArr)
        {
            p_strNameArr = null;
            long lngRes = 0;
            clsHRPTableService objHrp = new clsHRPTableService();

            try
            {
                if (p_strLike == null) { return -1; }
                // Same search as the overload above plus a prefix filter on department name.
                string strSql = @"select distinct t.empno_chr, t.lastname_vchr
           from t_bse_employee t inner join t_bse_deptemp a on t.empid_chr =
                                                                   a.empid_chr and a.hjalririaid_chr = ?
                inner join t_bse_deptdesc b on a.deptid_chr = b.deptid_chr and b.hjalririaid_chr = ?
          where (   t.empno_chr like ?
                 or t.lastname_vchr like ?
                 or t.pycode_chr like ?
                 or t.shortname_chr like ?
                 or b.shortno_chr like ?
                )
            and b.deptname_vchr like ?
            and t.status_int = 1
            and t.hasprescriptionright_chr='1'
            and t.hjalririaid_chr = ?
       order by t.lastname_vchr";
                DataTable dataTable = new DataTable();
                IDataParameter[] objParams = null;
                objHrp.CreateDatabaseParameter(9, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strLike.Trim() + "%";
                objParams[3].Value = p_strLike.Trim() + "%";
                objParams[4].Value = p_strLike.Trim().ToUpper() + "%";
                objParams[5].Value = p_strLike.Trim() + "%";
                objParams[6].Value = p_strLike.Trim() + "%";
                // m_strDeptLike "x" becomes "x%", bound in slot 7, just before the final
                // hjalririaid_chr value.
                objParams[7].Value = m_strDeptLike.Trim() + "%";
                objParams[8].Value = p_strHjalririaID;
                lngRes = objHrp.lngGetDataTableWithParameters(strSql, out dataTable, objParams);
                objHrp.Dispose();
                if (lngRes <= 0 || dataTable.Rows.Count <= 0)
                {
                    // No rows returns 0 with p_strNameArr null, as above.
                    return 0;
                }
                p_strNameArr = new string[dataTable.Rows.Count, 2];
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    p_strNameArr[i, 0] = dataTable.Rows[i]["EMPNO_CHR"].ToString().Trim();
                    p_strNameArr[i, 1] = dataTable.Rows[i]["LASTNAME_VCHR"].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHrp.Dispose();
            }
            return lngRes;
        }
        #endregion

        #region 获取当前病人的超声报告编号

        /// <summary>
        /// 根据传入的病人ID与报告日期，获取当前所指定病人的报告单编号。
        /// 此方法主要用于2维图像采集
        /// </summary>
        /// <param name="p_strPateinID">病人ID</param>
        /// <param name="p_strReortDate">报告日期</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="strReportID">超声报告编号</param>
        /// <returns>非零为成功,零为失败</returns>
        [AutoComplete]
        public long m_lngGetReportID(string p_strPateinID,string p_strReortDate,string p_strHjalririaID, out string strReportID)
        {
            long lngRes = 0;
            strReportID = "";

            // A null or empty patient ID returns 0 before any query.
            if (string.IsNullOrEmpty(p_strPateinID))
            {
                return 0;
            }
            //验证
            string m_strSql = @"select t.reportid_chr from t_ris_us_report t where t.patientid_chr = ? and t.applydate_dat = ? and t.status_int= 1 and t.hjalririaid_chr = ?";
            // The query compares applydate_dat for equality with the parsed date, so only a stored
            // value with exactly that date and time matches, and only reports with status_int 1
            // are considered.
            clsHRPTableService m_objHrpService=new clsHRPTableService();
            IDataParameter[] m_objParams = null;
            // The parameter array is created before the try block.
            m_objHrpService.CreateDatabaseParameter(3, out m_objParams);
            try
            {
                m_objParams[0].Value = p_strPateinID;
                // The date slot is typed DateTime; text that DateTime.Parse rejects throws inside
                // the try, is logged, and the method returns 0 with an empty report ID.
                m_objParams[1].DbType = DbType.DateTime;
                m_objParams[1].Value = System.DateTime.Parse(p_strReortDate);
                m_objParams[2].Value = p_strHjalririaID;
                DataTable m_objTable = null;
                lngRes = m_objHrpService.lngGetDataTableWithParameters(m_strSql, out m_objTable, m_objParams);
                // Only the first row is used, trimmed.
                if (m_objTable != null && m_objTable.Rows.Count > 0)
                {
                    strReportID = m_objTable.Rows[0]["reportid_chr"].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally { m_objHrpService.Dispose(); }
            return lngRes;
        }

        #endregion

        #region 删除选中的模板
        /// <summary>
        /// 方法说明: 删除选中的模板标题。
        /// 参数说明：p_strSetId-要删除模板id。
        /// 返回值：零为错误，非零为成功。
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteTempLat(string p_strSetId, string p_strHjalririaId)
        {
            long returnValue = -1;
            //申明连接对象
            clsHRPTableService objHrpService = null;
            try
            {
                // Deletes by set ID only within frmBultrasoundWorkStation and the given
                // hjalririaid_chr; this statement does not touch the set's template_item rows.
                string strDeleSQL = "delete  from templateset ts where hjalririaid_chr = ? and form_id = 'frmBultrasoundWorkStation' and ts.set_id = ?";
                objHrpService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHrpService.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_strHjalririaId;
                objParam[1].Value = p_strSetId;
                long lngEffectRow = -1;
                // As an AutoComplete method under a Supported transaction, this votes to commit
                // whenever it returns without an exception, which includes the logged-failure path
                // because the catch does not rethrow; the count in lngEffectRow is not passed
                // back.
                returnValue = objHrpService.lngExecuteParameterSQL(strDeleSQL, out lngEffectRow, objParam);
            }
            catch (Exception objEx)
            {
                // -1 marks an exception, overriding whatever the execute call returned.
                returnValue = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose();
                    objHrpService = null;
                }
            }
            return returnValue;
        }
        #endregion

        #region 获得超声图像关联地址
        /// <summary>
        /// 获得本地地址(服务器无法访问)
        /// </summary>
        /// <param name="p_strReportID">超声报告编号</param>
        /// <param name="p_strModality">检查类型编号</param>
        /// <param name="m_dtbResult">返回值</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetLocalFilePathWhileNotInServer(string p_strReportID, string p_strModality, ref DataTable m_dtbResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            clsHRPTableService m_objClsHrpService = new clsHRPTableService();
            string m_strSql = @"select t.imageuid_vchr,t.filename_vchr from t_ris_image t where t.reportid_vchr=? and t.modality_vchr=? and t.hjalririaid_chr = ?";
            // Appended after the hjalririaid_chr marker, so it adds no parameter and the three
            // values stay in the order report, modality, hjalririaid_chr.
            m_strSql = m_strSql + @" and t.guidname_chr is null";//对于上传失败的图像，t.guidname_chr字段为null
            IDataParameter[] m_objParameter = null;
            try
            {
                m_objClsHrpService.CreateDatabaseParameter(3, out m_objParameter);
                m_objParameter[0].Value = p_strReportID;
                m_objParameter[1].Value = p_strModality;
                m_objParameter[2].Value = p_strHjalririaID;
                // m_dtbResult is passed as the out argument, so the caller's table is replaced.
                lngRes = m_objClsHrpService.lngGetDataTableWithParameters(m_strSql, out m_dtbResult, m_objParameter);
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                m_objParameter = null;
                m_objClsHrpService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获得服务器上的图像信息
        /// </summary>
        /// <param name="p_strReportID">超声报告编号</param>
        /// <param name="p_strModality">检查类型编号</param>
        /// <param name="p_dtbResult">返回值</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetLocalFilePath(string p_strReportID, string p_strModality, ref DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            clsHRPTableService m_objClsHrpService = new clsHRPTableService();
            // Unlike the method above, rows are not restricted to a null guidname_chr, and
            // fileserverrelativepath_vchr is included.
            string m_strSql = @"select t.imageuid_vchr,t.filename_vchr,t.fileserverrelativepath_vchr from t_ris_image t where t.reportid_vchr=? and t.modality_vchr=? and t.hjalririaid_chr = ?";
            IDataParameter[] m_objParameter = null;
            try
            {
                m_objClsHrpService.CreateDatabaseParameter(3, out m_objParameter);
                m_objParameter[0].Value = p_strReportID;
                m_objParameter[1].Value = p_strModality;
                m_objParameter[2].Value = p_strHjalririaID;
                lngRes = m_objClsHrpService.lngGetDataTableWithParameters(m_strSql, out p_dtbResult, m_objParameter);
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                m_objParameter = null;
                m_objClsHrpService = null;
            }
            return lngRes;
        }


        /// <summary>
        /// 判断本机是否已经成功的传入过服务器当中来了。
        /// </summary>
        /// <param name="p_strImageUid">图像的UID 0代表专门提供给主机名称和MAC地址用的</param>
        /// <param name="p_strReportID">超声报告编号</param>
        /// <param name="p_strModality">检查类型编号</param>
        /// <param name="p_strFileName">文件名称</param>
        /// <param name="p_strFileServerRelativePath">上传到服务器端的目录的一部分目录路径到isis(不包含isis目录)</param>
        /// <param name="p_blnHasUploadedSomePackage">true 表示本机已经成功的完成了较早时期的上传工作 false表示本机还没有上传过</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngJudgeHasUploadedSomePackage(string p_strImageUid, string p_strReportID, string p_strModality, string p_strFileName, ref string p_strFileServerRelativePath, ref bool p_blnHasUploadedSomePackage, string p_strHjalririaID)
        {
            long lngRes = 0;
            clsHRPTableService m_objClsHrpService = new clsHRPTableService();
            // rownum=1 makes Oracle stop after one row, so at most one path comes back even when
            // several rows match all four keys.
            string m_strSql = @"select t.fileserverrelativepath_vchr from t_ris_image t where t.imageuid_vchr=? and t.reportid_vchr=? and t.modality_vchr=? and t.filename_vchr=? and t.hjalririaid_chr = ? and rownum=1";
            IDataParameter[] m_objParameter = null;
            DataTable m_dtbResult = new DataTable();
            try
            {
                m_objClsHrpService.CreateDatabaseParameter(5, out m_objParameter);
                m_objParameter[0].Value = p_strImageUid;
                m_objParameter[1].Value = p_strReportID;
                m_objParameter[2].Value = p_strModality;
                m_objParameter[3].Value = p_strFileName;
                m_objParameter[4].Value = p_strHjalririaID;
                lngRes = m_objClsHrpService.lngGetDataTableWithParameters(m_strSql, out m_dtbResult, m_objParameter);
                // The flag is set true only when a row exists and its path is neither null nor
                // blank; the path argument is overwritten only in that case.
                if (m_dtbResult != null && m_dtbResult.Rows.Count > 0 && m_dtbResult.Rows[0]["fileserverrelativepath_vchr"] != DBNull.Value && !string.IsNullOrWhiteSpace(m_dtbResult.Rows[0]["fileserverrelativepath_vchr"].ToString()))
                {
                    p_strFileServerRelativePath = m_dtbResult.Rows[0]["fileserverrelativepath_vchr"].ToString();
                    p_blnHasUploadedSomePackage = true;
                }
                else
                {
                    // A missing row or a blank path sets the flag false and leaves the path
                    // argument as passed.
                    p_blnHasUploadedSomePackage = false;
                }
            }
            catch (Exception objEx)
            {
                // On an exception neither ref argument changes, so callers see the values they
                // passed in.
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (m_dtbResult != null)
                {
                    m_dtbResult.Dispose();
                    m_dtbResult = null;
                }
                m_objParameter = null;
                m_objClsHrpService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 读取超声工作站已经设置好的默认项，如默认医生、默认部位等
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetBultraSoundWorkStationDefaultInfo(string p_strEmpID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = -1;
            p_dtbResult = null;
            // Reads the stored defaults of one employee: default part and sex, department and
            // video card settings.
            string m_strSql = @"select t.empid_vchr,
                                     t.empno_vchr,
                                     t.empname_vchr,
                                     t.deptid_vchr,
                                     t.deptname_vchr,
                                     t.defaultpart_vchr,
                                     t.defaultsex_vchr,
                                     t.modify_date,
                                     t.videocardindex_int,
                                     t.videocardname_vchr,
                                     t.hjalririaid_chr
                                from t_ris_workstationdefault t
                               where t.empid_vchr = ? 
                                 and t.hjalririaid_chr = ?";
            clsHRPTableService m_objClsHrpService = null;
            IDataParameter[] m_objParameter = null;
            try
            {
                m_objClsHrpService = new clsHRPTableService();
                m_objClsHrpService.CreateDatabaseParameter(2, out m_objParameter);
                m_objParameter[0].Value = p_strEmpID;
                m_objParameter[1].Value = p_strHjalririaID;

                // The table comes back as filled by the service, possibly with no rows when the
                // employee has no stored defaults.
                lngRes = m_objClsHrpService.lngGetDataTableWithParameters(m_strSql, out p_dtbResult, m_objParameter);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                // Only the message text is logged here, not the exception object.
                objLogger.LogError(objEx.Message);
            }
            finally
            {
                if (m_objClsHrpService != null)
                {
                    m_objClsHrpService.Dispose();
                    m_objClsHrpService = null;
                }
            }
            return lngRes;

        }

        /// <summary>
        /// 去掉上传时已失败情况下需要的判断
        /// </summary>
        /// <param name="p_strSerialID">超声机器的序列号</param>
        /// <param name="p_strModality">检查类型编号</param>
        /// <param name="p_dtbResult">返回的结果</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetLocalFilePathBySerialID(string p_strSerialID, string p_strModality, ref DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dtbResult = null;
            // Images from one machine serial with status_int 1 and uploadstatus_int 0 that already
            // belong to a report, ordered by report ID so that the rows of one report are
            // adjacent.
            string m_strSql = @"select t.imageuid_vchr,
                                     t.filename_vchr,
                                     t.fileserverrelativepath_vchr,
                                     t.reportid_vchr
                                from t_ris_image t
                               where t.pcserialid_vchr = ?
                                 and t.status_int = 1
                                 and t.uploadstatus_int = 0
                                 and t.modality_vchr = ?
                                 and t.hjalririaid_chr = ?
                                 and t.reportid_vchr is not null
                               order by t.reportid_vchr";
            clsHRPTableService objHrpService = null;
            IDataParameter[] m_objParameter = null;
            try
            {
                objHrpService = new clsHRPTableService();
                objHrpService.CreateDatabaseParameter(3, out m_objParameter);
                m_objParameter[0].Value = p_strSerialID;
                m_objParameter[1].Value = p_strModality;
                m_objParameter[2].Value = p_strHjalririaID;
                lngRes = objHrpService.lngGetDataTableWithParameters(m_strSql, out p_dtbResult, m_objParameter);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx.Message);
            }
            finally
            {
                m_objParameter = null;
                if (objHrpService != null)
                {
                    objHrpService.Dispose();
                    objHrpService = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region BI-RADS分类
        [AutoComplete]
        public long m_lngGetNewBI_RADSIndex(out int p_intIndex, string p_strHjalririaID)
        {
            long lngRes = -1;
            // -99 is left in place only when an exception occurs before the count is read.
            p_intIndex = -99;

            // count counts the non-null index_int values of rows with status_int 0, and the next
            // index is that count plus one. Example: four such rows give 5.
            string m_strSql = @"select count(t.index_int) as idx from t_ris_bi_radstype t where t.hjalririaid_chr = ? and t.status_int = 0";
            clsHRPTableService objHrpService = null;
            IDataParameter[] m_objParams = null;
            try
            {
                objHrpService = new clsHRPTableService();
                objHrpService.CreateDatabaseParameter(1, out m_objParams);
                // The single parameter is typed String before its value is set.
                m_objParams[0].DbType = DbType.String;
                m_objParams[0].Value = p_strHjalririaID;
                DataTable m_dtbResult = null;
                lngRes = objHrpService.lngGetDataTableWithParameters(m_strSql, out m_dtbResult, m_objParams);
                if (m_dtbResult != null && m_dtbResult.Rows.Count > 0)
                {
                    // COUNT always returns one row, so the else branch runs only when the service
                    // returns no table.
                    p_intIndex = System.Convert.ToInt32(m_dtbResult.Rows[0]["idx"].ToString()) + 1;
                }
                else
                {
                    p_intIndex = 1;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose();
                    objHrpService = null;
                }
            }
            return lngRes;
        }
        [AutoComplete]
        public long m_lngGetBI_RADSLevel(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = -1;
            p_dtbResult = null;

            // Rows with status_int 0 in index order, index and level text only.
            string m_strSql = @"select t.index_int, t.level_vchr from t_ris_bi_radstype t where t.hjalririaid_chr = ? and t.status_int = 0 order by t.index_int";
            clsHRPTableService objHrpService = null;
            IDataParameter[] m_objParams = null;
            try
            {
                objHrpService = new clsHRPTableService();
                objHrpService.CreateDatabaseParameter(1, out m_objParams);
                m_objParams[0].DbType = DbType.String;
                m_objParams[0].Value = p_strHjalririaID;
                lngRes = objHrpService.lngGetDataTableWithParameters(m_strSql, out p_dtbResult, m_objParams);
                
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose();
                    objHrpService = null;
                }
            }
            return lngRes;
        }
        #region 只获得超声检查类的部位
        [AutoComplete]
        public long m_lngGetCheckPartBI_RADS(string p_strType, int p_intStatus, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = -1;
            p_dtbResult = null;

            // {0} becomes either nothing or a typeid IN clause; because it sits before the
            // biradsstatus_int and hjalririaid_chr markers, the type values fill the first slots.
            // Example: "1,2" with status 1 gives ["1", "2", 1, hjalririaid].
            string m_strSql = @"select a.partid,
                                     a.partname,
                                     a.assistcode_chr,
                                     a.typeid,
                                     a.pycode_vchr,
                                     a.wbcode_vchr,
                                     a.biradsstatus_int
                                from ar_apply_partlist a
                               where a.deleted = 0
                                 {0}
                                 and a.biradsstatus_int = ?
                                 and a.hjalririaid_chr = ?
                               order by a.assistcode_chr";
            clsHRPTableService objHrpService = null;
            IDataParameter[] m_objParams = null;
            List<object> lstType = new List<object>();
            // A null, empty or blank type text drops the type filter, and parts of every type are
            // listed.
            if (string.IsNullOrWhiteSpace(p_strType))
            {
                m_strSql = string.Format(m_strSql, "");
            }
            else
            {
                m_strSql = string.Format(m_strSql, "and a.typeid in (" + m_strBuildInList(p_strType, lstType) + ")");
            }

            try
            {
                objHrpService = new clsHRPTableService();
                objHrpService.CreateDatabaseParameter(lstType.Count + 2, out m_objParams);
                for (int intID = 0; intID < lstType.Count; intID++)
                {
                    m_objParams[intID].Value = lstType[intID];
                }
                // The status slot is typed Int32 and the hjalririaid_chr slot String, both placed
                // after any type values.
                m_objParams[lstType.Count].DbType = DbType.Int32;
                m_objParams[lstType.Count].Value = p_intStatus;
                m_objParams[lstType.Count + 1].DbType = DbType.String;
                m_objParams[lstType.Count + 1].Value = p_strHjalririaID;
                lngRes = objHrpService.lngGetDataTableWithParameters(m_strSql, out p_dtbResult, m_objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose();
                    objHrpService = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region
        [AutoComplete]
        public long m_lngGetReportBI_RADS(string p_strReportID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = -1;
            p_dtbResult = null;

            // Reads the left and right BI-RADS values of one report, rows with status_int 0 only.
            string m_strSql = @"select t.reportid_chr, t.leftbi_rads_vchr, t.rightbi_rads_vchr from t_ris_bi_radsreport t where t.status_int = 0 and t.reportid_chr = ? and t.hjalririaid_chr = ?";
            clsHRPTableService objHrpService = null;
            IDataParameter[] m_objParams = null;
            try
            {
                objHrpService = new clsHRPTableService();
                objHrpService.CreateDatabaseParameter(2, out m_objParams);
                m_objParams[0].DbType = DbType.String;
                m_objParams[0].Value = p_strReportID;
                m_objParams[1].DbType = DbType.String;
                m_objParams[1].Value = p_strHjalririaID;
                lngRes = objHrpService.lngGetDataTableWithParameters(m_strSql, out p_dtbResult, m_objParams);

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose();
                    objHrpService = null;
                }
            }
            return lngRes;
        }
        #endregion
        #endregion
        #region V3.20专用
        #region 获得病人的基本资料
        [AutoComplete]
        public long m_lngGetPatientInfo(string p_strPatientID, string p_strPatientCardID, out clsPatientInfo_Value p_objPatient, string p_strHjalririaID)
        {
            p_objPatient = null;
            long lngRes = 0;
            string strSql = null;
            clsHRPTableService objHRPService = null;
            try
            {
                // At least one of patient ID and card number is required; with both blank the
                // method returns -1 before any query.
                if (string.IsNullOrWhiteSpace(p_strPatientID) && string.IsNullOrWhiteSpace(p_strPatientCardID))
                {
                    return -1;
                }

                StringBuilder strSqlCase = new StringBuilder();
                // Values are collected in the order their conditions are appended, after the
                // hjalririaid_chr value that the fixed part of the query binds first.
                List<string> listParam = new List<string>();
                listParam.Add(p_strHjalririaID);
                if (!string.IsNullOrWhiteSpace(p_strPatientID))
                {
                    strSqlCase.Append(" and a.patientid_chr = ?");
                    listParam.Add(p_strPatientID);
                }

                if (!string.IsNullOrWhiteSpace(p_strPatientCardID))
                {
                    strSqlCase.Append(" and b.patientcardid_chr = ?");
                    listParam.Add(p_strPatientCardID);
                }

                // {0} receives the optional conditions; the card join requires status_int above 0
                // and the same hjalririaid_chr on both tables.
                strSql = @"select a.patientid_chr,
                                  b.patientcardid_chr,
                                  a.inpatientid_chr,
                                  a.lastname_vchr,
                                  a.birth_dat
                             from t_bse_patient a, t_bse_patientcard b
                            where a.patientid_chr = b.patientid_chr
                              and b.status_int > 0
                              and a.hjalririaid_chr = b.hjalririaid_chr
                              and a.hjalririaid_chr = ?
                              {0}
                              ";
                if (strSqlCase != null && strSqlCase.Length > 0)
                {
                    strSql = string.Format(strSql, strSqlCase.ToString());
                }
                else
                {
                    return -1;
                }

                objHRPService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // Slot count follows the collected list: two when one identifier is given, three
                // when both are.
                objHRPService.CreateDatabaseParameter(listParam.Count, out objParam);
                for (int intID = 0; intID < listParam.Count; intID++)
                {
                    objParam[intID].Value = listParam[intID];
                }

                DataTable objTable = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out objTable, objParam);
                // Only the first row is used, without trimming, and only the three IDs are copied
                // into the result.
                if (lngRes > 0 && objTable != null && objTable.Rows.Count > 0)
                {
                    p_objPatient = new clsPatientInfo_Value();
                    p_objPatient.m_StrPatientCardID = objTable.Rows[0]["patientcardid_chr"].ToString();
                    p_objPatient.m_StrPatientID = objTable.Rows[0]["patientid_chr"].ToString();
                    p_objPatient.m_StrInPatientID = objTable.Rows[0]["inpatientid_chr"].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPService != null)
                {
                    objHRPService.Dispose();
                    objHRPService = null;
                }
            }
            return lngRes;
        }
        #endregion
        #region 产生报告列表
        /// <summary>
        /// 获取报告列表
        /// </summary>
        /// <param name="p_intStatus">报告状态</param>
        /// <param name="p_intDays">报告范围</param>
        /// <param name="p_lstReport">返回报告列表</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>1成功，-1失败</returns>
        [AutoComplete]
        public long m_lngGetReportList(int p_intStatus, int p_intDays, out List<clsUltraSoundReport> p_lstReport, string p_strHjalririaID)
        {

            p_lstReport = null;
            long lngRes = 0;
            // Fewer than one day is raised to one, which means the current day only.
            if (p_intDays < 1)
            {
                p_intDays = 1;
            }
            string strSql = @"select t.reportid_chr,
                                     t.otherid_chr,
                                     t.checkdate_dat,
                                     t.checkroom_chr,
                                     t.applyid_chr,
                                     t.applydepartment_chr,
                                     t.applydeptid_chr,
                                     t.applydoctor_chr,
                                     t.applydoctorid_chr,
                                     t.applydate_dat,
                                     t.applypurpose_chr,
                                     t.sourcetype_chr,
                                     t.patientcardid_chr,
                                     t.patientid_chr,
                                     t.inpatientid_chr,
                                     t.inhjalririanumber_chr,
                                     t.bedno_chr,
                                     t.patientname_chr,
                                     t.gender_chr,
                                     t.age_chr,
                                     t.address_chr,
                                     t.telephone_chr,
                                     t.checkpart_chr,
                                     t.previoushistory_chr,
                                     t.clinicaldiagnosis_chr,
                                     t.operationfindings_chr,
                                     t.remark_chr,
                                     t.chargedetail_chr,
                                     t.ultrasoundfindings_chr,
                                     t.ultrasoundprompts_chr,
                                     t.heartsetting_int,
                                     t.heartnumber_int,
                                     t.positivenumber_int,
                                     t.reportdoctorid_chr,
                                     t.reportdoctor_chr,
                                     t.reportdate_dat,
                                     t.status_int,
                                     t.area_chr,
                                     t.m_modelsetting_chr,
                                     t.b_modelsetting_chr,
                                     t.functionsetting_chr,
                                     t.dopplersetting_chr
                                from t_ris_us_report t
                               where t.status_int = ?
                                 {0}
                                 and t.hjalririaid_chr = ?
                               order by t.applydate_dat";
            //防止由于在上级超声医师端登记后无法查询到报告
            string m_strCase = string.Format(@"and {0} between ? and ?", p_intStatus == 0 ? "t.checkdate_dat" : "t.reportdate_dat");

            // Status 0 filters by checkdate_dat and any other status by reportdate_dat, both
            // within the window bound below.
            strSql = string.Format(strSql, m_strCase);

            clsHRPTableService objHRPService = null;
            IDataParameter[] objPar = null;
            try
            {
                objHRPService = new clsHRPTableService();
                // The window is computed from the database clock.
                DateTime m_datBegin = objHRPService.m_mthGetDateCurrentTimeByDataBase();

                objHRPService.CreateDatabaseParameter(4, out objPar);
                objPar[0].DbType = DbType.Int32;
                objPar[0].Value = p_intStatus;
                objPar[1].DbType = DbType.DateTime;
                // Example: p_intDays 3 sets the start to midnight two days before the database
                // date and the end to 23:59:59 of that date, covering three calendar days.
                objPar[1].Value = System.Convert.ToDateTime(m_datBegin.AddDays(-(p_intDays - 1)).ToString("yyyy-MM-dd 00:00:00"));
                objPar[2].DbType = DbType.DateTime;
                // The end bound is the last second of the database's current day.
                objPar[2].Value = System.Convert.ToDateTime(m_datBegin.ToString("yyyy-MM-dd 23:59:59"));
                objPar[3].DbType = DbType.String;
                objPar[3].Value = p_strHjalririaID;
                DataTable dtbResult = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out dtbResult, objPar);
                // p_lstReport stays null when no rows come back.
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_lstReport = new List<clsUltraSoundReport>();
                    clsUltraSoundReport theRecord = null;
                    foreach (DataRow row in dtbResult.Rows)
                    {
                        theRecord = m_objDataRow2Record(ref theRecord, row);
                        if (theRecord != null)
                        {
                            p_lstReport.Add(theRecord);
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPService != null)
                {
                    objHRPService.Dispose();
                    objHRPService = null;
                }
            }
            return lngRes;
        }
        #endregion
        #region 根据条件取得报告信息数组
        /// <summary>
        /// 获取报告列表
        /// </summary>
        /// <param name="p_intStatus">报告状态</param>
        /// <param name="p_strPatientCard">卡号</param>
        /// <param name="p_strPatientName">病人姓名</param>
        /// <param name="p_strInPatientID">住院号</param>
        /// <param name="p_datBegin">开始日期</param>
        /// <param name="p_datEnd">结束日期</param>
        /// <param name="p_lstReport">返回报告列表</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>1成功，-1失败</returns>
        [AutoComplete]
        public long m_lngGetReportList(int p_intStatus, string p_strPatientCard, string p_strPatientName, string p_strInPatientID, DateTime p_datBegin, DateTime p_datEnd, out List<clsUltraSoundReport> p_lstReport, string p_strHjalririaID)
        {
            p_lstReport = null;
            long lngRes = 0;

            // Status, date window and optional conditions apply to t_ris_us_report, while the pe
            // subquery and the (+) join add a registration number where one exists; the subquery's
            // two hjalririaid_chr markers come first in the text, hence slots 0 and 1.
            string strSql = @"select t.reportid_chr,
                                     t.otherid_chr,
                                     t.checkdate_dat,
                                     t.checkroom_chr,
                                     t.applyid_chr,
                                     t.applydepartment_chr,
                                     t.applydeptid_chr,
                                     t.applydoctor_chr,
                                     t.applydoctorid_chr,
                                     t.applydate_dat,
                                     t.applypurpose_chr,
                                     t.sourcetype_chr,
                                     t.patientcardid_chr,
                                     t.patientid_chr,
                                     t.inpatientid_chr,
                                     t.inhjalririanumber_chr,
                                     t.bedno_chr,
                                     t.patientname_chr,
                                     t.gender_chr,
                                     t.age_chr,
                                     t.address_chr,
                                     t.telephone_chr,
                                     t.checkpart_chr,
                                     t.previoushistory_chr,
                                     t.clinicaldiagnosis_chr,
                                     t.operationfindings_chr,
                                     t.remark_chr,
                                     t.chargedetail_chr,
                                     t.ultrasoundfindings_chr,
                                     t.ultrasoundprompts_chr,
                                     t.heartsetting_int,
                                     t.heartnumber_int,
                                     t.positivenumber_int,
                                     t.reportdoctorid_chr,
                                     t.reportdoctor_chr,
                                     t.reportdate_dat,
                                     t.status_int,
                                     t.area_chr,
                                     t.m_modelsetting_chr,
                                     t.b_modelsetting_chr,
                                     t.functionsetting_chr,
                                     t.dopplersetting_chr,  
                                     pe.regno_chr
                                from t_ris_us_report t,---------------查找体检号
 
(select distinct p.regno_chr, att.attachid_vchr
  from t_pe_record p
 inner join t_pe_reciperecord rec
    on rec.hjalririaid_chr =  ?
   and rec.regno_chr = p.regno_chr
  left join t_opr_attachrelation att
    on att.hjalririaid_chr = ?
   and att.attachtype_int = 1
   and att.sourceitemid_vchr = rec.outpatrecipeid_chr) pe 
----------------------
                               where t.status_int = ?
                                 and  t.applyid_chr= pe.attachid_vchr(+)
                                 {0}
                                 {1}
                               order by t.applydate_dat";
            //防止由于在上级超声医师端登记后无法查询到报告
            string strBaseCase = string.Format(@"and {0} between ? and ?", p_intStatus == 0 ? "t.checkdate_dat" : "t.reportdate_dat");
            List<string> strArrCase = new List<string>();

            StringBuilder strCondition = new StringBuilder();
            // Card and name are contains matches: "123" becomes "%123%"; the inpatient number
            // below must match exactly.
            if (!string.IsNullOrWhiteSpace(p_strPatientCard))
            {
                strCondition.Append("and t.patientcardid_chr like ? ");
                strArrCase.Add(string.Format("%{0}%", p_strPatientCard));
            }

            if (!string.IsNullOrWhiteSpace(p_strPatientName))
            {
                strCondition.Append("and t.patientname_chr like ? ");
                strArrCase.Add(string.Format("%{0}%", p_strPatientName));
            }

            if (!string.IsNullOrWhiteSpace(p_strInPatientID))
            {
                strCondition.Append("and t.inpatientid_chr = ? ");
                strArrCase.Add(p_strInPatientID);
            }

            // When p_strHjalririaID is blank no hjalririaid_chr condition is added for the report
            // table, though the subquery still binds the blank value.
            if (!string.IsNullOrWhiteSpace(p_strHjalririaID))
            {
                strCondition.Append("and t.hjalririaid_chr = ? ");
                strArrCase.Add(p_strHjalririaID);
            }

            // {0} takes the date window and {1} the optional conditions, so their values follow
            // status in the same order.
            strSql = string.Format(strSql, strBaseCase, strCondition.ToString());

            clsHRPTableService objHRPService = null;
            IDataParameter[] objPar = null;
            try
            {
                objHRPService = new clsHRPTableService();
                DateTime m_datBegin = objHRPService.m_mthGetDateCurrentTimeByDataBase();

                // Example with card, name and a hjalririaid_chr value: 5 + 3 = 8 slots,
                // [hjalririaid, hjalririaid, status, begin, end, "%card%", "%name%", hjalririaid].
                objHRPService.CreateDatabaseParameter(5 + strArrCase.Count, out objPar);
                objPar[0].DbType = DbType.String;
                objPar[0].Value = p_strHjalririaID;
                objPar[1].DbType = DbType.String;
                objPar[1].Value = p_strHjalririaID;
                objPar[2].DbType = DbType.Int32;
                objPar[2].Value = p_intStatus;
                objPar[3].DbType = DbType.DateTime;
                // The dates are bound exactly as passed, so the caller sets the time parts of both
                // ends.
                objPar[3].Value = p_datBegin;
                objPar[4].DbType = DbType.DateTime;
                objPar[4].Value = p_datEnd;
                for (int intID = 0; intID < strArrCase.Count; intID++)
                {
                    objPar[intID + 5].DbType = DbType.String;
                    objPar[intID + 5].Value = strArrCase[intID];
                }
                DataTable dtbResult = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out dtbResult, objPar);
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_lstReport = new List<clsUltraSoundReport>();
                    clsUltraSoundReport theRecord = null;
                    foreach (DataRow row in dtbResult.Rows)
                    {
                        theRecord = m_objDataRow2Record(ref theRecord, row);
                        if (theRecord != null)
                        {
                            p_lstReport.Add(theRecord);
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPService != null)
                {
                    objHRPService.Dispose();
                    objHRPService = null;
                }
            }
            return lngRes;
        }
        #endregion

        #endregion

        #region 根据MAC查询图像地址
        [AutoComplete]
        public long m_lngGetLocalFilePathByMAC(string p_strMacAddress, string p_strModality, ref DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dtbResult = null;
            string m_strSql = @"select /*+rule*/ t.imageuid_vchr,
                                     t.filename_vchr,
                                     t.fileserverrelativepath_vchr,
                                     t.reportid_vchr
                                from t_ris_image t
                               where t.pcmacaddress_vchr = ?
                                 and t.status_int = 1
                                 and t.uploadstatus_int in (0, 1)
                                 and t.modality_vchr = ?
                                 and t.hjalririaid_chr = ?";
            clsHRPTableService objHrpService = null;
            IDataParameter[] m_objParameter = null;
            try
            {
                objHrpService = new clsHRPTableService();
                objHrpService.CreateDatabaseParameter(3, out m_objParameter);
                m_objParameter[0].Value = p_strMacAddress;
                m_objParameter[1].Value = p_strModality;
                m_objParameter[2].Value = p_strHjalririaID;
                lngRes = objHrpService.lngGetDataTableWithParameters(m_strSql, out p_dtbResult, m_objParameter);

                if (p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    // If no row has a report ID, Select returns an empty array and the unfiltered
                    // table, rows with null report IDs included, is returned as is.
                    DataRow[] rows = p_dtbResult.Select(" reportid_vchr is not null");
                    if (rows != null && rows.Length > 0)
                    {
                        // CopyToDataTable builds a new table from the kept rows, and the view
                        // sorts them by report ID before ToTable makes the final copy.
                        DataTable m_dtbResult = rows.CopyToDataTable();
                        DataView dv = m_dtbResult.DefaultView;
                        dv.Sort = "reportid_vchr";
                        p_dtbResult = dv.ToTable();
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                // Only the message text is logged; the caller keeps whatever table was assigned
                // before the failure.
                objLogger.LogError(objEx.Message);
            }
            finally
            {
                m_objParameter = null;
                if (objHrpService != null)
                {
                    objHrpService.Dispose(); 
                    objHrpService = null;
                }
            }
            return lngRes;
        }
        #endregion
        #region 获得科室数据
        [AutoComplete]
        public long m_lngGetDeptData(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dtbResult = null;
            // Lists category_int 0 departments of the given hjalririaid_chr without a database
            // ORDER BY.
            string strSelect = @"select t.code_vchr, t.deptname_vchr, t.pycode_chr, t.deptid_chr from t_bse_deptdesc t where t.category_int = 0 and t.hjalririaid_chr = ?";
            clsHRPTableService objHrpService = null;
            IDataParameter[] m_objParams = null;
            try
            {
                objHrpService = new clsHRPTableService();
                objHrpService.CreateDatabaseParameter(1, out m_objParams);
                m_objParams[0].Value = p_strHjalririaID;
                lngRes = objHrpService.lngGetDataTableWithParameters(strSelect, out p_dtbResult, m_objParams);
                if (p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    DataView dv = p_dtbResult.DefaultView;
                    dv.Sort = "deptid_chr";
                    // The view's sort on deptid_chr is applied by ToTable, which returns a new
                    // sorted table that replaces the output.
                    p_dtbResult = dv.ToTable();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose(); 
                    objHrpService = null;
                }
            }
            return lngRes;
        }
        #endregion
        #region 获得仪器数据
        [AutoComplete]
        public long m_lngGetMechineData(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dtbResult = null;
            // Machines of category_int 2 for the given hjalririaid_chr, sorted afterwards in
            // memory by name.
            string strSelect = "select t.category_id_chr, t.machine_name_vhar, t.pycode_chr, t.deptid_chr from t_bse_yj_machine t where t.category_int = 2 and t.hjalririaid_chr = ?";
            clsHRPTableService objHrpService = null;
            IDataParameter[] m_objParams = null;
            try
            {
                objHrpService = new clsHRPTableService();
                objHrpService.CreateDatabaseParameter(1, out m_objParams);
                m_objParams[0].Value = p_strHjalririaID;
                lngRes = objHrpService.lngGetDataTableWithParameters(strSelect, out p_dtbResult, m_objParams);
                
                if (p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    DataView dv = p_dtbResult.DefaultView;
                    dv.Sort = "machine_name_vhar";
                    p_dtbResult = dv.ToTable();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose(); 
                    objHrpService = null;
                }
            }
            return lngRes;
        }
        #endregion
        #region 获得检查室数据
        [AutoComplete]
        public long m_lngGetCheckRoomData(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dtbResult = null;
            // Check rooms of category_int 2 for the given hjalririaid_chr, sorted afterwards in
            // memory by name.
            string strSelect = "select t.category_id_chr, t.checkroom_name_vhar, t.pycode_chr, t.deptid_chr from t_Bse_Yj_Checkroomlist t where t.category_int = 2 and t.hjalririaid_chr = ?";
            clsHRPTableService objHrpService = null;
            IDataParameter[] m_objParams = null;
            try
            {
                objHrpService = new clsHRPTableService();
                objHrpService.CreateDatabaseParameter(1, out m_objParams);
                m_objParams[0].Value = p_strHjalririaID;
                lngRes = objHrpService.lngGetDataTableWithParameters(strSelect, out p_dtbResult, m_objParams);
                
                if (p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    DataView dv = p_dtbResult.DefaultView;
                    dv.Sort = "checkroom_name_vhar";
                    p_dtbResult = dv.ToTable();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose(); 
                    objHrpService = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 根据科室获取检查医师
        /// <summary>
        /// 获得医生数据。
        /// </summary>
        /// <param name="p_strDeptID">科室ID</param>
        /// <param name="p_blnHasPrescriptionRight"></param>
        /// <param name="p_dtbResult">返回数据列表</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>1成功，-1失败</returns>
       
        public long m_lngGetDoctorDataByDeptID(string p_strDeptID, bool p_blnHasPrescriptionRight, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dtbResult = null;
            // {0} collects the optional prescription and department conditions; only the
            // department adds a value, placed after the two hjalririaid_chr values.
            string strSelect = @"select distinct e.empno_chr, e.lastname_vchr, e.pycode_chr, e.empid_chr
                                from t_bse_employee e, t_bse_deptemp d
                               where e.status_int = 1
                                 and e.empid_chr(+) = d.empid_chr
                                 and e.hjalririaid_chr(+) = ?
                                 and d.hjalririaid_chr = ?
                                 {0}";

            IDataParameter[] m_objParams = null;

            List<string> m_lstParam = new List<string>();

            m_lstParam.Add(p_strHjalririaID);
            m_lstParam.Add(p_strHjalririaID);
            StringBuilder strCondition = new StringBuilder();
            if (p_blnHasPrescriptionRight)
            {
                strCondition.Append("and e.hasprescriptionright_chr = '1' ");
            }

            if (!string.IsNullOrWhiteSpace(p_strDeptID))
            {
                // Department IDs are left-padded with zeros to seven characters before binding, as
                // in the older doctor query.
                p_strDeptID = p_strDeptID.PadLeft(7, '0');

                strCondition.Append("and d.deptid_chr = ? ");
                m_lstParam.Add(p_strDeptID);
            }



            clsHRPTableService objHrpService = null;

            strSelect = string.Format(strSelect, strCondition.ToString());

            try
            {
                objHrpService = new clsHRPTableService();

                objHrpService.CreateDatabaseParameter(m_lstParam.Count, out m_objParams);

                for (int intID = 0; intID < m_lstParam.Count; intID++)
                {
                    m_objParams[intID].Value = m_lstParam[intID];
                }

                lngRes = objHrpService.lngGetDataTableWithParameters(strSelect, out p_dtbResult, m_objParams);
                if (p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    DataView dv = p_dtbResult.DefaultView;
                    dv.Sort = "empno_chr";
                    // Results are sorted by employee number in memory because the SQL has no ORDER
                    // BY.
                    p_dtbResult = dv.ToTable();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose(); 
                    objHrpService = null;
                }
            }
            return lngRes;


        }
        #endregion
        #region 获得默认数据
        [AutoComplete]
        public long m_lngGetDefaultEmpData(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dtbResult = null;
            // Blank default_deptid and default_deptname columns give this result the same column
            // names as the overload below, so callers can read either.
            string strSelect = @"select t.empid_vchr as empid,
                                     t.empno_vchr as empno,
                                     t.empname_vchr as empname,
                                     '' as default_deptid,
                                     '' as default_deptname,
                                     t.deptid_vchr as deptid,
                                     t.deptname_vchr as deptname,
                                     t.defaultpart_vchr as defaultpart,
                                     t.defaultsex_vchr as defaultsex,
                                     t.videocardindex_int as videocardindex,
                                     t.videocardname_vchr as videocardname,
                                     t.modify_date as modifydate
                                from t_ris_workstationdefault t
                               where t.hjalririaid_chr = ?";
            clsHRPTableService objHrpService = null;
            IDataParameter[] m_objParams = null;
            try
            {
                objHrpService = new clsHRPTableService();
                objHrpService.CreateDatabaseParameter(1, out m_objParams);
                m_objParams[0].Value = p_strHjalririaID;
                lngRes = objHrpService.lngGetDataTableWithParameters(strSelect, out p_dtbResult, m_objParams);
                if (p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    DataView dv = p_dtbResult.DefaultView;
                    dv.Sort = "empid";
                    // Rows are sorted in memory by the empid alias.
                    p_dtbResult = dv.ToTable();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose();
                    objHrpService = null;
                }
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetDefaultEmpData(string p_strCriteria, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dtbResult = null;
            // Starts from employees with status_int 1 matching the criteria and outer-joins their
            // default department (default_dept_int 1, category_int 0) and their workstation
            // defaults, so employees without either still appear with nulls; an employee with
            // several default departments appears once per department.
            string strSelect = @"select t.empid_chr          as empid,
                                     t.empno_chr          as empno,
                                     t.lastname_vchr      as empname,
                                     d.deptid_chr         as default_deptid,
                                     d.deptname_vchr      as default_deptname,
                                     e.deptid_vchr        as deptid,
                                     e.deptname_vchr      as deptname,
                                     e.defaultpart_vchr   as defaultpart,
                                     e.defaultsex_vchr    as defaultsex,
                                     e.videocardindex_int as videocardindex,
                                     e.videocardname_vchr as videocardname,
                                     e.modify_date        as modifydate
                                from t_bse_employee t,
                                     (select aa.empid_chr,
                                             aa.deptid_chr,
                                             bb.deptname_vchr,
                                             aa.hjalririaid_chr
                                        from t_bse_deptemp aa, t_Bse_Deptdesc bb
                                       where aa.default_dept_int = 1
                                         and aa.deptid_chr = bb.deptid_chr
                                         and bb.category_int = 0
                                         and aa.hjalririaid_chr = bb.hjalririaid_chr) d,
                                     t_Ris_Workstationdefault e
                               where t.empid_chr = d.empid_chr(+)
                                 and t.empid_chr = e.empid_vchr(+)
                                 and t.empno_chr = e.empno_vchr(+)
                                 and (t.empno_chr like ? or t.lastname_vchr like ?)
                                 and t.status_int = 1
                                 and t.hjalririaid_chr = d.hjalririaid_chr(+)
                                 and t.hjalririaid_chr = e.hjalririaid_chr(+)
                                 and t.hjalririaid_chr = ?";
            clsHRPTableService objHrpService = null;
            IDataParameter[] m_objParams = null;
            try
            {
                objHrpService = new clsHRPTableService();
                objHrpService.CreateDatabaseParameter(3, out m_objParams);
                // Both patterns are contains matches: "12" becomes "%12%" for employee number and
                // for name.
                m_objParams[0].Value = string.Format("%{0}%", p_strCriteria);
                m_objParams[1].Value = string.Format("%{0}%", p_strCriteria);
                m_objParams[2].Value = p_strHjalririaID;
                lngRes = objHrpService.lngGetDataTableWithParameters(strSelect, out p_dtbResult, m_objParams);
                if (p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    DataView dv = p_dtbResult.DefaultView;
                    dv.Sort = "empid";
                    p_dtbResult = dv.ToTable();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose(); 
                    objHrpService = null;
                }
            }
            return lngRes;
        }
        #endregion
        #region 获得显卡数据
        [AutoComplete]
        public long m_lngGetVideoCardData(out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            // Reads every row of the video card table, with no parameters and no hjalririaid_chr
            // filter.
            string strSelect = "select t.videoprocessor_vchr, t.manufacturer_vchr from t_ris_videocardrecord t";
            clsHRPTableService objHrpService = null;
            try
            {
                objHrpService = new clsHRPTableService();
                lngRes = objHrpService.lngGetDataTableWithoutParameters(strSelect, out p_dtbResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose(); 
                    objHrpService = null;
                }
            }
            return lngRes;
        }
        #endregion
        #region 根据报告ID获得退回原因
        [AutoComplete]
        public long m_lngGetRetrialReasonByReportID(string p_strReportID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dtbResult = null;
            // Only rows with status_int 3, and the argument is compared with otherid_chr, not
            // reportid_chr.
            string strSelect = "select t.retrialreason_vchr from t_ris_us_report t where t.status_int = 3 and t.otherid_chr = ? and t.hjalririaid_chr = ?";

            clsHRPTableService objHrpService = null;
            IDataParameter[] m_objParameter = null;
            try
            {
                objHrpService = new clsHRPTableService();
                objHrpService.CreateDatabaseParameter(2, out m_objParameter);
                m_objParameter[0].Value = p_strReportID;
                m_objParameter[1].Value = p_strHjalririaID;
                lngRes = objHrpService.lngGetDataTableWithParameters(strSelect, out p_dtbResult, m_objParameter);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose(); 
                    objHrpService = null;
                }
            }
            return lngRes;
        }
        #endregion
        #region 扫描条码搜索BS
        [AutoComplete]
        public long m_lngSearchBSDataByCode(string p_strCode, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = -1;
            p_dtbResult = null;
            try
            {
                // A blank code returns -1 without any query.
                if (!string.IsNullOrWhiteSpace(p_strCode))
                {
                    // The code is tried as a card number first; a hit returns 7 with the table
                    // from that query.
                    lngRes = this.m_lngGetPatientInfo(p_strCode, out p_dtbResult, p_strHjalririaID);
                    if (p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                    {
                        return 7;
                    }
                    // Otherwise it is tried as a registration number in t_pe_register; a hit
                    // returns 6. With no hit the method returns the second query's result together
                    // with its empty table.
                    lngRes = this.m_lngGetPeRegisterInfo(p_strCode, out p_dtbResult, p_strHjalririaID);
                    if (p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                    {
                        return 6;
                    }
                }
            }
            catch (Exception objEx)
            {
                // -1 marks an exception; the table holds whatever the last completed query
                // produced.
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx.ToString());
            }

            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetPatientInfo(string p_strCode, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dtbResult = null;
            // regno is a blank column here so that this result has the same shape as the
            // registration query. Cards with status_int 1 or 3 and patients with status_int 1
            // qualify; phone is the home phone when present, otherwise the mobile number, through
            // nvl2.
            string strSql = @"select '' as regno,
       card.patientcardid_chr as patcardid,
       pat.patientid_chr as patid,
       pat.lastname_vchr as patname,
       pat.idcard_chr as idcard,
       pat.sex_chr as sex,
       pat.birth_dat as birthdate,
       nvl2(pat.homephone_vchr, pat.homephone_vchr, pat.mobile_chr) as phone
  from t_bse_patientcard card
 inner join t_bse_patient pat
    on card.patientid_chr = pat.patientid_chr
   and card.hjalririaid_chr = pat.hjalririaid_chr
   and pat.status_int = 1
 where (card.status_int = 1 or card.status_int = 3)
   and card.hjalririaid_chr = ?
   and card.patientcardid_chr = ?
";
            clsHRPTableService objHrpService = null;
            IDataParameter[] m_objParameter = null;
            try
            {
                objHrpService = new clsHRPTableService();
                objHrpService.CreateDatabaseParameter(2, out m_objParameter);
                // Markers are hjalririaid_chr then the code.
                m_objParameter[0].Value = p_strHjalririaID;
                m_objParameter[1].Value = p_strCode;
                lngRes = objHrpService.lngGetDataTableWithParameters(strSql, out p_dtbResult, m_objParameter);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose(); 
                    objHrpService = null;
                }
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetPeRegisterInfo(string p_strCode, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dtbResult = null;
            // Registrations with regstatus_int other than -1, joined to qualifying cards and
            // patients in the same way as the card query.
            string strSql = @"select reg.regno_chr as regno,
       card.patientcardid_chr as patcardid,
       pat.patientid_chr as patid,
       pat.lastname_vchr as patname,
       pat.idcard_chr as idcard,
       pat.sex_chr as sex,
       pat.birth_dat as birthdate,
       nvl2(pat.homephone_vchr, pat.homephone_vchr, pat.mobile_chr) as phone
  from t_pe_register reg
 inner join t_bse_patientcard card
    on reg.patientid_chr = card.patientid_chr
   and reg.hjalririaid_chr = card.hjalririaid_chr
   and (card.status_int = 1 or card.status_int = 3)
 inner join t_bse_patient pat
    on card.patientid_chr = pat.patientid_chr
   and card.hjalririaid_chr = pat.hjalririaid_chr
   and pat.status_int = 1
 where reg.regstatus_int <> -1
   and reg.regno_chr = ?
   and reg.hjalririaid_chr = ?
";
            clsHRPTableService objHrpService = null;
            IDataParameter[] m_objParameter = null;
            try
            {
                objHrpService = new clsHRPTableService();
                objHrpService.CreateDatabaseParameter(2, out m_objParameter);
                // Markers here are the registration number then hjalririaid_chr, the reverse of
                // the card query's order.
                m_objParameter[0].Value = p_strCode;
                m_objParameter[1].Value = p_strHjalririaID;
                lngRes = objHrpService.lngGetDataTableWithParameters(strSql, out p_dtbResult, m_objParameter);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose(); 
                    objHrpService = null;
                }
            }
            return lngRes;
        }
        #endregion
        #region 根据体检号搜索申请单
        [AutoComplete]
        public long m_lngGetApplyDataByRegNO(string p_strTypeID, string p_strRegNO, out List<clsBultraSoundApplyVO> p_objResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            DataTable p_dtbResult = null;
            p_objResult = null;
            // A blank type list defaults to "3, 4", two type values.
            if (string.IsNullOrWhiteSpace(p_strTypeID))
            {
                p_strTypeID = "3, 4";
            }
            List<object> lstType = new List<object>();
            // p_strTypeID is replaced by its placeholder text, "3, 4" becoming "?, ?", while
            // lstType receives "3" and "4".
            p_strTypeID = m_strBuildInList(p_strTypeID, lstType);
            // Joins apply forms through type 1 attachment relations and recipe records to the
            // given registration; all joins are inner, so only forms reached that way appear, and
            // the execdeptid condition keeps forms with no executing department or one of the same
            // hjalririaid_chr.
            string strSql = @"select /*+ all_rows*/
 app.applyid,
 app.name,
 app.sex,
 app.age,
 lre.status_int,
 lre.sysfrom_int,
 app.applydate,
 app.cardno,
 app.bihno,
 app.tel,
 app.address,
 app.deptid_chr,
 app.pepatientid_chr,
 lre.diagnosepart_vchr as diagnosepart,
 reg.regno_chr
  from ar_common_apply app
 inner join t_opr_attachrelation lre
    on app.applyid = lre.attachid_vchr
   and app.hjalririaid_chr = lre.hjalririaid_chr
   and lre.attachtype_int = 1
 inner join t_pe_reciperecord rec
    on lre.sourceitemid_vchr = rec.outpatrecipeid_chr
   and lre.hjalririaid_chr = rec.hjalririaid_chr
 inner join t_pe_register reg
    on rec.regno_chr = reg.regno_chr
   and rec.hjalririaid_chr = reg.hjalririaid_chr
   and reg.regno_chr = ?
 where app.deleted = 0
   and app.submitted = 1
   and app.status_int = 0
   and app.hjalririaid_chr = ?
   {0}
   and (app.execdeptid is null or exists
        (select 1
           from t_bse_deptdesc c
          where app.execdeptid = c.deptid_chr
            and c.hjalririaid_chr = ?))

";
            // The placeholders land between the apply hjalririaid_chr marker and the execdeptid
            // marker.
            strSql = string.Format(strSql, string.Format("and app.typeid in ({0}) ", p_strTypeID));

            clsHRPTableService objHrpService = null;
            IDataParameter[] m_objParameter = null;
            try
            {
                objHrpService = new clsHRPTableService();
                // Slots: registration number for the ? inside the join, hjalririaid_chr, the type
                // values, then hjalririaid_chr for the execdeptid condition; the default types
                // give five.
                objHrpService.CreateDatabaseParameter(3 + lstType.Count, out m_objParameter);
                m_objParameter[0].Value = p_strRegNO;
                m_objParameter[1].Value = p_strHjalririaID;
                for (int intID = 0; intID < lstType.Count; intID++)
                {
                    m_objParameter[2 + intID].Value = lstType[intID];
                }
                m_objParameter[2 + lstType.Count].Value = p_strHjalririaID;
                lngRes = objHrpService.lngGetDataTableWithParameters(strSql, out p_dtbResult, m_objParameter);
                // The list is created even when no rows come back, so an empty list means no
                // matching forms.
                p_objResult = new List<clsBultraSoundApplyVO>();
                if (p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    string strApplyID = string.Empty;
                    foreach (DataRow objRow in p_dtbResult.Rows)
                    {
                        clsBultraSoundApplyVO objApplyVO = new clsBultraSoundApplyVO();
                        objApplyVO.m_strApplyID = objRow["applyid"].ToString();
                        // Adjacent rows with the same applyid collapse into one entry.
                        if (objApplyVO.m_strApplyID != strApplyID)
                        {
                            strApplyID = objApplyVO.m_strApplyID;
                            // Nullable text columns become empty strings; status_int, sysfrom_int
                            // and applydate have no null guard, so a null there throws into the
                            // catch.
                            objApplyVO.m_strName = objRow["name"] == DBNull.Value ? "" : objRow["name"].ToString();
                            objApplyVO.m_strSex = objRow["sex"] == DBNull.Value ? "" : objRow["sex"].ToString();
                            objApplyVO.m_strAge = objRow["age"] == DBNull.Value ? "" : objRow["age"].ToString();
                            objApplyVO.m_intStatus = System.Convert.ToInt32(objRow["status_int"]);
                            objApplyVO.m_intSysFrom = System.Convert.ToInt32(objRow["sysfrom_int"]);
                            objApplyVO.m_dtmApplyDate = System.Convert.ToDateTime(objRow["applydate"]).Date;
                            objApplyVO.m_strCardNo = objRow["cardno"] == DBNull.Value ? "" : objRow["cardno"].ToString();
                            objApplyVO.m_strBihNo = objRow["bihno"] == DBNull.Value ? "" : objRow["bihno"].ToString();
                            objApplyVO.m_strTel = objRow["tel"] == DBNull.Value ? "" : objRow["tel"].ToString();
                            objApplyVO.m_strAddress = objRow["address"] == DBNull.Value ? "" : objRow["address"].ToString();
                            objApplyVO.m_strDeptID = objRow["deptid_chr"] == DBNull.Value ? "" : objRow["deptid_chr"].ToString();
                            objApplyVO.m_strPEPATIENTID = objRow["pepatientid_chr"] == DBNull.Value ? "" : objRow["pepatientid_chr"].ToString();
                            objApplyVO.m_strDiagnosepart = objRow["diagnosepart"] == DBNull.Value ? "" : objRow["diagnosepart"].ToString();
                            p_objResult.Add(objApplyVO);
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose(); 
                    objHrpService = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 根据体检号搜索报告单
        [AutoComplete]
        public long m_lngGetReportInfoByRegNO(int p_intStatus, string p_strRegNO, out List<clsUltraSoundReport> p_lstReport, string p_strHjalririaID)
        {
            long lngRes = 0;
            DataTable p_dtbResult = null;
            p_lstReport = null;
            // Inner joins keep only reports whose apply ID links through a type 1 relation and a
            // recipe record to the given registration, filtered by report status.
            string strSql = @"select rpt.reportid_chr,
       rpt.otherid_chr,
       rpt.checkdate_dat,
       rpt.checkroom_chr,
       rpt.applyid_chr,
       rpt.applydepartment_chr,
       rpt.applydeptid_chr,
       rpt.applydoctor_chr,
       rpt.applydoctorid_chr,
       rpt.applydate_dat,
       rpt.applypurpose_chr,
       rpt.sourcetype_chr,
       rpt.patientcardid_chr,
       rpt.patientid_chr,
       rpt.inpatientid_chr,
       rpt.inhjalririanumber_chr,
       rpt.bedno_chr,
       rpt.patientname_chr,
       rpt.gender_chr,
       rpt.age_chr,
       rpt.address_chr,
       rpt.telephone_chr,
       rpt.checkpart_chr,
       rpt.previoushistory_chr,
       rpt.clinicaldiagnosis_chr,
       rpt.operationfindings_chr,
       rpt.remark_chr,
       rpt.chargedetail_chr,
       rpt.ultrasoundfindings_chr,
       rpt.ultrasoundprompts_chr,
       rpt.heartsetting_int,
       rpt.heartnumber_int,
       rpt.positivenumber_int,
       rpt.reportdoctorid_chr,
       rpt.reportdoctor_chr,
       rpt.reportdate_dat,
       rpt.status_int,
       rpt.area_chr,
       rpt.m_modelsetting_chr,
       rpt.b_modelsetting_chr,
       rpt.functionsetting_chr,
       rpt.dopplersetting_chr,
       reg.regno_chr
  from t_ris_us_report rpt
 inner join t_opr_attachrelation lre
    on rpt.applyid_chr = lre.attachid_vchr
   and rpt.hjalririaid_chr = lre.hjalririaid_chr
   and lre.attachtype_int = 1
 inner join t_pe_reciperecord rec
    on lre.sourceitemid_vchr = rec.outpatrecipeid_chr
   and lre.hjalririaid_chr = rec.hjalririaid_chr
 inner join t_pe_register reg
    on rec.regno_chr = reg.regno_chr
   and rec.hjalririaid_chr = reg.hjalririaid_chr
   and reg.regno_chr = ?
 where rpt.status_int = ?
   and rpt.hjalririaid_chr = ?
 order by rpt.applydate_dat

";
            clsHRPTableService objHrpService = null;
            IDataParameter[] m_objParameter = null;
            try
            {
                objHrpService = new clsHRPTableService();
                // Markers in text order: registration number, status, hjalririaid_chr.
                objHrpService.CreateDatabaseParameter(3, out m_objParameter);
                m_objParameter[0].Value = p_strRegNO;
                m_objParameter[1].Value = p_intStatus;
                m_objParameter[2].Value = p_strHjalririaID;
                lngRes = objHrpService.lngGetDataTableWithParameters(strSql, out p_dtbResult, m_objParameter);
                if (p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    // p_lstReport stays null when no rows come back.
                    p_lstReport = new List<clsUltraSoundReport>();
                    clsUltraSoundReport objRecord = null;
                    foreach (DataRow objRow in p_dtbResult.Rows)
                    {
                        objRecord = m_objDataRow2Record(ref objRecord, objRow);
                        if (objRecord != null)
                        {
                            p_lstReport.Add(objRecord);
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose(); 
                    objHrpService = null;
                }
            }
            return lngRes;
        }
        #endregion
        #region 搜索相似申请单
        [AutoComplete]
        public long m_lngGetSimilarApplyDataByApplyID(string p_strTypeID, string p_strApplyID, out List<clsBultraSoundApplyVO> p_objResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            DataTable p_dtbResult = null;
            p_objResult = null;

            // A blank type list defaults to "3, 4".
            if (string.IsNullOrWhiteSpace(p_strTypeID))
            {
                p_strTypeID = "3, 4";
            }

            // apptemp selects the reference form by applyid, and the outer query returns every
            // pending form with the same card number applied on the same calendar day, trunc
            // dropping the time; the left joins add a registration number where one exists.
            string strSql = @"select /*+ all_rows*/
 app.applyid,
 app.name,
 app.sex,
 app.age,
 lre.status_int,
 lre.sysfrom_int,
 app.applydate,
 app.cardno,
 app.bihno,
 app.tel,
 app.address,
 app.deptid_chr,
 app.pepatientid_chr,
 lre.diagnosepart_vchr as diagnosepart,
 reg.regno_chr
  from ar_common_apply app
 inner join t_opr_attachrelation lre
    on to_char(app.applyid) = lre.attachid_vchr
   and app.hjalririaid_chr = lre.hjalririaid_chr
   and lre.attachtype_int = 1
 inner join (select t.cardno, t.hjalririaid_chr, t.applydate
               from ar_common_apply t
              where t.deleted = 0
                and t.submitted = 1
                and t.status_int = 0
                {0}
                and t.applyid = ?
                and t.hjalririaid_chr = ?) apptemp
    on app.cardno = apptemp.cardno
   and app.hjalririaid_chr = apptemp.hjalririaid_chr
   and trunc(app.applydate) = trunc(apptemp.applydate)
  left join t_pe_reciperecord rec
    on lre.sourceitemid_vchr = rec.outpatrecipeid_chr
   and lre.hjalririaid_chr = rec.hjalririaid_chr
  left join t_pe_register reg
    on rec.regno_chr = reg.regno_chr
   and rec.hjalririaid_chr = reg.hjalririaid_chr
 where app.deleted = 0
   and app.submitted = 1
   and app.status_int = 0
   {1}
   and app.hjalririaid_chr = ?
   and (app.execdeptid is null or exists
        (select 1
           from t_bse_deptdesc c
          where app.execdeptid = c.deptid_chr
            and c.hjalririaid_chr = ?))
";
            List<object> lstType = new List<object>();
            p_strTypeID = m_strBuildInList(p_strTypeID, lstType);
            // The same placeholder text fills both {0} and {1}, but lstType holds each value once,
            // so the loop below binds every type value twice.
            strSql = string.Format(strSql, string.Format("and t.typeid in ({0}) ", p_strTypeID), string.Format("and app.typeid in ({0}) ", p_strTypeID));

            clsHRPTableService objHrpService = null;
            IDataParameter[] m_objParameter = null;
            try
            {
                objHrpService = new clsHRPTableService();
                int intTypeCount = lstType.Count;
                // Layout for n type values: slots 0 to n-1 hold the types for the subquery, n the
                // apply ID, n+1 hjalririaid_chr, n+2 to 2n+1 the types again, then two
                // hjalririaid_chr values. Example n = 2: eight slots.
                objHrpService.CreateDatabaseParameter(4 + 2 * intTypeCount, out m_objParameter);
                for (int intID = 0; intID < intTypeCount; intID++)
                {
                    m_objParameter[intID].Value = lstType[intID];
                    m_objParameter[intTypeCount + 2 + intID].Value = lstType[intID];
                }
                m_objParameter[intTypeCount].Value = p_strApplyID;
                m_objParameter[intTypeCount + 1].Value = p_strHjalririaID;
                m_objParameter[2 * intTypeCount + 2].Value = p_strHjalririaID;
                m_objParameter[2 * intTypeCount + 3].Value = p_strHjalririaID;
                lngRes = objHrpService.lngGetDataTableWithParameters(strSql, out p_dtbResult, m_objParameter);
                // An empty list, not null, is returned when no forms match.
                p_objResult = new List<clsBultraSoundApplyVO>();
                if (p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    string strApplyID = string.Empty;
                    foreach (DataRow objRow in p_dtbResult.Rows)
                    {
                        clsBultraSoundApplyVO objApplyVO = new clsBultraSoundApplyVO();
                        objApplyVO.m_strApplyID = objRow["applyid"].ToString();
                        // Adjacent rows with the same applyid collapse into one entry.
                        if (objApplyVO.m_strApplyID != strApplyID)
                        {
                            strApplyID = objApplyVO.m_strApplyID;
                            objApplyVO.m_strName = objRow["name"] == DBNull.Value ? "" : objRow["name"].ToString();
                            objApplyVO.m_strSex = objRow["sex"] == DBNull.Value ? "" : objRow["sex"].ToString();
                            objApplyVO.m_strAge = objRow["age"] == DBNull.Value ? "" : objRow["age"].ToString();
                            objApplyVO.m_intStatus = System.Convert.ToInt32(objRow["status_int"]);
                            objApplyVO.m_intSysFrom = System.Convert.ToInt32(objRow["sysfrom_int"]);
                            objApplyVO.m_dtmApplyDate = System.Convert.ToDateTime(objRow["applydate"]).Date;
                            objApplyVO.m_strCardNo = objRow["cardno"] == DBNull.Value ? "" : objRow["cardno"].ToString();
                            objApplyVO.m_strBihNo = objRow["bihno"] == DBNull.Value ? "" : objRow["bihno"].ToString();
                            objApplyVO.m_strTel = objRow["tel"] == DBNull.Value ? "" : objRow["tel"].ToString();
                            objApplyVO.m_strAddress = objRow["address"] == DBNull.Value ? "" : objRow["address"].ToString();
                            objApplyVO.m_strDeptID = objRow["deptid_chr"] == DBNull.Value ? "" : objRow["deptid_chr"].ToString();
                            objApplyVO.m_strPEPATIENTID = objRow["pepatientid_chr"] == DBNull.Value ? "" : objRow["pepatientid_chr"].ToString();
                            objApplyVO.m_strDiagnosepart = objRow["diagnosepart"] == DBNull.Value ? "" : objRow["diagnosepart"].ToString();
                            p_objResult.Add(objApplyVO);
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose(); 
                    objHrpService = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 根据体搜索报告单
        [AutoComplete]
        public long m_lngGetSimilarReportInfoByRptID(int p_intStatus, string p_strReportID, out List<clsUltraSoundReport> p_lstReport, string p_strHjalririaID)
        {
            long lngRes = 0;
            DataTable p_dtbResult = null;
            p_lstReport = null;
            // rpttemp picks the reference report, which must have status_int 0; the results are
            // reports of the same patient checked on the same calendar day with status
            // p_intStatus. The inner join to t_opr_attachrelation keeps only reports whose
            // applyid_chr has a type 1 relation.
            string strSql = @"select rpt.reportid_chr,
       rpt.otherid_chr,
       rpt.checkdate_dat,
       rpt.checkroom_chr,
       rpt.applyid_chr,
       rpt.applydepartment_chr,
       rpt.applydeptid_chr,
       rpt.applydoctor_chr,
       rpt.applydoctorid_chr,
       rpt.applydate_dat,
       rpt.applypurpose_chr,
       rpt.sourcetype_chr,
       rpt.patientcardid_chr,
       rpt.patientid_chr,
       rpt.inpatientid_chr,
       rpt.inhjalririanumber_chr,
       rpt.bedno_chr,
       rpt.patientname_chr,
       rpt.gender_chr,
       rpt.age_chr,
       rpt.address_chr,
       rpt.telephone_chr,
       rpt.checkpart_chr,
       rpt.previoushistory_chr,
       rpt.clinicaldiagnosis_chr,
       rpt.operationfindings_chr,
       rpt.remark_chr,
       rpt.chargedetail_chr,
       rpt.ultrasoundfindings_chr,
       rpt.ultrasoundprompts_chr,
       rpt.heartsetting_int,
       rpt.heartnumber_int,
       rpt.positivenumber_int,
       rpt.reportdoctorid_chr,
       rpt.reportdoctor_chr,
       rpt.reportdate_dat,
       rpt.status_int,
       rpt.area_chr,
       rpt.m_modelsetting_chr,
       rpt.b_modelsetting_chr,
       rpt.functionsetting_chr,
       rpt.dopplersetting_chr,
       reg.regno_chr
  from t_ris_us_report rpt
 inner join t_opr_attachrelation lre
    on rpt.applyid_chr = lre.attachid_vchr
   and rpt.hjalririaid_chr = lre.hjalririaid_chr
   and lre.attachtype_int = 1
 inner join (select t.patientcardid_chr,
                    t.patientid_chr,
                    t.checkdate_dat,
                    t.reportdate_dat,
                    t.hjalririaid_chr
               from t_ris_us_report t
              where t.status_int = 0
                and t.reportid_chr = ?
                and t.hjalririaid_chr = ?) rpttemp
    on rpt.patientid_chr = rpttemp.patientid_chr
   and rpt.hjalririaid_chr = rpttemp.hjalririaid_chr
   and trunc(rpt.checkdate_dat) = trunc(rpttemp.checkdate_dat)
  left join t_pe_reciperecord rec
    on lre.sourceitemid_vchr = rec.outpatrecipeid_chr
   and lre.hjalririaid_chr = rec.hjalririaid_chr
  left join t_pe_register reg
    on rec.regno_chr = reg.regno_chr
   and rec.hjalririaid_chr = reg.hjalririaid_chr
 where rpt.status_int = ?
   and rpt.hjalririaid_chr = ?
 order by rpt.applydate_dat
";
            clsHRPTableService objHrpService = null;
            IDataParameter[] m_objParameter = null;
            try
            {
                objHrpService = new clsHRPTableService();
                // Markers in text order: report ID and hjalririaid_chr for rpttemp, then status
                // and hjalririaid_chr for the outer query.
                objHrpService.CreateDatabaseParameter(4, out m_objParameter);
                m_objParameter[0].Value = p_strReportID;
                m_objParameter[1].Value = p_strHjalririaID;
                m_objParameter[2].Value = p_intStatus;
                m_objParameter[3].Value = p_strHjalririaID;
                lngRes = objHrpService.lngGetDataTableWithParameters(strSql, out p_dtbResult, m_objParameter);
                if (p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    // p_lstReport stays null when no rows come back.
                    p_lstReport = new List<clsUltraSoundReport>();
                    clsUltraSoundReport objRecord = null;
                    foreach (DataRow objRow in p_dtbResult.Rows)
                    {
                        objRecord = m_objDataRow2Record(ref objRecord, objRow);
                        if (objRecord != null)
                        {
                            p_lstReport.Add(objRecord);
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose(); 
                    objHrpService = null;
                }
            }
            return lngRes;
        }
        #endregion
        #region 根据申请单ID 搜索申请单
        [AutoComplete]
        public long m_lngGetApplyDataByApplyID(string p_strTypeID, string p_strApplyID, out List<clsBultraSoundApplyVO> p_objResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            DataTable p_dtbResult = null;
            p_objResult = null;
            // A blank type list defaults to "3, 4".
            if (string.IsNullOrWhiteSpace(p_strTypeID))
            {
                p_strTypeID = "3, 4";
            }
            List<object> lstType = new List<object>();
            p_strTypeID = m_strBuildInList(p_strTypeID, lstType);
            // Reads one pending form by apply ID, limited to the given types and to forms with no
            // executing department or one of the same hjalririaid_chr; the left joins add a
            // registration number where one exists.
            string strSql = @"select /*+ all_rows*/
 app.applyid,
 app.name,
 app.sex,
 app.age,
 lre.status_int,
 lre.sysfrom_int,
 app.applydate,
 app.cardno,
 app.bihno,
 app.tel,
 app.address,
 app.deptid_chr,
 app.pepatientid_chr,
 lre.diagnosepart_vchr as diagnosepart,
 reg.regno_chr
  from ar_common_apply app
 inner join t_opr_attachrelation lre
    on to_char(app.applyid) = lre.attachid_vchr
   and app.hjalririaid_chr = lre.hjalririaid_chr
   and lre.attachtype_int = 1
  left join t_pe_reciperecord rec
    on lre.sourceitemid_vchr = rec.outpatrecipeid_chr
   and lre.hjalririaid_chr = rec.hjalririaid_chr
  left join t_pe_register reg
    on rec.regno_chr = reg.regno_chr
   and rec.hjalririaid_chr = reg.hjalririaid_chr
 where app.deleted = 0
   and app.submitted = 1
   and app.status_int = 0
   {0}
   and app.applyid = ?
   and app.hjalririaid_chr = ?
   and (app.execdeptid is null or exists
        (select 1
           from t_bse_deptdesc c
          where app.execdeptid = c.deptid_chr
            and c.hjalririaid_chr = ?))
";
            strSql = string.Format(strSql, string.Format("and app.typeid in ({0}) ", p_strTypeID));

            clsHRPTableService objHrpService = null;
            IDataParameter[] m_objParameter = null;
            try
            {
                objHrpService = new clsHRPTableService();
                // Slots: the type values first, then the apply ID and two hjalririaid_chr values.
                // Example with the default types: five slots.
                objHrpService.CreateDatabaseParameter(3 + lstType.Count, out m_objParameter);
                for (int intID = 0; intID < lstType.Count; intID++)
                {
                    m_objParameter[intID].Value = lstType[intID];
                }
                m_objParameter[lstType.Count].Value = p_strApplyID;
                m_objParameter[lstType.Count + 1].Value = p_strHjalririaID;
                m_objParameter[lstType.Count + 2].Value = p_strHjalririaID;
                lngRes = objHrpService.lngGetDataTableWithParameters(strSql, out p_dtbResult, m_objParameter);
                // An empty list, not null, is returned when the form does not qualify.
                p_objResult = new List<clsBultraSoundApplyVO>();
                if (p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    string strApplyID = string.Empty;
                    foreach (DataRow objRow in p_dtbResult.Rows)
                    {
                        clsBultraSoundApplyVO objApplyVO = new clsBultraSoundApplyVO();
                        objApplyVO.m_strApplyID = objRow["applyid"].ToString();
                        if (objApplyVO.m_strApplyID != strApplyID)
                        {
                            strApplyID = objApplyVO.m_strApplyID;
                            objApplyVO.m_strName = objRow["name"] == DBNull.Value ? "" : objRow["name"].ToString();
                            objApplyVO.m_strSex = objRow["sex"] == DBNull.Value ? "" : objRow["sex"].ToString();
                            objApplyVO.m_strAge = objRow["age"] == DBNull.Value ? "" : objRow["age"].ToString();
                            objApplyVO.m_intStatus = System.Convert.ToInt32(objRow["status_int"]);
                            objApplyVO.m_intSysFrom = System.Convert.ToInt32(objRow["sysfrom_int"]);
                            objApplyVO.m_dtmApplyDate = System.Convert.ToDateTime(objRow["applydate"]).Date;
                            objApplyVO.m_strCardNo = objRow["cardno"] == DBNull.Value ? "" : objRow["cardno"].ToString();
                            objApplyVO.m_strBihNo = objRow["bihno"] == DBNull.Value ? "" : objRow["bihno"].ToString();
                            objApplyVO.m_strTel = objRow["tel"] == DBNull.Value ? "" : objRow["tel"].ToString();
                            objApplyVO.m_strAddress = objRow["address"] == DBNull.Value ? "" : objRow["address"].ToString();
                            objApplyVO.m_strDeptID = objRow["deptid_chr"] == DBNull.Value ? "" : objRow["deptid_chr"].ToString();
                            objApplyVO.m_strPEPATIENTID = objRow["pepatientid_chr"] == DBNull.Value ? "" : objRow["pepatientid_chr"].ToString();
                            objApplyVO.m_strDiagnosepart = objRow["diagnosepart"] == DBNull.Value ? "" : objRow["diagnosepart"].ToString();
                            p_objResult.Add(objApplyVO);
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose(); 
                    objHrpService = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 根据报告ID搜索报告单
        [AutoComplete]
        public long m_lngGetReportInfoByRptID(string p_strReportID, out List<clsUltraSoundReport> p_lstReport, string p_strHjalririaID)
        {
            long lngRes = 0;
            DataTable p_dtbResult = null;
            p_lstReport = null;
            // No status filter here, unlike m_lngGetReport; a report without a type 1 attachment
            // relation is not returned because that join is inner, while the registration number
            // comes through left joins.
            string strSql = @"select rpt.reportid_chr,
       rpt.otherid_chr,
       rpt.checkdate_dat,
       rpt.checkroom_chr,
       rpt.applyid_chr,
       rpt.applydepartment_chr,
       rpt.applydeptid_chr,
       rpt.applydoctor_chr,
       rpt.applydoctorid_chr,
       rpt.applydate_dat,
       rpt.applypurpose_chr,
       rpt.sourcetype_chr,
       rpt.patientcardid_chr,
       rpt.patientid_chr,
       rpt.inpatientid_chr,
       rpt.inhjalririanumber_chr,
       rpt.bedno_chr,
       rpt.patientname_chr,
       rpt.gender_chr,
       rpt.age_chr,
       rpt.address_chr,
       rpt.telephone_chr,
       rpt.checkpart_chr,
       rpt.previoushistory_chr,
       rpt.clinicaldiagnosis_chr,
       rpt.operationfindings_chr,
       rpt.remark_chr,
       rpt.chargedetail_chr,
       rpt.ultrasoundfindings_chr,
       rpt.ultrasoundprompts_chr,
       rpt.heartsetting_int,
       rpt.heartnumber_int,
       rpt.positivenumber_int,
       rpt.reportdoctorid_chr,
       rpt.reportdoctor_chr,
       rpt.reportdate_dat,
       rpt.status_int,
       rpt.area_chr,
       rpt.m_modelsetting_chr,
       rpt.b_modelsetting_chr,
       rpt.functionsetting_chr,
       rpt.dopplersetting_chr,
       reg.regno_chr
  from t_ris_us_report rpt
 inner join t_opr_attachrelation lre
    on rpt.applyid_chr = lre.attachid_vchr
   and rpt.hjalririaid_chr = lre.hjalririaid_chr
   and lre.attachtype_int = 1
  left join t_pe_reciperecord rec
    on lre.sourceitemid_vchr = rec.outpatrecipeid_chr
   and lre.hjalririaid_chr = rec.hjalririaid_chr
  left join t_pe_register reg
    on rec.regno_chr = reg.regno_chr
   and rec.hjalririaid_chr = reg.hjalririaid_chr
 where rpt.reportid_chr = ?
   and rpt.hjalririaid_chr = ?
";
            clsHRPTableService objHrpService = null;
            IDataParameter[] m_objParameter = null;
            try
            {
                objHrpService = new clsHRPTableService();
                // Two slots: report ID, then hjalririaid_chr.
                objHrpService.CreateDatabaseParameter(2, out m_objParameter);
                m_objParameter[0].Value = p_strReportID;
                m_objParameter[1].Value = p_strHjalririaID;
                lngRes = objHrpService.lngGetDataTableWithParameters(strSql, out p_dtbResult, m_objParameter);
                // A report ID normally yields one row, but every returned row is mapped, so one
                // report with several type 1 relations appears more than once.
                if (p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    p_lstReport = new List<clsUltraSoundReport>();
                    clsUltraSoundReport objRecord = null;
                    foreach (DataRow objRow in p_dtbResult.Rows)
                    {
                        objRecord = m_objDataRow2Record(ref objRecord, objRow);
                        if (objRecord != null)
                        {
                            p_lstReport.Add(objRecord);
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose(); 
                    objHrpService = null;
                }
            }
            return lngRes;
        }
        #endregion
    }
}
