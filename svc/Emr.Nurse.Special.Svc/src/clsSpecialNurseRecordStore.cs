using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using jalmeDor.Base.HRPService;
using jalmeDor.Emr.ValueObject;

namespace Emr.Nurse.Special.Svc
{
    /// <summary>
    /// 专科护理记录: 记录存于 t_emr_trackrecord(每次保存一行, 内容为记录对象二进制序列化的 base64, 与 Emr.Record.Svc 相同).
    /// 这里读出并改写病人某类记录的各版本.
    /// </summary>
    internal static class clsSpecialNurseRecordStore
    {
        internal static string s_strSerialize(clsTrackRecordContent p_objContent)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, p_objContent);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        internal static clsTrackRecordContent s_objDeserialize(string p_strContent)
        {
            if (string.IsNullOrEmpty(p_strContent))
            {
                return null;
            }
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(p_strContent)))
            {
                return new BinaryFormatter().Deserialize(ms) as clsTrackRecordContent;
            }
        }

        /// <summary>
        /// 设置病人(住院流水号)某类全部记录(各版本)的自定义列列名: p_strColumnIndex 为列(如 CUSTOM1_NAME), 即记录对象的字段 m_str + 列
        /// </summary>
        internal static long s_lngSetCustomColumnName(string p_strHjalririaID, int p_intRecordType, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName)
        {
            if (string.IsNullOrEmpty(p_strColumnIndex))
            {
                return -1;
            }
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select opendate_dat, modifydate_dat, content_txt
  from t_emr_trackrecord
 where hjalririaid_chr = ? and recordtype_int = ? and registerid_chr = ? and status_int = 0", out dtbValue, p_strHjalririaID, p_intRecordType, p_strRegisterID);
            if (lngRes < 0)
            {
                return lngRes;
            }
            lngRes = 1;
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsTrackRecordContent objContent = s_objDeserialize(dr["content_txt"].ToString());
                if (objContent == null)
                {
                    continue;
                }
                FieldInfo fld = s_fldGetColumnField(objContent.GetType(), p_strColumnIndex);
                if (fld == null)
                {
                    continue;
                }
                fld.SetValue(objContent, p_strColumnName ?? string.Empty);
                long lngOne = clsParameterSqlTool.s_lngExecute(@"update t_emr_trackrecord set content_txt = ?
 where hjalririaid_chr = ? and recordtype_int = ? and registerid_chr = ? and opendate_dat = ? and modifydate_dat = ? and status_int = 0",
                    s_strSerialize(objContent), p_strHjalririaID, p_intRecordType, p_strRegisterID, dr["opendate_dat"], dr["modifydate_dat"]);
                if (lngOne < 0)
                {
                    lngRes = lngOne;
                }
            }
            return lngRes;
        }

        private static FieldInfo s_fldGetColumnField(Type p_typContent, string p_strColumnIndex)
        {
            string strName = "m_str" + p_strColumnIndex;
            foreach (FieldInfo fld in p_typContent.GetFields())
            {
                if (fld.FieldType == typeof(string) && string.Equals(fld.Name, strName, StringComparison.OrdinalIgnoreCase))
                {
                    return fld;
                }
            }
            return null;
        }

        /// <summary>
        /// 取病人某类记录在某记录时间的最新版本
        /// </summary>
        internal static clsTrackRecordContent s_objGetLatest(string p_strHjalririaID, int p_intRecordType, string p_strRegisterID, DateTime p_dtmOpenDate)
        {
            DataTable dtbValue;
            clsParameterSqlTool.s_lngQuery(@"select content_txt, firstprintdate_dat
  from t_emr_trackrecord
 where hjalririaid_chr = ? and recordtype_int = ? and registerid_chr = ? and opendate_dat = ? and status_int = 0
 order by modifydate_dat desc", out dtbValue, p_strHjalririaID, p_intRecordType, p_strRegisterID, p_dtmOpenDate);
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsTrackRecordContent objContent = s_objDeserialize(dr["content_txt"].ToString());
                if (objContent == null)
                {
                    continue;
                }
                if (dr["firstprintdate_dat"] != DBNull.Value)
                {
                    objContent.m_dtmFirstPrintDate = Convert.ToDateTime(dr["firstprintdate_dat"]);
                }
                return objContent;
            }
            return null;
        }
    }
}
