using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Charge.Dict.Svc
{
    /// <summary>
    /// 业务层：门诊收费字典查询 (收费项目 t_bse_chargeitem, 用法 t_bse_usagetype, 收费项目用法组 t_bse_chargeitemusagegroup)
    /// 调用者: Opd.Charge.Dict.Gui (clsCtl_UsaFilter: 用法过滤设置)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public partial class clsSvc_ChargeDict_Query : clsMiddleTierBase
    {
        public clsSvc_ChargeDict_Query()
            : base()
        {
            this.strObjectName = "clsSvc_ChargeDict_Query";
        }

        /// <summary>
        /// 在用收费项目 (ID 以 p_strID 开头, 空为全部): ITEMID_CHR, ITEMNAME_VCHR, ITEMCODE_VCHR, ITEMSPEC_VCHR, DOSAGE_DEC, ITEMPRICE_MNY
        /// </summary>
        [AutoComplete]
        public long m_mthFindMedicineByID(string p_strID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            string strSql = @"select a.itemid_chr, a.itemname_vchr, a.itemcode_vchr, a.itemspec_vchr, a.dosage_dec, a.itemprice_mny
                                from t_bse_chargeitem a
                               where a.hjalririaid_chr = ?
                                 and nvl(a.ifstop_int, 0) = 0
                                 {0}
                               order by a.itemcode_vchr";
            // An empty string is NULL to the database (Oracle's rule), so an empty filter leaves its condition out.
            if (string.IsNullOrEmpty(p_strID) || p_strID.Trim() == string.Empty)
            {
                return clsParameterSqlTool.s_lngQuery(strSql.Replace("{0}", ""), out p_dtResult, p_strHjalririaID);
            }
            return clsParameterSqlTool.s_lngQuery(strSql.Replace("{0}", "and a.itemid_chr like ?"), out p_dtResult, p_strHjalririaID, p_strID.Trim() + "%");
        }

        /// <summary>
        /// 收费项目所属的用法 (用法组里有该项目的用法ID)
        /// </summary>
        [AutoComplete]
        public long m_lngGetUsageByItemID(string p_strItemID, string p_strHjalririaID, out List<string> p_glstUsageID)
        {
            p_glstUsageID = new List<string>();
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct a.usageid_chr from t_bse_chargeitemusagegroup a
                                                            where a.itemid_chr = ? and a.hjalririaid_chr = ? order by a.usageid_chr",
                out dt, p_strItemID, p_strHjalririaID);
            if (lngRes > 0 && dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    p_glstUsageID.Add(dr["usageid_chr"].ToString().Trim());
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 全部用法; p_strEx 非空时为附加条件 (如 "and a.usercode_chr like '1%'", 调用方拼写)
        /// </summary>
        [AutoComplete]
        public long m_lngFindAllUsage(out clsUsageType_VO[] p_objResult, string p_strEx, string p_strHjalririaID)
        {
            p_objResult = new clsUsageType_VO[0];
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.usageid_chr, a.usagename_vchr, a.usercode_chr, a.pycode_vchr, a.wbcode_vchr
                                                             from t_bse_usagetype a where a.hjalririaid_chr = ? " + (p_strEx ?? "") + " order by a.usercode_chr",
                out dt, p_strHjalririaID);
            if (lngRes > 0 && dt != null)
            {
                List<clsUsageType_VO> lst = new List<clsUsageType_VO>();
                foreach (DataRow dr in dt.Rows)
                {
                    clsUsageType_VO vo = new clsUsageType_VO();
                    vo.m_strUsageID = dr["usageid_chr"].ToString().Trim();
                    vo.m_strUsageName = dr["usagename_vchr"].ToString().Trim();
                    vo.m_strUsageCode = dr["usercode_chr"].ToString().Trim();
                    vo.m_strUsagePYCODE = dr["pycode_vchr"].ToString().Trim();
                    vo.m_strUsageWBCODE = dr["wbcode_vchr"].ToString().Trim();
                    lst.Add(vo);
                }
                p_objResult = lst.ToArray();
            }
            return lngRes;
        }
    }
}
