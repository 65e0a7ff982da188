using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Dict.Svc
{
    /// <summary>
    /// 医嘱嘱托字典(227 Inf_clsOrderdesc, 医嘱嘱托字典维护 frmOrderDesc): t_bse_bih_orderdesc 的有效(status_int 1)嘱托用语, 删除为作废
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsOrderdesc : clsMiddleTierBase
    {
        /// <summary>
        /// 全部有效嘱托用语, 带录入人姓名, 按编码排列
        /// </summary>
        [AutoComplete]
        public long GetAllOrderdesc(IPrincipal p_objPrincipal, out clsOrderdescVO[] p_orderdescArr, string p_strHjalririaID)
        {
            p_orderdescArr = new clsOrderdescVO[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.descid_chr, a.desc_vchr, a.usercode_chr, a.wbcode_chr, a.pycode_chr, a.empid_chr,
       to_char(a.createdate_dat, 'yyyy-mm-dd hh24:mi:ss') as createdate, a.status_int, e.lastname_vchr
  from t_bse_bih_orderdesc a
  left join t_bse_employee e on e.empid_chr = a.empid_chr and e.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ?
   and a.status_int = 1
 order by a.usercode_chr, a.descid_chr", out dtbResult, p_strHjalririaID);
            if (lngRes > 0)
            {
                p_orderdescArr = new clsOrderdescVO[dtbResult.Rows.Count];
                for (int i = 0; i < p_orderdescArr.Length; i++)
                {
                    DataRow dr = dtbResult.Rows[i];
                    p_orderdescArr[i] = new clsOrderdescVO();
                    p_orderdescArr[i].strDescID = dr["descid_chr"].ToString();
                    p_orderdescArr[i].strDesc = dr["desc_vchr"].ToString();
                    p_orderdescArr[i].strUserCode = dr["usercode_chr"].ToString();
                    p_orderdescArr[i].strWbCode = dr["wbcode_chr"].ToString();
                    p_orderdescArr[i].strPyCode = dr["pycode_chr"].ToString();
                    p_orderdescArr[i].strEmpID = dr["empid_chr"].ToString();
                    p_orderdescArr[i].strCreateDate = dr["createdate"].ToString();
                    p_orderdescArr[i].strStatus = dr["status_int"].ToString();
                    p_orderdescArr[i].strEmpName = dr["lastname_vchr"].ToString();
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 新增嘱托用语: ID 取自序列 seq_orderdescid, 录入时间为当前时间
        /// </summary>
        [AutoComplete]
        public long InsertOrderdesc(IPrincipal p_objPrincipal, clsOrderdescVO p_objRecord, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_bse_bih_orderdesc
  (descid_chr, hjalririaid_chr, desc_vchr, usercode_chr, wbcode_chr, pycode_chr, empid_chr, createdate_dat, status_int)
values (lpad(to_char(seq_orderdescid.nextval), 18, '0'), ?, ?, ?, ?, ?, ?, sysdate, 1)",
                p_strHjalririaID, p_objRecord.strDesc, p_objRecord.strUserCode, p_objRecord.strWbCode, p_objRecord.strPyCode, p_objRecord.strEmpID);
        }

        /// <summary>
        /// 修改嘱托用语的内容与编码
        /// </summary>
        [AutoComplete]
        public long UpdateOrderdesc(IPrincipal p_objPrincipal, clsOrderdescVO p_objRecord, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_bse_bih_orderdesc
   set desc_vchr = ?, usercode_chr = ?, wbcode_chr = ?, pycode_chr = ?
 where descid_chr = ?
   and hjalririaid_chr = ?", p_objRecord.strDesc, p_objRecord.strUserCode, p_objRecord.strWbCode, p_objRecord.strPyCode, p_objRecord.strDescID, p_strHjalririaID);
        }

        /// <summary>
        /// 删除(作废)嘱托用语, 记删除人与时间
        /// </summary>
        [AutoComplete]
        public long DeleteDesc(IPrincipal p_objPrincipal, string p_strOperator, string p_strRecordID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_bse_bih_orderdesc
   set status_int = 0, deleterid_chr = ?, deletedate_dat = sysdate
 where descid_chr = ?
   and hjalririaid_chr = ?", p_strOperator, p_strRecordID, p_strHjalririaID);
        }
    }
}
