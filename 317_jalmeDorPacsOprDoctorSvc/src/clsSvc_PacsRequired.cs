/*
 * A COM+ serviced component, pooled and run in a Required transaction, that stores PACS data:
 * window-width entries, image reports and their status, report pictures, and the DICOM rows the
 * pictures come from. The window-width methods get a table service, build OleDb positional
 * parameters, run one statement and dispose the service in a finally block. Failures in those
 * methods are logged and rethrown. The report methods either hand work to clsImageReport or run a
 * single parameterized statement through clsParameterSqlTool, usually limited by a hjalriria id.
 * The class holds no fields, so no state is shared between calls.
 */
using System;
using System.EnterpriseServices;
using System.Data;
using System.Data.OleDb;

using jalmeDor;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Pacs.Opr.Doctor.Svc
{
    /// <summary>
    /// clsSvc_Pacs服务部件
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_PacsRequired : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        #region m_lngAddPacsWinWidth 新增窗体大小

        /// <summary>
        /// AutoComplete lets COM+ commit the Required transaction when this method returns normally
        /// and abort it when an exception escapes. Returns -1 for an empty name; an exception is
        /// logged and rethrown. Otherwise returns the row count.
        /// </summary>
        [AutoComplete()]
        public long m_lngAddPacsWinWidth( string p_strName, string p_strWinWidth, string p_strHjalririaID )
        {
            #region 变量定义
            /// 函数返回值
            long lngRes = -1;
            /// 受影响行数
            long lngRowsAffected = -1;
            /// SQL字符串
            string strSQL = @"insert into t_bse_pacs_winwidth (id_chr, name_vchr, width_vchr, hjalririaid_chr) values (?, ?, ?, ?)";
            /// 数据库表操作部件
            jalmeDor.Base.HRPService.clsHRPTableService clsTableSvc = null;
            /// 数据库参数
            IDataParameter[] objParams = null;
            #endregion

            // This check runs before the table service is created, so an empty name needs no
            // disposal and never uses up a new ID.
            if ( String.IsNullOrEmpty( p_strName ) )
            {
                return -1;
            }

            try
            {
                // The service is created inside the try block so that the finally block can
                // dispose it even when m_strGetNewID or parameter setup throws.
                clsTableSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                /// 获取新ID
                string strID = clsTableSvc.m_strGetNewID( "t_bse_pacs_winwidth", "ID_CHR", 3 ).Trim();

                /// 构造数据库参数
                clsTableSvc.CreateDatabaseParameter( 4, out objParams );
                /// 设置参数值
                objParams[0].Value = strID;
                // OleDb binds "?" markers by position, so the array order must match the column
                // list in strSQL: id, name, width, hjalriria.
                objParams[1].Value = p_strName;
                objParams[2].Value = p_strWinWidth;
                objParams[3].Value = p_strHjalririaID;
                /// 执行无返回值的SQL
                lngRes = clsTableSvc.lngExecuteParameterSQL( strSQL, out lngRowsAffected, objParams );
                // lngRes is replaced by the row count only when at least one row changed.
                // Otherwise the value returned by lngExecuteParameterSQL is kept. For example, one
                // inserted row returns 1.
                if ( lngRowsAffected > 0 )
                {
                    lngRes = lngRowsAffected;
                }
            }
            catch ( Exception ex )
            {
                // The exception is logged and rethrown, so AutoComplete aborts the transaction.
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText( );
                objLogger.LogError( ex );
                throw;
            }
            finally
            {
                // The null check covers the case where the constructor itself threw before
                // clsTableSvc was assigned.
                if ( clsTableSvc != null )
                {
                    clsTableSvc.Dispose( );
                    clsTableSvc = null;
                }
            }
            /// 返回函数值
            return lngRes;
        }
        #endregion

        #region m_lngModifyPacsWinWidth 修改窗体大小

        /// <summary>
        /// Updates only the width of entries that match both the name and the hjalriria id. Unlike
        /// the add method, it has no empty-name guard, so an empty name goes straight into the
        /// where clause. The return value follows the same rule as in the add method.
        /// </summary>
        [AutoComplete()]
        public long m_lngModifyPacsWinWidth( string p_strName, string p_strWinWidth, string p_strHjalririaID )
        {
            #region 变量定义
            /// 函数返回值
            long lngRes = -1;
            /// 受影响行数
            long lngRowsAffected = -1;
            /// SQL字符串
            string strSQL = "update t_bse_pacs_winwidth set width_vchr = ? where name_vchr = ? and hjalririaid_chr = ?";
            /// 数据库表操作部件
            jalmeDor.Base.HRPService.clsHRPTableService clsTableSvc = null;
            /// 数据库参数
            IDataParameter[] objParams = null;
            #endregion

            try
            {
                clsTableSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                /// 构造数据库参数
                clsTableSvc.CreateDatabaseParameter( 3, out objParams );
                /// 设置参数值
                objParams[0].Value = p_strWinWidth;
                // The width comes first because the set clause comes before the where clause, and
                // OleDb binds the markers in that order.
                objParams[1].Value = p_strName;
                objParams[2].Value = p_strHjalririaID;
                /// 执行无返回值的SQL
                lngRes = clsTableSvc.lngExecuteParameterSQL( strSQL, out lngRowsAffected, objParams );
                // An update that matches no name and hjalriria pair affects 0 rows and keeps the
                // execution result. Two matching rows return 2.
                if ( lngRowsAffected > 0 )
                {
                    lngRes = lngRowsAffected;
                }
            }
            catch ( Exception ex )
            {
                // The error is logged and rethrown, as in the add method, so the finally block
                // still disposes the service.
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText( );
                objLogger.LogError( ex );
                throw;
            }
            finally
            {
                if ( clsTableSvc != null )
                {
                    clsTableSvc.Dispose( );
                    clsTableSvc = null;
                }
            }
            /// 返回函数值
            return lngRes;
        }
        #endregion

        #region m_lngDeletePacsWinWidth 删除窗体大小

        /// <summary>
        /// Deletes every entry with this name in this hjalriria. If three rows match, it returns 3.
        /// </summary>
        [AutoComplete()]
        public long m_lngDeletePacsWinWidth( string p_strName, string p_strHjalririaID )
        {
            #region 变量定义
            /// 函数返回值
            long lngRes = -1;
            /// 受影响行数
            long lngRowsAffected = -1;
            /// SQL字符串
            string strSQL = "delete from t_bse_pacs_winwidth where name_vchr = ? and hjalririaid_chr = ?";
            /// 数据库表操作部件
            jalmeDor.Base.HRPService.clsHRPTableService clsTableSvc = null;
            /// 数据库参数
            IDataParameter[] objParams = null;
            #endregion

            try
            {
                clsTableSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                /// 构造数据库参数
                clsTableSvc.CreateDatabaseParameter( 2, out objParams );
                /// 设置参数值
                objParams[0].Value = p_strName;
                // The name and hjalriria together select the rows to delete, in the order of the
                // where clause.
                objParams[1].Value = p_strHjalririaID;
                /// 执行无返回值的SQL
                lngRes = clsTableSvc.lngExecuteParameterSQL( strSQL, out lngRowsAffected, objParams );
                // Deleting nothing leaves lngRes as the execution result rather than a row count.
                if ( lngRowsAffected > 0 )
                {
                    lngRes = lngRowsAffected;
                }
            }
            catch ( Exception ex )
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText( );
                objLogger.LogError( ex );
                throw;
            }
            finally
            {
                if ( clsTableSvc != null )
                {
                    clsTableSvc.Dispose( );
                    clsTableSvc = null;
                }
            }
            /// 返回函数值
            return lngRes;
        }
        #endregion

        #region 报告录入、提交、审核、退审/作废 (316 影像诊断工作站)

        /// <summary>
        /// 新增报告: 写入 imagereport(状态 0 保存)并把报告号记到登记单(clsImageReport 的新增)
        /// </summary>
        [AutoComplete]
        public long m_lngAddReportData(clsImageReportInfo p_objInfo, out string p_strReportID, string p_strHjalririaID)
        {
            // The modify date is set to server time here, before the report is handed to
            // clsImageReport to be stored.
            p_objInfo.m_dtModifyDate = DateTime.Now;
            return new clsImageReport().m_mthAddReportInfoWithHjalririaid(p_objInfo, out p_strReportID, p_strHjalririaID);
        }

        /// <summary>
        /// 修改报告内容(clsImageReport 的修改)
        /// </summary>
        [AutoComplete]
        public long m_lngEditReportData(clsImageReportInfo p_objInfo, string p_strHjalririaID)
        {
            p_objInfo.m_dtModifyDate = DateTime.Now;
            // The first argument is passed as null. The given info, with its new modify date, is
            // what gets written.
            return new clsImageReport().m_lngModifyReportInfo(null, p_objInfo);
        }

        /// <summary>
        /// 提交报告: 状态 1 待审
        /// </summary>
        [AutoComplete]
        public long m_lngSubmitReportData(string p_strReportID, string p_strHjalririaID)
        {
            // Submitting is just a status change to 1 through the shared status update, so it
            // follows that method's return rule.
            return m_lngEditReportStatusByReportID(p_strReportID, 1, p_strHjalririaID);
        }

        /// <summary>
        /// 审核报告: 记审核医师与时间, 状态 2; 登记单与申请单置为已完成(clsImageReport 的审核)
        /// </summary>
        [AutoComplete]
        public long m_lngAduitReportData(string p_strReportID, string p_strOrderID, string p_strAduitDocID, string p_strAduitDocName, string p_strHjalririaID)
        {
            // Builds a new info object holding only the fields the audit step needs: report,
            // order, auditing doctor, audit time and status 2.
            clsImageReportInfo objInfo = new clsImageReportInfo();
            objInfo.m_strReportID = p_strReportID;
            objInfo.m_strOrderID = p_strOrderID;
            objInfo.m_strAduitDoctorID = p_strAduitDocID;
            objInfo.m_strAduitDoctorName = p_strAduitDocName;
            objInfo.m_dtAduitDate = DateTime.Now;
            objInfo.m_strStatus = 2;
            return new clsImageReport().m_lngAuditing(objInfo);
        }

        /// <summary>
        /// 已审核报告改状态(4 退审)
        /// </summary>
        [AutoComplete]
        public long m_lngEditAduitedReportStatus(string p_strReportID, int p_intReportStatus, string p_strHjalririaID)
        {
            // The caller's status is passed through unchanged, so any value, not only 4, is
            // written.
            return m_lngEditReportStatusByReportID(p_strReportID, p_intReportStatus, p_strHjalririaID);
        }

        /// <summary>
        /// 按报告号改报告状态(0 保存 1 待审 2 审核 3 作废 4 退审)
        /// </summary>
        [AutoComplete]
        public long m_lngEditReportStatusByReportID(string p_strReportID, int p_intStatus, string p_strHjalririaID)
        {
            long lngAffected;
            // One update, limited by report id and hjalriria id, that also sets modifydate to the
            // current time.
            long lngRes = jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update imagereport set status = ?, modifydate = ? where reportid = ? and hjalririaid_chr = ?",
                out lngAffected, p_intStatus, DateTime.Now, p_strReportID, p_strHjalririaID);
            // Returns the affected count only when the execution result is positive and at least
            // one row matched. An unknown report id updates 0 rows and gives -1.
            return lngRes > 0 && lngAffected > 0 ? lngAffected : -1;
        }

        /// <summary>
        /// 复用作废的报告: 复制登记单并以当前内容新建报告(clsImageReport 的复用)
        /// </summary>
        [AutoComplete]
        public long m_lngReuseReportData(clsImageReportInfo p_objInfo, out string p_strOrderID, out string p_strReportID, string p_strHjalririaID)
        {
            string strModifyNew;
            DataTable dtbOrder;
            // Both out values are set to empty first, so they are defined even on the early -1
            // return.
            p_strOrderID = p_strReportID = string.Empty;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select modify_dat from t_opr_pacs_booking_order where order_id_chr = ? and hjalririaid_chr = ?",
                out dtbOrder, p_objInfo.m_strOrderID, p_strHjalririaID);
            // When no booking order exists for this order id in this hjalriria, it returns -1
            // without calling clsImageReport.
            if (dtbOrder.Rows.Count == 0)
            {
                return -1;
            }
            // Takes the first row's modify_dat as fixed "yyyy-MM-dd HH:mm:ss" text for the reuse
            // call. The strModifyNew output is not used after the call.
            string strModify = Convert.ToDateTime(dtbOrder.Rows[0]["modify_dat"]).ToString("yyyy-MM-dd HH:mm:ss");
            return new clsImageReport().m_lngReuseImageReport(null, out p_strReportID, p_objInfo, out p_strOrderID, p_objInfo.m_strOrderID, strModify, out strModifyNew, p_strHjalririaID);
        }
        #endregion

        #region 报告图片及其来源 DICOM 影像
        /// <summary>
        /// 保存报告图片(PNG 与其 Base64 文本), 返回新图片号
        /// </summary>
        [AutoComplete]
        public long m_lngSaveReportImages(clsImageReportPicture p_objPic, out string p_strPrctureID, string p_strHjalririaID)
        {
            // The picture id stays empty unless the insert reports success.
            p_strPrctureID = string.Empty;
            jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
            // Asks the table service for a new pictureid, passing 7 as the last argument, as the
            // window-width add does with 3.
            string strID = objHRPServ.m_strGetNewID("imagereport_picture", "pictureid", 7).Trim();
            // indexno is worked out in the database as the report's highest index plus one, with
            // nvl giving 1 for a report's first picture. If pictures 1 and 2 exist, the new one
            // gets 3. The report id is passed twice because it fills both the reportid marker and
            // the subquery marker.
            long lngRes = jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into imagereport_picture (pictureid, reportid, indexno, picdata, picturedata_clob, pictureflag, hjalririaid_chr)
values (?, ?, (select nvl(max(indexno), 0) + 1 from imagereport_picture where reportid = ?), ?, ?, ?, ?)",
                strID, p_objPic.m_strReportID, p_objPic.m_strReportID, p_objPic.m_objByteArr, p_objPic.m_strPictureData, p_objPic.m_intPictureFlag, p_strHjalririaID);
            // The new id is only returned to the caller when s_lngExecute gives a positive result.
            if (lngRes > 0)
            {
                p_strPrctureID = strID;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngDeleteReportImages(string p_strReportID, string p_strPrctureID, string p_strHjalririaID)
        {
            // A picture is deleted only when report id, picture id and hjalriria id all match. The
            // s_lngExecute result is returned as is.
            return jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from imagereport_picture where reportid = ? and pictureid = ? and hjalririaid_chr = ?",
                p_strReportID, p_strPrctureID, p_strHjalririaID);
        }

        /// <summary>
        /// 报告图片取自的 DICOM 影像(PACS_LARGEIMAGES, 以图片号为键)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveReportDicoms(clsImageReportDicom p_objDicomReport, string p_strHjalririaID)
        {
            // The short alias only keeps the fifteen-value argument list below readable.
            clsImageReportDicom d = p_objDicomReport;
            // The picture id is used as largeimg_id_chr, which links each DICOM row to its report
            // picture. The values follow the column list one to one, and create and modify are
            // both set to the current time.
            return jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into pacs_largeimages (largeimg_id_chr, hjalriria_id_chr, patient_id_chr, report_id_chr, modality_chr,
       studyuid_chr, seriesuid_chr, filename_vchr, fullpathname_vchr, relpathname_vchr, create_dat, modify_dat, status_int, motherboard_vchr, series_from_ip_vchr)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                d.m_strPictureID, p_strHjalririaID, d.m_strPatientID, d.m_strReportID, d.m_strModality, d.m_strStudyuid, d.m_strSeriesuid, d.m_strFileName,
                d.m_strFileFullPath, d.m_strFileRelPath, DateTime.Now, DateTime.Now, d.m_intStatus, d.m_strMotherboard, d.m_strFromIP);
        }

        [AutoComplete]
        public long m_lngDeleteReportDicoms(string p_strReportID, string p_strPrctureID, string p_strHjalririaID)
        {
            // Deletes the DICOM row by the same picture id key used when it was saved, together
            // with the report id and hjalriria id.
            return jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from pacs_largeimages where report_id_chr = ? and largeimg_id_chr = ? and hjalriria_id_chr = ?",
                p_strReportID, p_strPrctureID, p_strHjalririaID);
        }
        #endregion

        #region Construction

        /// <summary>
        /// The constructor does nothing; each method gets or creates whatever it needs when it is
        /// called.
        /// </summary>
        public clsSvc_PacsRequired()
		{
		}
		#endregion
    }
}
