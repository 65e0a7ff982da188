using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.Collect.Svc
{
    /// <summary>
    /// 标本采集查询(251 Inf_clsQuerySampleCollection_Serv): 申请单标本 t_opr_lis_sample(经 t_opr_lis_app_sample_relation 连
    /// t_opr_lis_application), 标本类型 t_aid_lis_sampletype, 申请科室 t_bse_deptdesc, 申请医生/核收人 t_bse_employee
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsQuerySampleCollection_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 标本及其申请单、标本类型、科室与人员名称
        /// </summary>
        public const string c_strSampleSelect = @"select s.sample_id_chr, s.barcode_vchr, s.patient_name_vchr, s.sex_chr, s.age_chr, s.birthday_dat,
       s.appl_deptid_chr, d.deptname_vchr, s.bedno_chr, s.patient_type_chr, s.appl_empid_chr, e.lastname_vchr as appl_emp_name,
       s.emergency_int, s.special_int, s.check_content_vchr, s.charge_info_vchr, s.sample_type_id_chr, t.sample_type_desc_vchr,
       s.collector_id_chr, c.lastname_vchr as collector_name, s.sampling_date_dat, s.samplestate_vchr, s.status_int, s.print_num,
       s.appl_dat, s.patientcardid_chr, s.inpatientid_chr, s.acceptor_id_chr, k.lastname_vchr as acceptor_name, s.accept_dat,
       s.physiologicalid_vchr, a.application_id_chr, a.charge_status_int,
       case when s.status_int >= 2 then '已采样' else '' end as collect_status
  from t_opr_lis_sample s
  join t_opr_lis_app_sample_relation r on r.sample_id_chr = s.sample_id_chr and r.hjalririaid_chr = s.hjalririaid_chr
  join t_opr_lis_application a on a.application_id_chr = r.application_id_chr and a.hjalririaid_chr = r.hjalririaid_chr
  left join t_aid_lis_sampletype t on t.sample_type_id_chr = s.sample_type_id_chr and t.hjalririaid_chr = s.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = s.appl_deptid_chr and d.hjalririaid_chr = s.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = s.appl_empid_chr and e.hjalririaid_chr = s.hjalririaid_chr
  left join t_bse_employee c on c.empid_chr = s.collector_id_chr and c.hjalririaid_chr = s.hjalririaid_chr
  left join t_bse_employee k on k.empid_chr = s.acceptor_id_chr and k.hjalririaid_chr = s.hjalririaid_chr
 where s.hjalririaid_chr = ?";

        /// <summary>
        /// 按申请日期、科室、病历号、姓名、采样情况(0 未采 1 已采 2 全部)、核收情况(0 未收 1 已收 2 全部)查有效的申请单标本
        /// </summary>
        [AutoComplete]
        public long m_lngGetAppAndSampleInfo(clsQuerySampleCollection p_objQuerySampleCollectionVO, string p_strHjalririaID, out DataTable p_dtResult)
        {
            clsQuerySampleCollection q = p_objQuerySampleCollectionVO ?? new clsQuerySampleCollection();
            List<object> lstParm = new List<object> { p_strHjalririaID, Convert.ToDateTime(q.m_strFromDate), Convert.ToDateTime(q.m_strToDate) };
            StringBuilder sbSql = new StringBuilder("select * from (" + c_strSampleSelect + @"
   and s.status_int > 0
   and s.appl_dat between ? and ?");
            if (!string.IsNullOrEmpty(q.m_strAppDeptID))
            {
                sbSql.Append(" and s.appl_deptid_chr = ?");
                lstParm.Add(q.m_strAppDeptID);
            }
            if (!string.IsNullOrEmpty(q.m_strPatientCard))
            {
                sbSql.Append(" and s.patientcardid_chr = ?");
                lstParm.Add(q.m_strPatientCard);
            }
            if (!string.IsNullOrEmpty(q.m_strPatientName))
            {
                sbSql.Append(" and s.patient_name_vchr like ?");
                lstParm.Add(q.m_strPatientName);
            }
            if (q.m_strCollectStatus == "0")
            {
                sbSql.Append(" and s.status_int = 1");
            }
            else if (q.m_strCollectStatus == "1")
            {
                sbSql.Append(" and s.status_int >= 2");
            }
            if (q.m_strAcceptStatus == "0")
            {
                sbSql.Append(" and s.status_int < 3");
            }
            else if (q.m_strAcceptStatus == "1")
            {
                sbSql.Append(" and s.status_int >= 3");
            }
            sbSql.Append(") x order by emergency_int desc, appl_dat");
            long lngRes = clsParameterSqlTool.s_lngQuery(sbSql.ToString(), out p_dtResult, lstParm.ToArray());
            if (lngRes > 0)
            {
                // The grid shows 打印 for a printed barcode
                DataColumn dcPrint = new DataColumn("print_num_text", typeof(string));
                p_dtResult.Columns.Add(dcPrint);
                foreach (DataRow dr in p_dtResult.Rows)
                {
                    dr["print_num_text"] = dr["print_num"] != DBNull.Value && Convert.ToInt32(dr["print_num"]) > 0 ? "打印" : "";
                }
                p_dtResult.Columns.Remove("print_num");
                dcPrint.ColumnName = "print_num";
                p_dtResult.AcceptChanges();
            }
            return lngRes;
        }

        /// <summary>
        /// 一个标本的详细信息
        /// </summary>
        [AutoComplete]
        public long m_lngQuerySampleDetailInfo(string p_strSampleID, string p_strHjalririaID, out clsSampleInfo p_objSampleInfo)
        {
            p_objSampleInfo = null;
            DataTable dtbSample;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strSampleSelect + " and s.sample_id_chr = ?", out dtbSample, p_strHjalririaID, p_strSampleID);
            if (lngRes > 0 && dtbSample.Rows.Count > 0)
            {
                p_objSampleInfo = s_objSampleInfo(dtbSample.Rows[0]);
            }
            return lngRes;
        }

        /// <summary>
        /// 标本信息 VO(标本核收也用)
        /// </summary>
        public static clsSampleInfo s_objSampleInfo(DataRow dr)
        {
            clsSampleInfo objInfo = new clsSampleInfo();
            objInfo.m_strSampleID = dr["sample_id_chr"].ToString().Trim();
            objInfo.m_strBarcode = dr["barcode_vchr"].ToString().Trim();
            objInfo.m_strPatientName = dr["patient_name_vchr"].ToString().Trim();
            objInfo.m_strSex = dr["sex_chr"].ToString().Trim();
            objInfo.m_strAge = dr["age_chr"].ToString().Trim();
            objInfo.m_strBirthDay = s_strDate(dr["birthday_dat"]);
            objInfo.m_strAppDeptID = dr["appl_deptid_chr"].ToString().Trim();
            objInfo.m_strAppDeptName = dr["deptname_vchr"].ToString().Trim();
            objInfo.m_strBedNo = dr["bedno_chr"].ToString().Trim();
            int intType;
            int.TryParse(dr["patient_type_chr"].ToString(), out intType);
            objInfo.m_enuPatientType = (LisPatientType)intType;
            objInfo.m_strAppDoctorID = dr["appl_empid_chr"].ToString().Trim();
            objInfo.m_strAppDoctor = dr["appl_emp_name"].ToString().Trim();
            objInfo.m_strIsEmergency = dr["emergency_int"].ToString();
            objInfo.m_strIsSpecial = dr["special_int"].ToString();
            objInfo.m_strCheckContent = dr["check_content_vchr"].ToString().Trim();
            objInfo.m_strChargesItem = dr["charge_info_vchr"].ToString().Trim();
            objInfo.m_strSampleTypeID = dr["sample_type_id_chr"].ToString().Trim();
            objInfo.m_strSampleType = dr["sample_type_desc_vchr"].ToString().Trim();
            objInfo.m_strCollectID = dr["collector_id_chr"].ToString().Trim();
            objInfo.m_strCollector = dr["collector_name"].ToString().Trim();
            objInfo.m_strCollectDate = s_strDate(dr["sampling_date_dat"]);
            objInfo.m_strCollectRemark = dr["samplestate_vchr"].ToString().Trim();
            objInfo.m_enuSampleStatus = (LisSampleStatus)Convert.ToInt32(dr["status_int"]);
            objInfo.m_intPrintNum = dr["print_num"] == DBNull.Value ? 0 : Convert.ToInt32(dr["print_num"]);
            objInfo.m_strAppDate = s_strDate(dr["appl_dat"]);
            objInfo.m_strPatientCard = dr["patientcardid_chr"].ToString().Trim();
            objInfo.m_strInHjalririaNO = dr["inpatientid_chr"].ToString().Trim();
            objInfo.m_strPayStatus = dr["charge_status_int"].ToString();
            objInfo.m_strAcceptor_id_chr = dr["acceptor_id_chr"].ToString().Trim();
            objInfo.m_strAcceptName = dr["acceptor_name"].ToString().Trim();
            objInfo.m_strAcceptDate = s_strDate(dr["accept_dat"]);
            objInfo.m_strPhysiologicalid = dr["physiologicalid_vchr"].ToString().Trim();
            return objInfo;
        }

        private static string s_strDate(object p_objDate)
        {
            return p_objDate == DBNull.Value ? "" : Convert.ToDateTime(p_objDate).ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 条码被其他有效标本使用的次数
        /// </summary>
        [AutoComplete]
        public long m_lngQueryBarcode(string p_strSampleID, string p_strBarCode, string p_strHjalririaID, out int p_intCount)
        {
            p_intCount = 0;
            DataTable dtbCount;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select count(*) from t_opr_lis_sample
 where barcode_vchr = ? and sample_id_chr <> ? and status_int > 0 and hjalririaid_chr = ?", out dtbCount, p_strBarCode, p_strSampleID, p_strHjalririaID);
            if (lngRes > 0 && dtbCount.Rows.Count > 0)
            {
                p_intCount = Convert.ToInt32(dtbCount.Rows[0][0]);
            }
            return lngRes;
        }

        /// <summary>
        /// 未采集的急诊标本
        /// </summary>
        [AutoComplete]
        public long m_lngAppEmergency(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strSampleSelect + " and s.emergency_int = 1 and s.status_int = 1 order by s.appl_dat", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 体检登记号对应的病历号(patientcardid_chr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientCardNoByPeNo(string strPeNo, string strHjalririaId, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select distinct patientcardid_chr from t_opr_lis_sample
 where pepatientid_chr = ? and hjalririaid_chr = ? and patientcardid_chr is not null", out dt, strPeNo, strHjalririaId);
        }
    }

    /// <summary>
    /// 采集界面不在事务中的查询(251 Inf_clsSampleCollectionNotTransaction_TORNEVEL_Serv): 载入时的科室列表
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSampleCollectionNotTransaction_TORNEVEL_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 本院在用科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptInfo(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr, deptname_vchr, pycode_chr, code_vchr
  from t_bse_deptdesc
 where hjalririaid_chr = ? and status_int = 1
 order by code_vchr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 科室(或病区)在申请时段内的申请单, 按标本(条码)合为一张单; 状态为标本状态, 为空时不限
        /// </summary>
        [AutoComplete]
        public long m_lngQueryApp(string p_strDeptID, bool p_blnIsArea, string p_strPatName, string p_strAppDatFrom, string p_strAppDatTo, string p_strStatus, string p_strHjalririaID, out clsLisAppMainBill_TORNEVEL_VO[] p_objResultArr)
        {
            p_objResultArr = null;
            List<object> lstParam = new List<object> { p_strHjalririaID, Convert.ToDateTime(p_strAppDatFrom), Convert.ToDateTime(p_strAppDatTo) };
            string strSql = clsQuerySampleCollection_Serv.c_strSampleSelect + " and s.appl_dat between ? and ? and a.pstatus_int > 0 and s.status_int > 0";
            if (!string.IsNullOrEmpty(p_strDeptID))
            {
                strSql += p_blnIsArea ? " and s.patient_type_chr = '1' and s.appl_deptid_chr = ?" : " and s.appl_deptid_chr = ?";
                lstParam.Add(p_strDeptID);
            }
            if (!string.IsNullOrEmpty(p_strPatName))
            {
                strSql += " and s.patient_name_vchr like ?";
                lstParam.Add(p_strPatName + "%");
            }
            if (!string.IsNullOrEmpty(p_strStatus))
            {
                strSql += " and s.status_int = ?";
                lstParam.Add(Convert.ToInt32(p_strStatus));
            }
            DataTable dtbApp;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql + " order by s.sample_id_chr, a.application_id_chr", out dtbApp, lstParam.ToArray());
            if (lngRes > 0)
            {
                List<clsLisAppMainBill_TORNEVEL_VO> lstBill = new List<clsLisAppMainBill_TORNEVEL_VO>();
                clsLisAppMainBill_TORNEVEL_VO objBill = null;
                string strSampleID = null;
                foreach (DataRow dr in dtbApp.Rows)
                {
                    if (objBill == null || strSampleID != dr["sample_id_chr"].ToString())
                    {
                        strSampleID = dr["sample_id_chr"].ToString();
                        objBill = new clsLisAppMainBill_TORNEVEL_VO();
                        objBill.m_lstAppMainArr = new List<clsLisAppMain_TORNEVEL_VO>();
                        lstBill.Add(objBill);
                    }
                    clsLisAppMain_TORNEVEL_VO objApp = new clsLisAppMain_TORNEVEL_VO();
                    objApp.m_strSerialNO = dr["application_id_chr"].ToString().Trim();
                    objApp.m_strOrderdicName = dr["check_content_vchr"].ToString().Trim();
                    objApp.m_strDeptNO = dr["appl_deptid_chr"].ToString().Trim();
                    objApp.m_strDeptName = dr["deptname_vchr"].ToString().Trim();
                    objApp.m_strReqdateTime = dr["appl_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dr["appl_dat"]).ToString("yyyy-MM-dd HH:mm:ss");
                    objApp.m_strReqDoctNO = dr["appl_empid_chr"].ToString().Trim();
                    objApp.m_strReqDoctName = dr["appl_emp_name"].ToString().Trim();
                    objApp.m_strStatFlag = dr["emergency_int"].ToString().Trim();
                    objApp.m_strPattype = dr["patient_type_chr"].ToString().Trim();
                    objApp.m_strPATNO = dr["patientcardid_chr"].ToString().Trim();
                    objApp.m_strPATNAME = dr["patient_name_vchr"].ToString().Trim();
                    objApp.m_strSEX = dr["sex_chr"].ToString().Trim();
                    objApp.m_strBIRTHDAY = dr["birthday_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dr["birthday_dat"]).ToString("yyyy-MM-dd");
                    objApp.m_strBEDNO = dr["bedno_chr"].ToString().Trim();
                    objApp.m_strSTATUS = dr["status_int"].ToString().Trim();
                    objApp.m_strBARCODE_VCHR = dr["barcode_vchr"].ToString().Trim();
                    objApp.m_strPRINT_YESNO = Convert.ToInt32(dr["print_num"] == DBNull.Value ? 0 : dr["print_num"]) > 0 ? "1" : "0";
                    objApp.m_strCHARGEFLAG = dr["charge_status_int"].ToString().Trim();
                    objBill.m_lstAppMainArr.Add(objApp);
                }
                p_objResultArr = lstBill.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 条码已被标本使用时 p_strHasUsed 为 "1", 否则 "0"
        /// </summary>
        [AutoComplete]
        public long m_lngQueryBarCodeCanUse(string p_strBarCode, string p_strHjalririaID, out string p_strHasUsed)
        {
            DataTable dtbSample;
            long lngRes = clsParameterSqlTool.s_lngQuery("select 1 from t_opr_lis_sample where barcode_vchr = ? and hjalririaid_chr = ? and status_int > 0", out dtbSample, p_strBarCode, p_strHjalririaID);
            p_strHasUsed = lngRes > 0 && dtbSample.Rows.Count > 0 ? "1" : "0";
            return lngRes;
        }

        /// <summary>
        /// 条码所属标本的状态; 无此条码时为空串
        /// </summary>
        [AutoComplete]
        public long m_lngQueryAppStatus(string p_strBarCode, out string p_strAppStatus)
        {
            DataTable dtbSample;
            long lngRes = clsParameterSqlTool.s_lngQuery("select status_int from t_opr_lis_sample where barcode_vchr = ? and status_int > 0", out dtbSample, p_strBarCode);
            p_strAppStatus = lngRes > 0 && dtbSample.Rows.Count > 0 ? dtbSample.Rows[0][0].ToString() : "";
            return lngRes;
        }

        /// <summary>
        /// 在院病人(住院登记在院)及其病区、床号
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllWardPatient(out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select p.patientid_chr, p.lastname_vchr, p.sex_chr, g.inpatientid_chr, g.registerid_chr, g.areaid_chr, d.deptname_vchr, b.code_chr as bedno_chr
  from t_opr_bih_register g
  join t_bse_patient p on p.patientid_chr = g.patientid_chr
  left join t_bse_deptdesc d on d.deptid_chr = g.areaid_chr
  left join t_bse_bed b on b.bedid_chr = g.bedid_chr
 where g.status_int = 1 and nvl(g.pstatus_int, 0) <> 3
 order by g.areaid_chr, b.code_chr", out p_dtResult);
        }
    }
}
