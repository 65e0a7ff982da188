using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Opr.Scheduling.Svc
{
    /// <summary>
    /// 手术申请查询(Inf_clsRequisitionSvc): 申请单表 t_ana_requisition, 科室高值耗材表 t_ana_highcapital
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsRequisitionSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 按条件取手术申请列表: p_strCondition 以 and 开头、用 ? 占位, 其中 [operationdate] 指手术日期列, t1 为申请单表, t4 为手术间表
        /// </summary>
        [AutoComplete]
        public long m_lngGetRequisitionList(out List<clsOperation> p_lstOperation, string p_strCondition, List<object> p_lstValues, string p_strHjalririaId)
        {
            long lngRes = 0;
            p_lstOperation = new List<clsOperation>();
            try
            {
                string strSql = @"select t1.registerid_chr, t1.hjalririaid_chr, t1.patientid_chr, t1.inpatientid_chr, t1.opendate_dat, t1.status_int,
       t1.deptid_chr, t2.deptname_vchr, t1.patientname_vchr, t1.sex_vchr, t1.age_vchr, nvl(t1.bedno_vchr, b.code_chr) as bedno_vchr,
       t1.diagnose_vchr, t1.operationname_vchr, t1.anamode_vchr, t1.operationdate_dat, t1.applydate_dat,
       t1.roomid_chr, t1.sequence_vchr, t1.emergency_int, t1.remark_vchr, t1.specialcase_vchr, t1.signsequence_int, t1.anaesthesiaid_int,
       t4.roomname_vchr, nvl(p.name_vchr, p.lastname_vchr) as name_vchr, p.sex_chr, p.birth_dat, r.inpatient_dat,
       (select max(case when rc.enddate_dat is null then 1 else 2 end) from t_ana_recordcontent rc
         where rc.anaesthesiaid_int = t1.anaesthesiaid_int and rc.hjalririaid_chr = t1.hjalririaid_chr and nvl(rc.status_int, 0) <> 2) as operationstatus_int
  from t_ana_requisition t1
  left join t_bse_deptdesc t2 on t2.deptid_chr = t1.deptid_chr and t2.hjalririaid_chr = t1.hjalririaid_chr
  left join t_ana_oproom t4 on t4.roomid_chr = t1.roomid_chr and t4.hjalririaid_chr = t1.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = t1.patientid_chr and p.hjalririaid_chr = t1.hjalririaid_chr
  left join t_opr_bih_register r on r.registerid_chr = t1.registerid_chr and r.hjalririaid_chr = t1.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
 where t1.hjalririaid_chr = ? " + (p_strCondition ?? string.Empty).Replace("[operationdate]", "t1.operationdate_dat") + @"
 order by t1.operationdate_dat, t1.sequence_vchr";
                int intCount = p_lstValues == null ? 0 : p_lstValues.Count;
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(1 + intCount, out aprmParms);
                aprmParms[0].Value = p_strHjalririaId;
                for (int i = 0; i < intCount; i++)
                {
                    aprmParms[i + 1].Value = p_lstValues[i];
                }
                DataTable dtbValue = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbValue, aprmParms);
                if (lngRes > 0 && dtbValue != null)
                {
                    foreach (DataRow dr in dtbValue.Rows)
                    {
                        clsOperation objOperation = new clsOperation();
                        clsOperationRequisition objReq = objOperation.m_objRequisition;
                        s_mthFillRequisition(dr, objReq);
                        objOperation.m_intAnasthesiaID = objReq.m_intAnaesthesiaID;
                        // 手术状态: 0 术前(无麻醉记录), 1 术中(已开始采集), 2 术后(采集已结束); 013/003 以其为手术管理器的面板序号
                        objOperation.m_intStatus = s_intValue(dr["operationstatus_int"]);
                        objOperation.m_intRequisitionStatus = objReq.m_intStatus;
                        objOperation.m_objRoom.m_strRoomID = objReq.m_strOperationRoomID;
                        objOperation.m_objRoom.m_strRoomName = objReq.m_strOperationRoomName;
                        objOperation.m_objPatient.m_strPatientID = objReq.m_strPatientID;
                        objOperation.m_objPatient.m_strInPatientID = objReq.m_strInPatientID;
                        objOperation.m_objPatient.m_strRegisterID = objReq.m_strRegisterID;
                        objOperation.m_objPatient.m_strName = objReq.m_strPatientname_vchr;
                        objOperation.m_objPatient.m_strSex = objReq.m_strSex_vchr;
                        objOperation.m_objPatient.m_strBedName = objReq.m_strBedno_vchr;
                        objOperation.m_objPatient.m_strDeptID = objReq.m_strDeptID;
                        p_lstOperation.Add(objOperation);
                    }
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 取手术间某日已排(未停)的手术台数: 一行一列
        /// </summary>
        [AutoComplete]
        public long m_lngGetNum(string p_strRoomID, DateTime p_dtmOperationDate, out DataTable p_dtbRoomNum, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngQuery(@"select count(*) as num
  from t_ana_requisition
 where roomid_chr = ? and operationdate_dat >= ? and operationdate_dat < ? and status_int <> -1 and hjalririaid_chr = ?", out p_dtbRoomNum,
                p_strRoomID, p_dtmOperationDate.Date, p_dtmOperationDate.Date < DateTime.MaxValue.Date ? p_dtmOperationDate.Date.AddDays(1) : DateTime.MaxValue, p_strHjalririaId);
        }

        /// <summary>
        /// 取全部有效科室: 列 科室名称、科室ID、拼音码
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptInfo(out DataTable p_dtbDept, string p_strHjalririaId)
        {
            long lngRes = 0;
            p_dtbDept = null;
            try
            {
                string strSql = @"select deptname_vchr as ""科室名称"", deptid_chr as ""科室ID"", pycode_chr as ""拼音码""
  from t_bse_deptdesc
 where hjalririaid_chr = ? and status_int = 1
 order by deptid_chr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(1, out aprmParms);
                aprmParms[0].Value = p_strHjalririaId;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtbDept, aprmParms);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 取科室备用的高值耗材: 科室ID、耗材名称为空时不按其过滤(名称按包含查)
        /// </summary>
        [AutoComplete]
        public long m_lngGetHighCapital(string p_strDeptID, string p_strCapitalName, out DataTable p_dtbHighCapital, string p_strHjalririaId)
        {
            long lngRes = 0;
            p_dtbHighCapital = null;
            try
            {
                string strSql = @"select t1.deptid_vchr, t2.deptname_vchr, t1.highcaptial_vchr, t1.highcaptialcode_vchr
  from t_ana_highcapital t1
  left join t_bse_deptdesc t2 on t2.deptid_chr = t1.deptid_vchr and t2.hjalririaid_chr = t1.hjalririaid_chr
 where t1.hjalririaid_chr = ?";
                List<object> lstValue = new List<object>();
                lstValue.Add(p_strHjalririaId);
                if (!string.IsNullOrEmpty(p_strDeptID))
                {
                    strSql += " and t1.deptid_vchr = ?";
                    lstValue.Add(p_strDeptID);
                }
                if (!string.IsNullOrEmpty(p_strCapitalName))
                {
                    strSql += " and t1.highcaptial_vchr like ?";
                    lstValue.Add("%" + p_strCapitalName + "%");
                }
                strSql += " order by t1.deptid_vchr, t1.highcaptial_vchr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(lstValue.Count, out aprmParms);
                for (int i = 0; i < lstValue.Count; i++)
                {
                    aprmParms[i].Value = lstValue[i];
                }
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtbHighCapital, aprmParms);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 取病人的手术申请单列表(按开单时间)
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecordTimeListByPatientID(string p_strPatientID, out List<clsRecordContentBase> p_lstRecordContent, string p_strHjalririaId)
        {
            p_lstRecordContent = new List<clsRecordContentBase>();
            DataTable dtbValue = null;
            long lngRes = m_lngGetPatientRequisition(" and t1.patientid_chr = ? order by t1.opendate_dat", out dtbValue, p_strHjalririaId, p_strPatientID);
            if (lngRes > 0 && dtbValue != null)
            {
                foreach (DataRow dr in dtbValue.Rows)
                {
                    clsOperationRequisition objReq = new clsOperationRequisition();
                    s_mthFillRequisition(dr, objReq);
                    p_lstRecordContent.Add(objReq);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取病人某开单时间的手术申请单
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out clsRecordContentBase p_objRecordContent, string p_strHjalririaId)
        {
            p_objRecordContent = null;
            DataTable dtbValue = null;
            long lngRes = m_lngGetPatientRequisition(" and t1.patientid_chr = ? and t1.opendate_dat = ?", out dtbValue, p_strHjalririaId, p_strPatientID, p_dtmOpenDate);
            if (lngRes > 0 && dtbValue != null && dtbValue.Rows.Count > 0)
            {
                clsOperationRequisition objReq = new clsOperationRequisition();
                s_mthFillRequisition(dtbValue.Rows[0], objReq);
                p_objRecordContent = objReq;
            }
            return lngRes;
        }

        private long m_lngGetPatientRequisition(string p_strCondition, out DataTable p_dtbValue, string p_strHjalririaId, params object[] p_objValues)
        {
            long lngRes = 0;
            p_dtbValue = null;
            try
            {
                string strSql = @"select t1.registerid_chr, t1.hjalririaid_chr, t1.patientid_chr, t1.inpatientid_chr, t1.opendate_dat, t1.status_int,
       t1.deptid_chr, t2.deptname_vchr, t1.patientname_vchr, t1.sex_vchr, t1.age_vchr, nvl(t1.bedno_vchr, b.code_chr) as bedno_vchr,
       t1.diagnose_vchr, t1.operationname_vchr, t1.anamode_vchr, t1.operationdate_dat, t1.applydate_dat,
       t1.roomid_chr, t1.sequence_vchr, t1.emergency_int, t1.remark_vchr, t1.specialcase_vchr, t1.signsequence_int, t1.anaesthesiaid_int,
       t4.roomname_vchr, nvl(p.name_vchr, p.lastname_vchr) as name_vchr, p.sex_chr, p.birth_dat, r.inpatient_dat,
       (select max(case when rc.enddate_dat is null then 1 else 2 end) from t_ana_recordcontent rc
         where rc.anaesthesiaid_int = t1.anaesthesiaid_int and rc.hjalririaid_chr = t1.hjalririaid_chr and nvl(rc.status_int, 0) <> 2) as operationstatus_int
  from t_ana_requisition t1
  left join t_bse_deptdesc t2 on t2.deptid_chr = t1.deptid_chr and t2.hjalririaid_chr = t1.hjalririaid_chr
  left join t_ana_oproom t4 on t4.roomid_chr = t1.roomid_chr and t4.hjalririaid_chr = t1.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = t1.patientid_chr and p.hjalririaid_chr = t1.hjalririaid_chr
  left join t_opr_bih_register r on r.registerid_chr = t1.registerid_chr and r.hjalririaid_chr = t1.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
 where t1.hjalririaid_chr = ?" + p_strCondition;
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(1 + p_objValues.Length, out aprmParms);
                aprmParms[0].Value = p_strHjalririaId;
                for (int i = 0; i < p_objValues.Length; i++)
                {
                    aprmParms[i + 1].Value = p_objValues[i];
                }
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtbValue, aprmParms);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        private static void s_mthFillRequisition(DataRow dr, clsOperationRequisition objReq)
        {
            objReq.m_strRegisterID = dr["registerid_chr"].ToString();
            objReq.m_strPatientID = dr["patientid_chr"].ToString();
            objReq.m_strInPatientID = dr["inpatientid_chr"].ToString();
            objReq.m_dtmOpenDate = s_dtmValue(dr["opendate_dat"]);
            objReq.m_intStatus = s_intValue(dr["status_int"]);
            objReq.m_strDeptID = dr["deptid_chr"].ToString();
            objReq.m_strAppDeptName = dr["deptname_vchr"].ToString();
            // 申请单未存病人姓名、性别、年龄时取病人表的(年龄按出生日期算到入院日期, 无入院日期时算到现在)
            objReq.m_strPatientname_vchr = dr["patientname_vchr"] == DBNull.Value ? dr["name_vchr"].ToString() : dr["patientname_vchr"].ToString();
            objReq.m_strSex_vchr = dr["sex_vchr"] == DBNull.Value ? dr["sex_chr"].ToString() : dr["sex_vchr"].ToString();
            objReq.m_strOperationRoomName = dr["roomname_vchr"].ToString();
            objReq.m_intAnaesthesiaID = s_intValue(dr["anaesthesiaid_int"]);
            objReq.m_strAge_vchr = dr["age_vchr"] == DBNull.Value ? clsCalculateAge.m_strCalAge(dr["birth_dat"].ToString(), dr["inpatient_dat"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(dr["inpatient_dat"]), jalmeDor.Base.Global.Data.enmHjalriria.Default) : dr["age_vchr"].ToString();
            objReq.m_strBedno_vchr = dr["bedno_vchr"].ToString();
            objReq.m_strDiagnose = dr["diagnose_vchr"].ToString();
            objReq.m_strOperationName = dr["operationname_vchr"].ToString();
            objReq.m_strAnaMode = dr["anamode_vchr"].ToString();
            objReq.m_dtmOperationDate = s_dtmValue(dr["operationdate_dat"]);
            objReq.m_dtmApplyOperationDate = s_dtmValue(dr["applydate_dat"]);
            objReq.m_strOperationRoomID = dr["roomid_chr"].ToString();
            objReq.m_strSequence = dr["sequence_vchr"].ToString();
            objReq.m_intEmergency = s_intValue(dr["emergency_int"]);
            objReq.m_strRemark = dr["remark_vchr"].ToString();
            objReq.m_strSpecialCase = dr["specialcase_vchr"].ToString();
            objReq.m_intSignSequence = dr["signsequence_int"] == DBNull.Value ? 0 : Convert.ToInt64(dr["signsequence_int"]);
            objReq.objSignerArr = s_lstGetSigns(objReq.m_intSignSequence, dr["hjalririaid_chr"].ToString());
        }

        /// <summary>
        /// 取签名序号下的签名者(t_ana_sign, tag_chr 为签名控件名)
        /// </summary>
        internal static List<jalmeDor.Emr.ValueObject.clsEmrSigns_VO> s_lstGetSigns(long p_lngSequence, string p_strHjalririaId)
        {
            List<jalmeDor.Emr.ValueObject.clsEmrSigns_VO> lstSign = new List<jalmeDor.Emr.ValueObject.clsEmrSigns_VO>();
            if (p_lngSequence <= 0)
            {
                return lstSign;
            }
            DataTable dtbSign = null;
            clsParameterSqlTool.s_lngQuery(@"select t.tag_chr, t.employeeid_chr, t.employeename_chr, e.empno_chr
  from t_ana_sign t
  left join t_bse_employee e on e.empid_chr = t.employeeid_chr and e.hjalririaid_chr = t.hjalririaid_chr
 where t.sequenceid_int = ? and t.hjalririaid_chr = ?", out dtbSign, p_lngSequence, p_strHjalririaId);
            foreach (DataRow dr in dtbSign.Rows)
            {
                jalmeDor.Emr.ValueObject.clsEmrSigns_VO objSign = new jalmeDor.Emr.ValueObject.clsEmrSigns_VO();
                objSign.controlName = dr["tag_chr"].ToString();
                objSign.objEmployee = new jalmeDor.Emr.ValueObject.clsEmrEmployeeBase_VO();
                objSign.objEmployee.m_strEMPID_CHR = dr["employeeid_chr"].ToString();
                objSign.objEmployee.m_strLASTNAME_VCHR = dr["employeename_chr"].ToString();
                objSign.objEmployee.m_strEMPNO_CHR = dr["empno_chr"].ToString();
                lstSign.Add(objSign);
            }
            return lstSign;
        }

        private static int s_intValue(object p_objValue)
        {
            return p_objValue == null || p_objValue == DBNull.Value ? 0 : Convert.ToInt32(p_objValue);
        }

        private static DateTime s_dtmValue(object p_objValue)
        {
            return p_objValue == null || p_objValue == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(p_objValue);
        }

        /// <summary>
        /// 手术申请的体位表: 在用的体位(t_ana_bodyinfo, 012 体位字典所维护)
        /// </summary>
        [AutoComplete]
        public long m_lngGetUseBodyInfo(out DataTable p_dtbResult, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngQuery(@"select bodyid_int, bodyname_chr, pycode_chr, wbcode_chr from t_ana_bodyinfo
 where hjalririaid_chr = ? and status_int = 1 order by bodyid_int", out p_dtbResult, p_strHjalririaId);
        }

        /// <summary>
        /// 在用的ASA分级(t_ana_asaleval, 012 ASA分级维护所存)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAnaLevel(out DataTable p_dtbResult, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngQuery(@"select asa_id, asaname_vchr, asaleval_chr from t_ana_asaleval
 where hjalririaid_chr = ? and status_int = 1 order by asa_id", out p_dtbResult, p_strHjalririaId);
        }

        /// <summary>
        /// 所给科室ID的科室名: deptid_chr, deptname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptNameByDeptID(string[] p_strDeptIDArr, out DataTable p_dtbResult, string p_strHjalririaId)
        {
            List<object> lstValue = new List<object>();
            lstValue.Add(p_strHjalririaId);
            string strIn = string.Empty;
            foreach (string strID in p_strDeptIDArr ?? new string[0])
            {
                strIn += (strIn.Length == 0 ? "?" : ", ?");
                lstValue.Add(strID);
            }
            return clsParameterSqlTool.s_lngQuery("select deptid_chr, deptname_vchr from t_bse_deptdesc where hjalririaid_chr = ? and deptid_chr in (" + (strIn.Length == 0 ? "null" : strIn) + ") order by deptid_chr",
                out p_dtbResult, lstValue.ToArray());
        }

        /// <summary>
        /// 住院号的病人(列同 Ana.Base.CommonInfo.Svc 的病人查询)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatient(string p_strInPatientID, out DataTable p_dtbValue, string p_strHjalririaId)
        {
            return new jalmeDor.Ana.Base.CommonInfo.Svc.clsPatientInfoSvc().m_lngGetPatientInfo("c.inpatientid_chr", p_strInPatientID, out p_dtbValue, p_strHjalririaId);
        }

        /// <summary>
        /// 手术级别列表: 在用ASA分级所对应的手术级别(t_ana_asaleval.asaleval_chr), 按分级顺序各一次
        /// </summary>
        [AutoComplete]
        public long m_lngGetOpLevel(out string[] p_strLevelArr, string p_strHjalririaId)
        {
            DataTable dtbLevel;
            long lngRes = clsParameterSqlTool.s_lngQuery("select asaleval_chr from t_ana_asaleval where hjalririaid_chr = ? and status_int = 1 and asaleval_chr is not null order by asa_id",
                out dtbLevel, p_strHjalririaId);
            List<string> lstLevel = new List<string>();
            for (int i = 0; lngRes > 0 && i < dtbLevel.Rows.Count; i++)
            {
                string strLevel = dtbLevel.Rows[i][0].ToString().Trim();
                if (!lstLevel.Contains(strLevel))
                {
                    lstLevel.Add(strLevel);
                }
            }
            p_strLevelArr = lstLevel.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 接收手术短信者的手机号: 职称(technicalrank_chr)属在用的医生护士类别(t_ana_doctortype, 012 所维护)且有手机号的员工
        /// </summary>
        [AutoComplete]
        public long m_lngGetPhoneNum(out DataTable p_dtbResult, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngQuery(@"select e.empid_chr, e.lastname_vchr, e.technicalrank_chr, e.mobile_vchr
  from t_bse_employee e
  join t_ana_doctortype t on t.doctortype = e.technicalrank_chr and t.hjalririaid_chr = e.hjalririaid_chr and t.status_int = 1
 where e.hjalririaid_chr = ? and e.mobile_vchr is not null
 order by e.empid_chr", out p_dtbResult, p_strHjalririaId);
        }

        /// <summary>
        /// 时间段内有手术的病人与其病区、床位(通知病区送病人)
        /// </summary>
        [AutoComplete]
        public long m_lngGetWarPatient(out DataTable p_dtbResult, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.anaesthesiaid_int, r.patientid_chr, r.inpatientid_chr, r.patientname_vchr, r.operationdate_dat, r.roomid_chr,
       c.areaid_chr, d.deptname_vchr as areaname_vchr, r.bedno_vchr
  from t_ana_requisition r
  left join t_opr_bih_register c on c.inpatientid_chr = r.inpatientid_chr and c.hjalririaid_chr = r.hjalririaid_chr and c.status_int = 1
  left join t_bse_deptdesc d on d.deptid_chr = c.areaid_chr and d.hjalririaid_chr = c.hjalririaid_chr
 where r.hjalririaid_chr = ? and r.operationdate_dat between ? and ? and r.status_int >= 0
 order by c.areaid_chr, r.operationdate_dat", out p_dtbResult, p_strHjalririaId, p_dtmBegin, p_dtmEnd);
        }
    }
}
