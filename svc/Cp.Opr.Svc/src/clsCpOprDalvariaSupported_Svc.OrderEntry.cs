using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Cp.ValueObject;

namespace jalmeDor.Cp.Opr.Svc
{
    /// <summary>
    /// 节点医嘱录入窗(088 frmNodeOrderGenerate_Dalvaria)打开时的读取: 医嘱状态码、医嘱类别、医生与科室、病人扩展ID与住院次数、
    /// 病人信息、频率/类别字典与病人医嘱(t_opr_bih_order)
    /// </summary>
    public partial class clsCpOprDalvariaSupported_Svc
    {
        /// <summary>
        /// 医嘱状态码(t_opr_bih_order.status_int: -1 作废, 0 新开, 1 提交, 2 执行, 3 停止; executetype_int 1 长期, 2 临时)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderStatus(out clsOrderStatus_VO[] p_objResultArr)
        {
            clsOrderStatus_VO objStatus = new clsOrderStatus_VO();
            objStatus.m_strCANCEL_STATUS = "-1";
            objStatus.m_strNEW_STATUS = "0";
            objStatus.m_strPOST_STATUS = "1";
            objStatus.m_strEXEC_STATUS = "2";
            objStatus.m_strSTOP_STATUS = "3";
            objStatus.m_strLONGORDER_STATUS = "1";
            objStatus.m_strTEMPORDER_STATUS = "2";
            p_objResultArr = new clsOrderStatus_VO[] { objStatus };
            return 1;
        }

        /// <summary>
        /// 医嘱类别(t_aid_bih_ordercate): 类别即项目类别
        /// </summary>
        [AutoComplete]
        public long m_lngGetClinicClass(out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select ordercateid_chr order_class_code, name_chr order_class_name, ordercateid_chr item_class_code
  from t_aid_bih_ordercate order by ordercateid_chr", out p_dtbResult);
        }

