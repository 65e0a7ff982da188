using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Cp.ValueObject;

namespace jalmeDor.Cp.Opr.Svc
{
    /// <summary>
    /// 临床路径医嘱分类查询(088 Inf_clsCpOrderClassQuery_Svc): frmOrderClass 的列表与重名检查, 临床路径管理各阶段的病历, 医嘱分类补签(frmCpOrderMark)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCpOrderClassQuery_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 科室内是否已有同名分类
        /// </summary>
        [AutoComplete]
        public long m_lngCheckInvoiceNOIsUsed(IPrincipal p_objPrincipal, string p_strOrderClass, string p_strDeptID, out bool p_blnIsUsed, string p_strHjalririaID)
        {
            p_blnIsUsed = false;
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select cnid_chr from t_cp_orderclass
 where classname_chr = ? and nvl(nullif(deptid_chr, ''), ' ') = nvl(nullif(cast(? as varchar), ''), ' ') and hjalririaid_chr = ?", out dtb, p_strOrderClass, p_strDeptID, p_strHjalririaID);
            if (lngRes > 0)
            {
                p_blnIsUsed = dtb.Rows.Count > 0;
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱分类列表; p_intClass 查询方式: 0 名称, 1 拼音码, 2 五笔码, 3 备注, 4 科室ID, 其他(-1) 全部
        /// </summary>
        [AutoComplete]
        public long m_lngGetApplyInvoice(IPrincipal p_objPrincipal, int p_intClass, string p_strAppuserid_chr, out clsCpOrderClass_VO[] CpOrderClassArr, string p_strHjalririaID)
        {
            CpOrderClassArr = new clsCpOrderClass_VO[0];
            string strWhere;
            object objValue = "%" + (p_strAppuserid_chr ?? string.Empty) + "%";
            switch (p_intClass)
            {
                case 0: strWhere = " and c.classname_chr like ?"; break;
                case 1: strWhere = " and upper(c.pycode_chr) like upper(?)"; break;
                case 2: strWhere = " and upper(c.wbcode_chr) like upper(?)"; break;
                case 3: strWhere = " and c.remarks_vchr like ?"; break;
                case 4: strWhere = " and c.deptid_chr = ?"; objValue = p_strAppuserid_chr; break;
                default: strWhere = " and cast(? as varchar) is not null"; break;
            }
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select c.cnid_chr, c.classname_chr, c.code_vchr, c.pycode_chr, c.wbcode_chr, c.isvalid_int, c.remarks_vchr,
       c.deptid_chr, d.deptname_vchr
  from t_cp_orderclass c
  left join t_bse_deptdesc d on d.deptid_chr = c.deptid_chr and d.hjalririaid_chr = c.hjalririaid_chr
 where c.hjalririaid_chr = ?" + strWhere + @"
 order by c.cnid_chr", out dtb, p_strHjalririaID, objValue);
            if (lngRes < 0) return lngRes;
            List<clsCpOrderClass_VO> lst = new List<clsCpOrderClass_VO>();
            foreach (DataRow dr in dtb.Rows)
            {
                clsCpOrderClass_VO vo = new clsCpOrderClass_VO();
                vo.strCnid = dr["cnid_chr"].ToString();
                vo.strClassName = dr["classname_chr"].ToString();
                vo.strCode = dr["code_vchr"].ToString();
                vo.strPYCode = dr["pycode_chr"].ToString();
                vo.strWBCode = dr["wbcode_chr"].ToString();
                vo.intIsValid = dr["isvalid_int"] == DBNull.Value ? 1 : Convert.ToInt32(dr["isvalid_int"]);
                vo.strRemarks = dr["remarks_vchr"].ToString();
                vo.strAttributionDeptid = dr["deptid_chr"].ToString();
                vo.strDeptName = dr["deptname_vchr"].ToString();
                lst.Add(vo);
            }
            CpOrderClassArr = lst.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 路径一个阶段的病历(临床路径管理): emrid_vchr, emrname_vchr, emrtype_int, casetype_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngCpGetAllInfoByNode(string p_strCpId, int p_intCpNode, out DataTable p_dtEmr, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select emrid_vchr, emrname_vchr, emrtype_int, casetype_vchr, emrnodeno_int
  from t_cp_emr
 where cpid_vchr = ? and emrnodeno_int = ? and hjalririaid_chr = ?
 order by emrtype_int, emrid_vchr", out p_dtEmr, p_strCpId, p_intCpNode, p_strHjalririaID);
        }

        #region 阶段的诊疗、护理工作签入(临床路径管理)
        // 一类工作(1 诊疗 t_cp_treat, 2 护理 t_cp_nurse)的表、阶段列、内容列
        private static string[] s_strWork(int p_intType)
        {
            return p_intType == 1 ? new string[] { "t_cp_treat", "treatnodeno_int", "treatments_vchr" } : new string[] { "t_cp_nurse", "nursenodeno_int", "nurse_vchr" };
        }

        /// <summary>
        /// 病人某阶段的一类工作及签入人: cpid_vchr, 阶段, 工作内容, p_strSigner 列(签入人姓名, 未签入为空)
        /// </summary>
        private static long s_lngGetStageWork(int p_intType, string p_strSigner, string strCpPath, int intCpNode, string m_strRegisterId, out DataTable p_dtRecord, string p_strHjalririaID)
        {
            string[] strWork = s_strWork(p_intType);
            return clsParameterSqlTool.s_lngQuery(@"select t.cpid_vchr, t." + strWork[1] + ", t." + strWork[2] + ", e.lastname_vchr " + p_strSigner + @"
  from " + strWork[0] + @" t
  left join t_opr_cp_workmark m on m.registerid_chr = ? and m.cpid_vchr = t.cpid_vchr and m.hjalririaid_chr = t.hjalririaid_chr
       and m.node_int = t." + strWork[1] + " and m.worktype_int = ? and m.work_vchr = t." + strWork[2] + @"
  left join t_bse_employee e on e.empid_chr = m.empid_chr
 where t.cpid_vchr = ? and t." + strWork[1] + @" = ? and t.hjalririaid_chr = ?
 order by t.seq_int", out p_dtRecord, m_strRegisterId, p_intType, strCpPath, intCpNode, p_strHjalririaID);
        }

        /// <summary>
        /// 所选工作中是否已有签入过的(签入过的从列表中去掉)
        /// </summary>
        private static long s_lngWorkAlive(int p_intType, string strCpPath, int intCpNode, string m_strRegisterId, out bool blnIsUsed, ref System.Collections.Generic.List<string> lstWork, string p_strHjalririaID)
        {
            blnIsUsed = false;
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select work_vchr from t_opr_cp_workmark
 where registerid_chr = ? and cpid_vchr = ? and node_int = ? and worktype_int = ? and hjalririaid_chr = ?", out dtb, m_strRegisterId, strCpPath, intCpNode, p_intType, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            foreach (DataRow dr in dtb.Rows)
            {
                if (lstWork.Remove(dr["work_vchr"].ToString())) blnIsUsed = true;
            }
            return 1;
        }

        [AutoComplete]
        public long m_lngGetNurseWork(IPrincipal p_objPrincipal, string strCpPath, int intCpNode, string m_strRegisterId, out DataTable p_dtRecord, string p_strHjalririaID)
        {
            return s_lngGetStageWork(2, "checknurse", strCpPath, intCpNode, m_strRegisterId, out p_dtRecord, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetCpCure(IPrincipal p_objPrincipal, string strCpPath, int intCpNode, string m_strRegisterId, out DataTable p_dtRecord, string p_strHjalririaID)
        {
            return s_lngGetStageWork(1, "cure_vchr", strCpPath, intCpNode, m_strRegisterId, out p_dtRecord, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngCpNurseWorkAlive(IPrincipal p_objPrincipal, string strCpPath, int intCpNode, string m_strRegisterId, out bool blnIsUsed, ref System.Collections.Generic.List<string> lstCpNurseWork, string p_strHjalririaID)
        {
            return s_lngWorkAlive(2, strCpPath, intCpNode, m_strRegisterId, out blnIsUsed, ref lstCpNurseWork, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngCpCureWorkAlive(IPrincipal p_objPrincipal, string strCpPath, int intCpNode, string m_strRegisterId, out bool blnIsUsed, ref System.Collections.Generic.List<string> lstCpCureWork, string p_strHjalririaID)
        {
            return s_lngWorkAlive(1, strCpPath, intCpNode, m_strRegisterId, out blnIsUsed, ref lstCpCureWork, p_strHjalririaID);
        }

        /// <summary>
        /// 工作执行情况, 已执行: 0 registerid_chr, 1 cpid_vchr, 2 阶段(curenodeno_int/nursenodeno_int), 3 工作, 4 empid_chr, 5 签入时间, 6 签入人, 7 阶段说明
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpWorkExcute(IPrincipal p_objPrincipal, string strCpPath, string strRegisterId, out DataTable p_objCureResultArr, out DataTable p_objNurseResultArr, string p_strHjalririaID)
        {
            p_objNurseResultArr = null;
            string strSql = @"select m.registerid_chr, m.cpid_vchr, m.node_int {0}, m.work_vchr, m.empid_chr, to_char(m.mark_dat, 'yyyy-mm-dd hh24:mi') mark_dat,
       e.lastname_vchr, n.nodedec_vchr
  from t_opr_cp_workmark m
  left join t_bse_employee e on e.empid_chr = m.empid_chr
  left join t_cp_node n on n.cpid_vchr = m.cpid_vchr and n.node_int = m.node_int and n.hjalririaid_chr = m.hjalririaid_chr
 where m.registerid_chr = ? and m.cpid_vchr = ? and m.worktype_int = ? and m.hjalririaid_chr = ?
 order by m.node_int, m.mark_dat";
            long lngRes = clsParameterSqlTool.s_lngQuery(string.Format(strSql, "curenodeno_int"), out p_objCureResultArr, strRegisterId, strCpPath, 1, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            return clsParameterSqlTool.s_lngQuery(string.Format(strSql, "nursenodeno_int"), out p_objNurseResultArr, strRegisterId, strCpPath, 2, p_strHjalririaID);
        }

        /// <summary>
        /// 工作执行情况, 病人已进入的阶段里未签入的工作: 0 cpid_vchr, 1 工作, 2 阶段(treatnodeno_int/nursenodeno_int), 3 阶段说明
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpWorkExcuteNo(IPrincipal p_objPrincipal, string strCpPath, string strRegisterId, out DataTable p_objCureResultArr, out DataTable p_objNurseResultArr, string p_strHjalririaID)
        {
            p_objCureResultArr = null;
            p_objNurseResultArr = null;
            for (int intType = 1; intType <= 2; intType++)
            {
                string[] strWork = s_strWork(intType);
                DataTable dtb;
                long lngRes = clsParameterSqlTool.s_lngQuery(@"select t.cpid_vchr, t." + strWork[2] + ", t." + strWork[1] + @", n.nodedec_vchr
  from " + strWork[0] + @" t
  join t_opr_cp_executeprocess p on p.registerid_chr = ? and p.cpid_vchr = t.cpid_vchr and p.node_int = t." + strWork[1] + @" and p.hjalririaid_chr = t.hjalririaid_chr
  left join t_cp_node n on n.cpid_vchr = t.cpid_vchr and n.node_int = t." + strWork[1] + @" and n.hjalririaid_chr = t.hjalririaid_chr
 where t.cpid_vchr = ? and t.hjalririaid_chr = ?
   and not exists (select 1 from t_opr_cp_workmark m where m.registerid_chr = p.registerid_chr and m.cpid_vchr = t.cpid_vchr and m.node_int = t." + strWork[1] + @"
                   and m.worktype_int = ? and m.work_vchr = t." + strWork[2] + @" and m.hjalririaid_chr = t.hjalririaid_chr)
 order by t." + strWork[1] + ", t.seq_int", out dtb, strRegisterId, strCpPath, p_strHjalririaID, intType);
                if (lngRes < 0) return lngRes;
                if (intType == 1) p_objCureResultArr = dtb; else p_objNurseResultArr = dtb;
            }
            return 1;
        }
        #endregion

        #region 医嘱分类补签、阶段病历
        /// <summary>
        /// 分类名称及拼音码对应的分类ID
        /// </summary>
        [AutoComplete]
        public long m_lngGetCnID(IPrincipal p_objPrincipal, string p_strClassName, string p_strPyCode, out string strID, string p_strHjalririaID)
        {
            strID = string.Empty;
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select cnid_chr from t_cp_orderclass where classname_chr = ? and pycode_chr = ? and hjalririaid_chr = ?",
                out dtb, p_strClassName, p_strPyCode, p_strHjalririaID);
            if (lngRes > 0 && dtb.Rows.Count > 0)
            {
                strID = dtb.Rows[0]["cnid_chr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 阶段里尚未生成医嘱、也未补签的医嘱分类(frmCpOrderMark): name_vchr, classname_chr, orderseq_vchr.
        /// 一个分类的医嘱在阶段内一次生成, 分类中已有一条生成了病人医嘱(t_opr_cp_nodeordergene)即算已生成; 补签记在 t_opr_cp_workmark(3 医嘱)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpOrder(IPrincipal p_objPrincipal, string strCpPath, int intCpNode, string m_strRegisterId, out DataTable p_dtRecord, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select o.name_vchr, c.classname_chr, o.orderseq_vchr
  from t_cp_order o
  join t_cp_orderclass c on c.cnid_chr = o.cnid_chr and c.hjalririaid_chr = o.hjalririaid_chr
 where o.cpid_vchr = ? and o.ordernodeno_int = ? and o.hjalririaid_chr = ?
   and not exists (select 1 from t_opr_cp_nodeordergene g
                     join t_opr_bih_order b on b.orderid_chr = g.orderid_chr
                     join t_cp_order t on t.cpid_vchr = g.cpid_vchr and t.ordernodeno_int = g.cpnodeno_int and t.orderdicid_chr = b.orderdicid_chr
                                      and t.hjalririaid_chr = g.hjalririaid_chr and t.cnid_chr = o.cnid_chr
                    where g.registerid_chr = ? and g.cpid_vchr = o.cpid_vchr and g.cpnodeno_int = o.ordernodeno_int and g.hjalririaid_chr = o.hjalririaid_chr)
   and not exists (select 1 from t_opr_cp_workmark m
                    where m.registerid_chr = ? and m.cpid_vchr = o.cpid_vchr and m.node_int = o.ordernodeno_int and m.worktype_int = 3
                      and m.work_vchr = o.orderseq_vchr and m.hjalririaid_chr = o.hjalririaid_chr)
 order by o.recipeno_int, o.orderseq_vchr", out p_dtRecord, strCpPath, intCpNode, p_strHjalririaID, m_strRegisterId, m_strRegisterId);
        }

        /// <summary>
        /// 病人的病历中按病历模板(caseid)找到的病历流水号: caseid_chr, caseseqid_chr
        /// </summary>
        [AutoComplete]
        public long m_lngCpGetSeqIdByCaseId(List<string> p_lstCaseId, string p_strRegisterId, out DataTable p_dtEmr, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object>();
            lstValue.Add(p_strRegisterId);
            lstValue.Add(p_strHjalririaID);
            string strIn = string.Empty;
            foreach (string strCaseId in p_lstCaseId)
            {
                strIn += strIn == string.Empty ? "?" : ", ?";
                lstValue.Add(strCaseId);
            }
            return clsParameterSqlTool.s_lngQuery(@"select caseid_chr, caseseqid_chr from t_emr_case
 where registerid_chr = ? and hjalririaid_chr = ? and status_int = 1 and caseid_chr in (" + (strIn == string.Empty ? "null" : strIn) + @")
 order by createdate_dat desc", out p_dtEmr, lstValue.ToArray());
        }
        #endregion
    }
}
