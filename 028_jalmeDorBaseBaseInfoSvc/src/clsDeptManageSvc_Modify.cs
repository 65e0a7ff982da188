/*
 * Writes department rows in t_bse_deptdesc: it adds, updates, deletes and sets the status or
 * upload flag of one department, always scoped by hjalriria ID. Each of the first four methods
 * builds an IDataParameter array through a fresh clsHRPTableService. It passes a {n}-placeholder
 * copy of the SQL with that same array to clsRemarkMethodPublic.m_mthRemark, runs the statement,
 * and queues a "40001" message through clsAppointmentMessageSender with action 1, 2 or 3. Adding a
 * department also inserts a t_opr_rptorder row and a t_bse_chargecatexecdept row under the new ID.
 * Exceptions inside the try blocks are logged and not rethrown, so callers only see the returned
 * status.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

namespace jalmeDor.Base.BaseInfo.Svc
{
    /// <summary>
    /// Instances are pooled, and with Supported each call joins the caller's COM+ transaction if
    /// there is one and otherwise runs without one. AutoComplete on the methods votes commit when a
    /// method returns normally, and these methods catch their own exceptions.
    /// </summary>
    [ObjectPooling(true), Transaction(System.EnterpriseServices.TransactionOption.Supported)]
    public class clsDeptManageSvc_Modify : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// Gets a new department ID into p_strRecordID, inserts the department, then adds the order
        /// row, queues action 1 and adds the charge group row, in that order. No step checks the
        /// result of the one before it. The value returned is that of the last statement run, which
        /// is the charge group insert when nothing throws.
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewDept(IPrincipal p_objPrincipal, out string p_strRecordID, jalmeDor.Base.ValueObject.clsDepart_VO p_objRecord, string p_strEmpId)
        {
            long num = 0L;
            p_strRecordID = "";
            jalmeDor.Base.HRPService.clsHRPTableService service1 = new jalmeDor.Base.HRPService.clsHRPTableService();
            // A negative result from ID generation ends the call here, before any row is written.
            num = service1.lngGenerateID(7, "DEPTID_CHR", "T_BSE_DEPTDESC", ref p_strRecordID);
            if (num < 0L)
            {
                return num;
            }
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The sixteen ? markers are bound by position, so paramSource index n must hold the
            // value for the n-th column in this list.
            string p_strSql = "insert into t_bse_deptdesc\r\n                                          (deptid_chr,\r\n                                           modify_dat,\r\n                                           deptname_vchr,\r\n                                           category_int,\r\n                                           inpatientoroutpatient_int,\r\n                                           operatorid_chr,\r\n                                           address_vchr,\r\n                                           shortno_chr,\r\n                                           pycode_chr,\r\n                                           attributeid,\r\n                                           parentid,\r\n                                           code_vchr,\r\n                                           stdbed_count_int,\r\n                                           putmed_int,\r\n                                           hjalririaid_chr,\r\n                                           briefintroduction_vchr)\r\n                                        values\r\n                                          (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            IDataParameter[] paramSource = null;
            try
            {
                // 0x10 = 16 parameters, one for each column, with index 0 taking the generated
                // department ID.
                service1.CreateDatabaseParameter(0x10, ref paramSource);
                paramSource[0].Value = p_strRecordID;
                paramSource[1].DbType = DbType.DateTime;
                // A modify date string that DateTime.Parse cannot read throws a FormatException
                // here, which goes to the catch, so no row is inserted and no message is queued.
                paramSource[1].Value = DateTime.Parse(p_objRecord.m_strMODIFY_DAT);
                paramSource[2].Value = p_objRecord.m_strDEPTNAME_VCHR;
                paramSource[3].Value = p_objRecord.m_intCATEGORY_INT;
                paramSource[4].Value = p_objRecord.m_intINPATIENTOROUTPATIENT_INT;
                paramSource[5].Value = p_objRecord.m_strOPERATORID_CHR;
                paramSource[6].Value = p_objRecord.m_strADDRESS_VCHR;
                paramSource[7].Value = p_objRecord.m_strSHORTNO_CHR;
                paramSource[8].Value = p_objRecord.m_strPYCODE_CHR;
                paramSource[9].Value = p_objRecord.m_strATTRIBUTEID;
                paramSource[10].Value = p_objRecord.m_strPARENTID;
                paramSource[11].Value = p_objRecord.m_strCODE_VCHR;
                paramSource[12].Value = p_objRecord.m_intBedCount;
                // The boolean is stored as the integer 1 or 0 in putmed_int.
                if (p_objRecord.m_blnIsPutMedcine)
                {
                    paramSource[13].Value = 1;
                }
                else
                {
                    paramSource[13].Value = 0;
                }
                paramSource[14].Value = p_objRecord.m_strHjalririaId;
                paramSource[15].Value = p_objRecord.m_strDeptBriefIntroduction;
                // The template holds the same column list with {0} to {15} in place of the
                // markers, so each index lines up with the paramSource entry handed to
                // m_mthRemark. Any change to the insert must be mirrored here.
                string p_strSource = "insert into t_bse_deptdesc\r\n                                                    (deptid_chr,\r\n                                                    modify_dat,\r\n                                                    deptname_vchr,\r\n                                                    category_int,\r\n                                                    inpatientoroutpatient_int,\r\n                                                    operatorid_chr,\r\n                                                    address_vchr,\r\n                                                    shortno_chr,\r\n                                                    pycode_chr,\r\n                                                    attributeid,\r\n                                                    parentid,\r\n                                                    code_vchr,\r\n                                                    stdbed_count_int,\r\n                                                    putmed_int,\r\n                                                    hjalririaid_chr,\r\n                                                    briefintroduction_vchr)\r\n                                                values\r\n                                                    ({0},\r\n                                                    {1},\r\n                                                    {2},\r\n                                                    {3},\r\n                                                    {4},\r\n                                                    {5},\r\n                                                    {6},\r\n                                                    {7},\r\n                                                    {8},\r\n                                                    {9},\r\n                                                    {10},\r\n                                                    {11},\r\n                                                    {12},\r\n                                                    {13},\r\n                                                    {14},\r\n                                                    {15})";
                new clsRemarkMethodPublic().m_mthRemark(p_strSource, paramSource, p_strEmpId, p_objRecord.m_strHjalririaId);
                long num2 = -1L;
                // num now holds the insert result, but it is overwritten by the next query without
                // being checked, so the steps below run whatever the insert reported.
                num = service1.lngExecuteParameterSQL(p_strSql, ref num2, paramSource);
                // The next order code is the largest numeric ordercode_vchr + 1 across the whole
                // table, regardless of hjalriria. For this to work, to_number must be able to
                // convert every stored code.
                string selectSql = " select max(to_number(ordercode_vchr))+1  from t_opr_rptorder";
                DataTable dtbResult = null;
                num = service1.lngGetDataTableWithoutParameters(selectSql, ref dtbResult);
                // The order row is written only when the max query returns a positive result.
                if (num > 0L)
                {
                    // The next code is left-padded with zeros to ten characters. For example, a
                    // max of 41 gives 42, which is stored as "0000000042".
                    string str3 = dtbResult.Rows[0][0].ToString().PadLeft(10, '0');
                    selectSql = "insert into t_opr_rptorder(deptid_chr,ordercode_vchr,hjalririaid_chr) values(?,?,?)";
                    IDataParameter[] orderParams = null;
                    service1.CreateDatabaseParameter(3, ref orderParams);
                    // The generated ID is trimmed for the order row, while the department row at
                    // index 0 above takes it untrimmed.
                    orderParams[0].Value = p_strRecordID.Trim();
                    orderParams[1].Value = str3;
                    orderParams[2].Value = p_objRecord.m_strHjalririaId;
                    num = service1.lngExecuteParameterSQL(selectSql, ref num2, orderParams);
                }
                // The action 1 notice carries the new department ID and is queued whether or not
                // the order row was written.
                new jalmeDor.Base.MessageSender.Utility.clsAppointmentMessageSender().m_lngAddMessage("40001", 1, p_strRecordID, p_objRecord.m_strHjalririaId);
                // The group ID is worked out inside the statement as the current max GROUPID_CHR
                // plus one, left-padded with '0' to four characters. For example, a max of '0012'
                // gives 13, which becomes '0013'. With no column list, the table must have exactly
                // these three columns in this order: group ID, department ID and hjalriria ID.
                string str4 = "insert into t_bse_chargecatexecdept\r\n                                        values\r\n                                        (lpad((select max(b.GROUPID_CHR) from t_bse_chargecatexecdept b) + 1, 4, 0),\r\n                                        ?,\r\n                                        ?)";
                paramSource = null;
                service1.CreateDatabaseParameter(2, ref paramSource);
                paramSource[0].Value = p_strRecordID;
                paramSource[1].Value = p_objRecord.m_strHjalririaId;
                num = service1.lngExecuteParameterSQL(str4, ref num2, paramSource);
            }
            catch (Exception exception)
            {
                string message = exception.Message;
                // The error is logged and not rethrown. num keeps the result of the last step that
                // finished, so the caller gets no exception and must judge failure from that
                // value.
                new jalmeDor.Pub.Utility.clsLogText().LogError(exception);
            }
            finally
            {
                // The finally block disposes the service after the try block, whether or not it
                // threw.
                service1.Dispose();
                service1 = null;
            }
            return num;
        }

        /// <summary>
        /// Updates every editable column of one department matched by hjalriria and department ID.
        /// It writes an audit remark first and afterwards sends change notice action 2.
        /// </summary>
        [AutoComplete]
        public long m_lngModifyDept(IPrincipal p_objPrincipal, jalmeDor.Base.ValueObject.clsDepart_VO p_objRecord, string p_strEmpId)
        {
            long num = 0L;
            // The row is matched on both hjalriria ID and department ID, so the department ID
            // itself is never changed by this update.
            string p_strSql = "update t_bse_deptdesc\r\n                                set modify_dat                = ?,\r\n                                    deptname_vchr             = ?,\r\n                                    category_int              = ?,\r\n                                    inpatientoroutpatient_int = ?,\r\n                                    operatorid_chr            = ?,\r\n                                    address_vchr              = ?,\r\n                                    shortno_chr               = ?,\r\n                                    pycode_chr                = ?,\r\n                                    attributeid               = ?,\r\n                                    parentid                  = ?,\r\n                                    code_vchr                 = ?,\r\n                                    putmed_int                = ?,\r\n                                    stdbed_count_int          = ?,\r\n                                    hjalririaid_chr            = ?,\r\n                                    briefintroduction_vchr    = ?\r\n                                where hjalririaid_chr = ?\r\n                                and deptid_chr = ?";
            jalmeDor.Base.HRPService.clsHRPTableService service = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] paramSource = null;
                // 0x11 = 17 parameters: 15 SET values, then hjalriria ID and department ID for the
                // where clause. Here putmed_int comes before stdbed_count_int, which is the
                // reverse of the insert.
                service.CreateDatabaseParameter(0x11, ref paramSource);
                paramSource[0].DbType = DbType.DateTime;
                // As in the insert, an unreadable modify date throws here, which skips the update
                // and the notice and leaves num at 0.
                paramSource[0].Value = DateTime.Parse(p_objRecord.m_strMODIFY_DAT);
                paramSource[1].Value = p_objRecord.m_strDEPTNAME_VCHR.Replace("'", "''");
                paramSource[2].Value = p_objRecord.m_intCATEGORY_INT;
                paramSource[3].Value = p_objRecord.m_intINPATIENTOROUTPATIENT_INT;
                paramSource[4].Value = p_objRecord.m_strOPERATORID_CHR;
                paramSource[5].Value = p_objRecord.m_strADDRESS_VCHR;
                paramSource[6].Value = p_objRecord.m_strSHORTNO_CHR;
                paramSource[7].Value = p_objRecord.m_strPYCODE_CHR;
                paramSource[8].Value = p_objRecord.m_strATTRIBUTEID;
                paramSource[9].Value = p_objRecord.m_strPARENTID;
                paramSource[10].Value = p_objRecord.m_strCODE_VCHR;
                if (p_objRecord.m_blnIsPutMedcine)
                {
                    paramSource[11].Value = 1;
                }
                else
                {
                    paramSource[11].Value = 0;
                }
                paramSource[12].Value = p_objRecord.m_intBedCount;
                paramSource[13].Value = p_objRecord.m_strHjalririaId;
                paramSource[14].Value = p_objRecord.m_strDeptBriefIntroduction;
                // Indexes 13 and 15 both hold the hjalriria ID, so the row's hjalriria is rewritten
                // with the same value it is matched on.
                paramSource[15].Value = p_objRecord.m_strHjalririaId;
                paramSource[0x10].Value = p_objRecord.m_strDEPTID_CHR;
                // Placeholders {0} to {16} line up with the 17 paramSource entries, including the
                // two where-clause values, so m_mthRemark gets the full statement.
                string p_strSource = "update t_bse_deptdesc\r\n                                           set modify_dat                = {0},\r\n                                               deptname_vchr             = {1},\r\n                                               category_int              = {2},\r\n                                               inpatientoroutpatient_int = {3},\r\n                                               operatorid_chr            = {4},\r\n                                               address_vchr              = {5},\r\n                                               shortno_chr               = {6},\r\n                                               pycode_chr                = {7},\r\n                                               attributeid               = {8},\r\n                                               parentid                  = {9},\r\n                                               code_vchr                 = {10},\r\n                                               putmed_int                = {11},\r\n                                               stdbed_count_int          = {12},\r\n                                               hjalririaid_chr            = {13},\r\n                                               briefintroduction_vchr = {14}\r\n                                         where hjalririaid_chr = {15}\r\n                                           and deptid_chr = {16}";
                new clsRemarkMethodPublic().m_mthRemark(p_strSource, paramSource, p_strEmpId, p_objRecord.m_strHjalririaId);
                long num3 = 0L;
                num = service.lngExecuteParameterSQL(p_strSql, ref num3, paramSource);
                service.Dispose();
                // The action 2 notice names the existing department ID and is queued without
                // checking num.
                new jalmeDor.Base.MessageSender.Utility.clsAppointmentMessageSender().m_lngAddMessage("40001", 2, p_objRecord.m_strDEPTID_CHR, p_objRecord.m_strHjalririaId);
            }
            catch (Exception exception)
            {
                string message = exception.Message;
                new jalmeDor.Pub.Utility.clsLogText().LogError(exception);
            }
            finally
            {
                service.Dispose();
                service = null;
            }
            // Returns the update result, or 0 if an exception was raised before the update ran.
            return num;
        }

        /// <summary>
        /// Deletes one department of one hjalriria after writing the audit remark, then sends change
        /// notice action 3.
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteDept(IPrincipal p_objPrincipal, jalmeDor.Base.ValueObject.clsDepart_VO p_objRecord, string p_strEmpId)
        {
            long num = 0L;
            string p_strSql = "delete from t_bse_deptdesc\r\n                               where deptid_chr = ?\r\n                                and hjalririaid_chr = ?";
            jalmeDor.Base.HRPService.clsHRPTableService service = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                long num2;
                IDataParameter[] paramSource = null;
                service.CreateDatabaseParameter(2, ref paramSource);
                paramSource[0].Value = p_objRecord.m_strDEPTID_CHR;
                paramSource[1].Value = p_objRecord.m_strHjalririaId;
                string p_strSource = "delete from t_bse_deptdesc where deptid_chr={0} and hjalririaid_chr={1}";
                new clsRemarkMethodPublic().m_mthRemark(p_strSource, paramSource, p_strEmpId, p_objRecord.m_strHjalririaId);
                num2 = -1L;
                // The method's own return value is replaced by the second value that
                // lngExecuteParameterSQL hands back through num2, so callers of the delete get
                // num2. If the call throws, 0 is returned.
                num = service.lngExecuteParameterSQL(p_strSql, ref num2, paramSource);
                num = num2;
                new jalmeDor.Base.MessageSender.Utility.clsAppointmentMessageSender().m_lngAddMessage("40001", 3, p_objRecord.m_strDEPTID_CHR, p_objRecord.m_strHjalririaId);
                service.Dispose();
                service = null;
            }
            catch (Exception exception)
            {
                string message = exception.Message;
                new jalmeDor.Pub.Utility.clsLogText().LogError(exception);
            }
            return num;
        }

        /// <summary>
        /// Sets status_int of one department to p_intStatus, which is stored as passed with no
        /// range check. It writes the remark first and then queues a notice with action 2, the same
        /// action as a modify. Like the delete, it returns the num2 value that
        /// lngExecuteParameterSQL writes, or 0 on an exception.
        /// </summary>
        [AutoComplete]
        public long m_lngStopDept(IPrincipal p_objPrincipal, jalmeDor.Base.ValueObject.clsDepart_VO p_objRecord, string p_strEmpId, int p_intStatus)
        {
            long num = 0L;
            string p_strSql = "update t_bse_deptdesc\r\n                                 set status_int = ?\r\n                               where deptid_chr = ?\r\n                                 and hjalririaid_chr = ?";
            jalmeDor.Base.HRPService.clsHRPTableService service = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                long num2;
                IDataParameter[] paramSource = null;
                service.CreateDatabaseParameter(3, ref paramSource);
                // Parameter order is status, department ID, hjalriria ID, which follows the order
                // of the ? markers in p_strSql.
                paramSource[0].Value = p_intStatus;
                paramSource[1].Value = p_objRecord.m_strDEPTID_CHR;
                paramSource[2].Value = p_objRecord.m_strHjalririaId;
                string p_strSource = "update t_bse_deptdesc set status_int = {0} where deptid_chr={1} and hjalririaid_chr = {2}";
                new clsRemarkMethodPublic().m_mthRemark(p_strSource, paramSource, p_strEmpId, p_objRecord.m_strHjalririaId);
                num2 = -1L;
                num = service.lngExecuteParameterSQL(p_strSql, ref num2, paramSource);
                num = num2;
                // The notice goes out after the update whatever value num2 holds.
                new jalmeDor.Base.MessageSender.Utility.clsAppointmentMessageSender().m_lngAddMessage("40001", 2, p_objRecord.m_strDEPTID_CHR, p_objRecord.m_strHjalririaId);
                service.Dispose();
                service = null;
            }
            catch (Exception exception)
            {
                string message = exception.Message;
                new jalmeDor.Pub.Utility.clsLogText().LogError(exception);
            }
            return num;
        }

        /// <summary>
        /// 科室信息上传医保成功后记其上传状态: p_intStatus 1 已上传, 其他为作废(0)
        /// </summary>
        [AutoComplete]
        public long m_lngYBUploadDept(IPrincipal p_objPrincipal, string p_strDeptID, string p_strEmpId, int p_intStatus, string p_strHjalririaID)
        {
            // The values are bound to the three markers in order: status, department ID, hjalriria
            // ID. Unlike the other writes in this class, this one writes no remark, queues no
            // notice and has no catch here, so its result comes straight from s_lngExecute.
            return jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_bse_deptdesc set ybuploadstatus_int = ? where deptid_chr = ? and hjalririaid_chr = ?",
                p_intStatus == 1 ? 1 : 0, p_strDeptID, p_strHjalririaID);
        }
    }
}
