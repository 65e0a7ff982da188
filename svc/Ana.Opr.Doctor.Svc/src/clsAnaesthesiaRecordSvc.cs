using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.Opr.Scheduling.Svc;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 麻醉记录查询(Inf_clsAnaesthesiaRecordSvc): 监护参数 t_ana_monitorparam, 麻醉记录 t_ana_recordcontent, 申请单 t_ana_requisition
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsAnaesthesiaRecordSvc : clsAnaRecordServiceBase
    {
        protected override string m_strRecordType { get { return "clsAnaesthesiaRecord"; } }

        /// <summary>
        /// 取全部在用监护参数
        /// </summary>
        [AutoComplete]
        public long m_lngQueryAnaParm(out DataTable p_dtResult, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngQuery(@"select param_id, paramchinesedesc, paramenglishdesc, shortdesc, paramcolor, maxscale, minscale
  from t_ana_monitorparam
 where hjalririaid_chr = ? and status_int = 1
 order by param_id", out p_dtResult, p_strHjalririaId);
        }
    
        /// <summary>
        /// 查已排班(状态1)的手术申请: 手术日期在起止日之间, 诊疗卡号、住院号、姓名(包含)、手术间、申请科室、麻醉医生(签名)为空时不按其过滤
        /// </summary>
        [AutoComplete]
        public long m_lngQueryApplInfo(clsQueryApplication_VO p_objQueryVO, out DataTable p_dtResult, string p_strHjalririaId)
        {
            List<object> lstValue = new List<object>();
            string strSql = s_strApplicationSql + @"
 where t1.hjalririaid_chr = ? and t1.status_int = 1 and t1.operationdate_dat >= ? and t1.operationdate_dat < ?";
            lstValue.Add(p_strHjalririaId);
            lstValue.Add(p_objQueryVO.m_dtFrom.Date);
            lstValue.Add(p_objQueryVO.m_dtTo.Date.AddDays(1));
            s_mthAddFilter(ref strSql, lstValue, " and c.patientcardid_chr = ?", p_objQueryVO.m_strPatientCard);
            s_mthAddFilter(ref strSql, lstValue, " and t1.inpatientid_chr = ?", p_objQueryVO.m_strInHjalririaNO);
            s_mthAddFilter(ref strSql, lstValue, " and t1.roomid_chr = ?", p_objQueryVO.m_strRoomId);
            s_mthAddFilter(ref strSql, lstValue, " and t1.deptid_chr = ?", p_objQueryVO.m_strAppDeptID);
            s_mthAddFilter(ref strSql, lstValue, " and exists (select 1 from t_ana_sign s where s.sequenceid_int = t1.signsequence_int and s.hjalririaid_chr = t1.hjalririaid_chr and s.tag_chr = '麻醉医师' and s.employeeid_chr = ?)", p_objQueryVO.m_strAnaEmpID);
            if (!string.IsNullOrEmpty(p_objQueryVO.m_strPatientName))
            {
                s_mthAddFilter(ref strSql, lstValue, " and nvl(t1.patientname_vchr, nvl(p.name_vchr, p.lastname_vchr)) like ?", "%" + p_objQueryVO.m_strPatientName + "%");
            }
            strSql += " order by t1.operationdate_dat, t1.roomid_chr, t1.sequence_vchr";
            return s_lngQueryApplication(strSql, out p_dtResult, lstValue.ToArray());
        }

        /// <summary>
        /// 手术申请与其病人、诊疗卡、手术间、床位(申请单查询共用)
        /// </summary>
        private const string s_strApplicationSql = @"select nvl(t1.patientname_vchr, nvl(p.name_vchr, p.lastname_vchr)) as patientname_vchr,
       to_char(t1.operationdate_dat, 'yyyy-mm-dd hh24:mi:ss') as operationdate_dat, r.roomname_vchr as operationroomname,
       t1.sequence_vchr as sequence_chr, t1.anamode_vchr as anamode_chr, t1.operationname_vchr as operationname_chr,
       nvl(t1.sex_vchr, p.sex_chr) as sex_vchr, t1.age_vchr, t1.anaesthesiaid_int as anaid_int, t1.deptid_chr, t1.deptid_chr as appdeptid,
       (select max(s.employeeid_chr) from t_ana_sign s where s.sequenceid_int = t1.signsequence_int and s.hjalririaid_chr = t1.hjalririaid_chr
         and s.tag_chr = '开单医师') as createuserid_chr, t1.patientid_chr, c.patientcardid_chr, t1.inpatientid_chr, nvl(t1.bedno_vchr, b.code_chr) as bedno_vchr,
       t1.diagnose_vchr as diseasename_chr, t1.roomid_chr, p.birth_dat, d.deptname_vchr as appdeptname
  from t_ana_requisition t1
  left join t_bse_deptdesc d on d.deptid_chr = t1.deptid_chr and d.hjalririaid_chr = t1.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = t1.patientid_chr and p.hjalririaid_chr = t1.hjalririaid_chr
  left join t_bse_patientcard c on c.patientid_chr = t1.patientid_chr and c.hjalririaid_chr = t1.hjalririaid_chr and c.status_int = 1
  left join t_ana_oproom r on r.roomid_chr = t1.roomid_chr and r.hjalririaid_chr = t1.hjalririaid_chr
  left join t_opr_bih_register g on g.registerid_chr = t1.registerid_chr and g.hjalririaid_chr = t1.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = g.bedid_chr and b.hjalririaid_chr = g.hjalririaid_chr";

        /// <summary>
        /// 查申请单及其病人, 年龄未存时按出生日期算到手术日
        /// </summary>
        private static long s_lngQueryApplication(string p_strSql, out DataTable p_dtResult, params object[] p_objValues)
        {
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSql, out p_dtResult, p_objValues);
            foreach (DataRow dr in p_dtResult.Rows)
            {
                if (dr["age_vchr"] == DBNull.Value && dr["birth_dat"] != DBNull.Value)
                {
                    DateTime dtmBirth = Convert.ToDateTime(dr["birth_dat"]);
                    DateTime dtmOperation = Convert.ToDateTime(dr["operationdate_dat"]);
                    int intAge = dtmOperation.Year - dtmBirth.Year - (dtmOperation.DayOfYear < dtmBirth.DayOfYear ? 1 : 0);
                    dr["age_vchr"] = intAge.ToString() + "岁";
                }
            }
            p_dtResult.AcceptChanges();
            return lngRes;
        }

        private static void s_mthAddFilter(ref string p_strSql, List<object> p_lstValue, string p_strCondition, string p_strValue)
        {
            if (!string.IsNullOrEmpty(p_strValue) && p_strValue.Trim() != string.Empty)
            {
                p_strSql += p_strCondition;
                p_lstValue.Add(p_strValue.Trim());
            }
        }

        /// <summary>
        /// 按麻醉ID取麻醉记录、其手术(申请单)与签名; 无该手术时返回 0
        /// </summary>
        [AutoComplete]
        public long m_lngQueryAnaInfo(int p_intAnaID, out clsAnaesthesiaRecord p_objRecordContent, out clsOperation p_objOperVO, out clsEmrSigns_VO[] p_objEmrSignVOArr, enmHjalriria p_objHjalriria, string p_strHjalririaId)
        {
            p_objOperVO = null;
            p_objEmrSignVOArr = new clsEmrSigns_VO[0];
            long lngRes = clsAnaRecordStore.s_lngGet<clsAnaesthesiaRecord>(p_intAnaID, out p_objRecordContent, p_strHjalririaId);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            List<clsOperation> lstOperation;
            lngRes = new clsRequisitionSvc().m_lngGetRequisitionList(out lstOperation, " and t1.anaesthesiaid_int = ?", new List<object> { p_intAnaID }, p_strHjalririaId);
            if (lngRes <= 0 || lstOperation.Count == 0)
            {
                return 0;
            }
            p_objOperVO = lstOperation[0];
            if (p_objRecordContent != null && p_objRecordContent.objSignerArr != null)
            {
                p_objEmrSignVOArr = new List<clsEmrSigns_VO>(p_objRecordContent.objSignerArr).ToArray();
            }
            return 1;
        }

        /// <summary>
        /// 按住院号取在院登记的入院日期与登记号(最近一次入院)
        /// </summary>
        [AutoComplete]
        public long m_lngGetInPatintDate(string p_strInPatientid, out DateTime p_dtmInPatientdate, out string p_strRegisterid, string p_strHjalririaId)
        {
            p_dtmInPatientdate = DateTime.MinValue;
            p_strRegisterid = string.Empty;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select inpatient_dat, registerid_chr from t_opr_bih_register
 where inpatientid_chr = ? and hjalririaid_chr = ? order by inpatient_dat desc", out dtbValue, p_strInPatientid, p_strHjalririaId);
            if (lngRes > 0 && dtbValue.Rows.Count > 0)
            {
                p_dtmInPatientdate = Convert.ToDateTime(dtbValue.Rows[0]["inpatient_dat"]);
                p_strRegisterid = dtbValue.Rows[0]["registerid_chr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 取全部在用监护参数(值对象)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMonitorAllParam(out jalmeDor.Base.ValueObject.clsEquipmentParameterValue[] p_objInfoArr, string p_strHjalririaId)
        {
            return new jalmeDor.Ana.Dict.Svc.clsParameterColorQuerySvc().m_lngGetMonitorAllParam(out p_objInfoArr, p_strHjalririaId);
        }

        /// <summary>
        /// 取新流水号(8位); 失败时为空串
        /// </summary>
        [AutoComplete]
        public string m_strCreateFlowNo(string p_strHjalririaId)
        {
            return s_strNextNumber("select lpad(to_char(seq_ana_flowno.nextval), 8, '0') from dual");
        }

        /// <summary>
        /// 取新麻醉编号(年份加5位序号); 失败时为空串
        /// </summary>
        [AutoComplete]
        public string m_strCreateAnaNumber(string p_strHjalririaId)
        {
            return s_strNextNumber("select to_char(sysdate, 'yyyy') || lpad(to_char(seq_ana_ananumber.nextval), 5, '0') from dual");
        }

        private static string s_strNextNumber(string p_strSql)
        {
            DataTable dtbValue;
            if (clsParameterSqlTool.s_lngQuery(p_strSql, out dtbValue) > 0 && dtbValue.Rows.Count > 0)
            {
                return dtbValue.Rows[0][0].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// 取麻醉记录起止时间内采集的参数值(各参数按时间)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMonitorParams(int p_intAnaesthesiaID, DateTime p_dtmBeginDate, DateTime p_dtmEndDate, int p_intIntervalSecs, string[] p_strParamIDArr,
            out clsAna_CollectionEqpParamValue[] p_objParamsArr, bool p_blnIsHistory, string p_strHjalririaId)
        {
            return s_lngGetParams("param:", p_intAnaesthesiaID, p_dtmBeginDate, p_dtmEndDate, p_strParamIDArr, out p_objParamsArr, p_strHjalririaId);
        }

        /// <summary>
        /// 取麻醉记录手工录入的参数值
        /// </summary>
        [AutoComplete]
        public long m_lngGetMonitorParams_Manual(int p_intAnaesthesiaID, string[] p_strParamIDArr, out clsAna_CollectionEqpParamValue[] p_objParamsArr, string p_strHjalririaId)
        {
            return s_lngGetParams("param_manual:", p_intAnaesthesiaID, DateTime.MinValue, DateTime.MaxValue, p_strParamIDArr, out p_objParamsArr, p_strHjalririaId);
        }

        private static long s_lngGetParams(string p_strTypePrefix, int p_intAnaesthesiaID, DateTime p_dtmBeginDate, DateTime p_dtmEndDate, string[] p_strParamIDArr,
            out clsAna_CollectionEqpParamValue[] p_objParamsArr, string p_strHjalririaId)
        {
            List<clsAna_CollectionEqpParamValue> lstParam = new List<clsAna_CollectionEqpParamValue>();
            long lngRes = 1;
            foreach (string strParamID in p_strParamIDArr ?? new string[0])
            {
                clsAna_CollectionEqpParamValue[] objArr;
                lngRes = clsAnaRecordStore.s_lngGetItems(p_intAnaesthesiaID, p_strTypePrefix + strParamID, out objArr, p_strHjalririaId);
                if (lngRes <= 0)
                {
                    break;
                }
                lstParam.AddRange(Array.FindAll(objArr, p => p.m_dtmParamDate >= p_dtmBeginDate && p.m_dtmParamDate <= p_dtmEndDate));
            }
            p_objParamsArr = lstParam.ToArray();
            return lngRes;
        }
}
}
