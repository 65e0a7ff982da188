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
            arrArea = null;
            string strLike = (strCode ?? "").Trim().ToLower() + "%";
            DataTable dtbArea;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select deptid_chr, deptname_vchr, code_vchr from t_bse_deptdesc
 where attributeid = '0000003' and hjalririaid_chr = ? and status_int = 1
   and (lower(code_vchr) like ? or lower(pycode_chr) like ? or lower(deptname_vchr) like ?)
 order by deptid_chr", out dtbArea, p_strHjalririaID, strLike, strLike, strLike);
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
