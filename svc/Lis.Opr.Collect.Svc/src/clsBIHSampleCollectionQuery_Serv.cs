using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Text;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.Collect.Svc
{
    /// <summary>
    /// 住院标本采集的查询(251 frmBIHSampleCollection, Inf_clsBIHSampleCollectionQuery_Serv): 病区 t_bse_deptdesc(attributeid 0000003),
    /// 住院病人(patient_type_chr 1)的申请单标本, 外送机构 t_lis_kh_org
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsBIHSampleCollectionQuery_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 在用病区; strCode 不为空时按编码、拼音码或名称的前缀查找
        /// </summary>
        [AutoComplete]
        public long m_lngFindArea(string strCode, string p_strHjalririaID, out clsBIHArea[] arrArea)
        {
            return s_lngFindArea(null, strCode, p_strHjalririaID, out arrArea);
        }

        /// <summary>
        /// 员工所属(t_bse_deptemp)的在用病区; strCode 同 m_lngFindArea
        /// </summary>
        [AutoComplete]
        public long m_lngFindAreaByEmpID(string p_strEmpID, string strCode, string p_strHjalririaID, out clsBIHArea[] arrArea)
        {
            return s_lngFindArea(p_strEmpID, strCode, p_strHjalririaID, out arrArea);
        }

        private static long s_lngFindArea(string p_strEmpID, string strCode, string p_strHjalririaID, out clsBIHArea[] arrArea)
        {
            arrArea = null;
            string strLike = (strCode ?? "").Trim().ToLower() + "%";
            List<object> lstParm = new List<object> { p_strHjalririaID, strLike, strLike, strLike };
            string strSql = @"select deptid_chr, deptname_vchr, code_vchr from t_bse_deptdesc d
 where attributeid = '0000003' and hjalririaid_chr = ? and status_int = 1
   and (lower(code_vchr) like ? or lower(pycode_chr) like ? or lower(deptname_vchr) like ?)";
            if (p_strEmpID != null)
            {
                strSql += " and exists (select 1 from t_bse_deptemp m where m.deptid_chr = d.deptid_chr and m.hjalririaid_chr = d.hjalririaid_chr and m.empid_chr = ?)";
                lstParm.Add(p_strEmpID);
            }
            DataTable dtbArea;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql + " order by deptid_chr", out dtbArea, lstParm.ToArray());
            if (lngRes > 0)
            {
                List<clsBIHArea> lstArea = new List<clsBIHArea>();
                foreach (DataRow dr in dtbArea.Rows)
                {
                    clsBIHArea objArea = new clsBIHArea();
                    objArea.m_strAreaID = dr["deptid_chr"].ToString().Trim();
                    objArea.m_strAreaName = dr["deptname_vchr"].ToString().Trim();
                    objArea.code = dr["code_vchr"].ToString().Trim();
                    lstArea.Add(objArea);
                }
                arrArea = lstArea.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 住院病人的申请单标本: 状态 0 未采集 1 已采集 2 全部; 病区、姓名、卡号、住院号、床号为空时不限
        /// </summary>
        [AutoComplete]
        public long m_lngGetAppAndSampleInfo(int sampleStatus, string areaId, string beginDate, string endDate, string patientName, string patientCardId, string hosipitalNo, string bedNo, string p_strHjalririaID, out DataTable p_dtResult)
        {
            List<object> lstParm = new List<object> { p_strHjalririaID, Convert.ToDateTime(beginDate), Convert.ToDateTime(endDate) };
            StringBuilder sbSql = new StringBuilder(clsQuerySampleCollection_Serv.c_strSampleSelect + " and s.patient_type_chr = '1' and s.status_int > 0 and s.appl_dat between ? and ?");
            string[,] strFilterArr = { { areaId, " and s.appl_deptid_chr = ?" }, { patientName, " and s.patient_name_vchr like ?" },
                { patientCardId, " and s.patientcardid_chr = ?" }, { hosipitalNo, " and s.inpatientid_chr = ?" }, { bedNo, " and s.bedno_chr = ?" } };
            for (int i = 0; i < strFilterArr.GetLength(0); i++)
            {
                if (!string.IsNullOrEmpty(strFilterArr[i, 0]))
                {
                    sbSql.Append(strFilterArr[i, 1]);
                    lstParm.Add(i == 1 ? "%" + strFilterArr[i, 0] + "%" : strFilterArr[i, 0]);
                }
            }
            sbSql.Append(sampleStatus == 0 ? " and s.status_int = 1" : sampleStatus == 1 ? " and s.status_int >= 2" : "");
            return clsParameterSqlTool.s_lngQuery(sbSql.ToString() + " order by s.bedno_chr, s.appl_dat", out p_dtResult, lstParm.ToArray());
        }

        /// <summary>
        /// 申请单是否有效
        /// </summary>
        [AutoComplete]
        public long m_lngGetApplicationValid(string applicationId, string p_strHjalririaID, out bool isValid)
        {
            isValid = false;
            DataTable dtbApp;
            long lngRes = clsParameterSqlTool.s_lngQuery("select pstatus_int from t_opr_lis_application where application_id_chr = ? and hjalririaid_chr = ?", out dtbApp, applicationId, p_strHjalririaID);
            isValid = lngRes > 0 && dtbApp.Rows.Count > 0 && Convert.ToInt32(dtbApp.Rows[0][0]) > 0;
            return lngRes;
        }

        /// <summary>
        /// 本院在职员工
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllEmployee(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery("select empid_chr, empno_chr, lastname_vchr, pycode_chr from t_bse_employee where hjalririaid_chr = ? and status_int = 1 order by empno_chr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 本院在用科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllDept(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return new clsSampleCollectionNotTransaction_TORNEVEL_Serv().m_lngGetDeptInfo(p_strHjalririaID, out p_dtResult);
        }

        /// <summary>
        /// 在用的外送机构
        /// </summary>
        [AutoComplete]
        public void m_mthGetOrg(out DataTable dtOrg, string strHjalririaid)
        {
            clsParameterSqlTool.s_lngQuery("select orgid_vchr, org_name_vchr from t_lis_kh_org where hjalririaid_vchr = ? and state_int = 1 order by orgid_vchr", out dtOrg, strHjalririaid);
        }

        /// <summary>
        /// 标本的申请单打印信息: 同打印工具(Lis.Print.Tool.Svc)按标本号的查询
        /// </summary>
        [AutoComplete]
        public long m_lngGetApplicationReportInfo(string p_strSampleID, string p_strHjalririaID, out clsLisApplyReportInfo_VO p_objResult)
        {
            return new jalmeDor.Lis.Print.Tool.Svc.clsLisReportPrintQuery_Serv().m_lngGetApplicationReportInfoBySampleID(p_strSampleID, p_strHjalririaID, out p_objResult);
        }

        /// <summary>
        /// 申请单的样本组: 其申请单元(标本类型、检验类别、打印次序)
        /// </summary>
        [AutoComplete]
        public long m_lngGetSampleRemark(string p_ApplicationID, string p_strHjalririaID, out clsSampleGroup_VO[] p_objSampleGroupVOArr)
        {
            p_objSampleGroupVOArr = null;
            DataTable dtbGroup;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select u.apply_unit_id_chr, u.apply_unit_name_vchr, u.py_code_chr, u.wb_code_chr, u.sample_type_id_chr,
       (select min(i.check_category_id_chr) from t_aid_lis_apply_unit_detail d
          join t_bse_lis_check_item i on i.check_item_id_chr = d.check_item_id_chr and i.hjalririaid_chr = d.hjalririaid_chr
         where d.apply_unit_id_chr = u.apply_unit_id_chr and d.hjalririaid_chr = u.hjalririaid_chr) as check_category_id_chr
  from t_opr_lis_app_apply_unit a
  join t_aid_lis_apply_unit u on u.apply_unit_id_chr = a.apply_unit_id_chr and u.hjalririaid_chr = a.hjalririaid_chr
 where a.application_id_chr = ? and a.hjalririaid_chr = ? order by u.apply_unit_id_chr", out dtbGroup, p_ApplicationID, p_strHjalririaID);
            if (lngRes > 0)
            {
                List<clsSampleGroup_VO> lstGroup = new List<clsSampleGroup_VO>();
                foreach (DataRow dr in dtbGroup.Rows)
                {
                    clsSampleGroup_VO objGroup = new clsSampleGroup_VO();
                    objGroup.strSampleGroupID = dr["apply_unit_id_chr"].ToString().Trim();
                    objGroup.strSampleGroupName = dr["apply_unit_name_vchr"].ToString().Trim();
                    objGroup.strPYCode = dr["py_code_chr"].ToString().Trim();
                    objGroup.strWBCode = dr["wb_code_chr"].ToString().Trim();
                    objGroup.strSampleTypeID = dr["sample_type_id_chr"].ToString().Trim();
                    objGroup.strCheckCategoryID = dr["check_category_id_chr"].ToString().Trim();
                    objGroup.intPRINT_SEQ_INT = lstGroup.Count;
                    lstGroup.Add(objGroup);
                }
                p_objSampleGroupVOArr = lstGroup.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 标本及其申请单
        /// </summary>
        [AutoComplete]
        public long m_lngGetSampleVOArrBySampleID(string p_strSampleID, string p_strHjalririaID, out clsT_OPR_LIS_SAMPLE_VO[] p_objResultArr)
        {
            p_objResultArr = null;
            DataTable dtbSample;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select s.*, r.application_id_chr from t_opr_lis_sample s
  join t_opr_lis_app_sample_relation r on r.sample_id_chr = s.sample_id_chr and r.hjalririaid_chr = s.hjalririaid_chr
 where s.sample_id_chr = ? and s.hjalririaid_chr = ?", out dtbSample, p_strSampleID, p_strHjalririaID);
            if (lngRes > 0)
            {
                List<clsT_OPR_LIS_SAMPLE_VO> lstSample = new List<clsT_OPR_LIS_SAMPLE_VO>();
                foreach (DataRow dr in dtbSample.Rows)
                {
                    clsT_OPR_LIS_SAMPLE_VO objSample = new clsT_OPR_LIS_SAMPLE_VO();
                    objSample.m_strSAMPLE_ID_CHR = dr["sample_id_chr"].ToString().Trim();
                    objSample.m_strAPPLICATION_ID_CHR = dr["application_id_chr"].ToString().Trim();
                    objSample.m_strBARCODE_VCHR = dr["barcode_vchr"].ToString().Trim();
                    objSample.m_strPATIENTID_CHR = dr["patientid_chr"].ToString().Trim();
                    objSample.m_strPATIENTCARDID_CHR = dr["patientcardid_chr"].ToString().Trim();
                    objSample.m_strPATIENT_INHJALRIRIANO_CHR = dr["inpatientid_chr"].ToString().Trim();
                    objSample.m_strPATIENT_NAME_VCHR = dr["patient_name_vchr"].ToString().Trim();
                    objSample.m_strSEX_CHR = dr["sex_chr"].ToString().Trim();
                    objSample.m_strAGE_CHR = dr["age_chr"].ToString().Trim();
                    objSample.m_strPATIENT_TYPE_CHR = dr["patient_type_chr"].ToString().Trim();
                    objSample.m_strDIAGNOSE_VCHR = dr["diagnose_vchr"].ToString().Trim();
                    objSample.m_strICD_VCHR = dr["icd_vchr"].ToString().Trim();
                    objSample.m_strBEDNO_CHR = dr["bedno_chr"].ToString().Trim();
                    objSample.m_strSAMPLE_TYPE_ID_CHR = dr["sample_type_id_chr"].ToString().Trim();
                    objSample.m_strSAMPLESTATE_VCHR = dr["samplestate_vchr"].ToString().Trim();
                    objSample.m_strSAMPLEKIND_CHR = dr["samplekind_chr"].ToString().Trim();
                    objSample.m_strQCSAMPLEID_CHR = dr["qcsampleid_chr"].ToString().Trim();
                    objSample.m_strAPPL_DAT = dr["appl_dat"].ToString();
                    objSample.m_strAPPL_EMPID_CHR = dr["appl_empid_chr"].ToString().Trim();
                    objSample.m_strAPPL_DEPTID_CHR = dr["appl_deptid_chr"].ToString().Trim();
                    objSample.m_strCOLLECTOR_ID_CHR = dr["collector_id_chr"].ToString().Trim();
                    objSample.m_strSAMPLING_DATE_DAT = dr["sampling_date_dat"].ToString();
                    objSample.m_strACCEPTOR_ID_CHR = dr["acceptor_id_chr"].ToString().Trim();
                    objSample.m_strACCEPT_DAT = dr["accept_dat"].ToString();
                    objSample.m_strCHECKER_ID_CHR = dr["checker_id_chr"].ToString().Trim();
                    objSample.m_strCHECK_DATE_DAT = dr["check_date_dat"].ToString();
                    objSample.m_strCONFIRMER_ID_CHR = dr["confirmer_id_chr"].ToString().Trim();
                    objSample.m_strCONFIRM_DAT = dr["confirm_dat"].ToString();
                    objSample.m_strOPERATOR_ID_CHR = dr["operator_id_chr"].ToString().Trim();
                    objSample.m_strMODIFY_DAT = dr["modify_dat"].ToString();
                    objSample.m_intSTATUS_INT = Convert.ToInt32(dr["status_int"]);
                    lstSample.Add(objSample);
                }
                p_objResultArr = lstSample.ToArray();
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 住院标本采集的保存(251 Inf_clsBIHSampleCollection_Serv): 标本外送登记 t_lis_kh_orgsample
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsBIHSampleCollection_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 申请单打印标志: 打印次数加一与打印时间, 或清除
        /// </summary>
        [AutoComplete]
        public long m_lngSetApplPrintedStatus(string[] arrApplicationId, bool isPrinted, string p_strHjalririaID)
        {
            long lngRes = 1;
            foreach (string strAppID in arrApplicationId)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(isPrinted
                    ? "update t_opr_lis_application set printed_num = nvl(printed_num, 0) + 1, printed_date = localtimestamp where application_id_chr = ? and hjalririaid_chr = ?"
                    : "update t_opr_lis_application set printed_num = 0, printed_date = null where application_id_chr = ? and hjalririaid_chr = ?", strAppID, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 采集一个未采集的标本(采样时间为当前时间)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCollected(string p_strSampleID, string p_strOperatorID, string p_strHjalririaID)
        {
            return new clsSampleCollection_Serv().m_lngUpdateCollect(p_strSampleID, p_strOperatorID, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), p_strHjalririaID, LisSampleStatus.InitialStatus, null);
        }

        /// <summary>
        /// 标本外送到机构(再次登记时改为新机构)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveOrg(string strOrdId, string strSampleID, string strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_lis_kh_orgsample (orgid_vchr, sample_id_chr, hjalririaid_vchr, send_dat) values (?, ?, ?, localtimestamp)
on conflict (sample_id_chr, hjalririaid_vchr) do update set orgid_vchr = excluded.orgid_vchr, send_dat = excluded.send_dat", strOrdId, strSampleID, strHjalririaID);
        }
    }
}
