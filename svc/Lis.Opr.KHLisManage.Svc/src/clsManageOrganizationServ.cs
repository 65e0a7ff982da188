using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Lis.ValueObject;

namespace Lis.Opr.KHLisManage.Svc
{
    /// <summary>
    /// 外送机构维护与外送统计(252 inf_clsManageOrganizationServ): 机构 t_lis_kh_org, 机构项目 t_lis_kh_orgitem(项目取自检验项目字典
    /// t_bse_lis_check_item), 外送标本 t_lis_kh_orgsample
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsManageOrganizationServ : clsMiddleTierBase
    {
        /// <summary>
        /// 在用的机构, 及可外送的全部检验项目
        /// </summary>
        [AutoComplete]
        public long m_lngGetInitInfo(out DataTable dtOrg, out DataTable dtAllItem, string strHjalririaid)
        {
            dtAllItem = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select orgid_vchr, org_name_vchr, comment_vchr, hjalririaid_vchr from t_lis_kh_org
 where hjalririaid_vchr = ? and state_int = 1 order by orgid_vchr", out dtOrg, strHjalririaid);
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery(@"select check_item_id_chr as itemid_vchr, check_item_name_vchr as item_name_vchr, to_char(itemprice_mny) as item_price_vchr
  from t_bse_lis_check_item where hjalririaid_chr = ? order by check_item_id_chr", out dtAllItem, strHjalririaid);
            }
            return lngRes;
        }

        /// <summary>
        /// 新机构及其项目; 机构标识由序列取得
        /// </summary>
        [AutoComplete]
        public long m_lngSaveOrgInfo(ref clsOrg objOrg, clsOrgItem[] objOrgItemArr, string strHjalririaid)
        {
            DataTable dtbSeq;
            long lngRes = clsParameterSqlTool.s_lngQuery("select nextval('seq_lis_kh_org')", out dtbSeq);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            objOrg.strOrgid = dtbSeq.Rows[0][0].ToString().PadLeft(4, '0');
            lngRes = clsParameterSqlTool.s_lngExecute("insert into t_lis_kh_org (orgid_vchr, hjalririaid_vchr, org_name_vchr, comment_vchr, state_int) values (?, ?, ?, ?, 1)",
                objOrg.strOrgid, strHjalririaid, objOrg.strOrgName, objOrg.strComment);
            return lngRes > 0 ? m_lngSaveItems(objOrg.strOrgid, objOrgItemArr, strHjalririaid) : lngRes;
        }

        /// <summary>
        /// 修改机构, 其项目换为所给的项目
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateOrgInfo(clsOrg objOrg, clsOrgItem[] objOrgItemArr, string strHjalririaid)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_lis_kh_org set org_name_vchr = ?, comment_vchr = ? where orgid_vchr = ? and hjalririaid_vchr = ?",
                objOrg.strOrgName, objOrg.strComment, objOrg.strOrgid, strHjalririaid);
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_lis_kh_orgitem where orgid_vchr = ? and hjalririaid_vchr = ?", objOrg.strOrgid, strHjalririaid);
            }
            return lngRes > 0 ? m_lngSaveItems(objOrg.strOrgid, objOrgItemArr, strHjalririaid) : lngRes;
        }

        private static long m_lngSaveItems(string p_strOrgid, clsOrgItem[] p_objOrgItemArr, string p_strHjalririaid)
        {
            long lngRes = 1;
            foreach (clsOrgItem objItem in p_objOrgItemArr ?? new clsOrgItem[0])
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_lis_kh_orgitem (orgid_vchr, itemid_vchr, hjalririaid_vchr, item_name_vchr, item_price_vchr) values (?, ?, ?, ?, ?)",
                    p_strOrgid, objItem.strItemid, p_strHjalririaid, objItem.strItemName, objItem.strPrice);
                if (lngRes <= 0)
                {
                    throw new Exception("保存外送项目失败: " + objItem.strItemid);
                }
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetOrgItemInfo(string strOrgid, out DataTable dtOrgItem, string strHjalririaid)
        {
            return clsParameterSqlTool.s_lngQuery(@"select orgid_vchr, itemid_vchr, item_name_vchr, item_price_vchr from t_lis_kh_orgitem
 where orgid_vchr = ? and hjalririaid_vchr = ? order by itemid_vchr", out dtOrgItem, strOrgid, strHjalririaid);
        }

        /// <summary>
        /// 停用机构
        /// </summary>
        [AutoComplete]
        public long m_lngDelOrg(string strOrgid, string strHjalririaid)
        {
            return clsParameterSqlTool.s_lngExecute("update t_lis_kh_org set state_int = 0 where orgid_vchr = ? and hjalririaid_vchr = ?", strOrgid, strHjalririaid);
        }

        /// <summary>
        /// 外送统计: 起止时间内送到各机构(或所给机构)的标本, 按机构与项目的例数(total)与金额(amount)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrgInfo(string strDateFrom, string strDateTo, string strOrgid, out DataTable dtOrgInfo, string strHjalririaID)
        {
            List<object> lstParm = new List<object> { strHjalririaID, Convert.ToDateTime(strDateFrom), Convert.ToDateTime(strDateTo) };
            string strFilter = "";
            if (!string.IsNullOrEmpty(strOrgid))
            {
                strFilter = " and o.orgid_vchr = ?";
                lstParm.Add(strOrgid);
            }
            return clsParameterSqlTool.s_lngQuery(@"select o.orgid_vchr, g.org_name_vchr, i.itemid_vchr, i.item_name_vchr, count(*) as total,
       sum(nvl(to_number(nullif(i.item_price_vchr, '')), 0)) as amount
  from t_lis_kh_orgsample o
  join t_lis_kh_org g on g.orgid_vchr = o.orgid_vchr and g.hjalririaid_vchr = o.hjalririaid_vchr
  join t_opr_lis_app_sample_relation r on r.sample_id_chr = o.sample_id_chr and r.hjalririaid_chr = o.hjalririaid_vchr
  join t_opr_lis_app_check_item e on e.application_id_chr = r.application_id_chr and e.hjalririaid_chr = r.hjalririaid_chr
  join t_lis_kh_orgitem i on i.orgid_vchr = o.orgid_vchr and i.itemid_vchr = e.check_item_id_chr and i.hjalririaid_vchr = o.hjalririaid_vchr
 where o.hjalririaid_vchr = ? and o.send_dat between ? and ?" + strFilter + @"
 group by o.orgid_vchr, g.org_name_vchr, i.itemid_vchr, i.item_name_vchr
 order by o.orgid_vchr, i.itemid_vchr", out dtOrgInfo, lstParm.ToArray());
        }
    }
}
