/*
 * Reads announcements from t_opr_message for display. m_lngGetSysMsgArr loads every announcement
 * together with the role IDs linked to it in t_opr_message_role. m_lngGetNoticeMessage returns
 * only the announcements one employee may see right now, and only when a per-hjalriria setting
 * allows it. Both methods run their queries through a single clsHRPTableService instance, copy
 * each row into a clsNoticeMessage_VO, and treat a result greater than zero as success. Exceptions
 * are logged and not rethrown, so callers must check both the returned value and whether the array
 * is null.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.BaseInfo.Svc
{
    /// <summary>
    /// 摘要说明：系统公告服务类  查询操作
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsMsgManageSvc : clsMiddleTierBase
    {
        #region 系统公告

        /// <summary>
        /// 获取系统公告列表
        /// </summary>
        /// <param name="p_objMessageArr">消息数组</param>
        /// <returns>大于0，成功。小于0，失败</returns>
        [AutoComplete]
        public long m_lngGetSysMsgArr(out clsNoticeMessage_VO[] p_objMessageArr)
        {
            // The array stays null unless both queries succeed and at least one announcement
            // exists.
            p_objMessageArr = null;

            long lngRes = 0;
            clsHRPTableService objService = null;

            try
            {
                // There is no hjalriria filter, so rows of every hjalririaid_chr are returned.
                string strSql = @"select seqid,
       messagetitle_vchr,
       message_vchr,
       usedflag_chr,
       startdate_dat,
       enddate_dat
  from t_opr_message";

                DataTable objValues = null;

                objService = new clsHRPTableService();
                // A positive result with zero rows leaves the array null and still returns that
                // positive value.
                lngRes = objService.lngGetDataTableWithoutParameters(strSql, ref objValues);

                if (lngRes > 0 && objValues != null && objValues.Rows.Count > 0)
                {
                    DataTable objValues1 = null;
                    // All role mappings for all announcements are read in one query and matched to
                    // their announcements in memory below.
                    strSql = @"select seqid, roleid_chr from t_opr_message_role";

                    lngRes = objService.lngGetDataTableWithoutParameters(strSql, ref objValues1);
                    // If this second query fails, the array stays null and its failure value is
                    // returned, even though announcements were found.
                    if (lngRes > 0 && objValues1 != null)
                    {
                        // Sorting by seqid ascending fixes the output order, so array index i
                        // follows this view and not the order the database returned.
                        DataView objView = new DataView(objValues, "", "seqid asc", DataViewRowState.CurrentRows);
                        int iRowsCnt = objView.Count;
                        p_objMessageArr = new clsNoticeMessage_VO[iRowsCnt];
                        DataRowView objRow = null;
                        clsNoticeMessage_VO objVO = null;
                        DataView objView1 = null;
                        string[] strArr = null;

                        for (int i = 0; i < iRowsCnt; i++)
                        {
                            objRow = objView[i];
                            objVO = new clsNoticeMessage_VO();
                            // seqid is read through ToString, so a null seqid becomes an empty
                            // string and Convert.ToInt64 throws, which the catch below logs.
                            objVO.m_lngSEQID = Convert.ToInt64(objRow["seqid"].ToString());
                            objVO.m_strMESSAGETITLE_VCHR = objRow["messagetitle_vchr"].ToString().Trim();
                            objVO.m_strMESSAGE_VCHR = objRow["message_vchr"].ToString().Trim();
                            objVO.m_strUSEDFLAG_CHR = objRow["usedflag_chr"].ToString().Trim();
                            // A null date becomes an empty string. Otherwise the full date and
                            // time, to the second, is kept, unlike the date-only form used at
                            // login.
                            objVO.m_strSTARTDATE_DAT = objRow["startdate_dat"] != DBNull.Value ? Convert.ToDateTime(objRow["startdate_dat"]).ToString("yyyy-MM-dd HH:mm:ss") : "";
                            objVO.m_strENDDATE_DAT = objRow["enddate_dat"] != DBNull.Value ? Convert.ToDateTime(objRow["enddate_dat"]).ToString("yyyy-MM-dd HH:mm:ss") : "";

                            // The row filter selects this announcement's role rows; for example,
                            // seqid 12 gives "seqid = 12", and three matching rows produce a
                            // three-element role array in the view's order.
                            objView1 = new DataView(objValues1, "seqid = " + objVO.m_lngSEQID, "", DataViewRowState.CurrentRows);
                            // When no role row matches, m_strROLEID_CHRArr is not assigned and
                            // keeps whatever value a new VO starts with.
                            if (objView1 != null && objView1.Count > 0)
                            {
                                strArr = new string[objView1.Count];
                                for (int j = 0; j < objView1.Count; j++)
                                {
                                    strArr[j] = objView1[j]["roleid_chr"].ToString().Trim();
                                }

                                objVO.m_strROLEID_CHRArr = strArr;
                            }

                            p_objMessageArr[i] = objVO;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // lngRes keeps the value of the last call that completed, and the array may be
                // null or only partly filled if the failure happened inside the loop.
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(ex, true);
            }
            finally
            {
                objService = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 登录时获取实时公告信息
        /// </summary>
        /// <param name="p_objMessageArr">消息数组</param>
        /// <returns>大于0，成功。小于0，失败</returns>
        [AutoComplete]
        public long m_lngGetNoticeMessage(string p_strEmpId, string p_strHjalririaID, out clsNoticeMessage_VO[] p_objMessageArr)
        {
            // Returns the announcements this employee may see right now. Nothing more is read
            // unless setting 9003 for this hjalriria has setstatus_int "1". In that case, and when
            // no announcement matches, the array stays null.
            long lngRes = 0;

            p_objMessageArr = null;

            string strSql = @"select a.setstatus_int from t_sys_setting a where a.setid_chr = ? and hjalririaid_chr = ? ";
            IDataParameter[] objParamValue = null;
            clsHRPTableService objService = new clsHRPTableService();

            try
            {
                // The two placeholders are bound by position: the setting ID first, then the
                // hjalriria ID.
                objService.CreateDatabaseParameter(2, ref objParamValue);
                objParamValue[0].Value = "9003";
                objParamValue[1].Value = p_strHjalririaID;
                DataTable objValues = null;
                lngRes = objService.lngGetDataTableWithParameters(strSql, ref objValues, objParamValue);

                // Only the trimmed first column of the first row, setstatus_int, is compared. Any
                // other value, a missing row or a failed query skips the announcement query and
                // returns lngRes unchanged.
                if (lngRes > 0 && objValues != null && objValues.Rows.Count > 0 && objValues.Rows[0][0].ToString().Trim() == "1")
                {
                    // An announcement qualifies only when the current time lies strictly between
                    // its start and end dates, its usedflag_chr is '1', and at least one of its
                    // roles is mapped to this employee. The exists clause yields one row per
                    // announcement even when several of its roles match.
                    strSql = @"select   a.seqid,
                                            a.messagetitle_vchr,
                                            a.message_vchr,
                                            a.usedflag_chr,
                                            a.startdate_dat,
                                            a.enddate_dat
                                    from t_opr_message a
                                    where a.startdate_dat < sysdate
                                        and a.enddate_dat > sysdate
                                        and a.usedflag_chr = '1'
                                        and a.hjalririaid_chr=?
                                        and exists (select b.seqid
                                            from t_opr_message_role b, t_sys_emprolemap c
                                            where a.seqid = b.seqid
                                                and b.roleid_chr = c.roleid_chr
                                                and b.hjalririaid_chr=?
                                                and c.hjalririaid_chr=?
                                                and c.empid_chr = ?)";

                    // The placeholders are positional: the three hjalriria IDs in the order they
                    // appear in the SQL, then the employee ID.
                    objService.CreateDatabaseParameter(4, ref objParamValue);
                    objParamValue[0].Value = p_strHjalririaID;
                    objParamValue[1].Value = p_strHjalririaID;
                    objParamValue[2].Value = p_strHjalririaID;
                    objParamValue[3].Value = p_strEmpId;
                    // objValues is reused: it receives the announcement rows and replaces the
                    // setting row.
                    lngRes = objService.lngGetDataTableWithParameters(strSql, ref objValues, objParamValue);
                    
                    if (lngRes > 0 && objValues != null && objValues.Rows.Count > 0)
                    {
                        // Sorted by seqid descending, so the highest seqid comes first in the
                        // array.
                        DataView objView = new DataView(objValues, "", "seqid desc", DataViewRowState.CurrentRows);                        
                        DataRowView objRow = null;
                        clsNoticeMessage_VO objVO = null;
                        int iRowsCnt = objView.Count;
                        p_objMessageArr = new clsNoticeMessage_VO[iRowsCnt];
                        for (int i = 0; i < iRowsCnt; i++)
                        {
                            objRow = objView[i];
                            objVO = new clsNoticeMessage_VO();
                            objVO.m_lngSEQID = Convert.ToInt64(objRow["seqid"].ToString());
                            objVO.m_strMESSAGETITLE_VCHR = objRow["messagetitle_vchr"].ToString().Trim();
                            // Unlike the list query, usedflag_chr and roles are not copied here,
                            // the body is not trimmed, and dates keep only the day in yyyy-MM-dd
                            // form.
                            objVO.m_strMESSAGE_VCHR = objRow["message_vchr"].ToString();
                            objVO.m_strSTARTDATE_DAT = objRow["startdate_dat"] != DBNull.Value ? Convert.ToDateTime(objRow["startdate_dat"]).ToString("yyyy-MM-dd") : "";
                            objVO.m_strENDDATE_DAT = objRow["enddate_dat"] != DBNull.Value ? Convert.ToDateTime(objRow["enddate_dat"]).ToString("yyyy-MM-dd") : "";

                            p_objMessageArr[i] = objVO;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(ex, true);
            }
            finally
            {
                // The service is disposed on both the normal path and the exception path.
                objService.Dispose();
                objService = null;
            }

            return lngRes;
        }
        #endregion
    }
}
