using System;
using System.EnterpriseServices;
using System.Data;
using System.Data.OleDb;

using jalmeDor;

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
        /// and abort it when an exception escapes. Returns -1 for an empty name or any caught
        /// exception, otherwise the row count.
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

            // An empty name is rejected before any table service is created. The modify and delete
            // methods have no such check.
            if ( String.IsNullOrEmpty( p_strName ) )
            {
                return -1;
            }

            try
            {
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
                // A positive row count replaces the execution result, so one inserted row returns
                // 1. With zero rows, the caller gets whatever lngExecuteParameterSQL returned.
                if ( lngRowsAffected > 0 )
                {
                    lngRes = lngRowsAffected;
                }
            }
            catch ( Exception ex )
            {
                // The exception is logged and not rethrown, so the caller sees only lngRes, which
                // is still -1 if the failure came before execution.
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText( );
                objLogger.LogError( ex );
            }
            finally
            {
                // The service is null if its constructor threw, so only dispose what was created.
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
                // Positional binding: the width goes first to match "set width_vchr = ?", then the
                // two where-clause values.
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
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText( );
                objLogger.LogError( ex );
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
                if ( lngRowsAffected > 0 )
                {
                    lngRes = lngRowsAffected;
                }
            }
            catch ( Exception ex )
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText( );
                objLogger.LogError( ex );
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

        #region Construction

        /// <summary>
        /// Instances are pooled and reused, so every method keeps its state in locals and the
        /// constructor holds none.
        /// </summary>
        public clsSvc_PacsRequired()
		{
		}
		#endregion
    }
}
