using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.CPPJ3YB.Svc
{
    /// <summary>
    /// 东莞PJ3医保中间层查询(177 Ins.CPPJ3YB.Gui 的 Inf_clsInsGZPJ3Query): 住院医保登记 t_ins_register_pj3
    /// (226 clsCPYB_Query_Serv 读的同一张表: status_int 1 已登记, 2 已出院).
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    public class clsInsGZPJ3Query : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        public clsInsGZPJ3Query()
        {
        }

        /// <summary>
        /// 住院登记的医保登记信息(JYDJH 就医登记号, YYBH 医院编号, status_int), 最新的在前
        /// </summary>
        [AutoComplete]
        public long m_lngShowPJ3Detail(string p_strHjalririaID, string p_strRegisteId, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.registerid_chr, t.jydjh, t.yybh, t.zyh, t.gmsfhm, t.status_int, t.register_dat, t.outhis_dat
                                                      from t_ins_register_pj3 t
                                                     where t.registerid_chr = ? and t.hjalririaid_chr = ?
                                                     order by t.register_dat desc", out dtResult, p_strRegisteId, p_strHjalririaID);
        }

        /// <summary>
        /// 住院病人的 HIS 信息: 住院号、姓名、入院时间、科室、医保号
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientHisInfoonly(string p_strHjalririaID, string p_strRegisteId, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, p.lastname_vchr, p.sex_chr, p.idcard_chr,
                                                           to_char(r.inpatient_dat, 'yyyy-mm-dd hh24:mi:ss') as inpatient_dat, d.deptname_vchr,
                                                           p.insuranceid_vchr, r.paytypeid_chr
                                                      from t_opr_bih_register r
                                                      left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                                      left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
                                                     where r.registerid_chr = ? and r.hjalririaid_chr = ?", out dtResult, p_strRegisteId, p_strHjalririaID);
        }

        /// <summary>
        /// 住院费用明细: 187 广州医保中间层的同名查询, 带限量列 msstate/limitnum (国家医保中间层的同名查询)
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeInfoByID(IPrincipal p_objPrincipal, string ID, int type, int searchType, string p_strHjalririaID, out DataTable dt)
        {
            return new jalmeDor.Ins.GZYBProjectApi.Svc.clsSvc_GZYBProjectApi_Query().m_lngGetChargeInfoByID(ID, type, searchType, p_strHjalririaID, out dt);
        }

        [AutoComplete]
        public long m_lngGetItemRailwayCatCode(string p_strHjalririaID, List<string> p_lstItemID, ref Hashtable p_hasYBCatCode)
        {
            return new jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery().m_lngGetItemRailwayCatCode(null, p_lstItemID, p_strHjalririaID, ref p_hasYBCatCode);
        }

        [AutoComplete]
        public long m_mthGetDepartmentByUserID(string p_strHjalririaID, string strEmpID, out DataTable p_dt)
        {
            return new jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery().m_mthGetDepartmentByUserID(strEmpID, p_strHjalririaID, out p_dt);
        }

        /// <summary>
        /// 从医保前置机读挂号登记: 前置机(连接串 strConnection, 设置 CPPJ3YB_Connection 指向本机)不在, 报失败
        /// </summary>
        [AutoComplete]
        public long m_lngLoadRegister(string strConnection, string p_strIDCardNo, ref clsDGPJ3YBghdj_VO p_DGPJ3YBghdjVO)
        {
            return s_lngFrontMachine(strConnection);
        }

        /// <summary>
        /// 门诊结算(前置机)
        /// </summary>
        [AutoComplete]
        public long m_lngCharge_MZ(string strConnection, string p_strIDCardNo, ref SettlementVo p_DGPJ3YBmzjsVO)
        {
            return s_lngFrontMachine(strConnection);
        }

        /// <summary>
        /// 住院结算(前置机)
        /// </summary>
        [AutoComplete]
        public long m_lngCharge_ZY(string strConnection, string p_strIDCardNo, ref SettlementVo p_DGPJ3YBmzjsVO)
        {
            return s_lngFrontMachine(strConnection);
        }

        /// <summary>
        /// 连接医保前置机库; 连不上(前置机不在本机)记日志并返回 -1. 前置机的交换表不在本树, 连上也不交换, 返回 0.
        /// </summary>
        public static long s_lngFrontMachine(string p_strConnection)
        {
            try
            {
                using (Oracle.DataAccess.Client.OracleConnection objConn = new Oracle.DataAccess.Client.OracleConnection(p_strConnection))
                {
                    objConn.Open();
                }
                return 0;
            }
            catch (Exception objEx)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("医保前置机(" + p_strConnection + ")连接失败: " + objEx.Message);
                return -1;
            }
        }
    }
}
