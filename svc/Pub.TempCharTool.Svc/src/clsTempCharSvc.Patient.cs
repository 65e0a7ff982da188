using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.IO;
using System.Xml.Serialization;
using jalmeDor.Pub.TempCharTool.ValueObject;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Pub.TempCharTool.Svc
{
    /// <summary>
    /// 三测表: 病区与病人、病人体温单记录(每天一条, datas_xml 为 OneDayData 的 XML)、事件、事件类型、生命体征概况
    /// </summary>
    public partial class clsTempCharSvc
    {
        /// <summary>
        /// 病人住院信息的列(住院登记 r, 病人 p, 科室 d, 病区 a, 床位 b)
        /// </summary>
        private const string c_strPatientSelect = @"select r.registerid_chr, r.inpatientid_chr, r.inpatient_dat, r.patientid_chr, r.pstatus_int,
       r.deptid_chr, r.areaid_chr, p.lastname_vchr, p.sex_chr,
       case when p.birth_dat is null then '' else to_char(trunc(months_between(sysdate, p.birth_dat) / 12)) || '岁' end age,
       d.deptname_vchr, a.deptname_vchr areaname_chr, b.code_chr, b.bed_no,
       r.diagnose_vchr, r.mzdiagnose_vchr, r.outdiagnose_vchr";

        private const string c_strPatientFrom = @"
  from t_opr_bih_register r
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc a on a.deptid_chr = r.areaid_chr and a.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr";

        #region 病区与病人
        /// <summary>
        /// 员工所在病区: 员工科室本身为病区(属性 0000003)或其上级病区
        /// </summary>
        [AutoComplete]
        public long m_lngGetAreaByEmp(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strEmpID, bool p_blnJustInPatient, out DataTable p_dtbValue)
        {
            return clsParameterSqlTool.s_lngQuery(@"select distinct a.deptid_chr, a.deptname_vchr, a.code_vchr
  from t_bse_deptemp e, t_bse_deptdesc d, t_bse_deptdesc a
 where e.empid_chr = ? and e.hjalririaid_chr = ?
   and d.deptid_chr = e.deptid_chr and d.hjalririaid_chr = e.hjalririaid_chr
   and a.hjalririaid_chr = d.hjalririaid_chr
   and a.deptid_chr = (case when d.attributeid = '0000003' then d.deptid_chr else d.parentid end)
   and a.attributeid = '0000003'
 order by a.code_vchr", out p_dtbValue, p_strEmpID, p_strHjalririaID);
        }

        /// <summary>
        /// 病区的在床病人(pstatus_int 1 在床, 2 预出院)
        /// </summary>
        [AutoComplete]
        public long m_lngGetSpecialMinPatinetInfoByDeptID(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strID, out DataTable p_dtbValue)
        {
            return clsParameterSqlTool.s_lngQuery(c_strPatientSelect + c_strPatientFrom + @"
 where r.hjalririaid_chr = ? and r.areaid_chr = ? and r.pstatus_int in (1, 2)
 order by b.bed_no", out p_dtbValue, p_strHjalririaID, p_strID);
        }

        /// <summary>
        /// 按住院登记号取病人(含其三测表记录ID)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatinetInfoByRegesterID(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strID, out DataTable p_dtbValue)
        {
            return clsParameterSqlTool.s_lngQuery(c_strPatientSelect + @",
       (select min(tp.tempcharpatientrecordid_chr) from t_tempchar_patient tp
         where tp.registerid_chr = r.registerid_chr and tp.hjalririaid_chr = r.hjalririaid_chr) tempcharpatientrecordid_chr" + c_strPatientFrom + @"
 where r.hjalririaid_chr = ? and r.registerid_chr = ?", out p_dtbValue, p_strHjalririaID, p_strID);
        }

        /// <summary>
        /// 病区全部病人及其某天的三测数据(没有该天数据时 TEMPCHARPATIENTRECORDID_CHR, datas_xml 为空)
        /// IsInHosp 时只取在院(在床/预出院)病人
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllAreaPatientOneDayRecord(string FormID, string AreaID, bool IsInHosp, string p_strHjalririaID, DateTime RecordDate, out DataTable AllOneDayData)
        {
            return clsParameterSqlTool.s_lngQuery(c_strPatientSelect + @", x.tempcharpatientrecordid_chr, x.datas_xml" + c_strPatientFrom + @"
  left join (select tp.registerid_chr, tp.tempcharpatientrecordid_chr, dr.datas_xml
               from t_tempchar_patient tp, t_tempchar_dayrecord dr
              where tp.tempcharmainformid_chr = ? and tp.hjalririaid_chr = ?
                and dr.tempcharpatientrecordid_chr = tp.tempcharpatientrecordid_chr and dr.hjalririaid_chr = tp.hjalririaid_chr
                and dr.record_dat = ?) x on x.registerid_chr = r.registerid_chr
 where r.hjalririaid_chr = ? and r.areaid_chr = ?
   and (? = 0 or r.pstatus_int in (1, 2))
 order by b.bed_no", out AllOneDayData, FormID, p_strHjalririaID, RecordDate.Date, p_strHjalririaID, AreaID, IsInHosp ? 1 : 0);
        }
        #endregion

        #region 病人体温单记录
        /// <summary>
        /// 病人在某表单下的体温单记录
        /// </summary>
        [AutoComplete]
        public long m_GetPatient(string p_strPatientSequence, string p_strTempcharFormID, string p_strHjalririaID, out DataTable p_dtPatientInfo)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.tempcharpatientrecordid_chr, t.registerid_chr, t.tempcharmainformid_chr, t.create_dat
  from t_tempchar_patient t
 where t.registerid_chr = ? and t.tempcharmainformid_chr = ? and t.hjalririaid_chr = ?
 order by t.tempcharpatientrecordid_chr", out p_dtPatientInfo, p_strPatientSequence, p_strTempcharFormID, p_strHjalririaID);
        }

        /// <summary>
        /// 新建病人体温单记录; 已有(同登记号同表单)时返回已有的记录ID
        /// </summary>
        [AutoComplete]
        public long m_lngInsertPatient(out string PatientID, string p_strPatientSequence, string p_strTempcharFormID, string p_strHjalririaID)
        {
            PatientID = string.Empty;
            try
            {
                DataTable dt;
                long lngRes = m_GetPatient(p_strPatientSequence, p_strTempcharFormID, p_strHjalririaID, out dt);
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    PatientID = dt.Rows[0]["tempcharpatientrecordid_chr"].ToString().Trim();
                    return 1;
                }
                string strID = m_strNewID();
                clsParameterSqlTool.s_lngExecute(@"insert into t_tempchar_patient (tempcharpatientrecordid_chr, hjalririaid_chr, registerid_chr, tempcharmainformid_chr, create_dat)
values (?, ?, ?, ?, sysdate)", strID, p_strHjalririaID, p_strPatientSequence, p_strTempcharFormID);
                PatientID = strID;
                return 1;
            }
            catch (Exception objEx)
            {
                return m_lngError(objEx);
            }
        }

        /// <summary>
        /// 病人体温单记录的全部日数据, 按日期
        /// </summary>
        [AutoComplete]
        public long m_longGetAllRecordByPatientRecordID(out DataTable alldayRecord, string p_strTempCharPatientRecordID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.tempcharpatientrecordid_chr, p.tempcharmainformid_chr, p.registerid_chr, d.record_dat, d.datas_xml
  from t_tempchar_dayrecord d, t_tempchar_patient p
 where d.tempcharpatientrecordid_chr = ? and d.hjalririaid_chr = ?
   and p.tempcharpatientrecordid_chr = d.tempcharpatientrecordid_chr and p.hjalririaid_chr = d.hjalririaid_chr
 order by d.record_dat", out alldayRecord, p_strTempCharPatientRecordID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_longGetAllRecordByPatientRecordID_toUpdate(out DataTable alldayRecord, string p_strTempCharPatientRecordID, string p_strHjalririaID)
        {
            return m_longGetAllRecordByPatientRecordID(out alldayRecord, p_strTempCharPatientRecordID, p_strHjalririaID);
        }

        /// <summary>
        /// 按日期从近到远的第 (p_intRowNum - 1) 条日数据(调用方从 2 起逐次加一, 取空表为止)
        /// </summary>
        [AutoComplete]
        public long m_longGetFirstRecordByPatientRecordID(out DataTable alldayRecord, string p_strTempCharPatientRecordID, string p_strHjalririaID, int p_intRowNum)
        {
            return clsParameterSqlTool.s_lngQuery(@"select x.tempcharpatientrecordid_chr, x.tempcharmainformid_chr, x.registerid_chr, x.record_dat, x.datas_xml
  from (select d.tempcharpatientrecordid_chr, p.tempcharmainformid_chr, p.registerid_chr, d.record_dat, d.datas_xml,
               row_number() over (order by d.record_dat desc) rn
          from t_tempchar_dayrecord d, t_tempchar_patient p
         where d.tempcharpatientrecordid_chr = ? and d.hjalririaid_chr = ?
           and p.tempcharpatientrecordid_chr = d.tempcharpatientrecordid_chr and p.hjalririaid_chr = d.hjalririaid_chr) x
 where x.rn = ?", out alldayRecord, p_strTempCharPatientRecordID, p_strHjalririaID, p_intRowNum - 1);
        }

        /// <summary>
        /// 病人某天的数据
        /// </summary>
        [AutoComplete]
        public long m_lngGetOneDayRecord(string FormID, string p_strTempCharPatientRecordID, string p_strHjalririaID, DateTime RecordDate, out clsTempCharData.OneDayData OneDayData, out bool HasData)
        {
            OneDayData = null;
            HasData = false;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select d.datas_xml
  from t_tempchar_dayrecord d
 where d.tempcharpatientrecordid_chr = ? and d.hjalririaid_chr = ? and d.record_dat = ?", out dt, p_strTempCharPatientRecordID, p_strHjalririaID, RecordDate.Date);
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                OneDayData = m_objDeserialize(dt.Rows[0]["datas_xml"].ToString());
                HasData = OneDayData != null;
            }
            return lngRes;
        }

        /// <summary>
        /// 新增病人一天的数据
        /// </summary>
        [AutoComplete]
        public long m_lngInsertOneDayRecord(string FormID, clsTempCharData.OneDayData OneDayData, string p_strTempCharPatientRecordID, string p_strHjalririaID)
        {
            try
            {
                m_mthInsertDay(OneDayData, p_strTempCharPatientRecordID, p_strHjalririaID, null);
                return 1;
            }
            catch (Exception objEx)
            {
                return m_lngError(objEx);
            }
        }

        /// <summary>
        /// 保存病人一天的数据(该天已有时替换)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateOneDayRecord(string FormID, clsTempCharData.OneDayData OneDayData, string p_strTempCharPatientRecordID, string p_strHjalririaID, string p_strDelEmpID)
        {
            try
            {
                DateTime dtmDay = Convert.ToDateTime(OneDayData.Date).Date;
                clsParameterSqlTool.s_lngExecute("delete from t_tempchar_dayrecord where tempcharpatientrecordid_chr = ? and hjalririaid_chr = ? and record_dat = ?",
                    p_strTempCharPatientRecordID, p_strHjalririaID, dtmDay);
                m_mthInsertDay(OneDayData, p_strTempCharPatientRecordID, p_strHjalririaID, p_strDelEmpID);
                return 1;
            }
            catch (Exception objEx)
            {
                return m_lngError(objEx);
            }
        }

        /// <summary>
        /// 删除病人某天的数据
        /// </summary>
        [AutoComplete]
        public long m_lngDelOneDayRecord(string date, string p_strTempCharPatientRecordID, string p_strHjalririaID, string p_strDelEmpID)
        {
            try
            {
                clsParameterSqlTool.s_lngExecute("delete from t_tempchar_dayrecord where tempcharpatientrecordid_chr = ? and hjalririaid_chr = ? and record_dat = ?",
                    p_strTempCharPatientRecordID, p_strHjalririaID, Convert.ToDateTime(date).Date);
                return 1;
            }
            catch (Exception objEx)
            {
                return m_lngError(objEx);
            }
        }

        private void m_mthInsertDay(clsTempCharData.OneDayData p_objDay, string p_strRecordID, string p_strHjalririaID, string p_strEmpID)
        {
            clsParameterSqlTool.s_lngExecute(@"insert into t_tempchar_dayrecord (tempcharpatientrecordid_chr, hjalririaid_chr, record_dat, datas_xml, operatorid_chr, modify_dat)
values (?, ?, ?, ?, ?, sysdate)", p_strRecordID, p_strHjalririaID, Convert.ToDateTime(p_objDay.Date).Date, m_strSerialize(p_objDay), p_strEmpID);
        }

        private static string m_strSerialize(object p_obj)
        {
            using (StringWriter sw = new StringWriter())
            {
                new XmlSerializer(p_obj.GetType()).Serialize(sw, p_obj);
                return sw.ToString();
            }
        }

        private static clsTempCharData.OneDayData m_objDeserialize(string p_strXml)
        {
            try
            {
                if (!Compression.s_bnlIsXml(p_strXml)) p_strXml = Compression.DecompressString(p_strXml);
                using (StringReader sr = new StringReader(p_strXml))
                {
                    return new XmlSerializer(typeof(clsTempCharData.OneDayData)).Deserialize(sr) as clsTempCharData.OneDayData;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 按病人住院流水号取其全部体温单日数据(331 自定义表单用)
        /// </summary>
        [AutoComplete]
        public long m_lngGetTempCharDataByPatientSequence(string p_strPatientSequence, out DataTable p_TempCharData, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select p.tempcharpatientrecordid_chr, p.tempcharmainformid_chr, p.registerid_chr, d.record_dat, d.datas_xml
  from t_tempchar_patient p, t_tempchar_dayrecord d
 where p.registerid_chr = ? and p.hjalririaid_chr = ?
   and d.tempcharpatientrecordid_chr = p.tempcharpatientrecordid_chr and d.hjalririaid_chr = p.hjalririaid_chr
 order by d.record_dat", out p_TempCharData, p_strPatientSequence, p_strHjalririaID);
        }
        #endregion

        #region 事件与事件类型
        /// <summary>
        /// HIS 中病人的入院、出院时间(typename 事件名, postdate_dat 时间)
        /// </summary>
        [AutoComplete]
        public long m_GetHISTime(string p_strRegister, string p_strHjalririaID, out DataTable p_dtTimeInfo)
        {
            return clsParameterSqlTool.s_lngQuery(@"select '入院' typename, r.inpatient_dat postdate_dat
  from t_opr_bih_register r
 where r.registerid_chr = ? and r.hjalririaid_chr = ? and r.inpatient_dat is not null
union all
select '出院' typename, l.outhjalriria_dat postdate_dat
  from t_opr_bih_leave l, t_opr_bih_register r
 where l.registerid_chr = r.registerid_chr and r.registerid_chr = ? and r.hjalririaid_chr = ? and l.outhjalriria_dat is not null",
                out p_dtTimeInfo, p_strRegister, p_strHjalririaID, p_strRegister, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetPatientThings(string HjalririaID, string p_strformid, string p_strRecord, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.id_vchr, t.type_vchr, t.content_vchr, t.startdate_dat, t.enddate_dat
  from t_tempchar_things t
 where t.hjalririaid_chr = ? and t.tempcharmainformid_chr = ? and t.tempcharpatientrecordid_chr = ? and t.status_int = 0
 order by t.startdate_dat", out dt, HjalririaID, p_strformid, p_strRecord);
        }

        [AutoComplete]
        public long m_lngAddNewThings(string HjalririaID, string p_strformid, string p_strRecord, DateTime dtStart, DateTime dtEnd, string p_strType, string p_strContent, string p_strEmpId)
        {
            try
            {
                clsParameterSqlTool.s_lngExecute(@"insert into t_tempchar_things
  (id_vchr, hjalririaid_chr, tempcharmainformid_chr, tempcharpatientrecordid_chr, startdate_dat, enddate_dat, type_vchr, content_vchr, empid_chr, modify_dat, status_int)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate, 0)", m_strNewID(), HjalririaID, p_strformid, p_strRecord, dtStart, dtEnd, p_strType, p_strContent, p_strEmpId);
                return 1;
            }
            catch (Exception objEx)
            {
                return m_lngError(objEx);
            }
        }

        [AutoComplete]
        public long m_lngModifyThings(string HjalririaID, string p_strId, string p_strEmpId, string p_strRecord, DateTime dtStart, DateTime dtEnd, string p_strType, string p_strContent, string p_strformid)
        {
            try
            {
                clsParameterSqlTool.s_lngExecute(@"update t_tempchar_things
   set tempcharpatientrecordid_chr = ?, startdate_dat = ?, enddate_dat = ?, type_vchr = ?, content_vchr = ?, tempcharmainformid_chr = ?, empid_chr = ?, modify_dat = sysdate
 where id_vchr = ? and hjalririaid_chr = ?", p_strRecord, dtStart, dtEnd, p_strType, p_strContent, p_strformid, p_strEmpId, p_strId, HjalririaID);
                return 1;
            }
            catch (Exception objEx)
            {
                return m_lngError(objEx);
            }
        }

        [AutoComplete]
        public long m_lngDelThings(string HjalririaID, string p_strId, string p_strEmpId)
        {
            try
            {
                clsParameterSqlTool.s_lngExecute("update t_tempchar_things set status_int = 1, empid_chr = ?, modify_dat = sysdate where id_vchr = ? and hjalririaid_chr = ?",
                    p_strEmpId, p_strId, HjalririaID);
                return 1;
            }
            catch (Exception objEx)
            {
                return m_lngError(objEx);
            }
        }

        /// <summary>
        /// 事件类型名称(按配置集, 如 "三测")
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientStatus(string ConfigSetStr, string HjalririaID, out List<string> AllStatus)
        {
            AllStatus = new List<string>();
            DataTable dt;
            long lngRes = m_lngGetPatientStatus_New(ConfigSetStr, HjalririaID, out dt);
            foreach (DataRow dr in dt.Rows) AllStatus.Add(dr["name"].ToString().Trim());
            return lngRes;
        }

        /// <summary>
        /// 事件类型(name 名称, showtype 显示方式)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientStatus_New(string ConfigSetStr, string HjalririaID, out DataTable AllStatus)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.name, t.showtype
  from t_tempchar_status t
 where t.configset_vchr = ? and t.hjalririaid_chr = ?
 order by t.sort_int", out AllStatus, ConfigSetStr, HjalririaID);
        }
        #endregion

        #region 生命体征概况
        /// <summary>
        /// 保存病人每天的生命体征概况(按登记号、表单、日期替换), items_xml 为该天 Items 的 XML
        /// </summary>
        [AutoComplete]
        public long m_lngInsertPublicPatientData(TempChatDaysInfoVO[] m_PatientData, string p_strHjalririaID)
        {
            if (m_PatientData == null) return 0;
            try
            {
                foreach (TempChatDaysInfoVO objDay in m_PatientData)
                {
                    if (objDay == null) continue;
                    clsParameterSqlTool.s_lngExecute(@"delete from t_tempchar_publicdata
 where registerid_chr = ? and tempcharmainformid_chr = ? and record_dat = ? and hjalririaid_chr = ?",
                        objDay.RegesterID, objDay.FormID, objDay.RecordDate.Date, p_strHjalririaID);
                    clsParameterSqlTool.s_lngExecute(@"insert into t_tempchar_publicdata (registerid_chr, tempcharmainformid_chr, formname_vchr, record_dat, hjalririaid_chr, items_xml, modify_dat)
values (?, ?, ?, ?, ?, ?, sysdate)", objDay.RegesterID, objDay.FormID, objDay.FormName, objDay.RecordDate.Date, p_strHjalririaID,
                        m_strSerialize(objDay.Items ?? new List<Item>()));
                }
                return 1;
            }
            catch (Exception objEx)
            {
                return m_lngError(objEx);
            }
        }
        #endregion
    }
}
