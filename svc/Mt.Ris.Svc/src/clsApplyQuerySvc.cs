using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Mt.Ris.Svc
{
    /// <summary>
    /// 检查申请查询服务: 执行界面(clsDataQuery)组好的查询、更新语句
    /// </summary>
    public class clsApplyQuerySvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 查询, 结果放入 p_dtResult (出错时为空表)
        /// </summary>
        [AutoComplete]
        public long SqlSelect(string p_strSQL, out DataTable p_dtResult)
        {
            p_dtResult = new DataTable();
            return m_lngSelect(p_strSQL, ref p_dtResult);
        }

        /// <summary>
        /// 查询 (结果表由调用方传入或在此新建)
        /// </summary>
        [AutoComplete]
        public long m_mthSqlSelectDataTable(string p_strSQL, ref DataTable p_dtResult)
        {
            if (p_dtResult == null)
            {
                p_dtResult = new DataTable();
            }
            return m_lngSelect(p_strSQL, ref p_dtResult);
        }

        /// <summary>
        /// 执行更新语句
        /// </summary>
        [AutoComplete]
        public long SqlExecute(string p_strSQL)
        {
            long lngRes = -1;
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                lngRes = objHRPServ.DoExcute(p_strSQL);
            }
            catch (Exception ex)
            {
                lngRes = -1;
                new clsLogText().LogError(ex);
            }
            finally
            {
                if (objHRPServ != null) objHRPServ.Dispose();
            }
            return lngRes;
        }

        private long m_lngSelect(string p_strSQL, ref DataTable p_dtResult)
        {
            long lngRes = -1;
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(p_strSQL, ref p_dtResult);
            }
            catch (Exception ex)
            {
                lngRes = -1;
                new clsLogText().LogError(ex);
            }
            finally
            {
                if (objHRPServ != null) objHRPServ.Dispose();
            }
            return lngRes;
        }
    }
}
