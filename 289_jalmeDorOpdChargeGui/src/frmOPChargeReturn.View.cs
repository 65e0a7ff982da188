using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Valrilor.ElectronicInvoice;

namespace jalmeDor.Opd.Charge.Gui
{
    /// <summary>
    /// View of the refund screen (退费), which the charge screen opens: the file holds only its refund handler
    /// (btnRetun_Click). Written from that handler: the invoice typed into txtfph is read back with its patient,
    /// items and payments (Opd.Charge.Svc m_lngGetChargeInfoByInvoNo); each item row keeps its charged quantity (colsl)
    /// and the quantity that stays charged (colthsl, 0 = refunded), and the settings the handler reads come from the
    /// charge screen's controller.
    /// </summary>
    public partial class frmOPChargeReturn
    {
        #region 控件
        internal TextBox txtfph;
        internal DataGridView dtItem;
        internal Button btnRetun;
        internal Label lblzlkh, lblje, lblzfje, lblName;
        internal Sybase.DataWindow.DataWindowControl dwc;
        #endregion

        #region 变量
        internal frmOPCharge frmMain;
        internal clsInvoice_VO Invoice_VO = new clsInvoice_VO();
        internal DataTable DtPayment = new DataTable();
        internal DataRow drRound;
        internal Hashtable hasRecipeID = new Hashtable();
        internal Hashtable hasOrder = new Hashtable();
        /// <summary>处方号 -> 载入时的发药状态 (退费时中间层核对)</summary>
        internal Hashtable hasOldRecipeStatus = new Hashtable();
        internal ElectronicInvoiceProvider eInvoice;
        internal string strRecipeNo = "";
        internal string m_strCurrentPatientPayType = "";
        internal string m_strCurrentPatientId = "";
        internal string m_strIDCard = "";
        internal string m_strInitRecipeSendStatus = "";
        internal string m_strBankType = "0";
        internal string m_strIP = "";
        internal string m_strCounterNO = "";
        internal string ReturnType = "1";
        internal string YBCity = "001";
        internal string HjalririaName = "";
        internal string BillPrinterName = "";
        internal string RoundingRule = "0";
        internal string RoundingCode = "";
        internal string strInvoiceExpression = "";
        internal ArrayList CMInvoTypeIDArr = new ArrayList();
        internal ArrayList MedInvoCatArr = new ArrayList();
        internal ArrayList ZJCaclCatArr = new ArrayList();
        internal List<string> GzProChargesPayTypeIDArr1 = new List<string>();
        internal List<string> GzProChargesPayTypeIDArr2 = new List<string>();
        internal List<string> m_lstYbPayType0036 = new List<string>();
        internal List<string> m_lstYbPayType0038 = new List<string>();
        internal List<string> m_lstYbPayType4036 = new List<string>();
        internal List<string> m_lstCreateStatusSid_gxgy = new List<string>();
        internal bool IsInvoNoPass = true;
        internal bool CheckDoctorReturn = false;
        internal bool m_blnYbIsAllReturn = false;
        internal bool m_blnRefing = false;
        internal bool m_blnUseLisInterface = false;
        internal bool m_blnIsGYMXBPateint = false;
        internal bool bolIsInterHadDate = false;
        internal bool blnPrintChargeBill = false;
        internal bool blnPrintOrdicBill = false;
        internal int IntSendTestApply = 0;
        #endregion

        public frmOPChargeReturn(frmOPCharge p_frmMain)
        {
            frmMain = p_frmMain;
            clsCtl_OPCharge objCtl = (clsCtl_OPCharge)p_frmMain.objController;
            YBCity = objCtl.YBCity;
            HjalririaName = objCtl.HjalririaName;
            BillPrinterName = objCtl.BillPrinterName;
            RoundingRule = objCtl.RoundingRule;
            RoundingCode = objCtl.RoundingCode;
            strInvoiceExpression = objCtl.m_strInvoiceExpression;
            CMInvoTypeIDArr = objCtl.CMInvoTypeIDArr;
            MedInvoCatArr = objCtl.MedInvoCatArr;
            ZJCaclCatArr = objCtl.ZJCaclCatArr;
            GzProChargesPayTypeIDArr1 = objCtl.GzProChargesPayTypeIDArr1;
            GzProChargesPayTypeIDArr2 = objCtl.GzProChargesPayTypeIDArr2;
            IntSendTestApply = objCtl.IntSendTestApply;
            blnPrintChargeBill = objCtl.blnPrintChargeBill;
            blnPrintOrdicBill = objCtl.blnPrintOrdicBill;
            m_mthInitView();
        }

