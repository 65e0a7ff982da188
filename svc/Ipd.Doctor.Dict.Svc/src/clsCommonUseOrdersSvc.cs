using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Doctor.Dict.Svc
{
    /// <summary>
    /// 常用医嘱目录(227 Inf_clsCommonUseOrdersSvc, clsDcl_CommonUseOrders): 医嘱字典的查找与医生的常用医嘱(t_aid_comuseorderdic,
    /// 医嘱录入"存为常用医嘱"写的同一张表)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCommonUseOrdersSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 医嘱字典的列: ID、编码、名称、类别名(ordercate)、收费项目名(item)、执行科室(execdept_chr, execdept)、药品无库存限量标志、状态
        /// </summary>
        private const string c_strOrderDicSelect = @"select a.orderdicid_chr, a.usercode_chr, a.name_chr, a.pycode_chr, a.wbcode_chr, a.ordercateid_chr,
       c.name_chr as ordercate, ci.itemname_vchr as item, ed.execdeptid_chr as execdept_chr, d.deptname_vchr as execdept,
       nvl(m.ipnoqtyflag_int, 0) as ipnoqtyflag_int, a.status_int
  from t_bse_bih_orderdic a
  left join t_aid_bih_ordercate c on c.ordercateid_chr = a.ordercateid_chr and c.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_chargeitem ci on ci.itemid_chr = a.itemid_chr and ci.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_medicine m on m.medicineid_chr = ci.itemsrcid_vchr and m.hjalririaid_chr = ci.hjalririaid_chr
  left join (select orderdicid_chr, hjalririaid_chr, min(execdeptid_chr) as execdeptid_chr
               from t_bse_bih_orderdic_execdept group by orderdicid_chr, hjalririaid_chr) ed
         on ed.orderdicid_chr = a.orderdicid_chr and ed.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = ed.execdeptid_chr and d.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ?
   and nvl(a.deleted_int, 0) = 0
   and a.name_chr is not null";

        /// <summary>
        /// 医嘱字典的在用项目(首次载入 1 与各类别 0 同样全部列出)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderdic(IPrincipal p_objPrincipal, out DataTable dtbResult, int m_intQueryType, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strOrderDicSelect + " and nvl(a.status_int, 1) = 1 order by a.usercode_chr", out dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 一个医嘱类别的在用项目: 唯一的调用者(类别下拉框)交来的是类别ID
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderdicByName(IPrincipal p_objPrincipal, string p_strName, out DataTable dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strOrderDicSelect + " and nvl(a.status_int, 1) = 1 and a.ordercateid_chr = ? order by a.usercode_chr",
                out dtbResult, p_strHjalririaID, p_strName);
        }

        /// <summary>
        /// 医嘱类别(t_aid_bih_ordercate)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderCate(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select ordercateid_chr, name_chr from t_aid_bih_ordercate where hjalririaid_chr = ? order by orderseq_int, ordercateid_chr",
                out dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 按编码、名称、五笔码或拼音码(p_strCondition 为列名, 只认这四列)包含 p_strContent 查找; 类别为空时不限
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderdicByCondtion(IPrincipal p_objPrincipal, string ORDERCATEID_CHR, string p_strCondition, string p_strContent, out DataTable dtbResult, string p_strHjalririaID)
        {
            dtbResult = new DataTable();
            string strColumn = (p_strCondition ?? "").Trim().ToLower();
            if (Array.IndexOf(new string[] { "usercode_chr", "name_chr", "wbcode_chr", "pycode_chr" }, strColumn) < 0) return -1;
            List<object> lstValue = new List<object> { p_strHjalririaID, "%" + (p_strContent ?? "").ToLower() + "%" };
            string strSQL = c_strOrderDicSelect + " and nvl(a.status_int, 1) = 1 and lower(a." + strColumn + ") like ?";
            if (!string.IsNullOrEmpty(ORDERCATEID_CHR))
            {
                strSQL += " and a.ordercateid_chr = ?";
                lstValue.Add(ORDERCATEID_CHR);
            }
            return clsParameterSqlTool.s_lngQuery(strSQL + " order by a.usercode_chr", out dtbResult, lstValue.ToArray());
        }

        /// <summary>
        /// 医生的常用医嘱: 字典的列加上常用医嘱的科室、类型、权限(0 个人)、创建者与时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetCommonUseOrderdic(IPrincipal p_objPrincipal, string m_strEmpID, out DataTable dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select u.orderdicid_chr, a.usercode_chr, a.name_chr, c.name_chr as ordercate, ci.itemname_vchr as item,
       u.deptid_chr, d.deptname_vchr as execdept, u.type_int, u.privilege_int, decode(u.privilege_int, 0, '个人', '科室') as privilege_name,
       u.createrid_chr, u.create_dat, nvl(m.ipnoqtyflag_int, 0) as ipnoqtyflag_int, a.status_int
  from t_aid_comuseorderdic u
  join t_bse_bih_orderdic a on a.orderdicid_chr = u.orderdicid_chr and a.hjalririaid_chr = u.hjalririaid_chr
  left join t_aid_bih_ordercate c on c.ordercateid_chr = a.ordercateid_chr and c.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_chargeitem ci on ci.itemid_chr = a.itemid_chr and ci.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_medicine m on m.medicineid_chr = ci.itemsrcid_vchr and m.hjalririaid_chr = ci.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = u.deptid_chr and d.hjalririaid_chr = u.hjalririaid_chr
 where u.createrid_chr = ?
   and u.hjalririaid_chr = ?
 order by u.create_dat, u.seqid_chr", out dtbResult, m_strEmpID, p_strHjalririaID);
        }

        /// <summary>
        /// 保存常用医嘱: 先删去删除表的项目(创建者、医嘱、科室), 再把目录中尚未存的项目加上(类型 strType)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveCommonUseOrder(IPrincipal p_objPrincipal, DataTable m_objDtSource, DataTable m_objDtDelete, string strType, string p_strHjalririaID)
        {
            long lngRes = 1;
            if (m_objDtDelete != null)
            {
                foreach (DataRow dr in m_objDtDelete.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted) continue;
                    lngRes = clsParameterSqlTool.s_lngExecute(@"delete from t_aid_comuseorderdic
 where createrid_chr = ? and orderdicid_chr = ? and nvl(deptid_chr, ' ') = ? and hjalririaid_chr = ?",
                        dr["createrid_chr"].ToString(), dr["orderdicid_chr"].ToString(), s_strDept(dr), p_strHjalririaID);
                    if (lngRes <= 0) return lngRes;
                }
            }
            if (m_objDtSource == null) return lngRes;
            int intType;
            int.TryParse(strType, out intType);
            foreach (DataRow dr in m_objDtSource.Rows)
            {
                if (dr.RowState == DataRowState.Deleted) continue;
                DataTable dtbExist;
                lngRes = clsParameterSqlTool.s_lngQuery(@"select count(1) as cnt from t_aid_comuseorderdic
 where createrid_chr = ? and orderdicid_chr = ? and nvl(deptid_chr, ' ') = ? and hjalririaid_chr = ?", out dtbExist,
                    dr["createrid_chr"].ToString(), dr["orderdicid_chr"].ToString(), s_strDept(dr), p_strHjalririaID);
                if (lngRes <= 0) return lngRes;
                if (Convert.ToInt32(dtbExist.Rows[0]["cnt"]) > 0) continue;
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_aid_comuseorderdic
  (seqid_chr, deptid_chr, orderdicid_chr, createrid_chr, des_vchr, create_dat, privilege_int, type_int, hjalririaid_chr)
values (lpad(to_char(seq_comuseorderdic.nextval), 10, '0'), ?, ?, ?, null, sysdate, 0, ?, ?)",
                    dr["deptid_chr"].ToString(), dr["orderdicid_chr"].ToString(), dr["createrid_chr"].ToString(), intType, p_strHjalririaID);
                if (lngRes <= 0) return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 常用医嘱的科室, 空时按 ' ' 比较(同 nvl(deptid_chr, ' '))
        /// </summary>
        private static string s_strDept(DataRow p_dr)
        {
            string strDept = p_dr["deptid_chr"].ToString();
            return strDept.Length == 0 ? " " : strDept;
        }
    }
}
