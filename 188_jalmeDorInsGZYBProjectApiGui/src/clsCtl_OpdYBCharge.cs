/*
 * Runs the outpatient insurance charge form: it fills the form's lists, loads charge items into
 * the grid, reads the recipe and its diagnoses, and reads the insurance card. It then walks the
 * insurance interface calls in order: 2201 registration and 2203 visit upload, 2204 fee upload,
 * 2206 trial settlement, 2207 settlement and saving. It can also undo a registration (2205, then
 * 2202) or a settlement (2208). Set_GUI_ApperanceEx must run first, then m_mthInit, because every
 * other method reads m_objViewer and uses the ybInterface that m_mthInit creates. Later steps also
 * rely on fields filled earlier: drwRecipe from m_intGetRecipeInfo, and strNoYBCode and
 * minpacuntDrugTracCnt from m_mthLoadChargeItem.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.GZYBProjectApi.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Base.Control;
using System.Drawing;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    public class clsCtl_OpdYBCharge : clsController_Base
    {
        /// <summary>
        /// Form whose controls and UserData every method reads and writes. It is assigned only in
        /// Set_GUI_ApperanceEx, so any method called before that dereferences null.
        /// </summary>
        private frmYBOpdCharge m_objViewer;

        /// <summary>
        /// Casts the base child form to frmYBOpdCharge. Any other form type makes the cast throw
        /// InvalidCastException before m_objViewer is set.
        /// </summary>
        public override void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            this.m_objViewer = (frmYBOpdCharge)frmMDI_Child_Base_in;
        }

        private Color CustomBackColor = Color.FromArgb(235, 240, 235);

        /// <summary>
        /// Insurance interface provider. It stays null until m_mthInit creates it, and every
        /// interface call, card read and area code goes through it.
        /// </summary>
        YBProjectApiProvider ybInterface = null;
        /// <summary>
        /// First recipe row, set by m_intGetRecipeInfo. m_intRegister refuses to run while it is
        /// null. m_intChargeFeeUpload reads its department and doctor columns without checking it.
        /// </summary>
        DataRow drwRecipe = null;
        /// <summary>
        /// Comma-joined names of charge items left out of the grid, built by m_mthLoadChargeItem.
        /// While it is non-empty, fee upload first asks the user whether to go on.
        /// </summary>
        string strNoYBCode = string.Empty;
        /// <summary>
        /// Running total of package counts for items that have a matching row in the detail table.
        /// m_intApiPreCharge sends it as minpacunt_drug_trac_cnt only when it is above zero.
        /// </summary>
        int minpacuntDrugTracCnt = 0;
        clsDcl_Common objDomain = null;
        /// <summary>
        /// The domain object is created here, so the dictionary and recipe lookups work even before
        /// m_mthInit runs.
        /// </summary>
        public clsCtl_OpdYBCharge() : base()
        {
            objDomain = new clsDcl_Common();
        }

        /// <summary>
        /// Binds every selection control on the form and creates ybInterface. Call it after
        /// Set_GUI_ApperanceEx and before any interface method, since those all go through
        /// ybInterface.
        /// </summary>
        public void m_mthInit()
        {
            // Copies the ID card number and card number already held in UserData into the form.
            // m_mthReadCard compares the card it reads against txtIDCardNo.
            m_objViewer.txtIDCardNo.Text = m_objViewer.UserData.IDCardNo;
            m_objViewer.lblCardNo.Text = m_objViewer.UserData.CardNo;

            this.ybInterface = new YBProjectApiProvider();

            // Builds the certificate type list in code with two fixed codes. SelectedIndex 0
            // preselects "01".
            DataTable dtCertType = new DataTable();
            dtCertType.Columns.Add("code");
            dtCertType.Columns.Add("name");
            dtCertType.Rows.Add("01", "身份证");
            dtCertType.Rows.Add("90", "社会保障卡");
            m_objViewer.cmbCertType.DisplayMember = "name";
            m_objViewer.cmbCertType.ValueMember = "code";
            m_objViewer.cmbCertType.DataSource = dtCertType;
            m_objViewer.cmbCertType.SelectedIndex = 0;

            DataTable dtchgbirctrltpcode;
            // Loads the birctrl_type dictionary and puts a blank row with code "-1" at position 0,
            // so nothing is chosen by default. m_intRegister turns "-1" into an empty
            // birctrl_type.
            objDomain.m_lngGetYBDictItems("birctrl_type", out dtchgbirctrltpcode);
            DataRow drwNew = dtchgbirctrltpcode.NewRow();
            drwNew["ybdictname_chr"] = "";
            drwNew["ybdictcode_chr"] = "-1";
            dtchgbirctrltpcode.Rows.InsertAt(drwNew, 0);
            m_objViewer.cboBirctrl_type.DataSource = dtchgbirctrltpcode;
            m_objViewer.cboBirctrl_type.DisplayMember = "ybdictname_chr";
            m_objViewer.cboBirctrl_type.ValueMember = "ybdictcode_chr";
            m_objViewer.cboBirctrl_type.SelectedIndex = 0;

            DataTable dtchgmatrntpcode;
            // Same pattern for matn_type: a blank first row with code "-1" is selected by default.
            objDomain.m_lngGetYBDictItems("matn_type", out dtchgmatrntpcode);
            DataRow drwNewMatrn = dtchgmatrntpcode.NewRow();
            drwNewMatrn["ybdictname_chr"] = "";
            drwNewMatrn["ybdictcode_chr"] = "-1";
            dtchgmatrntpcode.Rows.InsertAt(drwNewMatrn, 0);
            m_objViewer.cboMatn_type.DataSource = dtchgmatrntpcode;
            m_objViewer.cboMatn_type.DisplayMember = "ybdictname_chr";
            m_objViewer.cboMatn_type.ValueMember = "ybdictcode_chr";
            m_objViewer.cboMatn_type.SelectedIndex = 0;

            DataTable dtbcbd;
            objDomain.m_lngGetYBDictItems("ADMDVS_CODE", out dtbcbd);
            // Adds colIndex and numbers the rows in table order, starting at 1. For three rows the
            // values are 1, 2 and 3. The filter column below shows it with width 0.
            dtbcbd.Columns.Add("colIndex");
            int i = 1;
            foreach (DataRow drwCBD in dtbcbd.Rows)
            {
                drwCBD["colIndex"] = i++;
            }
            ctlTextBoxItemSelected.TextBoxFilterColumn[] arrCol = new ctlTextBoxItemSelected.TextBoxFilterColumn[]
            {
                new ctlTextBoxItemSelected.TextBoxFilterColumn("ybdictcode_chr", "编码", 80),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("ybdictname_chr", "参保地", 100),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("colIndex", "序号", 0),
            };
            m_objViewer.m_txtCBD.Columns.AddRange(arrCol);
            m_objViewer.m_txtCBD.ValueMember = "ybdictcode_chr";
            m_objViewer.m_txtCBD.DisplayMember = "ybdictname_chr";
            m_objViewer.m_txtCBD.DataSource = dtbcbd;
            m_objViewer.m_txtCBD.IsEnterShow = true;
            // Preselects the provider's medical-area code as the insured area. m_mthReadCard
            // replaces it with the area on the card, and m_intRegister reads whatever is selected
            // when it runs.
            m_objViewer.m_txtCBD.SelectedValue = ybInterface.mdtrtarea_admvs;
        }

        /// <summary>
        /// Fills dgvChargeItem from m_objChargeItemArr in two passes. The first pass collects
        /// distinct item IDs so the category and detail lookups each run once. The second pass
        /// builds grid rows, lists items that have no insurance code, and adds up package counts.
        /// </summary>
        public void m_mthLoadChargeItem()
        {
            Hashtable htcatainfo = new Hashtable();
            string itemid = string.Empty;
            List<string> lsitemid = new List<string>();
            // When m_objChargeItemArr is null, the lifted comparison i < null is false, so neither
            // loop runs and the grid stays empty.
            for (int i = 0; i < m_objViewer.m_objChargeItemArr?.Count; i++)
            {
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.sccuntry400011)
                {
                    ((clsOutPatientChargeItem_VO)m_objViewer.m_objChargeItemArr[i]).limitdrugstate = ((clsOutPatientChargeItem_VO)m_objViewer.m_objChargeItemArr[i]).limitdrugstate;
                }
                itemid = ((clsOutPatientChargeItem_VO)m_objViewer.m_objChargeItemArr[i]).ItemID;
                // IndexOf keeps lsitemid free of duplicates, so an item that appears twice is
                // looked up once.
                if (lsitemid.IndexOf(itemid) < 0)
                {
                    lsitemid.Add(itemid);
                }
            }
            Hashtable htitemrailwaycatacode = new Hashtable();
            // Fills htitemrailwaycatacode, keyed by ItemID, with the category code used for
            // columns 8 and 9 below.
            objDomain.m_lngGetItemRailwayCatCode(lsitemid, ref htitemrailwaycatacode);
            DataTable dtRepDetail = new DataTable();
            objDomain.m_lngGetRepDetail(lsitemid, out dtRepDetail);
            // Row number shown in column 0. It goes up only for rows actually added, so skipped
            // items leave no gaps.
            int n = 1;
            for (int i = 0; i < m_objViewer.m_objChargeItemArr?.Count; i++)
            {
                clsOutPatientChargeItem_VO ChargeItem_VO = m_objViewer.m_objChargeItemArr[i] as clsOutPatientChargeItem_VO;
                var ybitemcode = ChargeItem_VO.YBItemCode;
                // An item is skipped when its insurance code is blank or its ItemID equals
                // m_strRoundingCode. Both cases add its name to strNoYBCode and keep it out of the
                // grid, so it is not uploaded in 2204.
                if (string.IsNullOrWhiteSpace(ybitemcode)|| ChargeItem_VO.ItemID == m_objViewer.m_strRoundingCode)
                {
                    // The first skipped name gets the prefix, and later names are appended after a
                    // comma. Skipping items A and B gives the prefix followed by "A,B".
                    if (string.IsNullOrEmpty(this.strNoYBCode))
                        this.strNoYBCode = "以下项目医保编码为空：" + ChargeItem_VO.ItemName;
                    else
                        this.strNoYBCode = strNoYBCode + "," + ChargeItem_VO.ItemName;
                }
                else
                {
                    decimal dectotal = ChargeItem_VO.Qty;
                    decimal dectotalprice = ChargeItem_VO.Total;
                    // The array's order must match the grid's column order. m_intChargeFeeUpload
                    // later reads the cells back by column name (colSl, colDj, colJe, colDays,
                    // colXmbh, colyymlbm).
                    object[] obj = new object[14];
                    obj[0] = n.ToString();
                    obj[1] = ybitemcode;
                    obj[2] = ChargeItem_VO.ItemName;
                    obj[3] = ChargeItem_VO.Standard;
                    obj[4] = "";
                    obj[5] = ChargeItem_VO.Price.ToString();
                    obj[6] = dectotal.ToString();
                    obj[7] = dectotalprice.ToString();
                    // Defaults to code "0" and a blank type when the item has no category entry. A
                    // code outside "0" to "3" also leaves the type blank.
                    string itemratiocode = "0";
                    string itemtype = "";
                    if (htitemrailwaycatacode.ContainsKey(ChargeItem_VO.ItemID))
                    {
                        itemratiocode = htitemrailwaycatacode[ChargeItem_VO.ItemID].ToString();
                        switch (itemratiocode)
                        {
                            case "0": itemtype = "诊疗项目"; break;
                            case "1": itemtype = "西药"; break;
                            case "2": itemtype = "中成药"; break;
                            case "3": itemtype = "中草药"; break;
                        }
                    }
                    obj[8] = itemratiocode;
                    obj[9] = itemtype;
                    obj[10] = ChargeItem_VO.limitdrugstate;
                    // A limitdrugstate of "0" shows as blank and "1" shows as "是". Any other
                    // value, null included, shows as "否".
                    obj[11] = ChargeItem_VO.limitdrugstate == "0" ? String.Empty : ChargeItem_VO.limitdrugstate == "1" ? "是" : "否";
                    // A blank PreDays becomes "1". This value is read back from colDays as
                    // prd_days during fee upload.
                    obj[12] = string.IsNullOrWhiteSpace(ChargeItem_VO.PreDays) ? "1" : ChargeItem_VO.PreDays;
                    obj[13] = ChargeItem_VO.ItemCode;
                    // Finds this item's detail rows whose medicnetype_int is "1". Only the first
                    // match supplies packqty_dec.
                    var rows = dtRepDetail.AsEnumerable().Where(p => p["itemid_chr"].ToString() == ChargeItem_VO.ItemID && p["medicnetype_int"].ToString() == "1").ToList();
                    if (rows.Count > 0)
                    {
                        // Rounds quantity divided by pack size up to whole packages. For example,
                        // quantity 25 with pack size 10 gives 2.5, which becomes 3. If the
                        // converted pack size is zero, the decimal division throws.
                        var preqty = (int)Math.Ceiling(dectotal / UtilHelper.m_decConvertObjToDecimal(rows[0]["packqty_dec"].ToString()));
                        this.minpacuntDrugTracCnt += preqty;
                        clsLogger.Error("项目ID：" + ChargeItem_VO.ItemID + " " + ChargeItem_VO.ItemName + " 应上传追溯码数量：" + preqty.ToString());

                    }
                    this.m_objViewer.dgvChargeItem.Rows.Add(obj);
                    n++;
                }
            }
            // The warning is shown once, after all rows, and lists every skipped name.
            if (!string.IsNullOrEmpty(this.strNoYBCode))
            {
                UtilHelper.ShowWarn(strNoYBCode);
            }
        }

        /// <summary>
        /// Loads the recipe and its diagnoses for UserData.RecipeID. It returns -1 with a warning
        /// when the lookup fails or no recipe row comes back, and 1 otherwise. On success drwRecipe
        /// holds the first recipe row, and ucDiseinfo1 is bound to the diagnosis list.
        /// </summary>
        public int m_intGetRecipeInfo()
        {
            DataTable dtRecipe = null;
            DataTable dtIcdInfo = null;
            long lngRes = objDomain.m_lngGetRecipeInfo(m_objViewer.UserData.RecipeID, out dtRecipe, out dtIcdInfo);
            if (lngRes < 0)
            {
                UtilHelper.ShowWarn("从中间件获取处方信息失败！处方号:" + m_objViewer.UserData.RecipeID);
                return -1;
            }
            else if (dtRecipe == null || dtRecipe.Rows.Count == 0)
            {
                UtilHelper.ShowWarn("处方信息为空！处方号:" + m_objViewer.UserData.RecipeID);
                return -1;
            }
            drwRecipe = dtRecipe.Rows[0];
            DataRow[] drwicds = new DataRow[0];
            // Missing diagnoses only produce a warning: the method still returns 1 and binds an
            // empty list. m_intRegister then refuses because DiseInfos is empty.
            if (dtIcdInfo == null || dtIcdInfo.Rows.Count == 0)
            {
                UtilHelper.ShowWarn("无法获取处方中的ICD诊断信息！请手工录入！");
            }
            else
            {
                // Sorts all diagnosis rows by ICDTYPE_VCHR. That order decides which entry is
                // flagged as the main diagnosis below.
                drwicds = dtIcdInfo.Select("1=1", "ICDTYPE_VCHR");
                // UserData.ICDCode and ICDName come from the first row whose type is not 2, in the
                // table's own order rather than the sorted one. ICDName is later sent as
                // main_cond_dscr in 2203.
                DataRow[] drZG = dtIcdInfo.Select("ICDTYPE_VCHR<>2");
                if (drZG.Length > 0)
                {
                    string strZGICDCODE = drZG[0]["icdcode_vchr"].ToString();
                    string strZGICDNAME = drZG[0]["icdname_vchr"].ToString();
                    m_objViewer.UserData.ICDCode = strZGICDCODE;
                    m_objViewer.UserData.ICDName = strZGICDNAME;
                }
            }

            //诊断信息赋值
            string strMainDiag = string.Empty;
            List<DiseInfo> strIcdInfos = new List<DiseInfo>();
            foreach (DataRow drw in drwicds)
            {
                string strType = drw["ICDTYPE_VCHR"].ToString();
                // Rows of any type other than "2" become diag_type "1" and may be remapped to
                // insurance codes. Type "2" rows become diag_type "3" and keep their hjalriria
                // code and name.
                if (strType != "2")
                {
                    DiseInfo diseInfo = new DiseInfo();
                    diseInfo.maindiag_flag = "否";
                    diseInfo.dise_code = drw["icdcode_vchr"].ToString();
                    diseInfo.dise_name = drw["icdname_vchr"].ToString();
                    diseInfo.diag_type = "1";
                    DataTable dtCheckResult;
                    // Replaces the hjalriria code and name with the mapped insurance ones when a
                    // mapping exists. Type "2" entries are never mapped.
                    objDomain.m_lngGetInsICDInfo(drw["icdcode_vchr"].ToString(), "0", out dtCheckResult);
                    if (dtCheckResult.Rows.Count > 0)// 映射成功
                    {
                        diseInfo.dise_code = dtCheckResult.Rows[0]["ybcode"].ToString();
                        diseInfo.dise_name = dtCheckResult.Rows[0]["ybname"].ToString();
                    }
                    strIcdInfos.Add(diseInfo);
                }
                else
                {
                    //手术信息集合
                    DiseInfo diseInfo = new DiseInfo();
                    diseInfo.maindiag_flag = "否";
                    diseInfo.dise_code = drw["icdcode_vchr"].ToString();
                    diseInfo.dise_name = drw["icdname_vchr"].ToString();
                    diseInfo.diag_type = "3";
                    strIcdInfos.Add(diseInfo);
                }
            }
            // Only the first entry in sorted order is flagged "是". For rows of types "1" and "2",
            // the type "1" diagnosis becomes the main one.
            if (strIcdInfos.Count > 0)
                strIcdInfos[0].maindiag_flag = "是";
            // m_intRegister reads ucDiseinfo1.DiseInfos back, so the list it uploads is whatever
            // the control holds at that time, not this local list.
            m_objViewer.ucDiseinfo1.BindData(strIcdInfos);
            return 1;
        }

        /// <summary>
        /// 读取医保卡信息
        /// </summary>
        public void m_mthReadCard()
        {
            // A null card result does nothing: no message, and none of the form fields change.
            CardInfo cardInfo = ybInterface.GetCardInfo();
            if (cardInfo != null)
            {
                // A mismatch is only flagged when the card carries an ID number that differs from
                // txtIDCardNo. In that case nothing from the card is stored. A card with an empty
                // ID number is accepted.
                if (!string.IsNullOrEmpty(cardInfo.IDCard) && cardInfo.IDCard != m_objViewer.txtIDCardNo.Text)
                {
                    UtilHelper.ShowWarn("请注意，读卡的身份证号" + cardInfo.IDCard + "与HIS中维护的身份证号" + m_objViewer.txtIDCardNo.Text + "不一致，请确认");
                }
                else
                {
                    m_objViewer.lblName.Text = cardInfo.Name;
                    m_objViewer.cardInfo = cardInfo;

                    // The insured-area box is cleared, value and text, before the card's CBDBM is
                    // assigned. This makes the card's area replace the earlier choice, including
                    // the default from m_mthInit.
                    m_objViewer.m_txtCBD.SelectedValue = string.Empty;
                    m_objViewer.m_txtCBD.Text = string.Empty;
                    m_objViewer.m_txtCBD.SelectedValue = cardInfo.CBDBM;

                    // card_sn and psn_name are kept in UserData. cardInfo itself supplies the
                    // hcard buffers for 2201, 2206, 2207 and 2208.
                    m_objViewer.UserData.card_sn = cardInfo.Card_sn;
                    m_objViewer.UserData.psn_name = cardInfo.Name;

                    UtilHelper.ShowOk("读卡成功");
                }

            }
        }

        /********************************************************中间件处理代码*****************************************************************/

        /// <summary>
        /// 挂号登记
        /// </summary>
        public int m_intRegister(string p_strTreatmentType = "", string p_strIndiID = "")
        {
            if (drwRecipe == null)
            {
                MessageBox.Show("挂号登记失败:无法获取处方信息！处方号:" + m_objViewer.UserData.RecipeID, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            else if (m_objViewer.ucDiseinfo1.DiseInfos.Count == 0)
            {
                MessageBox.Show("挂号登记失败:缺少诊断ICD信息！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            else if (m_objViewer.cboMedType.SelectItemCode.IsNullOrEmpty())
            {
                UtilHelper.ShowWarn("医疗类别不能为空");
                return -1;
            }

            // Copies the selected insured area into the provider, where m_intApiPreCharge and the
            // final save read it back as insuplc_admdvs.
            ybInterface.insuplc_admdvs = this.m_objViewer.m_txtCBD.SelectedValue;
            if (string.IsNullOrEmpty(ybInterface.insuplc_admdvs))
            {
                UtilHelper.ShowWarn("请选择参保地");
                return -1;
            }

            m_objViewer.UserData.med_type = m_objViewer.cboMedType.SelectItemCode;

            //判断跨省发卡地转诊  
            //常见异地转诊是在异地就医备案上由发卡地转到就医地，这个情况改变通信地址后按照就诊地医保规则进行2203登记，结算时用2.1。
            //如参保地是外地（不是本省）的，又属于省内通用支付范围，则通信地址就按配置输入。如果是省外结算，则为吸附地址——省结算中心。
            //这个又必须按参保地医保规则进行2203登记，结算时用2.2。
            //跨市级转诊，通信地址不变，其他规则按就诊地规则进行2203登记，结算时用2.1。
            if (this.ybInterface.mdtrtarea_admvs.Substring(0, 4) != ybInterface.insuplc_admdvs.Substring(0, 4))
            {
                m_objViewer.UserData.psn_name = this.m_objViewer.lblName.Text.Trim();
            }

            //根据个人编码获取个人信息
            clsGetCurrentTime objTime = new clsGetCurrentTime();
            // The start time is taken once and reused as begntime in 2201 and 2203 and as every
            // diag_time.
            DateTime dtmBegintime = objTime.m_dtmDateTimeNow();
            // Fills UserData (psn_no, insutype, certificate type and number) from the insurance
            // side, with m_mthUpdatePatientInfo passed as the callback. A negative result stops
            // registration before any 2201 call.
            if (this.ybInterface.GetYBPatientInfo(ref m_objViewer.UserData, p_strIndiID, m_mthUpdatePatientInfo, true) < 0)
            {
                return -1;
            }

            RequestApi2201_Vo request2201 = new RequestApi2201_Vo();
            request2201.mdtrtinfo = new RequestApi2201_mdtrtinfo_Vo();
            request2201.mdtrtinfo.psn_no = m_objViewer.UserData.psn_no;
            request2201.mdtrtinfo.insutype = m_objViewer.UserData.insutype;
            request2201.mdtrtinfo.mdtrt_cert_type = m_objViewer.UserData.mdtrt_cert_type;
            request2201.mdtrtinfo.mdtrt_cert_no = m_objViewer.UserData.mdtrt_cert_no;
            // The card buffers are null when no card has been read, because cardInfo is only set
            // by m_mthReadCard.
            request2201.mdtrtinfo.hcard_basinfo = m_objViewer.cardInfo?.pOutBuff;
            request2201.mdtrtinfo.hcard_chkinfo = m_objViewer.cardInfo?.pSignBuff;
            request2201.mdtrtinfo.begntime = dtmBegintime.ToString("yyyy-MM-dd HH:mm:ss");
            request2201.mdtrtinfo.ipt_otp_no = m_objViewer.UserData.RecipeID;
            request2201.mdtrtinfo.dept_code = drwRecipe["diagdept_chr"].ToString();// 挂号科室编码
            request2201.mdtrtinfo.dept_name = drwRecipe["deptname_vchr"].ToString();
            request2201.mdtrtinfo.atddr_no = EmpNationalStaManage.Instance[drwRecipe["diagdr_chr"].ToString()].Code;
            request2201.mdtrtinfo.dr_name = EmpNationalStaManage.Instance[drwRecipe["diagdr_chr"].ToString()].Name;
            request2201.mdtrtinfo.caty = DeptNationalStaManage.Instance[drwRecipe["diagdept_chr"].ToString()].Code;
            request2201.agnterinfo = new RequestApi2201_agnterinfo_Vo();
            // Agent details are filled only when rdoAgent is checked. Otherwise agnterinfo is sent
            // as a new, empty object.
            if (m_objViewer.rdoAgent.Checked)
            {
                request2201.agnterinfo.agnter_name = m_objViewer.UserData.AgentUserName;
                request2201.agnterinfo.agnter_rlts = "";
                request2201.agnterinfo.agnter_cert_type = "01";
                request2201.agnterinfo.agnter_certno = m_objViewer.UserData.AgentUserIdCard;
                request2201.agnterinfo.agnter_tel = m_objViewer.UserData.AgentUserPhone;

                request2201.agnterinfo.agnter_addr = "";
                request2201.agnterinfo.agnter_photo = m_objViewer.UserData.AgentUserPic;
            }

            ResponseYBApiData<ResponseApi2201_Vo> response2201 = new ResponseYBApiData<ResponseApi2201_Vo>();
            // The lambda replaces response2201, and the result is checked only after
            // WaittingForWork returns.
            WaittingUI.WaittingForWork("正在调用[" + request2201.infno + "]门诊登记挂号接口，请稍候...", o =>
            {
                response2201 = ybInterface.Excute<RequestApi2201_Vo, ResponseApi2201_Vo>(request2201);
            }, null);
            if (response2201.infcode != 0)
            {
                UtilHelper.ShowWarn(request2201.infno + "接口调用出错：" + response2201.err_msg);
                return -1;
            }
            // mdtrt_id is kept both in UserData and in lblJYDJH. m_intUnRegister reads it from the
            // label, and fee upload and settlement read it from UserData. The recipe is stamped
            // with it, and the return value of that update is not checked.
            m_objViewer.UserData.mdtrt_id = response2201.output.data.mdtrt_id;
            m_objViewer.lblJYDJH.Text = response2201.output.data.mdtrt_id;
            m_lngUpdateRecipeInsSerialNO(m_objViewer.UserData.RecipeID, m_objViewer.UserData.mdtrt_id, m_objViewer.UserData.psn_no);

            // If 2203 fails below, the method returns -1 but does not undo the 2201 registration
            // or the recipe stamp. Undoing them is left to m_intUnRegister.
            RequestApi2203_Vo request2203 = new RequestApi2203_Vo();
            request2203.mdtrtinfo = new RequestApi2203_mdtrtinfo_Vo()
            {
                mdtrt_id = m_objViewer.UserData.mdtrt_id,
                psn_no = m_objViewer.UserData.psn_no,
                med_type = m_objViewer.UserData.med_type,
                begntime = dtmBegintime.ToString("yyyy-MM-dd HH:mm:ss"),
                main_cond_dscr = m_objViewer.UserData.ICDName,
                dise_codg = m_objViewer.UserData.dise_codg,
                dise_name = m_objViewer.UserData.dise_name,
                birctrl_type = m_objViewer.cboBirctrl_type.SelectedValue?.ToString() == "-1" ? "" : m_objViewer.cboBirctrl_type.SelectedValue?.ToString(),
                birctrl_matn_date = this.m_objViewer.txtBirctrl_matn_date.Text,
                ttp_resp = this.m_objViewer.rdoThridYes.Checked ? "1" : "0",
                expi_gestation_nub_of_m = this.m_objViewer.txtExpi_gestation_nub_of_m.Text.Trim(),
            };

            #region OPD2203_诊断信息集合  
            request2203.diseinfo = new List<RequestApi2203_diseinfo_Vo>();
            List<DiseInfo> diseInfos = m_objViewer.ucDiseinfo1.DiseInfos;
            // diag_srt_no is the zero-based position in DiseInfos. Three diagnoses are numbered
            // "0", "1" and "2".
            for (int i = 0; i < diseInfos.Count; i++)
            {
                request2203.diseinfo.Add(new RequestApi2203_diseinfo_Vo()
                {
                    diag_type = diseInfos[i].diag_type,// 诊断类别
                    diag_srt_no = i.ToString(),// 诊断排序号
                    diag_code = diseInfos[i].dise_code, // 诊断代码
                    diag_name = diseInfos[i].dise_name,// 诊断名称
                    diag_dept = drwRecipe["diagdept_chr"].ToString(),// 诊断科室
                        dise_dor_no = EmpNationalStaManage.Instance[drwRecipe["diagdr_chr"].ToString()].Code,// 诊断医师代码
                        dise_dor_name = EmpNationalStaManage.Instance[drwRecipe["diagdr_chr"].ToString()].Name,// 诊断医师姓名
                        diag_time = dtmBegintime.ToString("yyyy-MM-dd HH:mm:ss"),// 诊断时间
                    vali_flag = "1",// 有效标志
                    maindiag_flag = diseInfos[i].maindiag_flag// 主诊断标志
                });
            }
            #endregion

            // Unlike 2201, this call runs directly, without the waiting screen.
            ResponseYBApiData<string> response2203 = ybInterface.ExcuteString<RequestApi2203_Vo, string>(request2203);

            if (response2203.infcode != 0)
            {
                UtilHelper.ShowWarn(request2203.infno + "就诊信息上传接口调用出错：" + response2203.err_msg);
                return -1;
            }

            return 1;
        }
        /// <summary>
        /// Writes the settlement serial and person number onto the recipe. m_intUnRegister passes
        /// empty strings to clear them.
        /// </summary>
        public long m_lngUpdateRecipeInsSerialNO(string m_strRecipeID, string strSerial_no, string indi_id)
        {
            return objDomain.m_lngUpdateRecipeInsSerialNO(m_strRecipeID, strSerial_no, indi_id);
        }

        /// <summary>
        /// 更新个人编号、姓名、性别、出生日期、人员类别信息
        /// </summary>
        /// <param name="resopnse1101"></param>
        /// <param name="responseApi1160"></param>
        private void m_mthUpdatePatientInfo(ResponseApi1101_Vo resopnse1101, ResponseApi1160_Spinfo_Vo responseApi1160)
        {
            m_objViewer.lblName.Text = resopnse1101.baseinfo.psn_name;
            m_objViewer.lblSex.Text = YBDictManage.GetInstance["gend", resopnse1101.baseinfo.gend].Name;
            m_objViewer.lblBirthday.Text = resopnse1101.baseinfo.brdy;
            m_objViewer.lblIndiId.Text = resopnse1101.baseinfo.psn_no;
            m_objViewer.lblPersIdentity.Text = YBDictManage.GetInstance["psn_type", resopnse1101.insuinfo[0].psn_type].Name;

            // A non-blank dise_no from 1160 overrides the disease selection. Otherwise the code
            // and name currently chosen in cboBZLB are used.
            if (responseApi1160 != null && !string.IsNullOrWhiteSpace(responseApi1160.dise_no))
            {
                m_objViewer.cboBZLB.SelectItemCode = responseApi1160.dise_no;
                m_objViewer.UserData.dise_codg = responseApi1160.dise_no;
                m_objViewer.UserData.dise_name = responseApi1160.dise_name;
            }
            else
            {
                m_objViewer.UserData.dise_codg = m_objViewer.cboBZLB.SelectItemCode;
                m_objViewer.UserData.dise_name = m_objViewer.cboBZLB.SelectItemName;
            }
        }

        /// <summary>
        /// 挂号取消相关
        /// </summary>
        public int m_intUnRegister()
        {
            int iResult = 1;
            if (!string.IsNullOrEmpty(m_objViewer.UserData.mdtrt_id))
            {
                var requestApi2205 = new RequestApi2205_Vo();
                requestApi2205.data = new RequestApi2205_data_Vo()
                {
                    psn_no = m_objViewer.lblIndiId.Text,
                    mdtrt_id = m_objViewer.lblJYDJH.Text,
                    feedetl_sn = "0000"
                };

                ResponseYBApiData<string> response2205 = ybInterface.ExcuteString<RequestApi2205_Vo, string>(requestApi2205);

                RequestApi2202_Vo request2202 = new RequestApi2202_Vo();
                request2202.mdtrtinfo = new RequestApi2202_mdtrtinfo_Vo()
                {
                    mdtrt_id = m_objViewer.lblJYDJH.Text,
                    psn_no = m_objViewer.lblIndiId.Text,
                    ipt_otp_no = m_objViewer.UserData.RecipeID
                };

                ResponseYBApiData<string> response2202 = ybInterface.ExcuteString<RequestApi2202_Vo, string>(request2202);

                if (response2202.infcode != 0)
                {
                    UtilHelper.ShowWarn(request2202.infno + "接口取消挂号调用失败：" + response2202.err_msg);
                    return -1;
                }
                else
                {
                    // After 2202 succeeds, the recipe's serial and person number are cleared, so
                    // the recipe no longer points at the cancelled visit.
                    m_lngUpdateRecipeInsSerialNO(m_objViewer.UserData.RecipeID, string.Empty, string.Empty);
                }
            }

            return iResult;
        }

        /// <summary>
        /// 医保费用上传
        /// </summary>
        /// <returns></returns>
        public int m_intChargeFeeUpload()
        {
            if (!string.IsNullOrEmpty(this.strNoYBCode))
            {
                // Default button is No, so pressing Enter cancels the upload when items were
                // skipped.
                if (System.Windows.Forms.MessageBox.Show(strNoYBCode + ",是否继续结算？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return -1;
            }
            clsGetCurrentTime objTime = new clsGetCurrentTime();
            // One time value is shared by every fee line as fee_ocur_time.
            DateTime dtmOcurTime = objTime.m_dtmDateTimeNow();

            int iResult = -1;

            RequestApi2204_Vo request2204 = new RequestApi2204_Vo();
            request2204.feedetail = new List<RequestApi2204_feedetail_Vo>();
            for (int i = 0; i < m_objViewer.dgvChargeItem.Rows.Count; i++)
            {
                RequestApi2204_feedetail_Vo feedtl = new RequestApi2204_feedetail_Vo();
                // Lines are numbered from 1 by grid row: row 0 is "1". m_mthDisplayUploadFeeResult
                // matches response results back to lines by this number.
                feedtl.feedetl_sn = (i + 1).ToString();
                feedtl.psn_no = m_objViewer.UserData.psn_no;
                feedtl.mdtrt_id = m_objViewer.UserData.mdtrt_id;
                // chrg_bchno "0000" is also sent in 2206 and 2207 for the same visit.
                feedtl.chrg_bchno = "0000";
                feedtl.dise_codg = m_objViewer.UserData.dise_codg;
                feedtl.rxno = m_objViewer.UserData.RecipeID;
                feedtl.rx_circ_flag = "0";
                feedtl.fee_ocur_time = dtmOcurTime.ToString("yyyy-MM-dd HH:mm:ss");
                // Cell values are read with Value.ToString(), so an empty cell (null Value) throws
                // NullReferenceException here.
                feedtl.cnt = m_objViewer.dgvChargeItem.Rows[i].Cells["colSl"].Value.ToString();
                feedtl.pric = m_objViewer.dgvChargeItem.Rows[i].Cells["colDj"].Value.ToString();
                feedtl.det_item_fee_sumamt = m_objViewer.dgvChargeItem.Rows[i].Cells["colJe"].Value.ToString();
                feedtl.sin_dos_dscr = "";
                feedtl.used_frqu_dscr = "";
                feedtl.prd_days = m_objViewer.dgvChargeItem.Rows[i].Cells["colDays"].Value.ToString();
                feedtl.medc_way_dscr = "";

                feedtl.med_list_codg = m_objViewer.dgvChargeItem.Rows[i].Cells["colXmbh"].Value.ToString();
                feedtl.medins_list_codg = m_objViewer.dgvChargeItem.Rows[i].Cells["colyymlbm"].Value.ToString();

                #region YB_OPD_2204_上传费用明细 医师相关
                feedtl.bilg_dept_codg = drwRecipe["diagdept_chr"].ToString(); // 开单科室编码
                feedtl.bilg_dept_name = drwRecipe["deptname_vchr"].ToString(); //开单科室名称
                feedtl.bilg_dr_codg = EmpNationalStaManage.Instance[drwRecipe["diagdr_chr"].ToString()].Code; // 开单医师编码
                feedtl.bilg_dr_name = EmpNationalStaManage.Instance[drwRecipe["diagdr_chr"].ToString()].Name; // 开单医师姓名

                feedtl.acord_dept_codg = "";// 与就诊相同科室
                feedtl.acord_dept_name = "";
                feedtl.orders_dr_code = "";  // 与就诊相同医师
                feedtl.orders_dr_name = "";
                #endregion

                feedtl.hosp_appr_flag = "1"; // 医院审批标志 审批类 必填 1.24/5.24更改 要求必传送值
                feedtl.tcmdrug_used_way = "";// 中药使用方式 1.24
                feedtl.etip_flag = "";//外检标识 中药使用方式为 "2" 的必填
                feedtl.etip_hosp_code = ""; // 外检医院编码 中药使用方式为 "2" 的必填

                feedtl.dscg_tkdrug_flag = "";// 出院带药标志
                feedtl.matn_fee_flag = "";// 生育费用标识  生育人员必传送值 非生育人员传送空值 mantype_struct  1.24/1.54
                feedtl.unchk_flag = "";// 未通过标志
                feedtl.unchk_memo = "";// 未通过原因
                request2204.feedetail.Add(feedtl);
            }

            ResponseYBApiData<ResponseApi2204_Vo> response = new ResponseYBApiData<ResponseApi2204_Vo>();
            WaittingUI.WaittingForWork("正在调用[" + request2204.infno + "]上传费用，请稍候...", o =>
            {
                response = ybInterface.Excute<RequestApi2204_Vo, ResponseApi2204_Vo>(request2204);
            }, null);

            if (response.infcode != 0)
            {
                UtilHelper.ShowWarn(request2204.infno + "上传费用失败：" + response.err_msg);
                return -1;
            }
            // Any result with a non-blank memo stops the process before trial settlement. The
            // memos are listed by item code, and -1 is returned.
            if (response.output.result.Where(p => !string.IsNullOrWhiteSpace(p.memo)).ToList().Count > 0)
            {
                m_mthDisplayUploadFeeResult(request2204.feedetail, response.output.result);
                return -1;
            }
            iResult = m_intApiPreCharge();
            return iResult;
        }

        /// <summary>
        /// 费用总额预结算与正式结算
        /// </summary>
        /// <returns></returns>
        private int m_intApiPreCharge()
        {
            RequestApi2206_Vo requestApi2206 = new RequestApi2206_Vo();
            requestApi2206.mdtrtinfo = new RequestApi2206_mdtrtinfo_Vo();
            requestApi2206.mdtrtinfo.psn_no = m_objViewer.UserData.psn_no;
            requestApi2206.mdtrtinfo.mdtrt_cert_type = m_objViewer.UserData.mdtrt_cert_type;
            requestApi2206.mdtrtinfo.mdtrt_cert_no = m_objViewer.UserData.mdtrt_cert_no;
            requestApi2206.mdtrtinfo.med_type = m_objViewer.cboMedType.SelectItemCode;
            // The total sent is UserData.RecipeTotalMny, not the sum of the grid amounts, and 2207
            // sends the same value.
            requestApi2206.mdtrtinfo.medfee_sumamt = m_objViewer.UserData.RecipeTotalMny.ToString();
            requestApi2206.mdtrtinfo.psn_setlway = m_objViewer.cboPsn_setlway.SelectItemCode;
            requestApi2206.mdtrtinfo.mdtrt_id = m_objViewer.UserData.mdtrt_id;
            requestApi2206.mdtrtinfo.chrg_bchno = "0000";
            requestApi2206.mdtrtinfo.acct_used_flag = m_objViewer.cboAcct_used_flag.SelectItemCode;
            requestApi2206.mdtrtinfo.insutype = m_objViewer.UserData.insutype;
            requestApi2206.mdtrtinfo.order_no = m_objViewer.UserData.RecipeID;
            requestApi2206.mdtrtinfo.mdtrt_mode = m_objViewer.UserData.mdtrt_mode;
            requestApi2206.mdtrtinfo.hcard_basinfo = m_objViewer.cardInfo?.pOutBuff;
            requestApi2206.mdtrtinfo.hcard_chkinfo = m_objViewer.cardInfo?.pSignBuff;

            ResponseYBApiData<ResponseApi2206_Vo> response2206 = new ResponseYBApiData<ResponseApi2206_Vo>();
            WaittingUI.WaittingForWork("正在调用[" + requestApi2206.infno + "]试算接口，请稍候...", o =>
            {
                response2206 = ybInterface.Excute<RequestApi2206_Vo, ResponseApi2206_Vo>(requestApi2206);
            }, null);
            if (response2206.infcode != 0)
            {
                UtilHelper.ShowWarn(requestApi2206.infno + "医保试算失败：" + response2206.err_msg);
                return -1;
            }
            if (response2206.output == null)
            {
                UtilHelper.ShowWarn(requestApi2206.infno + "医保试算返回信息为空");
                return -1;
            }

            // The extra audit runs only when parameter 0156 is "1" for this hjalriria and the
            // hjalriria ID matches. A false result aborts before the confirmation dialog.
            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0156", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1" &&
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001065")
            {
                clsCtl_YBSQSZAudit objYbSqszAudit = new clsCtl_YBSQSZAudit();
                if (!objYbSqszAudit.m_mthYBOpdSZAudit(m_objViewer, response2206.output))
                {
                    return -1;
                }
            }

            // ShowDialog blocks until the dialog closes. Its m_eumResultType then picks the path:
            // Cancel returns -1, ScanYBECredntials switches to a scanned credential, and any other
            // result goes straight to settlement.
            frmYBChargeDetail dlg = new frmYBChargeDetail();
            dlg.m_mthShowPayInfo(m_objViewer.UserData.mdtrt_id, response2206.output);
            dlg.ShowDialog();

            if (dlg.m_eumResultType == frmYBChargeDetail.eumFormResultType.Cancel)
            {
                return -1;
            }
            else if (dlg.m_eumResultType == frmYBChargeDetail.eumFormResultType.ScanYBECredntials)
            {
                //获取医保个人编码和信息
                m_objViewer.UserData.mdtrt_cert_no = dlg.QRCode;
                m_objViewer.UserData.mdtrt_cert_type = "01";
                if (ybInterface.GetYBPatientInfo(ref m_objViewer.UserData, "", null, false) < 0)
                {
                    return -1;
                }
            }

            RequestApi2207_Vo request2207 = new RequestApi2207_Vo();
            request2207.mdtrtinfo = new RequestApi2207_mdtrtinfo_Vo();
            request2207.mdtrtinfo.psn_no = m_objViewer.UserData.psn_no;
            request2207.mdtrtinfo.mdtrt_cert_type = m_objViewer.UserData.mdtrt_cert_type;
            request2207.mdtrtinfo.mdtrt_cert_no = m_objViewer.UserData.mdtrt_cert_no;
            request2207.mdtrtinfo.mdtrt_mode = m_objViewer.UserData.mdtrt_mode;
            request2207.mdtrtinfo.medfee_sumamt = m_objViewer.UserData.RecipeTotalMny.ToString();
            request2207.mdtrtinfo.mdtrt_id = m_objViewer.UserData.mdtrt_id;
            request2207.mdtrtinfo.chrg_bchno = "0000";
            request2207.mdtrtinfo.insutype = m_objViewer.UserData.insutype;
            request2207.mdtrtinfo.hcard_basinfo = m_objViewer.cardInfo?.pOutBuff;
            request2207.mdtrtinfo.hcard_chkinfo = m_objViewer.cardInfo?.pSignBuff;
            request2207.mdtrtinfo.med_type = m_objViewer.cboMedType.SelectItemCode;
            request2207.mdtrtinfo.acct_used_flag = m_objViewer.cboAcct_used_flag.SelectItemCode;
            request2207.mdtrtinfo.psn_setlway = m_objViewer.cboPsn_setlway.SelectItemCode;
            // Sends the package total built in m_mthLoadChargeItem. A total of zero is sent as an
            // empty string.
            request2207.mdtrtinfo.minpacunt_drug_trac_cnt = this.minpacuntDrugTracCnt>0? this.minpacuntDrugTracCnt.ToString():"";
            ResponseYBApiData<ResponseApi2207_Vo> response2207 = new ResponseYBApiData<ResponseApi2207_Vo>();
            WaittingUI.WaittingForWork("正在调用[" + request2207.infno + "]医保结算接口，请稍候...", o =>
            {
                response2207 = ybInterface.Excute<RequestApi2207_Vo, ResponseApi2207_Vo>(request2207);
            }, null);

            if (response2207.infcode != 0)
            {
                UtilHelper.ShowWarn(request2207.infno + "医保结算失败：" + response2207.err_msg);
                return -1;
            }
            else
            {
                m_objViewer.btnCancelCharge.Enabled = true;
                m_objViewer.UserData.YBChargeFlag = true;
                // m_decYBVal takes the cash amount from the trial-settlement dialog, not from the
                // 2207 response.
                m_objViewer.m_decYBVal = dlg.m_decCashPay;
                // Saves the 2207 output with flag 1 and the insured area that m_intRegister stored
                // in the provider.
                long lngRes = objDomain.m_lngSaveYBApiChargeInfo(m_objViewer.UserData.RecipeID, 1, response2207.output, ybInterface.insuplc_admdvs);
                if (lngRes < 0)
                {
                    UtilHelper.ShowWarn("保存收费信息失败！");
                    return -1;
                }
            }

            return 1;
        }
        /// <summary>
        /// 费用上传结果提示
        /// </summary>
        /// <param name="feeDetail">费用明细</param>
        /// <param name="resultList">上传结果</param>
        private void m_mthDisplayUploadFeeResult(List<RequestApi2204_feedetail_Vo> feeDetail, List<ResponseApi2204_result_Vo> resultList)
        {
            DataTable dtb = new DataTable();
            dtb.Columns.Add("药品编码");
            dtb.Columns.Add("上传异常提示");

            List<ResponseApi2204_result_Vo> resultList1 = resultList.Where(p => !string.IsNullOrWhiteSpace(p.memo)).ToList();
            foreach (ResponseApi2204_result_Vo item in resultList1)
            {
                DataRow dtr = dtb.NewRow();
                dtr["药品编码"] = feeDetail.First(p => p.feedetl_sn == item.feedetl_sn).medins_list_codg;
                dtr["上传异常提示"] = item.memo;
                dtb.Rows.Add(dtr);
            }

            frmYBMultiRecChoose dlg = new frmYBMultiRecChoose();
            dlg.m_mthSetInfo("费用上传异常信息提示", dtb, null, true);
            dlg.ShowDialog();
        }

        //取消医保结算
        public int m_mthCancelCharge()
        {
            if (MessageBox.Show("确定要取消取消医保结算吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return -1;
            }

            if (ybInterface.GetYBPatientInfo(ref m_objViewer.UserData, m_objViewer.lblIndiId.Text, null, true) < 0)
            {
                return -1;
            }

            RequestApi2208_Vo request2208 = new RequestApi2208_Vo();
            request2208.mdtrtinfo = new RequestApi2208_mdtrtinfo_Vo()
            {
                setl_id = "",
                mdtrt_id = m_objViewer.UserData.mdtrt_id,
                psn_no = m_objViewer.lblIndiId.Text,
                mdtrt_cert_type = "02",
                mdtrt_mode = "0",
                mdtrt_cert_no = "",
                hcard_basinfo = m_objViewer.cardInfo?.pOutBuff,
                hcard_chkinfo = m_objViewer.cardInfo?.pSignBuff
            };

            ResponseYBApiData<ResponseApi2208_Vo> response2208 = ybInterface.Excute<RequestApi2208_Vo, ResponseApi2208_Vo>(request2208);

            if (response2208.infcode != 0)
            {
                UtilHelper.ShowWarn(request2208.infno + "取消医保结算接口调用失败：" + response2208.err_msg);
                return -1;
            }
            else
            {
                // On success the recipe's charge record is marked cancelled. The buttons go back
                // to the state before settlement, m_dtbCharegeInfo is cleared and YBChargeFlag is
                // reset, so the charge can be run again.
                long result = objDomain.m_mthUpdateCancelCharge(m_objViewer.UserData.RecipeID, m_objViewer.UserData.mdtrt_id);
                UtilHelper.ShowOk("取消医保结算成功");
                m_objViewer.btnCancelCharge.Enabled = false;
                m_objViewer.btnTest.Enabled = true;
                m_objViewer.btnUnRegister.Enabled = true;
                m_objViewer.m_dtbCharegeInfo = null;

                m_objViewer.UserData.YBChargeFlag = false;

            }
            return 1;
        }
        public void m_mthGetYBData_BIZH410004()
        {
            if (string.IsNullOrWhiteSpace(m_objViewer.UserData.psn_no))
            {

            }
        }

        public void m_mthGetYBData_BIZH410005()
        {
            if (string.IsNullOrWhiteSpace(m_objViewer.UserData.psn_no))
            {

            }
        }
    }
}
