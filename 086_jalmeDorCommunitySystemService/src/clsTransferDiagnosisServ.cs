/*
 * Reads and writes referral slips for a community health system in two directions, outgoing and
 * incoming, each with its own table and a matching history table. Every public method first has
 * the base class check the caller's privilege, then builds positional parameters on a fresh
 * clsHRPTableService, runs one or two SQL statements and disposes the service. Reads return only
 * rows with status_int = 1 and outer-join the employee table to get the referring doctor's name;
 * deletes only set status_int to 0. Inserts take a key from a shared sequence, and inserts and
 * updates each write a history row once the main statement succeeds. Every method returns a long
 * code, where the code treats a positive value as success, and passes records back through out
 * parameters.
 */
using System;
using System.Data;
using System.EnterpriseServices;		//引用EnterpriseServices类库，以便支持COM+功能
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemVO;


namespace jalmeDor.CommunitySystemService
{
    /// <summary>
    /// COM+ runs each call inside a required transaction and pools instances, and the class keeps
    /// no fields, so nothing carries over from one call to the next. [AutoComplete] votes to commit
    /// when a method returns normally. An exception caught inside a method never reaches COM+, so
    /// the write methods call SetAbort in their catch blocks to vote against the commit.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsTransferDiagnosisServ : clsMiddleTierBase
    {
        /// <summary>
        /// 根据市民编号获取转诊单出记录数组
        /// </summary>
        /// <param name="p_objPrincipal">访问安全主体</param>
        /// <param name="p_strInhabitantID">市民编号</param>
        /// <param name="p_objRecordArr">转诊单出表记录数组</param>
        /// <returns>微软运行时错误代码</returns>
        [AutoComplete]
        public long m_lngGetTransferDiagnosisOutRecords(IPrincipal p_objPrincipal, string p_strInhabitantID, out clsTransferDiagnosisOut_VO[] p_objRecordArr)
        {
            // The out array stays null unless the query succeeds and finds at least one row, so a
            // caller gets null both when there are no slips and when any step fails.
            p_objRecordArr = null;
            long lngRes = 0;
            // An empty or null citizen id returns 0 at once, before the privilege check and
            // without touching the database.
            if (p_strInhabitantID == "" || p_strInhabitantID == null) return lngRes;

            //查询：出
            string strSql = @"select seqid_int,inhabitantcode_chr,organname_vchr,cbyx_vchr,zyxbs_vchr,zyjws_vchr,zljg_vchr,transferdoctorid_chr,
                                     linkphonenumer_vchr,organname2_vchr,recorddate_dat,createdate_dat,lastname_vchr
                                from t_cs_transferdiagnosis_out a,t_bse_employee b
                                where a.transferdoctorid_chr = b.empid_chr(+)
                                      and a.inhabitantcode_chr = ?
                                      and a.status_int = 1
                                order by a.recorddate_dat desc";
            
            // The (+) marks an Oracle left outer join. A slip whose doctor id has no employee row
            // is still returned, with lastname_vchr as DBNull, which ToString turns into an empty
            // doctor name. Rows come newest recorddate_dat first.
            try
            {
                // The privilege is looked up by class and method name. Any result of 0 or less
                // ends the call here, and that code is returned to the caller unchanged.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsTransferDiagnosisServ", "m_lngGetTransferDiagnosisOutRecords");
                if (lngRes <= 0) return lngRes;

                //创建服务对象实例
                clsHRPTableService objHRPServ = new clsHRPTableService();

                //创建参数
                IDataParameter[] objParam = null;
                // One parameter fills the single ? marker. Markers bind by position, so index 0 is
                // the inhabitantcode_chr condition.
                objHRPServ.CreateDatabaseParameter(1, ref objParam);
                objParam[0].Value = p_strInhabitantID;

                //查询数据表
                DataTable objTable = new DataTable();
                // lngRes is overwritten with the query's result, so from here on the return value
                // reflects the database call rather than the privilege check.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref objTable, objParam);

                //销毁对象
                objHRPServ.Dispose();
                objHRPServ = null;
                
                // The DataTable was filled before the service was disposed and holds its rows in
                // memory, so mapping continues without the service. A failed query and an empty
                // result both skip this block and leave the array null.
                if (lngRes > 0 && objTable.Rows.Count > 0)
                {
                    //创建返回“转诊单出记录数组”
                    p_objRecordArr = new clsTransferDiagnosisOut_VO[objTable.Rows.Count];
                    System.Data.DataRow objrow = null;
                    for (int i = 0; i < objTable.Rows.Count; i++)
                    {
                        objrow = objTable.Rows[i];
                        p_objRecordArr[i] = new clsTransferDiagnosisOut_VO();
                        // Convert.ToInt32 throws on a DBNull seqid_int, which sends control to the
                        // catch block below.
                        p_objRecordArr[i].m_intSEQID_INT = System.Convert.ToInt32(objrow["seqid_int"]);
                        // A DBNull column read through ToString becomes an empty string, so the
                        // string fields of each VO hold text rather than null after this mapping.
                        p_objRecordArr[i].m_strINHABITANTCODE_CHR = objrow["inhabitantcode_chr"].ToString();
                        p_objRecordArr[i].m_strORGANNAME_VCHR = objrow["organname_vchr"].ToString();
                        p_objRecordArr[i].m_strCBYX_VCHR = objrow["cbyx_vchr"].ToString();
                        p_objRecordArr[i].m_strZYXBS_VCHR = objrow["zyxbs_vchr"].ToString();
                        p_objRecordArr[i].m_strZYJWS_VCHR = objrow["zyjws_vchr"].ToString();
                        p_objRecordArr[i].m_strZLJG_VCHR = objrow["zljg_vchr"].ToString();
                        p_objRecordArr[i].m_strORGANNAME2_VCHR = objrow["organname2_vchr"].ToString();
                        p_objRecordArr[i].m_strTRANSFERDOCTORID_VCHR = objrow["transferdoctorid_chr"].ToString();
                        p_objRecordArr[i].m_strTRANSFERDOCTORNAME_VCHR = objrow["lastname_vchr"].ToString();
                        p_objRecordArr[i].m_strLINKPHONENUMBER_VCHR = objrow["linkphonenumer_vchr"].ToString();
                        // Dates are turned into text and parsed back using the current culture. A
                        // DBNull date becomes an empty string, and Convert.ToDateTime throws
                        // FormatException on it.
                        p_objRecordArr[i].m_dtmRECORDDATE_DAT = System.Convert.ToDateTime(objrow["recorddate_dat"].ToString());
                        p_objRecordArr[i].m_dtmCREATEDATE_DAT = System.Convert.ToDateTime(objrow["createdate_dat"].ToString());
                    }
                }
            }
            catch (Exception objE)
            {
                // The exception is logged and not rethrown. lngRes keeps the value it held when
                // the exception occurred, and this read-only method issues no SetAbort.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
            }
            return lngRes;
        }

        /// <summary>
        /// 增加转诊单出记录
        /// </summary>
        /// <param name="p_objPrincipal">访问安全主体</param>
        /// <param name="p_objRecord">转诊单出表记录</param>
        /// <param name="p_intSeqID">如果异常，此值为0</param>
        /// <returns>微软运行时错误代码</returns>
        [AutoComplete]
        public long m_lngInsertTransferDiagnosisOutRecord(IPrincipal p_objPrincipal, clsTransferDiagnosisOut_VO p_objRecord, out int p_intSeqID)
        {
            // p_intSeqID starts at 0 and is set by the sequence call below. A null record returns
            // 0 before the privilege check.
            p_intSeqID = 0;
            long lngRes = 0;
            if (p_objRecord == null) return lngRes;
            
            //插入表
            string strSql = @"insert into t_cs_transferdiagnosis_out 
                    (seqid_int,inhabitantcode_chr,organname_vchr,cbyx_vchr,zyxbs_vchr,zyjws_vchr,zljg_vchr,transferdoctorid_chr,linkphonenumer_vchr,
                    organname2_vchr,recorddate_dat,createdoctorid_chr,createdate_dat) 
                    values (?,?,?,?,?,?,?,?,?,?,?,?,sysdate)";
            try
            {
                //访问权限检查
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsTransferDiagnosisServ", "m_lngInsertTransferDiagnosisOutRecord");
                if (lngRes <= 0) return lngRes;

                // The key comes from seq_cs_transferdiagnosis, the same sequence the incoming
                // insert uses. The number is reused for the history row, so both rows carry the
                // same seqid_int. A result of 0 or less stops here, before anything is written.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_transferdiagnosis", out p_intSeqID);
                if (lngRes <= 0) return lngRes;

                //创建服务对象实例
                clsHRPTableService objHRPServ = new clsHRPTableService();

                //创建参数
                IDataParameter[] objParam = null;
                // Twelve parameters fill the twelve ? markers in column order. createdate_dat is
                // not a parameter; the statement sets it from the database's sysdate.
                objHRPServ.CreateDatabaseParameter(12, ref objParam);
                objParam[0].Value = p_intSeqID;
                objParam[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objParam[2].Value = p_objRecord.m_strORGANNAME_VCHR;
                objParam[3].Value = p_objRecord.m_strCBYX_VCHR;
                objParam[4].Value = p_objRecord.m_strZYXBS_VCHR;
                objParam[5].Value = p_objRecord.m_strZYJWS_VCHR;
                objParam[6].Value = p_objRecord.m_strZLJG_VCHR;
                objParam[7].Value = p_objRecord.m_strTRANSFERDOCTORID_VCHR;
                objParam[8].Value = p_objRecord.m_strLINKPHONENUMBER_VCHR;
                objParam[9].Value = p_objRecord.m_strORGANNAME2_VCHR;
                objParam[10].DbType = DbType.DateTime;
                objParam[10].Value = p_objRecord.m_dtmRECORDDATE_DAT;
                objParam[11].Value = p_objRecord.m_strCREATEDOCTORID_CHR;

                //执行插入表操作
                long lngAffectRows = -1;
                // The row count goes into lngAffectRows by ref, but this insert is judged by
                // lngRes alone. A result of 0 or less disposes the service and returns that code,
                // and no history row is written.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRows, objParam);
                if (lngRes <= 0)
                {
                    objHRPServ.Dispose();
                    return lngRes;
                }

                //插入历史纪录表
                strSql = @"insert into t_cs_transfer_out_history
                    (seqid_int,inhabitantcode_chr,organname_vchr,cbyx_vchr,zyxbs_vchr,zyjws_vchr,zljg_vchr,transferdoctorid_chr,linkphonenumer_vchr,
                    organname2_vchr,recorddate_dat,createdoctorid_chr,createdate_dat,modifyuserid_chr,modifydate_dat) 
                    values (?,?,?,?,?,?,?,?,?,?,?,?,sysdate,?,sysdate)";
                // The history row repeats the slip's columns and adds modifyuserid_chr.
                // createdate_dat and modifydate_dat both take sysdate in this statement. Indices 0
                // to 11 mirror the main insert, and index 12 is the modifier id.
                objParam = null;
                objHRPServ.CreateDatabaseParameter(13, ref objParam);
                objParam[0].Value = p_intSeqID;
                objParam[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objParam[2].Value = p_objRecord.m_strORGANNAME_VCHR;
                objParam[3].Value = p_objRecord.m_strCBYX_VCHR;
                objParam[4].Value = p_objRecord.m_strZYXBS_VCHR;
                objParam[5].Value = p_objRecord.m_strZYJWS_VCHR;
                objParam[6].Value = p_objRecord.m_strZLJG_VCHR;
                objParam[7].Value = p_objRecord.m_strTRANSFERDOCTORID_VCHR;
                objParam[8].Value = p_objRecord.m_strLINKPHONENUMBER_VCHR;
                objParam[9].Value = p_objRecord.m_strORGANNAME2_VCHR;
                objParam[10].DbType = DbType.DateTime;
                objParam[10].Value = p_objRecord.m_dtmRECORDDATE_DAT;
                objParam[11].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
                objParam[12].Value = p_objRecord.m_strMODIFYUSERID_CHR;

                // lngRes now holds the history insert's result, and that value is what the method
                // returns. A failed main insert has already returned its own result.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRows, objParam);

                //销毁对象
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
                // On any exception the method returns 0 and votes to abort the COM+ transaction it
                // runs in.
                lngRes = 0;
                ContextUtil.SetAbort();
            }
            finally
            {
                // Setting the parameter to null affects only this method's copy of the reference;
                // the caller's VO is not changed.
                p_objRecord = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 修改转诊单出记录
        /// </summary>
        /// <param name="p_objPrincipal">访问安全主体</param>
        /// <param name="p_objRecord">转诊单出表记录</param>
        /// <returns>微软运行时错误代码</returns>
        [AutoComplete]
        public long m_lngUpdateTransferDiagnosisOutRecord(IPrincipal p_objPrincipal, clsTransferDiagnosisOut_VO p_objRecord)
        {
            long lngRes = 0;
            // A null record returns 0 before the privilege check.
            if (p_objRecord == null) return lngRes;

            //更新表
            string strSql = @"update t_cs_transferdiagnosis_out 
                                set  organname_vchr = ?,
                                     cbyx_vchr = ?,
                                     zyxbs_vchr = ?,
                                     zyjws_vchr = ?,
                                     zljg_vchr = ?,
                                     linkphonenumer_vchr = ?,
                                     modifyuserid_chr = ?,
                                     modifydate_dat = sysdate
                                where seqid_int = ?";
            // The SET list changes only organname_vchr, cbyx_vchr, zyxbs_vchr, zyjws_vchr,
            // zljg_vchr, linkphonenumer_vchr and the modifier fields. inhabitantcode_chr,
            // transferdoctorid_chr, organname2_vchr and recorddate_dat keep their stored values,
            // and the row is located by seqid_int.
            try
            {
                //访问权限检查
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsTransferDiagnosisServ", "m_lngUpdateTransferDiagnosisOutRecord");
                if (lngRes <= 0) return lngRes;

                //创建服务对象实例
                clsHRPTableService objHRPServ = new clsHRPTableService();

                //创建参数
                IDataParameter[] objParam = null;
                // Eight parameters: the seven SET values in statement order, then seqid_int at
                // index 7 for the WHERE clause.
                objHRPServ.CreateDatabaseParameter(8, ref objParam);
                objParam[0].Value = p_objRecord.m_strORGANNAME_VCHR;
                objParam[1].Value = p_objRecord.m_strCBYX_VCHR;
                objParam[2].Value = p_objRecord.m_strZYXBS_VCHR;
                objParam[3].Value = p_objRecord.m_strZYJWS_VCHR;
                objParam[4].Value = p_objRecord.m_strZLJG_VCHR;
                objParam[5].Value = p_objRecord.m_strLINKPHONENUMBER_VCHR;
                objParam[6].Value = p_objRecord.m_strMODIFYUSERID_CHR;
                objParam[7].Value = p_objRecord.m_intSEQID_INT;

                //执行更新表操作
                long lngAffectRows = -1;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRows, objParam);
                // A changed row is required before history is written. For example, lngRes = 1
                // with lngAffectRows = 0 returns 0, while lngRes = -1 returns -1 whatever the row
                // count.
                if (lngRes <= 0 || lngAffectRows <= 0)
                {
                    objHRPServ.Dispose();
                    return lngRes <= 0 ? lngRes : 0;
                }

                //插入历史纪录表
                strSql = @"insert into t_cs_transfer_out_history
                    (seqid_int,inhabitantcode_chr,organname_vchr,cbyx_vchr,zyxbs_vchr,zyjws_vchr,zljg_vchr,transferdoctorid_chr,linkphonenumer_vchr,
                    organname2_vchr,recorddate_dat,createdoctorid_chr,createdate_dat,modifyuserid_chr,modifydate_dat) 
                    values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate)";
                objParam = null;
                // Unlike the insert path, createdate_dat comes from the VO at index 12, because
                // the slip already exists; only modifydate_dat uses sysdate. Columns the update
                // did not change are written to history from the VO as the caller passed it, not
                // re-read from the table.
                objHRPServ.CreateDatabaseParameter(14, ref objParam);
                objParam[0].Value = p_objRecord.m_intSEQID_INT;
                objParam[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objParam[2].Value = p_objRecord.m_strORGANNAME_VCHR;
                objParam[3].Value = p_objRecord.m_strCBYX_VCHR;
                objParam[4].Value = p_objRecord.m_strZYXBS_VCHR;
                objParam[5].Value = p_objRecord.m_strZYJWS_VCHR;
                objParam[6].Value = p_objRecord.m_strZLJG_VCHR;
                objParam[7].Value = p_objRecord.m_strTRANSFERDOCTORID_VCHR;
                objParam[8].Value = p_objRecord.m_strLINKPHONENUMBER_VCHR;
                objParam[9].Value = p_objRecord.m_strORGANNAME2_VCHR;
                objParam[10].DbType = DbType.DateTime;
                objParam[10].Value = p_objRecord.m_dtmRECORDDATE_DAT;
                objParam[11].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
                objParam[12].DbType = DbType.DateTime;
                objParam[12].Value = p_objRecord.m_dtmCREATEDATE_DAT;
                objParam[13].Value = p_objRecord.m_strMODIFYUSERID_CHR;

                // The method returns this history insert's result once the update has changed a
                // row.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRows, objParam);

                //销毁对象
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
                lngRes = 0;
                // As in the insert, an exception gives 0 and an abort vote for the transaction.
                ContextUtil.SetAbort();
            }
            finally
            {
                // Only the local reference is cleared; the caller still holds its VO.
                p_objRecord = null;
            }

            return lngRes;
        }


        /// <summary>
        /// 删除一行 转诊单记录（置为无效）
        /// </summary>
        /// <param name="p_objPrincipal">访问安全主体</param>
        /// <param name="p_intSeqID">转诊单ID</param>
        /// <param name="p_strDelDoctorID">删除人员id</param>
        /// <returns>微软运行时错误代码</returns>
        [AutoComplete]
        public long m_lngDelTransferDiagnosisOutRecord(IPrincipal p_objPrincipal, int p_intSeqID, string p_strDelDoctorID)
        {
            long lngRes = 0;
            // This is a soft delete. status_int becomes 0, which keeps the slip out of every read
            // in this class, and the deleting user and time are stored. No history row is written.
            string strSql = @"update t_cs_transferdiagnosis_out set status_int = 0,modifydate_dat = sysdate,deleteuserid_chr = ?,deletedate_dat = sysdate where seqid_int = ?";
            try
            {
                //访问权限检查
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsTransferDiagnosisServ", "m_lngDelTransferDiagnosisOutRecord");
                if (lngRes <= 0) return lngRes;

                //创建服务对象实例
                clsHRPTableService objHRPServ = new clsHRPTableService();

                IDataParameter[] objParam = null;
                // Two parameters in marker order: the deleter's id for deleteuserid_chr, then the
                // seqid for the WHERE clause.
                objHRPServ.CreateDatabaseParameter(2, ref objParam);
                objParam[0].Value = p_strDelDoctorID;
                objParam[1].Value = p_intSeqID;

                long lngAffectRows = -1;
                // The return value is the execute result alone; the row count put into
                // lngAffectRows plays no part in it.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRows, objParam);

                //销毁对象
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objE)
            {
                // The exception is logged with no SetAbort, and lngRes keeps the value it had when
                // the exception was raised.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
            }

            return lngRes;
        }

        /// <summary>
        /// 获取的市民的转诊单日期清单
        /// </summary>
        /// <param name="p_objPrincipal">访问安全主体</param>
        /// <param name="p_strType">类型：1为出，2为入</param>
        /// <param name="p_strInhabitantID">市民编号</param>
        /// <param name="p_strDateListArr">转诊单日期清单数组</param>
        /// <returns>微软运行时错误代码</returns>
        [AutoComplete]
        public long m_lngGetTransferDiagnosisDateList(System.Security.Principal.IPrincipal p_objPrincipal, int p_strType, string p_strInhabitantID, out string[] p_strDateListArr)
        {
            // The out array stays null for an empty id, a failed query or no matching rows.
            p_strDateListArr = null;
            long lngRes = 0;
            if (p_strInhabitantID == "" || p_strInhabitantID == null) return lngRes;

            //查询：出
            string strSql = @"select recorddate_dat from t_cs_transferdiagnosis_out
                                where inhabitantcode_chr = ?
                                      and status_int = 1";
            // p_strType 2 switches to the incoming table; any other value, not only 1, keeps the
            // outgoing query.
            if (p_strType == 2)
            {
                //入
                strSql = @"select recorddate_dat from t_cs_transferdiagnosis_in
                                where inhabitantcode_chr = ?
                                      and status_int = 1";
            }
            try
            {
                //访问权限检查
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsReceiveExamineRecordServ", "m_lngGetTransferDiagnosisDateList");
                if (lngRes <= 0) return lngRes;

                //创建服务对象实例
                clsHRPTableService objHRPServ = new clsHRPTableService();

                //创建参数
                IDataParameter[] objParam = null;
                // Both queries have one ? marker for the citizen id, so the same single parameter
                // serves either table.
                objHRPServ.CreateDatabaseParameter(1, ref objParam);
                objParam[0].Value = p_strInhabitantID;

                //查询数据表
                DataTable objTable = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref objTable, objParam);

                //销毁对象
                objHRPServ.Dispose();
                objHRPServ = null;
                
                // Neither query has ORDER BY, so dates come back in the order the database returns
                // them. Two slips on the same day give two equal entries.
                if (lngRes > 0 && objTable.Rows.Count > 0)
                {
                    //创建返回“转诊单日期清单数组”
                    p_strDateListArr = new string[objTable.Rows.Count];
                    System.Data.DataRow objrow = null;
                    for (int i = 0; i < objTable.Rows.Count; i++)
                    {
                        objrow = objTable.Rows[i];
                        // Each date is cut to its day. For example, a recorddate_dat of 2006-03-05
                        // 14:30 becomes "2006-03-05", the form shown for the date argument of the
                        // ByDate methods.
                        p_strDateListArr[i] = System.Convert.ToDateTime(objrow[0].ToString()).ToString("yyyy-MM-dd");
                    }
                }
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
            }
            finally
            {
                // Clearing the parameter changes only this method's local copy of the string.
                p_strInhabitantID = null;
            }

            return lngRes;
        }
        
        /// <summary>
        /// 根据市民编号和日期,取指定的转诊单出记录
        /// </summary>
        /// <param name="p_objPrincipal">访问安全主体</param>
        /// <param name="p_strInhabitantID">市民编号</param>
        /// <param name="p_strTransferDiagnosisOutDate">要取的日期，如："2006-01-01"，</param>
        /// <param name="p_objRecord">转诊单出表记录</param>
        /// <returns>微软运行时错误代码</returns>
        [AutoComplete]
        public long m_lngGetTransferDiagnosisOutRecordByDate(System.Security.Principal.IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strTransferDiagnosisOutDate, out clsTransferDiagnosisOut_VO p_objRecord)
        {
            p_objRecord = null;
            long lngRes = 0;
            // Both the citizen id and the date string must be non-empty; otherwise 0 is returned
            // and p_objRecord stays null.
            if (p_strInhabitantID == "" || p_strInhabitantID == null || p_strTransferDiagnosisOutDate == "" || p_strTransferDiagnosisOutDate == null) return lngRes;

            //查询：出
            string strSql = @"select seqid_int,inhabitantcode_chr,organname_vchr,cbyx_vchr,zyxbs_vchr,zyjws_vchr,zljg_vchr,transferdoctorid_chr,
                                     linkphonenumer_vchr,organname2_vchr,recorddate_dat,lastname_vchr
                                from t_cs_transferdiagnosis_out a,t_bse_employee b
                                where a.transferdoctorid_chr = b.empid_chr(+)
                                      and a.inhabitantcode_chr = ? and a.recorddate_dat = ?
                                      and a.status_int = 1";
            // The join and status filter are the same as in the list query, but createdate_dat is
            // not selected, so that field of the returned VO keeps whatever value a new VO gives
            // it.
            try
            {
                //访问权限检查
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsReceiveExamineRecordServ", "m_lngGetTransferDiagnosisOutRecordByDate");
                if (lngRes <= 0) return lngRes;

                //创建服务对象实例
                clsHRPTableService objHRPServ = new clsHRPTableService();

                //创建参数
                IDataParameter[] objParam = null;
                objHRPServ.CreateDatabaseParameter(2, ref objParam);
                objParam[0].Value = p_strInhabitantID;
                objParam[1].DbType = DbType.DateTime;
                // The string is parsed with the current culture, so "2006-01-01" becomes midnight
                // of that day. The SQL compares recorddate_dat to that full value with =, so it
                // matches only a stored value equal to it, time included. A string that does not
                // parse throws FormatException, which the catch block logs.
                objParam[1].Value = System.Convert.ToDateTime(p_strTransferDiagnosisOutDate);

                //查询数据表
                DataTable objTable = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref objTable, objParam);

                //销毁对象
                objHRPServ.Dispose();
                objHRPServ = null;

                if (lngRes > 0 && objTable.Rows.Count > 0)
                {
                    p_objRecord = new clsTransferDiagnosisOut_VO();
                    System.Data.DataRow objrow = null;
                    // Only the first row is mapped. The query has no ORDER BY, so when several
                    // rows match, which one comes first depends on the database.
                    objrow = objTable.Rows[0];
                    p_objRecord.m_intSEQID_INT = System.Convert.ToInt32(objrow["seqid_int"]);
                    p_objRecord.m_strINHABITANTCODE_CHR = objrow["inhabitantcode_chr"].ToString();
                    p_objRecord.m_strORGANNAME_VCHR = objrow["organname_vchr"].ToString();
                    p_objRecord.m_strCBYX_VCHR = objrow["cbyx_vchr"].ToString();
                    p_objRecord.m_strZYXBS_VCHR = objrow["zyxbs_vchr"].ToString();
                    p_objRecord.m_strZYJWS_VCHR = objrow["zyjws_vchr"].ToString();
                    p_objRecord.m_strZLJG_VCHR = objrow["zljg_vchr"].ToString();
                    p_objRecord.m_strORGANNAME2_VCHR = objrow["organname2_vchr"].ToString();
                    p_objRecord.m_strTRANSFERDOCTORID_VCHR = objrow["transferdoctorid_chr"].ToString();
                    p_objRecord.m_strTRANSFERDOCTORNAME_VCHR = objrow["lastname_vchr"].ToString();
                    p_objRecord.m_strLINKPHONENUMBER_VCHR = objrow["linkphonenumer_vchr"].ToString();
                    p_objRecord.m_dtmRECORDDATE_DAT = System.Convert.ToDateTime(objrow["recorddate_dat"].ToString());
                }
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
            }
            finally
            {
                // These assignments clear only the method's own copies of the two strings.
                p_strInhabitantID = null;
                p_strTransferDiagnosisOutDate = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据市民编号获取转诊单转入记录数组
        /// </summary>
        /// <param name="p_objPrincipal">访问安全主体</param>
        /// <param name="p_strInhabitantID">市民编号</param>
        /// <param name="p_objRecordArr">转诊单入表记录数组</param>
        /// <returns>微软运行时错误代码</returns>
        [AutoComplete]
        public long m_lngGetTransferDiagnosisInRecords(IPrincipal p_objPrincipal, string p_strInhabitantID, out clsTransferDiagnosisIn_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            long lngRes = 0;
            // As with the outgoing list, an empty or null id returns 0 with a null array and no
            // database call.
            if (p_strInhabitantID == "" || p_strInhabitantID == null) return lngRes;

            //查询：入
            string strSql = @"select seqid_int,inhabitantcode_chr,organname_vchr,zdjg_vchr,zybh_vchr,zyjcjg_vchr,zljg_vchr,transferdoctorid_chr,
                                     linkphonenumer_vchr,organname2_vchr,recorddate_dat,createdate_dat,lastname_vchr
                                from t_cs_transferdiagnosis_in a,t_bse_employee b
                                where a.transferdoctorid_chr = b.empid_chr(+)
                                      and a.inhabitantcode_chr = ?
                                      and a.status_int = 1
                                order by a.recorddate_dat desc";
                        
            // The query has the same shape as the outgoing one, but reads
            // t_cs_transferdiagnosis_in, with zdjg_vchr, zybh_vchr and zyjcjg_vchr in place of the
            // outgoing-only columns. Rows come newest first, and missing doctors give an empty
            // name.
            try
            {
                // A privilege result of 0 or less is returned unchanged before any database work.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsTransferDiagnosisServ", "m_lngGetTransferDiagnosisInRecords");
                if (lngRes <= 0) return lngRes;

                //创建服务对象实例
                clsHRPTableService objHRPServ = new clsHRPTableService();

                //创建参数
                IDataParameter[] objParam = null;
                objHRPServ.CreateDatabaseParameter(1, ref objParam);
                objParam[0].Value = p_strInhabitantID;

                //查询数据表
                DataTable objTable = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref objTable, objParam);

                //销毁对象
                objHRPServ.Dispose();
                objHRPServ = null;
                
                // A failed query or an empty result leaves p_objRecordArr null.
                if (lngRes > 0 && objTable.Rows.Count > 0)
                {
                    //创建返回“转诊单入记录数组”
                    p_objRecordArr = new clsTransferDiagnosisIn_VO[objTable.Rows.Count];
                    System.Data.DataRow objrow = null;
                    for (int i = 0; i < objTable.Rows.Count; i++)
                    {
                        objrow = objTable.Rows[i];
                        p_objRecordArr[i] = new clsTransferDiagnosisIn_VO();
                        p_objRecordArr[i].m_intSEQID_INT = System.Convert.ToInt32(objrow["seqid_int"]);
                        p_objRecordArr[i].m_strINHABITANTCODE_CHR = objrow["inhabitantcode_chr"].ToString();
                        p_objRecordArr[i].m_strORGANNAME_VCHR = objrow["organname_vchr"].ToString();
                        p_objRecordArr[i].m_strZDJG_VCHR = objrow["zdjg_vchr"].ToString();
                        // Column zybh_vchr is stored in the field named m_strZYBAH_VCHR; the
                        // insert and update methods write that same field back to zybh_vchr.
                        p_objRecordArr[i].m_strZYBAH_VCHR = objrow["zybh_vchr"].ToString();
                        p_objRecordArr[i].m_strZYJCJG_VCHR = objrow["zyjcjg_vchr"].ToString();
                        p_objRecordArr[i].m_strZLJG_VCHR = objrow["zljg_vchr"].ToString();
                        p_objRecordArr[i].m_strORGANNAME2_VCHR = objrow["organname2_vchr"].ToString();
                        p_objRecordArr[i].m_strTRANSFERDOCTORID_VCHR = objrow["transferdoctorid_chr"].ToString();
                        p_objRecordArr[i].m_strTRANSFERDOCTORNAME_VCHR = objrow["lastname_vchr"].ToString();
                        p_objRecordArr[i].m_strLINKPHONENUMBER_VCHR = objrow["linkphonenumer_vchr"].ToString();
                        // A DBNull date turns into an empty string here, which Convert.ToDateTime
                        // rejects by throwing.
                        p_objRecordArr[i].m_dtmRECORDDATE_DAT = System.Convert.ToDateTime(objrow["recorddate_dat"].ToString());
                        p_objRecordArr[i].m_dtmCREATEDATE_DAT = System.Convert.ToDateTime(objrow["createdate_dat"].ToString());
                    }
                }
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
            }
            return lngRes;
        }

        /// <summary>
        /// 增加转诊单转入记录
        /// </summary>
        /// <param name="p_objPrincipal">访问安全主体</param>
        /// <param name="p_objRecord">转诊单入表记录</param>
        /// <param name="p_intSeqID">如果异常，此值为0</param>
        /// <returns>微软运行时错误代码</returns>
        [AutoComplete]
        public long m_lngInsertTransferDiagnosisInRecord(IPrincipal p_objPrincipal, clsTransferDiagnosisIn_VO p_objRecord, out int p_intSeqID)
        {
            p_intSeqID = 0;
            long lngRes = 0;
            // A null record returns 0, and p_intSeqID stays 0.
            if (p_objRecord == null) return lngRes;
            
            //插入表
            string strSql = @"insert into t_cs_transferdiagnosis_in 
                    (seqid_int,inhabitantcode_chr,organname_vchr,zdjg_vchr,zybh_vchr,zyjcjg_vchr,zljg_vchr,transferdoctorid_chr,linkphonenumer_vchr,
                    organname2_vchr,recorddate_dat,createdoctorid_chr,createdate_dat) 
                    values (?,?,?,?,?,?,?,?,?,?,?,?,sysdate)";
            try
            {
                //访问权限检查
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsTransferDiagnosisServ", "m_lngInsertTransferDiagnosisInRecord");
                if (lngRes <= 0) return lngRes;

                // The incoming slip takes its key from the same seq_cs_transferdiagnosis sequence
                // as the outgoing insert. That key goes into both the main row and its history
                // row.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_transferdiagnosis", out p_intSeqID);
                if (lngRes <= 0) return lngRes;

                //创建服务对象实例
                clsHRPTableService objHRPServ = new clsHRPTableService();

                //创建参数
                IDataParameter[] objParam = null;
                // Twelve parameters in column order; indices 3 to 5 carry the incoming-only
                // fields, and createdate_dat is set by sysdate in the SQL.
                objHRPServ.CreateDatabaseParameter(12, ref objParam);
                objParam[0].Value = p_intSeqID;
                objParam[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objParam[2].Value = p_objRecord.m_strORGANNAME_VCHR;
                objParam[3].Value = p_objRecord.m_strZDJG_VCHR;
                objParam[4].Value = p_objRecord.m_strZYBAH_VCHR;
                objParam[5].Value = p_objRecord.m_strZYJCJG_VCHR;
                objParam[6].Value = p_objRecord.m_strZLJG_VCHR;
                objParam[7].Value = p_objRecord.m_strTRANSFERDOCTORID_VCHR;
                objParam[8].Value = p_objRecord.m_strLINKPHONENUMBER_VCHR;
                objParam[9].Value = p_objRecord.m_strORGANNAME2_VCHR;
                objParam[10].DbType = DbType.DateTime;
                objParam[10].Value = p_objRecord.m_dtmRECORDDATE_DAT;
                objParam[11].Value = p_objRecord.m_strCREATEDOCTORID_CHR;

                //执行插入表操作
                long lngAffectRows = -1;
                // If this insert returns 0 or less, the service is disposed and that code is
                // returned, so no history row exists for a slip that was not written.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRows, objParam);
                if (lngRes <= 0)
                {
                    objHRPServ.Dispose();
                    return lngRes;
                }

                //插入历史纪录表
                strSql = @"insert into t_cs_transfer_in_history
                    (seqid_int,inhabitantcode_chr,organname_vchr,zdjg_vchr,zybh_vchr,zyjcjg_vchr,zljg_vchr,transferdoctorid_chr,linkphonenumer_vchr,
                    organname2_vchr,recorddate_dat,createdoctorid_chr,createdate_dat,modifyuserid_chr,modifydate_dat) 
                    values (?,?,?,?,?,?,?,?,?,?,?,?,sysdate,?,sysdate)";
                // The thirteen history parameters repeat the main insert's twelve and add the
                // modifier id at index 12. Both dates other than recorddate_dat come from sysdate.
                objParam = null;
                objHRPServ.CreateDatabaseParameter(13, ref objParam);
                objParam[0].Value = p_intSeqID;
                objParam[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objParam[2].Value = p_objRecord.m_strORGANNAME_VCHR;
                objParam[3].Value = p_objRecord.m_strZDJG_VCHR;
                objParam[4].Value = p_objRecord.m_strZYBAH_VCHR;
                objParam[5].Value = p_objRecord.m_strZYJCJG_VCHR;
                objParam[6].Value = p_objRecord.m_strZLJG_VCHR;
                objParam[7].Value = p_objRecord.m_strTRANSFERDOCTORID_VCHR;
                objParam[8].Value = p_objRecord.m_strLINKPHONENUMBER_VCHR;
                objParam[9].Value = p_objRecord.m_strORGANNAME2_VCHR;
                objParam[10].DbType = DbType.DateTime;
                objParam[10].Value = p_objRecord.m_dtmRECORDDATE_DAT;
                objParam[11].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
                objParam[12].Value = p_objRecord.m_strMODIFYUSERID_CHR;

                // lngRes now holds the history insert's result, and that value is what the method
                // returns. A failed main insert has already returned its own result.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRows, objParam);

                //销毁对象
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
                // An exception sets the result to 0 and votes to abort the COM+ transaction.
                lngRes = 0;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_objRecord = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 修改转诊单转入记录
        /// </summary>
        /// <param name="p_objPrincipal">访问安全主体</param>
        /// <param name="p_objRecord">转诊单入表记录</param>
        /// <returns>微软运行时错误代码</returns>
        [AutoComplete]
        public long m_lngUpdateTransferDiagnosisInRecord(IPrincipal p_objPrincipal, clsTransferDiagnosisIn_VO p_objRecord)
        {
            long lngRes = 0;
            // A null record returns 0 before the privilege check.
            if (p_objRecord == null) return lngRes;

            //更新表
            string strSql = @"update t_cs_transferdiagnosis_in 
                                set  organname_vchr = ?,
                                     zdjg_vchr = ?,
                                     zybh_vchr = ?,
                                     zyjcjg_vchr = ?,
                                     zljg_vchr = ?,
                                     linkphonenumer_vchr = ?,
                                     modifyuserid_chr = ?,
                                     modifydate_dat = sysdate
                                where seqid_int = ?";
            // The update leaves inhabitantcode_chr, transferdoctorid_chr, organname2_vchr and
            // recorddate_dat as stored, and finds the row by seqid_int.
            try
            {
                //访问权限检查
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsTransferDiagnosisServ", "m_lngUpdateTransferDiagnosisInRecord");
                if (lngRes <= 0) return lngRes;

                //创建服务对象实例
                clsHRPTableService objHRPServ = new clsHRPTableService();

                //创建参数
                IDataParameter[] objParam = null;
                // Seven SET values in statement order, then seqid_int at index 7 for the WHERE
                // clause.
                objHRPServ.CreateDatabaseParameter(8, ref objParam);
                objParam[0].Value = p_objRecord.m_strORGANNAME_VCHR;
                objParam[1].Value = p_objRecord.m_strZDJG_VCHR;
                objParam[2].Value = p_objRecord.m_strZYBAH_VCHR;
                objParam[3].Value = p_objRecord.m_strZYJCJG_VCHR;
                objParam[4].Value = p_objRecord.m_strZLJG_VCHR;
                objParam[5].Value = p_objRecord.m_strLINKPHONENUMBER_VCHR;
                objParam[6].Value = p_objRecord.m_strMODIFYUSERID_CHR;
                objParam[7].Value = p_objRecord.m_intSEQID_INT;

                //执行更新表操作
                long lngAffectRows = -1;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRows, objParam);
                // History is written only when the update succeeds and changes a row. A positive
                // result that matched no row is turned into 0, and a non-positive result is passed
                // back as is.
                if (lngRes <= 0 || lngAffectRows <= 0)
                {
                    objHRPServ.Dispose();
                    return lngRes <= 0 ? lngRes : 0;
                }

                //插入历史纪录表
                strSql = @"insert into t_cs_transfer_in_history
                    (seqid_int,inhabitantcode_chr,organname_vchr,zdjg_vchr,zybh_vchr,zyjcjg_vchr,zljg_vchr,transferdoctorid_chr,linkphonenumer_vchr,
                    organname2_vchr,recorddate_dat,createdoctorid_chr,createdate_dat,modifyuserid_chr,modifydate_dat) 
                    values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate)";
                // Fourteen parameters. createdate_dat at index 12 comes from the VO because the
                // row already exists, and unchanged columns are copied from the caller's VO rather
                // than read from the table.
                objParam = null;
                objHRPServ.CreateDatabaseParameter(14, ref objParam);
                objParam[0].Value = p_objRecord.m_intSEQID_INT;
                objParam[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objParam[2].Value = p_objRecord.m_strORGANNAME_VCHR;
                objParam[3].Value = p_objRecord.m_strZDJG_VCHR;
                objParam[4].Value = p_objRecord.m_strZYBAH_VCHR;
                objParam[5].Value = p_objRecord.m_strZYJCJG_VCHR;
                objParam[6].Value = p_objRecord.m_strZLJG_VCHR;
                objParam[7].Value = p_objRecord.m_strTRANSFERDOCTORID_VCHR;
                objParam[8].Value = p_objRecord.m_strLINKPHONENUMBER_VCHR;
                objParam[9].Value = p_objRecord.m_strORGANNAME2_VCHR;
                objParam[10].DbType = DbType.DateTime;
                objParam[10].Value = p_objRecord.m_dtmRECORDDATE_DAT;
                objParam[11].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
                objParam[12].DbType = DbType.DateTime;
                objParam[12].Value = p_objRecord.m_dtmCREATEDATE_DAT;
                objParam[13].Value = p_objRecord.m_strMODIFYUSERID_CHR;

                // The method returns this history insert's result once the update has changed a
                // row.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRows, objParam);

                //销毁对象
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
                lngRes = 0;
                // An exception sets the result to 0 and votes to abort the transaction; the
                // finally block then clears the local record reference.
                ContextUtil.SetAbort();
            }
            finally
            {
                p_objRecord = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 删除一行 转诊单记录（置为无效）
        /// </summary>
        /// <param name="p_objPrincipal">访问安全主体</param>
        /// <param name="p_intSeqID">转诊单ID</param>
        /// <param name="p_strDelDoctorID">删除人员id</param>
        /// <returns>微软运行时错误代码</returns>
        [AutoComplete]
        public long m_lngDelTransferDiagnosisInRecord(IPrincipal p_objPrincipal, int p_intSeqID, string p_strDelDoctorID)
        {
            long lngRes = 0;
            // The incoming slip is hidden by setting status_int to 0 and recording the deleter and
            // time. The row stays in the table, and no history row is written.
            string strSql = @"update t_cs_transferdiagnosis_in set status_int = 0,modifydate_dat = sysdate,deleteuserid_chr = ?,deletedate_dat = sysdate where seqid_int = ?";
            try
            {
                //访问权限检查
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsTransferDiagnosisServ", "m_lngDelTransferDiagnosisInRecord");
                if (lngRes <= 0) return lngRes;

                //创建服务对象实例
                clsHRPTableService objHRPServ = new clsHRPTableService();

                IDataParameter[] objParam = null;
                objHRPServ.CreateDatabaseParameter(2, ref objParam);
                objParam[0].Value = p_strDelDoctorID;
                objParam[1].Value = p_intSeqID;

                long lngAffectRows = -1;
                // The code returned is the execute result; the row count in lngAffectRows does not
                // change it.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRows, objParam);

                //销毁对象
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objE)
            {
                // The exception is logged without SetAbort, and lngRes keeps the value it had at
                // that point.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
            }

            return lngRes;
        }

        /// <summary>
        /// 根据市民编号和日期,取指定的转诊单入记录
        /// </summary>
        /// <param name="p_objPrincipal">访问安全主体</param>
        /// <param name="p_strInhabitantID">市民编号</param>
        /// <param name="p_strTransferDiagnosisInDate">要取的日期，如："2006-01-01"，</param>
        /// <param name="p_objRecord">转诊单入表记录</param>
        /// <returns>微软运行时错误代码</returns>
        [AutoComplete]
        public long m_lngGetTransferDiagnosisInRecordByDate(System.Security.Principal.IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strTransferDiagnosisInDate, out clsTransferDiagnosisIn_VO p_objRecord)
        {
            p_objRecord = null;
            long lngRes = 0;
            // A missing citizen id or date string returns 0 with p_objRecord null, before any
            // privilege check.
            if (p_strInhabitantID == "" || p_strInhabitantID == null || p_strTransferDiagnosisInDate == "" || p_strTransferDiagnosisInDate == null) return lngRes;

            //查询：入
            string strSql = @"select seqid_int,inhabitantcode_chr,organname_vchr,zdjg_vchr,zybh_vchr,zyjcjg_vchr,zljg_vchr,transferdoctorid_chr,
                                     linkphonenumer_vchr,organname2_vchr,recorddate_dat,lastname_vchr
                                from t_cs_transferdiagnosis_in a,t_bse_employee b
                                where a.transferdoctorid_chr = b.empid_chr(+)
                                      and a.inhabitantcode_chr = ? and a.recorddate_dat = ?
                                      and a.status_int = 1";
            // This query has the same filters as the outgoing by-date query, on the incoming
            // table, and it also leaves createdate_dat out of the select list.
            try
            {
                //访问权限检查
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsReceiveExamineRecordServ", "m_lngGetTransferDiagnosisInRecordByDate");
                if (lngRes <= 0) return lngRes;

                //创建服务对象实例
                clsHRPTableService objHRPServ = new clsHRPTableService();

                //创建参数
                IDataParameter[] objParam = null;
                objHRPServ.CreateDatabaseParameter(2, ref objParam);
                objParam[0].Value = p_strInhabitantID;
                objParam[1].DbType = DbType.DateTime;
                // The date text is parsed with the current culture into midnight of that day.
                // recorddate_dat must equal that value exactly to match, and unparsable text
                // throws into the catch block.
                objParam[1].Value = System.Convert.ToDateTime(p_strTransferDiagnosisInDate);

                //查询数据表
                DataTable objTable = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref objTable, objParam);

                //销毁对象
                objHRPServ.Dispose();
                objHRPServ = null;

                if (lngRes > 0 && objTable.Rows.Count > 0)
                {
                    p_objRecord = new clsTransferDiagnosisIn_VO();
                    System.Data.DataRow objrow = null;
                    // Only the first returned row becomes the result; any further matches are
                    // ignored.
                    objrow = objTable.Rows[0];
                    p_objRecord.m_intSEQID_INT = System.Convert.ToInt32(objrow["seqid_int"]);
                    p_objRecord.m_strINHABITANTCODE_CHR = objrow["inhabitantcode_chr"].ToString();
                    p_objRecord.m_strORGANNAME_VCHR = objrow["organname_vchr"].ToString();
                    p_objRecord.m_strZDJG_VCHR = objrow["zdjg_vchr"].ToString();
                    p_objRecord.m_strZYBAH_VCHR = objrow["zybh_vchr"].ToString();
                    p_objRecord.m_strZYJCJG_VCHR = objrow["zyjcjg_vchr"].ToString();
                    p_objRecord.m_strZLJG_VCHR = objrow["zljg_vchr"].ToString();
                    p_objRecord.m_strORGANNAME2_VCHR = objrow["organname2_vchr"].ToString();
                    p_objRecord.m_strTRANSFERDOCTORID_VCHR = objrow["transferdoctorid_chr"].ToString();
                    p_objRecord.m_strTRANSFERDOCTORNAME_VCHR = objrow["lastname_vchr"].ToString();
                    p_objRecord.m_strLINKPHONENUMBER_VCHR = objrow["linkphonenumer_vchr"].ToString();
                    p_objRecord.m_dtmRECORDDATE_DAT = System.Convert.ToDateTime(objrow["recorddate_dat"].ToString());
                }
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
            }
            finally
            {
                p_strInhabitantID = null;
                // These assignments clear only the method's local copies of the two strings.
                p_strTransferDiagnosisInDate = null;
            }

            return lngRes;
        }



    }
}
