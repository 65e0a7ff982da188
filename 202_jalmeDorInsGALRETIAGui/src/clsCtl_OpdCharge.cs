/*
 * Drives the outpatient medical-insurance settlement dialog. It fills the form from the patient,
 * fee-detail and invoice data the form carries, and builds a grid of charge rows from fetched
 * recipe details plus rows made by hand. It then talks to the insurance interface through
 * clsYBPublic for card reading, trial or formal settlement, POS payment, cancellation, community
 * registration and queries. Set_GUI_ApperanceEx must run first so m_objViewer is set, and
 * m_mthIDRecod fills the card fields that most later actions check. Results pass between steps
 * through form fields such as aac001, txtJSYWH and m_txtaaz217, and through the shared outCharge
 * and strRecipeID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Ins.GALRETIA.Dcl;
using jalmeDor.Pub.Utility;
using System.Management;
using Excel = Microsoft.Office.Interop.Excel;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    /// <summary>
    /// Controller for frmOpdCharge; every method reads and writes the form through m_objViewer, so
    /// none can run before Set_GUI_ApperanceEx has stored it.
    /// </summary>
    class clsCtl_OpdCharge : clsController_Base
    {
        /// <summary>
        /// Set by Set_GUI_ApperanceEx by casting the base form; a form of another type makes that
        /// cast throw.
        /// </summary>
        private frmOpdCharge m_objViewer;
        /// <summary>
        /// Data-access object used for dictionary, ICD, recipe-detail, invoice-status and
        /// settlement-save calls.
        /// </summary>
        public clsDcl_YB objDomain = new clsDcl_YB();
        /// <summary>
        /// Recipe numbers saved together with a trial settlement; InitChargeView appends distinct
        /// values to it and nothing here clears it.
        /// </summary>
        public List<string> strRecipeID = new List<string>();
        public DataTable dtCharge = new DataTable();
        string strAKB020 = string.Empty;
        string strDZName = string.Empty;
        string strDZID = string.Empty;
        /// <summary>
        /// Settlement result shared by both settlement branches; each interface call replaces it
        /// through its out parameter before any field of it is read.
        /// </summary>
        clsZSTHZMzjsfh_VO outCharge = new clsZSTHZMzjsfh_VO();

        public clsCtl_OpdCharge() : base() { }

        /// <summary>
        /// Runs the base appearance setup, then keeps the form for use by every other method.
        /// </summary>
        public override void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            m_objViewer = (frmOpdCharge)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Sets up the form when it loads: combo defaults, diagnosis lookup, the
        /// duplicate-settlement check, the charge grid, and finally the insurance interface
        /// initialization.
        /// </summary>
        public void m_mthLoad()
        {
            // Picks the first visit type, which settlement later uses through both its text prefix
            // and its index.
            m_objViewer.aae140.SelectedIndex = 0;
            m_objViewer.m_gridChargeInfo.AutoGenerateColumns = true;

            // The disease-type list comes from the "BZLB" dictionary; the first entry is selected
            // only when the list is not empty, otherwise the combo stays without a selection.
            DataTable dtBZLB = objDomain.m_thGetDICTable("BZLB");

            m_objViewer.cmbBZ.DisplayMember = "name";
            m_objViewer.cmbBZ.ValueMember = "code";
            m_objViewer.cmbBZ.DataSource = dtBZLB;
            if (dtBZLB.Rows.Count > 0)
            {
                m_objViewer.cmbBZ.SelectedIndex = 0;
            }

            #region 医保基本信息查询
            // Name, amount and ID card come from the patient and amount the form already holds;
            // the visit record field is cleared because strNO is always empty here.
            m_objViewer.aac003.Text = m_objViewer.p_objPatientVO.m_strName;
            m_objViewer.ucTextBoxEx1.Text = m_objViewer.Amount.ToString();
            m_objViewer.m_txtIDCard.Text = m_objViewer.p_objPatientVO.m_strIDCardNO;
            string strNO = string.Empty;
            m_objViewer.m_txtaaz217.Text = strNO;
            m_objViewer.txtSQBH.Text = "H103";
            m_objViewer.txtYYBH.Text = "H103";

            strDZName = string.Empty;
            strDZID = string.Empty;
            DataTable dtICD = new DataTable();
            // The ICD filter columns and data source are attached only when the ICD table has
            // rows, so with no data the diagnosis box keeps no lookup.
            objDomain.m_lngGetICD10Data(out dtICD);
            if (dtICD.Rows.Count > 0)
            {
                m_objViewer.txtDiagnsis.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[] {
                                                    new ctlTextBoxItemSelected.TextBoxFilterColumn("icdcode_chr", "代码", 60),
                                                    new ctlTextBoxItemSelected.TextBoxFilterColumn("icdname_vchr", "ICD名称", 150)
                                                    });

                m_objViewer.txtDiagnsis.ValueMember = "icdcode_chr";
                m_objViewer.txtDiagnsis.DisplayMember = "icdname_vchr";
                m_objViewer.txtDiagnsis.DataSource = dtICD;
                m_objViewer.txtDiagnsis.IsEnterShow = true;

            }
            #endregion

            // Order matters: the warning about an already-settled invoice appears before the grid
            // is built, and the interface is initialized after the grid is filled.
            InitPatientInfo();

            InitChargeView();
            clsYBPublic.m_lngInitialize();
        }

        /// <summary>
        /// Looks up settlement records for the form's invoice number and only warns when some
        /// exist; loading carries on either way.
        /// </summary>
        private void InitPatientInfo()
        {
            DataTable dt = new DataTable();
            objDomain.m_lngInpPayInfo_MZTurn(m_objViewer.strInvoiceNO, out dt);

            if (dt.Rows.Count > 0)
            {
                MessageBox.Show("当前发票号已经进行过医保结算，请确认");
            }
        }

        /// <summary>
        /// Builds the detail grid from two sources: recipe detail rows fetched per recipe number,
        /// then rows made from fee items whose code does not appear in the fetched rows.
        /// </summary>
        private void InitChargeView()
        {
            // Distinct recipe numbers from the fee item list, kept in first-seen order.
            List<string> strRecipeNO = new List<string>();
            for (int i = 0; i < m_objViewer.objFeeDetailVOLst.Count; i++)
            {
                clsOutPatientChargeItem_VO vo = m_objViewer.objFeeDetailVOLst[i] as clsOutPatientChargeItem_VO;
                if (!strRecipeNO.Contains(vo.RecipeID))
                {
                    strRecipeNO.Add(vo.RecipeID);
                }
            }

            DataTable dtRetrun = new DataTable();
            // With zero or one distinct recipe, the recipe ID on the form's charge VO is used
            // rather than the collected one; with two or more, each collected recipe is fetched
            // and merged into the first result.
            if (strRecipeNO.Count < 2)
            {
                objDomain.m_lngGetInsOutpatrecipedeInfo(m_objViewer.p_objOutChargeVO.m_strRecipeID, out dtRetrun);
            }
            else
            {
                for (int i = 0; i < strRecipeNO.Count; i++)
                {
                    if (i == 0)
                    {
                        objDomain.m_lngGetInsOutpatrecipedeInfo(strRecipeNO[i], out dtRetrun);
                    }
                    else
                    {
                        // Later results are merged only when non-null and non-empty, so a recipe
                        // with no detail adds nothing.
                        DataTable dttemp = null;
                        objDomain.m_lngGetInsOutpatrecipedeInfo(strRecipeNO[i], out dttemp);
                        if (dttemp != null && dttemp.Rows.Count > 0)
                        {
                            dtRetrun.Merge(dttemp);
                        }
                    }

                }
            }

            List<string> strMMInfo = new List<string>();

            // Adds a 1-based running number; j keeps its final value after this loop so the
            // hand-built rows below continue the numbering.
            dtRetrun.Columns.Add("No");
            int j = 0;
            for (j = 0; j < dtRetrun.Rows.Count; j++)
            {
                dtRetrun.Rows[j]["No"] = j + 1;
                // Collects the distinct internal catalogue codes of the fetched rows; the fee item
                // loop compares each item's QueryCode against this list.
                if (!strMMInfo.Contains(dtRetrun.Rows[j]["协议机构内部目录编码"].ToString()))
                {
                    strMMInfo.Add(dtRetrun.Rows[j]["协议机构内部目录编码"].ToString());
                }

                if (!strRecipeID.Contains(dtRetrun.Rows[j]["处方单据号"].ToString()))
                {
                    // strRecipeID collects 处方单据号 from fetched rows here. Hand-built rows add theirs
                    // below, and this list is what gets saved with the settlement.
                    strRecipeID.Add(dtRetrun.Rows[j]["处方单据号"].ToString());
                }

            }

            // A fee item gets its own row only when its QueryCode is not among the fetched codes.
            // For example, with 3 fetched rows j ends at 3, so the first added row is numbered 4
            // and the next 5.
            for (int i = 0; i < m_objViewer.objFeeDetailVOLst.Count; i++)
            {
                clsOutPatientChargeItem_VO vo = m_objViewer.objFeeDetailVOLst[i] as clsOutPatientChargeItem_VO;
                if (!strMMInfo.Contains(vo.QueryCode))
                {
                    DataRow dr = dtRetrun.NewRow();

                    dr["类别"] = vo.InvTypeName;
                    dr["社保目录名称"] = vo.ItemName;
                    dr["数量"] = vo.Qty.ToString();
                    dr["计量单位"] = vo.Unit;
                    dr["单价"] = vo.Price.ToString();
                    dr["医疗费总额"] = vo.Total.ToString();
                    dr["开单医生ID"] = vo.m_strDocId;
                    dr["开单医生"] = vo.m_strDocName;
                    dr["开单科室ID"] = vo.m_strDeptId;
                    dr["开单科室"] = vo.m_strDeptName;
                    dr["社保目录编码"] = vo.YBItemCode;
                    dr["处方单据号"] = vo.RecipeID;
                    if (!strRecipeID.Contains(vo.RecipeID))
                    {
                        strRecipeID.Add(vo.RecipeID);
                    }
                    // Execution days default to 1 when the item's PreDays converts to 0.
                    dr["执行天数"] = clsCommon.ConvertObjToDecimal(vo.PreDays);
                    if (clsCommon.ConvertObjToDecimal(dr["执行天数"].ToString()) == 0)
                    {
                        dr["执行天数"] = 1;
                    }
                    dr["用法"] = vo.m_strUsageName;
                    dr["执行频率"] = vo.m_strFreqName;
                    dr["用量"] = clsCommon.ConvertObjToDecimal(vo.strDosage);
                    // Reads the first 14 characters of the recipe ID as yyyyMMddHHmmss, inserting
                    // separators so Convert.ToDateTime can parse it as the fee document date.
                    string time = vo.RecipeID.Substring(0, 4) + "/" + vo.RecipeID.Substring(4, 2) + "/" + vo.RecipeID.Substring(6, 2) + " " + vo.RecipeID.Substring(8, 2) + ":" + vo.RecipeID.Substring(10, 2) + ":" + vo.RecipeID.Substring(12, 2);
                    dr["费用单据日期"] = Convert.ToDateTime(time);

                    // Numbers the row from the running counter, then advances it for the next
                    // added row.
                    dr["No"] = j + 1;
                    j = j + 1;
                    dtRetrun.Rows.Add(dr);
                }

            }
            
            // The doctor field shows the ordering doctor of the first row only.
            if (dtRetrun.Rows.Count > 0)
            {
                m_objViewer.m_txtYS.Text = dtRetrun.Rows[0]["开单医生"].ToString();
            }
            m_objViewer.dgvDetail.DataSource = dtRetrun;
            // Every row starts selected with "T"; settlement and m_mthComputeSelect only count
            // rows holding "T".
            for (int a = 0; a < m_objViewer.dgvDetail.Rows.Count; a++)
            {
                m_objViewer.dgvDetail.Rows[a].Cells["ColSelect"].Value = "T";
            }
        }

        /// <summary>
        /// 身份识别
        /// </summary>
        public void m_mthIDRecod()
        {
            // Reads the card while the wait message is shown, then parses the result once the read
            // returns.
            string strInfo = string.Empty;

            Waitting.WaittingForWork(new Action<Waitting.WaittingForWorkObject>(o =>
            {
                strInfo = clsYBPublic.GetPosInfo_3("01", "", "", "", "", "", "", "", "", "Y");
            }), null, "正在读卡，请稍后...", null);

            if (!string.IsNullOrEmpty(strInfo))
            {

                // The reply is pipe-delimited; fields are used only when field 0 is "00" and field
                // 1 is "正常", and indexes up to 11 are read.
                string[] arrayInfo = strInfo.Split('|');
                if (arrayInfo[0] == "00" && arrayInfo[1] == "正常")
                {
                    // A name mismatch only warns; the card data is still copied into the form.
                    if (arrayInfo[5] != m_objViewer.aac003.Text)
                    {
                        MessageBox.Show("读卡人与该病人姓名不一致，请确认", "系统提示");
                    }
                    m_objViewer.m_txtKH.Text = arrayInfo[2];
                    m_objViewer.m_txtIDCard.Text = arrayInfo[4];
                    m_objViewer.strPSAM = arrayInfo[9];

                    m_objViewer.aac001.Text = arrayInfo[10];
                    m_objViewer.m_txtMoney.Text = arrayInfo[11];
                    // The whole raw reply is kept in strMD; trial settlement splits it again for
                    // fields 2 and 4 and passes it on as JYM.
                    m_objViewer.strMD = strInfo;
                }
            }

        }


        /// <summary>
        /// 个人待遇查询
        /// </summary>
        public void m_mthPersonTreatMent()
        {
            // Only checks that identity recognition has filled aac001; nothing further runs after
            // the check.
            if (string.IsNullOrEmpty(m_objViewer.aac001.Text))
            {
                MessageBox.Show("医保编号为空，请先进行身份识别");
                return;
            }

        }

        /// <summary>
        /// 费用明细查询
        /// </summary>
        public void m_mthQueryNoCharge()
        {

        }

        /// <summary>
        /// 医保结算
        /// </summary>
        /// <param name="type">1 试算 2 正式结算</param>
        public void m_mthYBCharge(int type)
        {
            // Requires a card read, because aac001 supplies the personal number sent to the
            // interface.
            if (string.IsNullOrEmpty(m_objViewer.aac001.Text))
            {
                MessageBox.Show("请先读卡");
                return;
            }
            // Turns the grid into a table and keeps only rows whose "选" column is "T"; removal
            // runs from the last row down so deleting a row does not shift rows not yet checked.
            DataTable dtSelect = clsDvToDtUtil.vtodt(m_objViewer.dgvDetail);
            DataTable dt = new DataTable();
            if (dtSelect != null)
            {
                for (int j = dtSelect.Rows.Count - 1; j >= 0; j--)
                {
                    if (dtSelect.Rows[j]["选"].ToString() != "T")
                    {
                        dtSelect.Rows.Remove(dtSelect.Rows[j]);
                    }
                }
                dtSelect.AcceptChanges();
            }
            // Works on a copy so the rows sent out are detached from the grid's table.
            dt = dtSelect.Copy();

            if (dt.Rows.Count <= 0)
            {
                MessageBox.Show("所选单据信息为空，请确认");
                return;
            }

            #region 门诊结算
            // Amount is re-read from the total box, which m_mthComputeSelect keeps equal to the
            // sum of selected rows.
            m_objViewer.Amount = clsCommon.ConvertObjToDecimal(m_objViewer.ucTextBoxEx1.Text);

            clsGALRIRAMzyxmcs_VO ItemVO = new clsGALRIRAMzyxmcs_VO();

            ItemVO.GMSFHM = m_objViewer.m_txtIDCard.Text;
            // JSBZ carries the type number as text, so the interface receives the same value that
            // picks the branch below.
            ItemVO.JSBZ = type.ToString();
            ItemVO.GRSXH = m_objViewer.aac001.Text;
            // The visit type code is the first two characters of the combo text, so every entry's
            // text must be at least two characters long.
            ItemVO.JZLB = m_objViewer.aae140.Text.Substring(0, 2);
            ItemVO.ZYH = "";
            ItemVO.JZRQ = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            // Assumes a disease type is selected; an empty BZLB list leaves SelectedValue null.
            ItemVO.BZLB = m_objViewer.cmbBZ.SelectedValue.ToString();
            ItemVO.JZZD = m_objViewer.txtDiagnsis.Text;
            ItemVO.JZZDGJDM = m_objViewer.txtRYZDGJDM.Text;
            ItemVO.ZZYSXM = m_objViewer.m_txtYS.Text;
            ItemVO.YBZHYE = m_objViewer.m_txtMoney.Text;
            ItemVO.GRZFLJ = "0";
            ItemVO.ND = "";
            ItemVO.RYLB = "0";
            ItemVO.KH = m_objViewer.m_txtKH.Text;
            ItemVO.JYM = m_objViewer.strMD;
            ItemVO.PSAM = m_objViewer.strPSAM;

            ItemVO.listItems = new List<clsZSTHyxmcs_VO>();
            // Rows are grouped by "处方号" so that rows without a charge serial number can be
            // numbered within their own recipe.
            foreach (DataTable drt in splitTable(dt, "处方号"))
            {
                for (int i = 0; i < drt.Rows.Count; i++)
                {
                    clsZSTHyxmcs_VO Item = new clsZSTHyxmcs_VO();
                    // Item serial number: with no "收费流水号", the last 11 characters of the group's
                    // first "处方号" are followed by the row index, so index 3 appends "3"; otherwise
                    // the last 12 characters of the serial number are used.
                    if (string.IsNullOrEmpty(drt.Rows[i]["收费流水号"].ToString()))
                    {
                        Item.XMXH = drt.Rows[0]["处方号"].ToString().Substring(drt.Rows[0]["处方号"].ToString().Length - 11) + i;
                    }
                    else
                    {
                        Item.XMXH = drt.Rows[i]["收费流水号"].ToString().Substring(drt.Rows[i]["收费流水号"].ToString().Length - 12);
                    }
                    // Start time is the full "开单时间" stamp; end time is that day at 235959.
                    Item.KZRQ = Convert.ToDateTime(drt.Rows[i]["开单时间"].ToString()).ToString("yyyyMMddHHmmss");
                    Item.TZRQ = Convert.ToDateTime(drt.Rows[i]["开单时间"].ToString()).ToString("yyyyMMdd") + "235959";
                    Item.YYXMBH = drt.Rows[i]["医保三目编码"].ToString();
                    Item.YYXMMC = drt.Rows[i]["医保三目名称"].ToString();
                    Item.SPMC = drt.Rows[i]["医保三目名称"].ToString();
                    Item.YPGG = drt.Rows[i]["规格"].ToString();
                    Item.YPJX = drt.Rows[i]["剂型"].ToString();
                    Item.YPYF = drt.Rows[i]["用法"].ToString();
                    Item.YPJL = drt.Rows[i]["用量"].ToString();
                    Item.YZLB = "2";
                    Item.JG = drt.Rows[i]["单价"].ToString();
                    Item.MCYL = drt.Rows[i]["数量"].ToString();
                    Item.JE = drt.Rows[i]["总额"].ToString();
                    Item.YPLY = "";
                    Item.TSYPBZ = "";
                    Item.XZYYBZ = "2";
                    Item.SJGYYY = "";
                    Item.DLGG = "";
                    Item.DWGG = "";
                    Item.SYTS = "1";
                    Item.YJJYPBM = drt.Rows[i]["药品本位码"].ToString();
                    Item.YYCLZCZMC = "";
                    Item.YYCLSYJZCH = "";
                    Item.TXBZ = "";
                    ItemVO.listItems.Add(Item);
                }

            }



            // Runs the interface call under a wait message tied to the form; only a type of 1 goes
            // through POS payment and saving, and any other value only shows the interface
            // results.
            Waitting.WaittingForWork(new Action<Waitting.WaittingForWorkObject>(o =>
            {
                long Result = -1;
                long lngRes = -1;
                int payResult = -1;
                if (type == 1)
                {
                    // Visit type index 3 is sent through m_lngFun2052, every other index through
                    // m_lngFun2071; the same choice is made in the formal branch.
                    if (m_objViewer.aae140.SelectedIndex == 3)
                    {
                        lngRes = clsYBPublic.m_lngFun2052(ItemVO, out outCharge);
                    }
                    else
                    {
                        lngRes = clsYBPublic.m_lngFun2071(ItemVO, out outCharge);
                    }

                    // Results are used only when the call returned a positive value; otherwise the
                    // fields and outCharge-based totals are left as they were.
                    if (lngRes > 0)
                    {
                        // Account payment GZZF is GZZFUJE plus GZZFEJE, and total adds TCZFJE,
                        // both to two decimals; e.g. 10.5 and 2 give "12.50", and with TCZFJE 30
                        // the total is "42.50".
                        string GZZF = (clsCommon.ConvertObjToDecimal(outCharge.GZZFUJE) + clsCommon.ConvertObjToDecimal(outCharge.GZZFEJE)).ToString("#0.00");
                        string total = (clsCommon.ConvertObjToDecimal(GZZF) + clsCommon.ConvertObjToDecimal(outCharge.TCZFJE)).ToString("#0.00");
                        string strPosResult = string.Empty;
                        // The POS payment is requested only when the account part is above zero,
                        // using the card number and ID from fields 2 and 4 of strMD.
                        if (clsCommon.ConvertObjToDecimal(GZZF) > 0)
                        {
                            strPosResult = clsYBPublic.GetPosInfo_3("11", System.DateTime.Now.ToString("yyyyMMddHHmmss"),
                                m_objViewer.strMD.Split('|')[2], m_objViewer.strMD.Split('|')[4], m_objViewer.aac003.Text,
                                "0.00", m_objViewer.Amount.ToString("#0.00"), total, GZZF, "");
                            if (!string.IsNullOrEmpty(strPosResult))
                            {
                                UtilTools.ShowWarn(strPosResult);
                                // payResult becomes 1 only when the POS reply starts with "00"; it
                                // stays -1 when no POS call is made or the reply is empty.
                                if (strPosResult.Split('|')[0] == "00")
                                {
                                    payResult = 1;
                                }
                            }
                        }
                        // The visit record number JZJLH goes into m_txtaaz217, which
                        // m_mthposConfrim and the settlement-info query later send with the
                        // settlement number.
                        string FZ = string.Empty;
                        FZ = outCharge.JZJLH;
                        m_objViewer.txtJSYWH.Text = outCharge.JSYWH;
                        m_objViewer.ucTextBoxEx2.Text = outCharge.YLFYZE;
                        m_objViewer.m_txtaaz217.Text = FZ;
                        m_objViewer.m_txtxjzf.Text = (clsCommon.ConvertObjToDecimal(outCharge.GZZFUJE) + clsCommon.ConvertObjToDecimal(outCharge.GZZFEJE)).ToString();
                        m_objViewer.txtTCZFJE.Text = outCharge.TCZFJE;
                        m_objViewer.txtMZJE.Text = (clsCommon.ConvertObjToDecimal(outCharge.MZYFTCZF) + clsCommon.ConvertObjToDecimal(outCharge.MZDBTCZF)).ToString();
                        m_objViewer.ucTextBoxEx3.Text = outCharge.GWYTCZF;
                        // Saves the settlement with the collected recipe numbers, the raw POS
                        // reply and its status against the invoice; the result is not checked
                        // before the success message.
                        Result = objDomain.m_lngSaveYbCharge(strRecipeID, m_objViewer.p_objPatientVO.m_strPatientID, m_objViewer.aac001.Text,
                                                                outCharge, strPosResult, payResult, m_objViewer.strInvoiceNO);
                        // Cash self-pay is XJZFEJE plus XJZFUJE less MZDBTCZF and MZYFTCZF; with
                        // 40 cash, 10 deducted and an amount of 100, strZFJE is 30 and AccMny 70.
                        m_objViewer.strZFJE = (clsCommon.ConvertObjToDecimal(outCharge.XJZFEJE) + clsCommon.ConvertObjToDecimal(outCharge.XJZFUJE) - clsCommon.ConvertObjToDecimal(outCharge.MZDBTCZF) - clsCommon.ConvertObjToDecimal(outCharge.MZYFTCZF)).ToString();
                        m_objViewer.txtXJZFUJE.Text = m_objViewer.strZFJE;
                        m_objViewer.AccMny = m_objViewer.Amount - clsCommon.ConvertObjToDecimal(m_objViewer.strZFJE);
                        MessageBox.Show("结算成功！");
                        m_objViewer.m_strYBBillNO = outCharge.JSYWH;
                    }
                }
                else //正式结算
                {
                    // Formal branch: same interface choice and the same result fields as the trial
                    // branch, without the POS payment, the save or AccMny.
                    if (m_objViewer.aae140.SelectedIndex == 3)
                    {
                        lngRes = clsYBPublic.m_lngFun2052(ItemVO, out outCharge);
                    }
                    else
                    {
                        lngRes = clsYBPublic.m_lngFun2071(ItemVO, out outCharge);
                    }
                    if (lngRes > 0)
                    {
                        string FZ = string.Empty;
                        FZ = outCharge.JZJLH;
                        m_objViewer.txtJSYWH.Text = outCharge.JSYWH;
                        m_objViewer.ucTextBoxEx2.Text = outCharge.YLFYZE;
                        m_objViewer.m_txtaaz217.Text = FZ;
                        m_objViewer.m_txtxjzf.Text = (clsCommon.ConvertObjToDecimal(outCharge.GZZFUJE) + clsCommon.ConvertObjToDecimal(outCharge.GZZFEJE)).ToString();
                        m_objViewer.txtTCZFJE.Text = outCharge.TCZFJE;
                        m_objViewer.txtMZJE.Text = (clsCommon.ConvertObjToDecimal(outCharge.MZYFTCZF) + clsCommon.ConvertObjToDecimal(outCharge.MZDBTCZF)).ToString();
                        m_objViewer.ucTextBoxEx3.Text = outCharge.GWYTCZF;
                    }
                }
            }), null, "正在调用接口做门诊结算，请稍后...", m_objViewer);
            #endregion
        }

        /// <summary>
        /// Splits a table into one table per distinct value of the given column, each with the
        /// source schema. Rows keyed A, B, A give two tables, A with two rows and B with one; a
        /// null or empty input gives an empty list.
        /// </summary>
        public List<DataTable> splitTable(DataTable dt, string filedName)
        {
            List<DataTable> lstRetrun = new List<DataTable>();

            if (dt == null || dt.Rows.Count < 1)
            {
                return lstRetrun;
            }

            // Values are compared by their ToString form, so a null cell and an empty string fall
            // into the same group.
            Dictionary<string, DataTable> DicTables = new Dictionary<string, DataTable>();


            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string strKey = dt.Rows[i][filedName].ToString();
                if (DicTables.Keys.Contains(strKey))
                {
                    DataRow dr = DicTables[strKey].NewRow();
                    dr.ItemArray = dt.Rows[i].ItemArray;
                    DicTables[strKey].Rows.Add(dr);
                }
                else
                {
                    // The first row with a new key creates a schema-only clone, and copying
                    // ItemArray keeps the source rows untouched.
                    DataTable dtTemp = dt.Clone();
                    DicTables.Add(strKey, dtTemp);
                    DataRow dr = DicTables[strKey].NewRow();
                    dr.ItemArray = dt.Rows[i].ItemArray;
                    DicTables[strKey].Rows.Add(dr);
                }
            }

            // The groups come back in the order the dictionary returns its values.
            lstRetrun = DicTables.Values.ToList();

            return lstRetrun;

        }

        /// <summary>
        /// 取消医保结算
        /// </summary>
        public void m_mthChargeBack()
        {
            // Cancellation needs a settlement number on the form, which only a successful
            // settlement call sets.
            if (string.IsNullOrEmpty(m_objViewer.txtJSYWH.Text))
            {
                MessageBox.Show("未进行医保结算，不能进行此操作");
                return;
            }
            clsYBPublic objPublic = new clsYBPublic();
            // Cancels by invoice number and the logged-in employee ID; nothing is reported when
            // the call does not return a positive value.
            if (objPublic.m_lngCancelCharge_MZ(m_objViewer.strInvoiceNO, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID) > 0)
            {
                MessageBox.Show("结算回退成功");
            }

        }
        /// <summary>
        /// Sums "Col_Total" over rows whose "ColSelect" is "T" and writes the total to the amount
        /// box read by m_mthYBCharge.
        /// </summary>
        public void m_mthComputeSelect()
        {
            int intRowCount = m_objViewer.dgvDetail.RowCount;
            DataGridViewRow objRow = null;
            Decimal dcmTotalCost;
            dcmTotalCost = 0;
            for (int i = 0; i < intRowCount; i++)
            {
                objRow = m_objViewer.dgvDetail.Rows[i];
                // Assumes every row's select cell has a value; InitChargeView sets it to "T" for
                // each row.
                if (objRow.Cells["ColSelect"].Value.ToString() == "T")
                {
                    dcmTotalCost = dcmTotalCost + clsCommon.ConvertObjToDecimal(objRow.Cells["Col_Total"].Value);
                }
            }
            m_objViewer.ucTextBoxEx1.Text = dcmTotalCost.ToString();
        }

        public void m_mthposConfrim()
        {
            // POS confirmation needs the settlement number set by a successful settlement call.
            if (string.IsNullOrEmpty(m_objViewer.txtJSYWH.Text))
            {
                MessageBox.Show("未进行医保结算，不能进行此操作");
                return;
            }

            // Sends the visit record number and the settlement number filled by settlement.
            if (clsYBPublic.m_lngFun2026(m_objViewer.m_txtaaz217.Text, m_objViewer.txtJSYWH.Text) > 0)
            {
                MessageBox.Show("pos确认成功");
                // The form closes with OK only when the confirmation call returned success.
                m_objViewer.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 社区登记
        /// </summary>
        public void m_mthSQDJ()
        {
            // Community registration needs the card data and a community number; the latter starts
            // as "H103" from loading and can be replaced by m_mthSQCX.
            if (string.IsNullOrEmpty(m_objViewer.aac001.Text))
            {
                MessageBox.Show("请先读卡");
                return;
            }
            if (string.IsNullOrEmpty(m_objViewer.txtSQBH.Text))
            {
                MessageBox.Show("请输入社区编号");
                return;
            }
            // Only the personal number, card number, raw card reply and PSAM are set on the VO for
            // this call.
            clsGALRIRAMzyxmcs_VO ItemVO = new clsGALRIRAMzyxmcs_VO();

            ItemVO.GRSXH = m_objViewer.aac001.Text;
            ItemVO.KH = m_objViewer.m_txtKH.Text;
            ItemVO.JYM = m_objViewer.strMD;
            ItemVO.PSAM = m_objViewer.strPSAM;
            // Success is shown only for a positive return; other results show nothing.
            Waitting.WaittingForWork(new Action<Waitting.WaittingForWorkObject>(o =>
            {
                if (clsYBPublic.m_lngFun5002(ItemVO, m_objViewer.txtSQBH.Text) > 0)
                {
                    UtilTools.ShowOk("社区登记成功");
                }
            }), null, "正在进行社区登记，请稍后...", m_objViewer);


        }

        /// <summary>
        /// 社区查询
        /// </summary>
        public void m_mthSQCX()
        {
            // Needs aac001 from the card read as the personal number for the lookup.
            if (string.IsNullOrEmpty(m_objViewer.aac001.Text))
            {
                MessageBox.Show("请先读卡");
                return;
            }
           
            Waitting.WaittingForWork(new Action<Waitting.WaittingForWorkObject>(o =>
            {
                string strNO1 = string.Empty;
                string strNO2 = string.Empty;
                // The two numbers returned replace the community and hjalriria numbers shown on the
                // form.
                clsYBPublic.m_lngFun2074(m_objViewer.aac001.Text, out strNO1, out strNO2);
                m_objViewer.txtSQBH.Text = strNO1;
                m_objViewer.txtYYBH.Text = strNO2;
            }), null, "正在进行社区查询，请稍后...", m_objViewer);
        }

        /// <summary>
        /// 医保查询
        /// </summary>
        public void m_mthYBQuery()
        {
            // This query is gated on the card number rather than aac001, though most branches send
            // aac001.
            if (string.IsNullOrEmpty(m_objViewer.m_txtKH.Text))
            {
                MessageBox.Show("请先读卡");
                return;
            }
            // The table is filled inside the wait action and bound to the result grid only after
            // it ends.
            DataTable dt = new DataTable();
            Waitting.WaittingForWork(new Action<Waitting.WaittingForWorkObject>(o =>
            {
                // The query run depends on the query-type index: 0 card info, 1 settlement info, 2
                // to 5 record queries for today's date; any other index leaves the table empty.
                if (m_objViewer.cmbQueryType.SelectedIndex == 0)
                {//卡信息查询
                    List<clsGALRIRAPatient_VO> lstRetrun = new List<clsGALRIRAPatient_VO>();
                    clsYBPublic.m_lngFun4002(m_objViewer.m_txtKH.Text, m_objViewer.aac001.Text, out lstRetrun);
                    if (lstRetrun.Count > 0)
                    {
                        dt.Columns.Add("公民身份号码");
                        dt.Columns.Add("个人参保号");
                        dt.Columns.Add("姓名");
                        dt.Columns.Add("性别");
                        dt.Columns.Add("人员类别");
                        dt.Columns.Add("公务员类别");
                        dt.Columns.Add("医疗参保日期");
                        dt.Columns.Add("医疗参保状态");
                        dt.Columns.Add("医疗记帐金额");
                        dt.Columns.Add("结算方式");
                        dt.Columns.Add("补充医疗参保状态");
                        dt.Columns.Add("补充医疗可记帐金额");
                        DataRow dr = dt.NewRow();
                        dr["公民身份号码"] = lstRetrun[0].GMSFHM;
                        dr["个人参保号"] = lstRetrun[0].GRSXH;
                        dr["姓名"] = lstRetrun[0].XM;
                        dr["性别"] = lstRetrun[0].XB;
                        dr["人员类别"] = lstRetrun[0].RYLB;
                        dr["公务员类别"] = lstRetrun[0].GWYLB;
                        dr["医疗参保日期"] = lstRetrun[0].ZYYILCBRQ;
                        dr["医疗参保状态"] = lstRetrun[0].ZYYILCBZT;
                        dr["医疗记帐金额"] = lstRetrun[0].ZYYLKBJE;
                        dr["结算方式"] = lstRetrun[0].JISFS;
                        dr["补充医疗参保状态"] = lstRetrun[0].BCYLCBZT;
                        dr["补充医疗可记帐金额"] = lstRetrun[0].BCYLKBJE;
                        dt.Rows.Add(dr); 
                    }
                }
                else if (m_objViewer.cmbQueryType.SelectedIndex == 1)
                {//医保结算信息查询
                    // These returns leave only the wait action; the grid is still bound
                    // afterwards, to the empty table.
                    if (string.IsNullOrEmpty(m_objViewer.txtJSYWH.Text))
                    {
                        MessageBox.Show("结算号为空");
                        return;
                    }
                    if (string.IsNullOrEmpty(m_objViewer.m_txtaaz217.Text))
                    {
                        MessageBox.Show("就诊登记号为空");
                        return;
                    }
                    // Uses the settlement number and visit record number that settlement filled
                    // into the form.
                    clsYBPublic.m_lngFun4008(m_objViewer.txtJSYWH.Text, m_objViewer.m_txtaaz217.Text, out dt);
                }
                else if (m_objViewer.cmbQueryType.SelectedIndex == 2)
                {//医保结算记录查询（未上传）
                    // Passes today's date as yyyyMMdd and the flag "1" along with the personal
                    // number.
                    clsYBPublic.m_lngFun2078(m_objViewer.aac001.Text, System.DateTime.Now.ToString("yyyyMMdd"), "1", out dt);
                }
                else if (m_objViewer.cmbQueryType.SelectedIndex == 3)
                {//2091门诊结算单据（发票）查询（未上传）
                    clsYBPublic.m_lngFun2091(m_objViewer.aac001.Text, System.DateTime.Now.ToString("yyyyMMdd"), out dt);
                }
                else if (m_objViewer.cmbQueryType.SelectedIndex == 4)
                {//2079医保结算记录查询
                    clsYBPublic.m_lngFun2079(m_objViewer.aac001.Text, System.DateTime.Now.ToString("yyyyMMdd"), out dt);
                }
                else if (m_objViewer.cmbQueryType.SelectedIndex == 5)
                {//2029双通道统筹基金结算信息查询 
                    clsYBPublic.m_lngFun2029(m_objViewer.aac001.Text, System.DateTime.Now.ToString("yyyyMMdd"), m_objViewer.txtYYBH.Text, out dt);
                }
                 

            }), null, "正在进行查询，请稍后...", m_objViewer);
            // Replaces the grid's data source with the table, which stays empty when a query
            // returned nothing or a check stopped it.
            m_objViewer.m_gridChargeInfo.DataSource = dt;
        }
    }
}
