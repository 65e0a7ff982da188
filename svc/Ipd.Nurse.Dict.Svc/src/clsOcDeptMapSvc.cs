using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Nurse.Dict.Svc
{
    /// <summary>
    /// 医嘱执行分类(t_aid_bih_orderperformcate)与其可执行科室(t_aid_bih_ocdeptlist)的维护(232 Inf_clsOcDeptMapSvc);
    /// 分类、科室的读取与序号同 clsOcDeptDefaultSvc
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsOcDeptMapSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long GetOrderPerformCate(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            return new clsOcDeptDefaultSvc().GetOrderPerformCate(p_objPrincipal, out dtResult, p_strHjalririaID);
        }

        [AutoComplete]
        public long GetAllDept(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return new clsOcDeptDefaultSvc().GetAllDept(p_objPrincipal, out p_dtResult, p_strHjalririaID);
        }

        [AutoComplete]
        public long GetNextSeq(IPrincipal p_objPrincipal, out string p_seqValue, string p_strHjalririaID)
        {
            return new clsOcDeptDefaultSvc().GetNextSeq(p_objPrincipal, out p_seqValue, p_strHjalririaID);
        }

        /// <summary>
        /// 全部分类与执行科室的对照, 带分类名与科室名
        /// </summary>
        [AutoComplete]
        public long GetAllOcDeptMaping(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select l.seq_int, l.ordercateid_chr, c.ordercatename_vchr, l.clacarea_chr, d.code_vchr, d.deptname_vchr
  from t_aid_bih_ocdeptlist l
  left join t_aid_bih_orderperformcate c on c.ordercateid_chr = l.ordercateid_chr and c.hjalririaid_chr = l.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = l.clacarea_chr and d.hjalririaid_chr = l.hjalririaid_chr
 where l.hjalririaid_chr = ?
 order by c.sort_int, l.ordercateid_chr, d.code_vchr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 一个分类的执行科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptMapedByOcId(IPrincipal p_objPrincipal, string p_strOrdercateId, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select l.seq_int, l.ordercateid_chr, l.clacarea_chr, d.code_vchr, d.deptname_vchr
  from t_aid_bih_ocdeptlist l
  left join t_bse_deptdesc d on d.deptid_chr = l.clacarea_chr and d.hjalririaid_chr = l.hjalririaid_chr
 where l.ordercateid_chr = ?
   and l.hjalririaid_chr = ?
 order by d.code_vchr", out p_dtResult, p_strOrdercateId, p_strHjalririaID);
        }

        /// <summary>
        /// 新分类(编号取自序列, 排在最后)
        /// </summary>
        [AutoComplete]
        public long CreateOrderPerformCate(IPrincipal p_objPrincipal, string p_strOrderCateName, out string p_strOrderCateId, string p_strHjalririaID)
        {
            p_strOrderCateId = null;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select lpad(to_char(seq_orderperformcate.nextval), 4, '0') as id,
       (select nvl(max(sort_int), 0) + 1 from t_aid_bih_orderperformcate where hjalririaid_chr = ?) as sort_int
  from dual", out dtbResult, p_strHjalririaID);
            if (lngRes <= 0 || dtbResult.Rows.Count == 0)
            {
                return -1;
            }
            string strID = dtbResult.Rows[0]["id"].ToString();
            lngRes = clsParameterSqlTool.s_lngExecute("insert into t_aid_bih_orderperformcate (ordercateid_chr, hjalririaid_chr, ordercatename_vchr, sort_int) values (?, ?, ?, ?)",
                strID, p_strHjalririaID, p_strOrderCateName, dtbResult.Rows[0]["sort_int"]);
            if (lngRes > 0)
            {
                p_strOrderCateId = strID;
            }
            return lngRes;
        }

        [AutoComplete]
        public long UpdateOrderPerformCate(IPrincipal p_objPrincipal, string p_strOrderCateName, string p_strOrderCateId, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_aid_bih_orderperformcate set ordercatename_vchr = ? where ordercateid_chr = ? and hjalririaid_chr = ?",
                p_strOrderCateName, p_strOrderCateId, p_strHjalririaID);
        }

        [AutoComplete]
        public long UpdateOrderPerformCateSort(IPrincipal p_objPrincipal, string p_strOrderCateId, int p_intSort, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_aid_bih_orderperformcate set sort_int = ? where ordercateid_chr = ? and hjalririaid_chr = ?",
                p_intSort, p_strOrderCateId, p_strHjalririaID);
        }

        /// <summary>
        /// 删除分类及其执行科室、默认执行科室
        /// </summary>
        [AutoComplete]
        public long DeleteOrderPerformCate(IPrincipal p_objPrincipal, string p_strOrderCateId, string p_strHjalririaID)
        {
            clsParameterSqlTool.s_lngExecute("delete from t_aid_bih_ocdeptdefault where ordercateid_chr = ? and hjalririaid_chr = ?", p_strOrderCateId, p_strHjalririaID);
            clsParameterSqlTool.s_lngExecute("delete from t_aid_bih_ocdeptlist where ordercateid_chr = ? and hjalririaid_chr = ?", p_strOrderCateId, p_strHjalririaID);
            return clsParameterSqlTool.s_lngExecute("delete from t_aid_bih_orderperformcate where ordercateid_chr = ? and hjalririaid_chr = ?", p_strOrderCateId, p_strHjalririaID);
        }

        [AutoComplete]
        public long AddOcDeptMaping(IPrincipal p_objPrincipal, int p_intSeq, string p_strOrdercateId, string p_strClacAreaId, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("insert into t_aid_bih_ocdeptlist (seq_int, ordercateid_chr, clacarea_chr, hjalririaid_chr) values (?, ?, ?, ?)",
                p_intSeq, p_strOrdercateId, p_strClacAreaId, p_strHjalririaID);
        }

        [AutoComplete]
        public long RemoveOcDeptMaping(IPrincipal p_objPrincipal, int p_intSeq, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_aid_bih_ocdeptlist where seq_int = ? and hjalririaid_chr = ?", p_intSeq, p_strHjalririaID);
        }

        /// <summary>
        /// 按分类与科室删除对照(无序号的旧对照也删得掉)
        /// </summary>
        [AutoComplete]
        public long RemoveOcDeptMaping(IPrincipal p_objPrincipal, int p_intSeq, string p_strClacArea, string p_strOrdercateId, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_aid_bih_ocdeptlist where ordercateid_chr = ? and clacarea_chr = ? and hjalririaid_chr = ?",
                p_strOrdercateId, p_strClacArea, p_strHjalririaID);
        }
    }
}
