using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Charge.Assist;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Ipd.Charge.Gui
{
    /// <summary>
    /// 出院结算(frmLeaveCharge)的控制器: 按住院号找病人(m_lngGetPatientinfoByNO), 未结算费用按核算分类(m_lngGetFeeCatByDeptClass),
    /// 预交金单(216 m_lngGetPrepayByRegID)与余额, 收费员的下一张发票号(m_lngGetOperInvoNO, 类型 1); 结算(m_lngReckoning 明细重载)后登记用过的发票号
    /// </summary>
    public class clsCtl_LeaveCharge : clsController_Base
    {
        private frmLeaveCharge m_objViewer;
        protected readonly clsDcl_Charge m_objDomain = new clsDcl_Charge();
        public DataRow m_drPatient;
        public DataTable m_dtbCategory;
        public DataTable m_dtbPrePay;
        public decimal m_decTotal;
        public decimal m_decPrePay;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmLeaveCharge)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 住院号的最近一次住院, 它有效而未结的费用按核算分类汇总, 预交金单与有效未清的预交金合计; 找不到时返回提示
        /// </summary>
        public string m_strFind(string p_strInpatientID)
        {
            m_drPatient = null;
            m_decTotal = 0;
            m_decPrePay = 0;
            DataTable dtb;
            if (m_objDomain.m_lngGetPatientinfoByNO(p_strInpatientID.Trim(), out dtb, 0, 0) <= 0 || dtb == null || dtb.Rows.Count == 0)
            {
                return "没有这个住院号的病人！";
            }
            m_drPatient = dtb.Rows[0];
            string strRegID = m_drPatient["registerid_chr"].ToString();
            m_dtbCategory = new DataTable();
            m_dtbCategory.Columns.Add("typename_vchr");
            m_dtbCategory.Columns.Add("catsum", typeof(decimal));
            m_objDomain.m_lngGetFeeCatByDeptClass(strRegID, 1, 0, out dtb);
            if (dtb != null)
            {
                foreach (DataRow dr in dtb.Rows)
                {
                    string strName = dr["typename_vchr"].ToString() == "" ? "其他" : dr["typename_vchr"].ToString();
                    decimal decSum = Convert.ToDecimal(dr["catsum"]);
                    DataRow[] drCat = m_dtbCategory.Select("typename_vchr = '" + strName + "'");
                    if (drCat.Length > 0) drCat[0]["catsum"] = (decimal)drCat[0]["catsum"] + decSum;
                    else m_dtbCategory.Rows.Add(strName, decSum);
                    m_decTotal += decSum;
                }
            }
            new jalmeDor.Ipd.Base.Gui.clsDcl_Charge().m_lngGetPrepayByRegID(strRegID, 0, out m_dtbPrePay);
            if (m_dtbPrePay != null)
            {
                foreach (DataRow dr in m_dtbPrePay.Rows)
                {
                    if (clsCtl_PrePay.s_strPrePayState(dr) == "有效") m_decPrePay += Convert.ToDecimal(dr["money_dec"]);
                }
            }
            return "";
        }

        /// <summary>
        /// 结算: 先找到病人, 已出院结算(登记 pstatus 3)的不再结算, 发票号要填且未用过; 成功后登记收费员用过的发票号
        /// </summary>
        public string m_strSettle(string p_strInvoiceNo, out string p_strChargeNo)
        {
            p_strChargeNo = "";
            if (m_drPatient == null) return "请先输入住院号找到病人！";
            if (m_drPatient["pstatus_int"].ToString() == "3") return "该病人已出院结算！";
            if (p_strInvoiceNo.Trim() == "") return "请输入发票号！";
            if (m_objDomain.m_blnCheckInvoiceNo(p_strInvoiceNo.Trim())) return "发票号 " + p_strInvoiceNo.Trim() + " 已用过！";
            string strEmpID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            clsBihCharge_VO objCharge = new clsBihCharge_VO
            {
                RegisterID = m_drPatient["registerid_chr"].ToString(), PatientID = m_drPatient["patientid_chr"].ToString(), PayTypeID = m_drPatient["paytypeid_chr"].ToString(),
                CurrAreaID = m_drPatient["areaid_chr"].ToString(), TotalSum = m_decTotal, BillNO = p_strInvoiceNo.Trim(), OperEmp = strEmpID
            };
            string strMsg = m_strReckon(objCharge, out p_strChargeNo);
            if (strMsg != "") return strMsg;
            m_objDomain.m_lngRegOperInvoNO(strEmpID, p_strInvoiceNo.Trim(), 1);
            return "";
        }

        /// <summary>
        /// 结帐类型: 2 出院结算, 中途结算为 1
        /// </summary>
        protected virtual int m_intChargeType { get { return 2; } }

        /// <summary>
        /// 结算走 226 clsCharge.m_lngReckoning 的明细重载(结帐类型 m_intChargeType): 未结(pstatus 1)的费用置已结, 写结算、费用分类、发票、
        /// 发票分类与自付部分的一笔现金支付; 出院结算另冲掉有效未清的预交金(isclear 1)并出院: 登记出院结算, 离院记录, 床位空出.
        /// 出院时没有未结的费用, 只办出院(226 m_lngReckoning(clsBihCharge_VO))
        /// </summary>
        protected virtual string m_strReckon(clsBihCharge_VO p_objCharge, out string p_strChargeNo)
        {
            p_strChargeNo = "";
            DataTable dtSource;
            m_objDomain.m_lngGetChargeItemFee(p_objCharge.RegisterID, 1, out dtSource);
            if (dtSource == null || dtSource.Rows.Count == 0)
                return m_intChargeType == 1 ? "没有未结算的费用！" : (m_objDomain.m_lngReckoning(p_objCharge, out p_strChargeNo) > 0 ? "" : "结算失败！");
            Dictionary<string, clsBihChargeCat_VO> dicChargeCat = new Dictionary<string, clsBihChargeCat_VO>();
            Dictionary<string, clsBihInvoiceCat_VO> dicInvoCat = new Dictionary<string, clsBihInvoiceCat_VO>();
            decimal decTotal = 0, decSb = 0;
            foreach (DataRow dr in dtSource.Rows)
            {
                decimal decSum = Math.Round(Convert.ToDecimal(dr["unitprice_dec"]) * Convert.ToDecimal(dr["amount_dec"]), 2);
                decimal decRowSb = Math.Round(decSum * Convert.ToDecimal(dr["precent_dec"]) / 100, 2);
                string strCat = dr["clacarea_chr"] + "|" + dr["calccateid_chr"];
                string strInvCat = dr["invcateid_chr"].ToString();
                if (!dicChargeCat.ContainsKey(strCat)) dicChargeCat[strCat] = new clsBihChargeCat_VO { DeptID = dr["clacarea_chr"].ToString(), ItemCatID = dr["calccateid_chr"].ToString() };
                if (!dicInvoCat.ContainsKey(strInvCat)) dicInvoCat[strInvCat] = new clsBihInvoiceCat_VO { InvoiceNo = p_objCharge.BillNO, ItemCatID = strInvCat };
                dicChargeCat[strCat].TotalSum += decSum;
                dicChargeCat[strCat].AcctSum += decSum - decRowSb;
                dicInvoCat[strInvCat].TotalSum += decSum;
                dicInvoCat[strInvCat].AcctSum += decSum - decRowSb;
                decTotal += decSum;
                decSb += decRowSb;
            }
            p_objCharge.TotalSum = decTotal;
            p_objCharge.SbSum = decSb;
            p_objCharge.AcctSum = decTotal - decSb;
            clsBihInvoice_VO objInvoice = new clsBihInvoice_VO { InvoiceNo = p_objCharge.BillNO, TotalSum = decTotal, SbSum = decSb, AcctSum = decTotal - decSb, Status = 1 };
            ArrayList arrPayment = new ArrayList { new clsBihPayment_VO { PayType = 1, PaySum = decSb } };
            ArrayList arrPrePayID = new ArrayList();
            if (m_intChargeType == 2 && m_dtbPrePay != null)
            {
                foreach (DataRow dr in m_dtbPrePay.Rows)
                {
                    if (clsCtl_PrePay.s_strPrePayState(dr) == "有效") arrPrePayID.Add(dr["prepayid_chr"].ToString());
                }
            }
            string strPrePayID;
            return m_objDomain.m_lngReckoning(dtSource, 0, new ArrayList(), p_objCharge, new ArrayList(dicChargeCat.Values), objInvoice, new List<clsBihInvoiceCat_VO>(dicInvoCat.Values),
                arrPayment, arrPrePayID.Count > 0 ? 1 : 0, arrPrePayID, m_intChargeType, null, null, false, out p_strChargeNo, out strPrePayID) > 0 ? "" : "结算失败！";
        }

        protected virtual string m_strAfterSettle { get { return "   床位已空出"; } }

        internal void m_mthFind()
        {
            m_objViewer.m_lsvCategory.Items.Clear();
            m_objViewer.m_lsvPrePay.Items.Clear();
            m_objViewer.m_lblPatient.Text = "";
            m_objViewer.m_lblBalance.Text = "";
            m_objViewer.m_lblResult.Text = "";
            m_objViewer.m_btnSettle.Enabled = false;
            string strMsg = m_strFind(m_objViewer.m_txtInpatientID.Text);
            if (strMsg != "")
            {
                MessageBox.Show(strMsg);
                return;
            }
            m_mthShow();
            string strInvoiceNo;
            m_objDomain.m_lngGetOperInvoNO(clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, 1, out strInvoiceNo);
            m_objViewer.m_txtInvoiceNo.Text = strInvoiceNo;
            m_objViewer.m_btnSettle.Enabled = true;
        }

        private void m_mthShow()
        {
            m_objViewer.m_lsvCategory.Items.Clear();
            m_objViewer.m_lsvPrePay.Items.Clear();
            m_objViewer.m_lblPatient.Text = clsCtl_PrePay.s_strPatientLine(m_drPatient)
                + (m_drPatient["pstatus_int"].ToString() == "3" ? "  (已出院结算)" : "");
            foreach (DataRow dr in m_dtbCategory.Rows)
            {
                m_objViewer.m_lsvCategory.Items.Add(new ListViewItem(new string[] { dr["typename_vchr"].ToString(), ((decimal)dr["catsum"]).ToString("0.00") }));
            }
            if (m_dtbPrePay != null)
            {
                foreach (DataRow dr in m_dtbPrePay.Rows)
                {
                    m_objViewer.m_lsvPrePay.Items.Add(new ListViewItem(new string[] { dr["prepayinv_vchr"].ToString(), Convert.ToDecimal(dr["money_dec"]).ToString("0.00"), dr["create_dat"].ToString(),
                        clsCtl_PrePay.s_strPrePayState(dr) }));
                }
            }
            decimal decBalance = m_decPrePay - m_decTotal;
            m_objViewer.m_lblBalance.Text = "费用合计: " + m_decTotal.ToString("0.00") + "   预交金: " + m_decPrePay.ToString("0.00") + "   " + (decBalance >= 0 ? "应退: " : "应补: ") + Math.Abs(decBalance).ToString("0.00");
        }

        internal void m_mthSettle()
        {
            string strChargeNo;
            string strInvoiceNo = m_objViewer.m_txtInvoiceNo.Text.Trim();
            string strMsg = m_strSettle(strInvoiceNo, out strChargeNo);
            if (strMsg != "")
            {
                MessageBox.Show(strMsg);
                return;
            }
            m_objViewer.m_lblResult.Text = "结算成功  结算号: " + strChargeNo + "  发票号: " + strInvoiceNo + "\r\n" + m_objViewer.m_lblBalance.Text + m_strAfterSettle;
            m_strFind(m_drPatient["inpatientid_chr"].ToString());
            m_mthShow();
            m_objViewer.m_btnSettle.Enabled = false;
            MessageBox.Show(m_objViewer.Text + "成功，发票号：" + strInvoiceNo);
        }
    }
}
