using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Charge.Gui
{
    /// <summary>
    /// 预交金(frmPrePay)的控制器: 按住院号找病人(217 m_lngGetPatientinfoByNO), 列预交金单(m_lngGetPrepayByRegID)与余额(病人透支信息),
    /// 检查金额与收据号(m_blnCheckPrepayBillNo), 交款(clsDomainControl_PrePay.m_lngAddPrePay), 登记收费员用过的预交金收据号(类型 2)
    /// </summary>
    public class clsCtl_PrePay : clsController_Base
    {
        private frmPrePay m_objViewer;
        private readonly clsDomainControl_PrePay m_objDomain = new clsDomainControl_PrePay();
        private readonly jalmeDor.Ipd.Base.Gui.clsDcl_Charge m_objCharge = new jalmeDor.Ipd.Base.Gui.clsDcl_Charge();
        private static readonly string[] s_strCuyCate = { "", "现金", "支票", "银行卡", "汇款", "其他" };
        private DataRow m_drPatient;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmPrePay)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 按住院号找病人的最近一次住院, 列出他的预交金
        /// </summary>
        internal void m_mthFind()
        {
            m_drPatient = null;
            m_objViewer.m_btnSave.Enabled = false;
            m_objViewer.m_lsvPrePay.Items.Clear();
            m_objViewer.m_lblPatient.Text = "";
            m_objViewer.m_lblBalance.Text = "";
            DataTable dtb;
            if (m_objCharge.m_lngGetPatientinfoByNO(m_objViewer.m_txtInpatientID.Text.Trim(), out dtb, 0, 0) <= 0 || dtb == null || dtb.Rows.Count == 0)
            {
                MessageBox.Show("没有这个住院号的病人！");
                return;
            }
            m_drPatient = dtb.Rows[0];
            m_objViewer.m_lblPatient.Text = s_strPatientLine(m_drPatient);
            m_objViewer.m_btnSave.Enabled = true;
            m_mthListPrePay();
        }

        /// <summary>
        /// 病人行: 住院号 姓名 性别 入院时间 (m_lngGetPatientinfoByNO 的一行; 预交金、出院结算、费用查询共用)
        /// </summary>
        internal static string s_strPatientLine(DataRow p_drPatient)
        {
            return p_drPatient["inpatientid_chr"] + "  " + p_drPatient["lastname_vchr"] + "  " + p_drPatient["sex_chr"] + "  入院: " + p_drPatient["rysj"];
        }

        /// <summary>
        /// 预交金单的状态: 有效(未清), 已结清, 无效
        /// </summary>
        internal static string s_strPrePayState(DataRow p_drPrePay)
        {
            return p_drPrePay["status_int"].ToString() == "1" ? (p_drPrePay["isclear_int"].ToString() == "1" ? "已结清" : "有效") : "无效";
        }

        private void m_mthListPrePay()
        {
            m_objViewer.m_lsvPrePay.Items.Clear();
            DataTable dtb;
            m_objCharge.m_lngGetPrepayByRegID(m_drPatient["registerid_chr"].ToString(), 0, out dtb);
            if (dtb != null)
            {
                foreach (DataRow dr in dtb.Rows)
                {
                    int intCuyCate = Convert.ToInt32(dr["cuycate_int"] == DBNull.Value ? 0 : dr["cuycate_int"]);
                    m_objViewer.m_lsvPrePay.Items.Add(new ListViewItem(new string[] { dr["prepayinv_vchr"].ToString(), Convert.ToDecimal(dr["money_dec"]).ToString("0.00"),
                        intCuyCate > 0 && intCuyCate < s_strCuyCate.Length ? s_strCuyCate[intCuyCate] : "", dr["create_dat"].ToString(),
                        s_strPrePayState(dr), dr["prepayid_chr"].ToString() }));
                }
            }
            clsOverDraftVO[] objArr;
            new jalmeDor.Ipd.Charge.Assist.clsDcl_OverDraft().m_lngGetOverDraftInfo(m_drPatient["deptid_chr"].ToString(), m_drPatient["inpatientid_chr"].ToString(), 9999, out objArr);
            clsOverDraftVO objVO = objArr == null ? null : Array.Find(objArr, o => o.m_strRegisterID == m_drPatient["registerid_chr"].ToString());
            if (objVO != null)
            {
                m_objViewer.m_lblBalance.Text = "预交金: " + objVO.m_dcmPrepay.ToString("0.00") + "   总费用: " + objVO.m_dcmTotalMoney.ToString("0.00") + "   余额: " + objVO.m_dcmRemain.ToString("0.00");
            }
        }

        /// <summary>
        /// 预交金额: 空、不是数字或不大于 0 时不收
        /// </summary>
        public static string s_strCheckMoney(string p_strMoney, out decimal p_decMoney)
        {
            p_decMoney = 0;
            if (p_strMoney.Trim() == "")
            {
                return "请输入预交金额！";
            }
            if (!decimal.TryParse(p_strMoney.Trim(), out p_decMoney) || p_decMoney <= 0)
            {
                return "预交金额格式不对，请改正！";
            }
            return "";
        }

        /// <summary>
        /// 交预交金: 金额、收据号检查后写预交金单, 再登记收费员用过的收据号, 重列
        /// </summary>
        internal void m_mthSave()
        {
            decimal decMoney;
            string strCheck = s_strCheckMoney(m_objViewer.m_txtMoney.Text, out decMoney);
            string strInvoiceNo = m_objViewer.m_txtInvoiceNo.Text.Trim();
            if (strCheck == "" && strInvoiceNo == "")
            {
                strCheck = "请输入收据号！";
            }
            else if (strCheck == "" && !m_objCharge.m_blnCheckPrepayBillNo(strInvoiceNo, 0))
            {
                strCheck = "收据号 " + strInvoiceNo + " 已用过！";
            }
            if (strCheck != "")
            {
                MessageBox.Show(strCheck);
                return;
            }
            string strEmpID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            string strPrePayID;
            long lngRes = m_objDomain.m_lngAddPrePay(new clsT_opr_bih_prepay_VO
            {
                m_strPATIENTID_CHR = m_drPatient["patientid_chr"].ToString(), m_strREGISTERID_CHR = m_drPatient["registerid_chr"].ToString(),
                m_strAREAID_CHR = m_drPatient["areaid_chr"].ToString(), m_strPatientName = m_drPatient["lastname_vchr"].ToString(),
                m_dblMONEY_DEC = (double)decMoney, m_intCUYCATE_INT = m_objViewer.m_cboCuyCate.SelectedIndex + 1, m_intPAYTYPE_INT = 1, m_intSTATUS_INT = 1,
                m_strPREPAYINV_VCHR = strInvoiceNo, m_strCREATORID_CHR = strEmpID
            }, out strPrePayID);
            if (lngRes > 0)
            {
                m_objCharge.m_lngRegOperInvoNO(strEmpID, strInvoiceNo, 2);
                m_mthListPrePay();
                m_objViewer.m_txtMoney.Text = "";
                m_objViewer.m_txtInvoiceNo.Text = "";
                MessageBox.Show("交款成功，收据号：" + strInvoiceNo + "，金额：" + decMoney.ToString("0.00"));
            }
            else
            {
                MessageBox.Show("交款失败！");
            }
        }
    }
}
