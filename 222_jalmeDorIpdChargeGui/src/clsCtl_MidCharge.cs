using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Ipd.Charge.Gui
{
    /// <summary>
    /// 中途结算(frmMidCharge)的控制器: 同出院结算找病人与查发票号, 结算走 226 clsCharge.m_lngReckoning 的明细重载, 结帐类型 1
    /// (t_opr_bih_charge class_int 1, 报表与发票打印的“中途结算”): 未结(pstatus 1)的费用置已结, 写结算、费用分类、发票、发票分类与自付部分的一笔现金支付,
    /// 登记 feestatus 2; 病人仍在院, 床位与预交金不动
    /// </summary>
    public class clsCtl_MidCharge : clsCtl_LeaveCharge
    {
        protected override string m_strAfterSettle { get { return "   病人仍在院"; } }

        protected override string m_strReckon(clsBihCharge_VO p_objCharge, out string p_strChargeNo)
        {
            p_strChargeNo = "";
            DataTable dtSource;
            m_objDomain.m_lngGetChargeItemFee(p_objCharge.RegisterID, 1, out dtSource);
            if (dtSource == null || dtSource.Rows.Count == 0) return "没有未结算的费用！";
            Dictionary<string, clsBihChargeCat_VO> dicChargeCat = new Dictionary<string, clsBihChargeCat_VO>();
            Dictionary<string, clsBihInvoiceCat_VO> dicInvoCat = new Dictionary<string, clsBihInvoiceCat_VO>();
            decimal decTotal = 0, decSb = 0;
            foreach (DataRow dr in dtSource.Rows)
            {
                decimal decSum = Math.Round(Convert.ToDecimal(dr["unitprice_dec"]) * Convert.ToDecimal(dr["amount_dec"]), 2);
                decimal decRowSb = Math.Round(decSum * Convert.ToDecimal(dr["precent_dec"]) / 100, 2);
                string strCat = dr["clacarea_chr"] + "|" + dr["calccateid_chr"];
                if (!dicChargeCat.ContainsKey(strCat)) dicChargeCat[strCat] = new clsBihChargeCat_VO { DeptID = dr["clacarea_chr"].ToString(), ItemCatID = dr["calccateid_chr"].ToString() };
                if (!dicInvoCat.ContainsKey(dr["invcateid_chr"].ToString())) dicInvoCat[dr["invcateid_chr"].ToString()] = new clsBihInvoiceCat_VO { InvoiceNo = p_objCharge.BillNO, ItemCatID = dr["invcateid_chr"].ToString() };
                dicChargeCat[strCat].TotalSum += decSum;
                dicChargeCat[strCat].AcctSum += decSum - decRowSb;
                dicInvoCat[dr["invcateid_chr"].ToString()].TotalSum += decSum;
                dicInvoCat[dr["invcateid_chr"].ToString()].AcctSum += decSum - decRowSb;
                decTotal += decSum;
                decSb += decRowSb;
            }
            p_objCharge.TotalSum = decTotal;
            p_objCharge.SbSum = decSb;
            p_objCharge.AcctSum = decTotal - decSb;
            clsBihInvoice_VO objInvoice = new clsBihInvoice_VO { InvoiceNo = p_objCharge.BillNO, TotalSum = decTotal, SbSum = decSb, AcctSum = decTotal - decSb, Status = 1 };
            ArrayList arrPayment = new ArrayList { new clsBihPayment_VO { PayType = 1, PaySum = decSb } };
            string strPrePayID;
            return m_objDomain.m_lngReckoning(dtSource, 0, new ArrayList(), p_objCharge, new ArrayList(dicChargeCat.Values), objInvoice, new List<clsBihInvoiceCat_VO>(dicInvoCat.Values),
                arrPayment, 0, null, 1, null, null, false, out p_strChargeNo, out strPrePayID) > 0 ? "" : "结算失败！";
        }
    }
}
