using System;
using System.Data;
using System.EnterpriseServices;

namespace jalmeDor.Opd.Print.Invoice.Svc
{
    // 集约医疗医保 (301 clsChargeInvoicePrinter_DALBERIA / clsRegisterInvoicePrint_DALBERIA) 的结算与应急记账记录。
    // 这些记录由医保接口 Ins.JYYLYB.Gui.dll 记下，那个接口不在任何部分中，本程序的表里也没有它的结算：
    // 查询答出没有记录 (两张空表，列为打印所读的列)，打印便走普通发票格式。
    public partial class clsSvc_ChargeInvoicePrinter_3Y
    {
        private static void s_mthEmptyJYYLYB(out DataTable p_dtbResult, out DataTable p_dtYJJZ)
        {
            p_dtbResult = new DataTable();
            foreach (string strCol in new[] { "jslsh", "register", "ybdictname_chr", "setlday", "yblx", "cardinfo", "feepay", "zfyf", "cdyf", "feetotal" })
                p_dtbResult.Columns.Add(strCol);
            p_dtYJJZ = new DataTable();
            foreach (string strCol in new[] { "register", "oprdate", "cardinfo", "tczj", "zfa", "zfd" })
                p_dtYJJZ.Columns.Add(strCol);
        }

        /// <summary>
        /// 集约医疗医保发票查询 (type 1: p_strInvoiceno 为收费号，0: 发票号)：本程序没有集约医疗医保的结算记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetJYYLYBCharge(string p_strInvoiceno, string p_strHjalririaID, int type, out DataTable p_dtbResult, out DataTable p_dtYJJZ)
        {
            s_mthEmptyJYYLYB(out p_dtbResult, out p_dtYJJZ);
            return 1;
        }

        /// <summary>
        /// 集约医疗挂号医保发票查询：本程序没有集约医疗医保的结算记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetJYYLYBRegister(string p_strRegisterID, string p_strHjalririaID, out DataTable p_dtbResult, out DataTable p_dtYJJZ)
        {
            s_mthEmptyJYYLYB(out p_dtbResult, out p_dtYJJZ);
            return 1;
        }
    }
}
