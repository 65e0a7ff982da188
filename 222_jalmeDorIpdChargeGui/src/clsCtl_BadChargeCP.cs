/*
 * Controller behind the bad-debt settlement form, which loads a discharged patient, shows their
 * fee lines and settles the patient's unsettled charges against the patient's positive balance. A
 * patient lookup or m_mthShowAllFeeDetail adds computed columns to the patient control's
 * day-account table, binds a projection of it to the grid, keeps the full table in ChargeDt and
 * fills the summary labels and invoice-category tiles. m_mthCharge then copies the rows with
 * pstatus_int = 1 into ChargeDtSelect, builds per-day-account totals and takes rows in order until
 * their sum passes the balance. It adds one adjustment line that brings the settled total to that
 * balance and hands the detail and account summaries to frmReckoning. Set_GUI_Apperance must run
 * first because every method reads m_objViewer, and m_mthShowAllFeeDetail must run before
 * m_mthCharge or m_mthGetCheckType because both read ChargeDt.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Charge.Assist;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Charge.Gui
{
    /// <summary>
    /// Works as the MDI child controller for frmBadChargeCP; key presses and buttons on the form
    /// call the public methods below.
    /// </summary>
    public class clsCtl_BadChargeCP:clsController_Base
    {
        /// <summary>
        /// Service object for all data calls here: baby lookups, charge-item lookup, invoice
        /// categories, leaving bed and the mid-stay charge.
        /// </summary>
        private clsDcl_Charge objSvc;
        /// <summary>
        /// Form this controller drives; stays null until Set_GUI_Apperance assigns it.
        /// </summary>
        frmBadChargeCP m_objViewer = null;
        /// <summary>
        /// After m_mthShowAllFeeDetail this is the same table object as
        /// ucPatientInfo.dtDayAccountDetial, not a copy, so merging baby charges into it also
        /// changes the patient control's table.
        /// </summary>
        System.Data.DataTable ChargeDt;
        /// <summary>
        /// Rows that m_mthCharge will settle; rebuilt from ChargeDt on every charge run and emptied
        /// by m_mthReset.
        /// </summary>
        System.Data.DataTable ChargeDtSelect;
        /// <summary>
        /// Adjustment charge records built by m_mthCharge and passed to frmReckoning; cleared at
        /// the start of each run.
        /// </summary>
        List<clsBihPatientCharge_VO> lstPatientChargeVo=new List<clsBihPatientCharge_VO>();
        string m_strBankType = "0";
        string m_strCounterNO = string.Empty;
        string m_strIP = string.Empty;
        internal string m_strCom = "COM1";
        internal string m_strComPwd = "COM2";
        internal string m_strComPrinter = "COM3";
        internal string m_strTermID = string.Empty;
        /// <summary>
        /// Set to 1 to make m_mthCharge refuse or confirm settlement when rows with checkflag_int
        /// other than 1 are present; stays 0 unless set from outside this class.
        /// </summary>
        internal int m_intCHeckFlag = 0;           //是否日结病人前校验病人费用审核标志，0为不校验，1为校验
        internal int m_intDiffMedon = 0;//差额处理标志


        /// <summary>
        /// Reads system setting 9129 for the current hospital id into m_intDiffMedon; if the value
        /// does not parse, TryParse leaves the flag at 0, so the plain price columns are used.
        /// </summary>
        public clsCtl_BadChargeCP()
        {
            objSvc = new clsDcl_Charge();
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("9129", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intDiffMedon);//差额处理标志
        }

        #region "初始化界面"
        /// <summary>
        /// Runs the base setup, then keeps the child form cast to frmBadChargeCP; a child of any
        /// other type makes the cast throw.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = ((frmBadChargeCP)frmMDI_Child_Base_in);
        }
        #endregion

        #region "键盘事件"
        /// <summary>
        /// F3 opens the patient search, F8 starts settlement and F9 opens invoice-number setup;
        /// every other key does nothing.
        /// </summary>
        public void m_mthShortCut(KeyEventArgs key)
        {
            switch (key.KeyCode)
            {
                case Keys.F3:
                    {
                        m_mthFind();
                        break;
                    }
                case Keys.F8:
                    {
                        m_mthCharge();
                        break;
                    }
                case Keys.F9:
                    {
                        m_mthSaveInvonoScope();
                        break;
                    }
            }
        }

        #endregion

        #region "保存发票前缀"
        /// <summary>
        /// Opens the invoice number range dialog modally for the logged-in employee's id and name;
        /// nothing is read back from it.
        /// </summary>
        public void m_mthSaveInvonoScope()
        {
            frmHISDefInvonoScope m_ObjHISDefInvonoScope = new frmHISDefInvonoScope(m_objViewer.LoginInfo.m_strEmpID, m_objViewer.LoginInfo.m_strEmpName, "0");
            m_ObjHISDefInvonoScope.ShowDialog();
        }

        #endregion

        #region "单个患者的结算"
        /// <summary>
        /// 单个患者的结算：只提示向患者收取费用
        /// </summary>
        public void m_mthFind()
        {
            // The search dialog gets the patient control's current Status, and the chosen
            // RegisterID is loaded in OUTDUTYFLAG mode.
            frmCommonFind FrmComFind = new frmCommonFind("查找出院病人资料", m_objViewer.ucPatientInfo.Status);
            if (FrmComFind.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                m_objViewer.ucPatientInfo.m_mthFind(FrmComFind.RegisterID, PatientFindMode.OUTDUTYFLAG);
                // Fee details load only when the lookup changed the patient and the status is 2 or
                // 3; any other status leaves the grid and labels as they were.
                if (m_objViewer.ucPatientInfo.IsChanged)
                {
                    if (m_objViewer.ucPatientInfo.BihPatient_VO.Status == 2)
                    {
                        m_mthShowAllFeeDetail(m_objViewer.ucPatientInfo.RegisterID);
                    }
                    else if (m_objViewer.ucPatientInfo.BihPatient_VO.Status == 3)
                    {
                        m_mthShowAllFeeDetail(m_objViewer.ucPatientInfo.RegisterID);
                    }
                }
            }
        }

        #endregion

        #region "重置界面"

        /// <summary>
        /// Blanks the five money labels and the invoice-category list and empties ChargeDtSelect;
        /// ChargeDt and the grid's data source are left untouched.
        /// </summary>
        public void m_mthReset()
        {
            m_objViewer.lblWaitCharge.Text = "";
            m_objViewer.lblTotalSum.Text = "";
            m_objViewer.lblSbSum.Text = "";
            m_objViewer.lblAcctSum.Text = "";
            m_objViewer.lblCompleteSum.Text = "";
            m_objViewer.lvInvoiceCat.Items.Clear();
            // ChargeDtSelect stays null until the first m_mthCharge run, so the guard avoids
            // clearing a table that does not exist yet.
            if (ChargeDtSelect != null)
            {
                ChargeDtSelect.Rows.Clear();
            }
        }
        #endregion

        #region "显示病人的所有费用"
        /// <summary>
        /// 显示病人的所有费用
        /// </summary>
        public void m_mthShowAllFeeDetail(string RegID)
        {
            // The wait cursor must be reset on every exit path, which is why the early return
            // below sets it back to Default.
            m_objViewer.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            m_mthReset();
            // With no day-account table from the patient control there is nothing to show, so
            // labels stay blank and btnCharge is not enabled here.
            if (m_objViewer.ucPatientInfo.dtDayAccountDetial == null)
            {
                m_objViewer.Cursor = System.Windows.Forms.Cursors.Default;
                return;
            }

            // Cleared first so that the old patient's table is never read while the new one is
            // being built.
            ChargeDt = null;

            // Selection column for the grid; it starts as "F" on every row.
            DataColumn cloumn = new DataColumn("selectflag", Type.GetType("System.String"));
            cloumn.DefaultValue = "F";


            DataColumn cloumn1 = new DataColumn("total", Type.GetType("System.Decimal"));
            DataColumn cloumn2 = new DataColumn("facttotal", Type.GetType("System.Decimal"));
            // Adds totalrlje only once; it returns totaldiffcostmoney_dec, or 0.00 when that is
            // null, so the grid shows a number on every row.
            if (!m_objViewer.ucPatientInfo.dtDayAccountDetial.Columns.Contains("totalrlje"))
            {
                DataColumn yjclmn = new DataColumn("totalrlje", Type.GetType("System.Decimal"));
                yjclmn.DefaultValue = 0;
                yjclmn.Expression = "iif(totaldiffcostmoney_dec is null,0.00,totaldiffcostmoney_dec)";
                m_objViewer.ucPatientInfo.dtDayAccountDetial.Columns.Add(yjclmn);//差额处理元件
            }


            // Flag 1 computes totals from working copies of totalmoney and unitprice, and flag 0
            // computes them straight from the stored _dec columns.
            if (m_intDiffMedon == 1)
            {

                // totalmoney is filled once from totalmoney_dec so that the unitprice expression
                // below has a plain column to divide.
                if (!m_objViewer.ucPatientInfo.dtDayAccountDetial.Columns.Contains("totalmoney"))
                {
                    m_objViewer.ucPatientInfo.dtDayAccountDetial.Columns.Add("totalmoney", typeof(decimal));

                    foreach (DataRow row in m_objViewer.ucPatientInfo.dtDayAccountDetial.Rows)
                    {
                        row["totalmoney"] = row["totalmoney_dec"];
                    }
                }

                // Same once-only copy for unitprice, guarded by Contains so that a second pass
                // over the same table does not add it twice.
                if (!m_objViewer.ucPatientInfo.dtDayAccountDetial.Columns.Contains("unitprice"))
                {
                    m_objViewer.ucPatientInfo.dtDayAccountDetial.Columns.Add("unitprice", typeof(decimal));

                    foreach (DataRow row in m_objViewer.ucPatientInfo.dtDayAccountDetial.Rows)
                    {
                        row["unitprice"] = row["unitprice_dec"];
                    }
                }

                // Unit price becomes derived from the line total, for example totalmoney 100 with
                // amount_dec 4 gives unitprice 25, so total and facttotal rebuild from the stored
                // total rather than the stored price.
                m_objViewer.ucPatientInfo.dtDayAccountDetial.Columns["unitprice"].Expression = "totalmoney/amount_dec";

                cloumn1.DefaultValue = 0;
                // Settled rows (pstatus_int 2) keep their stored total, and others use price times
                // amount; with totalmoney 100 and amount 4 both branches give 100.
                cloumn1.Expression = "iif(pstatus_int = 2,totalmoney,unitprice * amount_dec)";

                cloumn2.DefaultValue = 0;
                cloumn2.Expression = "iif(pstatus_int = 2,totalmoney - acctmoney_dec,unitprice * amount_dec * precent_dec / 100)";
            }
            else
            {
                // Without the difference flag: a settled row shows totalmoney_dec, and an
                // unsettled row with price 12.5 and amount 4 shows 50.
                cloumn1.DefaultValue = 0;
                cloumn1.Expression = "iif(pstatus_int = 2,totalmoney_dec,unitprice_dec * amount_dec)";

                cloumn2.DefaultValue = 0;
                // facttotal for settled rows is totalmoney_dec minus acctmoney_dec; for unsettled
                // rows price 12.5, amount 4 and precent_dec 80 give 12.5 × 4 × 80 / 100 = 40.
                cloumn2.Expression = "iif(pstatus_int = 2,totalmoney_dec - acctmoney_dec,unitprice_dec * amount_dec * precent_dec / 100)";

            }

            // Display status text: pstatus_int 2 reads as settled and every other value reads as
            // unsettled, which m_mthSetRowColor then colours.
            DataColumn cloumn3 = new DataColumn("status", typeof(string));
            cloumn3.DefaultValue = "未结";
            cloumn3.Expression = "iif(pstatus_int = 2,'已结','未结')";

            m_objViewer.ucPatientInfo.dtDayAccountDetial.Columns.Add(cloumn);
            m_objViewer.ucPatientInfo.dtDayAccountDetial.Columns.Add(cloumn1);
            m_objViewer.ucPatientInfo.dtDayAccountDetial.Columns.Add(cloumn2);
            m_objViewer.ucPatientInfo.dtDayAccountDetial.Columns.Add(cloumn3);

            // Columns of the projected grid table; it drops columns such as dayaccountid_chr and
            // des_vchr that m_mthCharge still needs.
            string[] ss = new string[] { "orderno_int", "chargeactive_dat", "chargeitemname_chr", "unitprice_dec", "amount_dec", "selectflag", "ipinvoname", "precent_dec", "total", "totalrlje", "facttotal", "status", "pstatus_int", "invcateid_chr", "checkflag_int" };

            // ToTable(false, ...) keeps duplicate rows and copies only the listed columns in this
            // order.
            ChargeDt = m_objViewer.ucPatientInfo.dtDayAccountDetial.DefaultView.ToTable(false, ss);

            m_objViewer.dtgDetail.DataSource = ChargeDt;
            // Colouring runs after binding because it reads the grid's own rows and their status
            // cells.
            m_mthSetRowColor();

            // ChargeDt is pointed at the full table after the grid is bound, so summaries and
            // settlement work on every column while the grid keeps the narrower copy.
            ChargeDt = m_objViewer.ucPatientInfo.dtDayAccountDetial;
            // Fills the money labels and invoice tiles from the patient record and ChargeDt, so it
            // must follow the reassignment above.
            m_mthGetCheckType();
            m_objViewer.Cursor = System.Windows.Forms.Cursors.Default;
            // Enabled here before the baby check below, which may disable it again when setting
            // 1112 is 1.
            m_objViewer.btnCharge.Enabled = true;


            // Setting 1119 read as an integer; only 0 (also the result when parsing fails) runs
            // the check for the patient's babies with unsettled fees.
            int Clear = 0;
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1119", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out  Clear);
            //判断是否清空婴儿费用单的患者
            if (Clear == 0)
            {
                m_mthCheckBaby(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID);
            }
        }

        #endregion

        #region"已有婴儿清空婴儿费用"
        /// <summary>
        /// 已有婴儿清空婴儿费用
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        public void m_mthHaveBaby(string p_strRegisterId)
        {
            // m_l is the service result and p_dtBaby is filled by reference; the baby's charges
            // load only when the call succeeds and returns rows.
            DataTable p_dtBaby = null;
            long m_l = objSvc.m_lngGetBabyRegisterId(p_strRegisterId, ref p_dtBaby);
            if (p_dtBaby.Rows.Count > 0 && m_l > 0)
            {
                m_mthShowBabyNoPayCharge(p_strRegisterId);
            }
        }
        /// <summary>
        /// 已有婴儿清空婴儿费用
        /// </summary>
        /// <param name="p_strRelateRegisterId"></param>
        public void m_mthShowBabyNoPayCharge(string p_strRelateRegisterId)
        {
            // p_dt is read from the grid but not used later in this method.
            DataTable p_dtBabyCharge = null;
            DataTable p_dt = m_objViewer.dtgDetail.DataSource as DataTable;
            long m_l = objSvc.m_lngCheckBabyNoPayCharge(p_strRelateRegisterId, ref p_dtBabyCharge);
            if (m_l > 0)
            {
                // Merging adds the baby's fee rows into ChargeDt, which is also the patient
                // control's table, so settlement and category sums include them afterwards.
                ChargeDt.Merge(p_dtBabyCharge);
                // Display table of twelve string columns; its names differ from the projection
                // built in m_mthShowAllFeeDetail but share the "status" column that row colouring
                // reads.
                DataTable m_SerShowDt = new DataTable();
                m_SerShowDt.Columns.Add("selectflag");
                m_SerShowDt.Columns.Add("serno");
                m_SerShowDt.Columns.Add("dayaccountno");
                m_SerShowDt.Columns.Add("begindate");
                m_SerShowDt.Columns.Add("invoname");
                m_SerShowDt.Columns.Add("itemname");
                m_SerShowDt.Columns.Add("nums");
                m_SerShowDt.Columns.Add("price");
                m_SerShowDt.Columns.Add("total");
                m_SerShowDt.Columns.Add("scale");
                m_SerShowDt.Columns.Add("facttotal");
                m_SerShowDt.Columns.Add("status");
                // An unfiltered view over the merged ChargeDt, so the rebuilt grid lists the
                // mother's rows and the baby's rows together.
                DataView m_dvChargeDtl = new DataView(ChargeDt);
                int m_i = 1;
                m_SerShowDt.BeginLoadData();
                for (int i = 0; i < m_dvChargeDtl.Count; i++)
                {
                    DataRow dr = m_dvChargeDtl[i].Row;
                    string[] rowInfo = new string[12];
                    string sno = dr["orderno_int"].ToString().Trim();
                    string Sdate = Convert.ToDateTime(dr["chargeactive_dat"].ToString()).ToString("yyyyMMdd");
                    string ff = dr["chargeitemid_chr"].ToString().Trim();

                    string spxx = dr["unitprice_dec"].ToString().Trim();
                    string statu = dr["pstatus_int"].ToString();

                    decimal xcsl = clsCommon.ConvertObjToDecimal(dr["amount_dec"]);
                    decimal ffxj = 0;
                    decimal ffze = 0;
                    decimal ffsj = 0;
                    // Settled rows (pstatus_int "2") use the stored total and subtract
                    // acctmoney_dec; others use price times amount, and the payable part is that
                    // times precent_dec / 100, so 20 × 3 at 50 gives 60 and 30.
                    if (statu == "2")//已经日结
                    {
                        ffxj = clsCommon.ConvertObjToDecimal(dr["totalmoney_dec"]);
                        ffze = ffxj;
                        ffsj = ffxj - clsCommon.ConvertObjToDecimal(dr["acctmoney_dec"]);
                    }
                    else
                    {
                        ffxj = clsCommon.ConvertObjToDecimal(dr["unitprice_dec"]) * clsCommon.ConvertObjToDecimal(dr["amount_dec"]);
                        ffze = ffxj;
                        ffsj = ffxj * clsCommon.ConvertObjToDecimal(dr["precent_dec"]) / 100;
                    }

                    rowInfo[0] = "F";
                    // Sequence numbers restart at 1 on each rebuild and count every row shown,
                    // whatever its status.
                    rowInfo[1] = m_i.ToString();
                    rowInfo[2] = sno;
                    rowInfo[3] = Sdate;
                    rowInfo[4] = dr["ipinvoname"].ToString().Trim();
                    rowInfo[5] = dr["chargeitemname_chr"].ToString().Trim();
                    rowInfo[6] = xcsl.ToString();
                    rowInfo[7] = spxx;
                    rowInfo[8] = ffze.ToString("0.00");
                    rowInfo[9] = dr["precent_dec"].ToString();

                    // A payable amount of zero or less leaves the cell empty instead of showing
                    // 0.00.
                    if (ffsj > 0)
                    {
                        rowInfo[10] = ffsj.ToString("0.00");
                    }
                    else
                    {
                        rowInfo[10] = "";
                    }

                    // Status text covers pstatus_int 0, 1 and 2; any other value gives an empty
                    // status, which m_mthSetRowColor paints black.
                    string state = "";
                    if (statu == "0")
                    {
                        state = "待确认";
                    }
                    else if (statu == "1")
                    {
                        state = "未结";
                    }
                    else if (statu == "2")
                    {
                        state = "已结";
                    }
                    rowInfo[11] = state;

                    m_i++;
                    m_SerShowDt.LoadDataRow(rowInfo, true);
                }

                m_SerShowDt.EndLoadData();
                // The grid switches to the display table, while ChargeDt keeps the full merged
                // rows for settlement.
                m_objViewer.dtgDetail.DataSource = m_SerShowDt;
                m_mthSetRowColor();

                m_mthGetCheckType();
            }

            // The charge button is enabled even when the baby lookup fails, so the mother can
            // still be settled.
            m_objViewer.btnCharge.Enabled = true;
        }


        /// <summary>
        /// 获设置单元格颜色
        /// </summary>
        public void m_mthSetRowColor()
        {
            // Recomputed over all grid rows after each rebind, because style set on rows is lost
            // when the data source changes.
            for (int i = 0; i < m_objViewer.dtgDetail.Rows.Count; i++)
            {
                System.Drawing.Color ForeColor = System.Drawing.Color.Black;
                System.Drawing.Color BackColor = System.Drawing.Color.White;
                // Colours come from the status text: pending confirmation is dark red, settled is
                // RoyalBlue and unsettled stays black.
                string state = m_objViewer.dtgDetail.Rows[i].Cells["status"].Value.ToString().Trim();
                if (state == "待确认")
                {
                    ForeColor = System.Drawing.Color.FromArgb(200, 0, 0);

                }
                else if (state == "未结")
                {
                }
                else if (state == "已结")
                {
                    ForeColor = System.Drawing.Color.RoyalBlue;

                }
                m_objViewer.dtgDetail.Rows[i].DefaultCellStyle.ForeColor = ForeColor;

                // IEEERemainder(i, 2) is zero only for even indices, so rows 0, 2, 4 get the
                // custom back colour and odd rows keep the grid default.
                if (Math.IEEERemainder(i, 2) == 0)
                {
                    m_objViewer.dtgDetail.Rows[i].DefaultCellStyle.BackColor = clsIpdPublic.CustomBackColor;
                }
            }
        }

        /// <summary>
        /// 获取病人的结算信息
        /// </summary>
        public void m_mthGetCheckType()
        {
            #region 第二部分列出该病人的财政结算情况

            decimal TotalFee = 0;
            decimal SbFee = 0;
            decimal AcctFee = 0;
            decimal CompleteFee = 0;
            decimal WaitCharge = 0;//未结费用
            decimal tTatal = 0;
            // Figures come from the patient record, not from ChargeDt; the amount shown in
            // lblSbSum is TotalFee minus AccChargeFee, so 1,000 with 300 shows 700.
            TotalFee = m_objViewer.ucPatientInfo.BihPatient_VO.TotalFee;
            AcctFee = m_objViewer.ucPatientInfo.BihPatient_VO.AccChargeFee;
            SbFee = TotalFee - AcctFee;
            CompleteFee = m_objViewer.ucPatientInfo.BihPatient_VO.CompleteClearFee;
            WaitCharge = m_objViewer.ucPatientInfo.BihPatient_VO.WaitChargeFee;
            tTatal = TotalFee - CompleteFee - WaitCharge;

            // Each label shows its value with group separators and two decimals, for example
            // 12345.6 as "12,345.60", and stays blank when the value is zero or negative.
            if (TotalFee > 0)
            {
                m_objViewer.lblTotalSum.Text = TotalFee.ToString("###,##0.00");
            }
            else
            {
                m_objViewer.lblTotalSum.Text = "";
            }
            if (SbFee > 0)
            {
                m_objViewer.lblSbSum.Text = SbFee.ToString("###,##0.00");
            }
            else
            {
                m_objViewer.lblSbSum.Text = "";
            }
            if (AcctFee > 0)
            {
                m_objViewer.lblAcctSum.Text = AcctFee.ToString("###,##0.00");
            }
            else
            {
                m_objViewer.lblAcctSum.Text = "";
            }
            if (CompleteFee > 0)
            {
                m_objViewer.lblCompleteSum.Text = CompleteFee.ToString("###,##0.00");
            }
            else
            {
                m_objViewer.lblCompleteSum.Text = "";
            }

            if (WaitCharge > 0)
            {
                m_objViewer.lblWaitCharge.Text = WaitCharge.ToString("###,##0.00");
            }
            else
            {
                m_objViewer.lblWaitCharge.Text = "";
            }
            #endregion
            #region 第三部分按发票列出该病人费用

            DataTable m_DtblInvoiceCat = new DataTable();
            // Loads the invoice category list; when the call fails or returns no rows the tile
            // list is left as it was.
            long m_lngRes = objSvc.m_lngGetChargeItemCat(4, ref m_DtblInvoiceCat);

            if (m_lngRes > 0 && m_DtblInvoiceCat.Rows.Count > 0)
            {
                ArrayList InvoiceCat = new ArrayList();
                // The view covers every row in ChargeDt, settled or not, so a tile shows the
                // patient's whole spend in that category.
                DataView dv = new DataView(ChargeDt);
                for (int i = 0; i < m_DtblInvoiceCat.Rows.Count; i++)
                {
                    string m_strCatId = m_DtblInvoiceCat.Rows[i]["typeid_chr"].ToString().Trim();
                    decimal m_CatSum = 0;
                    // Re-filtering one view per category avoids building a new view per category
                    // id.
                    dv.RowFilter = "invcateid_chr = '" + m_strCatId + "'";
                    foreach (DataRowView row in dv)
                    {
                        // Each line is rounded to two places before adding, so three lines of
                        // 0.333 sum to 0.99 rather than 1.00.
                        m_CatSum += clsCommon.Round(clsCommon.ConvertObjToDecimal(row["unitprice_dec"]) * clsCommon.ConvertObjToDecimal(row["amount_dec"]), 2);
                    }
                    // Categories whose lines sum to zero get no tile.
                    if (m_CatSum == 0) continue;
                    clsInvoiceCat_VO itemcat = new clsInvoiceCat_VO();
                    itemcat.CatID = m_strCatId;
                    itemcat.CatName = m_DtblInvoiceCat.Rows[i]["typename_vchr"].ToString().Trim();
                    itemcat.CatSum = m_CatSum;
                    InvoiceCat.Add(itemcat);
                }
                m_objViewer.lvInvoiceCat.Items.Clear();
                for (int i = 0; i < InvoiceCat.Count; i++)
                {
                    clsInvoiceCat_VO itemcat = (clsInvoiceCat_VO)InvoiceCat[i];
                    ListViewItem item = new ListViewItem();
                    // Tile text puts the category name and its two-decimal sum on two lines, and
                    // Tag keeps the value object for handlers on the form.
                    item.Text = itemcat.CatName + "\r\n" + itemcat.CatSum.ToString("0.00");
                    item.ImageIndex = 11;
                    item.Tag = itemcat;
                    m_objViewer.lvInvoiceCat.Items.Add(item);
                }
            }


            #endregion
        }

        #endregion

        #region "费用结算"

        /// <summary>
        /// 费用结算
        /// </summary>
        public void m_mthCharge()
        {
            #region 检查数据

            // Without a positive balance there is nothing to settle against, so the method returns
            // silently before any check.
            if (m_objViewer.ucPatientInfo.BalancePrepayMoney <= 0)
            {
                return;
            }

            // A missing patient record also ends the run without a message.
            if (m_objViewer.ucPatientInfo.BihPatient_VO == null)
            {
                return;
            }
            //当前状态为已结算出院时， 以及费用挂帐状态补费不允许进行费用结算操作
            if (m_objViewer.ucPatientInfo.BihPatient_VO.Status == 3 && m_objViewer.ucPatientInfo.BihPatient_VO.FeeStatus != 4)
            {

                // A status 3 patient can be settled again only when FeeStatus is 4; otherwise a
                // warning is shown and nothing changes.
                MessageBox.Show("该病人已办理出院结算，当前为查询状态。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return;
            }

            #endregion
            // The view is created before ChargeDt is checked, because it is only read inside the
            // non-null branch and later by dvDALs.
            DataView dvChargeDetail = new DataView(ChargeDt);
            if (ChargeDt != null)
            {

                // Clone copies the schema only; the loop then copies every visible row of ChargeDt
                // by its values, so edits to the copy do not touch ChargeDt.
                ChargeDtSelect = ChargeDt.Clone();
                foreach (DataRowView row in dvChargeDetail)
                {
                    ChargeDtSelect.Rows.Add(row.Row.ItemArray);
                }
                // AcceptChanges marks the copied rows unchanged before filtering.
                ChargeDtSelect.AcceptChanges();

                // Only rows with pstatus_int 1 stay eligible; settled rows (2) and pending rows
                // (0) are dropped.
                ChargeDtSelect.DefaultView.RowFilter = "pstatus_int = 1";
                ChargeDtSelect = ChargeDtSelect.DefaultView.ToTable();
            }

            // No eligible rows means the patient may be discharged with no fee detail, which is
            // offered only after confirmation, defaulting to No.
            if ((ChargeDtSelect == null || ChargeDtSelect.Rows.Count == 0))
            {
                if (System.Windows.Forms.MessageBox.Show("该病人在住院期间没有发生任何费用，是否直接办理出院？",
                    "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {

                    // ChargeType 1 with DirectChargeOut true asks frmReckoning for a discharge
                    // with no detail rows or day accounts.
                    frmReckoning frmcharge = new frmReckoning();
                    frmcharge.ChargeType = 1;
                    // Patients whose pay type is in YBList get the personal-account amount box
                    // shown and widened to 237.
                    if (m_objViewer.YBList.Contains(m_objViewer.ucPatientInfo.BihPatient_VO.PayTypeID))
                    {
                        frmcharge.txtAcctMoney.Visible = true;
                        frmcharge.txtAcctMoney.Width = 237;   //个人账户：需要增加结算付款处
                        frmcharge.txtAcctMoney.BringToFront();
                    }
                    frmcharge.ChargeDetail = null;
                    frmcharge.objPatient = m_objViewer.ucPatientInfo;
                    frmcharge.DayChrgType = 0;
                    frmcharge.DayAccountsArr = null;
                    frmcharge.DirectChargeOut = true;    //直接出院结算
                    if (frmcharge.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // After a successful discharge the patient is reloaded so status and
                        // labels match the saved state.
                        m_objViewer.ucPatientInfo.m_mthShortCurFind(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID);
                    }
                }
                return;
            }
            // Passed to frmReckoning as DayChrgType: 1 for a normal run and 2 when the cashier
            // accepted unaudited rows.
            int m_intTip = 1;
            // With the audit check on, only rows with checkflag_int 1 stay selected; with 10
            // eligible rows of which 7 are audited, the cashier is asked whether to go on with 7.
            if (m_intCHeckFlag == 1)
            {
                int Rowsallflag = ChargeDtSelect.Rows.Count;
                ChargeDtSelect.DefaultView.RowFilter = "checkflag_int = 1";
                ChargeDtSelect = ChargeDtSelect.DefaultView.ToTable();
                int Rowsmaybeflag = ChargeDtSelect.Rows.Count;
                // If none of the eligible rows are audited, settlement stops with a notice.
                if (Rowsmaybeflag == 0)
                {
                    MessageBox.Show("病人费用尚未审核，请确认？", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (Rowsmaybeflag < Rowsallflag)
                {
                    m_intTip = 2;
                    if (MessageBox.Show("病人存要未审核费用，是否确定结算！", "", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                }
            }
            // The Hashtable collects each dayaccountid_chr once, so three rows from two day
            // accounts give two keys; key order is the Hashtable's and not row order.
            Hashtable htDayAccount = new Hashtable();
            int Cnt = 0;
            //所选的病人费用的所有病员日清单
            Cnt = ChargeDtSelect.Rows.Count;
            for (int i = 0; i < Cnt; i++)
            {
                string DayAccount = ChargeDtSelect.Rows[i]["dayaccountid_chr"].ToString();
                if (!htDayAccount.ContainsKey(DayAccount))
                {
                    htDayAccount.Add(DayAccount, null);
                }
            }

            ArrayList DayAccounts = new ArrayList();
            DayAccounts.AddRange(htDayAccount.Keys);
            DataView dvDALs = new DataView(ChargeDt);

            DataView dvCSlt = new DataView(ChargeDtSelect);

            ArrayList DayAccountsArr = new ArrayList();
            Cnt = DayAccounts.Count;
            // MyMoney is the positive balance the adjustment below settles up to; the check at the
            // top of the method already ensures it is greater than zero.
            decimal MyMoney = m_objViewer.ucPatientInfo.BalancePrepayMoney;
            for (int i = 0; i < Cnt; i++)
            {
                string aDayAccountKey = DayAccounts[i].ToString();
                clsBihDayAccounts_VO DayAccount_obj = new clsBihDayAccounts_VO();
                DayAccount_obj.AccountsID = aDayAccountKey;
                DayAccount_obj.ChargeEmp = m_objViewer.LoginInfo.m_strEmpID;

                // For each day account, dvDALs sees all its rows in ChargeDt and dvCSlt only the
                // rows chosen for this settlement.
                dvDALs.RowFilter = "dayaccountid_chr = '" + aDayAccountKey + "'";
                dvCSlt.RowFilter = "dayaccountid_chr = '" + aDayAccountKey + "'";
                decimal m_TotalSum = 0;
                decimal m_SbSum = 0;
                decimal m_AcctSum = 0;
                // TotalSum and SbSum sum rounded lines over every row of the account; price 10,
                // amount 3 and precent_dec 80 add 30 and 24, so AcctSum grows by 6.
                foreach (DataRowView row in dvDALs)
                {
                    decimal decAmount = clsCommon.ConvertObjToDecimal(row["unitprice_dec"]) * clsCommon.ConvertObjToDecimal(row["amount_dec"]); //数量 * 单价
                    m_TotalSum += clsCommon.Round(decAmount, 2);
                    m_SbSum += clsCommon.Round(decAmount * clsCommon.ConvertObjToDecimal(row["precent_dec"]) / 100, 2);
                }
                m_AcctSum = m_TotalSum - m_SbSum;
                DayAccount_obj.TotalSum = m_TotalSum;
                DayAccount_obj.SbSum = m_SbSum;
                DayAccount_obj.AcctSum = m_AcctSum;

                m_TotalSum = 0;
                m_SbSum = 0;
                m_AcctSum = 0;
                // The same sums over the selected rows only feed ClearSbSum and ClearAcctSum, the
                // part of the account this run settles.
                foreach (DataRowView row in dvCSlt)
                {
                    decimal decAmount = clsCommon.ConvertObjToDecimal(row["unitprice_dec"]) * clsCommon.ConvertObjToDecimal(row["amount_dec"]); //数量 * 单价
                    m_TotalSum += clsCommon.Round(decAmount, 2);
                    m_SbSum += clsCommon.Round(decAmount * clsCommon.ConvertObjToDecimal(row["precent_dec"]) / 100, 2);
                }
                m_AcctSum = m_TotalSum - m_SbSum;
                DayAccount_obj.ClearSbSum = m_SbSum;
                DayAccount_obj.ClearAcctSum = m_AcctSum;
                DayAccountsArr.Add(DayAccount_obj);
            }

            // The detail table passed on takes ChargeDt's full schema, so copied rows and the
            // adjustment row keep every column the settlement dialog may read.
            DataTable dtChargeDetail = ChargeDt.Clone();
            dtChargeDetail.BeginLoadData();
            // Rows are taken in ChargeDtSelect order; the order decides which rows fall inside the
            // balance.
            DataRow[] dr = ChargeDtSelect.Select("pstatus_int = 1");
            Cnt = dr.Length;
            decimal MoneySum = 0;
            decimal balanceMoney = 0;
            decimal adjustAmout = 0;
            // Emptied here so that records from an earlier run are not passed to frmReckoning
            // again.
            lstPatientChargeVo.Clear();

            #region 处理挂账差额

            //有挂账时才处理 
            if (MyMoney > 0)
            {
                for (int i = 0; i < Cnt; i++)
                {
                    //恢复以前的费用描述：平议四舍五入清除
                    if (dr[i]["des_vchr"].ToString() == "rounding")
                    {
                        // A row already marked "rounding" is relabelled "oldRounding" before it is
                        // copied, so the copied rows carry the new label.
                        dr[i]["des_vchr"] = "oldRounding";
                    }
                    // totalMoney is unrounded, while the running MoneySum adds the line rounded to
                    // two places.
                    decimal totalMoney = clsCommon.ConvertObjToDecimal(dr[i]["unitprice_dec"]) * clsCommon.ConvertObjToDecimal(dr[i]["amount_dec"]);
                    MoneySum += clsCommon.Round(totalMoney, 2);
                    // balanceMoney is how far the rows taken so far exceed the balance; while it
                    // stays at zero or below, each row is copied whole.
                    balanceMoney = MoneySum - MyMoney;
                    // The first row that pushes the sum past MyMoney ends the loop: one adjustment
                    // row is added and later rows are not included.
                    if (balanceMoney > 0)
                    {

                        lstPatientChargeVo.Clear();

                        // Chooses the smaller correction: if the excess is larger than what
                        // remains of the balance, this row is dropped and the remainder added;
                        // rows 30 and 50 with balance 40 give 40 > 10, so a line of amount 10
                        // replaces the 50.
                        if ((balanceMoney) > Math.Abs(balanceMoney - totalMoney))
                        {
                            // adjustAmout = totalMoney − balanceMoney, which is the part of the
                            // balance this row would have filled; with 50 and 40 it is 10.
                            adjustAmout = totalMoney - balanceMoney;
                            // The adjustment charge item id comes from system parameter 0052; its
                            // price, units and categories are read from the item record.
                            string m_strChargeItemID = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0052", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                            DataTable dtItems = null;
                            long longResult = objSvc.m_lngFindChargeItem(m_strChargeItemID, ref dtItems);

                            // If the item cannot be found, no adjustment row is added and the loop
                            // still ends at the break below.
                            if (longResult > 0 && dtItems.Rows.Count > 0)
                            {
                                DataRow aDR = dtItems.Rows[0];
                                // A row of nulls is added first and then filled field by field;
                                // its length matches dtChargeDetail because ChargeDtSelect was
                                // built from ChargeDt.
                                object[] rowInfo = new string[ChargeDtSelect.Columns.Count];
                                int rowCount = dtChargeDetail.Rows.Count;
                                dtChargeDetail.Rows.Add(rowInfo);

                                dtChargeDetail.Rows[rowCount]["patientid_chr"] = m_objViewer.ucPatientInfo.BihPatient_VO.PatientID;
                                dtChargeDetail.Rows[rowCount]["registerid_chr"] = m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID;
                                dtChargeDetail.Rows[rowCount]["orderexectype_int"] = "0";     //医嘱发送状态
                                dtChargeDetail.Rows[rowCount]["clacarea_chr"] = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID;
                                dtChargeDetail.Rows[rowCount]["createarea_chr"] = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID; //维护科室    

                                dtChargeDetail.Rows[rowCount]["calccateid_chr"] = aDR["itemipcalctype_chr"].ToString();        //计算分类
                                dtChargeDetail.Rows[rowCount]["invcateid_chr"] = aDR["itemipinvtype_chr"].ToString();          //发票分类
                                dtChargeDetail.Rows[rowCount]["chargeitemid_chr"] = m_strChargeItemID;          //收费项目编号
                                dtChargeDetail.Rows[rowCount]["chargeitemname_chr"] = aDR["itemname_vchr"].ToString().Trim();    //收费项目名称
                                dtChargeDetail.Rows[rowCount]["unit_vchr"] = aDR["itemunit_chr"].ToString();                    //收费项目单位
                                dtChargeDetail.Rows[rowCount]["unitprice_dec"] = aDR["itemprice_mny"].ToString();                //单价
                                // The difference is stored as the quantity, so the line's value is
                                // the item's price times that amount.
                                dtChargeDetail.Rows[rowCount]["amount_dec"] = adjustAmout.ToString();                                 //数量
                                dtChargeDetail.Rows[rowCount]["discount_dec"] = "100";                                           //折扣比例
                                dtChargeDetail.Rows[rowCount]["precent_dec"] = "100";                                            //报销比例
                                dtChargeDetail.Rows[rowCount]["createtype_int"] = "4";                                           //挂账生成
                                dtChargeDetail.Rows[rowCount]["creator_chr"] = m_objViewer.LoginInfo.m_strEmpID;                //记帐人（操作员编号)
                                dtChargeDetail.Rows[rowCount]["activator_chr"] = m_objViewer.LoginInfo.m_strEmpID;               //执行人
                                dtChargeDetail.Rows[rowCount]["activatetype_int"] = "1";                                          //执行类别
                                // The adjustment takes its date from the previous row, or from this
                                // row when it is the first, because the current row is not added in
                                // this branch.
                                dtChargeDetail.Rows[rowCount]["active_dat"] = dr[Math.Max(i - 1, 0)]["chargeactive_dat"].ToString();          //执行日期
                                dtChargeDetail.Rows[rowCount]["curareaid_chr"] = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID;
                                dtChargeDetail.Rows[rowCount]["curbedid_chr"] = m_objViewer.ucPatientInfo.BihPatient_VO.BedID;   //床号
                                dtChargeDetail.Rows[rowCount]["doctorid_chr"] = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorID;
                                dtChargeDetail.Rows[rowCount]["doctor_vchr"] = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorName;
                                dtChargeDetail.Rows[rowCount]["doctorgroupid_chr"] = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorGroupID;
                                dtChargeDetail.Rows[rowCount]["spec_vchr"] = aDR["itemspec_vchr"].ToString();                           //规格
                                // totalmoney_dec is the item price times the adjustment amount, so
                                // with a price of 1 it equals the adjustment itself.
                                dtChargeDetail.Rows[rowCount]["totalmoney_dec"] = (clsCommon.ConvertObjToDecimal(aDR["itemprice_mny"]) * adjustAmout);  //单价乘数量为总额
                                dtChargeDetail.Rows[rowCount]["acctmoney_dec"] = "0";                                             //第三方支付
                                // Marks this line as the bad-debt difference, so it can be told
                                // apart from ordinary fee rows.
                                dtChargeDetail.Rows[rowCount]["des_vchr"] = "呆账差额";
                                dtChargeDetail.Rows[rowCount]["chargedoctorid_chr"] = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorID;             //开医嘱医生员工号
                                dtChargeDetail.Rows[rowCount]["chargedoctor_vchr"] = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorName;            //开医嘱医生名字 
                                dtChargeDetail.Rows[rowCount]["ybcode"] = aDR["insuranceid_chr"].ToString(); //保险对照

                                //添加herp业务核算：结算批次
                                clsBihPatientCharge_VO itemCharge = new clsBihPatientCharge_VO();
                                itemCharge.PatientID = m_objViewer.ucPatientInfo.BihPatient_VO.PatientID;
                                itemCharge.RegisterID = m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID;
                                itemCharge.ActiveDat = dr[Math.Max(i - 1, 0)]["chargeactive_dat"].ToString();
                                itemCharge.CalcCateID = aDR["itemipcalctype_chr"].ToString();
                                itemCharge.InvCateID = aDR["itemipinvtype_chr"].ToString();
                                itemCharge.ChargeItemID = m_strChargeItemID;
                                itemCharge.ChargeItemName = aDR["itemname_vchr"].ToString().Trim();
                                itemCharge.Unit = aDR["itemunit_chr"].ToString();
                                itemCharge.UnitPrice = clsCommon.ConvertObjToDecimal(aDR["itemprice_mny"]);
                                itemCharge.Amount = adjustAmout;
                                itemCharge.Creator = m_objViewer.LoginInfo.m_strEmpID;
                                itemCharge.CreateDat = dr[Math.Max(i - 1, 0)]["chargeactive_dat"].ToString();
                                itemCharge.ClacArea = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID;
                                itemCharge.CreateArea = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID;
                                itemCharge.CurAreaID = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID;
                                itemCharge.CurBedID = m_objViewer.ucPatientInfo.BihPatient_VO.BedID;
                                itemCharge.SPEC_VCHR = aDR["itemspec_vchr"].ToString();
                                itemCharge.DoctorID = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorID;
                                itemCharge.Doctor = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorName;
                                itemCharge.DoctorGroupID = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorGroupID;
                                itemCharge.Activator = m_objViewer.LoginInfo.m_strEmpID;
                                itemCharge.TotalMoney_dec = (clsCommon.ConvertObjToDecimal(aDR["itemprice_mny"]) * adjustAmout);
                                itemCharge.CHARGEDOCTOR_VCHR = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorName;  //开医嘱医生名字
                                itemCharge.CHARGEDOCTORID_CHR = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorID;    //开医嘱医生员工号 
                                itemCharge.CHARGEDOCTORGROUPID_CHR = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorGroupID;    //开医嘱医生病区
                                lstPatientChargeVo.Add(itemCharge);

                                //最后一笔费用补加差额
                                lstPatientChargeVo.Add(itemCharge);
                            }
                            // Stops the loop without copying the current row, as the adjustment
                            // above takes its place.
                            break;
                        }
                        // The other case keeps the crossing row whole and then subtracts the
                        // excess: rows 30 and 50 with balance 60 give 20 < 30, so both rows stay
                        // and adjustAmout becomes −20.
                        dtChargeDetail.Rows.Add(dr[i].ItemArray);

                        //重新计算差额
                        adjustAmout = -balanceMoney;
                        // Same item lookup as above; here the amount is negative and the line is
                        // dated from the current row, which was copied just before it.
                        string m_strChargeItemID1 = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0052", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        DataTable dtItems1 = null;
                        long longResult1 = objSvc.m_lngFindChargeItem(m_strChargeItemID1, ref dtItems1);
                        if (longResult1 > 0 && dtItems1.Rows.Count > 0)
                        {
                            DataRow aDR = dtItems1.Rows[0];
                            // The null row is sized from dtChargeDetail itself, which has the same
                            // column count as ChargeDtSelect.
                            object[] rowInfo = new string[dtChargeDetail.Columns.Count];
                            int rowCount = dtChargeDetail.Rows.Count;
                            dtChargeDetail.Rows.Add(rowInfo);

                            dtChargeDetail.Rows[rowCount]["patientid_chr"] = m_objViewer.ucPatientInfo.BihPatient_VO.PatientID;
                            dtChargeDetail.Rows[rowCount]["registerid_chr"] = m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID;
                            dtChargeDetail.Rows[rowCount]["orderexectype_int"] = "0";     //医嘱发送状态
                            dtChargeDetail.Rows[rowCount]["clacarea_chr"] = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID;
                            dtChargeDetail.Rows[rowCount]["createarea_chr"] = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID; //维护科室    

                            dtChargeDetail.Rows[rowCount]["calccateid_chr"] = aDR["itemipcalctype_chr"].ToString();        //计算分类
                            dtChargeDetail.Rows[rowCount]["invcateid_chr"] = aDR["itemipinvtype_chr"].ToString();          //发票分类
                            dtChargeDetail.Rows[rowCount]["chargeitemid_chr"] = m_strChargeItemID1;          //收费项目编号
                            dtChargeDetail.Rows[rowCount]["chargeitemname_chr"] = aDR["itemname_vchr"].ToString().Trim();    //收费项目名称
                            dtChargeDetail.Rows[rowCount]["unit_vchr"] = aDR["itemunit_chr"].ToString();                    //收费项目单位
                            dtChargeDetail.Rows[rowCount]["unitprice_dec"] = aDR["itemprice_mny"].ToString();                //单价
                            dtChargeDetail.Rows[rowCount]["amount_dec"] = adjustAmout.ToString();                                 //数量
                            dtChargeDetail.Rows[rowCount]["discount_dec"] = "100";                                           //折扣比例
                            dtChargeDetail.Rows[rowCount]["precent_dec"] = "100";                                            //报销比例
                            dtChargeDetail.Rows[rowCount]["createtype_int"] = "4";                                           //挂账生成
                            dtChargeDetail.Rows[rowCount]["creator_chr"] = m_objViewer.LoginInfo.m_strEmpID;                //记帐人（操作员编号)
                            dtChargeDetail.Rows[rowCount]["activator_chr"] = m_objViewer.LoginInfo.m_strEmpID;               //执行人
                            dtChargeDetail.Rows[rowCount]["activatetype_int"] = "1";                                          //执行类别
                            // The date comes from the current row, which was copied just before
                            // this adjustment.
                            dtChargeDetail.Rows[rowCount]["active_dat"] = dr[i]["chargeactive_dat"].ToString();          //执行日期
                            dtChargeDetail.Rows[rowCount]["curareaid_chr"] = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID;
                            dtChargeDetail.Rows[rowCount]["curbedid_chr"] = m_objViewer.ucPatientInfo.BihPatient_VO.BedID;   //床号
                            dtChargeDetail.Rows[rowCount]["doctorid_chr"] = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorID;
                            dtChargeDetail.Rows[rowCount]["doctor_vchr"] = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorName;
                            dtChargeDetail.Rows[rowCount]["doctorgroupid_chr"] = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorGroupID;
                            dtChargeDetail.Rows[rowCount]["spec_vchr"] = aDR["itemspec_vchr"].ToString();                           //规格
                            dtChargeDetail.Rows[rowCount]["totalmoney_dec"] = (clsCommon.ConvertObjToDecimal(aDR["itemprice_mny"]) * adjustAmout);  //单价乘数量为总额
                            dtChargeDetail.Rows[rowCount]["acctmoney_dec"] = "0";                                             //第三方支付
                            dtChargeDetail.Rows[rowCount]["des_vchr"] = "呆账差额";
                            dtChargeDetail.Rows[rowCount]["chargedoctorid_chr"] = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorID;             //开医嘱医生员工号
                            dtChargeDetail.Rows[rowCount]["chargedoctor_vchr"] = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorName;            //开医嘱医生名字 
                            dtChargeDetail.Rows[rowCount]["ybcode"] = aDR["insuranceid_chr"].ToString(); //保险对照  

                            //添加herp业务核算：结算批次
                            clsBihPatientCharge_VO itemCharge = new clsBihPatientCharge_VO();
                            itemCharge.PatientID = m_objViewer.ucPatientInfo.BihPatient_VO.PatientID;
                            itemCharge.RegisterID = m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID;
                            itemCharge.ActiveDat = dr[i]["chargeactive_dat"].ToString();
                            itemCharge.CalcCateID = aDR["itemipcalctype_chr"].ToString();
                            itemCharge.InvCateID = aDR["itemipinvtype_chr"].ToString();
                            itemCharge.ChargeItemID = m_strChargeItemID1;
                            itemCharge.ChargeItemName = aDR["itemname_vchr"].ToString().Trim();
                            itemCharge.Unit = aDR["itemunit_chr"].ToString();
                            itemCharge.UnitPrice = clsCommon.ConvertObjToDecimal(aDR["itemprice_mny"]);
                            itemCharge.Amount = adjustAmout;
                            itemCharge.Creator = m_objViewer.LoginInfo.m_strEmpID;
                            itemCharge.CreateDat = dr[i]["chargeactive_dat"].ToString();
                            itemCharge.ClacArea = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID;
                            itemCharge.CreateArea = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID;
                            itemCharge.CurAreaID = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID;
                            itemCharge.CurBedID = m_objViewer.ucPatientInfo.BihPatient_VO.BedID;
                            itemCharge.SPEC_VCHR = aDR["itemspec_vchr"].ToString();
                            itemCharge.DoctorID = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorID;
                            itemCharge.Doctor = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorName;
                            itemCharge.DoctorGroupID = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorGroupID;
                            itemCharge.Activator = m_objViewer.LoginInfo.m_strEmpID;
                            itemCharge.TotalMoney_dec = (clsCommon.ConvertObjToDecimal(aDR["itemprice_mny"]) * adjustAmout);
                            itemCharge.CHARGEDOCTOR_VCHR = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorName;  //开医嘱医生名字
                            itemCharge.CHARGEDOCTORID_CHR = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorID;    //开医嘱医生员工号 
                            itemCharge.CHARGEDOCTORGROUPID_CHR = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorGroupID;    //开医嘱医生病区
                            lstPatientChargeVo.Add(itemCharge);

                            //最后一笔费用补加差额
                            lstPatientChargeVo.Add(itemCharge);
                        }
                        // Ends the loop after the negative adjustment, so rows after the crossing
                        // one are not settled in this run.
                        break;
                    }
                    // Rows reached while the running sum is still within the balance are copied
                    // whole; if the sum never passes the balance, every eligible row is copied and
                    // no adjustment is made.
                    dtChargeDetail.Rows.Add(dr[i].ItemArray);

                }
            }
            // Ends bulk loading and marks all rows unchanged before the table is handed to the
            // dialog.
            dtChargeDetail.EndLoadData();
            dtChargeDetail.AcceptChanges();
            #endregion

            frmReckoning frmcharge1 = new frmReckoning();
            // ChargeType 7 is the settlement mode used for this bad-debt run, in contrast to 1 for
            // the direct discharge above.
            frmcharge1.ChargeType = 7;
            if (m_objViewer.YBList.Contains(m_objViewer.ucPatientInfo.BihPatient_VO.PayTypeID))
            {
                frmcharge1.txtAcctMoney.Visible = true;
                frmcharge1.txtAcctMoney.Width = 237;   //个人账户：需要增加结算付款处
                frmcharge1.txtAcctMoney.BringToFront();
            }
            // The dialog receives the capped detail, the patient control, the audit mode, the
            // adjustment records and the per-day-account summaries together.
            frmcharge1.ChargeDetail = dtChargeDetail;
            frmcharge1.objPatient = m_objViewer.ucPatientInfo;
            frmcharge1.DayChrgType = m_intTip;
            frmcharge1.lstPatientChargeVo = lstPatientChargeVo;
            frmcharge1.DayAccountsArr = DayAccountsArr;
            // Only a confirmed settlement reloads the patient, so cancelling leaves the grid and
            // labels unchanged.
            if (frmcharge1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                m_objViewer.ucPatientInfo.m_mthShortCurFind(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID);
            }
        }
        #endregion

        #region 打印发票
        /// <summary>
        /// 打印发票
        /// </summary>
        public void m_mthRepeatPrt()
        {
            // An empty register id means no patient is loaded, so no reprint dialog opens.
            string m_strRegisterID = m_objViewer.ucPatientInfo.RegisterID;
            if (m_strRegisterID == "")
            {
                return;
            }

            // The reprint form gets the register id and the patient control; nothing is refreshed
            // after it closes.
            jalmeDor.Ipd.Print.Invoice.Gui.frmInvoiceRepeatPrt frmRepeatPrt = new jalmeDor.Ipd.Print.Invoice.Gui.frmInvoiceRepeatPrt(m_strRegisterID);
            frmRepeatPrt.m_objPatientInfo = m_objViewer.ucPatientInfo;
            frmRepeatPrt.ShowDialog();
        }
        #endregion

        #region 冲销
        /// <summary>
        /// 冲销
        /// </summary>
        public void m_mthRefundment()
        {
            string m_strRegisterID = m_objViewer.ucPatientInfo.RegisterID;
            if (m_strRegisterID == "")
            {
                return;
            }
            // The reversal form is opened with mode 2, or with 6 when the patient's FeeStatus is
            // 6.
            int m_intTotaledPaid = 2;
            if (m_objViewer.ucPatientInfo.BihPatient_VO.FeeStatus == 6)
            {
                m_intTotaledPaid = 6;
            }
            jalmeDor.Ipd.Print.Invoice.Gui.frmInvoiceRefundment frmRefundment = new jalmeDor.Ipd.Print.Invoice.Gui.frmInvoiceRefundment(m_strRegisterID, m_intTotaledPaid);
            frmRefundment.ShowDialog();
            // The patient is reloaded only when the form reports a completed reversal.
            if (frmRefundment.IsRefundment)
            {
                m_objViewer.ucPatientInfo.m_mthShortCurFind(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID);
            }
        }
        #endregion

        #region 检查是否有婴儿未结帐
        public void m_mthCheckBaby(string Zyh)
        {
            // The service fills m_dt through the out parameter, so the empty table created here is
            // replaced.
            DataTable m_dt = new DataTable();
            long l = objSvc.m_lngCheckBaby(Zyh, out m_dt);
            if (l > 0 && m_dt.Rows.Count > 0)
            {
                string bbnos = "";
                for (int i = 0; i < m_dt.Rows.Count; i++)
                {
                    DataRow dr = m_dt.Rows[i];
                    // Each baby is listed by inpatient number, name and sex on its own line with a
                    // blank line after it.
                    bbnos += dr["inpatientid_chr"].ToString() + "  " + dr["lastname_vchr"].ToString() + "  " + dr["sex_chr"].ToString() + "  \r\n\r\n";
                }
                // The notice is shown whenever unsettled babies exist; blocking settlement depends
                // on setting 1112.
                MessageBox.Show("温馨提示：\r\n\r\n" + bbnos + "费用未结。", "出院结算", MessageBoxButtons.OK, MessageBoxIcon.Information);
                int m_intYetFlag = 0;

                int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1112", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intYetFlag);

                // Setting 1112 equal to 1 disables the charge button until the babies are settled;
                // any other value, or one that does not parse, only informs.
                if (m_intYetFlag == 1)
                {
                    MessageBox.Show("请先结算婴儿费用!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_objViewer.btnCharge.Enabled = false;
                }
            }
        }


        #endregion

        #region 离床
        public void m_mthLeaveBed(string p_strRegID)
        {
            // The service returns a code: −1 not a pre-discharge patient, 0 already left, 1
            // success, 2 before the actual discharge time; any other code shows nothing.
            long m_lngRes = objSvc.m_lngLeaveBed(p_strRegID, m_objViewer.LoginInfo.m_strEmpID);
            if (m_lngRes == -1)
            {
                MessageBox.Show("此病人不是预出院病人!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (m_lngRes == 0)
            {
                MessageBox.Show("已经离床!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (m_lngRes == 1)
            {
                MessageBox.Show("离床成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (m_lngRes == 2)
            {
                MessageBox.Show("不到实院出院时间，不能离床!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region "中途结账"
        /// <summary>
        /// 中途结账
        /// </summary>
        public void m_mthContinueCharge()
        {
            // Mid-stay charging needs a loaded patient record with a non-empty register id;
            // otherwise it shows a notice and stops.
            if (m_objViewer.ucPatientInfo.BihPatient_VO == null)
            {
                MessageBox.Show(m_objViewer, "请选择患者!", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string strRegID = m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID;
            if (string.IsNullOrEmpty(strRegID))
            {
                MessageBox.Show(m_objViewer, "没有患者信息!\n操作失败!", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            #region 补诊查费

            long RCO = 0;
            // The consultation fee is charged first; a negative result only warns and the run goes
            // on.
            RCO = objSvc.m_lngChargeInvestigative(m_objViewer.LoginInfo.m_strEmpID, strRegID);
            if (RCO < 0)
            {
                MessageBox.Show(m_objViewer, "收取病人住院诊查费时发生异常，请检查该病人出院当天的住院诊查费有没有收取!", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            #endregion
            #region 检查是否有连续性医嘱收费

            bool bIsExistsContinuousPO = false;
            string strContinuousPOs = "";
            // Open continuous charge orders are listed in a warning but do not stop the charge.
            RCO = objSvc.m_lngCheckContinuousPO(strRegID, ref strContinuousPOs, ref bIsExistsContinuousPO);
            if (bIsExistsContinuousPO)
            {
                MessageBox.Show(m_objViewer, "该病人存在未停连续性收费医嘱" + strContinuousPOs + "\n请提醒医生停嘱后再收费！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            #endregion
            bool bIsSaved = false;
            string strMessage = "";
            m_objViewer.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // The wait cursor is reset right after the call so it does not stay on when a message
            // box follows.
            RCO = objSvc.m_lngChargeContinueItem(m_objViewer.LoginInfo.m_strEmpID, strRegID, ref bIsSaved, ref strMessage);
            m_objViewer.Cursor = System.Windows.Forms.Cursors.Default;
            // The service's message is shown whether or not the items were saved; only a failed
            // save returns early, and a successful one ends after its message.
            if (!bIsSaved)
            {
                MessageBox.Show(m_objViewer, strMessage, "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            MessageBox.Show(m_objViewer, strMessage, "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);


        }

        public void m_mthGetsysparm()
        {

        }
        #endregion
    }
}
