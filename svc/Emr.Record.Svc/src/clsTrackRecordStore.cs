using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using jalmeDor.Base.HRPService;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Record.Svc
{
    /// <summary>
    /// 病历记录存储: t_emr_trackrecord 每次保存一行(一个版本), 记录按 医院+记录类型+住院流水号+记录时间(opendate_dat) 归为一份,
    /// 内容为记录对象(clsTrackRecordContent 的子类, [Serializable])二进制序列化后的 base64.
    /// </summary>
    internal static class clsTrackRecordStore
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
        /// 新增一个版本
        /// </summary>
        internal static long s_lngInsertVersion(string p_strHjalririaID, int p_intRecordType, clsTrackRecordContent p_objContent)
        {
            string strSql = @"insert into t_emr_trackrecord
    (hjalririaid_chr, recordtype_int, registerid_chr, opendate_dat, modifydate_dat, createuserid_chr, modifyuserid_chr, firstprintdate_dat, status_int, content_txt)
values (?, ?, ?, ?, ?, ?, ?, ?, 0, ?)";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            IDataParameter[] aprmParms = null;
            objHRPServ.CreateDatabaseParameter(9, out aprmParms);
            aprmParms[0].Value = p_strHjalririaID;
            aprmParms[1].Value = p_intRecordType;
            aprmParms[2].Value = p_objContent.m_strRegisterID;
            aprmParms[3].Value = p_objContent.m_dtmOpenDate;
            aprmParms[4].Value = p_objContent.m_dtmModifyDate == DateTime.MinValue ? DateTime.Now : p_objContent.m_dtmModifyDate;
            aprmParms[5].Value = p_objContent.m_strCreateUserID;
            aprmParms[6].Value = p_objContent.m_strModifyUserID;
            aprmParms[7].Value = p_objContent.m_dtmFirstPrintDate == DateTime.MinValue ? (object)DBNull.Value : p_objContent.m_dtmFirstPrintDate;
            aprmParms[8].Value = s_strSerialize(p_objContent);
            long lngAffected = 0;
            return objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffected, aprmParms);
        }

        /// <summary>
        /// 取记录的各版本(按修改时间), 没有时为空表
        /// </summary>
        internal static List<clsTrackRecordContent> s_lstGetVersions(string p_strHjalririaID, int p_intRecordType, string p_strRegisterID, DateTime p_dtmOpenDate)
        {
            string strSql = @"select content_txt, firstprintdate_dat
  from t_emr_trackrecord
 where hjalririaid_chr = ? and recordtype_int = ? and registerid_chr = ? and opendate_dat = ? and status_int = 0
 order by modifydate_dat";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            IDataParameter[] aprmParms = null;
            objHRPServ.CreateDatabaseParameter(4, out aprmParms);
            aprmParms[0].Value = p_strHjalririaID;
            aprmParms[1].Value = p_intRecordType;
            aprmParms[2].Value = p_strRegisterID;
            aprmParms[3].Value = p_dtmOpenDate;
            DataTable dtbValue = null;
            objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbValue, aprmParms);
            return s_lstFromTable(dtbValue);
        }

        /// <summary>
        /// 取病人(住院流水号)某类记录的全部版本, 按记录时间、修改时间
        /// </summary>
        internal static DataTable s_dtbGetAll(string p_strHjalririaID, int p_intRecordType, string p_strRegisterID)
        {
            string strSql = @"select opendate_dat, content_txt, firstprintdate_dat
  from t_emr_trackrecord
 where hjalririaid_chr = ? and recordtype_int = ? and registerid_chr = ? and status_int = 0
 order by opendate_dat, modifydate_dat";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            IDataParameter[] aprmParms = null;
            objHRPServ.CreateDatabaseParameter(3, out aprmParms);
            aprmParms[0].Value = p_strHjalririaID;
            aprmParms[1].Value = p_intRecordType;
            aprmParms[2].Value = p_strRegisterID;
            DataTable dtbValue = null;
            objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbValue, aprmParms);
            return dtbValue;
        }

        internal static List<clsTrackRecordContent> s_lstFromTable(DataTable p_dtbValue)
        {
            List<clsTrackRecordContent> lstContent = new List<clsTrackRecordContent>();
            if (p_dtbValue == null)
            {
                return lstContent;
            }
            foreach (DataRow dr in p_dtbValue.Rows)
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
                lstContent.Add(objContent);
            }
            return lstContent;
        }

        /// <summary>
        /// 一份记录的各版本打包: Emr.ValueObject 中以 m_objRecordArr 字段持有该记录类数组的 clsTransDataInfo 子类
        /// (如 clsEMR_SkinStationFollowDataInfo), 没有则为 clsTransDataInfo(只带最新版本)
        /// </summary>
        internal static clsTransDataInfo s_objPack(List<clsTrackRecordContent> p_lstVersion)
        {
            clsTrackRecordContent objFirst = p_lstVersion[0];
            Type typContent = objFirst.GetType();
            foreach (Type typ in typeof(clsTransDataInfo).Assembly.GetTypes())
            {
                if (!typ.IsSubclassOf(typeof(clsTransDataInfo)) || typ.IsAbstract)
                {
                    continue;
                }
                System.Reflection.FieldInfo fld = typ.GetField("m_objRecordArr");
                if (fld == null || fld.FieldType != typContent.MakeArrayType())
                {
                    continue;
                }
                clsTransDataInfo objInfo = (clsTransDataInfo)Activator.CreateInstance(typ);
                Array arr = Array.CreateInstance(typContent, p_lstVersion.Count);
                for (int i = 0; i < p_lstVersion.Count; i++)
                {
                    arr.SetValue(p_lstVersion[i], i);
                }
                fld.SetValue(objInfo, arr);
                objInfo.m_objRecordContent = objFirst;
                return objInfo;
            }
            clsTransDataInfo objPlain = new clsTransDataInfo();
            objPlain.m_objRecordContent = p_lstVersion[p_lstVersion.Count - 1];
            return objPlain;
        }
    }
}
