/*
 * Middle-tier service methods that read and write community health-record data. Each method builds
 * SQL with positional ? parameters, runs it through a clsHRPTableService, and returns a long
 * status, where a value of zero or less means failure. Exceptions are logged with clsLogText and
 * are not rethrown. m_lngGetNeedVisit is the most involved: it finds a custom follow-up form,
 * gathers each patient's latest filing of it, and keeps only those whose last visit is older than
 * a cutoff. The cutoff depends on the chosen form and, for the tumour card, on a value stored with
 * the filing.
 */
using System;
using System.Linq;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemService;

namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    public partial class clsInhabitantRecordServ : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 根据统计条件，统计需要访视的居民
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="m_strStatus"></param>
        /// <param name="p_dtNeedVisitInfo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetNeedVisit(IPrincipal p_objPrincipal,int m_strStatus, out DataTable p_dtNeedVisitInfo)
        {
            // Reused for every query in the method; each new statement overwrites it before it
            // runs.
            string p_strSQL = "";

            // The output schema is built before the privilege check. A caller turned away by that
            // check still gets this empty, columned table back.
            p_dtNeedVisitInfo = new DataTable();
            p_dtNeedVisitInfo.Columns.Add("inhabitantcode_chr");
            p_dtNeedVisitInfo.Columns.Add("lastname_vchr");
            p_dtNeedVisitInfo.Columns.Add("idcard_chr");
            p_dtNeedVisitInfo.Columns.Add("sex_chr");
            p_dtNeedVisitInfo.Columns.Add("birth_dat");
            p_dtNeedVisitInfo.Columns.Add("homephone_vchr");
            p_dtNeedVisitInfo.Columns.Add("homeaddress_vchr");
            // Only lastdate is typed as DateTime, so the later Select filters compare it as a
            // date. Every other column holds strings.
            p_dtNeedVisitInfo.Columns.Add("lastdate", typeof(DateTime));

            clsHRPTableService objTableService = new clsHRPTableService();
            IDataParameter[] p_objCollectionParams = null;

            long lngRes = 0;

            try
            {

                // A non-positive result ends the method at once, and that result becomes the
                // return value.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetNeedVisit");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                DataTable dtResult = null;
                string strFormName = "";

                // Maps the status code to a LIKE pattern ending in %, so any form name beginning
                // with the text matches. For codes above 3, neither filter branch further down
                // runs, so the returned table is empty.
                switch (m_strStatus)
                {
                    //获取 糖尿病个人信息补充表 检诊单位评估之间是否起始大于3个月
                    case 0:
                        strFormName = "2型糖尿病患者随访服务记录表%";
                        break;
                    //获取 高血压程序中的 发放时间间隔起始时间大于3个月
                    case 1:
                        strFormName = "高血压患者随访服务记录表%";
                        break;
                    //获取 重性精神病  执行时间间隔起始时间大于3个月（对应的时间选项）
                    case 2:
                        strFormName = "重性精神疾病患者个人信息补充表%";
                        break;
                    case 3:
                        strFormName = "广州市肿瘤病人随访卡%";
                        break;
                }
                // The follow-up queries use only the first form_id returned. Forms with STATUS
                // other than 0 are excluded.
                p_strSQL = " select form_id from customform where form_name like '"+strFormName+"' and STATUS = 0";
                lngRes = objTableService.lngGetDataTableWithoutParameters(p_strSQL, ref dtResult);
                if (lngRes > 0 && dtResult !=null && dtResult.Rows.Count > 0)
                {
                    string strFormId = dtResult.Rows[0][0].ToString();

                    //-------------查出所有记录----------------
                    p_strSQL = " select distinct patientid from customform_data where customform_data.form_id = ? ";
                    p_objCollectionParams = null;
                    // One positional parameter, bound to the form id found above.
                    objTableService.CreateDatabaseParameter(1, ref p_objCollectionParams);
                    p_objCollectionParams[0].Value = strFormId;
                    lngRes = objTableService.lngGetDataTableWithParameters(p_strSQL, ref dtResult, p_objCollectionParams);
                    int count = dtResult.Rows.Count;
                    if (lngRes > 0 && dtResult != null && count > 0)
                    {
                        // Makes one database round trip per distinct patient who has filed the
                        // form.
                        for (int i = 0; i < count; i++)
                        {
                            //获取 patientId
                            string patientId = dtResult.Rows[i]["patientid"].ToString();
                            //通过 patientId获取 id，name等基础信息
                            p_strSQL = @" select t.inhabitantcode_chr,b.lastname_vchr,b.idcard_chr,b.sex_chr,b.birth_dat,
                                              t.homephone_vchr,b.homeaddress_vchr,a.createdate as lastdate
                                              from customform_data a 
                                             join t_bse_patient b on b.patientid_chr =a.patientid
                                             join t_cs_inhabitantrecord_new t on b.patientid_chr =t.patientid_chr 
                                             where a.form_id = ? and a.patientid = ? and a.createdate =(select max(createdate) from customform_data where customform_data.form_id = ? and patientid = ? ) ";

                            // The four parameters fill the ? marks in order: form, patient, then
                            // form and patient again for the subquery. The subquery selects the
                            // newest createdate, so the row describes the latest filing. The joins
                            // are inner joins, so a patient missing from t_bse_patient or
                            // t_cs_inhabitantrecord_new yields no row and is skipped.
                            p_objCollectionParams = null;
                            objTableService.CreateDatabaseParameter(4, ref p_objCollectionParams);
                            p_objCollectionParams[0].Value = strFormId;
                            p_objCollectionParams[1].Value = patientId;
                            p_objCollectionParams[2].Value = strFormId;
                            p_objCollectionParams[3].Value = patientId;

                            DataTable dtPatient = null;
                            lngRes = objTableService.lngGetDataTableWithParameters(p_strSQL, ref dtPatient, p_objCollectionParams);

                            // If several rows share the newest createdate, only the first is
                            // copied.
                            if (lngRes > 0 && dtPatient != null && dtPatient.Rows.Count > 0)
                            {
                                DataRow dr = p_dtNeedVisitInfo.NewRow();
                                dr["inhabitantcode_chr"] = dtPatient.Rows[0]["inhabitantcode_chr"].ToString();
                                dr["lastname_vchr"] = dtPatient.Rows[0]["lastname_vchr"].ToString();
                                dr["idcard_chr"] = dtPatient.Rows[0]["idcard_chr"].ToString();
                                dr["sex_chr"] = dtPatient.Rows[0]["sex_chr"].ToString();
                                dr["birth_dat"] = dtPatient.Rows[0]["birth_dat"].ToString();
                                dr["homephone_vchr"] = dtPatient.Rows[0]["homephone_vchr"].ToString();
                                dr["homeaddress_vchr"] = dtPatient.Rows[0]["homeaddress_vchr"].ToString();
                                // The value is converted to a string, and the DateTime column
                                // turns it back into a DateTime when it is assigned.
                                dr["lastdate"] = dtPatient.Rows[0]["lastdate"].ToString();
                                p_dtNeedVisitInfo.Rows.Add(dr);
                            }
                        }
                    }

                }

                

                //----------------------------------------------------
                DataTable dtAns = p_dtNeedVisitInfo.Clone();
                // The cutoff date. A row qualifies when its lastdate is on or before the cutoff,
                // so a visit made exactly at the cutoff counts as due.
                DateTime actualYouAreReading = new DateTime();
                // Codes 0, 1 and 2 share a flat three-month interval. For example, with a cutoff
                // of today minus three months, a patient last seen four months ago is kept and one
                // seen two months ago is dropped.
                if (m_strStatus < 3)
                {
                    actualYouAreReading = DateTime.Now.AddMonths(-3);
                    // The cutoff is written into the filter text with DateTime.ToString. DataTable
                    // parses it back and compares it with the typed lastdate column.
                    DataRow[] dr = p_dtNeedVisitInfo.Select(" lastdate <='" + actualYouAreReading.ToString() + "'");
                    for (int j = 0; j < dr.Length; j++)
                    {
                        // ImportRow copies the row into dtAns, which shares the schema of the
                        // unfiltered table.
                        dtAns.ImportRow(dr[j]);
                    }
                }
                else if (m_strStatus == 3)
                {
                    // For the tumour card, each patient's interval depends on a number stored in a
                    // detail control of their latest filing. That filing is located only by its
                    // createdate matching lastdate.
                    for (int j = 0; j < p_dtNeedVisitInfo.Rows.Count; j++)
                    {
                        p_objCollectionParams = null;
                        objTableService.CreateDatabaseParameter(1, ref p_objCollectionParams);
                        // Typed as DateTime, so the lookup compares dates with createdate_dat
                        // rather than strings.
                        p_objCollectionParams[0].DbType = DbType.DateTime;
                        p_objCollectionParams[0].Value = p_dtNeedVisitInfo.Rows[j]["lastdate"];

                        // Reads the value of control ctlRichTextBox5 on the named card. When
                        // several detail rows share the timestamp, only the first one is used
                        // below.
                        p_strSQL = @" select t.controlvalue_vchr from customform_data_details t 
                                        where formname_vchr = '广州市肿瘤病人随访卡' and controldescpt_vchr = 'ctlRichTextBox5'                              
                                        and t.createdate_dat = ?";
                        dtResult = null;
                        lngRes = 0;
                        lngRes = objTableService.lngGetDataTableWithParameters(p_strSQL, ref dtResult, p_objCollectionParams);

                        // A patient with no matching detail row is not added to the result,
                        // whatever their last visit date.
                        if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                        {
                            double dblPh;
                            // Text that does not parse gives 0, and a fractional value is
                            // truncated. For example, "85.5" becomes 85, "79.9" becomes 79, and
                            // "abc" becomes 0.
                            int ph = double.TryParse(dtResult.Rows[0]["controlvalue_vchr"].ToString(), out dblPh) ? (int)dblPh : 0;
                            // A value of 80 or more allows one year between visits. From 50 to 79
                            // allows six months. Anything lower, including unparsed text, allows
                            // three months.
                            if (ph >= 80)
                            {
                                actualYouAreReading = DateTime.Now.AddYears(-1);
                                // The filter pairs the cutoff with this row's inhabitant code.
                                // Only the first matching row is imported.
                                DataRow[] dr = p_dtNeedVisitInfo.Select(" lastdate <='" + actualYouAreReading.ToString() + "' and inhabitantcode_chr = '" + p_dtNeedVisitInfo.Rows[j]["inhabitantcode_chr"].ToString() + "'");
                                if (dr.Length > 0)
                                {
                                    dtAns.ImportRow(dr[0]);
                                }
                            }
                            else if (ph >= 50)
                            {
                                // Six-month cutoff for values from 50 up to 79.
                                actualYouAreReading = DateTime.Now.AddMonths(-6);
                                DataRow[] dr = p_dtNeedVisitInfo.Select(" lastdate <='" + actualYouAreReading.ToString() + "' and inhabitantcode_chr = '" + p_dtNeedVisitInfo.Rows[j]["inhabitantcode_chr"].ToString() + "'");
                                if (dr.Length > 0)
                                {
                                    dtAns.ImportRow(dr[0]);
                                }
                            }
                            else
                            {
                                // Three-month cutoff, the same interval used by the other forms.
                                actualYouAreReading = DateTime.Now.AddMonths(-3);
                                DataRow[] dr = p_dtNeedVisitInfo.Select(" lastdate <='" + actualYouAreReading.ToString() + "' and inhabitantcode_chr = '" + p_dtNeedVisitInfo.Rows[j]["inhabitantcode_chr"].ToString() + "'");
                                if (dr.Length > 0)
                                {
                                    dtAns.ImportRow(dr[0]);
                                }
                            }
                        }
                    }
                }


                //=============返回表===============
                p_dtNeedVisitInfo = dtAns;

                // The out parameter has just been pointed at the filtered copy, so a successful
                // call returns only overdue patients and never the full list.
                objTableService.Dispose(); objTableService = null;                
            }
            catch (Exception objex)
            {
                // Logged and swallowed. The out table keeps whatever it held when the exception
                // was raised, and the return value is the last status assigned.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objex);
            }

            // The returned status is that of the last query executed, for example the final
            // patient lookup or detail lookup.
            return lngRes;
        }

        /// <summary>
        /// 为每个发放过健康档案的居民增加发放记录
        /// </summary>
        [AutoComplete]
        public long m_lngInsertArchivesUtilizationRatio(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strOperator)
        {
            // Stays 0 if an exception is raised before any call returns a status.
            long lngRes = 0;
            string strSQL = "";

            try
            {
                int iFlag = 0;
                // Fetches the next value of seq_cs_public through clsPublicRecordServ into iFlag,
                // which becomes the new row's SEQ_ID. On failure, the method returns without
                // inserting anything.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out iFlag);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // createdate comes from the database's sysdate, not the server clock. The three ?
                // marks take the sequence value, inhabitant id and operator, in that order.
                strSQL = " insert into t_cs_inhabituser(SEQ_ID, inhabitantid, createdate, operater) values(?, ?, sysdate, ?)";

                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPService.CreateDatabaseParameter(3, ref objParams);
                objParams[0].Value = iFlag;
                objParams[1].Value = p_strInhabitantID;
                objParams[2].Value = p_strOperator;

                long lngEff = 0;
                // lngEff receives the count of affected rows. Success is judged only by lngRes.
                lngRes = objHRPService.lngExecuteParameterSQL(strSQL, ref lngEff, objParams);
                // A failed insert returns its status at once. The service object is disposed only
                // on the success branch.
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                else
                {
                    objHRPService.Dispose();
                    objHRPService = null;
                }
            }
            catch (Exception objex)
            {
                // The exception is logged and not rethrown. The caller receives whatever status
                // lngRes held at that point.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objex);
                objLogText = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取相同的户主住址的家庭列表,取住址的基础信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetSameHomeAddressFamilyRecord(string p_strCommunityCode, string p_strHomeAddress, out DataTable p_dtRecord)
        {
            // Stays null whenever the method returns before the query runs.
            p_dtRecord = null;

            // A missing community code or address returns 0 without touching the database. Unlike
            // the other query methods here, this one takes no principal and makes no privilege
            // check.
            if (string.IsNullOrEmpty(p_strCommunityCode) || string.IsNullOrEmpty(p_strHomeAddress))
            {
                return 0;
            }

            long lngRes = 0;

            try
            {
                // Matches active family records (status_int = 1) in the given community whose
                // address equals the argument exactly. The left outer joins attach dictionary
                // names for six coded columns, so a code with no dictionary entry gives a null
                // name instead of dropping the family.
                string strSQL = @" select
                                    t.familycord_chr,
                                    t.communitycode_chr,
                                    t.inhabitantcode_chr,
                                    t.fixphone_vchr,
                                    t.mobilephone_vchr,
                                    t.postalcode_chr,
                                    t.homeaddress_vchr,
                                    t.membercount_int,
                                    t.entironment_int,
                                    t.familytype_int,
                                    t.familyhouse_int,
                                    t.housearea_int,
                                    t.drinking_int,
                                    t.earning_int,
                                    t.elding_int,
                                    t.washroom_int,
                                    t.distance_int,
                                    t.moveout_int,
                                    t.moveoutdate_dat,
                                    t.status_int,t.householdername_vchr,t.createorgan_vchr,t.membercount2_int,t.entryperson_chr,
                                    c.dictname_vchr familytype,
                                    d.dictname_vchr familyhouse,
                                    e.dictname_vchr drinking,
                                    f.dictname_vchr earning,
                                    g.dictname_vchr elding,
                                    i.dictname_vchr distance
                                from t_cs_familyrecord t
                                left outer join t_cs_dict c on t.familytype_int = c.dictseqid_chr
                                left outer join t_cs_dict d on t.familyhouse_int = d.dictseqid_chr
                                left outer join t_cs_dict e on t.drinking_int = e.dictseqid_chr
                                left outer join t_cs_dict f on t.earning_int = f.dictseqid_chr
                                left outer join t_cs_dict g on t.elding_int = g.dictseqid_chr
                                left outer join t_cs_dict i on t.distance_int = i.dictseqid_chr
                                where t.status_int = 1 and communitycode_chr = ? and t.homeaddress_vchr = ?";

                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The two parameters follow the order of the ? marks: community code, then home
                // address.
                objHRPService.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_strCommunityCode;
                objParams[1].Value = p_strHomeAddress;

                // The query result is written straight into the out table, and its status becomes
                // the return value.
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, ref p_dtRecord, objParams);
                
                objHRPService.Dispose(); objHRPService = null;
            }
            catch (Exception objex)
            {
                // The exception is logged and swallowed. The caller receives the status held when
                // it was raised.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objex);
                objLogText = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Returns two tables of inhabitant history rows, one per management-level flag, each with
        /// a formatted date and employee label.
        /// </summary>
        [AutoComplete]
        public long m_lngGetZKHistory(IPrincipal p_objPrincipal, string p_strinbabitantID, out DataTable dtZK1, out DataTable dtZK2)
        {
            // Both tables stay null if the method returns before the corresponding query runs.
            dtZK1 = null;
            dtZK2 = null;


            long lngRes = 0;

            // An empty inhabitant id returns 0 before the privilege check and without any query.
            if (string.IsNullOrEmpty(p_strinbabitantID))
            {
                return lngRes;
            } 
                // Selects history rows whose level-1 flag equals 1 for this inhabitant. The zk
                // column joins the level-1 date, formatted yyyy-mm-dd, and the modifying
                // employee's last name with a dash. The left join keeps rows that have no matching
                // employee.
                string strSQL = @" select t_cs_inhabitantrecord_history.manageleave1_vchr,to_char(t_cs_inhabitantrecord_history.manageleave1_date,'yyyy-mm-dd') ||'-'|| t_bse_employee.lastname_vchr as zk  from t_cs_inhabitantrecord_history left join t_bse_employee on t_bse_employee.EMPID_CHR =t_cs_inhabitantrecord_history.modifyuserid_chr  where t_cs_inhabitantrecord_history.manageleave1_vchr =1 and t_cs_inhabitantrecord_history.inhabitantcode_chr =? ";

            try
            {
                // Failing this check returns before either query, leaving both out tables null.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetZKHistory");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPService.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strinbabitantID;

                // If the first query fails, the method returns before the second query runs,
                // leaving dtZK2 null.
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, ref dtZK1, objParams);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // The same query shape, applied to the level-2 flag and date columns.
                strSQL = @" select t_cs_inhabitantrecord_history.manageleave2_vchr,to_char(t_cs_inhabitantrecord_history.manageleave2_date,'yyyy-mm-dd') ||'-'|| t_bse_employee.lastname_vchr as zk  from t_cs_inhabitantrecord_history left join t_bse_employee on t_bse_employee.EMPID_CHR =t_cs_inhabitantrecord_history.modifyuserid_chr  where t_cs_inhabitantrecord_history.manageleave2_vchr =1 and t_cs_inhabitantrecord_history.inhabitantcode_chr =? ";
                // Rebuilds the parameter array for the second statement and rebinds the same
                // inhabitant id.
                objParams = null;
                objHRPService.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strinbabitantID;

                // The returned status reflects this second query once the first has succeeded.
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, ref dtZK2, objParams);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                objHRPService.Dispose(); objHRPService = null;
            }
            catch (Exception objex)
            {
                // Logged and swallowed. Either out table may already be filled when the exception
                // is raised.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objex);
            }

            return lngRes;
        }

        /// <summary>
        /// Fetches the single most recent hypertension follow-up row for one patient.
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecentGXYRecordByPatientID(IPrincipal p_objPrincipal, string p_strPateientID, out DataTable p_dtRecord)
        {
            // Stays null when the id is empty or the privilege check fails.
            p_dtRecord = null;
            
            long lngRes = 0;

            // An empty patient id returns 0 before the privilege check.
            if (string.IsNullOrEmpty(p_strPateientID))
            {
                return lngRes;
            }
            // The ordering sits inside the subquery because rownum is assigned before an ORDER BY
            // at the same level applies. This way rownum = 1 keeps the row with the latest
            // opendate_dat, and select * returns every column of that row.
            string strSQL = @"select * from(
                                select * from customform_data_gxy
                                where FORMNAME_VCHR = '高血压患者随访服务记录表' 
                                and PATIENTID = ? 
                                order by opendate_dat desc) where rownum = 1";

            try
            {
                // A non-positive result is returned as is, and no query runs.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetRecentGXYRecordByPatientID");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPService.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strPateientID;

                // A patient with no such record leaves the table without rows.
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, ref p_dtRecord, objParams);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                objHRPService.Dispose(); objHRPService = null;
            }
            catch (Exception objex)
            {
                // The exception is logged and swallowed. The return value is the last status that
                // was assigned.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objex);
            }

            return lngRes;
        }
    }
}
