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