        /// <summary>
        /// 员工所在科室(默认科室优先)与姓名
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpVSDept(string p_strEmpId, out string strDeptId, out string strEmpName, out string strDeptName, string p_strHjalririaId)
        {
            strDeptId = string.Empty;
            strEmpName = string.Empty;
            strDeptName = string.Empty;
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select e.lastname_vchr, d.deptid_chr, d.deptname_vchr
  from t_bse_employee e
  left join t_bse_deptemp de on de.empid_chr = e.empid_chr
  left join t_bse_deptdesc d on d.deptid_chr = de.deptid_chr
 where e.empid_chr = ? and e.hjalririaid_chr = ?
 order by de.default_dept_int desc nulls last", out dtb, p_strEmpId, p_strHjalririaId);
            if (lngRes > 0 && dtb.Rows.Count > 0)
            {
                strEmpName = dtb.Rows[0]["lastname_vchr"].ToString();
                strDeptId = dtb.Rows[0]["deptid_chr"].ToString();
                strDeptName = dtb.Rows[0]["deptname_vchr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 住院登记的病人扩展ID(无扩展ID时为病人ID)与住院次数
        /// </summary>
        [AutoComplete]
        public long m_lngGetExtendId(string p_strRegisterId, out string strExPatientId, out int intVisit, string p_strHjalririaId)
        {
            strExPatientId = string.Empty;
            intVisit = 0;
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select nvl(p.extendid_vchr, r.patientid_chr) expatientid, nvl(r.inpatientcount_int, 1) visit
  from t_opr_bih_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr
 where r.registerid_chr = ? and r.hjalririaid_chr = ?", out dtb, p_strRegisterId, p_strHjalririaId);
            if (lngRes > 0 && dtb.Rows.Count > 0)
            {
                strExPatientId = dtb.Rows[0]["expatientid"].ToString();
                intVisit = Convert.ToInt32(dtb.Rows[0]["visit"]);
            }
            return lngRes;
        }

        /// <summary>
        /// 病人的科室、床号、性别年龄、入院时间、诊断等(最近一次住院); strBCJLZD 入院诊断
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfo(string strExPatientId, out DataTable dtPatientInfo, out string strBCJLZD, string p_strHjalririaId)
        {
            strBCJLZD = string.Empty;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.deptid_chr dept_code, d.deptname_vchr dept_name, b.code_chr bed_label, '' name_phonetic,
       p.sex_chr sex, p.lastname_vchr name, r.inpatient_dat admission_date_time,
       to_char(trunc(months_between(sysdate, p.birth_dat) / 12)) age, to_char(p.birth_dat, 'yyyy-mm-dd') date_of_birth,
       r.diagnose_vchr diagnosis, pt.paytypename_vchr charge_type, p.birthplace_vchr birth_place, p.occupation_vchr identity,
       p.homeaddress_vchr mailing_address, p.homepc_chr zip_code
  from t_bse_patient p
  join t_opr_bih_register r on r.patientid_chr = p.patientid_chr
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr
  left join t_bse_patientpaytype pt on pt.paytypeid_chr = r.paytypeid_chr
 where nvl(p.extendid_vchr, p.patientid_chr) = ? and p.hjalririaid_chr = ?
 order by r.inpatient_dat desc", out dtPatientInfo, strExPatientId, p_strHjalririaId);
            if (lngRes > 0 && dtPatientInfo.Rows.Count > 0)
            {
                strBCJLZD = dtPatientInfo.Rows[0]["diagnosis"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 执行调用方给出的查询(窗中字典列表的SQL)
        /// </summary>
        [AutoComplete]
        public long m_lngGetData(string p_strSQL, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(p_strSQL, out p_dtbResult);
        }

        /// <summary>
        /// 执行频率(t_aid_recipefreq)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPerformFreq(out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select freq_desc, freq_counter, freq_interval, freq_interval_units from perform_freq_dict order by serial_no", out p_dtbResult);
        }

        /// <summary>
        /// 持续时间单位(频率间隔单位)
        /// </summary>
        [AutoComplete]
        public long m_lngGetTimeUnit(out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select distinct freq_interval_units time_units_name from perform_freq_dict", out p_dtbResult);
        }

        /// <summary>
        /// 医嘱类别名称与代码
        /// </summary>
        [AutoComplete]
        public long m_lngGetTypeName(out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select order_class_code class_code, order_class_name class_name from order_class_dict order by order_class_code", out p_dtbResult);
        }

        /// <summary>
        /// 病人医嘱(t_opr_bih_order)以本窗医嘱列名读出: 病人扩展ID、住院次数、医嘱序号(医嘱ID)...
        /// </summary>
        internal const string c_strPatientOrderSql = @"select nvl(p.extendid_vchr, p.patientid_chr) patient_id, r.inpatientcount_int visit_id, o.orderid_chr order_no, 1 order_sub_no,
       o.startdate_dat start_date_time, o.stopdate_dat stop_date_time, decode(o.stopdate_dat, null, '0', '1') start_stop_indicator,
       to_char(o.executetype_int) repeat_indicator, o.ordercateid_chr order_class, o.name_vchr order_text, o.orderdicid_chr order_code,
       o.dosage_dec dosage, o.dosageunit_chr dosage_units, o.dosetypename_chr administration, null duration, null duration_units,
       o.execfreqname_chr frequency, o.freqtime_int freq_counter, o.freqdays_int freq_interval, '日' freq_interval_unit,
       o.entrust_vchr freq_detail, o.curareaid_chr ordering_dept, o.doctor_vchr doctor, o.poster_chr nurse,
       o.createdate_dat enter_date_time, to_char(o.status_int) order_status, o.parentid_chr related_order_no, null related_order_sub_no,
       '1' billing_attr, '1' drug_billing_attr, null order_print_indicator, o.postdate_dat processing_date_time
  from t_opr_bih_order o
  join t_opr_bih_register r on r.registerid_chr = o.registerid_chr
  join t_bse_patient p on p.patientid_chr = r.patientid_chr";

        /// <summary>
        /// 病人一次住院中开始于时间段内的医嘱
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientOrder(string strStart, string strEnd, string strPatientId, int intVisit, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strPatientOrderSql + @"
 where nvl(p.extendid_vchr, p.patientid_chr) = ? and r.inpatientcount_int = ?
   and o.startdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 order by o.startdate_dat, o.orderid_chr", out dtResult, strPatientId, intVisit, strStart, strEnd);
        }
    }
}
