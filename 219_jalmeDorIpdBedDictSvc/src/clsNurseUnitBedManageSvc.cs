/*
 * Maintains the bed dictionary and each bed's charge-item attachments through a pooled COM+
 * component that runs every public method inside a required transaction. Each public method first
 * checks the caller's privilege, then builds positional parameter arrays and runs SQL through a
 * fresh table service. Adding a bed first takes a new bed ID from a database sequence and inserts
 * the bed row, then inserts its attachments under that ID. Updating a bed rewrites the bed row,
 * then inserts or updates each attachment depending on its Seq value. Deleting a bed marks the bed
 * row with a status value and removes its attachment rows; a separate method inserts a single
 * attachment. The class keeps no fields, so pooled instances carry no state from one call to the
 * next.
 */
using System;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Data;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Bed.Dict.Svc
{
    /// <summary>
    /// 床位基础字典维护操作
    /// 在COM+中的程序集的注册名称Ipd.Bed.Dict.Svc.dll
    /// 床位基础字典维护,床位收费项目维护
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Required)]
    public class clsNurseUnitBedManageSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 新增一张床位
        /// </summary>
        /// <param name="p_objPrincipal">安全标识</param>
        /// <param name="p_objBedVO">床位信息</param>
        /// <param name="p_objBedAttachArr">床位收费项目数组</param>
        /// <param name="p_strRecordID">出参，返回床位ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngAddNewBed( IPrincipal p_objPrincipal, out string p_strRecordID, clsT_Bse_Bed_VO p_objBedVO, clsBseBedAttachVO[] p_objBedAttachArr, string p_strHjalririaID )
        {
            long lngRes = 0;
            // An out parameter must be assigned before any return, so the ID is cleared here
            // before the early privilege-failure exit.
            p_strRecordID = "";
            //鉴权
            lngRes = this.m_lngCheckCallPrivilege( p_objPrincipal, "jalmeDor.Ipd.Bed.Dict.Svc.clsNurseUnitBedManageSvc", "m_lngAddNewBed" );
            // A negative privilege result returns -1 at once, before any sequence number is drawn
            // or any row is written.
            if ( lngRes < 0 )
            {
                return -1;
            }
            try
            {
                // The ? marks are positional, so objParams must follow the column list.
                string strSQL = @"insert into t_bse_bed
                                          (bedid_chr,
                                           areaid_chr,
                                           code_chr,
                                           status_int,
                                           rate_mny,
                                           sex_int,
                                           category_int,
                                           airrate_mny,
                                           chargeitemid_chr,
                                           airchargeitemid_chr,
                                           bed_no,
                                           defaultdeptid_vchr,
                                           nurseunitid_vchr,
                                           hjalririaid_chr)
                                        values
                                          (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ? ,? ,?,?)";
                // 取床位号：SEQ_BSE_BED,7位，高位补0
                p_strRecordID = m_strGetNextSeq( p_objPrincipal, "SEQ_BSE_BED" );
                // PadLeft only adds leading zeros: a sequence value of 42 becomes "0000042", while
                // a value of eight or more digits is returned unchanged. A "0" from a failed
                // sequence lookup becomes "0000000".
                p_strRecordID = p_strRecordID.PadLeft( 7, '0' );
                IDataParameter[] objParams = null;
                clsHRPTableService objHRPTBSvc = new clsHRPTableService();
                // Fourteen parameters, one for each ? mark in the insert, filled in column-list
                // order starting with the new bed ID.
                objHRPTBSvc.CreateDatabaseParameter( 14, ref objParams );
                objParams[ 0 ].Value = p_strRecordID;
                objParams[ 1 ].Value = p_objBedVO.m_strAREAID_CHR;
                objParams[ 2 ].Value = p_objBedVO.m_strCODE_CHR;
                objParams[ 3 ].Value = p_objBedVO.m_intSTATUS_INT;
                objParams[ 4 ].Value = p_objBedVO.m_dblRATE_MNY;
                objParams[ 5 ].Value = p_objBedVO.m_intSEX_INT;
                objParams[ 6 ].Value = p_objBedVO.m_intCATEGORY_INT;
                objParams[ 7 ].Value = p_objBedVO.m_dblAIRRATE_MNY;
                objParams[ 8 ].Value = p_objBedVO.m_strCHARGEITEMID_CHR;
                objParams[ 9 ].Value = p_objBedVO.m_str_AIRCHARGEITEMID_CHR;
                objParams[ 10 ].Value = p_objBedVO.m_intBED_NO;
                objParams[ 11 ].Value = p_objBedVO.m_strDefaultDeptID;
                objParams[ 12 ].Value = p_objBedVO.m_strNurseunitID;
                objParams[ 13 ].Value = p_strHjalririaID;
                // The value returned by the call is assigned to lngRes and replaces anything
                // written through the ref argument; this returned value decides whether
                // attachments are written.
                lngRes = objHRPTBSvc.lngExecuteParameterSQL( strSQL, ref lngRes, objParams );

                // Attachments are written only after the bed row insert reports a positive result,
                // so they are never inserted under a bed ID whose row failed.
                if ( lngRes > 0 )//执行成功
                {
                    strSQL = @"insert into t_bse_bed_attach
                                                      (seq_int,
                                                       bedid_chr,
                                                       itemid_chr,
                                                       chargeflag_int,
                                                       ifstop_int,
                                                       createby_chr,
                                                       createdate_dat,
                                                       modifyby_chr,
                                                       modifydate_dat,
                                                       hjalririaid_chr)
                                                    values
                                                      (seq_bse_bedattach.nextval, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    DateTime objDateTime;
                    // The time is fetched once, so every attachment row in this call gets the same
                    // create and modify timestamp.
                    objDateTime = this.m_dtmGetCurrentDateTime();
                    // An empty array writes no attachments, and the bed insert result is returned.
                    // A null array throws inside the try block and ends in the catch path, which
                    // returns -1.
                    for ( int i = 0; i < p_objBedAttachArr.Length; i++ )
                    {
                        // A new parameter array is built for each row. seq_int is filled by
                        // seq_bse_bedattach.nextval inside the SQL, which leaves nine ? marks, so
                        // nine parameters are needed.
                        objHRPTBSvc.CreateDatabaseParameter( 9, ref objParams );
                        objParams[ 0 ].Value = p_strRecordID;
                        objParams[ 1 ].Value = p_objBedAttachArr[ i ].ItemId;
                        objParams[ 2 ].Value = p_objBedAttachArr[ i ].ChargeFlag;
                        objParams[ 3 ].Value = p_objBedAttachArr[ i ].IfStop;
                        objParams[ 4 ].Value = p_objBedAttachArr[ i ].CreateBy;
                        objParams[ 5 ].Value = objDateTime;
                        objParams[ 6 ].Value = p_objBedAttachArr[ i ].ModifyBy;
                        objParams[ 7 ].Value = objDateTime;
                        objParams[ 8 ].Value = p_strHjalririaID;
                        // Here the return value is ignored and the result is read through the ref
                        // argument instead.
                        objHRPTBSvc.lngExecuteParameterSQL( strSQL, ref lngRes, objParams );//新增床位收费项目
                        if ( lngRes <= 0 )
                        {
                            // The loop stops at the first attachment whose insert leaves lngRes at
                            // zero or below, and that value is returned. Later items in the array
                            // are not written.
                            break;
                        }
                    }
                    objHRPTBSvc.Dispose();
                    objHRPTBSvc = null;
                }
            }
            catch ( Exception ex )
            {
                string strError = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError( ex );
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            // Exceptions are logged here and the COM+ transaction is marked for abort, so the
            // statements that already ran are rolled back and the caller receives -1.
            // Otherwise the caller only sees the last value of lngRes.
            return lngRes;
        }

        /// <summary>
        /// 更新一张床位
        /// </summary>
        /// <param name="p_objPrincipal">安全标识</param>
        /// <param name="p_objBedVO">床位信息</param>
        /// <param name="p_objBedAttachArr">床位收费项目数组</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateBed( IPrincipal p_objPrincipal, clsT_Bse_Bed_VO p_objBedVO, clsBseBedAttachVO[] p_objBedAttachArr, string p_strHjalririaID )
        {
            long lngRes = 0;
            //鉴权
            lngRes = this.m_lngCheckCallPrivilege( p_objPrincipal, "jalmeDor.Ipd.Bed.Dict.Svc.clsNurseUnitBedManageSvc", "m_lngUpdateBed" );
            if ( lngRes < 0 )
            {
                return -1;
            }

            #region 修改床位信息
            // The update sets twelve columns keyed by bed ID and hospital ID. The area and
            // hospital columns are not changed, and airchargeflg_int is written here although the
            // insert does not set it.
            string strSQL = @"update t_bse_bed
                                                   set code_chr            = ?,
                                                       status_int          = ?,
                                                       rate_mny            = ?,
                                                       sex_int             = ?,
                                                       category_int        = ?,
                                                       airrate_mny         = ?,
                                                       chargeitemid_chr    = ?,
                                                       airchargeitemid_chr = ?,
                                                       bed_no              = ?,
                                                       airchargeflg_int    = ?,
                                                       defaultdeptid_vchr  = ?,
                                                       nurseunitid_vchr = ?
                                                 where bedid_chr = ?
                                                   and hjalririaid_chr = ? ";
            string strSeqAdd = @"insert into t_bse_bed_attach
                                                      (seq_int,
                                                       bedid_chr,
                                                       itemid_chr,
                                                       chargeflag_int,
                                                       ifstop_int,
                                                       createby_chr,
                                                       createdate_dat,
                                                       modifyby_chr,
                                                       modifydate_dat,
                                                       hjalririaid_chr)
                                                    values
                                                      (seq_bse_bedattach.nextval, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            // Existing attachments are matched by their seq_int plus hospital ID. The bed ID and
            // item ID can both be changed through this statement.
            string strUpdAttachSQLseq = @"update t_bse_bed_attach
                                                   set bedid_chr      = ?,
                                                       itemid_chr     = ?,
                                                       chargeflag_int = ?,
                                                       ifstop_int     = ?,
                                                       createby_chr   = ?,
                                                       createdate_dat = ?,
                                                       modifyby_chr   = ?,
                                                       modifydate_dat = ?
                                                 where seq_int = ?
                                                   and hjalririaid_chr = ? ";
            // The SQL strings are built outside the try block. Only the database work is covered
            // by the logging, abort and -1 path.
            try
            {
                clsHRPTableService objHRPTBSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Fourteen parameters: twelve SET values in order, then the bed ID and hospital ID
                // for the WHERE clause.
                objHRPTBSvc.CreateDatabaseParameter( 14, ref objParams );
                objParams[ 0 ].Value = p_objBedVO.m_strCODE_CHR;
                objParams[ 1 ].Value = p_objBedVO.m_intSTATUS_INT;
                objParams[ 2 ].Value = p_objBedVO.m_dblRATE_MNY;
                objParams[ 3 ].Value = p_objBedVO.m_intSEX_INT;
                objParams[ 4 ].Value = p_objBedVO.m_intCATEGORY_INT;
                objParams[ 5 ].Value = p_objBedVO.m_dblAIRRATE_MNY;
                objParams[ 6 ].Value = p_objBedVO.m_strCHARGEITEMID_CHR;
                objParams[ 7 ].Value = p_objBedVO.m_str_AIRCHARGEITEMID_CHR;
                objParams[ 8 ].Value = p_objBedVO.m_intBED_NO;
                objParams[ 9 ].Value = p_objBedVO.m_intAIRCHARGEFLG;
                objParams[ 10 ].Value = p_objBedVO.m_strDefaultDeptID;
                objParams[ 11 ].Value = p_objBedVO.m_strNurseunitID;
                objParams[ 12 ].Value = p_objBedVO.m_strBEDID_CHR;
                objParams[ 13 ].Value = p_strHjalririaID;
                // The returned value replaces lngRes. Attachment changes are made only when this
                // bed update reports a positive result, for example when no row matches the bed ID
                // and hospital ID the attachments are left alone.
                lngRes = objHRPTBSvc.lngExecuteParameterSQL( strSQL, ref lngRes, objParams );
                #endregion

                if ( lngRes > 0 )
                {
                    #region 更新床位收费项目
                    // Every item is processed even if an earlier statement reports zero or below.
                    // The value returned at the end comes from the last attachment statement, or
                    // from the bed update when the array is empty.
                    for ( int i = 0; i < p_objBedAttachArr.Length; i++ )
                    {
                        DateTime objDateTime;
                        // Unlike the add method, the database time is read again for each item.
                        objDateTime = this.m_dtmGetCurrentDateTime();
                        //新增收费项
                        if ( p_objBedAttachArr[ i ].Seq == 0 )
                        {
                            // A Seq of 0 marks an attachment that has no row yet, so it is
                            // inserted with a new sequence number. The bed ID comes from the item
                            // itself, not from p_objBedVO.
                            objHRPTBSvc.CreateDatabaseParameter( 9, ref objParams );
                            objParams[ 0 ].Value = p_objBedAttachArr[ i ].BedId;
                            objParams[ 1 ].Value = p_objBedAttachArr[ i ].ItemId;
                            objParams[ 2 ].Value = p_objBedAttachArr[ i ].ChargeFlag;
                            objParams[ 3 ].Value = p_objBedAttachArr[ i ].IfStop;
                            objParams[ 4 ].Value = p_objBedAttachArr[ i ].CreateBy;
                            objParams[ 5 ].Value = objDateTime;
                            objParams[ 6 ].Value = p_objBedAttachArr[ i ].ModifyBy;
                            objParams[ 7 ].Value = objDateTime;
                            objParams[ 8 ].Value = p_strHjalririaID;
                            objHRPTBSvc.lngExecuteParameterSQL( strSeqAdd, ref lngRes, objParams );
                        }
                        //修改收费项
                        else
                        {
                            // A non-zero Seq identifies an existing row. Ten parameters: eight SET
                            // values, then Seq and hospital ID for the WHERE clause. Both create
                            // and modify dates are set to the current time.
                            objHRPTBSvc.CreateDatabaseParameter( 10, ref objParams );
                            objParams[ 0 ].Value = p_objBedAttachArr[ i ].BedId;
                            objParams[ 1 ].Value = p_objBedAttachArr[ i ].ItemId;
                            objParams[ 2 ].Value = p_objBedAttachArr[ i ].ChargeFlag;
                            objParams[ 3 ].Value = p_objBedAttachArr[ i ].IfStop;
                            objParams[ 4 ].Value = p_objBedAttachArr[ i ].CreateBy;
                            objParams[ 5 ].Value = objDateTime;
                            objParams[ 6 ].Value = p_objBedAttachArr[ i ].ModifyBy;
                            objParams[ 7 ].Value = objDateTime;
                            objParams[ 8 ].Value = p_objBedAttachArr[ i ].Seq;
                            objParams[ 9 ].Value = p_strHjalririaID;
                            objHRPTBSvc.lngExecuteParameterSQL( strUpdAttachSQLseq, ref lngRes, objParams );
                        }
                    }
                    #endregion
                }
                // Dispose is reached only when no exception is thrown. In the catch path the
                // transaction is marked for abort and -1 is returned.
                objHRPTBSvc.Dispose();
                objHRPTBSvc = null;
            }
            catch ( Exception ex )
            {
                string strError = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError( ex );
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            return lngRes;
        }

        /// <summary>
        /// 删除一张床位
        /// </summary>
        /// <param name="p_objPrincipal">安全标识</param>
        /// <param name="p_bedId">床位ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDeleteBed( IPrincipal p_objPrincipal, string p_bedId, string p_strHjalririaID )
        {
            long lngRes = 0;
            // The bed row is kept and only its status_int is set to 5, while its attachment rows
            // are removed by the second statement.
            string strSQL = @"update t_bse_bed set status_int = 5 where bedid_chr = ? and hjalririaid_chr = ? ";
            string strSQLattach = @"delete from t_bse_bed_attach  where bedid_chr = ? and hjalririaid_chr = ? ";
            // Here the SQL strings are built before the privilege check, and a failed check still
            // returns -1 without running them.
            lngRes = this.m_lngCheckCallPrivilege( p_objPrincipal, "jalmeDor.Ipd.Bed.Dict.Svc.clsNurseUnitBedManageSvc", "m_lngDeleteBed" );
            if ( lngRes < 0 )
            {
                return -1;
            }
            try
            {
                IDataParameter[] objParams = null;
                clsHRPTableService objHRPTBSvc = new clsHRPTableService();
                objHRPTBSvc.CreateDatabaseParameter( 2, ref objParams );
                objParams[ 0 ].Value = p_bedId;
                objParams[ 1 ].Value = p_strHjalririaID;
                // The return value is discarded and the update result is read through the ref
                // argument.
                objHRPTBSvc.lngExecuteParameterSQL( strSQL, ref lngRes, objParams );
                // Attachments are deleted only if the status update touched a row. The final
                // result is then the delete's return value, which can be zero for a bed that had
                // no attachments.
                if ( lngRes > 0 )
                {
                    objHRPTBSvc.CreateDatabaseParameter( 2, ref objParams );
                    objParams[ 0 ].Value = p_bedId;
                    objParams[ 1 ].Value = p_strHjalririaID;
                    lngRes = objHRPTBSvc.lngExecuteParameterSQL( strSQLattach, ref lngRes, objParams );
                }
                objHRPTBSvc.Dispose();
                objHRPTBSvc = null;
            }
            catch ( Exception ex )
            {
                // This catch logs the exception but does not call SetAbort or set lngRes to -1.
                // The caller gets whatever value lngRes held when the exception was thrown.
                string strError = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError( ex );
            }
            return lngRes;
        }

        #region 床位收费项目维护
        /// <summary>
        /// 新增一条床位收费项记录
        /// </summary>
        /// <param name="p_objPrincipal">安全标识</param>
        /// <param name="p_objRecord">床位收费项信息</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngInsertBedAttach( IPrincipal p_objPrincipal, clsBseBedAttachVO p_objRecord, string p_strHjalririaID )
        {
            long lngRes = 0;
            // 鉴权
            lngRes = this.m_lngCheckCallPrivilege( p_objPrincipal, "jalmeDor.Ipd.Bed.Dict.Svc.clsNurseUnitBedManageSvc", "m_lngInsertBedAttach" );
            if ( lngRes < 0 )
            {
                return -1;
            }
            try
            {
                // Inserts one attachment row. seq_int comes from seq_bse_bedattach.nextval, so the
                // caller does not supply Seq; the bed ID is taken from the record.
                string strSQL = @"insert into t_bse_bed_attach
                                                              (seq_int,
                                                               bedid_chr,
                                                               itemid_chr,
                                                               chargeflag_int,
                                                               ifstop_int,
                                                               createby_chr,
                                                               createdate_dat,
                                                               modifyby_chr,
                                                               modifydate_dat,
                                                               hjalririaid_chr)
                                                            values
                                                              (seq_bse_bedattach.nextval, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                IDataParameter[] objParams = null;
                clsHRPTableService objHRPTBSvc = new clsHRPTableService();
                // Nine parameters match the nine ? marks after the sequence column.
                objHRPTBSvc.CreateDatabaseParameter( 9, ref objParams );
                objParams[ 0 ].Value = p_objRecord.BedId;
                objParams[ 1 ].Value = p_objRecord.ItemId;
                objParams[ 2 ].Value = p_objRecord.ChargeFlag;
                objParams[ 3 ].Value = p_objRecord.IfStop;
                objParams[ 4 ].Value = p_objRecord.CreateBy;
                DateTime dtmCurrentTime;
                // One database time value is used for both the create date and the modify date.
                dtmCurrentTime = this.m_dtmGetCurrentDateTime();
                objParams[ 5 ].Value = dtmCurrentTime;
                objParams[ 6 ].Value = p_objRecord.ModifyBy;
                objParams[ 7 ].Value = dtmCurrentTime;
                objParams[ 8 ].Value = p_strHjalririaID;
                // The result of the insert reaches lngRes only through the ref argument.
                objHRPTBSvc.lngExecuteParameterSQL( strSQL, ref lngRes, objParams );
                objHRPTBSvc.Dispose();
                objHRPTBSvc = null;
            }
            catch ( Exception ex )
            {
                // As in the delete method, the exception is logged only. No abort is requested,
                // and lngRes keeps its last value.
                string strError = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError( ex );
            }
            return lngRes;
        }
        #endregion

        #region 共公方法
        /// <summary>
        /// 获取下一个表的自增长序列号
        /// </summary>
        /// <param name="p_objPrincipal">安全标识</param>
        /// <param name="p_seqName">序列号名称</param>
        /// <returns></returns>
        [AutoComplete]
        private string m_strGetNextSeq( IPrincipal p_objPrincipal, string p_seqName )
        {
            long lngRes = 0;
            // The sequence name is concatenated into the statement text, so p_seqName must be a
            // plain sequence name. Selecting nextval from dual is the Oracle way to draw the next
            // value.
            string strSQL = "select " + p_seqName + ".nextval from dual";
            DataTable objDataTable = new DataTable();
            // "0" is returned whenever the privilege check fails, the query throws, or the query
            // reports no result. The add method pads this value like any other.
            string strResult = "0";
            // 鉴权
            lngRes = this.m_lngCheckCallPrivilege( p_objPrincipal, "jalmeDor.Ipd.Bed.Dict.Svc.clsNurseUnitBedManageSvc", "m_strGetNextSeq" );
            if ( lngRes < 0 )
            {
                // A separate privilege check is made under this method's own name, in addition to
                // the one done by the public caller.
                return strResult;
            }

            // 通过部署对象获得结果集
            try
            {
                clsHRPTableService objHRPTBSvc = new clsHRPTableService();
                // Only the returned count and a non-null table are checked before the first row is
                // read.
                lngRes = objHRPTBSvc.lngGetDataTableWithoutParameters( strSQL, ref objDataTable );
                objHRPTBSvc.Dispose();

                // 取结果集的第一行第一列
                if ( ( lngRes > 0 ) && ( objDataTable != null ) )
                {
                    // The first column of the first row holds the sequence value; it is converted
                    // to text and trimmed of surrounding spaces.
                    strResult = objDataTable.Rows[ 0 ][ 0 ].ToString().Trim();
                }
            }
            catch ( Exception ex )
            {
                // Errors are logged only, and "0" is returned instead of throwing, so the calling
                // insert continues with that ID.
                string strErr = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError( ex );
            }
            return strResult;
        }

        /// <summary>
        /// 获取数据库当前时间
        /// </summary>
        /// <returns></returns>
        [AutoComplete]
        private DateTime m_dtmGetCurrentDateTime()
        {
            // Used by every method that writes create and modify dates. A new table service is
            // created on each call and its database-time method returns the value.
            clsHRPTableService objSvc = new clsHRPTableService();
            return objSvc.m_mthGetDateCurrentTimeByDataBase();
        }
        #endregion
    }
}
