using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Globalization;
using System.Xml;
using jalmeDor.Base.HRPService;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 病人的生命体征 (160 时间轴, 108/130 共享控件): 取自体温单保存的"病人每天的生命体征概况" t_tempchar_publicdata
    /// (items_xml 为该天 Items 的 XML: Item 的 ItemName 为刻度 ID (ItemType 1, 名称取 t_tempchar_scale.scalename_chr)
    /// 或文字行标题, ItemRecord 为各次测量 Value/RecordTime)。
    /// 项目按名称归类: 含"体温"为体温, 含"脉搏"或"心率"为脉搏, 含"呼吸"为呼吸, 含"血压"为血压; 空值不计。
    /// </summary>
    public static class clsVitalSignQuery
    {
        /// <summary>归类后的列名</summary>
        public static readonly string[] s_strColumns = { "temperature", "pulse", "breath", "bp" };

        private static string s_strKind(string p_strName)
        {
            if (string.IsNullOrEmpty(p_strName)) return null;
            if (p_strName.Contains("体温")) return "temperature";
            if (p_strName.Contains("脉搏") || p_strName.Contains("心率")) return "pulse";
            if (p_strName.Contains("呼吸")) return "breath";
            if (p_strName.Contains("血压")) return "bp";
            return null;
        }

        /// <summary>
        /// 住院的各次测量, 按时间先后: 列 recorddate_dat (测量时间)、temperature、pulse、breath、bp (无值为空)
        /// </summary>
        public static long s_lngGetReadings(string p_strHjalririaID, string p_strRegisterID, out DataTable p_dtbResult)
        {
            p_dtbResult = new DataTable();
            p_dtbResult.Columns.Add("recorddate_dat", typeof(DateTime));
            foreach (string strColumn in s_strColumns) p_dtbResult.Columns.Add(strColumn, typeof(string));

            DataTable dtbScale;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select scaleid_chr, scalename_chr from t_tempchar_scale where hjalririaid_chr = ?",
                out dtbScale, p_strHjalririaID);
            if (lngRes <= 0) return lngRes;
            Dictionary<string, string> dicScale = new Dictionary<string, string>();
            foreach (DataRow dr in dtbScale.Rows)
                dicScale[Convert.ToString(dr["scaleid_chr"]).Trim()] = Convert.ToString(dr["scalename_chr"]);

            DataTable dtbDays;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select record_dat, items_xml from t_tempchar_publicdata
 where registerid_chr = ? and hjalririaid_chr = ? order by record_dat", out dtbDays, p_strRegisterID, p_strHjalririaID);
            if (lngRes <= 0) return lngRes;

            SortedDictionary<DateTime, DataRow> dicRows = new SortedDictionary<DateTime, DataRow>();
            foreach (DataRow drDay in dtbDays.Rows)
            {
                string strXml = Convert.ToString(drDay["items_xml"]);
                if (string.IsNullOrEmpty(strXml)) continue;
                XmlDocument doc = new XmlDocument();
                try { doc.LoadXml(strXml); }
                catch (XmlException) { continue; }
                foreach (XmlNode nodeItem in doc.SelectNodes("//Item"))
                {
                    string strName = nodeItem.SelectSingleNode("ItemName") == null ? null : nodeItem.SelectSingleNode("ItemName").InnerText.Trim();
                    string strScaleName;
                    if (strName != null && dicScale.TryGetValue(strName, out strScaleName)) strName = strScaleName;
                    string strKind = s_strKind(strName);
                    if (strKind == null) continue;
                    foreach (XmlNode nodeRecord in nodeItem.SelectNodes("ItemRecord/RecordItem"))
                    {
                        XmlNode nodeValue = nodeRecord.SelectSingleNode("Value");
                        XmlNode nodeTime = nodeRecord.SelectSingleNode("RecordTime");
                        if (nodeValue == null || nodeTime == null || nodeValue.InnerText.Trim().Length == 0) continue;
                        DateTime dtmRecord;
                        if (!DateTime.TryParse(nodeTime.InnerText, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out dtmRecord)) continue;
                        if (dtmRecord.Kind == DateTimeKind.Utc) dtmRecord = dtmRecord.ToLocalTime();
                        dtmRecord = DateTime.SpecifyKind(dtmRecord, DateTimeKind.Unspecified);
                        DataRow drRow;
                        if (!dicRows.TryGetValue(dtmRecord, out drRow))
                        {
                            drRow = p_dtbResult.NewRow();
                            drRow["recorddate_dat"] = dtmRecord;
                            dicRows[dtmRecord] = drRow;
                        }
                        drRow[strKind] = nodeValue.InnerText.Trim();
                    }
                }
            }
            foreach (DataRow dr in dicRows.Values) p_dtbResult.Rows.Add(dr);
            return 1;
        }
    }

    public partial class PatientDtailViewServ
    {
        /// <summary>
        /// 住院的生命体征 (160 时间轴的体温/脉搏/呼吸折线): 每行一次测量, 列 recorddate_dat、temperature、pulse、breath、bp
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientData(string p_strHjalririaID, string p_strRegisterID, out DataTable p_dtbResult)
        {
            return clsVitalSignQuery.s_lngGetReadings(p_strHjalririaID, p_strRegisterID, out p_dtbResult);
        }
    }
}
