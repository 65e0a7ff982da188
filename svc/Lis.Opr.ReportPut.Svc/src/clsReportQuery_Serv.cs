using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Text;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.ReportPut.Svc
{
    /// <summary>
    /// 报告查询(253 Inf_clsReportQuery_Serv, clsDcl_ReportQuery): 已核收的申请单(同报告录入的查询)及其申请单元
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsReportQuery_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 按核收日期及条码、姓名、卡号、住院号、检验号、申请科室、审核者、床号查已核收的申请单
        /// </summary>
        [AutoComplete]
        public long m_lngGetAppInfoByCondition(IPrincipal p_objPrincipal, string p_strHjalririaID, clsLISApplicationSchVO p_objSchVO, out clsLisApplicationInfo[] p_objAppVOArr)
        {
            p_objAppVOArr = null;
            clsLISApplicationSchVO q = p_objSchVO;
            List<object> lstParm = new List<object> { p_strHjalririaID, Convert.ToDateTime(q.m_strConfirmedDateBegin), Convert.ToDateTime(q.m_strConfirmedDateEnd) };
            StringBuilder sbSql = new StringBuilder(@"select * from (" + clsHandInputReportQuery_Serv.c_strAppSelect + @") x
  left join (select deptid_chr, deptname_vchr from t_bse_deptdesc where hjalririaid_chr = ?) d on d.deptid_chr = x.appl_deptid_chr
 where x.accept_dat between ? and ?");
            lstParm.Insert(1, p_strHjalririaID);
            string[,] strFilterArr = { { q.m_strBarCode, " and x.barcode_vchr = ?" }, { q.m_strPatientName, " and x.patient_name_vchr like ? || '%'" },
                { q.m_strPatientCardNO, " and x.patientcardid_chr = ?" }, { q.m_strInhospNO, " and x.inpatientid_chr = ?" }, { q.m_strPatientCheckNO, " and x.check_no_chr = ?" },
                { q.m_strAppDept, " and x.appl_deptid_chr = ?" }, { q.m_strAuditDoctor, " and x.confirmer_id_chr = ?" }, { q.m_strBedNO, " and x.bedno_chr = ?" } };
            for (int i = 0; i < strFilterArr.GetLength(0); i++)
            {
                if (!string.IsNullOrEmpty(strFilterArr[i, 0]))
                {
                    sbSql.Append(strFilterArr[i, 1]);
                    lstParm.Add(strFilterArr[i, 0]);
                }
            }
            DataTable dtbApp;
            long lngRes = clsParameterSqlTool.s_lngQuery(sbSql.ToString() + " order by x.check_no_chr, x.accept_dat", out dtbApp, lstParm.ToArray());
            if (lngRes > 0)
            {
                List<clsLisApplicationInfo> lstApp = new List<clsLisApplicationInfo>();
                foreach (DataRow dr in dtbApp.Rows)
                {
                    clsLisApplicationInfo objApp = new clsLisApplicationInfo();
                    objApp.m_strApplicationID = dr["application_id_chr"].ToString().Trim();
                    objApp.m_strCheckNo = dr["check_no_chr"].ToString().Trim();
                    objApp.m_strPatintName = dr["patient_name_vchr"].ToString().Trim();
                    objApp.m_strCheckItem = dr["check_content_vchr"].ToString().Trim();
                    objApp.m_strInHjalririaNo = dr["inpatientid_chr"].ToString().Trim();
                    objApp.m_strBedNo = dr["bedno_chr"].ToString().Trim();
                    objApp.m_strAppDept = dr["deptname_vchr"].ToString().Trim();
                    objApp.m_strAppDoctor = dr["appl_emp_name"].ToString().Trim();
                    objApp.m_strAppDate = clsHandInputReportQuery_Serv.s_strDate(dr["appl_dat"]);
                    objApp.m_strVerifyDate = clsHandInputReportQuery_Serv.s_strDate(dr["confirm_dat"]);
                    objApp.m_enuReportStatus = (LisReportStatus)Convert.ToInt32(dr["report_status_int"]);
                    objApp.m_intPrintStatus = dr["report_print_chr"] == DBNull.Value ? 0 : Convert.ToInt32(dr["report_print_chr"]);
                    lstApp.Add(objApp);
                }
                p_objAppVOArr = lstApp.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 申请单的申请单元
        /// </summary>
        [AutoComplete]
        public long m_lngQueryAppUnit(IPrincipal p_objPrincipal, string p_strApplicationID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.application_id_chr, a.apply_unit_id_chr, u.apply_unit_name_vchr
  from t_opr_lis_app_apply_unit a
  left join t_aid_lis_apply_unit u on u.apply_unit_id_chr = a.apply_unit_id_chr and u.hjalririaid_chr = a.hjalririaid_chr
 where a.application_id_chr = ? and a.hjalririaid_chr = ? order by a.apply_unit_id_chr", out p_dtResult, p_strApplicationID, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 批量申请的字典查询(253 Inf_clsQueryBatchApplication_Serv, clsDcl_BatchApplication): 标本类型, 检验类别
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsQueryBatchApplication_Serv : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetAllSampleType(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtSampleType)
        {
            return clsParameterSqlTool.s_lngQuery("select sample_type_id_chr, sample_type_desc_vchr, pycode_chr from t_aid_lis_sampletype where hjalririaid_chr = ? order by sample_type_id_chr", out p_dtSampleType, p_strHjalririaID);
        }

        /// <summary>
        /// 专业组的检验类别; 没有表记专业组与检验类别的对应, 取医院的全部检验类别
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckCategory(IPrincipal p_objPrincipal, string p_strCustomGroupID, string p_strHjalririaID, out string[] p_strCheckCategoryIDArr, out DataTable p_dtResult)
        {
            p_strCheckCategoryIDArr = null;
            long lngRes = clsParameterSqlTool.s_lngQuery("select check_category_id_chr, check_category_desc_vchr from t_bse_lis_check_category where hjalririaid_chr = ? order by check_category_id_chr", out p_dtResult, p_strHjalririaID);
            if (lngRes > 0)
            {
                List<string> lstID = new List<string>();
                foreach (DataRow dr in p_dtResult.Rows)
                {
                    lstID.Add(dr["check_category_id_chr"].ToString().Trim());
                }
                p_strCheckCategoryIDArr = lstID.ToArray();
            }
            return lngRes;
        }
    }
}
