using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Valrilor.ElectronicInvoice.Svc
{
    /// <summary>
    /// 电子票据的设置写入：平台参数（t_sys_config）与收费分类、支付方式、医保类别、挂号费用对平台编码的对照（t_ele_*）；每行有则改、无则加
    /// </summary>
    public partial class ElectronicInvoiceRequired
    {
        private static string m_strText(DataRow p_dr, string p_strColumn)
        {
            return p_dr.Table.Columns.Contains(p_strColumn) ? p_dr[p_strColumn].ToString() : null;
        }

        /// <summary>
        /// 每行执行一次（参数由行给出），有一行失败即停
        /// </summary>
        private static long m_lngSaveEachRow(DataTable p_dtInput, string p_strSql, Func<DataRow, object[]> p_fnParams)
        {
            long lngRes = 1;
            foreach (DataRow dr in p_dtInput.Rows)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(p_strSql, p_fnParams(dr));
                if (lngRes <= 0) break;
            }
            return lngRes;
        }

        /// <summary>
        /// 平台参数（行：code_vchr, value_vchr，类型 type_vchr 不给时为 DZPJ）
        /// </summary>
        [AutoComplete]
        public long m_lngSaveEleInvoiceConfig(DataTable dtInput, string hjalririaId)
        {
            return m_lngSaveEachRow(dtInput, @"insert into t_sys_config (type_vchr, code_vchr, hjalririaid_chr, value_vchr, status_int) values (?, ?, ?, ?, 1)
                                                            on conflict (type_vchr, code_vchr, hjalririaid_chr) do update set value_vchr = excluded.value_vchr",
                dr => new object[] { string.IsNullOrEmpty(m_strText(dr, "type_vchr")) ? "DZPJ" : m_strText(dr, "type_vchr"), m_strText(dr, "code_vchr"), hjalririaId, m_strText(dr, "value_vchr") });
        }

        /// <summary>
        /// 收费分类的票据项目（行：typeid_chr, ebillcode_chr, ebillname_chr；分类的门诊/住院取自 t_bse_chargeitemextype）
        /// </summary>
        [AutoComplete]
        public long SaveInvoiceChargeCategory(DataTable dtInput, string hjalririaId)
        {
            return m_lngSaveEachRow(dtInput, @"insert into t_ele_invoicecategory (typeid_chr, flag_int, hjalririaid_chr, ebillcode_chr, ebillname_chr)
                                                            select t.typeid_chr, t.flag_int, t.hjalririaid_chr, ?, ? from t_bse_chargeitemextype t where t.typeid_chr = ? and t.hjalririaid_chr = ?
                                                            on conflict (typeid_chr, flag_int, hjalririaid_chr) do update set ebillcode_chr = excluded.ebillcode_chr, ebillname_chr = excluded.ebillname_chr",
                dr => new object[] { m_strText(dr, "ebillcode_chr"), m_strText(dr, "ebillname_chr"), m_strText(dr, "typeid_chr"), hjalririaId });
        }

        /// <summary>
        /// 挂号费用项目的票据项目（行：itemid_chr, ebillcode_chr, ebillname_chr）
        /// </summary>
        [AutoComplete]
        public long SaveRegisterChargeType(DataTable dtInput, string hjalririaId)
        {
            return m_lngSaveEachRow(dtInput, @"insert into t_ele_registerchargetype (itemid_chr, hjalririaid_chr, ebillcode_chr, ebillname_chr) values (?, ?, ?, ?)
                                                            on conflict (itemid_chr, hjalririaid_chr) do update set ebillcode_chr = excluded.ebillcode_chr, ebillname_chr = excluded.ebillname_chr",
                dr => new object[] { m_strText(dr, "itemid_chr"), hjalririaId, m_strText(dr, "ebillcode_chr"), m_strText(dr, "ebillname_chr") });
        }

        /// <summary>
        /// 支付方式的平台缴费渠道（行：paytypeid_vchr, ebillcode_chr, ebillname_chr）
        /// </summary>
        [AutoComplete]
        public long SavePayType(DataTable dtInput, string hjalririaId)
        {
            return m_lngSaveEachRow(dtInput, @"insert into t_ele_paytype (paytypeid_vchr, hjalririaid_chr, ebillcode_chr, ebillname_chr) values (?, ?, ?, ?)
                                                            on conflict (paytypeid_vchr, hjalririaid_chr) do update set ebillcode_chr = excluded.ebillcode_chr, ebillname_chr = excluded.ebillname_chr",
                dr => new object[] { m_strText(dr, "paytypeid_vchr"), hjalririaId, m_strText(dr, "ebillcode_chr"), m_strText(dr, "ebillname_chr") });
        }

        /// <summary>
        /// 医保类别的平台自付比例代码（行：typeid_chr, typename_vchr, ebillcode_chr）
        /// </summary>
        [AutoComplete]
        public long SaveMedCareType(DataTable dtInput, string hjalririaId)
        {
            return m_lngSaveEachRow(dtInput, @"insert into t_ele_medcaretype (typeid_chr, hjalririaid_chr, typename_vchr, ebillcode_chr) values (?, ?, ?, ?)
                                                            on conflict (typeid_chr, hjalririaid_chr) do update set typename_vchr = excluded.typename_vchr, ebillcode_chr = excluded.ebillcode_chr",
                dr => new object[] { m_strText(dr, "typeid_chr"), hjalririaId, m_strText(dr, "typename_vchr"), m_strText(dr, "ebillcode_chr") });
        }
    }
}
