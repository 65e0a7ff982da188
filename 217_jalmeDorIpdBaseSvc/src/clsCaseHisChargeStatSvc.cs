/*
 * Rebuilds the per-category charge totals of one inpatient stay in t_opr_bih_casehis_chrcate. The
 * public entry m_lngSynchronizeCalcHisCharge deletes the stay's existing rows, computes fresh
 * totals with m_lngGetCalcStatCharge and inserts each one through m_lngInsert, all within one COM+
 * transaction. It calls ContextUtil.SetAbort when computing or inserting fails. Each step checks
 * the caller's privilege itself, and each logs exceptions and returns 0, so to the caller any
 * result of 0 or less is failure.
 */
using System;
using System.Security.Principal;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService ;
using jalmeDor.Ipd.ValueObject ;
using jalmeDor.Pub.Utility ;
namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// Required makes every call run inside a COM+ transaction, joining the caller's if there is
    /// one. With AutoComplete, a normal return votes to commit unless SetAbort was called first.
    /// </summary>
    [Transaction(TransactionOption.Required), ObjectPooling(Enabled=true)]
    public class clsCaseHisChargeStatSvc : clsMiddleTierBase
    {
        [AutoComplete]
        private long m_lngGetCalcStatCharge(IPrincipal p_objPrincipal,string registerId
                                          ,string patientId
                                          , out clsCaseHisChargeStatVO[] arrCalcHisStat,string p_strHjalririaID)
        {
            long lngRes = 0;
            DataTable dtbResult = null;
            arrCalcHisStat = null;
            // Charges reach case-history categories through t_bse_bih_calccasehis_rlt. Only rows
            // with status_int = 1 and pstatus_int other than 0 are summed. Placeholders are
            // positional: register, patient, then the hjalriria ID once for each table.
            string strSQL = @"
                            select a.registerid_chr,
                                   a.patientid_chr,
                                   c.casehisccateid_chr, 
                                   sum(totalmoney_dec)  as catemoney_dec
                              from t_opr_bih_patientcharge a, 
                                   t_bse_bih_calccasehis_rlt c
                             where a.calccateid_chr = c.calccateid_chr
                               and pstatus_int<>0
                               and a.registerid_chr = ?
                               and a.patientid_chr=?
                               and a.status_int = 1 and a.hjalririaid_chr=? and c.hjalririaid_chr=?
                             group by c.casehisccateid_chr,a.registerid_chr,a.patientid_chr
                            ";
            //权限验证
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal
                                             , System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName
                                             , System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {

                //根据就诊号以及病人ID找出住院病人上次住院关联的就诊号
                clsHRPTableService objHRPService = new clsHRPTableService();
                System.Data.IDataParameter[] objParam = null;
                objHRPService.CreateDatabaseParameter(4, out objParam);
                objParam[0].Value = registerId;
                objParam[1].Value = patientId;
                objParam[2].Value = p_strHjalririaID;
                objParam[3].Value = p_strHjalririaID;
                // The first query's dtbResult holds one row per case-history category with its
                // summed charges.
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParam);
                // A non-positive result is returned at once. A positive result with no rows
                // continues and ends as an empty array.
                if (lngRes <= 0)
                {
                    objHRPService.Dispose();
                    return lngRes;
                }
                // Linked admissions are those whose relateregisterid_chr is this register ID.
                // Their charges are summed into one figure with no category split. Placeholders:
                // register ID, hjalriria for the register table, hjalriria for the charge table.
                strSQL = @"select sum(totalmoney_dec) as catemoney_dec
  from t_opr_bih_patientcharge a
 where a.pstatus_int <> 0
   and a.registerid_chr in
       (select b.registerid_chr
          from t_opr_bih_register b
         where b.status_int = 1
           and b.relateregisterid_chr = ? and b.hjalririaid_chr=?)
   and a.status_int = 1 and a.hjalririaid_chr=?";
                // The same service object runs the second query and is disposed only after it.
                objParam = null;
                objHRPService.CreateDatabaseParameter(3, out objParam);
                objParam[0].Value = registerId;
                objParam[1].Value = p_strHjalririaID;
                objParam[2].Value = p_strHjalririaID;
                
                DataTable dtbChargeSum = new DataTable();
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, ref dtbChargeSum, objParam);
                objHRPService.Dispose();
                objHRPService = null;

                
                // SUM over no rows yields one row with NULL. The linked total is therefore added
                // only when some linked charge exists and the first query returned at least one
                // category.
                float MoneyPaied = 0;
                if (dtbChargeSum.Rows.Count > 0 && dtbChargeSum.Rows[0]["catemoney_dec"] != DBNull.Value)
                {
                    // Convert.ToSingle keeps about seven significant digits, so a total of
                    // 12345678.9 becomes 12345679.
                    MoneyPaied = Convert.ToSingle(dtbChargeSum.Rows[0]["catemoney_dec"]);

                    
                     if (dtbResult != null && dtbResult.Rows.Count > 0)
                    {
                        // The extra row copies the register and patient IDs from the first result
                        // row and uses category "9999", so it is inserted like every other
                        // category.
                        DataRow dtbSum = dtbResult.NewRow();
                        dtbSum["registerid_chr"] = dtbResult.Rows[0]["registerid_chr"];
                        dtbSum["patientid_chr"] = dtbResult.Rows[0]["patientid_chr"];
                        dtbSum["casehisccateid_chr"] = "9999";
                        dtbSum["catemoney_dec"] = MoneyPaied;
                        //统计费用
                        dtbResult.Rows.Add(dtbSum);
                    }

                }


                arrCalcHisStat = ConstructVOArray(dtbResult);
            }
            catch (Exception objEx)
            {
                // Returning 0 makes the synchronizing caller call SetAbort and roll back its
                // delete.
                lngRes = 0;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }
        [AutoComplete]
        private long m_lngDelteCalcStatCharge(IPrincipal p_objPrincipal, string registerId
                                          , string patientId,string p_strHjalririaID)
        {
            long lngRes = 0;
            long lngInt = 0;
            // Oracle accepts DELETE without FROM. Removing the stay's rows first makes each sync
            // replace the old totals instead of adding to them.
            string strSQL = @"
                           delete t_opr_bih_casehis_chrcate 
                            where registerid_chr=?
                              and patientid_chr=? and hjalririaid_chr=?";

            //权限验证
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal
                                             , System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName
                                             , System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {

                clsHRPTableService objHRPService = new clsHRPTableService();
                System.Data.IDataParameter[] objParam = null;
                objHRPService.CreateDatabaseParameter(3, out objParam);
                objParam[0].Value = registerId;
                objParam[1].Value = patientId;
                objParam[2].Value = p_strHjalririaID;
                lngRes = objHRPService.lngExecuteParameterSQL(strSQL, out lngInt, objParam);
                
            }
            catch (Exception objEx)
            {
                lngRes = 0;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }
        [AutoComplete] 
        private long m_lngInsert(IPrincipal p_objPrincipal, clsCaseHisChargeStatVO calcHisCharge,string p_strHjalririaID)
        {
            long lngRes = 0;
            long lngInt = 0;
            // SEQ_INT comes from the Oracle sequence, so the VO's m_intSeq is not written.
            string strSQL = @"
                           insert into t_opr_bih_casehis_chrcate(
                                       SEQ_INT,
                                       REGISTERID_CHR,
                                       PATIENTID_CHR,
                                       CASEHISCCATEID_CHR,
                                       CATEMONEY_DEC,hjalririaid_chr )
                               values ( 
                                      SEQ_T_OPR_BIH_CASEHIS_CHRCATE.Nextval, ?, ?, ?, ?,?)
                         ";

            //权限验证
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal
                                             , System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName
                                             , System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {

                clsHRPTableService objHRPService = new clsHRPTableService();
                System.Data.IDataParameter[] objParam = null;
                objHRPService.CreateDatabaseParameter(5, out objParam);
                objParam[0].Value = calcHisCharge.m_strRegisterId;
                objParam[1].Value = calcHisCharge.m_strPatientId;
                objParam[2].Value = calcHisCharge.m_strCasehisccateId;
                // The float total is passed as text for the database to convert.
                objParam[3].Value = calcHisCharge.m_fltCateMoney.ToString();
                objParam[4].Value = p_strHjalririaID;             
                lngRes = objHRPService.lngExecuteParameterSQL(strSQL, out lngInt, objParam);

            }
            catch (Exception objEx)
            {
                lngRes = 0;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// Description:同步在院病人费用统计分类表
        /// Create Date:2007-4-30
        /// </summary>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngSynchronizeCalcHisCharge(IPrincipal p_objPrincipal,string registerId,string patientId,string p_strHjalririaID)
        {
            long lngRes = 0;
            clsCaseHisChargeStatVO[] arrCalcHisStat = null;
            //权限验证
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal
                                             , System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName
                                             , System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                // A failing delete returns without SetAbort. Failures in the later steps call
                // SetAbort, so the delete is rolled back with the transaction.
                lngRes = m_lngDelteCalcStatCharge(p_objPrincipal, registerId, patientId,p_strHjalririaID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                lngRes = m_lngGetCalcStatCharge(p_objPrincipal, registerId, patientId, out arrCalcHisStat, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    ContextUtil.SetAbort();
                    return lngRes;
                }

                // An empty array inserts nothing and returns the positive result from the query,
                // leaving the stay with no category rows.
                foreach (clsCaseHisChargeStatVO arrItem in arrCalcHisStat)
                {
                    lngRes = m_lngInsert(p_objPrincipal,arrItem,p_strHjalririaID);
                    if (lngRes <= 0)
                    {
                        ContextUtil.SetAbort();
                        return lngRes;
                    }
                }
            }
            catch (Exception objEx)
            {
                lngRes = 0;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// Description:根据DataTable构造VO数组
        /// 函数名称：ConstructVOArray
        /// 功能说明：根据DataTable构造VO数组
        /// 参数说明：table:
        /// 返 回 值：VO数组。
        /// 内部调用表：无。
        /// 日    期 : 2006-4-5
        /// </summary>
        /// <returns></returns>
        private clsCaseHisChargeStatVO[] ConstructVOArray(DataTable table)
        {
            // A null or empty table gives an empty array, never null, so the sync loop can iterate
            // the result directly.
            if (table == null || table.Rows.Count == 0)
                return new clsCaseHisChargeStatVO[0];

            int count = table.Rows.Count;

            clsCaseHisChargeStatVO[] VOArray = new clsCaseHisChargeStatVO[count];
            for (int i = 0; i < count; i++)
            {
                VOArray[i] = ConstructVO(table.Rows[i]);
            }

            return VOArray;
        }       
        private clsCaseHisChargeStatVO ConstructVO(DataRow dataRow)
        {
            clsCaseHisChargeStatVO objVO = new clsCaseHisChargeStatVO();
            // SEQ_INT is read only when the table has that column. The totals query has none, so
            // m_intSeq keeps its default for these rows.
            if (dataRow.Table.Columns.Contains("SEQ_INT"))
            {
                objVO.m_intSeq = DBAssist.ToInt32(dataRow["SEQ_INT"]);
            }
            // The upper-case names match the query's lower-case aliases through DataRow's
            // case-insensitive column lookup.
            objVO.m_strCasehisccateId = dataRow["CASEHISCCATEID_CHR"].ToString();
            objVO.m_strPatientId = dataRow["PATIENTID_CHR"].ToString();
            objVO.m_strRegisterId = dataRow["REGISTERID_CHR"].ToString();            
            // A NULL total becomes 0.
            objVO.m_fltCateMoney = dataRow["CATEMONEY_DEC"] == DBNull.Value ? 0 : DBAssist.ToFloat(dataRow["CATEMONEY_DEC"]);
           
            return objVO;
        }

    }
}
