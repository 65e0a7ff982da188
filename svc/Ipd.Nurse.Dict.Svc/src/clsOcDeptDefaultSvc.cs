using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Nurse.Dict.Svc
{
    /// <summary>
    /// 开单科室默认执行地点(232 Inf_clsOcDeptDefaultSvc, frmOcDeptDefault): 医嘱执行分类 t_aid_bih_orderperformcate, 各分类可执行的科室
    /// t_aid_bih_ocdeptlist, 开单科室的默认执行科室 t_aid_bih_ocdeptdefault
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsOcDeptDefaultSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 医嘱执行分类, 按排序号
        /// </summary>
        [AutoComplete]
        public long GetOrderPerformCate(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select ordercateid_chr, ordercatename_vchr
  from t_aid_bih_orderperformcate
 where hjalririaid_chr = ?
 order by sort_int, ordercateid_chr", out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 在用的科室, 带上级科室(根科室的上级为 '0')与排序码, 界面按上级建树
        /// </summary>
        [AutoComplete]
        public long GetAllDept(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr, deptname_vchr, parentid, shortno_chr
  from t_bse_deptdesc
 where hjalririaid_chr = ?
   and nvl(status_int, 1) = 1
 order by shortno_chr, deptid_chr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 执行分类可执行的科室: strDeptCode, strDeptName, strOrdercateId, strClacArea
        /// </summary>
        [AutoComplete]
        public long GetPerformDeptByOcId(IPrincipal p_objPrincipal, string p_strOrderCateId, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.code_vchr as strdeptcode, d.deptname_vchr as strdeptname, l.ordercateid_chr as strordercateid, l.clacarea_chr as strclacarea
  from t_aid_bih_ocdeptlist l
  join t_bse_deptdesc d on d.deptid_chr = l.clacarea_chr and d.hjalririaid_chr = l.hjalririaid_chr
 where l.ordercateid_chr = ?
   and l.hjalririaid_chr = ?
 order by d.code_vchr", out p_dtResult, p_strOrderCateId, p_strHjalririaID);
        }

        /// <summary>
        /// 开单科室在执行分类下的默认执行科室: seq_int, clacarea_chr
        /// </summary>
        [AutoComplete]
        public long GetDefaultPerformDeptBy(IPrincipal p_objPrincipal, string p_strCreateAreaId, string p_strOrdercateId, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select seq_int, clacarea_chr
  from t_aid_bih_ocdeptdefault
 where createarea_chr = ?
   and ordercateid_chr = ?
   and hjalririaid_chr = ?", out p_dtResult, p_strCreateAreaId, p_strOrdercateId, p_strHjalririaID);
        }

        /// <summary>
        /// 新默认执行地点的序号(序列 seq_ocdeptdefault)
        /// </summary>
        [AutoComplete]
        public long GetNextSeq(IPrincipal p_objPrincipal, out string p_seqValue, string p_strHjalririaID)
        {
            p_seqValue = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select seq_ocdeptdefault.nextval as seq from dual", out dtbResult);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_seqValue = dtbResult.Rows[0]["seq"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 设开单科室在执行分类下的默认执行科室
        /// </summary>
        [AutoComplete]
        public long CreateOcDeptDefault(IPrincipal p_objPrincipal, int p_intSeq, string p_strOrdercateId, string p_strClacAreaId, string p_strCreateAreaId, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_aid_bih_ocdeptdefault (seq_int, hjalririaid_chr, ordercateid_chr, clacarea_chr, createarea_chr)
values (?, ?, ?, ?, ?)", p_intSeq, p_strHjalririaID, p_strOrdercateId, p_strClacAreaId, p_strCreateAreaId);
        }

        /// <summary>
        /// 撤销一个默认执行科室
        /// </summary>
        [AutoComplete]
        public long RemoveOcDeptDefault(IPrincipal p_objPrincipal, int p_intSeq, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_aid_bih_ocdeptdefault where seq_int = ? and hjalririaid_chr = ?", p_intSeq, p_strHjalririaID);
        }
    }
}
