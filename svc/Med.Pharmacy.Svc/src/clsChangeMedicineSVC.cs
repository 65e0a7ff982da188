using System;
using System.Collections;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Med.Pharmacy.Svc
{
    /// <summary>
    /// 门诊药房变药(297 frmChangeMedicine): 药师审方时换下的药与补上的药记入 t_opr_changemedicine
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsChangeMedicineSVC : clsMiddleTierBase
    {
        /// <summary>
        /// 确认变药: p_dtbInfo 每行(变药后的药品: 处方号、病人、收费项目、单价、数量、金额、变药标志、归属人、操作人)记一条变药记录, 记录号取自 seq_opr_changemedicine;
        /// p_alAddMedicineArr / p_alUpdateMedicineArr 为所换下的原处方行(收费项目来源与行号), 只作界面的勾选, 不另记
        /// </summary>
        [AutoComplete]
        public long m_blnConfirmChangeMedicine(IPrincipal p_objPrincipal, DataTable p_dtbInfo, ArrayList p_alAddMedicineArr, ArrayList p_alUpdateMedicineArr, bool m_blnByEmpNo,
            enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            long lngRes = 1;
            DateTime dtmNow = DateTime.Now;
            foreach (DataRow dr in p_dtbInfo.Rows)
            {
                Func<string, object> fncValue = p_strColumn => p_dtbInfo.Columns.Contains(p_strColumn) && dr[p_strColumn] != DBNull.Value ? dr[p_strColumn] : null;
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_changemedicine (seriesid_int, hjalririaid_chr, outpatrecipeid_chr, patientid_chr, name_vchr, itemid_chr, itemname_vchr,
       price_mny, qty_dec, tolprice_mny, changeflag_int, holder_chr, operator_chr, operate_dat)
values (seq_opr_changemedicine.nextval, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", p_strHjalririaID, fncValue("OUTPATRECIPEID_CHR"), fncValue("PATIENTID_CHR"), fncValue("NAME_VCHR"),
                    fncValue("ITEMID_CHR"), fncValue("ITEMNAME_VCHR"), fncValue("PRICE_MNY"), fncValue("QTY_DEC"), fncValue("TOLPRICE_MNY"), fncValue("CHANGEFLAG_INT") ?? 1,
                    fncValue("HOLDER_CHR"), fncValue("OPERATOR_CHR"), dtmNow);
                if (lngRes <= 0) break;
            }
            return lngRes;
        }
    }
}
