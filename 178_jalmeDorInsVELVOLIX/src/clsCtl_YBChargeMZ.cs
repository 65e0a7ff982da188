/*
 * Drives the outpatient medical-insurance settlement window. Each public method reads the
 * frmYBChargeMZ form set by Set_GUI_Apperance, calls clsYBPublic_cs interface functions or the
 * clsDcl_YB domain object, and writes the results back to the form's labels and fields. The
 * on-screen prompts give the sequence: m_mthInit, then m_mthRegisterMZ (183101, which yields the
 * visit record number in txtJZJLH), m_mthRecipeUpload (183102), m_mthMzybyjs for pre-settlement
 * and m_mthMzybjs_zs for formal settlement; m_mthUndoRecipeUpload and m_mthUndoMzybjs reverse the
 * upload and the settlement. State passes between these calls in the controller's value objects:
 * objDgmzjsVo is the request, objDgextraVo holds the visit identifiers and objDgmzjsfhVo holds the
 * last response. The visit-type code chosen in txtJZLB picks the interface family for each
 * settlement step through dicYJSType and dicZSJStype, which m_mthInit builds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.VELVOLIX
{
    /// <summary>
    /// Controller paired with frmYBChargeMZ. Set_GUI_Apperance must run before any other method,
    /// because every other method except the constructor dereferences m_objViewer.
    /// </summary>
    internal class clsCtl_YBChargeMZ : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Domain object for database work: it reads stored settlement rows and dictionaries, and
        /// saves or cancels the local settlement record.
        /// </summary>
        public clsDcl_YB objDomain;
        /// <summary>
        /// The form. It is assigned only in Set_GUI_Apperance and stays null until then.
        /// </summary>
        private frmYBChargeMZ m_objViewer;
        /// <summary>
        /// Response of the latest pre- or formal settlement call. Each settlement call replaces it
        /// through its out parameter, and m_mthMzybjs_zs saves whatever the formal call returned.
        /// </summary>
        private clsDGMzjsfh_VO objDgmzjsfhVo;
        /// <summary>
        /// Settlement request that is built up across steps. m_mthInit fills identity and totals
        /// from the stored row, m_mthRegisterMZ adds visit type, insurance category, department and
        /// disease codes, and the upload and settlement calls send it.
        /// </summary>
        private clsDGMzjs_VO objDgmzjsVo = new clsDGMzjs_VO();
        /// <summary>
        /// Hospital number, operator, visit number, visit record number and settlement serial
        /// number passed to the interface calls. m_mthMzybjs_zs refreshes ZYH, SDYWH and JZJLH from
        /// the formal response, so m_mthUndoMzybjs cancels that settlement.
        /// </summary>
        private clsDGExtra_VO objDgextraVo = new clsDGExtra_VO();
        /// <summary>
        /// Maps a visit-type code (code_vchr) to a pre-settlement interface type, "1" to "4". A
        /// blank setting is stored as "99", which no branch of m_mthMzybyjs matches.
        /// </summary>
        internal Dictionary<string, string> dicYJSType = new Dictionary<string, string>();
        /// <summary>
        /// Same mapping for formal settlement, with types "1" to "6"; m_mthMzybjs_zs reads it.
        /// </summary>
        internal Dictionary<string, string> dicZSJStype = new Dictionary<string, string>();
        /// <summary>
        /// Registration request sent by m_mthMzdyxs; m_mthInit and m_lngPulicMzdyxs fill its
        /// identity and hospital fields.
        /// </summary>
        private clsDGMzdyxs_VO objDGMzdyxsVo = new clsDGMzdyxs_VO();
        /// <summary>
        /// Prescription detail lines to upload. m_mthInit replaces this list with the form's list,
        /// and m_mthRecipeUpload stamps each line with visit type and visit record number just
        /// before sending.
        /// </summary>
        internal List<clsDGMzxmcs_VO> lstDGMzxmcsVo = new List<clsDGMzxmcs_VO>();
        public clsCtl_YBChargeMZ()
        {
            // Only the domain object is created here; the form reference arrives later through
            // Set_GUI_Apperance.
            this.objDomain = new clsDcl_YB();
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast requires the passed child form to be a frmYBChargeMZ; any other form type
            // throws InvalidCastException.
            this.m_objViewer = (frmYBChargeMZ)frmMDI_Child_Base_in;
        }

        /// <summary>
        ///  初始化  for MZ
        /// </summary>
        public void m_mthInit()
        {
            // Logs in to the insurance interface first. When the result is not positive the method
            // does nothing else, so the labels, dictionaries and lookup boxes all stay empty.
            long intRes = clsYBPublic_cs.m_lngUserLoin(null, null, true);
            if (intRes > 0)
            {
                // Name and card number are copied from fields the form set before this call.
                this.m_objViewer.lblName.Text = m_objViewer.strPatientName;
                this.m_objViewer.lblZyh.Text = m_objViewer.strPatientCardNo;
                // This assignment shares the form's list object, so the JZLB and JZJLH stamping in
                // m_mthRecipeUpload changes the same detail objects the form holds.
                this.lstDGMzxmcsVo = m_objViewer.lstDGMzxmcsVo;

                // The hospital number comes from the configuration key DGCSMZYB-YYBHMZ, the same
                // key used for every hospital-number field below.
                objDgextraVo.YYBH = clsYBPublic_cs.toGetYbConfig("DGCSMZYB-YYBHMZ");
                objDgextraVo.JBR = "101";
                objDGMzdyxsVo.GMSFHM = m_objViewer.strIDCardNo;
                objDGMzdyxsVo.JZLB = "";// optional
                // The visit date is today's date as eight digits: year, month, day.
                objDGMzdyxsVo.JZRQ = System.DateTime.Now.ToString("yyyyMMdd");
                objDGMzdyxsVo.YYBH = clsYBPublic_cs.toGetYbConfig("DGCSMZYB-YYBHMZ");
                objDGMzdyxsVo.JZYYBH = clsYBPublic_cs.toGetYbConfig("DGCSMZYB-YYBHMZ");
                DataTable dtTemp = null;
                // Loads any stored settlement row for this prescription and original invoice
                // number. Only row 0 is read; with no row the request keeps its defaults and the
                // amount labels are left unset.
                intRes = objDomain.m_lngGetDgmzjsdata(m_objViewer.strRecipeID, m_objViewer.strOldInvNO, out dtTemp);
                if (intRes > 0)
                {
                    // The HIS total from the form becomes the declared cost YLFYZE with two
                    // decimals; for example 120.5 becomes "120.50".
                    decimal decTargetTotal = m_objViewer.decTotal;
                    if (null != dtTemp && dtTemp.Rows.Count > 0)
                    {
                        objDgmzjsVo.YYBH = clsYBPublic_cs.toGetYbConfig("DGCSMZYB-YYBHMZ");
                        objDgmzjsVo.JZYYBH = clsYBPublic_cs.toGetYbConfig("DGCSMZYB-YYBHMZ");
                        objDgmzjsVo.ZYH = dtTemp.Rows[0]["zyh"].ToString();
                        objDgmzjsVo.CFH = m_objViewer.strRecipeID;
                        objDgmzjsVo.GMSFHM = dtTemp.Rows[0]["gmsfhm"].ToString();
                        // jzrq must parse as a date. A blank or malformed value makes
                        // Convert.ToDateTime throw, and nothing in this method catches it.
                        objDgmzjsVo.JZRQ = Convert.ToDateTime(dtTemp.Rows[0]["jzrq"].ToString()).ToString("yyyyMMdd");
                        // A blank diagnosis is replaced by "*", and the same value is shown in
                        // txtJZZD at the end of this block.
                        objDgmzjsVo.CYZD = dtTemp.Rows[0]["cyzd"].ToString().Length == 0 ? "*" : dtTemp.Rows[0]["cyzd"].ToString();
                        objDgmzjsVo.CYBQDM = dtTemp.Rows[0]["cybqdm"].ToString();
                        objDgmzjsVo.YYRYKS = dtTemp.Rows[0]["yyryks"].ToString();
                        objDgmzjsVo.YLFYZE = decTargetTotal.ToString("0.00");
                        objDgmzjsVo.FPHM = m_objViewer.strInvNO;
                        objDgmzjsVo.LXDH = dtTemp.Rows[0]["lxdh"].ToString();
                        objDgmzjsVo.BZ = "";
                        objDgmzjsVo.JBR = "101";//经办人代码

                        // The insurance category code is the text before the first '-' of the
                        // combo item; for example "1-xxx" gives "1", and text without '-' is used
                        // whole.
                        objDgmzjsVo.XZLB = m_objViewer.cboXZLB.Text.Trim().Split(new char[] { '-' })[0].ToString();
                        objDgmzjsVo.SHBZH = m_objViewer.txtSHBZH.Text.Trim();

                        objDgextraVo.ZYH = dtTemp.Rows[0]["zyh"].ToString();
                        objDgextraVo.JZJLH = dtTemp.Rows[0]["jzjlh"].ToString();
                        objDgextraVo.SDYWH = dtTemp.Rows[0]["sdywh"].ToString();
                        // A non-empty settlement serial number means this prescription already has
                        // a settlement record, so the number and the settled marker are shown.
                        // m_mthUndoMzybjs depends on lblSdywh having been changed this way.
                        if (objDgextraVo.SDYWH != "")
                        {
                            m_objViewer.lblSdywh.Text = objDgextraVo.SDYWH;
                            this.m_objViewer.lblIsYBjs.Visible = true;
                        }

                        // The form keeps its own copy of the serial number, independent of
                        // objDgextraVo.
                        m_objViewer.strSDYWH = dtTemp.Rows[0]["sdywh"].ToString();
                        m_objViewer.decTotal = decTargetTotal;
                        // Blank ylfyze or grzfze count as "0", so decimal.Parse does not fail on
                        // empty text; non-numeric text would still throw.
                        decimal decYBTotal = decimal.Parse(dtTemp.Rows[0]["ylfyze"].ToString().Length == 0 ? "0" : dtTemp.Rows[0]["ylfyze"].ToString());
                        m_objViewer.decYBTotal = decYBTotal;
                        decimal decSub = decimal.Parse(dtTemp.Rows[0]["grzfze"].ToString().Length == 0 ? "0" : dtTemp.Rows[0]["grzfze"].ToString());
                        m_objViewer.decSub = decSub;
                        // The account part is total minus self-pay: ylfyze 120.50 and grzfze 30.00
                        // give decAcc 90.50, shown with two decimals below.
                        m_objViewer.decAcc = decYBTotal - decSub;
                        m_objViewer.lblTotal.Text = m_objViewer.decYBTotal.ToString("0.00");
                        m_objViewer.lblSub.Text = m_objViewer.decSub.ToString("0.00");
                        m_objViewer.lblAcc.Text = m_objViewer.decAcc.ToString("0.00");
                        m_objViewer.txtJZZD.Text = objDgmzjsVo.CYZD;
                    }
                }

                #region Init DG Param

                DataTable dtDic = new DataTable();
                // Visit-type dictionary. Each row fills both the pre- and formal-settlement maps
                // and then becomes the data source of txtJZLB.
                intRes = objDomain.m_lngGetDicdata("JZLB", out dtDic);

                foreach (DataRow dr in dtDic.Rows)
                {
                    // When two rows share a code, the first row's settings are kept and later rows
                    // are skipped.
                    if (!this.dicYJSType.ContainsKey(dr["code_vchr"].ToString()))
                    {
                        // A blank yjsyblb_vchr is stored as "99", so the code is known but leads
                        // to the "no interface maintained" message in m_mthMzybyjs; zsjsyblb_vchr
                        // works the same way for m_mthMzybjs_zs.
                        this.dicYJSType.Add(dr["code_vchr"].ToString().Trim(), string.IsNullOrEmpty(dr["yjsyblb_vchr"].ToString().Trim()) ? "99" : dr["yjsyblb_vchr"].ToString().Trim());
                    }

                    if (!this.dicZSJStype.ContainsKey(dr["code_vchr"].ToString()))
                    {
                        this.dicZSJStype.Add(dr["code_vchr"].ToString().Trim(), string.IsNullOrEmpty(dr["zsjsyblb_vchr"].ToString().Trim()) ? "99" : dr["zsjsyblb_vchr"].ToString().Trim());
                    }
                }

                // Lookup columns and the data source are set only when rows exist, so an empty
                // dictionary leaves txtJZLB without a source.
                if (dtDic.Rows.Count > 0)
                {
                    #region  就诊类别

                    this.m_objViewer.txtJZLB.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[] {
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "代码", 60),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("name_vchr", "就诊类别", 150)});

                    // Lookups bind code_vchr as the value and name_vchr as the display text;
                    // m_mthRegisterMZ and the settlement methods read SelectedValue, so they get
                    // the code.
                    this.m_objViewer.txtJZLB.ValueMember = "code_vchr";
                    this.m_objViewer.txtJZLB.DisplayMember = "name_vchr";
                    this.m_objViewer.txtJZLB.DataSource = dtDic;
                    this.m_objViewer.txtJZLB.IsEnterShow = true;

                    #endregion
                }

                // These defaults are applied even when the dictionary came back empty. The value
                // "11" is then looked up in dicYJSType and dicZSJStype, so that code must exist in
                // the dictionary.
                this.m_objViewer.txtJZLB.Text = "普通门诊";
                this.m_objViewer.txtJZLB.SelectedText = "普通门诊";
                this.m_objViewer.txtJZLB.SelectedValue = "11";
                // Index 0 needs at least one item in each combo; setting it on an empty ComboBox
                // throws ArgumentOutOfRangeException.
                this.m_objViewer.cboXZLB.SelectedIndex = 0;
                this.m_objViewer.cboSYGRZH.SelectedIndex = 0;

                #region 科室代码

                DataTable dtDic1 = new DataTable();
                // Department codes (BQDM) feed txtJZKS; m_mthRegisterMZ copies the selection into
                // CYBQDM.
                intRes = objDomain.m_lngGetDicdata("BQDM", out dtDic1);

                if (dtDic1.Rows.Count > 0)
                {
                    this.m_objViewer.txtJZKS.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[] {
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "代码", 60),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("name_vchr", "就诊科室", 150)});

                    this.m_objViewer.txtJZKS.ValueMember = "code_vchr";
                    this.m_objViewer.txtJZKS.DisplayMember = "name_vchr";
                    this.m_objViewer.txtJZKS.DataSource = dtDic1;
                    this.m_objViewer.txtJZKS.IsEnterShow = true;
                }

                #endregion

                #region 重症病种代码

                DataTable dtDic2 = new DataTable();
                // Serious-disease codes (BZDM) feed txtZZBZ. m_mthRegisterMZ requires a selection
                // when the visit type's pre-settlement type is "2".
                intRes = objDomain.m_lngGetDicdata("BZDM", out dtDic2);

                if (dtDic2.Rows.Count > 0)
                {
                    this.m_objViewer.txtZZBZ.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[] {
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "代码", 60),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("name_vchr", "重症病种", 150)});

                    this.m_objViewer.txtZZBZ.ValueMember = "code_vchr";
                    this.m_objViewer.txtZZBZ.DisplayMember = "name_vchr";
                    this.m_objViewer.txtZZBZ.DataSource = dtDic2;
                    this.m_objViewer.txtZZBZ.IsEnterShow = true;
                }
                #endregion

                #endregion
            }
        }

        /// <summary>
        /// 医保门诊登记
        /// </summary>
        public void m_mthMzdyxs()
        {
            int intHandle = 0;
            // Creates an interface instance handle; a handle that is not positive skips the
            // registration call.
            intHandle = clsYBPublic_cs.CreateInstace();

            if (intHandle > 0)
            {
                string strOutMSg = "";
                string strCbrdjh = "";
                string strZyh = "";
                List<string> lstAllowMzlb = new List<string>();
                clsPatient_VO patientInfo = new clsPatient_VO();
                // Sends the registration request with the shared extra data. The call fills the
                // message, insured registration number, visit number, patient info and the list of
                // allowed visit-type codes through its ref parameters.
                long fun = clsYBPublic_cs.m_lngFunSP1002(intHandle, this.objDGMzdyxsVo, this.objDgextraVo,
                    ref strOutMSg, ref strCbrdjh, ref strZyh, ref patientInfo, ref lstAllowMzlb);
                if (fun > 0)
                {
                    DataTable dt = new DataTable();
                    DataColumn colName = new DataColumn("Name", typeof(string));
                    DataColumn colID = new DataColumn("ID", typeof(string));
                    dt.Columns.Add(colName);
                    dt.Columns.Add(colID);

                    // Pairs each allowed code's converted name (column Name) with the code itself
                    // (column ID), one row per code in list order.
                    for (int i = 0; i < lstAllowMzlb.Count; i++)
                    {
                        DataRow dr = dt.NewRow();
                        dr[0] = clsYBPublic_cs.m_mthYBJzlbConvert(lstAllowMzlb[i].ToString());
                        dr[1] = lstAllowMzlb[i].ToString();
                        dt.Rows.Add(dr);
                    }
                }
            }
        }

        /// <summary>
        /// 医保处方数据上传  for MZ
        /// </summary>
        public void m_mthRecipeUpload()
        {
            #region for YZF
            // A visit type must be selected before uploading; the warning moves focus to txtJZLB
            // and nothing is sent.
            if (m_objViewer.txtJZLB.SelectedValue.ToString() == null || m_objViewer.txtJZLB.SelectedValue.ToString() == "")
            {
                MessageTip.ShowWarning(this.m_objViewer, "就诊类别不能为空, 请选择！", -1);
                this.m_objViewer.txtJZLB.Focus();
                return;
            }
            #endregion

            List<string> returnLst = new List<string>();
            returnLst.Add("1001");
            returnLst.Add("1002");
            returnLst.Add("1003");
            returnLst.Add("1005");//检验结果上传
            returnLst.Add("1006");//肿瘤病历
            returnLst.Add("1008");

            // An empty detail list means the form supplied no lines in m_mthInit, so the user is
            // told to reopen the window.
            if (this.lstDGMzxmcsVo.Count > 0)
            {
                // Each detail line gets the selected visit type and the visit record number that
                // m_mthRegisterMZ put in txtJZJLH, so registration must come before upload.
                for (int i = 0; i < lstDGMzxmcsVo.Count; i++)
                {
                    this.lstDGMzxmcsVo[i].JZLB = this.m_objViewer.txtJZLB.SelectedValue.ToString();
                    this.lstDGMzxmcsVo[i].JZJLH = this.m_objViewer.txtJZJLH.Text.Trim();
                }

                // Function 183102 uploads the prescription lines with the settlement request and
                // shared identifiers. A negative result counts as failure; zero or above counts as
                // success.
                long lngRes = clsYBPublic_cs.m_lngFun183102(
                        this.objDgmzjsVo,
                        this.lstDGMzxmcsVo,
                        this.objDgextraVo);
                if (lngRes < 0)
                {
                    MessageBoxEx.Show("处方明细数据上传至社保系统失败！");
                    return;
                }
                else
                {
                    MessageBoxEx.Show("处方明细数据上传成功！下一步点击【医保结算】按钮进行医保结算！");
                    // Disabling the upload button blocks a second upload until
                    // m_mthUndoRecipeUpload or m_mthUndoMzybjs turns it back on.
                    this.m_objViewer.btnUpload.Enabled = false;
                    return;
                }
            }
            else
            {
                MessageBoxEx.Show("没有处方明细或处方明细加载失败，请关闭门诊医保界面窗口再重新打开结算！");
                return;
            }

        }

        /// <summary>
        /// 医保预结算  for MZ
        /// </summary>
        public void m_mthMzybyjs()
        {
            // The selected visit-type code chooses the interface family; an empty code stops with
            // a warning before any call.
            string strJZLB = this.m_objViewer.txtJZLB.SelectedValue.Trim();
            #region for YZF
            if (string.IsNullOrEmpty(strJZLB))
            {
                MessageTip.ShowWarning(this.m_objViewer, "就诊类别不能为空, 请选择!", -1);
                this.m_objViewer.txtJZLB.Focus();
                return;
            }
            #endregion

            // The indexer needs strJZLB to have been loaded in m_mthInit; an unknown code raises
            // KeyNotFoundException before any try block is entered. Types "1" to "4" call 183103,
            // 183203, 183303 and 183403; any other value, including "99", shows the maintenance
            // message.
            if (this.dicYJSType[strJZLB] == "1")
            {
                try
                {
                    // Pre-settlement call with the visit record number. Its response lands in
                    // objDgmzjsfhVo, which the display code below and later the formal settlement
                    // read.
                    long lngRes = clsYBPublic_cs.m_lngFun183103(
                            m_objViewer.txtJZJLH.Text.Trim(),
                            this.objDgmzjsVo,
                            this.objDgextraVo,
                            out objDgmzjsfhVo);
                    if (lngRes < 0)
                    {
                        // On a negative result the warning is shown and the method returns; the
                        // finally block still re-enables the form, and the account-balance check
                        // at the end is skipped.
                        System.Windows.Forms.MessageBox.Show("医保结算处理失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }
                    // A successful call that returns a null response updates nothing and shows no
                    // success tip.
                    if (null != this.objDgmzjsfhVo)
                    {
                        decimal decTemp = 0;
                        // YLFYZE is converted to text and parsed back. If parsing failed, decTemp
                        // would stay 0, and a non-zero HIS total would then trigger the mismatch
                        // warning.
                        decimal.TryParse(this.objDgmzjsfhVo.YLFYZE.ToString(), out decTemp);
                        m_objViewer.lblTotal.Text = decTemp.ToString("0.00");
                        m_objViewer.decYBTotal = decTemp;

                        // Insurance category "7" splits the cost into personal-account payment
                        // YBZHZF and the remainder, sets the use-personal-account combo to its
                        // first item and locks it. Other categories split on cash payment XJZF and
                        // unlock the combo. Example: YLFYZE 200.00 with XJZF 50.00 gives decAcc
                        // 50.00 and decSub 150.00.
                        if (m_objViewer.cboXZLB.Text.Split(new char[] { '-' })[0].ToString() == "7")//生育
                        {
                            m_objViewer.decAcc = this.objDgmzjsfhVo.YBZHZF;
                            m_objViewer.decSub = this.objDgmzjsfhVo.YLFYZE - this.objDgmzjsfhVo.YBZHZF;
                            m_objViewer.lblAcc.Text = this.objDgmzjsfhVo.YBZHZF.ToString("0.00");
                            m_objViewer.lblSub.Text = (this.objDgmzjsfhVo.YLFYZE - this.objDgmzjsfhVo.YBZHZF).ToString("0.00");
                            m_objViewer.cboSYGRZH.SelectedIndex = 0;
                            m_objViewer.cboSYGRZH.Enabled = false;
                        }
                        else
                        {
                            m_objViewer.decAcc = this.objDgmzjsfhVo.XJZF;
                            m_objViewer.decSub = this.objDgmzjsfhVo.YLFYZE - this.objDgmzjsfhVo.XJZF;
                            m_objViewer.lblAcc.Text = this.objDgmzjsfhVo.XJZF.ToString("0.00");
                            m_objViewer.lblSub.Text = (this.objDgmzjsfhVo.YLFYZE - this.objDgmzjsfhVo.XJZF).ToString("0.00");
                            m_objViewer.cboSYGRZH.Enabled = true;
                        }

                        // A difference between the HIS total and the insurer's total is only
                        // reported; the pre-settlement figures are kept.
                        if (m_objViewer.decTotal != decTemp)
                        {
                            MessageBoxEx.Show("社保总金额与HIS总金额不一致，请检查！", "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        }

                        // Building the detail popup has its own try, so a failure there is logged
                        // and the success tip still appears.
                        try
                        {
                            // 医保预结算详情
                            Dictionary<string, string> dicHead = new Dictionary<string, string>();
                            // Header amounts are formatted with two decimals, and their order in
                            // the dictionary is the order handed to HelperTools.Html.
                            dicHead.Add("医疗费用总额", this.objDgmzjsfhVo.YLFYZE.ToString("0.00"));
                            dicHead.Add("列入医保费用", this.objDgmzjsfhVo.JBYLFDFY.ToString("0.00"));
                            dicHead.Add("现金支付", this.objDgmzjsfhVo.XJZF.ToString("0.00"));
                            dicHead.Add("个人帐户支付", this.objDgmzjsfhVo.YBZHZF.ToString("0.00"));
                            dicHead.Add("纯自费项目金额", this.objDgmzjsfhVo.CZFJE.ToString("0.00"));
                            dicHead.Add("社区三免", this.objDgmzjsfhVo.WMFYZF.ToString("0.00"));
                            dicHead.Add("起付线", this.objDgmzjsfhVo.QFJE.ToString("0.00"));
                            dicHead.Add("超封顶线", this.objDgmzjsfhVo.CFDXJE.ToString("0.00"));
                            Dictionary<string, string> dicDetail = new Dictionary<string, string>();
                            // Detail items are keyed by JSXM; the first item with a given name is
                            // kept and later duplicates are dropped.
                            if (null != objDgmzjsfhVo.listXMDetail && objDgmzjsfhVo.listXMDetail.Count > 0)
                            {
                                foreach (clsXMDetailVo item in objDgmzjsfhVo.listXMDetail)
                                {
                                    if (!dicDetail.ContainsKey(item.JSXM))
                                    {
                                        dicDetail.Add(item.JSXM, item.FYXJ.ToString());
                                    }
                                }
                            }
                            // The popup wraps HTML built from the header and detail dictionaries.
                            // lblJSDetail becomes visible so the user can open it.
                            m_objViewer.complex = new PopupControl.Popup(m_objViewer.complexPopup =
                            new PreChargeInfo(HelperTools.Html(dicHead, dicDetail)));
                            m_objViewer.complex.Resizable = true;
                            m_objViewer.lblJSDetail.Visible = true;
                        }
                        catch (Exception ex)
                        {
                            new clsLogText().LogError(ex);
                        }
                        MessageTip.Show(this.m_objViewer, "医保预结算成功！", TipIcon.Info, -1);
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show("[ 预结算183103 ] " + ex.Message + "       ", "系统提示", ex);
                    return;
                }
                finally
                {
                    // Runs on every exit from this branch, including the early return and the
                    // exception path, so the form is usable again.
                    this.m_objViewer.Enabled = true;
                }
            }
            else if (this.dicYJSType[strJZLB] == "2")
            {
                try
                {
                    // Type "2" calls 183203. Its breakdown header uses plain ToString rather than
                    // two-decimal formatting for most amounts.
                    long lngRes = clsYBPublic_cs.m_lngFun183203(
                            m_objViewer.txtJZJLH.Text.Trim(),
                            this.objDgmzjsVo,
                            this.objDgextraVo,
                            out objDgmzjsfhVo);

                    if (lngRes < 0)
                    {
                        System.Windows.Forms.MessageBox.Show("医保结算处理失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }

                    // As in type "1", a null response leaves the amounts and labels unchanged.
                    if (null != this.objDgmzjsfhVo)
                    {
                        decimal decTemp = 0;
                        decimal.TryParse(this.objDgmzjsfhVo.YLFYZE.ToString(), out decTemp);
                        m_objViewer.lblTotal.Text = decTemp.ToString("0.00");
                        m_objViewer.decYBTotal = decTemp;

                        // In this branch the stored and displayed amounts both come from YSFY.
                        m_objViewer.decAcc = this.objDgmzjsfhVo.YSFY;
                        m_objViewer.decSub = this.objDgmzjsfhVo.YLFYZE - this.objDgmzjsfhVo.YSFY;
                        m_objViewer.lblAcc.Text = this.objDgmzjsfhVo.YSFY.ToString("0.00");
                        m_objViewer.lblSub.Text = (this.objDgmzjsfhVo.YLFYZE - this.objDgmzjsfhVo.YSFY).ToString("0.00");

                        // The mismatch check compares the HIS total with the same parsed YLFYZE
                        // value shown in lblTotal.
                        if (m_objViewer.decTotal != decTemp)
                        {
                            MessageBoxEx.Show("社保总金额与HIS总金额不一致，请检查！", "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        }
                        // 医保预结算详情
                        Dictionary<string, string> dicHead = new Dictionary<string, string>();
                        dicHead.Add("本次医疗费用", this.objDgmzjsfhVo.YLFYZE.ToString("0.00"));
                        dicHead.Add("重症病种类别", this.objDgmzjsfhVo.BZDM);
                        dicHead.Add("科室", this.objDgmzjsfhVo.BQDM);
                        dicHead.Add("基本医疗费用", this.objDgmzjsfhVo.JBYLFDFY.ToString());
                        dicHead.Add("基本医疗段个人自付", this.objDgmzjsfhVo.XJZF.ToString());
                        dicHead.Add("起付线", this.objDgmzjsfhVo.QFJE.ToString());
                        dicHead.Add("基本医疗段个人先支付", this.objDgmzjsfhVo.ELZFZF.ToString());
                        dicHead.Add("基本医疗比例自付", this.objDgmzjsfhVo.JBYLBLZF.ToString());
                        dicHead.Add("基本医疗统筹支付", this.objDgmzjsfhVo.JBYLTCZF.ToString());
                        dicHead.Add("基本医疗段公务员实际自付", this.objDgmzjsfhVo.JBGWYBSJZF.ToString());
                        dicHead.Add("基本医疗段公务员补助", this.objDgmzjsfhVo.JBGWYTCZF.ToString());
                        dicHead.Add("大额医疗费用", this.objDgmzjsfhVo.BCFYZE.ToString());
                        dicHead.Add("大额段个人负担", this.objDgmzjsfhVo.BCGRFD.ToString());
                        dicHead.Add("商保赔付2", this.objDgmzjsfhVo.SBPF.ToString());
                        dicHead.Add("大额公务员补助", this.objDgmzjsfhVo.BCGWYBZ.ToString());
                        dicHead.Add("大额公务员实际自付", this.objDgmzjsfhVo.BCGWYZF.ToString());
                        dicHead.Add("自费费用", this.objDgmzjsfhVo.CZFJE.ToString());
                        dicHead.Add("个人帐户支付", this.objDgmzjsfhVo.GRZHZF.ToString());
                        dicHead.Add("应收费用", this.objDgmzjsfhVo.YSFY.ToString());
                        dicHead.Add("找零费用", this.objDgmzjsfhVo.ZLFY.ToString());
                        dicHead.Add("个人帐户余额", this.objDgmzjsfhVo.GRZHYE.ToString());
                        dicHead.Add("结算日期", this.objDgmzjsfhVo.JSRQ.ToString());
                        dicHead.Add("医院负担", this.objDgmzjsfhVo.YYFD.ToString());
                        dicHead.Add("超限额费用", this.objDgmzjsfhVo.CFDXJE.ToString());
                        dicHead.Add("商保赔付1", this.objDgmzjsfhVo.SBBT.ToString());
                        dicHead.Add("10-24 万个人自付", this.objDgmzjsfhVo.SBGRZF.ToString());
                        dicHead.Add("公务员实际支付", this.objDgmzjsfhVo.GWYSJZF.ToString());
                        dicHead.Add("社区五免", this.objDgmzjsfhVo.WMFYZF.ToString());
                        dicHead.Add("民政医疗救助金额", this.objDgmzjsfhVo.MZYLJZJE.ToString());
                        dicHead.Add("大病医疗补充保险支付", this.objDgmzjsfhVo.DBYLBCZFJE.ToString());
                        dicHead.Add("财政补助", this.objDgmzjsfhVo.CZBZJE.ToString());
                        Dictionary<string, string> dicDetail = new Dictionary<string, string>();
                        if (null != objDgmzjsfhVo.listXMDetail && objDgmzjsfhVo.listXMDetail.Count > 0)
                        {
                            foreach (clsXMDetailVo item in objDgmzjsfhVo.listXMDetail)
                            {
                                if (!dicDetail.ContainsKey(item.JSXM))
                                {
                                    dicDetail.Add(item.JSXM, item.FYXJ.ToString());
                                }
                            }
                        }
                        m_objViewer.complex = new PopupControl.Popup(m_objViewer.complexPopup =
                        new PreChargeInfo(HelperTools.Html(dicHead, dicDetail)));
                        m_objViewer.complex.Resizable = true;
                        m_objViewer.lblJSDetail.Visible = true;

                        MessageTip.Show(this.m_objViewer, "医保预结算成功！", TipIcon.Info, -1);
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show("[ 预结算183203 ] " + ex.Message + "       ", "系统提示", ex);
                    return;
                }
                finally
                {
                    this.m_objViewer.Enabled = true;
                }
            }
            else if (this.dicYJSType[strJZLB] == "3")
            {
                try
                {
                    // Type "3" calls 183303. The cost split uses self-pay LXZFFY: decAcc takes
                    // LXZFFY and decSub takes the remainder.
                    long lngRes = clsYBPublic_cs.m_lngFun183303(
                            m_objViewer.txtJZJLH.Text.Trim(),
                            this.objDgmzjsVo,
                            this.objDgextraVo,
                            out objDgmzjsfhVo);
                    if (lngRes < 0)
                    {
                        System.Windows.Forms.MessageBox.Show("医保结算处理失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }
                    if (null != this.objDgmzjsfhVo)
                    {
                        decimal decTemp = 0;
                        decimal.TryParse(this.objDgmzjsfhVo.YLFYZE.ToString(), out decTemp);
                        m_objViewer.lblTotal.Text = decTemp.ToString("0.00");
                        m_objViewer.decYBTotal = decTemp;

                        m_objViewer.decAcc = this.objDgmzjsfhVo.LXZFFY;
                        m_objViewer.decSub = this.objDgmzjsfhVo.YLFYZE - this.objDgmzjsfhVo.LXZFFY;
                        m_objViewer.lblAcc.Text = this.objDgmzjsfhVo.LXZFFY.ToString("0.00");
                        m_objViewer.lblSub.Text = (this.objDgmzjsfhVo.YLFYZE - this.objDgmzjsfhVo.LXZFFY).ToString("0.00");

                        // Same total comparison as the other branches; the warning does not stop
                        // the popup or the success tip.
                        if (m_objViewer.decTotal != decTemp)
                        {
                            MessageBoxEx.Show("社保总金额与HIS总金额不一致，请检查！", "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        }
                        // 医保预结算详情
                        Dictionary<string, string> dicHead = new Dictionary<string, string>();
                        dicHead.Add("医疗费用总额", this.objDgmzjsfhVo.YLFYZE.ToString("0.00"));
                        dicHead.Add("统筹医疗费", this.objDgmzjsfhVo.LXYLFY.ToString("0.00"));
                        dicHead.Add("统筹支付", this.objDgmzjsfhVo.LXTCZF.ToString("0.00"));
                        dicHead.Add("个人比例支付", this.objDgmzjsfhVo.LXGRBLZF.ToString("0.00"));
                        dicHead.Add("自费费用", this.objDgmzjsfhVo.LXZFFY.ToString("0.00"));
                        Dictionary<string, string> dicDetail = new Dictionary<string, string>();
                        if (null != objDgmzjsfhVo.listXMDetail && objDgmzjsfhVo.listXMDetail.Count > 0)
                        {
                            foreach (clsXMDetailVo item in objDgmzjsfhVo.listXMDetail)
                            {
                                if (!dicDetail.ContainsKey(item.JSXM))
                                {
                                    dicDetail.Add(item.JSXM, item.FYXJ.ToString());
                                }
                            }
                        }
                        m_objViewer.complex = new PopupControl.Popup(m_objViewer.complexPopup =
                        new PreChargeInfo(HelperTools.Html(dicHead, dicDetail)));
                        m_objViewer.complex.Resizable = true;
                        m_objViewer.lblJSDetail.Visible = true;

                        MessageTip.Show(this.m_objViewer, "医保预结算成功！", TipIcon.Info, -1);
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show("[ 预结算183303 ] " + ex.Message + "       ", "系统提示", ex);
                    return;
                }
                finally
                {
                    this.m_objViewer.Enabled = true;
                }
            }
            else if (this.dicYJSType[strJZLB] == "4")
            {
                try
                {
                    long lngRes = clsYBPublic_cs.m_lngFun183403(
                            m_objViewer.txtJZJLH.Text.Trim(),
                            this.objDgmzjsVo,
                            this.objDgextraVo,
                            out objDgmzjsfhVo);
                    if (lngRes < 0)
                    {
                        System.Windows.Forms.MessageBox.Show("医保结算处理失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }
                    if (null != this.objDgmzjsfhVo)
                    {
                        decimal decTemp = 0;
                        decimal.TryParse(this.objDgmzjsfhVo.YLFYZE.ToString(), out decTemp);
                        m_objViewer.lblTotal.Text = decTemp.ToString("0.00");
                        m_objViewer.decYBTotal = decTemp;
                        // Type "4" swaps the assignment used in type "3": decSub is the self-pay
                        // LXZFFY and decAcc is the remainder. For example, YLFYZE 300.00 with
                        // LXZFFY 80.00 gives decSub 80.00 and decAcc 220.00.
                        m_objViewer.decSub = this.objDgmzjsfhVo.LXZFFY;
                        m_objViewer.decAcc = this.objDgmzjsfhVo.YLFYZE - this.objDgmzjsfhVo.LXZFFY;
                        m_objViewer.lblSub.Text = this.objDgmzjsfhVo.LXZFFY.ToString("0.00");
                        m_objViewer.lblAcc.Text = (this.objDgmzjsfhVo.YLFYZE - this.objDgmzjsfhVo.LXZFFY).ToString("0.00");

                        if (m_objViewer.decTotal != decTemp)
                        {
                            MessageBoxEx.Show("社保总金额与HIS总金额不一致，请检查！", "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        }
                        // 医保预结算详情
                        Dictionary<string, string> dicHead = new Dictionary<string, string>();
                        dicHead.Add("医疗费用总金额", this.objDgmzjsfhVo.YLFYZE.ToString("0.00"));
                        dicHead.Add("统筹医疗费用", this.objDgmzjsfhVo.LXYLFY.ToString("0.00"));
                        dicHead.Add("统筹支付", this.objDgmzjsfhVo.LXTCZF.ToString("0.00"));
                        dicHead.Add("自费费用", this.objDgmzjsfhVo.LXZFFY.ToString("0.00"));
                        Dictionary<string, string> dicDetail = new Dictionary<string, string>();
                        if (null != objDgmzjsfhVo.listXMDetail && objDgmzjsfhVo.listXMDetail.Count > 0)
                        {
                            foreach (clsXMDetailVo item in objDgmzjsfhVo.listXMDetail)
                            {
                                if (!dicDetail.ContainsKey(item.JSXM))
                                {
                                    dicDetail.Add(item.JSXM, item.FYXJ.ToString());
                                }
                            }
                        }
                        m_objViewer.complex = new PopupControl.Popup(m_objViewer.complexPopup =
                        new PreChargeInfo(HelperTools.Html(dicHead, dicDetail)));
                        m_objViewer.complex.Resizable = true;
                        m_objViewer.lblJSDetail.Visible = true;

                        MessageTip.Show(this.m_objViewer, "医保预结算成功！", TipIcon.Info, -1);
                    }
                }
                catch (Exception ex)
                {
                    // The message tags the exception with the function number 183403; the error
                    // returns after finally re-enables the form.
                    MessageBoxEx.Show("[ 预结算183403 ] " + ex.Message + "       ", "系统提示", ex);
                    return;
                }
                finally
                {
                    this.m_objViewer.Enabled = true;
                }
            }
            else
            {
                // Reached for any code whose configured type is not "1" to "4". Unlike the error
                // returns, this path continues into the account-balance check below.
                MessageBoxEx.Show("就诊类型[ " + m_objViewer.txtJZLB.SelectedValue + "|" + m_objViewer.txtJZLB.SelectedText + " ]没有维护预结算对应的接口类别，请维护后，再试！");
            }

            #region for YZF
            // Insurance category "1" with use-personal-account "1" compares the balance in
            // lblGRZHYE, filled in m_mthRegisterMZ, with the account amount in lblAcc.
            if (m_objViewer.cboXZLB.Text.Split(new char[] { '-' })[0].ToString() == "1")
            {
                // The account amount, before any adjustment, is stored in the balance label's Tag.
                m_objViewer.lblGRZHYE.Tag = m_objViewer.lblAcc.Text;

                if (m_objViewer.cboSYGRZH.Text.Split(new char[] { '-' })[0].ToString() == "1")
                {
                    // toNDecimal parses the label texts. When the balance is smaller than the
                    // account amount, the shortfall moves to self-pay.
                    if (HelperTools.toNDecimal(m_objViewer.lblGRZHYE.Text.Trim()) < HelperTools.toNDecimal(m_objViewer.lblAcc.Text.Trim()))
                    {
                        m_objViewer.lblTips.Text = "个人账户余额" + m_objViewer.lblGRZHYE.Text.Trim() + "小于医保记账金额" + m_objViewer.lblAcc.Text.Trim() + ",自费金额加上此差额";
                        // Example: lblSub 30.00, lblAcc 90.00 and balance 50.00 give Sub = 30 + 90
                        // - 50 = 70.00. With lblTotal 120.00, decAcc becomes 50.00, equal to the
                        // balance, and decSub becomes 70.00; lblAcc itself keeps 90.00.
                        string Sub = (HelperTools.toNDecimal(m_objViewer.lblSub.Text) + HelperTools.toNDecimal(m_objViewer.lblAcc.Text.Trim()) - HelperTools.toNDecimal(m_objViewer.lblGRZHYE.Text.Trim())).ToString("0.00");
                        m_objViewer.lblSub.Text = Sub;
                        m_objViewer.lblTips.Visible = true;
                        m_objViewer.decAcc = HelperTools.toNDecimal(m_objViewer.lblTotal.Text) - HelperTools.toNDecimal(Sub);
                        m_objViewer.decSub = HelperTools.toNDecimal(m_objViewer.lblSub.Text);
                    }
                    else
                    {
                        // The balance covers the account part, so the shortfall tip is hidden.
                        m_objViewer.lblTips.Visible = false;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 医保正式结算  for MZ
        /// </summary>
        public void m_mthMzybjs_zs()
        {
            string strJZLB = this.m_objViewer.txtJZLB.SelectedValue.Trim();
            string strInvInfo = string.Empty;
            #region for YZF
            // With no visit type nothing is sent and the dictionary is not consulted.
            if (string.IsNullOrEmpty(strJZLB))
            {
                MessageTip.ShowWarning(this.m_objViewer, "就诊类别不能为空, 请选择!", -1);
                return;
            }
            #endregion

            // The formal type from dicZSJStype picks one of functions 184005 to 184010. An unknown
            // code raises KeyNotFoundException here, outside the branch try blocks.
            if (this.dicZSJStype[strJZLB].ToString() == "1")
            {
                #region for YZF
                // Types "1" and "2" pass the use-personal-account choice, so it must be picked
                // first; the dropdown opens to prompt the user.
                if (string.IsNullOrEmpty(this.m_objViewer.cboSYGRZH.Text))
                {
                    MessageTip.ShowWarning(this.m_objViewer, "使用个人账户不能为空，请选择!", -1);
                    this.m_objViewer.cboSYGRZH.DroppedDown = true;
                    return;
                }
                #endregion
                try
                {
                    // Sends the visit record number, the account flag code before '-', and the
                    // self-pay text from lblSub, which m_mthMzybyjs may have raised to cover an
                    // account shortfall.
                    long lngRes = clsYBPublic_cs.m_lngFun184005(
                            m_objViewer.txtJZJLH.Text.Trim(),
                            m_objViewer.cboSYGRZH.Text.Split(new char[] { '-' })[0].ToString(),
                            m_objViewer.lblSub.Text,
                            this.objDgmzjsVo,
                            this.objDgextraVo,
                            out objDgmzjsfhVo);
                    if (lngRes < 0)
                    {
                        // Any negative result stops before saving, so no local record is written
                        // for a failed formal settlement.
                        System.Windows.Forms.MessageBox.Show("医保结算[ FN|184005 ]处理失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }

                    // 发票信息处理
                    strInvInfo = clsYBPublic_cs.toGetYbConfig("DGCSMZYB-184005");
                    Dictionary<string, string> dicInv = new Dictionary<string, string>();
                    dicInv.Add("YLFYZE", this.objDgmzjsfhVo.YLFYZE.ToString("0.00"));
                    dicInv.Add("JBYLFDFY", this.objDgmzjsfhVo.JBYLFDFY.ToString("0.00"));
                    dicInv.Add("XJZF", this.objDgmzjsfhVo.XJZF.ToString("0.00"));
                    dicInv.Add("YBZHZF", this.objDgmzjsfhVo.YBZHZF.ToString("0.00"));
                    dicInv.Add("CZFJE", this.objDgmzjsfhVo.CZFJE.ToString("0.00"));
                    dicInv.Add("WMFYZF", this.objDgmzjsfhVo.WMFYZF.ToString("0.00"));
                    dicInv.Add("ZLFY", this.objDgmzjsfhVo.ZLFY.ToString("0.00"));
                    dicInv.Add("GRZHYE", this.objDgmzjsfhVo.GRZHYE.ToString("0.00"));
                    dicInv.Add("QFJE", this.objDgmzjsfhVo.QFJE.ToString("0.00"));
                    dicInv.Add("CFDXJE", this.objDgmzjsfhVo.CFDXJE.ToString("0.00"));

                    strInvInfo = HelperTools.toInvoiceInfoConvert(strInvInfo, dicInv);
                }
                catch (Exception ex)
                {
                    // Exceptions from the call or from the invoice formatting end the method
                    // without saving.
                    MessageBoxEx.Show("[ 正式结算184005 ] " + ex.Message + "       ", "系统提示", ex);
                    return;
                }
            }
            else if (this.dicZSJStype[strJZLB].ToString() == "2")
            {
                #region for YZF
                if (string.IsNullOrEmpty(this.m_objViewer.cboSYGRZH.Text))
                {
                    MessageTip.ShowWarning(this.m_objViewer, "使用个人账户不能为空，请选择!", -1);
                    this.m_objViewer.cboSYGRZH.DroppedDown = true;
                    return;
                }
                #endregion
                try
                {
                    // Type "2" sends the same arguments to 184006 but builds no invoice text, so
                    // strInvInfo stays empty when saved.
                    long lngRes = clsYBPublic_cs.m_lngFun184006(
                            m_objViewer.txtJZJLH.Text.Trim(),
                            m_objViewer.cboSYGRZH.Text.Split(new char[] { '-' })[0].ToString(),
                            m_objViewer.lblSub.Text,
                            this.objDgmzjsVo,
                            this.objDgextraVo,
                            out objDgmzjsfhVo);
                    if (lngRes < 0)
                    {
                        System.Windows.Forms.MessageBox.Show("医保结算[ FN|184006 ]处理失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show("[ 正式结算184006 ] " + ex.Message + "       ", "系统提示", ex);
                    return;
                }
            }
            else if (this.dicZSJStype[strJZLB].ToString() == "3")
            {
                try
                {
                    // Types "3" and "4" leave out the account flag and pass only the self-pay text
                    // from lblSub.
                    long lngRes = clsYBPublic_cs.m_lngFun184007(
                            m_objViewer.txtJZJLH.Text.Trim(),
                            m_objViewer.lblSub.Text,
                            this.objDgmzjsVo,
                            this.objDgextraVo,
                            out objDgmzjsfhVo);
                    if (lngRes < 0)
                    {
                        System.Windows.Forms.MessageBox.Show("医保结算[ FN|184007 ]处理失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show("[ 预结算183303 ] " + ex.Message + "       ", "系统提示", ex);
                    return;
                }
            }
            else if (this.dicZSJStype[strJZLB].ToString() == "4")
            {
                try
                {
                    long lngRes = clsYBPublic_cs.m_lngFun184008(
                            m_objViewer.txtJZJLH.Text.Trim(),
                            m_objViewer.lblSub.Text,
                            this.objDgmzjsVo,
                            this.objDgextraVo,
                            out objDgmzjsfhVo);
                    if (lngRes < 0)
                    {
                        System.Windows.Forms.MessageBox.Show("医保结算[ FN|184008 ]处理失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show("[ 正式结算 FN|183303 ] " + ex.Message + "       ", "系统提示", ex);
                    return;
                }
            }
            else if (this.dicZSJStype[strJZLB].ToString() == "5")
            {
                try
                {
                    // Types "5" and "6" pass the total from lblTotal instead of the self-pay
                    // amount.
                    long lngRes = clsYBPublic_cs.m_lngFun184009(
                            m_objViewer.txtJZJLH.Text.Trim(),
                            m_objViewer.lblTotal.Text,
                            this.objDgmzjsVo,
                            this.objDgextraVo,
                            out objDgmzjsfhVo);
                    if (lngRes < 0)
                    {
                        System.Windows.Forms.MessageBox.Show("医保结算[ FN|184009 ]处理失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }

                    // 发票信息处理
                    strInvInfo = clsYBPublic_cs.toGetYbConfig("DGCSMZYB-184009");
                    Dictionary<string, string> dicInv = new Dictionary<string, string>();
                    dicInv.Add("SYJJZF", this.objDgmzjsfhVo.SYJJZF.ToString("0.00"));
                    dicInv.Add("SYZFFY", this.objDgmzjsfhVo.SYZFFY.ToString("0.00"));
                    dicInv.Add("YSFY", this.objDgmzjsfhVo.YSFY.ToString("0.00"));
                    dicInv.Add("ZLFY", this.objDgmzjsfhVo.ZLFY.ToString("0.00"));
                    dicInv.Add("GRCQJCYE", this.objDgmzjsfhVo.GRCQJCYE.ToString("0.00"));

                    strInvInfo = HelperTools.toInvoiceInfoConvert(strInvInfo, dicInv);
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show("[ 正式结算 FN|184009 ] " + ex.Message + "       ", "系统提示", ex);
                    return;
                }
            }
            else if (this.dicZSJStype[strJZLB].ToString() == "6")
            {
                try
                {
                    long lngRes = clsYBPublic_cs.m_lngFun184010(
                            m_objViewer.txtJZJLH.Text.Trim(),
                            m_objViewer.lblTotal.Text,
                            this.objDgmzjsVo,
                            this.objDgextraVo,
                            out objDgmzjsfhVo);
                    if (lngRes < 0)
                    {
                        System.Windows.Forms.MessageBox.Show("医保结算[ FN|184010 ]处理失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }

                    // 发票信息处理
                    strInvInfo = clsYBPublic_cs.toGetYbConfig("DGCSMZYB-184010");
                    Dictionary<string, string> dicInv = new Dictionary<string, string>();
                    dicInv.Add("SYYLFY", this.objDgmzjsfhVo.SYYLFY.ToString("0.00"));
                    dicInv.Add("SYJJZF", this.objDgmzjsfhVo.SYJJZF.ToString("0.00"));
                    dicInv.Add("SYJJBLZF", this.objDgmzjsfhVo.SYJJBLZF.ToString("0.00"));
                    dicInv.Add("SYZFFY", this.objDgmzjsfhVo.SYZFFY.ToString("0.00"));
                    dicInv.Add("SYGRBLZF", this.objDgmzjsfhVo.SYGRBLZF.ToString("0.00"));
                    dicInv.Add("ZYYLJG", this.objDgmzjsfhVo.ZYYLJG.ToString("0.00"));
                    dicInv.Add("ZYCSYDE", this.objDgmzjsfhVo.ZYCSYDE.ToString("0.00"));
                    dicInv.Add("SYBCFY", this.objDgmzjsfhVo.SYBCFY.ToString("0.00"));
                    dicInv.Add("YSFY", this.objDgmzjsfhVo.YSFY.ToString("0.00"));
                    dicInv.Add("ZLFY", this.objDgmzjsfhVo.ZLFY.ToString("0.00"));

                    strInvInfo = HelperTools.toInvoiceInfoConvert(strInvInfo, dicInv);
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show("[ 正式结算 FN|184010 ] " + ex.Message + "       ", "系统提示", ex);
                    return;
                }
            }
            else
            {
                // Unmapped types stop here, so nothing is saved.
                MessageBoxEx.Show("就诊类型[ " + m_objViewer.txtJZLB.SelectedValue + "|" + m_objViewer.txtJZLB.SelectedText + " ]没有维护正式结算对应的接口类别，请维护后，再试！");
                return;
            }
            // The recipe ID is passed as strInvNO, together with the invoice number FPHM set in
            // m_mthInit, the response and the invoice text, which is empty for types "2" to "4".
            string strInvNO = m_objViewer.strRecipeID;
            // The save runs only after a branch returned a non-negative result. A save result that
            // is not positive leaves the form unchanged and shows no message.
            long lngReturn = objDomain.m_lngSaveYBChargeReturn(strInvNO, objDgmzjsVo.FPHM, this.objDgmzjsfhVo, strInvInfo);
            if (lngReturn > 0)
            {
                MessageBoxEx.Show("医保结算成功！下一步点击【完成】按钮后退出再进行HIS结算！", "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Question);
                m_objViewer.lblSdywh.Text = this.objDgmzjsfhVo.SDYWH;
                // Copying the settlement identifiers into objDgextraVo lets m_mthUndoMzybjs cancel
                // this exact settlement without reopening the window.
                objDgextraVo.ZYH = this.objDgmzjsfhVo.ZYH;
                objDgextraVo.SDYWH = this.objDgmzjsfhVo.SDYWH;
                objDgextraVo.JZJLH = this.objDgmzjsfhVo.JZJLH;
                this.m_objViewer.lblIsYBjs.Visible = true;

                // The finish button becomes usable only after the settlement record is saved.
                m_objViewer.btnOk.Enabled = true;
            }
        }

        /// <summary>
        /// 医保处方数据撤销上传
        /// </summary>
        public void m_mthUndoRecipeUpload()
        {
            // Cancels every uploaded charge for this patient, but only after the user confirms;
            // choosing No returns at once.
            if (System.Windows.Forms.MessageBox.Show("此操作会把此病人所有已上传的费用全撤销，是否确认此操作？",
               "系统提示", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
               == DialogResult.No)
            {
                return;
            }

            if (null != objDgextraVo)
            {
                // Function 185004 receives the visit record number from txtJZJLH, an empty second
                // argument and the settlement request; a positive result counts as success.
                long intRes = clsYBPublic_cs.m_lngFun185004(this.m_objViewer.txtJZJLH.Text, "", objDgmzjsVo);
                if (intRes > 0)
                {
                    System.Windows.Forms.MessageBox.Show("撤销已上传处方明细数据成功！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    // Re-enables upload so the details can be sent again.
                    this.m_objViewer.btnUpload.Enabled = true;
                    return;
                }
                else
                {
                    // Any result that is not positive, including zero, is reported as failure, and
                    // the upload button stays as it was.
                    System.Windows.Forms.MessageBox.Show("撤销已上传处方明细数据失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("没有处方明细或处方明细加载失败，请关闭门诊医保界面窗口再重新打开结算！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// 撤销医保结算  for MZ
        /// </summary>
        public void m_mthUndoMzybjs()
        {
            #region message
            // The same confirmation text as the upload cancel; choosing No leaves the settlement
            // untouched.
            if (System.Windows.Forms.MessageBox.Show(
                "此操作会把此病人所有已上传的费用全撤销，是否确认此操作？",
               "系统提示", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
               == DialogResult.No)
            {
                return;
            }
            // m_mthInit or a saved formal settlement replaces lblSdywh's text with a serial
            // number; while it still reads 结算序号, there is nothing to cancel.
            if (m_objViewer.lblSdywh.Text.Equals("结算序号"))
            {
                MessageTip.ShowWarning(this.m_objViewer, "此病人没有结算信息，请检查！", -1);
                return;
            }
            #endregion

            if (null != this.objDgextraVo)
            {
                // Function 185001 cancels at the insurer using the identifiers in objDgextraVo. On
                // success the local record is then marked with the flag "1".
                long lngRes = clsYBPublic_cs.m_lngFun185001(objDgextraVo);
                if (lngRes > 0)
                {
                    lngRes = objDomain.m_lngUpdateCSYBChargeCancel(this.objDgextraVo, "1");
                    System.Windows.Forms.MessageBox.Show("取消医保结算成功！", "系统提示",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
                    // Upload is re-enabled so the cancelled visit can be uploaded and settled
                    // again.
                    this.m_objViewer.btnUpload.Enabled = true;
                    return;
                }
                else
                {
                    // A result that is not positive leaves both the insurer and the local record
                    // untouched.
                    System.Windows.Forms.MessageBox.Show("取消医保结算失败！", "系统提示",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
                    return;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(
                "没有相关医保结算信息或加载信息失败，请关闭门诊医保界面窗口再重新打开结算！", "提示",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// 医保门诊登记  for MZ
        /// </summary>
        /// <param name="p_strIdcard"></param>
        /// <returns></returns>
        public long m_lngPulicMzdyxs(string p_strIdcard, out clsPatient_VO clsPatient)
        {
            // clsPatient is assigned first, so callers get a non-null object even when login or
            // instance creation fails.
            clsPatient = new clsPatient_VO();
            // Logs in, then creates an interface instance. The request fields below are filled
            // only when the handle is positive.
            long intRes = clsYBPublic_cs.m_lngUserLoin(null, null, true);
            int intHandle = 0;
            intHandle = clsYBPublic_cs.CreateInstace();

            if (intHandle > 0)
            {
                string strCbrjzlb = "";
                string strZyzt = "";
                // Fills the registration request for the given ID card number. JBR is set to "001"
                // here, replacing the "101" that m_mthInit sets.
                objDGMzdyxsVo.GMSFHM = p_strIdcard;
                objDGMzdyxsVo.YYBH = clsYBPublic_cs.toGetYbConfig("DGCSMZYB-YYBHMZ");
                objDGMzdyxsVo.JZYYBH = clsYBPublic_cs.toGetYbConfig("DGCSMZYB-YYBHMZ");
                objDgextraVo.JBR = "001";

                if (intRes > 0)
                {
                    #region 就诊类别
                    if (strCbrjzlb == "0")
                    {
                        clsPatient.strPatType = "自费";
                    }
                    else if (strCbrjzlb == "12")
                    {
                        clsPatient.strPatType = "特定门诊";
                    }
                    else if (strCbrjzlb == "32")
                    {
                        clsPatient.strPatType = "门诊康复";
                    }
                    else if (strCbrjzlb == "51")
                    {
                        clsPatient.strPatType = "普通门诊";
                    }
                    else if (strCbrjzlb == "52")
                    {
                        clsPatient.strPatType = "急诊门诊";
                    }
                    else if (strCbrjzlb == "53")
                    {
                        clsPatient.strPatType = "转诊门诊";
                    }
                    else if (strCbrjzlb == "54")
                    {
                        clsPatient.strPatType = "门诊抢救";
                    }
                    else if (strCbrjzlb == "61")
                    {
                        clsPatient.strPatType = "特定门诊";
                    }
                    else if (strCbrjzlb == "62")
                    {
                        clsPatient.strPatType = "社区特定门诊转诊";
                    }
                    else if (strCbrjzlb == "63")
                    {
                        clsPatient.strPatType = "医院特定门诊(综保)";
                    }
                    else if (strCbrjzlb == "64")
                    {
                        clsPatient.strPatType = "社区二类特定门诊";
                    }
                    else if (strCbrjzlb == "81")
                    {
                        clsPatient.strPatType = "公务员体检";
                    }
                    else if (strCbrjzlb == "101")
                    {
                        clsPatient.strPatType = "医学检查";
                    }
                    #endregion
                }
            }
            // Returns the login result, not the instance handle; a positive value means the login
            // succeeded.
            return intRes;
        }

        /// <summary>
        /// 登记门诊医保结算  for MZ
        /// </summary>
        public void m_mthRegisterMZ()
        {
            try
            {
                // The input group is disabled while registering, and the finally block re-enables
                // it whatever the outcome.
                this.m_objViewer.groupBox1.Enabled = false;

                #region for YZF
                if (m_objViewer.txtJZLB.SelectedValue.ToString() == null || m_objViewer.txtJZLB.SelectedValue.ToString() == "")
                {
                    MessageTip.ShowWarning(this.m_objViewer, "就诊类别不能为空", -1);
                    this.m_objViewer.txtJZLB.Focus();
                    return;
                }
                // The insurance category must be chosen because its code before '-' becomes ZYJSLB
                // below.
                if (string.IsNullOrEmpty(m_objViewer.cboXZLB.Text))
                {
                    MessageTip.ShowWarning(this.m_objViewer, "该病人没有险种类别", -1);
                    this.m_objViewer.cboXZLB.DroppedDown = true;
                    return;
                }
                if (m_objViewer.txtJZKS.SelectedValue.ToString() == null || m_objViewer.txtJZKS.SelectedValue.ToString() == "")
                {
                    MessageTip.ShowWarning(this.m_objViewer, "就诊类别不能为空", -1);
                    this.m_objViewer.txtJZKS.Focus();
                    return;
                }

                // Visit types whose pre-settlement type is "2" need a serious-disease code, and
                // type "4" needs a maternity category. An unknown visit code raises
                // KeyNotFoundException, which the catch below logs and shows.
                if (this.dicYJSType[m_objViewer.txtJZLB.SelectedValue] == "2"
                    && string.IsNullOrEmpty(m_objViewer.txtZZBZ.SelectedValue))
                {
                    MessageTip.ShowWarning(this.m_objViewer, "重症病种不能为空", -1);
                    this.m_objViewer.txtZZBZ.Focus();
                    return;
                }
                if (this.dicYJSType[m_objViewer.txtJZLB.SelectedValue] == "4"
                    && string.IsNullOrEmpty(this.m_objViewer.cboSYLB.Text))
                {
                    MessageTip.ShowWarning(this.m_objViewer, "生育类别不能为空", -1);
                    this.m_objViewer.cboSYLB.DroppedDown = true;
                    return;
                }
                #endregion

                // Copies the form selections into the settlement request that upload and both
                // settlement steps send.
                this.objDgmzjsVo.JZLB = m_objViewer.txtJZLB.SelectedValue.ToString();
                this.objDgmzjsVo.SHBZH = this.m_objViewer.txtSHBZH.Text.Trim();
                // ZYJSLB takes the code before '-' of the insurance category, the same way XZLB
                // was derived in m_mthInit.
                objDgmzjsVo.ZYJSLB = m_objViewer.cboXZLB.Text.Split(new char[] { '-' })[0].ToString();
                objDgmzjsVo.XM = this.m_objViewer.lblName.Text.Trim();
                // The treating doctor is the employee number of the logged-in user.
                objDgmzjsVo.ZZYS = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
                objDgmzjsVo.CYBQDM = this.m_objViewer.txtJZKS.SelectedValue.Trim();
                objDgmzjsVo.BZDM = m_objViewer.txtZZBZ.SelectedValue.Trim();
                // An empty cboSYLB gives an empty SYLB, because splitting "" yields one empty
                // string.
                objDgmzjsVo.SYLB = m_objViewer.cboSYLB.Text.Split(new char[] { '-' })[0].ToString();

                objDgextraVo.CBDTCQBM = "420108";

                string hLxid = string.Empty;
                // Function 183101 registers the visit and returns the visit record number through
                // hLxid.
                long intRet = clsYBPublic_cs.m_lngFun183101(objDgmzjsVo, objDgextraVo, ref hLxid);
                // This check comes before the result check, so a returned record number is shown
                // even if intRet is negative.
                if (!string.IsNullOrEmpty(hLxid))
                {
                    this.m_objViewer.groupBox1.Enabled = true;
                    this.m_objViewer.txtJZJLH.Visible = true;
                    this.m_objViewer.lblJZJLH.Visible = true;
                    this.m_objViewer.txtJZJLH.Text = hLxid;
                    this.m_objViewer.txtSHBZH.Text = this.objDgmzjsVo.SHBZH;
                    List<clsCBRInfo_VO> listCbrinfo = new List<clsCBRInfo_VO>();
                    // Queries the insured person with the new record number. Only the first
                    // entry's account balance is used, and it feeds the shortfall check in
                    // m_mthMzybyjs; a null or empty list leaves lblGRZHYE unchanged.
                    clsYBPublic_cs.m_lngFun181002(objDgextraVo.CBDTCQBM, objDgmzjsVo.GMSFHM, 
                        objDgmzjsVo.XM, objDgmzjsVo.SHBZH, hLxid, "101", out listCbrinfo);
                    if (listCbrinfo != null && listCbrinfo.Count > 0)
                    {
                        this.m_objViewer.lblGRZHYE.Text = listCbrinfo[0].PersonalAccountBalance;
                    }
                }
                // A negative registration result returns without a message, and the register
                // button stays enabled for another attempt.
                if (intRet < 0)
                {
                    return;
                }

                this.m_objViewer.groupBox1.Enabled = true;
                // Registration is done once per window; the message points to the upload step
                // next.
                this.m_objViewer.btnRegisterMZ.Enabled = false;
                MessageBox.Show("门诊登记成功，下一步点击【数据上传】按钮上传处方数据！",
                    "系统提示", MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                // Errors, including the dictionary lookups above, are logged and shown; groupBox1
                // is still re-enabled by the finally block.
                new clsLogText().LogError(ex);
                MessageBox.Show("[ 门诊医保登记 ] > " + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                this.m_objViewer.groupBox1.Enabled = true;
            }


        }
    }
}
