/*
 * Builds and maintains laboratory test application rows in the t_mid_lis_appinfo and
 * t_mid_lis_appunit tables, and checks orders against the t_opr_lis_attachrelation link table.
 * Every database method creates its own clsHRPTableService, binds values to positional "?"
 * placeholders, and reads either a DataTable or an affected-row count. A row count of zero or less
 * is treated as failure. Creation writes one application and one unit per order item. Cancellation
 * first calls the cancel check and then sets status_int to 0. Re-pointing an order ("bounce")
 * disables units and moves the applications onto a new source order id. The status values used
 * here are: status_int 1 for active and 0 for void, and charges_int 0 on creation, 1 once charged
 * and 2 after a bounce.
 */
using System;
using System.Data;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Mt.Lis.Utility
{
    /// <summary>
    /// [检验中心]数据库访问类 
    /// </summary>
    public class clsHISLIS_Inf_Serv_3rd : infLIS_OPRInterface_Serv
    {
        #region 门诊、住院申请单相关
        /// <summary>
        /// 创建检验申请单
        /// </summary>
        /// <param name="p_objAppMainInfo">检验申请单主信息</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objAppItemArr">检验申请单明细（医嘱）列表</param>
        /// <param name="p_enumHjalriria">医院名称枚举值</param>
        /// <param name="p_strErrorMsg">出错信息</param>
        /// <returns>true 成功，false 失败</returns>
        public bool m_blnCreateApplication(clsLisInfAppInfo_VO p_objAppMainInfo, string p_strHjalririaID, ref clsLIsInfApplyItem_VO[] p_objAppItemArr, enmHjalriria p_enumHjalriria, out string p_strErrorMsg)
        {
            // Both outputs are set up front, so every early return hands back a defined error
            // message and result.
            p_strErrorMsg = null;
            bool blnRst = false;
            // A null main record, a null item array or an empty item array is rejected before any
            // database work. A non-null error message is returned in that case.
            if (p_objAppMainInfo == null || p_objAppItemArr == null || p_objAppItemArr.Length == 0)
            {
                blnRst = false;
                p_strErrorMsg = "创建检验申请单失败！ 参数不正确！";
                return blnRst;
            }
            // Declared outside the try block so it stays in scope for the loop below. It is not
            // disposed in this method.
            clsHRPTableService objTableService = null;
            try
            {
                // There are 15 "?" placeholders, bound strictly by position through objParams[0]
                // to objParams[14]. Both date columns come from the database's sysdate. The
                // literals 1, 1, 0, 0 fill status_int, refund_int, read_int and charges_int. A new
                // row is therefore active, can be cancelled by m_blnCanInvalidApplication, and is
                // not yet charged.
                string strSQL = @"insert into t_mid_lis_appinfo
  (application_id_chr,
   modify_dat,
   sampletype,
   samplestate_vchr,
   appl_dat,
   appl_emp,
   appl_dept,
   patientid_vchr,
   patientcardid_chr,
   inpatientid_chr,
   pepatient,
   patient_name_vchr,
   sex_chr,
   age_chr,
   bedno_chr,
   status_int,
   refund_int,
   read_int,
   charges_int,sourceitemid_vchr,checkcontent)
values
  (?, sysdate, ?, ?, sysdate, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, 1, 0, 0,?,?)
";
                IDataParameter[] objParams = null;
                long lngRes = 0;
                long lngRows = 0;

                // Links each new application to its one apply unit, the item's order dictionary
                // id, as an active unit.
                string strSQLUnit = @"insert into t_mid_lis_appunit
  (application_id_chr, apply_unit_id_chr, status_int)
values
  (?, ?, 1)";

                // Looks up the display name of the order dictionary entry. It is stored in
                // checkcontent on the application row.
                string strSQLOrderdic = "select a.name_chr from t_bse_bih_orderdic a where a.orderdicid_chr = ?";

                long lngseq = 0;
                string strAppID = null;

                DataTable objDt = null;

                string strcheckcontent = null;

                objTableService = new clsHRPTableService();

                // Each item becomes its own application with its own sequence-generated id, plus
                // exactly one unit row. Three items produce three appinfo rows and three appunit
                // rows.
                foreach (clsLIsInfApplyItem_VO objItem in p_objAppItemArr)
                {
                    // The same parameter array variable is rebuilt before each statement, because
                    // the three statements need 1, 15 and 2 parameters in turn.
                    objTableService.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = objItem.m_strORDERDICID_CHR;
                    strcheckcontent = "";
                    lngRows = objTableService.lngGetDataTableWithParameters(strSQLOrderdic, out objDt, objParams);
                    // If the lookup fails or finds no row, checkcontent stays empty rather than
                    // aborting creation.
                    if (lngRows >= 0)//获取医嘱检验项目名称
                    {
                        if (objDt != null && objDt.Rows.Count > 0)
                        {
                            strcheckcontent = objDt.Rows[0]["name_chr"].ToString().Trim();
                        }
                    }
                    // The 15-slot array is created before the sequence is fetched. Every slot
                    // below must be filled before the insert runs.
                    objTableService.CreateDatabaseParameter(15, out objParams);
                    // A non-positive result from the sequence call ends the method with false and
                    // no error message. Rows already inserted for earlier items are not undone by
                    // this method.
                    lngRows = objTableService.m_lngGetSequences("seq_lis_applicationid", out lngseq);
                    if (lngRows <= 0)
                    {
                        return false;
                    }
                    // For example, sequence value 12345 becomes "000000000000012345", which is 13
                    // zeros followed by the 5 digits. PadLeft never shortens, so a number with
                    // more than 18 digits is kept whole.
                    strAppID = lngseq.ToString().PadLeft(18, '0');//18位编码，不足18位前面加0补足
                    // Writes the new id back into the caller's item object. This lets the caller
                    // match each item to the application created for it.
                    objItem.m_strAPPLICATION_ID_CHR = strAppID;
                    objParams[0].Value = strAppID;
                    objParams[1].Value = p_objAppMainInfo.m_strSampleTypeID;
                    objParams[2].Value = DBNull.Value;//samplestate_vchr
                    objParams[3].Value = p_objAppMainInfo.m_strAppDoctorID;
                    objParams[4].Value = p_objAppMainInfo.m_strAppDeptID;
                    objParams[5].Value = p_objAppMainInfo.m_strPATIENTID;
                    objParams[6].Value = p_objAppMainInfo.m_strPatientCardID;
                    objParams[7].Value = p_objAppMainInfo.m_strInPatientID;
                    objParams[8].Value = p_objAppMainInfo.m_strPENO;
                    objParams[9].Value = p_objAppMainInfo.m_strPatientName;
                    objParams[10].Value = p_objAppMainInfo.m_strSex;
                    objParams[11].Value = p_objAppMainInfo.m_strAge;
                    objParams[12].Value = p_objAppMainInfo.m_strBedNO;
                    // The item's source order id is what the bounce, charge-status and
                    // ExcuteID-based methods later search on.
                    objParams[13].Value = objItem.m_strSOURCEITEMID_VCHR;
                    objParams[14].Value = strcheckcontent.Trim();
                    // If the insert affects no row, the method stops with false. The unit row for
                    // this item is then never written.
                    lngRows = objTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParams);
                    if (lngRows <= 0)
                    {
                        return false;
                    }

                    // Runs only after the application row exists, so every unit points to an
                    // inserted application id.
                    objTableService.CreateDatabaseParameter(2, out objParams);
                    objParams[0].Value = strAppID;
                    objParams[1].Value = objItem.m_strORDERDICID_CHR;
                    lngRows = objTableService.lngExecuteParameterSQL(strSQLUnit, out lngRes, objParams);
                    if (lngRows <= 0)
                    {
                        return false;
                    }
                }

                // Reached only when every item produced both rows.
                blnRst = true;
            }
            catch (Exception ex)
            {
                // An exception message is appended to the fixed prefix and the full exception is
                // logged. The method then returns false.
                p_strErrorMsg = "创建检验申请单失败！" + ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(ex, true);
                blnRst = false;
            }
            return blnRst;
        }

        /// <summary>
        /// 判断检验申请单是否可以被取消--作废
        /// </summary>
        /// <param name="p_objApplVO">检验申请单需要作废对象</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_blnCanInvalid">是否能够作废</param>
        /// <param name="p_strErrorMsg">出错信息</param>
        /// <returns>true 成功，false 失败</returns>
        public bool m_blnCanInvalidApplication(clsInfInvalidApplication_VO p_objApplVO, string p_strHjalririaID, out bool p_blnCanInvalid, out string p_strErrorMsg)
        {
            // By default the answer is "cannot cancel". This holds when no matching row is found.
            p_strErrorMsg = null;
            p_blnCanInvalid = false;

            // Starts as true, so a query that finds no application still returns success with
            // p_blnCanInvalid left false. Only an exception makes it false.
            bool blnRst = true;
            long lngRes = 0;
            try
            {
                // Keyed by application id. m_blnCanInvalidApplicationByExcuteID does the same
                // check keyed by source order id.
                string strSQL = @"select a.refund_int from t_mid_lis_appinfo a where a.application_id_chr = ?";

                IDataParameter[] objParams = null;
                clsHRPTableService objTableService = new clsHRPTableService();
                objTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_objApplVO.m_strApplicationID;

                DataTable objDt = null;
                lngRes = objTableService.lngGetDataTableWithParameters(strSQL, out objDt, objParams);
                // Only the first row is read. Application ids are expected to be unique here.
                if (lngRes > 0 && objDt != null && objDt.Rows.Count > 0)
                {
                    string strRefundInt = objDt.Rows[0]["refund_int"].ToString().Trim();
                    // Only the exact text "0" blocks cancellation. Any other value, including an
                    // empty string from a DBNull column, allows it. Rows created by
                    // m_blnCreateApplication start with refund_int 1.
                    if (strRefundInt == "0")
                        p_blnCanInvalid = false;
                    else
                    {
                        p_blnCanInvalid = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // A null p_objApplVO also lands here through a NullReferenceException. It is
                // reported as a failed status check.
                p_blnCanInvalid = false;
                p_strErrorMsg = "判断申请单状态失败！" + ex.Message;
                blnRst = false;
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(ex, true);
            }
            return blnRst;
        }

        /// <summary>
        /// 作废/取消检验申请单
        /// </summary>
        /// <param name="p_objApplVO">检验申请单需要作废对象</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strErrorMsg">出错信息</param>
        /// <returns>true 成功，false 失败</returns>
        public bool m_blnInvalidApplication(clsInfInvalidApplication_VO p_objApplVO, string p_strHjalririaID, out string p_strErrorMsg)
        {
            p_strErrorMsg = null;
            bool blnRst = false;

            // The prescription id, item code and operator id must all be present. The update
            // itself uses only m_strApplicationID.
            if (p_objApplVO == null || string.IsNullOrEmpty(p_objApplVO.m_strOutPatrecipeID)
                || string.IsNullOrEmpty(p_objApplVO.m_strItemCode)
                || string.IsNullOrEmpty(p_objApplVO.m_strOperatorID))
            {
                p_strErrorMsg = "参数不正确！";
                blnRst = false;
                return blnRst;
            }

            try
            {
                bool blnCanInvalid = false;

                p_strErrorMsg = "";
                // The status check runs first. Its error message, null when it succeeded,
                // overwrites the empty string assigned just above.
                blnRst = this.m_blnCanInvalidApplication(p_objApplVO, p_strHjalririaID, out blnCanInvalid, out p_strErrorMsg);

                if (!blnRst)
                {
                    return blnRst;
                }

                // The method returns false when cancelling is not allowed. The check's message is
                // null in that case, so a caller cannot tell this apart from a failed update by
                // the message alone.
                if (!blnCanInvalid)
                {
                    blnRst = false;
                    return blnRst;
                }

                // Cancelling is a soft delete. status_int 0 removes the application from queries
                // that filter on status_int = 1, such as those in m_blnBounceOrder and
                // m_blnUpdateChargeStatus.
                string strSQL = @"update t_mid_lis_appinfo a
   set a.status_int = 0
 where a.application_id_chr = ?
";
                IDataParameter[] objParams = null;
                clsHRPTableService objTableService = new clsHRPTableService();
                objTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_objApplVO.m_strApplicationID;
                long lngRes = 0;
                long lngRows = objTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParams);
                // Zero affected rows, for example an unknown application id, is reported as a
                // failed cancellation.
                if (lngRows <= 0)
                {
                    blnRst = false;
                    p_strErrorMsg = "作废申请单失败！";
                }
                else
                {
                    blnRst = true;
                    p_strErrorMsg = "";
                }

            }
            catch (Exception ex)
            {
                p_strErrorMsg = "作废申请单失败！" + ex.Message;
                blnRst = false;
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(ex, true);
            }
            return blnRst;
        }


        /// <summary>
        /// 作废老医嘱对应的检验申请单，并重新创建申请单
        /// </summary>
        /// <param name="p_strOperatorID">操作员ID</param>
        /// <param name="p_strOleOrderID">需要作废的老ID</param>
        /// <param name="p_strNewOrderID">新ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objAppOrderdicVOArr">供作废\重建LIS申请单使用的对象</param>
        /// <param name="p_strErrorMsg">出错信息</param>
        /// <returns>true 成功，false 失败</returns>
        public bool m_blnBounceOrder(string p_strOperatorID, string p_strOleOrderID, string p_strNewOrderID, string p_strHjalririaID, ref clsAppUnitOrderdicID_VO[] p_objAppOrderdicVOArr, out string p_strErrorMsg)
        {
            p_strErrorMsg = "";
            bool blnRst = false;
            // Both the operator id and the old order id are required. A null or empty new order id
            // is not rejected here.
            if (string.IsNullOrEmpty(p_strOperatorID) || string.IsNullOrEmpty(p_strOleOrderID))
            {
                p_strErrorMsg = "参数不正确！";
                blnRst = false;
                return blnRst;
            }
            try
            {
                string strSQL = null;
                clsHRPTableService objTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                long lngRes = 0;
                long lngRows = 0;

                // With no item list, every unit of the old order's active applications is
                // disabled. With a list, only the units whose order dictionary id is absent from
                // the list are disabled.
                if (p_objAppOrderdicVOArr == null || p_objAppOrderdicVOArr.Length == 0)
                {//不填检验项目传入，作废医嘱直接对应的项目，作废变更的医嘱
                    // The subquery restricts the change to applications of the old order that are
                    // still active, with status_int = 1.
                    strSQL = @"update t_mid_lis_appunit a
   set a.status_int = 0
 where a.application_id_chr in
       (select b.application_id_chr
          from t_mid_lis_appinfo b
         where b.sourceitemid_vchr = ?
           and b.status_int = 1)
";
                    objTableService.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = p_strOleOrderID;
                    lngRows = objTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParams);
                    if (lngRows <= 0)
                    {
                        return false;
                    }

                    // Marks every application of the old order with charges_int 2 and moves it
                    // onto the new order id. Inactive applications are included, because this
                    // statement has no status filter.
                    strSQL = @"update t_mid_lis_appinfo a
   set a.charges_int = 2, a.sourceitemid_vchr = ?
 where a.sourceitemid_vchr = ?
";
                    objTableService.CreateDatabaseParameter(2, out objParams);
                    objParams[0].Value = p_strNewOrderID;
                    objParams[1].Value = p_strOleOrderID;
                    lngRows = objTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParams);
                    if (lngRows <= 0)
                    {
                        return false;
                    }
                }
                else
                {//填检验项目传入，作废医嘱对应的项目中，检验项目对不上的部分
                    strSQL = @"update t_mid_lis_appunit a
   set a.status_int = 0
 where a.application_id_chr in
       (select b.application_id_chr
          from t_mid_lis_appinfo b
         where b.sourceitemid_vchr = ?
           and b.status_int = 1)
   and a.apply_unit_id_chr not in (?
";
                    // Parameter layout: slot 0 holds the old order id, and slots 1 to N hold the N
                    // list ids. For a list [X, Y] the clause becomes "not in (?,?)" with X in slot
                    // 1 and Y in slot 2.
                    objTableService.CreateDatabaseParameter(1 + p_objAppOrderdicVOArr.Length, out objParams);
                    objParams[0].Value = p_strOleOrderID;
                    objParams[1].Value = p_objAppOrderdicVOArr[0].m_strOrderdicID;
                    // Starts at 1 because the first id was already bound to slot 1 and its
                    // placeholder is already in the SQL text.
                    for (int i = 1; i < p_objAppOrderdicVOArr.Length; i++)
                    {
                        strSQL = strSQL + ",?";
                        objParams[i + 1].Value = p_objAppOrderdicVOArr[i].m_strOrderdicID;
                    }
                    // Closes the NOT IN list. The placeholder count now equals the array length
                    // plus 1.
                    strSQL = strSQL + ")";

                    lngRows = objTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParams);
                    if (lngRows <= 0)
                    {
                        return false;
                    }

                    // Moves only the applications that have at least one unit outside the list
                    // onto the new order id, and marks them charges_int 2. The string ends inside
                    // two open parentheses.
                    strSQL = @"update t_mid_lis_appinfo a
   set a.charges_int = 2, a.sourceitemid_vchr = ?
 where a.application_id_chr in
       (select b.application_id_chr
          from t_mid_lis_appinfo b, t_mid_lis_appunit c
         where b.application_id_chr = c.application_id_chr
           and b.sourceitemid_vchr = ?
           and c.apply_unit_id_chr not in (?";
                    // Two leading slots hold the new and old order ids, so the list ids start at
                    // slot 2. For [X, Y] the slots are new, old, X, Y.
                    objTableService.CreateDatabaseParameter(2 + p_objAppOrderdicVOArr.Length, out objParams);
                    objParams[0].Value = p_strNewOrderID;
                    objParams[1].Value = p_strOleOrderID;
                    objParams[2].Value = p_objAppOrderdicVOArr[0].m_strOrderdicID;
                    for (int i = 1; i < p_objAppOrderdicVOArr.Length; i++)
                    {
                        strSQL = strSQL + ",?";
                        objParams[i + 2].Value = p_objAppOrderdicVOArr[i].m_strOrderdicID;
                    }
                    // Two closing parentheses are needed: one for the NOT IN list and one for the
                    // IN subquery.
                    strSQL = strSQL + "))";

                    lngRows = objTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParams);
                    if (lngRows <= 0)
                    {
                        return false;
                    }
                }

                // Runs on both branches. It moves any remaining applications still pointing at the
                // old order id onto the new id. Zero affected rows here makes the whole method
                // return false.
                strSQL = @"update t_mid_lis_appinfo a
   set a.sourceitemid_vchr = ?
 where a.sourceitemid_vchr = ?";
                objTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strNewOrderID;
                objParams[1].Value = p_strOleOrderID;
                lngRows = objTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParams);
                if (lngRows <= 0)
                {
                    return false;
                }

                // Skipped when no list was passed, since there are no caller objects to update.
                if (p_objAppOrderdicVOArr != null)
                {
                    foreach (clsAppUnitOrderdicID_VO objVO in p_objAppOrderdicVOArr)
                    {
                        // Each caller object gets its existing application id as its "new" id. The
                        // same applications are kept and re-pointed, not recreated.
                        objVO.m_strNewApplID = objVO.m_strApplID;
                    }
                }

                blnRst = true;
            }
            catch (Exception ex)
            {
                blnRst = false;
                p_strErrorMsg = "作废\\重建相关检验申请单失败！" + ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(ex, true);
            }
            return blnRst;
        }

        /// <summary>
        /// 更新申请单收费状态
        /// </summary>
        /// <param name="p_objChargeStatusVO">此LIS申请单对应医嘱医嘱是否已收费状态对象</param>
        /// <param name="p_strErrorMsg">错误信息</param>
        /// <param name="p_objPatientType">LIS病人类型枚举值</param>
        /// <returns>true 成功，false 失败</returns>
        public bool m_blnUpdateChargeStatus(clsInfChargeStatus_VO p_objChargeStatusVO, LisPatientType p_objPatientType, out string p_strErrorMsg)
        {
            p_strErrorMsg = "";
            bool blnRst = false;
            // Both the prescription id and the invoice number must be non-empty. Otherwise the
            // method returns false with a message before touching the database.
            if (p_objChargeStatusVO == null || string.IsNullOrEmpty(p_objChargeStatusVO.m_strOutPatrecipeID)
                || string.IsNullOrEmpty(p_objChargeStatusVO.m_strINVOICENO))
            {
                p_strErrorMsg = "更新申请单收费状态-参数为空！";
                return blnRst;
            }
            try
            {
                // Only active applications (status_int = 1) of the given source order id are
                // marked charged.
                string strSQL = @"update t_mid_lis_appinfo a
   set a.charges_int = 1
 where a.sourceitemid_vchr = ?
   and a.status_int = 1
";
                IDataParameter[] objParams = null;
                clsHRPTableService objTableService = new clsHRPTableService();
                objTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_objChargeStatusVO.m_strOutPatrecipeID;
                long lngRes = 0;
                long lngRow = 0;
                lngRow = objTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParams);
                // Success requires at least one updated row. No match returns false with an empty
                // error message.
                if (lngRow > 0)
                {
                    blnRst = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions return false with the message and are logged. A plain "no rows"
                // result does not set a message.
                p_strErrorMsg = "更新申请单收费状态失败！" + ex.Message;
                

                blnRst = false;
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(ex, true);
            }
            return blnRst;
        }

        /// <summary>
        /// 批量更新申请单收费状态
        /// </summary>
        /// <param name="p_objChargeStatusArr">此LIS申请单对应医嘱医嘱是否已收费状态对象列表</param>
        /// <param name="p_objPatientType">LIS病人类型枚举值</param>
        /// <param name="p_strErrorMsg">错误信息</param>
        /// <returns>true 成功，false 失败</returns>
        public bool m_blnUpdateChargeStatus(clsInfChargeStatus_VO[] p_objChargeStatusArr, LisPatientType p_objPatientType, out string p_strErrorMsg)
        {
            p_strErrorMsg = null;
            return true;
        }

        /// <summary>
        /// 判断检验申请单是否可以被取消--作废
        /// </summary>
        /// <param name="p_objApplOrderVO">检验申请单需要作废对象</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_blnCanInvalid">是否能够作废</param>
        /// <param name="p_strErrorMsg">出错信息</param>
        /// <returns>true 成功，false 失败</returns>
        public bool m_blnCanInvalidApplicationByExcuteID(clsInfInvalidOrder_VO p_objApplOrderVO, string p_strHjalririaID, out bool p_blnCanInvalid, out string p_strErrorMsg)
        {
            p_strErrorMsg = null;
            p_blnCanInvalid = false;

            bool blnRst = true;
            long lngRes = 0;
            try
            {
                // Same decision as m_blnCanInvalidApplication, but matched on the source order id.
                // Several applications can share it, and only the first returned row decides.
                string strSQL = @"select a.refund_int from t_mid_lis_appinfo a where a.sourceitemid_vchr = ?";

                IDataParameter[] objParams = null;
                clsHRPTableService objTableService = new clsHRPTableService();
                objTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_objApplOrderVO.m_strOrderExcuteID;

                DataTable objDt = null;
                lngRes = objTableService.lngGetDataTableWithParameters(strSQL, out objDt, objParams);
                // No matching row leaves p_blnCanInvalid false while the method still returns
                // true.
                if (lngRes > 0 && objDt != null && objDt.Rows.Count > 0)
                {
                    // Any value other than "0" allows cancelling. An empty value from DBNull also
                    // allows it.
                    string strPatPrintFlag = objDt.Rows[0]["refund_int"].ToString().Trim();
                    if (strPatPrintFlag == "0")
                    {
                        p_blnCanInvalid = false;
                    }
                    else
                    {
                        p_blnCanInvalid = true;
                    }
                }
            }
            catch (Exception ex)
            {
                p_blnCanInvalid = false;
                p_strErrorMsg = "判断申请单状态失败！" + ex.Message;
                blnRst = false;
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(ex, true);
            }
            return blnRst;
        }

        /// <summary>
        /// 作废/取消检验申请单
        /// </summary>
        /// <param name="p_objApplOrderVO">检验申请单需要作废对象</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strErrorMsg">出错信息</param>
        /// <returns>true 成功，false 失败</returns>
        public bool m_blnInvalidApplicationByExcuteID(clsInfInvalidOrder_VO p_objApplOrderVO, string p_strHjalririaID, out string p_strErrorMsg)
        {
            p_strErrorMsg = "";
            bool blnRst = false;

            try
            {
                // Voids every application created from this source order id in one statement. It
                // does not call the cancel check first.
                string strSQL = @"update t_mid_lis_appinfo a
   set a.status_int = 0
 where a.sourceitemid_vchr = ?
";
                IDataParameter[] objParams = null;
                clsHRPTableService objTableService = new clsHRPTableService();
                objTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_objApplOrderVO.m_strOrderExcuteID;
                long lngRes = 0;
                long lngRows = objTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParams);
                // Zero matched rows returns false with an empty message. Only an exception fills
                // p_strErrorMsg.
                if (lngRows > 0)
                {
                    blnRst = true;
                }

            }
            catch (Exception ex)
            {
                blnRst = false;
                // A null p_objApplOrderVO also ends here through the exception path.
                p_strErrorMsg = "作废医嘱对应检验申请单失败！\r\n" + ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(ex, true);
            }
            return blnRst;
        }

        #endregion

        #region 科研系统相关

        /// <summary>
        /// 获取病人检验检查报告
        /// </summary>
        /// <param name="p_strHjalririaID">所属医院ID</param>
        /// <param name="p_strInPatientNO">住院号</param>
        /// <param name="p_strInHjalririaDate">入院时间</param>
        /// <param name="p_strOutHjalririaDate">出院时间</param>
        /// <param name="p_objResultArr">查询信息</param>
        /// <returns>true 成功，false 失败</returns>
        public bool m_blnGetPatientReport(string p_strHjalririaID, string p_strInPatientNO, string p_strInHjalririaDate, string p_strOutHjalririaDate, out clsLISPatientCheckResultInfoVO[] p_objResultArr)
        {
            p_objResultArr = null;
            
            return true;
        }

        #endregion
        #region 体检

        /// <summary>
        /// 获取体检报告
        /// </summary>
        /// <param name="p_strHjalririaID">所属医院ID</param>
        /// <param name="p_strRegNo">挂号流水号</param>
        /// <param name="p_strApplyID">申请流水号</param>
        /// <param name="p_ResultArr">返回对象</param>
        public bool m_blnGetPEReportData(string p_strHjalririaID, string p_strRegNo, string p_strApplyID, out clsPEItemResult_VO[] p_ResultArr)
        {
            p_ResultArr = null;
            
            return true;

        }

        #endregion
        #region 通用

        /// <summary>
        /// 判断是否是明确的已经发送LIS的医嘱
        /// </summary>
        /// <param name="p_ArrInfChargeStatus">检验医嘱状态</param>
        /// <param name="p_enumHjalriria">医院枚举</param>
        /// <param name="p_OrderID">所有已经发送的检验医嘱列表(中间库检验医嘱－检验申请关联表-对应的检验医嘱列表)</param>
        /// <param name="p_strErrorMsg">错误信息</param>
        /// <param name="p_objPatientType">病人类型（门诊\住院）</param>
        /// <returns>true (有一条以上检验申请)/false (无检验申请)(p_OrderID= 判断后提示的检验申请ID)</returns>
        public bool m_blnIsAllSendLisOrder
           (clsInfChargeStatus_VO[] p_ArrInfChargeStatus,
            enmHjalriria p_enumHjalriria,
            out clsInfChargeStatus_VO[] p_OrderID,
            LisPatientType p_objPatientType,
            out string p_strErrorMsg, string p_strListOrderName)
        {
            // p_OrderID stays null unless a mismatch is found. A null p_OrderID with a false
            // result therefore means no comparison result, not "nothing missing".
            p_OrderID = null;
            p_strErrorMsg = "";
            bool blnRst = false;
            long lngRst = 0;
            if (p_ArrInfChargeStatus == null || p_ArrInfChargeStatus.Length < 0)
                return blnRst;

            clsHRPTableService objTableService = null;
            try
            {

                string strSQL = @"select b.sourceitemid_vchr
                       from t_opr_lis_attachrelation b
                      where  exists
                            (select 1
                               from t_opr_lis_attachrelation a
                              where a.status_int = 1
                                and a.sysfrom_int = ?
                                and a.application_id_chr=b.application_id_chr  ";
                string strsysform = "";//1 中间库导入的检验单 2体检  4住院 

                // Maps the patient type to the sysfrom_int value bound to the first placeholder.
                // Inpatient binds "2", outpatient binds "1", and any other type binds "4".
                switch (p_objPatientType)
                {
                    case LisPatientType.Inpatient:
                        {
                            strsysform = "2";//住院
                            break;
                        }
                    case LisPatientType.Outpatient:
                        {
                            strsysform = "1";//门诊
                            break;
                        }
                    default:
                        {
                            strsysform = "4";//体检
                            break;
                        }
                }
                IDataParameter[] objParams = null;
                objTableService = new clsHRPTableService();
                // One slot for sysfrom plus one per input order. Three orders give four slots:
                // sysfrom in slot 0 and the order ids in slots 1 to 3.
                objTableService.CreateDatabaseParameter(p_ArrInfChargeStatus.Length+1, out objParams);
                string strChargeStatus = " and a.sourceitemid_vchr in (";
                objParams[0].Value = strsysform;
                int j=0;
                //插入参数
                for (int i = 0; i < p_ArrInfChargeStatus.Length; i++)
                {
                    j=j+1;
                    objParams[j].Value = p_ArrInfChargeStatus[i].m_strSourceitemid_vchr;
                    // Each order adds one "?," so the placeholder count matches the filled slots.
                    strChargeStatus += "?,";
                }
                // TrimEnd removes the trailing comma. The two closing parentheses end the IN list
                // and the EXISTS subquery. Three orders yield " and a.sourceitemid_vchr in
                // (?,?,?))".
                strSQL += strChargeStatus.TrimEnd(',') + "))";
                DataTable dt = null;
                lngRst = objTableService.lngGetDataTableWithParameters(strSQL, out dt, objParams);
                // A failed query or an empty result returns false with no message and a null
                // p_OrderID.
                if (!(lngRst > 0 && dt != null) || dt.Rows.Count < 1)
                    return blnRst;
                int intChargeLength = 0;//当前检验医嘱总数
                bool blnOGTT = false;//当前检验医嘱是否是口服糖耐量
                // The exact name compared here switches to a count-only check.
                if (!string.IsNullOrEmpty(p_strListOrderName) && p_strListOrderName == "口服葡萄糖耐量试验")
                {
                    // Lists the check items of the apply unit whose name contains the order name.
                    // The "=" subquery expects that LIKE to match a single unit.
                    strSQL = "select b.check_item_name_vchr,b.check_item_id_chr from t_aid_lis_apply_unit_detail a,t_bse_lis_check_item b " +
                           "where a.check_item_id_chr = b.check_item_id_chr " +
                           "and a.apply_unit_id_chr = " +
                            "(select t.apply_unit_id_chr  from t_aid_lis_apply_unit t " +
                              "where t.apply_unit_name_vchr like ?) " +
                             "order by a.print_seq_int asc";
                    DataTable dtIteminfo = null;
                    objParams = null;
                    objTableService = new clsHRPTableService();
                    objTableService.CreateDatabaseParameter(1, out objParams);
                    // The name is wrapped in "%" wildcards, so it matches any apply unit name that
                    // contains it.
                    objParams[0].Value = "%" + p_strListOrderName+"%";
                    lngRst = objTableService.lngGetDataTableWithParameters(strSQL, out dtIteminfo, objParams);
                    // If this lookup returns no rows or fails, the method returns false.
                    if (!(lngRst > 0))
                        return blnRst;
                    // The expected total becomes the number of check items in that unit, not the
                    // number of orders passed in.
                    if (dtIteminfo != null)
                        intChargeLength = dtIteminfo.Rows.Count;
                    blnOGTT = true;
                }
                else
                    intChargeLength = p_ArrInfChargeStatus.Length;

                // This counts link rows, not distinct order ids. An order linked to several
                // applications contributes several rows.
                int intLISLength = dt.Rows.Count;//LIS中间表该检验医嘱总数

                //已经存在的检验医嘱是葡萄糖耐量时---例外处理
                if (blnOGTT)
                {
                    // For this case only the counts are compared. For example, 5 check items
                    // against 5 link rows gives true, and 5 against 4 gives false. No ids are
                    // reported.
                    if (intChargeLength == intLISLength)
                        return blnRst = true;
                    else
                        return blnRst = false;
                }

                // Collects the ids of mismatched orders, comma-joined. They are split back into
                // p_OrderID objects below.
                string strOrderID = "";
                bool blnIsExist = false;
                int j1 = 0; int k1 = 0;
                //当前检验医嘱总数>LIS中间表该检验医嘱总数
                if (intChargeLength > intLISLength)
                {
                    // When more orders are passed than rows were found, each passed order missing
                    // from the rows is reported. For example, orders A, B, C against rows A, B
                    // report C.
                    for (j1 = 0; j1 < intChargeLength; j1++)
                    {
                        blnIsExist = false;
                        for (k1 = 0; k1 < intLISLength; k1++)
                        {
                            if (p_ArrInfChargeStatus[j1].m_strSourceitemid_vchr == dt.Rows[k1]["sourceitemid_vchr"].ToString().Trim())
                            {
                                blnIsExist = true;
                                break;
                            }
                        }
                        // Only orders absent from every returned row are added.
                        if (!blnIsExist)
                        {
                            strOrderID = strOrderID + p_ArrInfChargeStatus[j1].m_strSourceitemid_vchr + ",";
                        }
                    }
                    // If every passed order was found despite the count difference, for example
                    // duplicate ids in the input, blnRst stays false and no message is set.
                    if (!string.IsNullOrEmpty(strOrderID))
                    {
                        blnRst = false;
                        strOrderID = strOrderID.TrimEnd(',');
                        // Splitting on "," rebuilds one result object per collected id.
                        string[] tmpID = strOrderID.Split(',');
                        p_OrderID = new clsInfChargeStatus_VO[tmpID.Length];
                        for (int i = 0; i < tmpID.Length; i++)
                        {
                            p_OrderID[i] = new clsInfChargeStatus_VO();
                            p_OrderID[i].m_strSourceitemid_vchr = tmpID[i];
                        }
                        p_strErrorMsg = "当前检验医嘱多于检验申请关联表中的医嘱，检验医嘱在检验申请关联表中不存在!";
                    }

                }
                else if (intChargeLength == intLISLength)//当前检验医嘱总数=LIS中间表该检验医嘱总数
                {
                    // With equal counts, the result is true only when every passed order appears
                    // among the rows. For example, A, B against rows A, D reports B and returns
                    // false.
                    for (j1 = 0; j1 < intChargeLength; j1++)
                    {
                        blnIsExist = false;
                        for (k1 = 0; k1 < intLISLength; k1++)
                        {
                            if (p_ArrInfChargeStatus[j1].m_strSourceitemid_vchr == dt.Rows[k1]["sourceitemid_vchr"].ToString().Trim())
                            {
                                blnIsExist = true;
                                break;
                            }
                        }
                        if (!blnIsExist)
                        {
                            strOrderID = strOrderID + p_ArrInfChargeStatus[j1].m_strSourceitemid_vchr + ",";
                        }
                    }
                    // Any missing id makes the result false and fills p_OrderID. Otherwise all
                    // orders are confirmed as sent.
                    if (!string.IsNullOrEmpty(strOrderID))
                    {
                        blnRst = false;
                        strOrderID = strOrderID.TrimEnd(',');
                        string[] tmpID = strOrderID.Split(',');
                        p_OrderID = new clsInfChargeStatus_VO[tmpID.Length];
                        for (int i = 0; i < tmpID.Length; i++)
                        {
                            p_OrderID[i] = new clsInfChargeStatus_VO();
                            p_OrderID[i].m_strSourceitemid_vchr = tmpID[i];
                        }
                        p_strErrorMsg = "当前检验医嘱和检验申请关联表中医嘱数量相等，内容不一致!";
                    }
                    else
                        blnRst = true;
                }
                else if (intChargeLength < intLISLength)//当前检验医嘱总数＜LIS中间表该检验医嘱总数
                {
                    // With fewer orders than rows, both directions are checked: passed orders
                    // missing from the rows, and rows missing from the passed orders.
                    for (j1 = 0; j1 < intChargeLength; j1++)
                    {
                        blnIsExist = false;
                        for (k1 = 0; k1 < intLISLength; k1++)
                        {
                            if (p_ArrInfChargeStatus[j1].m_strSourceitemid_vchr == dt.Rows[k1]["sourceitemid_vchr"].ToString().Trim())
                            {
                                blnIsExist = true;
                                break;
                            }
                        }
                        if (!blnIsExist)
                        {
                            strOrderID = strOrderID + p_ArrInfChargeStatus[j1].m_strSourceitemid_vchr + ",";
                        }
                    }
                    // Reverse pass: order A against rows A, B reports B, the row with no matching
                    // passed order.
                    for (k1 = 0; k1 < intLISLength; k1++)
                    {
                        blnIsExist = false;
                        for (j1 = 0; j1 < intChargeLength; j1++)
                        {
                            if (dt.Rows[k1]["sourceitemid_vchr"].ToString().Trim() == p_ArrInfChargeStatus[j1].m_strSourceitemid_vchr)
                            {
                                blnIsExist = true;
                                break;
                            }
                        }
                        if (!blnIsExist)
                        {
                            strOrderID = strOrderID + dt.Rows[k1]["sourceitemid_vchr"].ToString().Trim() + ",";
                        }
                    }
                    // Ids from both passes share one list. A caller cannot tell from p_OrderID
                    // which direction each came from.
                    if (!string.IsNullOrEmpty(strOrderID))
                    {
                        blnRst = false;
                        strOrderID = strOrderID.TrimEnd(',');
                        string[] tmpID = strOrderID.Split(',');
                        p_OrderID = new clsInfChargeStatus_VO[tmpID.Length];
                        for (int i = 0; i < tmpID.Length; i++)
                        {
                            p_OrderID[i] = new clsInfChargeStatus_VO();
                            p_OrderID[i].m_strSourceitemid_vchr = tmpID[i];
                        }
                        p_strErrorMsg = "当前检验医嘱少于检验申请关联表中的医嘱，检验医嘱在检验申请关联表中不存在!";
                    }
                    else
                    {
                        // Fewer orders than rows always yields false, even when no id is
                        // unmatched. This happens when duplicate link rows cause the difference.
                        blnRst = false;
                        p_strErrorMsg = "当前检验医嘱少于检验申请关联表中的医嘱!";
                    }
                }
                else
                    blnRst = true;

            }
            catch (Exception ex)
            {
                // An exception is logged and no error message is set. The method returns whatever
                // blnRst held at that point.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                objLog = null;
            }
            finally
            {
                // Disposes the table service on every exit path that created one, including the
                // early returns inside the try block.
                objTableService.Dispose();
                objTableService = null;

            }
            return blnRst;

        }

        /// <summary>
        /// 根据OGTT试验的申请单ＩＤ　获取所属OGTT子申请单
        /// </summary>
        /// <param name="p_enumHjalriria">医院名称枚举值</param>
        /// <param name="p_strApplyId">申请单ＩＤ</param>
        /// <param name="p_strLisApplIDArr">检验申请数组</param>
        /// <returns>OGTT子申请的条数</returns>
        public long m_lngSelectOGTT_AppId(string p_strApplyId, out string[] p_strLisApplIDArr, enmHjalriria p_enumHjalriria)
        {
            // The output array stays null when nothing is found or the query fails.
            p_strLisApplIDArr = null;
            long lngCount = 0;
            // An empty application id returns 0 before any database work.
            if (string.IsNullOrEmpty(p_strApplyId)) return lngCount;
            clsHRPTableService objTableService = null;
            try
            {
                // Finds every link row that shares a source order id with an active link row
                // (sysfrom_int = 1) of the given application. The given application's own id is
                // among the results when it qualifies. Ordering by application id gives a stable,
                // ascending list.
                string strSQL = @"select b.sourceitemid_vchr,b.application_id_chr
                       from t_opr_lis_attachrelation b
                      where  exists
                            (select 1
                               from t_opr_lis_attachrelation a
                              where a.status_int = 1
                                and a.sysfrom_int = 1
                                and a.sourceitemid_vchr=b.sourceitemid_vchr 
                                and  a.application_id_chr = ? )
                        order by b.application_id_chr asc";
                DataTable dt = null;
                IDataParameter[] objParams = null;
                objTableService = new clsHRPTableService();
                objTableService.CreateDatabaseParameter(1, out objParams);
                //插入参数
                objParams[0].Value = p_strApplyId;
                //返回所有的条数

                lngCount = objTableService.lngGetDataTableWithParameters(strSQL, out dt, objParams);
                //返回所有子申请ＤＴ
                if (lngCount > 0 && dt != null && dt.Rows.Count > 0)
                {
                    //把查询的结果赋给检验申请Ｉｄ数组
                    int intResultLength = dt.Rows.Count;

                    // The array has exactly one slot per returned row. Duplicate application ids
                    // are kept.
                    p_strLisApplIDArr = new string[intResultLength];

                    for (int i = 0; i < intResultLength; i++)
                    {
                        // Only the application id column is copied. The source order id column is
                        // selected but not returned.
                        p_strLisApplIDArr[i] = dt.Rows[i]["application_id_chr"].ToString().Trim();
                    }

                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                objLog = null;
            }
            finally
            {
                objTableService.Dispose();
                objTableService = null;
                p_strApplyId = null;
            }
            // Returns the query service's count, 0 if an exception occurred before it was
            // assigned. Callers can use it to tell whether the array was filled.
            return lngCount;
        }
        #endregion
    }
}
