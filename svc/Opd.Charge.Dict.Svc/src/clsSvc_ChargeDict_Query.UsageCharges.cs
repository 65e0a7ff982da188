using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Charge.Dict.Svc
{
    /// <summary>
    /// 门诊收费字典查询 (续): 用法的收费项目、用法金额、用法与科室列表 (clsCtl_UsaFilter)
    /// </summary>
    public partial class clsSvc_ChargeDict_Query
    {
        /// <summary>
        /// 用法组里的收费项目 (按行号)
        /// </summary>
        [AutoComplete]
        public long m_GetItemByUsageID(string strUsageID, out clsChargeItem_VO[] p_objResultArr, string p_strHjalririaID)
        {
            p_objResultArr = new clsChargeItem_VO[0];
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select b.itemid_chr, b.itemcode_vchr, b.itemname_vchr, b.itemspec_vchr, b.itemopunit_chr, b.itemipunit_chr, b.itemprice_mny
                                                             from t_bse_chargeitemusagegroup a, t_bse_chargeitem b
                                                            where a.itemid_chr = b.itemid_chr and a.hjalririaid_chr = b.hjalririaid_chr
                                                              and a.usageid_chr = ? and a.hjalririaid_chr = ?
                                                            order by a.rowno_chr", out dt, strUsageID, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            List<clsChargeItem_VO> lst = new List<clsChargeItem_VO>();
            foreach (DataRow dr in dt.Rows)
            {
                clsChargeItem_VO vo = new clsChargeItem_VO();
                vo.m_strItemID = dr["itemid_chr"].ToString().Trim();
                vo.m_strItemCode = dr["itemcode_vchr"].ToString().Trim();
                vo.m_strItemName = dr["itemname_vchr"].ToString().Trim();
                vo.m_strItemSpec = dr["itemspec_vchr"].ToString().Trim();
                vo.m_strOPUNIT = dr["itemopunit_chr"].ToString().Trim();
                vo.m_strIPUNIT = dr["itemipunit_chr"].ToString().Trim();
                vo.m_fltItemPrice = dr["itemprice_mny"] == DBNull.Value ? 0 : Convert.ToSingle(dr["itemprice_mny"]);
                vo.m_strOPPRICE = vo.m_strIPPRICE = vo.m_fltItemPrice.ToString("0.00");
                lst.Add(vo);
            }
            p_objResultArr = lst.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 门诊用法项目金额: 单价 × 数量, 频率类型 1 (按次) 时再乘频率次数
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeClinicUsage(double p_dblPrice, int p_intTIMES, double p_dbleQTY, int p_intType, double p_dblUnitDosage, out double p_dblMoney)
        {
            p_dblMoney = Math.Round(p_dblPrice * p_dbleQTY * (p_intType == 1 ? p_intTIMES : 1), 2);
            return 1;
        }

        /// <summary>
        /// 住院用法项目金额, 同门诊的算法
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeBIHUsage(double p_dblPrice, int p_intTIMES, double p_dbleQTY, int p_intType, double p_dblUnitDosage, out double p_dblMoney)
        {
            return m_lngGetChargeClinicUsage(p_dblPrice, p_intTIMES, p_dbleQTY, p_intType, p_dblUnitDosage, out p_dblMoney);
        }

        /// <summary>
        /// 收费项目用法合计金额: 项目单价 × 数量, intType 1 (按次) 时再乘次数 intNuit
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeUsageTotailMoney(string strITEMID_CHR, int intType, double dblQTY, int intNuit, string p_strHjalririaID, out double dblTotailMoney)
        {
            dblTotailMoney = 0;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select a.itemprice_mny from t_bse_chargeitem a where a.itemid_chr = ? and a.hjalririaid_chr = ?",
                out dt, strITEMID_CHR, p_strHjalririaID);
            if (lngRes > 0 && dt.Rows.Count > 0 && dt.Rows[0]["itemprice_mny"] != DBNull.Value)
                m_lngGetChargeClinicUsage(Convert.ToDouble(dt.Rows[0]["itemprice_mny"]), intNuit, dblQTY, intType, 0, out dblTotailMoney);
            return lngRes;
        }

        /// <summary>
        /// 全部用法 (科室类型选择框所列)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllDepartment(string p_strHjalririaID, out clsBSEUsageType[] p_objResultArr)
        {
            p_objResultArr = new clsBSEUsageType[0];
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select a.usageid_chr, a.usagename_vchr, a.usercode_chr, a.pycode_vchr, a.wbcode_vchr from t_bse_usagetype a where a.hjalririaid_chr = ? order by a.usercode_chr",
                out dt, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            List<clsBSEUsageType> lst = new List<clsBSEUsageType>();
            foreach (DataRow dr in dt.Rows)
            {
                clsBSEUsageType vo = new clsBSEUsageType();
                vo.m_strUsageID = dr["usageid_chr"].ToString().Trim();
                vo.m_strUsageName = dr["usagename_vchr"].ToString().Trim();
                vo.m_strUserCode = dr["usercode_chr"].ToString().Trim();
                vo.m_strPYCODE_VCHR = dr["pycode_vchr"].ToString().Trim();
                vo.m_strWBCODE_VCHR = dr["wbcode_vchr"].ToString().Trim();
                lst.Add(vo);
            }
            p_objResultArr = lst.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 在用科室 (执行科室选择): deptid_chr, deptname_vchr, code_vchr, pycode_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllDepartment(string p_strHjalririaID, out DataTable dtResult)
        {
            return m_lngGetDepartment(null, p_strHjalririaID, out dtResult);
        }

        /// <summary>
        /// 输入码 (代码、拼音码或名称的开头, 空为全部) 对应的在用科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetDepartment(string strFindCode, string p_strHjalririaID, out DataTable dtResult)
        {
            string strSql = @"select a.deptid_chr, a.deptname_vchr, a.code_vchr, a.pycode_chr from t_bse_deptdesc a
                               where a.hjalririaid_chr = ? and a.status_int = 1{0} order by a.code_vchr";
            if (string.IsNullOrEmpty(strFindCode) || strFindCode.Trim() == string.Empty)
                return clsParameterSqlTool.s_lngQuery(string.Format(strSql, ""), out dtResult, p_strHjalririaID);
            string strLike = strFindCode.Trim() + "%";
            return clsParameterSqlTool.s_lngQuery(string.Format(strSql, " and (a.code_vchr like ? or upper(a.pycode_chr) like upper(?) or a.deptname_vchr like ?)"),
                out dtResult, p_strHjalririaID, strLike, strLike, strLike);
        }
    }
}
