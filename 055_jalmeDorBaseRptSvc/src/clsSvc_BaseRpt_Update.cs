/*
 * Writes the report configuration that the query service reads back: report definitions in
 * t_aid_rpt_def, their groups in t_aid_rpt_gop_def and group-to-category links in
 * t_aid_rpt_gop_rla, with every statement restricted to one hjalriria. Each method creates its own
 * clsHRPTableService, builds positional parameters in placeholder order and runs its statements
 * one after another through lngExecuteParameterSQL. lngRes keeps only the status of the last
 * statement run. When an exception is caught, the update and save methods call
 * ContextUtil.SetAbort and return 0, while the insert and delete methods only log it. No state is
 * kept between calls.
 */
using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.Rpt.Svc
{
    /// <summary>
    /// Under TransactionOption.Supported, a call shares the caller's transaction only when one
    /// exists, so the SetAbort calls in the catch blocks can vote against a transaction only in
    /// that case.
    /// </summary>
    [ObjectPooling(true), Transaction(TransactionOption.Supported)]
    public class clsSvc_BaseRpt_Update : clsMiddleTierBase
    {
        /// <summary>
        /// Inserts one report definition for the given hjalriria, using the report ID from the value
        /// object. Returns the data service's status for the insert, or 0 if an exception was
        /// logged before it ran.
        /// </summary>
        [AutoComplete]
        public long m_mthAddNewReportInfo(clsReportMain_VO  obj_VO,string p_strHjalririaID)
        {
            long lngRes = 0;
            // The parameter indices follow the column list: ID, name, flag, then hjalriria.
            string strSql = @"insert into t_aid_rpt_def (rptid_chr,rptname_chr,flag_int, hjalririaid_chr) values (?,?,?,?)";            
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                System.Data.IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = obj_VO.strReportID;
                objParams[1].Value = obj_VO.strReportName;
                objParams[2].Value = obj_VO.intFlagType;
                objParams[3].Value = p_strHjalririaID;
                long lngAffect = -1;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffect, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                if(objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Updates the definition found by its current reportId and hjalriria; the new ID, name and
        /// flag come from obj_VO. With flag set, the new ID is also written to the group and
        /// relation rows that held the old one. For example, renaming R01 to R02 moves its groups
        /// and linked categories to R02. With flag clear, those rows keep the old ID.
        /// </summary>
        [AutoComplete]
        public long m_mthUpdateReportInfo(string reportId, clsReportMain_VO obj_VO, bool flag,string p_strHjalririaID)
        {
            long lngRes = 0;            
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            // The set clause takes its new values from obj_VO, while the where clause uses the
            // current reportId. Passing an obj_VO.strReportID equal to reportId therefore keeps
            // the ID unchanged.
            string strSql = @"update t_aid_rpt_def set rptid_chr =?,rptname_chr =?,flag_int=? where rptid_chr = ? and hjalririaid_chr = ?";
            try
            {
                System.Data.IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(5, out objParams);
                objParams[0].Value = obj_VO.strReportID;
                objParams[1].Value = obj_VO.strReportName;
                objParams[2].Value = obj_VO.intFlagType;
                objParams[3].Value = reportId;
                objParams[4].Value = p_strHjalririaID;
                long lngAffect = -1;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffect, objParams);
                if (flag)
                {
                    strSql = @"update t_aid_rpt_gop_def set rptid_chr = ? where rptid_chr = ? and hjalririaid_chr = ?";
                    objParams = null;
                    objHRPTableService.CreateDatabaseParameter(3, out objParams);
                    objParams[0].Value = obj_VO.strReportID;
                    objParams[1].Value = reportId;
                    objParams[2].Value = p_strHjalririaID;
                    // Each statement overwrites lngRes. The returned status is from the relation
                    // update when flag is set, and from the definition update otherwise.
                    lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffect, objParams);

                    strSql = @"update t_aid_rpt_gop_rla set rptid_chr = ? where rptid_chr = ? and hjalririaid_chr = ?";
                    objParams = null;
                    objHRPTableService.CreateDatabaseParameter(3, out objParams);
                    objParams[0].Value = obj_VO.strReportID;
                    objParams[1].Value = reportId;
                    objParams[2].Value = p_strHjalririaID;
                    lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffect, objParams);

                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                // Because the exception is caught, AutoComplete would treat the call as a normal
                // return. SetAbort is therefore called explicitly, and lngRes is reset to 0 to
                // report the failure.
                lngRes = 0;
                ContextUtil.SetAbort();
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;

        }
        /// <summary>
        /// Removes a report from the definition, group and relation tables of one hjalriria. Each
        /// delete is keyed only by report ID and hjalriria. An error skips the remaining deletes,
        /// while earlier ones stay applied within whatever transaction is active.
        /// </summary>
        [AutoComplete]
        public long m_mthDeleteReportByID(string strID, string p_strHjalririaID)
        {
            long lngRes = 0;            
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            IDataParameter[] objParam = null;
            long lngAffect = -1;
            string strSql = string.Empty;
            try
            {
                // The definition, the groups and the relations are deleted in that order, each
                // with a fresh two-value parameter array.
                strSql = @"delete t_aid_rpt_def where rptid_chr = ? and hjalririaid_chr = ?";
                objParam = null;
                objHRPTableService.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = strID;
                objParam[1].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffect, objParam);

                strSql = @"delete t_aid_rpt_gop_def where rptid_chr = ? and hjalririaid_chr = ?";
                objParam = null;
                objHRPTableService.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = strID;
                objParam[1].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffect, objParam);

                strSql = @"delete t_aid_rpt_gop_rla where rptid_chr = ? and hjalririaid_chr = ?";
                objParam = null;
                objHRPTableService.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = strID;
                objParam[1].Value = p_strHjalririaID;
                // lngRes ends with the status of the relation delete. The statuses of the first
                // two deletes are not kept.
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffect, objParam);

            }
            catch (Exception objEx)
            {
                // There is no SetAbort here. After a failure, lngRes holds the status of the last
                // delete that finished, or 0 if the first delete failed.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Inserts one group row for a report, taking the report ID, group ID, name and type from
        /// obj_VO and the hjalriria from p_strHjalririaID. An exception is logged without SetAbort,
        /// and the status then stays 0 unless the insert had already returned.
        /// </summary>
        [AutoComplete]
        public long m_mthAddNewReportInfo2(clsReportDetail_VO obj_VO,string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSql = "insert into t_aid_rpt_gop_def (rptid_chr,groupid_chr,groupname_chr,type_vchr, hjalririaid_chr)" +
                " values (?,?,?,?,?)";            
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                IDataParameter[] objPara = null;
                objHRPTableService.CreateDatabaseParameter(5, out objPara);
                objPara[0].Value = obj_VO.strReportID;
                objPara[1].Value = obj_VO.strGroupID;
                objPara[2].Value = obj_VO.strGroupName;
                objPara[3].Value = obj_VO.strType;
                objPara[4].Value = p_strHjalririaID;
                long lngAffect = -1;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffect, objPara);

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }
     
        /// <summary>
        /// strID is the group's current ID. The group is found by obj_VO.strReportID, strID and the
        /// hjalriria, and its ID, name and type are replaced from obj_VO; this method never changes
        /// the report ID. With flag set, the old group's relation rows move to the new ID. For
        /// example, renaming G1 to G2 in report R01 turns the R01/G1 links into R01/G2.
        /// </summary>
        [AutoComplete]
        public long m_mthUpdateReportInfo2(string strID, clsReportDetail_VO obj_VO, bool flag,string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSql = @"update T_aid_rpt_gop_def set groupid_chr =?,groupname_chr =?,type_vchr =?" + 
                            " where rptid_chr =? and groupid_chr = ? and hjalririaid_chr = ?";            
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                IDataParameter[] objPara = null;
                objHRPTableService.CreateDatabaseParameter(6, out objPara);
                objPara[0].Value = obj_VO.strGroupID;
                objPara[1].Value = obj_VO.strGroupName;
                objPara[2].Value = obj_VO.strType;
                objPara[3].Value = obj_VO.strReportID;
                objPara[4].Value = strID;
                objPara[5].Value = p_strHjalririaID;
                long lngAffect = -1;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffect, objPara);

                if (flag)
                {
                    strSql = @"update t_aid_rpt_gop_rla set groupid_chr = ? where rptid_chr = ? and groupid_chr = ? and hjalririaid_chr = ?";
                    objPara = null;
                    objHRPTableService.CreateDatabaseParameter(4, out objPara);
                    objPara[0].Value = obj_VO.strGroupID;
                    objPara[1].Value = obj_VO.strReportID;
                    objPara[2].Value = strID;
                    objPara[3].Value = p_strHjalririaID;
                    // When flag is set, the returned status is from this relation update rather
                    // than the group update.
                    lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffect, objPara);
                }

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = 0;
                ContextUtil.SetAbort();
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose(); 
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }
      
        /// <summary>
        /// strID is the group ID and strReportID the report. Deletes the group, then its relation
        /// rows, both within one hjalriria.
        /// </summary>
        [AutoComplete]
        public long m_mthDeleteReportByID2(string strID, string strReportID,string p_strHjalririaID)
        {
            long lngRes = 0;            
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            IDataParameter[] objParam = null;
            long lngAffect = -1;
            try
            {
                // The two deletes list their placeholders in different orders (group first here,
                // report first below), so the parameter values are swapped to match each
                // statement.
                string strSql = @"delete t_aid_rpt_gop_def where groupid_chr = ? and rptid_chr = ? and hjalririaid_chr = ?";
                objParam = null;
                objHRPTableService.CreateDatabaseParameter(3, out objParam);
                objParam[0].Value = strID;
                objParam[1].Value = strReportID;
                objParam[2].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffect, objParam);

                strSql = @"delete t_aid_rpt_gop_rla where rptid_chr = ? and groupid_chr = ? and hjalririaid_chr = ?";
                objParam = null;
                objHRPTableService.CreateDatabaseParameter(3, out objParam);
                objParam[0].Value = strReportID;
                objParam[1].Value = strID;
                objParam[2].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffect, objParam);

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose(); 
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }

    
        /// <summary>
        /// Replaces the category links of one report group and flag. It deletes the links that
        /// match the first element's report, group and flag, then inserts one row per element. Only
        /// element 0 keys the delete, so an element with a different report, group or flag is
        /// inserted without its old rows being removed.
        /// </summary>
        [AutoComplete]
        public long m_mthSaveGroupDetail(clsGroupDetail_VO[] obj_VO,string p_strHjalririaID)
        {
            long lngRes = 0;
            clsHRPTableService objHRPTableService = null;
            IDataParameter[] objParam = null;
            long lngAffect = -1;
            try
            {
                // The service is created inside the try, so the null check in finally matters if
                // construction fails.
                objHRPTableService = new clsHRPTableService();
                string strSql = @"delete t_aid_rpt_gop_rla where rptid_chr = ? and groupid_chr = ? and flag_int= ? and hjalririaid_chr = ?";                
                objParam = null;
                objHRPTableService.CreateDatabaseParameter(4, out objParam);
                // An empty obj_VO throws IndexOutOfRangeException here, and a null one throws
                // NullReferenceException. Either way the error is logged, SetAbort is called and 0
                // is returned.
                objParam[0].Value = obj_VO[0].strReportID;
                objParam[1].Value = obj_VO[0].strGroupID;
                objParam[2].Value = obj_VO[0].intFlag;
                objParam[3].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffect, objParam);

                // A single element with a null strTypeID means clear only. For example, [R01, G1,
                // flag 1, no type] removes every R01/G1 link with flag 1, inserts nothing and
                // returns the status of the delete.
                if (obj_VO.Length == 1 && obj_VO[0].strTypeID == null)
                {
                    return lngRes;
                }
                for (int i = 0; i < obj_VO.Length; i++)
                {
                    strSql = "insert into t_aid_rpt_gop_rla (rptid_chr,groupid_chr,typeid_chr,flag_int, hjalririaid_chr)"+
                           " values (?,?,?,?,?)";
                    objParam = null;
                    objHRPTableService.CreateDatabaseParameter(5, out objParam);
                    objParam[0].Value = obj_VO[i].strReportID;
                    objParam[1].Value = obj_VO[i].strGroupID;
                    objParam[2].Value = obj_VO[i].strTypeID;
                    objParam[3].Value = obj_VO[i].intFlag;
                    objParam[4].Value = p_strHjalririaID;
                    // lngRes ends as the status of the last insert.
                    lngRes = objHRPTableService.lngExecuteParameterSQL(strSql,out lngAffect, objParam);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                // SetAbort votes against the surrounding transaction, if there is one, and 0
                // reports the failure to the caller.
                lngRes = 0;
                ContextUtil.SetAbort();
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose(); 
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }
    }
}
