/*
 * Reads, inserts, updates and soft-deletes the national-standard postpartum 42-day examination
 * records, and looks up pregnancy numbers and check IDs for a resident. Every public method
 * follows the same path: reject empty input with 0, check the caller's privilege by class and
 * method name, bind positional '?' parameters in placeholder order through a fresh
 * clsHRPTableService, and return a long status. Readers only see rows with status_int = 1, which
 * is set by insert and cleared by delete, and they copy the first row into a
 * clsPostpartuminterview42GB_VO. Insert and update each write a snapshot row to
 * t_cs_postpartum42gb_history after the main statement. Exceptions are caught and logged inside
 * each method rather than passed to the caller.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_MCHServer
{
    /// <summary>
    /// 妇保服务类
    /// </summary>
    public partial class clsPregnantWomanManageServ:jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        #region 产后42天首次体检记录

        /// <summary>
        /// 根据孕次获取产后42天体检记录---国标
        /// </summary>
        /// <param name="p_objPirvinci"></param>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_intPregCount"></param>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPostpartum42InterviewRecordGB(IPrincipal p_objPirvinci, string p_strInhabitantID, int p_intPregCount, out clsPostpartuminterview42GB_VO p_objVO)
        {
            // The out value starts as null, so the caller gets null on every early return, when no
            // row matches, and when an exception is thrown before the record object is created.
            p_objVO = null;
            long lngRes = 0;

            // A null or empty resident ID, or a pregnancy count of 0 or less, returns 0 before any
            // privilege check or database call.
            if (p_strInhabitantID == null || p_strInhabitantID == "" || p_intPregCount <= 0)
            {
                return lngRes;
            }

            // The privilege is looked up by this class name and method name; a result of 0 or less
            // is handed back unchanged, with p_objVO still null.
            lngRes = m_lngCheckCallPrivilege(p_objPirvinci, "clsPregnantWomanManageServ", "m_lngGetPostpartum42InterviewRecordGB");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // The Oracle (+) outer join keeps records whose interviewer has no employee row,
                // and their doctor name then comes back null. Sorting by interview date descending
                // makes row 0 the latest active record for this resident and pregnancy. The two
                // '?' placeholders are bound by position: the resident ID first, then the
                // pregnancy count.
                string strSQL = @"select a.seqid_int, a.inhabitantcode_vchr, a.yc_int, a.status_int, a.interviewdate_dat, a.ybjkqk_vchr, a.ybxlzk_vchr, a.xy_vchr, 
                                           a.rf_int, a.rfyc_vchr, a.el_int, a.elyc_vchr, a.zg_int, a.zgyc_vchr, a.sk_int, a.skyc_vchr, a.qt_vchr, a.fl_int, a.flyc_vchr, 
                                           a.zd_vchr, a.zdqt_vchr,a.cl_int, a.zzyy_vchr, a.zzjg_vchr, a.interviewerid_chr, a.createdoctorid_chr, a.createdate_dat, 
                                           a.deleteuserid_chr, a.deletedate_dat, a.lastmodifyid_chr, a.lastmodifydate_dat,c.lastname_vchr interviewdoctorname
                                    from   t_cs_postpartum42interviewgb a,t_bse_employee c
                                   where   a.interviewerid_chr = c.empid_chr(+)
                                     and   a.inhabitantcode_vchr = ?
                                     and   a.yc_int = ?
                                     and   a.status_int = 1 order by a.interviewdate_dat desc";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDBParameters = null;
                // Creates exactly two parameters, one for each placeholder, filled in the same
                // order as the '?' marks appear in the SQL.
                objHRPServ.CreateDatabaseParameter(2, out objDBParameters);
                objDBParameters[0].Value = p_strInhabitantID;
                objDBParameters[1].Value = p_intPregCount;

                DataTable dtbResult = new DataTable();
                // lngRes takes the service's status, so a query that succeeds but finds nothing
                // returns a positive value while p_objVO stays null; callers must check both.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtbResult, objDBParameters);
                objDBParameters = null;
                objHRPServ.Dispose();
                objHRPServ = null;

                // Only the first, most recent row is used, and any older active rows for the same
                // pregnancy are ignored.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    p_objVO = new clsPostpartuminterview42GB_VO();

                    DataRow dtrResult = dtbResult.Rows[0];
                    p_objVO.m_strINHABITANTCODE_VCHR = dtrResult["INHABITANTCODE_VCHR"].ToString();
                    // SEQID is copied so the caller can pass this object back to the update
                    // method, which targets the row by this key, or pass the ID to the delete
                    // method.
                    p_objVO.m_lngSEQID_INT = Convert.ToInt64(dtrResult["SEQID_INT"]);
                    p_objVO.m_intYC_INT = Convert.ToInt32(dtrResult["YC_INT"]);

                    //一般健康情况
                    p_objVO.m_strYBJKZK_VCHR = dtrResult["YBJKQK_VCHR"].ToString().Trim();
                    //一般心理状况
                    p_objVO.m_strYBXLZK_VCHR = dtrResult["YBXLZK_VCHR"].ToString().Trim();
                    //血压
                    p_objVO.m_strXY_VCHR = dtrResult["XY_VCHR"].ToString();
                    //乳房
                    p_objVO.m_intRF_INT = Convert.ToInt32(dtrResult["RF_INT"]);
                    //乳房异常
                    p_objVO.m_strRFYC_VCHR = dtrResult["RFYC_VCHR"].ToString();
                    //恶露
                    p_objVO.m_intEL_INT = Convert.ToInt32(dtrResult["EL_INT"]);
                    //恶露异常
                    p_objVO.m_strELYC_VCHR = dtrResult["ELYC_VCHR"].ToString();
                    //子宫
                    p_objVO.m_intZG_INT = Convert.ToInt32(dtrResult["ZG_INT"]);
                    //子宫异常
                    p_objVO.m_strZGYC_VCHR = dtrResult["ZGYC_VCHR"].ToString();
                    //伤口
                    p_objVO.m_intSK_INT = Convert.ToInt32(dtrResult["SK_INT"]);
                    //伤口异常
                    p_objVO.m_strSKYC_VCHR = dtrResult["SKYC_VCHR"].ToString();
                    //其他
                    p_objVO.m_strQT_VCHR = dtrResult["QT_VCHR"].ToString();
                    //分类
                    p_objVO.m_intFL_INT = Convert.ToInt32(dtrResult["FL_INT"]);
                    //分类异常
                    p_objVO.m_strFLYC_VCHR = dtrResult["FLYC_VCHR"].ToString(); 
                    //诊断及诊断其他
                    p_objVO.m_strZD_VCHR = dtrResult["ZD_VCHR"].ToString();
                    // The integer columns above and the date columns below go through Convert,
                    // which throws on a database null. If that happens, the exception is logged
                    // and p_objVO is returned partly filled while lngRes keeps its positive query
                    // status.
                    p_objVO.m_strZDQT_VCHR = dtrResult["ZDQT_VCHR"].ToString();
                    //处理                    
                    p_objVO.m_intCL_INT = Convert.ToInt32(dtrResult["CL_INT"]);
                    //转诊原因
                    p_objVO.m_strZZYY_VCHR = dtrResult["ZZYY_VCHR"].ToString().Trim();
                    //转诊机构
                    p_objVO.m_strZZJG_VCHR = dtrResult["ZZJG_VCHR"].ToString().Trim();
                    //产后访视医生
                    p_objVO.m_strINTERVIEWERID_CHR = dtrResult["INTERVIEWERID_CHR"].ToString();
                    // INTERVIEWDOCTORNAME is the alias of the joined employee name; when the outer
                    // join found no employee, DBNull.ToString() yields an empty string here.
                    p_objVO.m_strINTERVIEWER_CHR = dtrResult["INTERVIEWDOCTORNAME"].ToString();
                    // The interview date is read from the column directly and not truncated, so
                    // any time part stored with it is kept.
                    p_objVO.m_dtmINTERVIEWDATE_DAT = Convert.ToDateTime(dtrResult["INTERVIEWDATE_DAT"]);
                    //创建医生
                    p_objVO.m_strCREATEDOCTORID_CHR = dtrResult["CREATEDOCTORID_CHR"].ToString().Trim();
                    // The create date is stored by the database's sysdate at insert time, not by
                    // the client.
                    p_objVO.m_dtmCREATEDATE_DAT = Convert.ToDateTime(dtrResult["CREATEDATE_DAT"]);
                }
            }
            catch (Exception objEx)
            {
                // lngRes is not reset here, so an exception thrown while mapping a row still
                // returns the positive status from the query.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            finally
            {
                // Only the local copy of the reference is cleared; the caller's string is not
                // affected.
                p_strInhabitantID = null;
            }

            return lngRes;

        }

        /// <summary>
        /// 新增产后42天首次体检记录---国标
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public long lngInsertPostpartum42InterviewGB(IPrincipal p_objPrincipal, clsPostpartuminterview42GB_VO p_objRecord, out long p_lngSeqID)
        {
            // lngRtn1 stays 0 for a null record and for any exception, and otherwise carries the
            // status of the last step that ran.
            long lngRtn1 = 0;
            // -1 marks that no sequence value has been taken yet; it is replaced once the sequence
            // call below runs.
            p_lngSeqID = -1;

            // A null record returns 0 before any privilege check or sequence call.
            if (p_objRecord == null)
            {
                return lngRtn1;
            }

            try
            {
                // Unlike the getters, the privilege check runs inside the try, so an exception it
                // throws is logged and reported as 0.
                lngRtn1 = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "lngInsertPostpartum42InterviewGB");
                if (lngRtn1 <= 0)
                {
                    return lngRtn1;
                }

                // One sequence value from seq_cs_postpartum42interview becomes the key of both the
                // main row and its history row. If the call succeeds but gives an ID of 0 or less,
                // its own status is returned and nothing is inserted.
                lngRtn1 = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_postpartum42interview", out p_lngSeqID);
                if (lngRtn1 <= 0 || p_lngSeqID <= 0)
                {
                    return lngRtn1;
                }

                // status_int is written as the literal 1, so the new row is at once visible to the
                // getters, and createdate_dat comes from the database's sysdate. The 25
                // placeholders match, in order, the 25 parameters filled below: three key columns,
                // then the interview date through createdoctorid_chr.
                string strSQL = @"insert into t_cs_postpartum42interviewgb 
                                (seqid_int, inhabitantcode_vchr, yc_int, status_int, interviewdate_dat, ybjkqk_vchr, ybxlzk_vchr, xy_vchr, rf_int, 
                                 rfyc_vchr, el_int, elyc_vchr, zg_int, zgyc_vchr, sk_int, skyc_vchr, qt_vchr, fl_int, flyc_vchr, zd_vchr, zdqt_vchr, cl_int, zzyy_vchr, zzjg_vchr, 
                                 interviewerid_chr, createdoctorid_chr, createdate_dat)
                             values
                                (?,?,?,1,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate)";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDBParameters = null;
                // The parameter count must equal the number of '?' marks; adding a column means
                // changing the SQL, this count and the order of the assignments together.
                objHRPServ.CreateDatabaseParameter(25, out objDBParameters);
                // intIndex++ walks the parameters in placeholder order, so the order of the
                // assignments below must match the order of the columns in the SQL.
                int intIndex = 0;
                objDBParameters[intIndex++].Value = p_lngSeqID;
                objDBParameters[intIndex++].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_intYC_INT;
                // The type is set on the same index before the post-increment, so the
                // interview-date parameter is bound as a date rather than inferred from the value.
                objDBParameters[intIndex].DbType = DbType.DateTime;
                objDBParameters[intIndex++].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strYBJKZK_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strYBXLZK_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strXY_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_intRF_INT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strRFYC_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_intEL_INT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strELYC_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_intZG_INT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strZGYC_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_intSK_INT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strSKYC_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strQT_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_intFL_INT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strFLYC_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strZD_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strZDQT_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_intCL_INT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strZZYY_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strZZJG_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strINTERVIEWERID_CHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strCREATEDOCTORID_CHR;

                // The affected-row count is checked as well as the status, so an insert that
                // reports success but touches no row is treated as a failure.
                long lngEffectRows = 0;
                lngRtn1 = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, objDBParameters);
                if (lngRtn1 > 0 && lngEffectRows <= 0)
                {
                    // Example: status 1 with 0 rows becomes 0, and the method then returns below
                    // without writing history.
                    lngRtn1 = 0;
                }
                // A failed main insert returns before the history insert, so no history row exists
                // without its main row. p_lngSeqID still holds the sequence value that was taken.
                if (lngRtn1 <= 0)
                {
                    objHRPServ.Dispose();
                    return lngRtn1;
                }

                //产后42天首次体检记录的历史表
                strSQL = @"insert into t_cs_postpartum42gb_history
                                (seqid_int, inhabitantcode_vchr, yc_int, interviewdate_dat, ybjkqk_vchr, ybxlzk_vchr, xy_vchr, rf_int, 
                                 rfyc_vchr, el_int, elyc_vchr, zg_int, zgyc_vchr, sk_int, skyc_vchr, qt_vchr, fl_int, flyc_vchr, zd_vchr, zdqt_vchr, cl_int, zzyy_vchr, zzjg_vchr, 
                                 interviewerid_chr, operatorid_chr)
                             values
                                (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                // The same service object is reused for the history insert. The history table has
                // no status or create-date columns, so a new array of 25 parameters is built in
                // the history column order.
                objDBParameters = null;
                objHRPServ.CreateDatabaseParameter(25, out objDBParameters);
                intIndex = 0;
                objDBParameters[intIndex++].Value = p_lngSeqID;
                objDBParameters[intIndex++].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_intYC_INT;
                objDBParameters[intIndex].DbType = DbType.DateTime;
                objDBParameters[intIndex++].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strYBJKZK_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strYBXLZK_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strXY_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_intRF_INT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strRFYC_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_intEL_INT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strELYC_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_intZG_INT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strZGYC_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_intSK_INT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strSKYC_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strQT_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_intFL_INT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strFLYC_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strZD_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strZDQT_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_intCL_INT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strZZYY_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strZZJG_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strINTERVIEWERID_CHR;
                // The history operator is taken from m_strLASTMODIFYDOCTORID_CHR, not from the
                // create-doctor field used in the main insert, so callers inserting a record must
                // fill that field too.
                objDBParameters[intIndex++].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;

                // The history insert's status becomes the method's result, and its affected-row
                // count is not checked. A failure here returns 0 or less even though the main
                // insert has already run.
                lngRtn1 = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, objDBParameters);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception ex)
            {
                // Any exception, including one from the history insert, makes the method return 0,
                // while p_lngSeqID may already hold the new ID.
                lngRtn1 = 0;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                // Clears only the local reference; the caller's record object is unchanged.
                p_objRecord = null;
            }

            return lngRtn1;
        }

        /// <summary>
        /// 更新一次产后42天体检记录---国标
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdatePostpartum42InterviewRecordGB(IPrincipal p_objPrincipal, clsPostpartuminterview42GB_VO p_objRecord)
        {
            long lngRes = 0;
            // A null record returns 0 before the privilege check.
            if (p_objRecord == null)
            {
                return lngRes;
            }

            try
            {
                // The privilege is checked under the name without the GB suffix, so the grant must
                // exist for that name and not for this method's own name.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngUpdatePostpartum42InterviewRecord");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The row is found by seqid_int alone. The resident code, the pregnancy count and
                // status_int are never changed by this statement, and lastmodifydate_dat is set by
                // the database's sysdate. zdqt_vchr is the last SET column, so its parameter comes
                // just before the key.
                string strSQL = @"update t_cs_postpartum42interviewgb
   set interviewdate_dat = ?,
       ybjkqk_vchr = ?,
       ybxlzk_vchr = ?,
       xy_vchr = ?,
       rf_int = ?,
       rfyc_vchr = ?,
       el_int = ?,
       elyc_vchr = ?,
       zg_int = ?,
       zgyc_vchr = ?,
       sk_int = ?,
       skyc_vchr = ?,
       qt_vchr = ?,
       fl_int = ?,
       flyc_vchr = ?,
       zd_vchr = ?,
       cl_int = ?,
       zzyy_vchr = ?,
       zzjg_vchr = ?,
       lastmodifyid_chr = ?,
       lastmodifydate_dat = sysdate,
       zdqt_vchr = ?
 where seqid_int = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDBParameters = null;
                // There are 22 parameters for 21 SET placeholders plus the key. Indexes follow the
                // SET list exactly: zdqt at 20 and seqid at 21, not in the order of the VO fields.
                objHRPServ.CreateDatabaseParameter(22, out objDBParameters);
                objDBParameters[0].DbType = DbType.DateTime;
                objDBParameters[0].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                objDBParameters[1].Value = p_objRecord.m_strYBJKZK_VCHR;
                objDBParameters[2].Value = p_objRecord.m_strYBXLZK_VCHR;
                objDBParameters[3].Value = p_objRecord.m_strXY_VCHR;
                objDBParameters[4].Value = p_objRecord.m_intRF_INT;
                objDBParameters[5].Value = p_objRecord.m_strRFYC_VCHR;
                objDBParameters[6].Value = p_objRecord.m_intEL_INT;
                objDBParameters[7].Value = p_objRecord.m_strELYC_VCHR;
                objDBParameters[8].Value = p_objRecord.m_intZG_INT;
                objDBParameters[9].Value = p_objRecord.m_strZGYC_VCHR;
                objDBParameters[10].Value = p_objRecord.m_intSK_INT;
                objDBParameters[11].Value = p_objRecord.m_strSKYC_VCHR;
                objDBParameters[12].Value = p_objRecord.m_strQT_VCHR;
                objDBParameters[13].Value = p_objRecord.m_intFL_INT;
                objDBParameters[14].Value = p_objRecord.m_strFLYC_VCHR;
                objDBParameters[15].Value = p_objRecord.m_strZD_VCHR;
                objDBParameters[16].Value = p_objRecord.m_intCL_INT;
                objDBParameters[17].Value = p_objRecord.m_strZZYY_VCHR;
                objDBParameters[18].Value = p_objRecord.m_strZZJG_VCHR;
                objDBParameters[19].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;
                objDBParameters[20].Value = p_objRecord.m_strZDQT_VCHR;
                // The key comes from the VO, so the record must have been loaded first, for
                // example by one of the getters that fill m_lngSEQID_INT.
                objDBParameters[21].Value = p_objRecord.m_lngSEQID_INT;

                long lngEffectRows = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, objDBParameters);
                // A failed statement or zero affected rows, for example an unknown SEQID, stops
                // before history is written. A positive status with no rows becomes 0, and a
                // negative status is passed through as is.
                if (lngRes <= 0 || lngEffectRows <= 0)
                {
                    objHRPServ.Dispose();
                    return lngRes > 0 ? 0 : lngRes;
                }


                //写入产后42天首次体检记录历史表数据
                strSQL = @"insert into t_cs_postpartum42gb_history
                                (seqid_int, inhabitantcode_vchr, yc_int, interviewdate_dat, ybjkqk_vchr, ybxlzk_vchr, xy_vchr, rf_int, 
                                 rfyc_vchr, el_int, elyc_vchr, zg_int, zgyc_vchr, sk_int, skyc_vchr, qt_vchr, fl_int, flyc_vchr, zd_vchr, zdqt_vchr, cl_int, zzyy_vchr, zzjg_vchr, 
                                 interviewerid_chr, operatorid_chr)
                             values
                                (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                // The history snapshot is built from the VO values, not re-read from the table, so
                // the logged resident code and pregnancy count are whatever the caller put into
                // the record.
                objDBParameters = null;
                objHRPServ.CreateDatabaseParameter(25, out objDBParameters);
                int intIndex = 0;
                objDBParameters[intIndex++].Value = p_objRecord.m_lngSEQID_INT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_intYC_INT;
                objDBParameters[intIndex].DbType = DbType.DateTime;
                objDBParameters[intIndex++].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strYBJKZK_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strYBXLZK_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strXY_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_intRF_INT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strRFYC_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_intEL_INT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strELYC_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_intZG_INT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strZGYC_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_intSK_INT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strSKYC_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strQT_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_intFL_INT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strFLYC_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strZD_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strZDQT_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_intCL_INT;
                objDBParameters[intIndex++].Value = p_objRecord.m_strZZYY_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strZZJG_VCHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strINTERVIEWERID_CHR;
                objDBParameters[intIndex++].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;
                // The history insert's status is what the method returns, and its affected-row
                // count is not checked.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, objDBParameters);


                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // Any exception sets the result to 0 after logging, whether it came from the
                // update or from the history insert.
                lngRes = 0;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                p_objRecord = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据SEQID删除产后42天体检记录--国标
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngSeqID"></param>
        /// <param name="p_strDeleteDoctorID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDeletePostpartum42InterviewRecordGB(IPrincipal p_objPrincipal, long p_lngSeqID, string p_strDeleteDoctorID)
        {
            long lngRes = 0;
            // Only negative IDs are rejected, so an ID of 0 still goes on to the privilege check
            // and the update.
            if (p_lngSeqID < 0)
            {
                return lngRes;
            }

            // The privilege name here is again the one without the GB suffix.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDeletePostpartum42InterviewRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDBParameters = null;
                long lngEffectRows = 0;
                // This is a soft delete: setting status_int to 0 hides the row from every getter
                // in this file while keeping its data. The delete user and the delete time are
                // recorded, and no history row is written.
                string strSQL = @"update t_cs_postpartum42interviewgb set status_int = 0,deleteuserid_chr = ?,deletedate_dat = sysdate,lastmodifydate_dat = sysdate where seqid_int = ?";

                objHRPServ.CreateDatabaseParameter(2, out objDBParameters);
                objDBParameters[0].Value = p_strDeleteDoctorID;
                objDBParameters[1].Value = p_lngSeqID;

                // Only the status is returned; the affected-row count is not checked, so a SEQID
                // that matches no row still gives a positive result.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, objDBParameters);
                objDBParameters = null;
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // lngRes is not reset here, so an exception thrown after a passed privilege check
                // still returns that check's positive value.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            finally
            {
                p_strDeleteDoctorID = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据个人档案编号获取产后42天体检记录时间列表
        /// </summary>
        /// <param name="p_objPirvinci"></param>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_strCheckDateArr"></param>
        /// <returns></returns>
        [AutoComplete]        
        public long m_lngGetPostpartum42InterviewCheckDateList(IPrincipal p_objPirvinci, string p_strInhabitantID, out string[] p_strCheckDateArr)
        {
            // Stays null on an early return, when no rows are found, and when an exception is
            // thrown before the array is created.
            p_strCheckDateArr = null;
            long lngRes = 0;

            if (p_strInhabitantID == null || p_strInhabitantID == "")
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPirvinci, "clsPregnantWomanManageServ", "m_lngGetPostpartum42InterviewCheckDateList");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Only active records are listed, in ascending interview-date order, which is the
                // reverse of the descending order the record getters use.
                string strSQL = @"select a.interviewdate_dat
                                    from   t_cs_postpartum42interviewgb a
                                   where   a.inhabitantcode_vchr = ?
                                     and   a.status_int = 1 order by a.interviewdate_dat";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDBParameters = null;
                objHRPServ.CreateDatabaseParameter(1, out objDBParameters);
                objDBParameters[0].Value = p_strInhabitantID;

                DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtbResult, objDBParameters);
                objDBParameters = null;
                objHRPServ.Dispose();
                objHRPServ = null;

                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    // The array has one entry per active record, in the query's order.
                    p_strCheckDateArr = new string[dtbResult.Rows.Count];
                    for (int intIndexk = 0; intIndexk < dtbResult.Rows.Count; intIndexk++)
                    {
                        // Each date is written as zero-padded year-month-day and the time is
                        // dropped, so two records on the same day give two equal strings. The
                        // by-date lookup below then returns only the later one.
                        p_strCheckDateArr[intIndexk] = Convert.ToDateTime(dtbResult.Rows[intIndexk][0]).ToString("yyyy-MM-dd");
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            finally
            {
                p_strInhabitantID = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据个人档案编号和检查日期获取产后42天体检记录---国标
        /// </summary>
        /// <param name="p_objPirvinci"></param>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_strCheckDate"></param>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPostpartum42InterviewRecordGBByCheckDate(IPrincipal p_objPirvinci, string p_strInhabitantID, string p_strCheckDate, out clsPostpartuminterview42GB_VO p_objVO)
        {
            // Stays null unless an active row matches on that day.
            p_objVO = null;
            long lngRes = 0;

            // Both the resident ID and the check date must be non-empty, or 0 is returned without
            // a privilege check.
            if (p_strInhabitantID == null || p_strInhabitantID == ""
                || p_strCheckDate == null || p_strCheckDate == "")
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPirvinci, "clsPregnantWomanManageServ", "m_lngGetPostpartum42InterviewRecordGBByCheckDate");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // trunc() removes the time from the stored date so that it is compared by day
                // only. With the descending sort and only row 0 used, several active records on
                // the same day resolve to the one with the latest time.
                string strSQL = @"select a.seqid_int, a.inhabitantcode_vchr, a.yc_int, a.status_int, a.interviewdate_dat, a.ybjkqk_vchr, a.ybxlzk_vchr, a.xy_vchr, 
                                           a.rf_int, a.rfyc_vchr, a.el_int, a.elyc_vchr, a.zg_int, a.zgyc_vchr, a.sk_int, a.skyc_vchr, a.qt_vchr, a.fl_int, a.flyc_vchr, 
                                           a.zd_vchr, a.zdqt_vchr,a.cl_int, a.zzyy_vchr, a.zzjg_vchr, a.interviewerid_chr, a.createdoctorid_chr, a.createdate_dat, 
                                           a.deleteuserid_chr, a.deletedate_dat, a.lastmodifyid_chr, a.lastmodifydate_dat,c.lastname_vchr interviewdoctorname
                                    from   t_cs_postpartum42interviewgb a,t_bse_employee c
                                   where   a.interviewerid_chr = c.empid_chr(+)
                                     and   a.inhabitantcode_vchr = ?
                                     and   trunc(a.interviewdate_dat) = ?
                                     and   a.status_int = 1 order by a.interviewdate_dat desc";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDBParameters = null;
                objHRPServ.CreateDatabaseParameter(2, out objDBParameters);
                objDBParameters[0].Value = p_strInhabitantID;
                objDBParameters[1].DbType = DbType.DateTime;
                // The date part of the column is compared with the date part of the parsed value,
                // so a date-only string such as "2024-03-05" matches any time on that day. An
                // unparseable string throws FormatException, which is
                // logged, and p_objVO stays null.
                objDBParameters[1].Value = Convert.ToDateTime(p_strCheckDate).Date;

                DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtbResult, objDBParameters);
                objDBParameters = null;
                objHRPServ.Dispose();
                objHRPServ = null;

                // The row mapping is the same as in the lookup by pregnancy count, with the same
                // behaviour: a null integer or date column throws, and a partly filled object is
                // returned.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    p_objVO = new clsPostpartuminterview42GB_VO();

                    DataRow dtrResult = dtbResult.Rows[0];
                    p_objVO.m_strINHABITANTCODE_VCHR = dtrResult["INHABITANTCODE_VCHR"].ToString();
                    p_objVO.m_lngSEQID_INT = Convert.ToInt64(dtrResult["SEQID_INT"]);
                    p_objVO.m_intYC_INT = Convert.ToInt32(dtrResult["YC_INT"]);

                    //一般健康情况
                    p_objVO.m_strYBJKZK_VCHR = dtrResult["YBJKQK_VCHR"].ToString().Trim();
                    //一般心理状况
                    p_objVO.m_strYBXLZK_VCHR = dtrResult["YBXLZK_VCHR"].ToString().Trim();
                    //血压
                    p_objVO.m_strXY_VCHR = dtrResult["XY_VCHR"].ToString();
                    //乳房
                    p_objVO.m_intRF_INT = Convert.ToInt32(dtrResult["RF_INT"]);
                    //乳房异常
                    p_objVO.m_strRFYC_VCHR = dtrResult["RFYC_VCHR"].ToString();
                    //恶露
                    p_objVO.m_intEL_INT = Convert.ToInt32(dtrResult["EL_INT"]);
                    //恶露异常
                    p_objVO.m_strELYC_VCHR = dtrResult["ELYC_VCHR"].ToString();
                    //子宫
                    p_objVO.m_intZG_INT = Convert.ToInt32(dtrResult["ZG_INT"]);
                    //子宫异常
                    p_objVO.m_strZGYC_VCHR = dtrResult["ZGYC_VCHR"].ToString();
                    //伤口
                    p_objVO.m_intSK_INT = Convert.ToInt32(dtrResult["SK_INT"]);
                    //伤口异常
                    p_objVO.m_strSKYC_VCHR = dtrResult["SKYC_VCHR"].ToString();
                    //其他
                    p_objVO.m_strQT_VCHR = dtrResult["QT_VCHR"].ToString();
                    //分类
                    p_objVO.m_intFL_INT = Convert.ToInt32(dtrResult["FL_INT"]);
                    //分类异常
                    p_objVO.m_strFLYC_VCHR = dtrResult["FLYC_VCHR"].ToString();
                    //诊断及诊断其他
                    p_objVO.m_strZD_VCHR = dtrResult["ZD_VCHR"].ToString();
                    // ZD and ZDQT are copied without trimming, unlike the health, psychology and
                    // referral fields.
                    p_objVO.m_strZDQT_VCHR = dtrResult["ZDQT_VCHR"].ToString();
                    //处理
                    p_objVO.m_intCL_INT = Convert.ToInt32(dtrResult["CL_INT"]);
                    //转诊原因
                    p_objVO.m_strZZYY_VCHR = dtrResult["ZZYY_VCHR"].ToString().Trim();
                    //转诊机构
                    p_objVO.m_strZZJG_VCHR = dtrResult["ZZJG_VCHR"].ToString().Trim();
                    //产后访视医生
                    p_objVO.m_strINTERVIEWERID_CHR = dtrResult["INTERVIEWERID_CHR"].ToString();
                    // This is empty when the outer join found no employee for the interviewer ID.
                    p_objVO.m_strINTERVIEWER_CHR = dtrResult["INTERVIEWDOCTORNAME"].ToString();
                    p_objVO.m_dtmINTERVIEWDATE_DAT = Convert.ToDateTime(dtrResult["INTERVIEWDATE_DAT"]);
                    //创建医生
                    p_objVO.m_strCREATEDOCTORID_CHR = dtrResult["CREATEDOCTORID_CHR"].ToString().Trim();
                    // The stored creation time is kept with its full time of day.
                    p_objVO.m_dtmCREATEDATE_DAT = Convert.ToDateTime(dtrResult["CREATEDATE_DAT"]);
                }
            }
            catch (Exception objEx)
            {
                // As in the other getters, lngRes keeps its value from before the exception.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            finally
            {
                // Only the local copies are cleared; the caller's strings are unchanged.
                p_strInhabitantID = null;
                p_strCheckDate = null;
            }

            return lngRes;
        }
        #endregion

        #region 产检情况记录

        /// <summary>
        /// 根据个人档案编号 获取当前孕妇的孕次信息---国标
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_strPregnancyNoArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetWomanHealCarePregnancyNo(IPrincipal p_objPrincipal, string p_strInhabitantID, out string[] p_strPregnancyNoArr)
        {
            // Stays null when there is no input, no rows or an exception.
            p_strPregnancyNoArr = null;
            long lngRes = 0;

            // A null or empty resident ID returns 0 before the privilege check.
            if (p_strInhabitantID == null || p_strInhabitantID == "")
            {
                return lngRes;
            }

            // This reads a different table, keyed by inhabitantcode_chr rather than the _vchr
            // column used by the postpartum table. Only active rows are listed, in ascending
            // pregnancy-number order. The SQL text is built before the try block, but the query
            // itself runs inside it.
            string strSQL = @"select pregnancyno_int from t_cs_fstvitdoccheck
                                where inhabitantcode_chr = ?
                                      and status_int = 1 order by pregnancyno_int";
            try
            {
                // The privilege check sits inside the try, so an exception it throws is logged and
                // 0 is returned.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngGetWomanHealCarePregnancyNo");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDBParameters = null;
                objHRPServ.CreateDatabaseParameter(1, out objDBParameters);
                objDBParameters[0].Value = p_strInhabitantID;

                DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtbResult, objDBParameters);
                objHRPServ.Dispose();
                objHRPServ = null;

                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    // There is one entry per active row, so two active rows with the same
                    // pregnancy number give two equal entries.
                    p_strPregnancyNoArr = new string[dtbResult.Rows.Count];

                    DataRow dtrResult = null;
                    for (int intIndexk = 0; intIndexk < dtbResult.Rows.Count; intIndexk++)
                    {
                        dtrResult = dtbResult.Rows[intIndexk];
                        // Each entry is the label 孕次 followed by the number, for example 孕次2 for
                        // pregnancy 2. A caller that needs the integer, such as the SEQID lookup
                        // below, must strip the label first.
                        p_strPregnancyNoArr[intIndexk] = "孕次" + dtrResult[0].ToString();
                    }
                }
            }
            catch (Exception objEx)
            {
                // lngRes is not reset, so an exception after a successful query still returns the
                // positive status.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                p_strInhabitantID = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据个人档案编号 和孕次获取妇保检查SEQID
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_intPregnancyNo"></param>
        /// <param name="p_intSEQID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetBeforeBirthCheckIDByPregnancyNo(IPrincipal p_objPrincipal, string p_strInhabitantID, int p_intPregnancyNo, out int p_intSEQID)
        {
            // -1 means that no check record was found; it is kept on every early return, an empty
            // result and an exception.
            p_intSEQID = -1;
            long lngRes = 0;

            if (p_strInhabitantID == null || p_strInhabitantID == "")
            {
                return lngRes;
            }

            // There is no ORDER BY, so if several active rows share the resident and pregnancy
            // number, the database decides which one comes first and is returned.
            string strSQL = @"select seqid_int from t_cs_fstvitdoccheck
                                where inhabitantcode_chr = ?
                                      and pregnancyno_int = ?
                                      and status_int = 1";
            try
            {
                // The privilege is checked under the name of the pregnancy-number method, not this
                // method's own name, so the two methods share one grant.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngGetWomanHealCarePregnancyNo");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDBParameters = null;
                objHRPServ.CreateDatabaseParameter(2, out objDBParameters);
                objDBParameters[0].Value = p_strInhabitantID;
                objDBParameters[1].Value = p_intPregnancyNo;

                DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtbResult, objDBParameters);
                objHRPServ.Dispose();
                objHRPServ = null;

                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    // The first column is converted to int. A key that is larger than Int32 throws
                    // OverflowException, which is logged, and p_intSEQID stays -1.
                    p_intSEQID = Convert.ToInt32(dtbResult.Rows[0][0]);
                }
            }
            catch (Exception objEx)
            {
                // lngRes is not reset, so a conversion failure after a successful query still
                // returns a positive status together with p_intSEQID = -1.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                p_strInhabitantID = null;
            }

            return lngRes;
        }
        #endregion
    }
}
