using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using jalmeDor.Emr.Record.Svc;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.DataEngine.Svc
{
    /// <summary>
    /// 数据共享取医生记录: 记录由 Emr.Record.Svc 按 记录类型(enmDiseaseTrackType)+住院流水号+记录时间 保存 (t_emr_trackrecord, 内容为记录对象),
    /// 各份取最后版本; 结果表的列按名取记录对象的同名字段 (m_strXxx_Right 即列 Xxx_Right, 不计大小写与下划线), createdate (及 recorddate) 为记录时间
    /// </summary>
    internal static class clsTrackRecordShareTool
    {
        private static string s_strKey(string p_strName)
        {
            return p_strName.Replace("_", string.Empty).ToLowerInvariant();
        }

        private static object s_objFieldValue(clsTrackRecordContent p_objRecord, string p_strColumn)
        {
            foreach (FieldInfo fld in p_objRecord.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                string strName = fld.Name.StartsWith("m_str") || fld.Name.StartsWith("m_dtm") ? fld.Name.Substring(5) : fld.Name;
                if (s_strKey(strName) != s_strKey(p_strColumn))
                    continue;
                object objValue = fld.GetValue(p_objRecord);
                if (objValue is DateTime)
                    return (DateTime)objValue == DateTime.MinValue ? string.Empty : ((DateTime)objValue).ToString("yyyy-MM-dd HH:mm:ss");
                return objValue == null ? string.Empty : objValue.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// 此次住院某类记录 (p_blnLatest: 只取记录时间最晚的一份; p_dtmUpTo: 只取记录时间不晚于它的)
        /// </summary>
        internal static DataTable s_dtbRecords(string p_strHjalririaID, enmDiseaseTrackType p_enmType, string p_strRegisterID, bool p_blnLatest, DateTime? p_dtmUpTo, params string[] p_strColumnArr)
        {
            List<clsTrackRecordContent> lstRecord = clsRecordsServ.s_lstGetLastVersions(p_strHjalririaID, (int)p_enmType, p_strRegisterID);
            if (p_dtmUpTo.HasValue)
                lstRecord.RemoveAll(objRecord => objRecord.m_dtmOpenDate > p_dtmUpTo.Value);
            if (p_blnLatest && lstRecord.Count > 1)
                lstRecord.RemoveRange(0, lstRecord.Count - 1);
            DataTable dtbResult = new DataTable();
            dtbResult.Columns.Add("createdate", typeof(DateTime));
            foreach (string strColumn in p_strColumnArr)
                dtbResult.Columns.Add(strColumn);
            foreach (clsTrackRecordContent objRecord in lstRecord)
            {
                DataRow dr = dtbResult.NewRow();
                dr["createdate"] = objRecord.m_dtmOpenDate;
                foreach (string strColumn in p_strColumnArr)
                    dr[strColumn] = s_strKey(strColumn) == "recorddate" ? objRecord.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") : s_objFieldValue(objRecord, strColumn);
                dtbResult.Rows.Add(dr);
            }
            return dtbResult;
        }
    }
}