        private void m_mthInitView()
        {
            this.Text = "门诊退费";
            this.Size = new Size(820, 520);
            this.StartPosition = FormStartPosition.CenterScreen;
            FlowLayoutPanel pnlTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 60 };
            txtfph = new TextBox { Width = 130, CharacterCasing = CharacterCasing.Upper };
            lblName = new Label { AutoSize = true, Margin = new Padding(3, 7, 12, 0) };
            lblzlkh = new Label { AutoSize = true, Margin = new Padding(3, 7, 12, 0) };
            lblje = new Label { AutoSize = true, Margin = new Padding(3, 7, 12, 0) };
            lblzfje = new Label { AutoSize = true, Margin = new Padding(3, 7, 12, 0) };
            pnlTop.Controls.AddRange(new System.Windows.Forms.Control[] { new Label { Text = "发票号", AutoSize = true, Margin = new Padding(3, 7, 0, 0) }, txtfph,
                new Label { Text = "姓名", AutoSize = true, Margin = new Padding(3, 7, 0, 0) }, lblName, new Label { Text = "卡号", AutoSize = true, Margin = new Padding(3, 7, 0, 0) }, lblzlkh,
                new Label { Text = "总金额", AutoSize = true, Margin = new Padding(3, 7, 0, 0) }, lblje, new Label { Text = "自付", AutoSize = true, Margin = new Padding(3, 7, 0, 0) }, lblzfje });
            txtfph.KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter && txtfph.Text.Trim() != "") m_mthLoadInvoice(txtfph.Text.Trim()); };

            dtItem = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false };
            string[] strCols = { "colxmdm", "colxmmc", "colgg", "coldj", "colsl", "colthsl", "colbz", "colXmlx", "colOrderKey", "colquick" };
            string[] strHeads = { "编码", "名称", "规格", "单价", "数量", "退后数量", "状态", "", "", "" };
            for (int i = 0; i < strCols.Length; i++)
            {
                dtItem.Columns.Add(new DataGridViewTextBoxColumn { Name = strCols[i], HeaderText = strHeads[i], Visible = strHeads[i] != "", ReadOnly = strCols[i] != "colthsl" });
            }

            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40 };
            btnRetun = new Button { Text = "退费(&T)", Width = 100 };
            btnRetun.Click += new EventHandler(btnRetun_Click);
            Button btnClose = new Button { Text = "关闭(&X)", Width = 100 };
            btnClose.Click += delegate { this.Close(); };
            pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] { btnRetun, btnClose });
            dwc = new Sybase.DataWindow.DataWindowControl { Visible = false };
            this.Controls.Add(dtItem);
            this.Controls.Add(pnlTop);
            this.Controls.Add(pnlButtons);
            this.Controls.Add(dwc);
        }

        /// <summary>
        /// 按发票号调出收费: 病人、金额、收费明细 (退后数量默认 0, 即全退) 与支付方式
        /// </summary>
        public void m_mthLoadInvoice(string p_strInvoNo)
        {
            dtItem.Rows.Clear();
            btnRetun.Tag = null;
            txtfph.Tag = null;
            hasRecipeID.Clear();
            hasOldRecipeStatus.Clear();
            DataTable dtMain = null, dtMedDet = null, dtOrder = null;
            try
            {
                clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>().m_lngGetChargeInfoByInvoNo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    p_strInvoNo, out Invoice_VO, out dtMain, out dtMedDet, out dtOrder, out DtPayment);
            }
            catch (Exception e)
            {
                new clsLogText().LogError("连接中间件clsSvc_OPCharge_Query异常：" + e.Message);
            }
            if (dtMain == null || dtMain.Rows.Count == 0)
            {
                MessageBox.Show("找不到该发票号的有效收费。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataRow drMain = dtMain.Rows[0];
            btnRetun.Tag = drMain;
            txtfph.Tag = p_strInvoNo;
            lblName.Text = drMain["lastname_vchr"].ToString().Trim();
            lblzlkh.Text = drMain["patientcardid_chr"].ToString().Trim();
            lblje.Text = clsOpdPublic.m_decConvertObjToDecimal(drMain["totalsum_mny"]).ToString("0.00");
            lblzfje.Text = clsOpdPublic.m_decConvertObjToDecimal(drMain["sbsum_mny"]).ToString("0.00");
            m_strCurrentPatientPayType = drMain["paytypeid_chr"].ToString().Trim();
            m_strCurrentPatientId = drMain["patientid_chr"].ToString().Trim();
            m_strIDCard = drMain["idcard_chr"].ToString().Trim();
            foreach (DataRow dr in dtMain.Rows)
            {
                hasRecipeID[dr["outpatrecipeid_chr"].ToString().Trim()] = null;
            }
            string strSendStatus = "";
            try
            {
                clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>().m_lngGetRecipeSendStatus(p_strInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref strSendStatus);
            }
            catch (Exception e)
            {
                new clsLogText().LogError("连接中间件clsSvc_OPCharge_Query异常：" + e.Message);
            }
            m_strInitRecipeSendStatus = strSendStatus;
            if (strSendStatus != "")
            {
                foreach (object objKey in hasRecipeID.Keys)
                {
                    hasOldRecipeStatus[objKey] = strSendStatus;
                }
            }
            if (dtMedDet == null)
            {
                return;
            }
            foreach (DataRow dr in dtMedDet.Rows)
            {
                if (dr["itemid_chr"].ToString().Trim() == RoundingCode && RoundingCode != "")
                {
                    drRound = dr;
                }
                int i = dtItem.Rows.Add(dr["itemcode_vchr"], dr["itemname_vchr"], dr["itemspec_vchr"], dr["price_dec"],
                    clsOpdPublic.m_decConvertObjToDecimal(dr["orgamout_dec"]) - clsOpdPublic.m_decConvertObjToDecimal(dr["retamout_dec"]), "0",
                    strSendStatus == "2" || strSendStatus == "3" ? "已发药" : "", "1", "", "");
                dtItem.Rows[i].Tag = dr;
            }
        }

        /// <summary>
        /// 表格内容 (列名为列的 Name)
        /// </summary>
        private DataTable GetDgvToTable(DataGridView p_dgv)
        {
            DataTable dt = new DataTable();
            foreach (DataGridViewColumn col in p_dgv.Columns)
            {
                dt.Columns.Add(col.Name, typeof(string));
            }
            foreach (DataGridViewRow row in p_dgv.Rows)
            {
                DataRow dr = dt.NewRow();
                foreach (DataGridViewColumn col in p_dgv.Columns)
                {
                    dr[col.Name] = row.Cells[col.Name].Value == null ? "" : row.Cells[col.Name].Value.ToString();
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// 医保结算的撤销 (医保接口不在此): 无可撤销的医保结算
        /// </summary>
        private void btnYBCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 微信支付的原路退款核对 (支付平台不在此): 不是微信支付时通过
        /// </summary>
        private bool CheckWeiXin(string p_strInvoNo, string p_strEmpNo, string p_strPwd)
        {
            return true;
        }

        /// <summary>
        /// 检验/检查申请随退费撤销 (接口未启用时无事可做)
        /// </summary>
        private void m_mthReturnLis(ArrayList p_arlRecipeID)
        {
        }

        private void m_mthReturnRis(ArrayList p_arlRecipeID)
        {
        }

        /// <summary>
        /// 部分退费重收后记下用到的发票号 (同收费界面)
        /// </summary>
        private void m_mthSaveInvoiceNO(string p_strInvoiceNo)
        {
            ((clsCtl_OPCharge)frmMain.objController).m_mthSaveInvoiceNO(p_strInvoiceNo);
        }
    }
}
