using System;
using System.Collections.Generic;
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
            return s_lngSave(p_objContent.GetType().Name, p_objContent, p_intEndFlag, p_dtmEndDate, p_strHjalririaId);
        }

        /// <summary>
        /// 存内容于给定的内容类名下(有则替换); 014 的各类病历以其服务所记的病历类存放
        /// </summary>
        public static long s_lngSave(string strType, clsRecordContentBase p_objContent, int p_intEndFlag, DateTime p_dtmEndDate, string p_strHjalririaId)
        {
            string strContent = s_strSerialize(p_objContent);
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
        /// 存麻醉记录: 采集结束时间早于 1900-01-02 (未结束时为 DateTime.MinValue 或 1900-01-01) 即未结束
        /// </summary>
        public static long s_lngSaveRecord(clsAnaesthesiaRecord p_objRecord, string p_strHjalririaId)
        {
            return s_lngSave(p_objRecord, p_objRecord.m_dtmCollectionEndDate > new DateTime(1900, 1, 2) ? 1 : 0, p_objRecord.m_dtmCollectionEndDate, p_strHjalririaId);
        }

        /// <summary>
        /// 改内容的状态: 给定类型(空为该麻醉ID的全部内容); 2 为已删除, 不再读出
        /// </summary>
        public static long s_lngSetStatus(int p_intAnaesthesiaID, string p_strType, int p_intStatus, string p_strHjalririaId)
        {
            string strSql = "update t_ana_recordcontent set status_int = ? where anaesthesiaid_int = ? and hjalririaid_chr = ?";
            if (string.IsNullOrEmpty(p_strType))
            {
                return clsParameterSqlTool.s_lngExecute(strSql, p_intStatus, p_intAnaesthesiaID, p_strHjalririaId);
            }
            return clsParameterSqlTool.s_lngExecute(strSql + " and recordtype_vchr = ?", p_intStatus, p_intAnaesthesiaID, p_strHjalririaId, p_strType);
        }

        /// <summary>
        /// 取内容: 无(或已删除)则为 null
        /// </summary>
        public static long s_lngGet<T>(int p_intAnaesthesiaID, out T p_objContent, string p_strHjalririaId) where T : clsRecordContentBase
        {
            p_objContent = null;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select content_txt from t_ana_recordcontent where anaesthesiaid_int = ? and hjalririaid_chr = ? and recordtype_vchr = ? and nvl(status_int, 0) <> 2",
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

        /// <summary>
        /// 改病人在该打开时间的内容的状态(clsRecordDomain 的删除2、提交1): 打开时间存到秒(四舍五入), 故按相差不足1秒比较;
        /// 不给类型时为所找到的麻醉ID的全部内容(麻醉记录连同其采集设置; 麻醉记录单以其手术申请的打开时间删除)
        /// </summary>
        public static long s_lngSetStatusByPatient(string p_strPatientID, DateTime p_dtmOpenDate, string p_strType, int p_intStatus, string p_strHjalririaId)
        {
            string strFind = "select anaesthesiaid_int from t_ana_recordcontent where patientid_chr = ? and hjalririaid_chr = ? and abs(extract(epoch from (opendate_dat - ?))) < 1";
            if (string.IsNullOrEmpty(p_strType))
            {
                return clsParameterSqlTool.s_lngExecute("update t_ana_recordcontent set status_int = ? where hjalririaid_chr = ? and anaesthesiaid_int in (" + strFind
                    + " union " + strFind.Replace("t_ana_recordcontent", "t_ana_requisition") + ")",
                    p_intStatus, p_strHjalririaId, p_strPatientID, p_strHjalririaId, p_dtmOpenDate, p_strPatientID, p_strHjalririaId, p_dtmOpenDate);
            }
            return clsParameterSqlTool.s_lngExecute("update t_ana_recordcontent set status_int = ? where recordtype_vchr = ? and hjalririaid_chr = ? and anaesthesiaid_int in ("
                + strFind + " and recordtype_vchr = ?)", p_intStatus, p_strType, p_strHjalririaId, p_strPatientID, p_strHjalririaId, p_dtmOpenDate, p_strType);
        }

        /// <summary>
        /// 库中取出的时间值: 空为 DateTime.MinValue (各记录服务的 ToDateTime)
        /// </summary>
        public static DateTime s_dtmToDateTime(object p_objValue)
        {
            return p_objValue == null || p_objValue == DBNull.Value || p_objValue.ToString().Trim().Length == 0 ? DateTime.MinValue : Convert.ToDateTime(p_objValue);
        }

        /// <summary>
        /// 取某类内容: 按麻醉ID, 或按病人ID与打开时间(麻醉ID为0时); 无(或已删除)则为 null
        /// </summary>
        public static long s_lngGet(string p_strType, int p_intAnaesthesiaID, string p_strPatientID, DateTime p_dtmOpenDate, out clsRecordContentBase p_objContent, string p_strHjalririaId)
        {
            List<clsRecordContentBase> lstContent;
            long lngRes = p_intAnaesthesiaID > 0
                ? s_lngGetList("anaesthesiaid_int = ?", p_strType, out lstContent, p_strHjalririaId, p_intAnaesthesiaID)
                : s_lngGetList("patientid_chr = ? and opendate_dat = ?", p_strType, out lstContent, p_strHjalririaId, p_strPatientID, s_objDate(p_dtmOpenDate));
            p_objContent = lstContent.Count > 0 ? lstContent[0] : null;
            return lngRes;
        }

        /// <summary>
        /// 取某类内容(按打开时间), 条件为 where 之后的列条件; 已删除的不取
        /// </summary>
        public static long s_lngGetList(string p_strCondition, string p_strType, out List<clsRecordContentBase> p_lstContent, string p_strHjalririaId, params object[] p_objValues)
        {
            List<object> lstValue = new List<object>(p_objValues);
            lstValue.Add(p_strType);
            lstValue.Add(p_strHjalririaId);
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select content_txt from t_ana_recordcontent where " + p_strCondition
                + " and recordtype_vchr = ? and hjalririaid_chr = ? and nvl(status_int, 0) <> 2 order by opendate_dat", out dtbValue, lstValue.ToArray());
            p_lstContent = new List<clsRecordContentBase>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(dr[0].ToString())))
                {
                    p_lstContent.Add((clsRecordContentBase)new BinaryFormatter().Deserialize(ms));
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 记录项(t_ana_recorditem): 同一麻醉ID、同类、同时间的项替换为新内容, 返回其序号
        /// </summary>
        public static long s_lngSaveItem(int p_intAnaesthesiaID, string p_strType, DateTime p_dtmItemDate, object p_objItem, string p_strHjalririaId)
        {
            long lngRes = s_lngDeleteItem(p_intAnaesthesiaID, p_strType, p_dtmItemDate, p_strHjalririaId);
            DataTable dtbSeq;
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery("select seq_ana_recorditem.nextval as seqid from dual", out dtbSeq);
                if (lngRes <= 0 || dtbSeq.Rows.Count == 0)
                {
                    return -1;
                }
                long lngSeq = Convert.ToInt64(dtbSeq.Rows[0][0]);
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ana_recorditem (seq_int, hjalririaid_chr, anaesthesiaid_int, itemtype_vchr, itemdate_dat, content_txt)
values (?, ?, ?, ?, ?, ?)", lngSeq, p_strHjalririaId, p_intAnaesthesiaID, p_strType, s_objDate(p_dtmItemDate), s_strSerialize(p_objItem));
                if (lngRes > 0)
                {
                    lngRes = lngSeq;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 删记录项(麻醉ID、类、时间)
        /// </summary>
        public static long s_lngDeleteItem(int p_intAnaesthesiaID, string p_strType, DateTime p_dtmItemDate, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_ana_recorditem where anaesthesiaid_int = ? and itemtype_vchr = ? and itemdate_dat = ? and hjalririaid_chr = ?",
                p_intAnaesthesiaID, p_strType, s_objDate(p_dtmItemDate), p_strHjalririaId);
        }

        /// <summary>
        /// 取麻醉ID某类的全部记录项(按时间)
        /// </summary>
        public static long s_lngGetItems<T>(int p_intAnaesthesiaID, string p_strType, out T[] p_objItemArr, string p_strHjalririaId)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select content_txt from t_ana_recorditem
 where anaesthesiaid_int = ? and itemtype_vchr = ? and hjalririaid_chr = ? order by itemdate_dat, seq_int", out dtbValue, p_intAnaesthesiaID, p_strType, p_strHjalririaId);
            System.Collections.Generic.List<T> lstItem = new System.Collections.Generic.List<T>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(dr[0].ToString())))
                {
                    lstItem.Add((T)new BinaryFormatter().Deserialize(ms));
                }
            }
            p_objItemArr = lstItem.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 按序号存记录项: 序号为 0 时新增并取新序号, 否则替换该序号的内容与时间; 返回序号
        /// </summary>
        public static long s_lngSaveItemBySeq(long p_lngSeq, int p_intAnaesthesiaID, string p_strType, DateTime p_dtmItemDate, object p_objItem, string p_strHjalririaId)
        {
            long lngRes;
            if (p_lngSeq <= 0)
            {
                DataTable dtbSeq;
                lngRes = clsParameterSqlTool.s_lngQuery("select seq_ana_recorditem.nextval as seqid from dual", out dtbSeq);
                if (lngRes <= 0 || dtbSeq.Rows.Count == 0)
                {
                    return -1;
                }
                p_lngSeq = Convert.ToInt64(dtbSeq.Rows[0][0]);
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ana_recorditem (seq_int, hjalririaid_chr, anaesthesiaid_int, itemtype_vchr, itemdate_dat, content_txt)
values (?, ?, ?, ?, ?, ?)", p_lngSeq, p_strHjalririaId, p_intAnaesthesiaID, p_strType, s_objDate(p_dtmItemDate), s_strSerialize(p_objItem));
            }
            else
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_ana_recorditem set itemdate_dat = ?, content_txt = ? where seq_int = ? and hjalririaid_chr = ?",
                    s_objDate(p_dtmItemDate), s_strSerialize(p_objItem), p_lngSeq, p_strHjalririaId);
            }
            return lngRes > 0 ? p_lngSeq : lngRes;
        }

        /// <summary>
        /// 按序号取记录项: 无时为默认值
        /// </summary>
        public static long s_lngGetItemBySeq<T>(long p_lngSeq, out T p_objItem, string p_strHjalririaId)
        {
            p_objItem = default(T);
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select content_txt from t_ana_recorditem where seq_int = ? and hjalririaid_chr = ?", out dtbValue, p_lngSeq, p_strHjalririaId);
            if (lngRes > 0 && dtbValue.Rows.Count > 0)
            {
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(dtbValue.Rows[0][0].ToString())))
                {
                    p_objItem = (T)new BinaryFormatter().Deserialize(ms);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 按序号删记录项
        /// </summary>
        public static long s_lngDeleteItemBySeq(long p_lngSeq, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_ana_recorditem where seq_int = ? and hjalririaid_chr = ?", p_lngSeq, p_strHjalririaId);
        }

        private static string s_strSerialize(object p_objValue)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, p_objValue);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// 日期参数: DateTime.MinValue 存为空
        /// </summary>
        public static object s_objDate(DateTime p_dtmValue)
        {
            return p_dtmValue == DateTime.MinValue ? (object)DBNull.Value : p_dtmValue;
        }
    }
}
