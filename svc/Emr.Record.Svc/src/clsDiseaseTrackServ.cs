using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Emr.Record.Svc
{
    /// <summary>
    /// 病程/护理记录(单份记录)中间层: 取、新增、修改(新增一个版本)、记首次打印时间; 病人某时所在床位/科室/病区
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsDiseaseTrackServ : clsMiddleTierBase
    {
        private static bool s_blnParseOpenDate(string p_strOpenDate, out DateTime p_dtmOpenDate)
        {
            return DateTime.TryParse(p_strOpenDate, out p_dtmOpenDate);
        }

        [AutoComplete]
        public long m_lngGetRecordContent(string p_strHjalririaID, int p_intRecordType, string p_strRegisterID, string p_strOpenDate, out clsTrackRecordContent p_objContent)
        {
            p_objContent = null;
            long lngRes = 0;
            try
            {
                DateTime dtmOpenDate;
                if (!s_blnParseOpenDate(p_strOpenDate, out dtmOpenDate))
                {
                    return 0;
                }
                List<clsTrackRecordContent> lstVersion = clsTrackRecordStore.s_lstGetVersions(p_strHjalririaID, p_intRecordType, p_strRegisterID, dtmOpenDate);
                if (lstVersion.Count > 0)
                {
                    p_objContent = lstVersion[lstVersion.Count - 1];
                    lngRes = 1;
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngAddNewRecord(string p_strHjalririaID, int p_intRecordType, clsTrackRecordContent p_objContent)
        {
            if (p_objContent == null || p_objContent.m_dtmOpenDate == DateTime.MinValue)
            {
                return -1;
            }
            long lngRes = 0;
            try
            {
                // 同一记录时间已有记录时不再新增
                if (clsTrackRecordStore.s_lstGetVersions(p_strHjalririaID, p_intRecordType, p_objContent.m_strRegisterID, p_objContent.m_dtmOpenDate).Count > 0)
                {
                    return -1;
                }
                lngRes = clsTrackRecordStore.s_lngInsertVersion(p_strHjalririaID, p_intRecordType, p_objContent);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngModifyRecord(string p_strHjalririaID, int p_intRecordType, clsTrackRecordContent p_objContent)
        {
            if (p_objContent == null || p_objContent.m_dtmOpenDate == DateTime.MinValue)
            {
                return -1;
            }
            long lngRes = 0;
            try
            {
                if (clsTrackRecordStore.s_lstGetVersions(p_strHjalririaID, p_intRecordType, p_objContent.m_strRegisterID, p_objContent.m_dtmOpenDate).Count == 0)
                {
                    return -1;
                }
                lngRes = clsTrackRecordStore.s_lngInsertVersion(p_strHjalririaID, p_intRecordType, p_objContent);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngUpdateFirstPrintDate(string p_strHjalririaID, int p_intRecordType, string p_strRegisterID, string p_strOpenDate, DateTime p_dtmFirstPrintDate)
        {
            long lngRes = 0;
            try
            {
                DateTime dtmOpenDate;
                if (!s_blnParseOpenDate(p_strOpenDate, out dtmOpenDate))
                {
                    return 0;
                }
                string strSql = @"update t_emr_trackrecord set firstprintdate_dat = ?
 where hjalririaid_chr = ? and recordtype_int = ? and registerid_chr = ? and opendate_dat = ? and firstprintdate_dat is null";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(5, out aprmParms);
                aprmParms[0].Value = p_dtmFirstPrintDate;
                aprmParms[1].Value = p_strHjalririaID;
                aprmParms[2].Value = p_intRecordType;
                aprmParms[3].Value = p_strRegisterID;
                aprmParms[4].Value = dtmOpenDate;
                long lngAffected = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffected, aprmParms);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 病人(住院流水号)的床位、科室、病区名称(取住院登记上的当前值)
        /// </summary>
        [AutoComplete]
        public long m_lngGetmessagebyid(string p_strHjalririaID, string p_strRegisterID, DateTime p_dtmDate, out string p_strBedName, out string p_strDeptName, out string p_strAreaName)
        {
            p_strBedName = string.Empty;
            p_strDeptName = string.Empty;
            p_strAreaName = string.Empty;
            long lngRes = 0;
            try
            {
                string strSql = @"select b.code_chr bedname, d.deptname_vchr deptname, a.deptname_vchr areaname
  from t_opr_bih_register r
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr
  left join t_bse_deptdesc a on a.deptid_chr = r.areaid_chr
 where r.registerid_chr = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(1, out aprmParms);
                aprmParms[0].Value = p_strRegisterID;
                DataTable dtbValue = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbValue, aprmParms);
                if (lngRes > 0 && dtbValue != null && dtbValue.Rows.Count > 0)
                {
                    p_strBedName = dtbValue.Rows[0]["bedname"].ToString();
                    p_strDeptName = dtbValue.Rows[0]["deptname"].ToString();
                    p_strAreaName = dtbValue.Rows[0]["areaname"].ToString();
                }
                else
                {
                    lngRes = 0;
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 多行记录中间层: 病人本次住院某类的全部记录, 每份记录一个 clsTransDataInfo(含各版本)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsRecordsServ : clsMiddleTierBase
    {
        /// <summary>
        /// 病人(住院流水号)某类记录各份的最后版本, 按记录时间(供其他中间层取记录内容)
        /// </summary>
        public static List<clsTrackRecordContent> s_lstGetLastVersions(string p_strHjalririaID, int p_intRecordsType, string p_strRegisterID)
        {
            List<clsTrackRecordContent> lstRecord = new List<clsTrackRecordContent>();
            foreach (clsTrackRecordContent objVersion in clsTrackRecordStore.s_lstFromTable(clsTrackRecordStore.s_dtbGetAll(p_strHjalririaID, p_intRecordsType, p_strRegisterID)))
            {
                if (lstRecord.Count > 0 && lstRecord[lstRecord.Count - 1].m_dtmOpenDate == objVersion.m_dtmOpenDate)
                    lstRecord[lstRecord.Count - 1] = objVersion;
                else
                    lstRecord.Add(objVersion);
            }
            return lstRecord;
        }

        [AutoComplete]
        public long m_lngGetTransDataInfoArr(string p_strHjalririaID, int p_intRecordsType, string p_strRegisterID, out clsTransDataInfo[] p_objTransDataInfoArr)
        {
            p_objTransDataInfoArr = null;
            long lngRes = 0;
            try
            {
                DataTable dtbValue = clsTrackRecordStore.s_dtbGetAll(p_strHjalririaID, p_intRecordsType, p_strRegisterID);
                List<clsTransDataInfo> lstInfo = new List<clsTransDataInfo>();
                if (dtbValue != null)
                {
                    int i = 0;
                    while (i < dtbValue.Rows.Count)
                    {
                        object objOpenDate = dtbValue.Rows[i]["opendate_dat"];
                        DataTable dtbOne = dtbValue.Clone();
                        while (i < dtbValue.Rows.Count && object.Equals(dtbValue.Rows[i]["opendate_dat"], objOpenDate))
                        {
                            dtbOne.ImportRow(dtbValue.Rows[i]);
                            i++;
                        }
                        List<clsTrackRecordContent> lstVersion = clsTrackRecordStore.s_lstFromTable(dtbOne);
                        if (lstVersion.Count > 0)
                        {
                            lstInfo.Add(clsTrackRecordStore.s_objPack(lstVersion));
                        }
                    }
                }
                p_objTransDataInfoArr = lstInfo.ToArray();
                lngRes = 1;
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }
    }
}
