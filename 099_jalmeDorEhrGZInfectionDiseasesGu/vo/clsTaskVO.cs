using System;

namespace jalmeDor.Ehr.GZInfectionDiseases.ValueObject
{
    /// <summary>
    /// 传染病自动上传任务: 一个平台接口(strInfName)的取值 SQL 与本次取值的时间范围.
    /// 每条上传记录把任务以 JSON 存在 TASKVOJSON_VCHR, 上传记录界面(frmUploadHis)重传时还原它,
    /// 用 m_mthAnaDataRangTime 取回时间范围, 用 m_mthAnaSQL 得到取值 SQL.
    /// </summary>
    [Serializable]
    public class clsTaskVO
    {
        /// <summary>
        /// 任务标题
        /// </summary>
        public string strTitle;
        /// <summary>
        /// 平台接口名
        /// </summary>
        public string strInfName;
        /// <summary>
        /// 取值 SQL; 可用占位符 {BEGINTIME} {ENDTIME} (yyyy-MM-dd HH:mm:ss) {HOSPID} {ORG_CODE} {ORG_NAME}
        /// </summary>
        public string strSQL;
        /// <summary>
        /// 取值 SQL 结果中作为记录 ID 的列名
        /// </summary>
        public string strIDFieldName;
        /// <summary>
        /// 数据取值范围开始 (yyyy-MM-dd HH:mm:ss)
        /// </summary>
        public string strDataRangeStart;
        /// <summary>
        /// 数据取值范围结束 (yyyy-MM-dd HH:mm:ss)
        /// </summary>
        public string strDataRangeEnd;

        /// <summary>
        /// 解析数据取值时间范围; 解析不了的一端保持传入值不变
        /// </summary>
        public void m_mthAnaDataRangTime(ref DateTime p_dtmStart, ref DateTime p_dtmEnd)
        {
            DateTime dtm;
            if (DateTime.TryParse(this.strDataRangeStart, out dtm))
            {
                p_dtmStart = dtm;
            }
            if (DateTime.TryParse(this.strDataRangeEnd, out dtm))
            {
                p_dtmEnd = dtm;
            }
        }

        /// <summary>
        /// 按时间范围、医院和机构替换取值 SQL 中的占位符
        /// </summary>
        public string m_mthAnaSQL(DateTime p_dtmStart, DateTime p_dtmEnd, string p_strHjalririaID, string p_strOrgCode, string p_strOrgName)
        {
            string strSQL = this.strSQL ?? string.Empty;
            strSQL = strSQL.Replace("{BEGINTIME}", p_dtmStart.ToString("yyyy-MM-dd HH:mm:ss"));
            strSQL = strSQL.Replace("{ENDTIME}", p_dtmEnd.ToString("yyyy-MM-dd HH:mm:ss"));
            strSQL = strSQL.Replace("{HOSPID}", (p_strHjalririaID ?? string.Empty).Replace("'", "''"));
            strSQL = strSQL.Replace("{ORG_CODE}", (p_strOrgCode ?? string.Empty).Replace("'", "''"));
            strSQL = strSQL.Replace("{ORG_NAME}", (p_strOrgName ?? string.Empty).Replace("'", "''"));
            return strSQL;
        }
    }
}
