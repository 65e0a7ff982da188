using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ana.Opr.Scheduling.Svc
{
    /// <summary>
    /// 麻醉记录内容表 t_ana_recordcontent: 每个麻醉ID每类内容(值对象类名, 如 clsAnaesthesiaRecord、clsParamSetting)一行,
    /// 内容为值对象([Serializable])二进制序列化后的 base64. 记录服务(本dll)与 Ana.Opr.Doctor.Svc 共用.
    /// </summary>
    public static class clsAnaRecordStore
    {
        /// <summary>
        /// 存内容(有则替换)
        /// </summary>
        public static long s_lngSave(clsRecordContentBase p_objContent, int p_intEndFlag, DateTime p_dtmEndDate, string p_strHjalririaId)
        {
            string strContent;
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, p_objContent);
                strContent = Convert.ToBase64String(ms.ToArray());
            }
            string strType = p_objContent.GetType().Name;
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_ana_recordcontent where anaesthesiaid_int = ? and hjalririaid_chr = ? and recordtype_vchr = ?",
                p_objContent.m_intAnaesthesiaID, p_strHjalririaId, strType);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            return clsParameterSqlTool.s_lngExecute(@"insert into t_ana_recordcontent (anaesthesiaid_int, hjalririaid_chr, recordtype_vchr, patientid_chr, registerid_chr,
       opendate_dat, createdate_dat, enddate_dat, status_int, createuserid_chr, content_txt)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", p_objContent.m_intAnaesthesiaID, p_strHjalririaId, strType, p_objContent.m_strPatientID, p_objContent.m_strRegisterID,
                s_objDate(p_objContent.m_dtmOpenDate), s_objDate(p_objContent.m_dtmCreateDate), p_intEndFlag > 0 ? s_objDate(p_dtmEndDate) : DBNull.Value,
                p_objContent.m_intStatus, p_objContent.m_strCreateUserID, strContent);
        }

        /// <summary>
        /// 取内容: 无则为 null
        /// </summary>
        public static long s_lngGet<T>(int p_intAnaesthesiaID, out T p_objContent, string p_strHjalririaId) where T : clsRecordContentBase
        {
            p_objContent = null;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select content_txt from t_ana_recordcontent where anaesthesiaid_int = ? and hjalririaid_chr = ? and recordtype_vchr = ?",
                out dtbValue, p_intAnaesthesiaID, p_strHjalririaId, typeof(T).Name);
            if (lngRes > 0 && dtbValue.Rows.Count > 0)
            {
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(dtbValue.Rows[0][0].ToString())))
                {
                    p_objContent = new BinaryFormatter().Deserialize(ms) as T;
                }
            }
            return lngRes;
        }

        private static object s_objDate(DateTime p_dtmValue)
        {
            return p_dtmValue == DateTime.MinValue ? (object)DBNull.Value : p_dtmValue;
        }
    }
}
