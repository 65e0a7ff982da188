using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using jalmeDor.Base.HRPService;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Svc
{
    /// <summary>
    /// 病案首页存储: t_emr_inhjalririamainrecord 一行一份首页 (住院流水号 + 建立时间), 首页对象 (clsInHjalririaMainRecord_Collection) 二进制序列化后的 base64.
    /// 状态 0 在用, 9 作废
    /// </summary>
    internal static class clsInHjalririaMainRecordStore
    {
        internal const string c_strDateFormat = "yyyy-MM-dd HH:mm:ss";

        internal static string s_strSerialize(clsInHjalririaMainRecord_Collection p_objCollection)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, p_objCollection);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// 某次就诊某时建立的首页 (p_strOpenDate 为空时取最近建立的一份); p_intStatus 0 取在用的, 9 取作废的
        /// </summary>
        internal static long s_lngGetRecord(string p_strHjalririaID, string p_strRegisterID, string p_strOpenDate, int p_intStatus, out DataRow p_drRecord,
            out clsInHjalririaMainRecord_Collection p_objCollection)
        {
            p_drRecord = null;
            p_objCollection = null;
            DataTable dtbValue;
            long lngRes = string.IsNullOrEmpty(p_strOpenDate)
                ? clsParameterSqlTool.s_lngQuery(@"select * from t_emr_inhjalririamainrecord
 where registerid_chr = ? and hjalririaid_chr = ? and status_int = ? order by opendate_dat desc", out dtbValue, p_strRegisterID, p_strHjalririaID, p_intStatus)
                : clsParameterSqlTool.s_lngQuery(@"select * from t_emr_inhjalririamainrecord
 where registerid_chr = ? and hjalririaid_chr = ? and status_int = ? and opendate_dat = ? order by deactiveddate_dat desc", out dtbValue,
                    p_strRegisterID, p_strHjalririaID, p_intStatus, DateTime.Parse(p_strOpenDate));
            if (lngRes > 0 && dtbValue.Rows.Count > 0)
            {
                p_drRecord = dtbValue.Rows[0];
                string strContent = p_drRecord["content_txt"].ToString();
                if (!string.IsNullOrEmpty(strContent))
                {
                    using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(strContent)))
                    {
                        p_objCollection = new BinaryFormatter().Deserialize(ms) as clsInHjalririaMainRecord_Collection;
                    }
                    // the page's texts read back as from their columns: a text never written is empty, a content date never written the empty date
                    foreach (object objPart in new object[] { p_objCollection.m_objMain, p_objCollection.m_objContent })
                        if (objPart != null)
                            foreach (System.Reflection.FieldInfo objField in objPart.GetType().GetFields())
                                if (objField.FieldType == typeof(string) && objField.GetValue(objPart) == null)
                                    objField.SetValue(objPart, objPart == p_objCollection.m_objContent && (objField.Name.EndsWith("Date") || objField.Name.EndsWith("Time"))
                                        ? "1900-01-01 00:00:00" : string.Empty);
                }
            }
            return lngRes;
        }

        internal static string s_strDate(object p_objValue)
        {
            return p_objValue == null || p_objValue == DBNull.Value ? null : Convert.ToDateTime(p_objValue).ToString(c_strDateFormat);
        }
    }
}
