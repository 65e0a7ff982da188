using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pub.TempCharTool.Svc
{
    /// <summary>
    /// 三测表(体温单)中间层 (Inf_clsTempCharSvc): 表单设计、病人体温单记录、事件
    /// 表: t_tempchar_mainform(主表/分页), t_tempchar_bcell(大格子), t_tempchar_scale(刻度), t_tempchar_timecell(时间格子),
    /// t_tempchar_timeconfig(时间点), t_tempchar_bindingset(绑定), t_tempchar_defaultform(默认表单),
    /// t_tempchar_patient(病人记录), t_tempchar_dayrecord(每天数据), t_tempchar_things(事件), t_tempchar_status(事件类型),
    /// t_tempchar_publicdata(病人生命体征概况)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsTempCharSvc : clsMiddleTierBase
    {
        #region 辅助方法
        /// <summary>
        /// 参数化查询, null 作为 DBNull
        /// </summary>
        private long m_lngQuery(string p_strSql, out DataTable p_dtbValue, params object[] p_objValues)
        {
            p_dtbValue = new DataTable();
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                DataTable dtbValue = null;
                if (p_objValues.Length == 0)
                {
                    lngRes = objHRPServ.lngGetDataTableWithoutParameters(p_strSql, ref dtbValue);
                }
                else
                {
                    IDataParameter[] aprmParms = null;
                    objHRPServ.CreateDatabaseParameter(p_objValues.Length, out aprmParms);
                    for (int i = 0; i < p_objValues.Length; i++)
                    {
                        aprmParms[i].Value = p_objValues[i] ?? DBNull.Value;
                    }
                    lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSql, ref dtbValue, aprmParms);
                }
                if (dtbValue != null) p_dtbValue = dtbValue;
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 参数化执行, null 作为 DBNull
        /// </summary>
        private long m_lngExecute(string p_strSql, params object[] p_objValues)
        {
            clsHRPTableService objHRPServ = new clsHRPTableService();
            IDataParameter[] aprmParms = null;
            objHRPServ.CreateDatabaseParameter(p_objValues.Length, out aprmParms);
            for (int i = 0; i < p_objValues.Length; i++)
            {
                aprmParms[i].Value = p_objValues[i] ?? DBNull.Value;
            }
            long lngAffected = 0;
            long lngRes = objHRPServ.lngExecuteParameterSQL(p_strSql, ref lngAffected, aprmParms);
            if (lngRes <= 0) throw new Exception("执行失败: " + p_strSql);
            return lngRes;
        }

        /// <summary>
        /// 新编号 (序列 seq_tempchar)
        /// </summary>
        private string m_strNewID()
        {
            long lngSeq;
            new clsHRPTableService().m_lngGetSequences("seq_tempchar", out lngSeq);
            if (lngSeq <= 0) throw new Exception("取序列 seq_tempchar 失败");
            return lngSeq.ToString().PadLeft(10, '0');
        }

        /// <summary>
        /// 数值字符串转为数值, 空为 DBNull
        /// </summary>
        private static object m_objNum(string p_strValue)
        {
            decimal decValue;
            if (p_strValue != null && decimal.TryParse(p_strValue.Trim(), out decValue)) return decValue;
            return DBNull.Value;
        }

        private static long m_lngError(Exception objEx)
        {
            new clsLogText().LogError(objEx);
            return -1;
        }
        #endregion
    }
}
