using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ins.GDTraceCode.Svc;

namespace jalmeDor.Ins.SYNEVAN.Svc
{
    /// <summary>
    /// 公务员/优惠/职工随员医保中间件查询(201 Inf_clsInsSYNEVANQuery): 人员登记信息与列表
    /// searchType: 0 按身份证号, 1 按姓名, 其他 按单位名称(模糊); 内容为空时列出全部.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public partial class clsSvc_SYNEVAN_Query : clsSvc_GDTraceCodeBase
    {
        private const string c_strGWJCols = @"sfzh_chr as SFZH, xm_vchr as XM, xb_chr as XB, dwmc_vchr as DWMC, ybcb_int as YBCB, dbcb_int as DBCB,
                                               lxcb_int as LXCB, zglb_int as ZGLB, dh_vchr as DH, dlxm_vchr as DLXM, dlsfhm_chr as DLSFHM, dldh_vchr as DLDH,
                                               isby_int as ISBY, je_dec as JE, ljje_dec as LJJE, rowid_vchr as ""rowid"", createdate_dat";
        private const string c_strZJSYCols = @"idcard_chr, name_vchr, sex_chr, dwmc_vchr, dh_vchr, ybcb_int as ybcb, dbcb_int as dbcb, lxcb_int as lxcb,
                                                zglb_int as zglb, isby_int as isby, createdate_dat";
        private const string c_strZJSYAsGWJCols = @"idcard_chr as SFZH, name_vchr as XM, sex_chr as XB, dwmc_vchr as DWMC, ybcb_int as YBCB, dbcb_int as DBCB,
                                                     lxcb_int as LXCB, zglb_int as ZGLB, isby_int as ISBY, 0 as JE, 0 as LJJE";

        public clsSvc_SYNEVAN_Query()
            : base()
        {
            this.strObjectName = "clsSvc_SYNEVAN_Query";
        }

        private static string m_strSearchColumn(int p_intSearchType, string p_strIDCol, string p_strNameCol)
        {
            return p_intSearchType == 0 ? p_strIDCol : (p_intSearchType == 1 ? p_strNameCol : "dwmc_vchr");
        }

        /// <summary>
        /// 列表: 查询内容为空时列出全部, 否则按所选列模糊匹配
        /// </summary>
        private long m_lngQueryList(string p_strSelect, string p_strSearchCol, string p_strSearchContent, string p_strHjalririaID, out DataTable p_dtResult)
        {
            if (string.IsNullOrEmpty(p_strSearchContent))
                return m_lngQuery(p_strSelect + " order by createdate_dat desc", out p_dtResult, p_strHjalririaID);
            return m_lngQuery(p_strSelect + " and " + p_strSearchCol + " like ? order by createdate_dat desc", out p_dtResult, p_strHjalririaID, "%" + p_strSearchContent + "%");
        }

        /// <summary>公务员登记人员</summary>
        [AutoComplete]
        public long m_lngGetPersonInfo(string strSFZH, out DataTable dtResult, string p_strHjalririaID)
        {
            return m_lngQuery("select " + c_strGWJCols + " from t_ins_gwj_person where sfzh_chr = ? and hjalririaid_chr = ?", out dtResult, strSFZH, p_strHjalririaID);
        }

        /// <summary>公务员登记人员列表</summary>
        [AutoComplete]
        public long m_lngGetPersonList(string beginTime, string endTime, int searchType, string searchContent, string p_strHjalririaID, out DataTable dtResult)
        {
            return m_lngQueryList("select " + c_strGWJCols + " from t_ins_gwj_person where hjalririaid_chr = ?", m_strSearchColumn(searchType, "sfzh_chr", "xm_vchr"), searchContent, p_strHjalririaID, out dtResult);
        }

        /// <summary>个人已优惠(报销)金额: 该身份证号有效优惠结算登记的优惠金额合计 yh</summary>
        [AutoComplete]
        public long m_lngGetGWJ_JE(string strSFZH, out DataTable dtResult, string p_strHjalririaID)
        {
            return m_lngQuery("select nvl(sum(yh_dec), 0) as yh from t_ins_gwj_charge where sfzh_chr = ? and hjalririaid_chr = ? and status_int = 1", out dtResult, strSFZH, p_strHjalririaID);
        }

        /// <summary>某发票的优惠结算登记</summary>
        [AutoComplete]
        public long m_lngGetGWJCharge(string m_strInvoiceNO, out DataTable dtResult, string p_strHjalririaID)
        {
            return m_lngQuery(@"select invoiceno_vchr, sfzh_chr, insuranceid_vchr, gwjflag_int, yh_dec as yh, status_int, createdate_dat
                                  from t_ins_gwj_charge where invoiceno_vchr = ? and hjalririaid_chr = ? and status_int = 1", out dtResult, m_strInvoiceNO, p_strHjalririaID);
        }

        /// <summary>
        /// 优惠比例设置: 职工类别 ZGLB, 病种标志 BZ(smallint), 单位 DWMC, 比例 scale, 限额 xe; 三个条件都为空时取全部
        /// </summary>
        [AutoComplete]
        public long m_lngGetPresent(string zglb, string bz, string strDW, out DataTable dtResult, string p_strHjalririaID)
        {
            string strSQL = @"select cast(zglb_int as smallint) as ZGLB, cast(bz_int as smallint) as BZ, dwmc_vchr as DWMC, scale_dec as scale, xe_dec as xe
                                from t_ins_gwj_present where hjalririaid_chr = ?";
            if (string.IsNullOrEmpty(zglb) && string.IsNullOrEmpty(bz) && string.IsNullOrEmpty(strDW))
                return m_lngQuery(strSQL, out dtResult, p_strHjalririaID);
            return m_lngQuery(strSQL + " and zglb_int = ? and bz_int = ? and nvl(dwmc_vchr, '港务局集团') = ?", out dtResult,
                p_strHjalririaID, m_intValue(zglb), m_intValue(bz), string.IsNullOrEmpty(strDW) ? "港务局集团" : strDW);
        }

        private static int m_intValue(string p_strValue)
        {
            int intValue;
            return int.TryParse(p_strValue, out intValue) ? intValue : -1;
        }

        /// <summary>优惠人员登记信息</summary>
        [AutoComplete]
        public long m_lngGetYHPersonInfo(string strSFZH, out DataTable dtResult, string p_strHjalririaID)
        {
            return m_lngQuery("select " + c_strZJSYCols + " from t_ins_yh_person where idcard_chr = ? and hjalririaid_chr = ?", out dtResult, strSFZH, p_strHjalririaID);
        }

        /// <summary>优惠人员列表</summary>
        [AutoComplete]
        public long m_lngGetYHPersonList(string beginTime, string endTime, int searchType, string searchContent, string p_strHjalririaID, out DataTable dtResult)
        {
            return m_lngQueryList("select " + c_strZJSYCols + " from t_ins_yh_person where hjalririaid_chr = ?", m_strSearchColumn(searchType, "idcard_chr", "name_vchr"), searchContent, p_strHjalririaID, out dtResult);
        }

        /// <summary>优惠人员(收费时按公务员人员的列名取)</summary>
        [AutoComplete]
        public long m_lngGetYHPerson(string strSFZH, out DataTable dtResult, string p_strHjalririaID)
        {
            return m_lngQuery("select " + c_strZJSYAsGWJCols + " from t_ins_yh_person where idcard_chr = ? and hjalririaid_chr = ?", out dtResult, strSFZH, p_strHjalririaID);
        }

        /// <summary>职工随员登记信息</summary>
        [AutoComplete]
        public long m_lngGetZJSYPersonInfo(string strSFZH, out DataTable dtResult, string p_strHjalririaID)
        {
            return m_lngQuery("select " + c_strZJSYCols + " from t_ins_zjsy_person where idcard_chr = ? and hjalririaid_chr = ?", out dtResult, strSFZH, p_strHjalririaID);
        }

        /// <summary>职工随员列表</summary>
        [AutoComplete]
        public long m_lngGetZJSYPersonList(string beginTime, string endTime, int searchType, string searchContent, string p_strHjalririaID, out DataTable dtResult)
        {
            return m_lngQueryList("select " + c_strZJSYCols + " from t_ins_zjsy_person where hjalririaid_chr = ?", m_strSearchColumn(searchType, "idcard_chr", "name_vchr"), searchContent, p_strHjalririaID, out dtResult);
        }

        /// <summary>是否本院职工(职工随员登记中本院标志 0)</summary>
        [AutoComplete]
        public long m_lngGetCheckIsbyzg(string m_strIDCard, string p_strHjalririaID, out bool isbyzg)
        {
            DataTable dtResult;
            long lngRes = m_lngQuery("select count(*) as cnt from t_ins_zjsy_person where idcard_chr = ? and hjalririaid_chr = ? and isby_int = 0", out dtResult, m_strIDCard, p_strHjalririaID);
            isbyzg = lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0 && Convert.ToInt32(dtResult.Rows[0]["cnt"]) > 0;
            return lngRes;
        }

        /// <summary>本院职工随员(收费时按公务员人员的列名取)</summary>
        [AutoComplete]
        public long m_lngGetZJSYBYPerson(string strSFZH, out DataTable dtResult, string p_strHjalririaID)
        {
            return m_lngQuery("select " + c_strZJSYAsGWJCols + " from t_ins_zjsy_person where idcard_chr = ? and hjalririaid_chr = ? and isby_int = 0", out dtResult, strSFZH, p_strHjalririaID);
        }
    }
}
