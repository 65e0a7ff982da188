/*
 * Drives outpatient medical insurance settlement for one prescription on the frmYBOpdCharge form.
 * It gets the patient's insurance identity either from a card (m_mthReadCard) or by ID number
 * (m_mthNoCard), and fills the charge grid with insurance codes and self-pay ratios
 * (m_mthLoadChargeItem, CalculateSelfPayRatio). m_intChargeFeeUpload then runs a trial settlement,
 * an optional review, the final settlement, a local save and invoice printing, and
 * m_mthCancelCharge can reverse a settlement. State passes between these steps through the
 * viewer's UserData object and grid, which later steps read back cell by cell. Set_GUI_ApperanceEx
 * must bind the viewer and m_mthInit must build ybInterface before any insurance call, and
 * m_intGetRecipeInfo must succeed before upload because upload reads the recipe row.
 */
namespace jalmeDor.Ins.SDJNYB.Gui
{
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Ins.SDJNYB.ValueObject;
    using jalmeDor.Ins.ValueObject;
    using jalmeDor.Opd.ValueObject;
    using jalmeDor.Pub.DictionaryTool.Gui;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Controller for the insurance settlement form; it reaches the form only through m_objViewer,
    /// and every insurance request in it goes through ybInterface.Excute with a typed request and
    /// response object.
    /// </summary>
    public class clsCtl_OpdYBCharge : clsController_Base
    {
        private frmYBOpdCharge m_objViewer;

        /// <summary>
        /// Read on every access from the system parameter table for the current hospital;
        /// m_blnExamineAndRemind compares it with "020" to decide whether the review step applies.
        /// </summary>
        private string YBCity
        {
            get
            {
                return clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
        }

        /// <summary>
        /// True only when setting "0082" for the current hospital is exactly "1"; any other value
        /// disables it. Together with m_blnUseZHYBZNSH_GB and YBCity it gates the review in
        /// m_blnExamineAndRemind.
        /// </summary>
        private bool m_blnUseZHYBZNSH
        {
            get
            {
                return clsGlobalParameterSettingTool.s_strGetSysSettingValue("0082", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            }
        }

        /// <summary>
        /// Second switch, setting "0083"; the review runs only when this and m_blnUseZHYBZNSH are
        /// both on, so turning off either one skips it.
        /// </summary>
        private bool m_blnUseZHYBZNSH_GB
        {
            get
            {
                return clsGlobalParameterSettingTool.s_strGetSysSettingValue("0083", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            }
        }

        /// <summary>
        /// The base class receives the form; the cast binds it as frmYBOpdCharge. This must run
        /// before any other method here, because each of them dereferences m_objViewer. Passing
        /// another form type raises InvalidCastException.
        /// </summary>
        public override void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            m_objViewer = (frmYBOpdCharge)frmMDI_Child_Base_in;
        }

        private Color CustomBackColor = Color.FromArgb(0xeb, 240, 0xeb);
        /// <summary>
        /// Created in m_mthInit from the viewer's ybEnum; every insurance call in this class uses
        /// it, so a call made before m_mthInit dereferences null.
        /// </summary>
        private YBProvider ybInterface = null;
        /// <summary>
        /// First recipe row loaded by m_intGetRecipeInfo. m_intChargeFeeUpload reads the diagdr_chr
        /// and diagdept_chr columns from it, so that method must have returned 1 first.
        /// </summary>
        private DataRow drwRecipe = null;
        private string strMD = string.Empty;
        private string hi_rxno = string.Empty;
        /// <summary>
        /// Accumulates the names of grid items left out because they lack an insurance code;
        /// m_intChargeFeeUpload asks for confirmation whenever it is non-empty.
        /// </summary>
        private string strNoYBCode = string.Empty;
        /// <summary>
        /// Candidate ratio rows with yyxmbm, zfbl, xzbz, sbjglx and sm columns, as read by
        /// CalculateSelfPayRatio; filled through the out parameter of m_lngGetSelfPaymentRatio.
        /// </summary>
        public DataTable dtb_SelfPayRatio = null;
        /// <summary>
        /// Ratios already chosen for the recipe. m_mthLoadChargeItem looks them up by matching
        /// itemid_chr against each item's insurance code.
        /// </summary>
        public DataTable dtb_SelectedSelfPayRatio = null;
        private clsDcl_Common objDomain = null;
        /// <summary>
        /// Source table for the ICD picker; m_mthLoadICD sets it and the refresh handler passes it
        /// to an open picker.
        /// </summary>
        private DataTable dtbYBICDInfo = null;
        /// <summary>
        /// The picker currently shown by m_mtnChangeICD, kept so m_tslblRefresh_Click can update
        /// its data source while it is open.
        /// </summary>
        private frmQueryGridViewSingle m_frmICDSingle = null;

        /// <summary>
        /// Only the domain object is created here; the viewer and the insurance interface are
        /// supplied later by Set_GUI_ApperanceEx and m_mthInit.
        /// </summary>
        public clsCtl_OpdYBCharge()
        {
            objDomain = new clsDcl_Common();
        }

        /// <summary>
        /// Copies identity fields already held in UserData onto the form and picks defaults:
        /// medical type "6", the first outpatient kind and an empty GSJS code. It then builds
        /// ybInterface from the form's ybEnum, so it must run after Set_GUI_ApperanceEx and before
        /// reading a card or settling.
        /// </summary>
        public void m_mthInit()
        {
            m_objViewer.txtIDCardNo.Text = m_objViewer.UserData.sfzhm;
            m_objViewer.lblCardNo.Text = m_objViewer.UserData.CardNo;
            m_objViewer.lblName.Text = m_objViewer.UserData.xm;
            m_objViewer.lblSex.Text = m_objViewer.UserData.xb;
            m_objViewer.lblBirthday.Text = m_objViewer.UserData.csrq;
            m_objViewer.cboMedType.SelectItemCode = "6";
            ybInterface = YBProvider.Build(m_objViewer.ybEnum);
            m_objViewer.cmbMZLX.SelectedIndex = 0;
            m_objViewer.cmbGSJS.SelectItemCode = "";
        }

        /// <summary>
        /// Returns the domain call's status code and stores the table it produces in
        /// dtb_SelfPayRatio, replacing any previous table.
        /// </summary>
        public long m_lngGetSelfPaymentRatio(int idType, string insClass)
        {
            return objDomain.m_lngGetSelfPaymentRatio(idType, insClass, out dtb_SelfPayRatio);
        }

        /// <summary>
        /// Same pattern for the recipe-level choices, stored in dtb_SelectedSelfPayRatio;
        /// m_mthLoadChargeItem passes the recipe id with a null itemID.
        /// </summary>
        public long m_lngGetselectedSelfPaymentRatio(int type, string orderID, string itemID)
        {
            return objDomain.m_lngGetselectedSelfPaymentRatio(type, orderID, itemID, out dtb_SelectedSelfPayRatio);
        }

        /// <summary>
        /// Fills dgvChargeItem with one row per charge item that has an insurance code. Packed
        /// quantities are converted, category, import and collection flags are taken from the item
        /// detail table, and the self-pay ratio comes from CalculateSelfPayRatio. Items without a
        /// code are left out and reported together in one warning at the end.
        /// </summary>
        public void m_mthLoadChargeItem()
        {
            // The ratio tables are loaded once and reused while dtb_SelfPayRatio has rows.
            // ShengFenvelioYiBao queries with type 0 and every other insurance class with type 1.
            if (dtb_SelfPayRatio == null || dtb_SelfPayRatio.Rows.Count == 0)
            {
                if (m_objViewer.ybEnum == YBClassEnum.ShengFenvelioYiBao)
                {
                    // The selector's current insurance class is what gets queried, so once rows
                    // exist, a later change of that selector does not reload the table.
                    m_lngGetSelfPaymentRatio(0, m_objViewer.ucSelectBZLB.SelectItemCode);
                    m_lngGetselectedSelfPaymentRatio(0, m_objViewer.UserData.RecipeID, null);
                }
                else
                {
                    m_lngGetSelfPaymentRatio(1, m_objViewer.ucSelectBZLB.SelectItemCode);
                    m_lngGetselectedSelfPaymentRatio(1, m_objViewer.UserData.RecipeID, null);
                }
            }

            // Distinct item ids, so the two batch lookups below each run once for the whole list.
            List<string> lstItemID = new List<string>();
            // The null-conditional Count makes the comparison false when m_objChargeItemArr is
            // null, so both loops then run zero times and no rows are added.
            for (int i = 0; i < m_objViewer.m_objChargeItemArr?.Count; i++)
            {
                string strItemID = ((clsOutPatientChargeItem_VO)m_objViewer.m_objChargeItemArr[i]).ItemID;
                if (lstItemID.IndexOf(strItemID) < 0)
                {
                    lstItemID.Add(strItemID);
                }
            }

            Hashtable hasCatCode = new Hashtable();
            // hasCatCode maps an item id to a category code; items missing from it fall back to
            // "0" below.
            objDomain.m_lngGetItemRailwayCatCode(lstItemID, ref hasCatCode);
            DataTable dtbRepDetail = new DataTable();
            objDomain.m_lngGetRepDetail(lstItemID, out dtbRepDetail);

            // Row numbers advance only for rows actually added, so skipped items leave no gaps:
            // items A, B (no code) and C become rows 1 and 2.
            int intRowNo = 1;
            for (int i = 0; i < m_objViewer.m_objChargeItemArr?.Count; i++)
            {
                clsOutPatientChargeItem_VO objItem = m_objViewer.m_objChargeItemArr[i] as clsOutPatientChargeItem_VO;
                string strYBCode = objItem.YBItemCode;
                // The rounding item is handled like an item without an insurance code: it is named
                // in the warning and never added to the grid.
                if (string.IsNullOrWhiteSpace(strYBCode) || objItem.ItemID == m_objViewer.m_strRoundingCode)
                {
                    if (string.IsNullOrEmpty(strNoYBCode))
                        strNoYBCode = "以下项目医保编码为空：" + objItem.ItemName;
                    else
                        strNoYBCode = strNoYBCode + "," + objItem.ItemName;
                    continue;
                }

                decimal decQty = objItem.Qty;
                decimal decTotal = objItem.Total;
                string[] strRowValues = new string[23];
                strRowValues[0] = intRowNo.ToString();
                strRowValues[1] = strYBCode;
                strRowValues[2] = objItem.ItemName;
                strRowValues[3] = objItem.Standard;
                strRowValues[4] = "";

                // Every item id needs at least one detail row; only the first one is used, and
                // reading index 0 of an empty match throws.
                List<DataRow> lstRepRows = dtbRepDetail.AsEnumerable()
                    .Where(p => p["itemid_chr"].ToString() == objItem.ItemID).ToList();
                // Collected items charged by the pack are expressed per piece. A price of 30 with
                // packqty 10 and quantity 2 becomes a unit price of 3 and a quantity of 20, and
                // the total of 60 is unchanged.
                if (lstRepRows[0]["collectmining_int"].ToString() == "1" && lstRepRows[0]["opchargeflg_int"].ToString() == "0")
                {
                    strRowValues[5] = (UtilHelper.ToDecimal(objItem.Price) / UtilHelper.ToDecimal(lstRepRows[0]["packqty_dec"].ToString())).ToString();
                    strRowValues[6] = (decQty * UtilHelper.ToDecimal(lstRepRows[0]["packqty_dec"].ToString())).ToString();
                }
                else
                {
                    strRowValues[5] = objItem.Price.ToString();
                    strRowValues[6] = decQty.ToString();
                }
                strRowValues[7] = decTotal.ToString();

                // The category code defaults to "0" when none is known for the item.
                string strCatCode = "0";
                string strCatName = "";
                if (hasCatCode.ContainsKey(objItem.ItemID))
                {
                    strCatCode = hasCatCode[objItem.ItemID].ToString();
                    switch (strCatCode)
                    {
                        case "0":
                            strCatName = "诊疗项目";
                            break;
                        case "1":
                            strCatName = "西药";
                            break;
                        case "2":
                            strCatName = "中成药";
                            break;
                        case "3":
                            strCatName = "中草药";
                            break;
                    }
                }
                strRowValues[8] = strCatCode;
                // Whenever the invoice type name contains 费 anywhere, its last character is
                // dropped, e.g. 西药费 becomes 西药; otherwise column 9 stays null.
                if (objItem.InvTypeName.Contains("费"))
                {
                    strRowValues[9] = objItem.InvTypeName.Substring(0, objItem.InvTypeName.Length - 1);
                }

                string strSelectedRatio = null;
                // The selected ratio is matched on the item's insurance code, not its item id, and
                // a DBNull value counts as no selection.
                if (dtb_SelectedSelfPayRatio != null)
                {
                    DataRow[] drSelected = dtb_SelectedSelfPayRatio.Select("itemid_chr = '" + objItem.YBItemCode + "'");
                    if (drSelected.Length != 0 && !(drSelected[0]["SELFPAYRATIO_DEC"] is DBNull))
                    {
                        strSelectedRatio = drSelected[0]["SELFPAYRATIO_DEC"].ToString();
                    }
                }

                decimal? decRatio;
                decimal? decMinRatio;
                string strJglx, strSm, strXzbz;
                // intMatch decides the ratio column. Case 1 is a single or exact match and also
                // fills type and class. Case 2 means several rows and no selection, so the lowest
                // is shown. Cases 3 and 4 show the ratio that was returned, and 0 leaves the
                // column empty. Column 13 receives the note in every case.
                int intMatch = CalculateSelfPayRatio(objItem.ItemCode, objItem.YBItemCode, strSelectedRatio,
                    out decRatio, out strJglx, out strSm, out strXzbz, out decMinRatio);
                strRowValues[13] = strSm;
                switch (intMatch)
                {
                    case 1:
                        strRowValues[10] = decRatio.ToString();
                        strRowValues[11] = strJglx;
                        strRowValues[12] = strXzbz;
                        break;
                    case 2:
                        strRowValues[10] = decMinRatio.ToString();
                        break;
                    case 3:
                    case 4:
                        strRowValues[10] = decRatio.ToString();
                        break;
                }

                // limitdrugstate "0" shows blank, "1" shows 是, and any other value, null included,
                // shows 否.
                strRowValues[14] = objItem.limitdrugstate == "0" ? string.Empty : objItem.limitdrugstate == "1" ? "是" : "否";
                // Days default to 1 when PreDays is blank.
                strRowValues[16] = string.IsNullOrWhiteSpace(objItem.PreDays) ? "1" : objItem.PreDays;
                strRowValues[17] = objItem.ItemCode;
                // Only "F" counts as not imported; any other value, blank included, shows 是.
                strRowValues[18] = lstRepRows[0]["isimport_chr"].ToString() == "F" ? "否" : "是";
                strRowValues[19] = lstRepRows[0]["collectmining_int"].ToString() == "1" ? "是" : "否";
                strRowValues[20] = objItem.ExecDeptID;
                strRowValues[21] = lstRepRows[0]["packqty_dec"].ToString();
                // opchargeflg_int "1" is labelled small unit and every other value large unit, so
                // the rows converted to pieces above carry the large-unit label.
                strRowValues[22] = lstRepRows[0]["opchargeflg_int"].ToString() == "1" ? "小单位" : "大单位";
                m_objViewer.dgvChargeItem.Rows.Add(strRowValues);
                intRowNo++;
            }

            // A single warning after the loop lists every skipped item, separated by commas.
            if (!string.IsNullOrEmpty(strNoYBCode))
            {
                UtilHelper.ShowWarn(strNoYBCode);
            }
        }

        /// <summary>
        /// Loads the recipe header and detail for UserData.RecipeID and keeps only the first header
        /// row in drwRecipe. It warns and returns -1 when the call gives a negative status or
        /// yields no header rows, and returns 1 otherwise; the detail table is not kept.
        /// </summary>
        public int m_intGetRecipeInfo()
        {
            DataTable dtbRecipe = null;
            DataTable dtbRecipeDetail = null;
            long lngRes = objDomain.m_lngGetRecipeInfo(m_objViewer.UserData.RecipeID, out dtbRecipe, out dtbRecipeDetail);
            if (lngRes < 0)
            {
                UtilHelper.ShowWarn("从中间件获取处方信息失败！处方号:" + m_objViewer.UserData.RecipeID);
                return -1;
            }
            if (dtbRecipe == null || dtbRecipe.Rows.Count == 0)
            {
                UtilHelper.ShowWarn("处方信息为空！处方号:" + m_objViewer.UserData.RecipeID);
                return -1;
            }
            drwRecipe = dtbRecipe.Rows[0];
            return 1;
        }

        /// <summary>
        /// Opens a new single-select ICD picker on dtbYBICDInfo, searchable on the code, name, py
        /// and wb columns. On OK the viewer copies the selection itself through m_mthSetICDInfo.
        /// The refresh handler is attached to each new picker instance.
        /// </summary>
        public void m_mtnChangeICD()
        {
            m_frmICDSingle = new frmQueryGridViewSingle(dtbYBICDInfo);
            m_frmICDSingle.Text = "请选择诊断ICD(医保提供)";
            m_frmICDSingle.m_StrSearchColumns = new string[] { "code", "name", "py", "wb" };
            m_frmICDSingle.m_tslblRefresh.Click += new EventHandler(m_tslblRefresh_Click);
            if (m_frmICDSingle.ShowDialog() == DialogResult.OK)
            {
                m_objViewer.m_mthSetICDInfo();
            }
        }

        /// <summary>
        /// Reloads the table first, then swaps it into the picker if one has been created, so the
        /// open dialog shows what m_mthLoadICD left in the field.
        /// </summary>
        private void m_tslblRefresh_Click(object sender, EventArgs e)
        {
            m_mthLoadICD();
            if (m_frmICDSingle != null)
            {
                m_frmICDSingle.m_DtbDataSource = dtbYBICDInfo;
            }
        }

        /// <summary>
        /// Resets dtbYBICDInfo to null, so a refresh hands the picker a null source.
        /// </summary>
        private void m_mthLoadICD()
        {
            dtbYBICDInfo = null;
        }

        /// <summary>
        /// Reads the patient's insurance identity inside a wait dialog and copies the response into
        /// UserData. With IsYD checked it sends the cross-region card request and marks ybInterface
        /// with IsYD; otherwise it sends the local request and sets IsYD only when the card reports
        /// ydbz "1". A failed call warns and returns from the callback, so xzbz and the disease
        /// choice below are skipped as well.
        /// </summary>
        public void m_mthReadCard()
        {
            WaittingUI.WaittingForWork("正在进行读卡，请稍候...", o =>
            {
                if (m_objViewer.IsYD.Checked)
                {
                    read_card_qgyd_vo reqYD = new read_card_qgyd_vo();
                    string strInfo = string.Empty;
                    // This value is set on the shared interface object rather than on the request
                    // object.
                    ybInterface.sbjgbh = "37000000";
                    read_card_qgyd_res resYD = ybInterface.Excute<read_card_qgyd_vo, read_card_qgyd_res>(reqYD, out strInfo);
                    // resultcode is compared as a number here, while the settlement responses
                    // compare it with the string "0".
                    if (resYD.resultcode != 0)
                    {
                        ResponseError detail = JsonHelper.DeserializeObject<ResponseError>(strInfo);
                        UtilHelper.ShowWarn(reqYD.infno + "接口调用失败：" + detail.resulttext);
                        return;
                    }
                    ybInterface.IsYD = true;
                    m_objViewer.UserData.grbh = resYD.grbh;
                    m_objViewer.UserData.kh = resYD.kh;
                    m_objViewer.UserData.rqlb = resYD.rqlb;
                    m_objViewer.UserData.mzdbbz = resYD.mzdbbz;
                    m_objViewer.UserData.mzdbjbs = resYD.mzdbjbs;
                    m_objViewer.UserData.sbjgbh = resYD.sbjgbh;
                    m_objViewer.UserData.sfzhm = resYD.sfzhm;
                    m_objViewer.UserData.xm = resYD.xm;
                    m_objViewer.UserData.zhye = resYD.zhye;
                    m_objViewer.UserData.zfbz = resYD.zfbz;
                    m_objViewer.UserData.zfsm = resYD.zfsm;
                    m_objViewer.UserData.xb = resYD.xb;
                    m_objViewer.UserData.zcyymc = resYD.zcyymc;
                    m_objViewer.UserData.ydbz = resYD.ydbz;
                    m_objViewer.UserData.zccyrq = resYD.zccyrq;
                    m_objViewer.UserData.bcrylb = resYD.bcrylb;
                    m_objViewer.UserData.csrq = resYD.csrq;
                    m_objViewer.UserData.dwmc = resYD.dwmc;
                    m_objViewer.UserData.mzddbz = resYD.mzddbz;
                    m_objViewer.UserData.mzddsm = resYD.mzddsm;
                    m_objViewer.UserData.yfdxbz = resYD.yfdxbz;
                    m_objViewer.UserData.yfdxlb = resYD.yfdxlb;
                    m_objViewer.UserData.ylrylb = resYD.ylrylb;
                    m_objViewer.UserData.ylrylbcode = resYD.ylrylbcode;
                    m_objViewer.UserData.jzrylb = resYD.jzrylb;
                    m_objViewer.UserData.pkrkbz = resYD.pkrkbz;
                    m_objViewer.UserData.dwxzmc = resYD.dwxzmc;
                    m_objViewer.UserData.zhzybz = resYD.zhzybz;
                    m_objViewer.UserData.zhzysm = resYD.zhzysm;
                    m_objViewer.UserData.xzqh = resYD.xzqh;
                    m_objViewer.UserData.sbkydbz = resYD.sbkydbz;
                    m_objViewer.UserData.kyhzh = resYD.kyhzh;
                    m_objViewer.UserData.ectoken = resYD.ectoken;
                    m_objViewer.UserData.gsjcxx = resYD.gsjcxx;
                    m_objViewer.UserData.gjzhye = resYD.gjzhye;
                    m_objViewer.UserData.sbm = resYD.sbm;
                    m_objViewer.UserData.cbdsbh = resYD.cbdsbh;
                    m_objViewer.UserData.cbjgmc = resYD.cbjgmc;
                    // med_type is taken from the form's selector, not from the card response.
                    m_objViewer.UserData.med_type = m_objViewer.cboMedType.SelectItemCode;
                    m_objViewer.lblIndiId.Text = m_objViewer.UserData.grbh;
                    m_objViewer.lblPersIdentity.Text = m_objViewer.UserData.rqlb;
                }
                else
                {
                    read_card_vo m_reqReadcard = new read_card_vo();
                    // The card number is sent empty, the e-credential token from an earlier read
                    // (if any) goes in p_ewm, and the date is today's, formatted yyyyMMdd.
                    m_reqReadcard.p_kh = "";
                    m_reqReadcard.p_rq = DateTime.Now.ToString("yyyyMMdd");
                    m_reqReadcard.p_xm = m_objViewer.lblName.Text;
                    m_reqReadcard.p_ewm = m_objViewer.UserData.ectoken;
                    m_reqReadcard.p_xzbz = m_objViewer.ucSelectBZLB.SelectItemCode;
                    m_reqReadcard.p_yltclb = m_objViewer.cboMedType.SelectItemCode;
                    string result_info = string.Empty;
                    read_card_res resultaa = ybInterface.Excute<read_card_vo, read_card_res>(m_reqReadcard, out result_info);
                    if (resultaa.resultcode != 0)
                    {
                        ResponseError detail = JsonHelper.DeserializeObject<ResponseError>(result_info);
                        UtilHelper.ShowWarn(m_reqReadcard.infno + "接口调用失败：" + detail.resulttext);
                        return;
                    }
                    if (resultaa.ydbz == "1")
                    {
                        ybInterface.IsYD = true;
                    }
                    m_objViewer.UserData.grbh = resultaa.grbh;
                    m_objViewer.UserData.kh = resultaa.kh;
                    m_objViewer.UserData.rqlb = resultaa.rqlb;
                    m_objViewer.UserData.mzdbbz = resultaa.mzdbbz;
                    m_objViewer.UserData.mzdbjbs = resultaa.mzdbjbs;
                    m_objViewer.UserData.sbjgbh = resultaa.sbjgbh;
                    m_objViewer.UserData.sfzhm = resultaa.sfzhm;
                    m_objViewer.UserData.xm = resultaa.xm;
                    m_objViewer.UserData.zhye = resultaa.zhye;
                    m_objViewer.UserData.zfbz = resultaa.zfbz;
                    m_objViewer.UserData.zfsm = resultaa.zfsm;
                    m_objViewer.UserData.xb = resultaa.xb;
                    m_objViewer.UserData.zcyymc = resultaa.zcyymc;
                    m_objViewer.UserData.ydbz = resultaa.ydbz;
                    m_objViewer.UserData.zccyrq = resultaa.zccyrq;
                    m_objViewer.UserData.bcrylb = resultaa.bcrylb;
                    m_objViewer.UserData.csrq = resultaa.csrq;
                    m_objViewer.UserData.dwmc = resultaa.dwmc;
                    m_objViewer.UserData.mzddbz = resultaa.mzddbz;
                    m_objViewer.UserData.mzddsm = resultaa.mzddsm;
                    m_objViewer.UserData.yfdxbz = resultaa.yfdxbz;
                    m_objViewer.UserData.yfdxlb = resultaa.yfdxlb;
                    m_objViewer.UserData.ylrylb = resultaa.ylrylb;
                    m_objViewer.UserData.ylrylbcode = resultaa.ylrylbcode;
                    m_objViewer.UserData.jzrylb = resultaa.jzrylb;
                    m_objViewer.UserData.pkrkbz = resultaa.pkrkbz;
                    m_objViewer.UserData.dwxzmc = resultaa.dwxzmc;
                    m_objViewer.UserData.zhzybz = resultaa.zhzybz;
                    m_objViewer.UserData.zhzysm = resultaa.zhzysm;
                    m_objViewer.UserData.xzqh = resultaa.xzqh;
                    m_objViewer.UserData.sbkydbz = resultaa.sbkydbz;
                    m_objViewer.UserData.kyhzh = resultaa.kyhzh;
                    m_objViewer.UserData.ectoken = resultaa.ectoken;
                    m_objViewer.UserData.gsjcxx = resultaa.gsjcxx;
                    m_objViewer.UserData.gjzhye = resultaa.gjzhye;
                    m_objViewer.UserData.sbm = resultaa.sbm;
                    m_objViewer.UserData.cbdsbh = resultaa.cbdsbh;
                    m_objViewer.UserData.cbjgmc = resultaa.cbjgmc;
                    m_objViewer.UserData.med_type = m_objViewer.cboMedType.SelectItemCode;
                    m_objViewer.lblIndiId.Text = m_objViewer.UserData.grbh;
                    m_objViewer.lblPersIdentity.Text = m_objViewer.UserData.rqlb;
                }
                // Recorded from the selector after either branch; CalculateSelfPayRatio filters
                // the ratio rows by this value.
                m_objViewer.UserData.xzbz = m_objViewer.ucSelectBZLB.SelectItemCode;

                string strCode = string.Empty;
                string strName = string.Empty;
                // mzdbjbs holds disease entries as name#mcode joined by /, so AAA#m001/BBB#m002
                // gives the rows (001, AAA) and (002, BBB). The picker is shown only for two or
                // more entries, so a single entry leaves txtJBBM untouched, and an entry without
                // #m makes Substring throw.
                string strDiseases = m_objViewer.UserData.mzdbjbs;
                if (!string.IsNullOrEmpty(strDiseases))
                {
                    string[] strDiseaseArr = strDiseases.Split('/');
                    if (strDiseaseArr.Length > 1)
                    {
                        DataTable dtbDisease = new DataTable();
                        dtbDisease.Columns.Add("code");
                        dtbDisease.Columns.Add("name");
                        foreach (string strDisease in strDiseaseArr)
                        {
                            int intPos = strDisease.IndexOf("#m");
                            DataRow drDisease = dtbDisease.NewRow();
                            drDisease["name"] = strDisease.Substring(0, intPos);
                            drDisease["code"] = strDisease.Substring(intPos + 2);
                            dtbDisease.Rows.Add(drDisease);
                        }
                        frmDisease frmChoose = new frmDisease();
                        frmChoose.dtbYBICDInfo = dtbDisease.Copy();
                        if (frmChoose.ShowDialog() == DialogResult.OK)
                        {
                            strCode = frmChoose.m_strCode;
                            strName = frmChoose.m_strName;
                            m_objViewer.txtJBBM.Text = strCode;
                        }
                    }
                }
            }, null);
        }

        /// <summary>
        /// Settles the grid with the insurer. It returns 1 when it finishes and -1 when the user
        /// stops or a check fails. The order is: confirm skipped items, require a disease, build
        /// and send the trial, run the optional review, show the split to the user, send the final
        /// settlement with the accepted account amount, save locally, and only then write the
        /// report and print the invoice. A failed local save reverses the insurer's settlement.
        /// </summary>
        public int m_intChargeFeeUpload()
        {
            if (!string.IsNullOrEmpty(strNoYBCode))
            {
                if (MessageBox.Show(strNoYBCode + ",是否继续结算？", "系统提示", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return -1;
                }
            }
            // A disease code is required when the medical type is "4" or the insurance class is
            // anything other than "C"; type "6" with class "C" may settle without one.
            if (m_objViewer.cboMedType.SelectItemCode == "4" || m_objViewer.ucSelectBZLB.SelectItemCode != "C")
            {
                if (string.IsNullOrEmpty(m_objViewer.txtJBBM.Text))
                {
                    UtilHelper.ShowWarn("请先选择疾病");
                    return -1;
                }
            }

            decimal decTotalMny = 0;
            settle_mz_pre_vo req = new settle_mz_pre_vo();
            settle_mz_pre_res result = new settle_mz_pre_res();
            req.p_yltclb = m_objViewer.cboMedType.SelectItemCode;
            req.p_grbh = m_objViewer.txtIDCardNo.Text;
            req.p_xm = m_objViewer.lblName.Text;
            req.p_xb = m_objViewer.UserData.xb;
            req.p_blh = m_objViewer.UserData.RecipeID;
            req.p_fyrq = DateTime.Now.ToString("yyyyMMdd");
            req.p_ysbm = drwRecipe["diagdr_chr"].ToString();
            req.p_jbbm = m_objViewer.txtJBBM.Text;
            // The card number is sent only when there is no e-credential token; with a token it is
            // blank and the token travels in p_ewm.
            req.p_kh = string.IsNullOrEmpty(m_objViewer.UserData.ectoken) ? m_objViewer.UserData.kh : "";
            req.p_xzbz = m_objViewer.ucSelectBZLB.SelectItemCode;
            req.p_ptmzskbz = m_objViewer.chkGZ.Checked ? "1" : "0";
            req.p_jbsm = "";
            // When UserData.ydbz is "1" the request also carries transaction kind "10" and the
            // organ code from ybInterface.
            if (m_objViewer.UserData.ydbz == "1")
            {
                req.p_jylb = "10";
                req.p_jyyybm = ybInterface.GetOrganCode();
            }
            // With a token present, the user is asked for a fresh credential; cancelling the
            // dialog keeps the old token.
            if (!string.IsNullOrEmpty(m_objViewer.UserData.ectoken))
            {
                frmYBECredentialsInput frmInput = new frmYBECredentialsInput();
                if (frmInput.ShowDialog() == DialogResult.OK)
                {
                    m_objViewer.UserData.ectoken = frmInput.Input;
                }
            }
            req.p_ewm = m_objViewer.UserData.ectoken;
            // Only the first character of the outpatient-kind text is sent, so that combo's text
            // must not be empty.
            req.p_mzlx = m_objViewer.cmbMZLX.Text.Substring(0, 1);
            req.p_mfyybz = "";
            req.p_gsmzjsfs = m_objViewer.cmbGSJS.SelectItemCode;
            req.p_jtgjxfbz = "0";
            req.p_sbm = m_objViewer.UserData.sbm;
            req.p_zyzd = req.p_jbbm;
            req.p_ylzcbs = m_objViewer.cboYLZCBS.SelectItemCode;

            DataTable dtbDept;
            // The billing department is the recipe's diagnosing department mapped through the
            // "020" department table, falling back to "004" when the lookup fails or finds
            // nothing. The same rule maps each row's executing department below.
            long lngRes = objDomain.m_lngGetInsDept("020", drwRecipe["diagdept_chr"].ToString(), out dtbDept);
            string strKdksbm = string.Empty;
            if (lngRes > 0 && dtbDept.Rows.Count > 0)
            {
                strKdksbm = dtbDept.Rows[0]["code_chr"].ToString();
            }
            if (string.IsNullOrEmpty(strKdksbm))
            {
                strKdksbm = "004";
            }

            req.p_fypd_ds = new List<settle_mz_pre_data2>();
            // Fee lines are rebuilt from the grid cells, not from the charge items, so the values
            // shown in the grid are the ones sent.
            for (int i = 0; i < m_objViewer.dgvChargeItem.Rows.Count; i++)
            {
                DataGridViewRow dgvRow = m_objViewer.dgvChargeItem.Rows[i];
                settle_mz_pre_data2 objFee = new settle_mz_pre_data2();
                objFee.fyfssj = DateTime.Now.ToString("yyyyMMdd");
                string strUnitType = dgvRow.Cells["dwType"].Value.ToString();
                decimal decPackQty = clsCommon.ConvertObjToDecimal(dgvRow.Cells["Colbzl"].Value.ToString());
                // Large-unit rows send their quantity as is with a pack size of 1. Other rows send
                // the quantity divided by the pack size, so 20 pieces with Colbzl 10 send sl 2 and
                // bzsl 10. A pack size of zero there raises DivideByZeroException.
                if (strUnitType == "大单位")
                {
                    objFee.sl = dgvRow.Cells["colSl"].Value.ToString();
                    objFee.bzsl = "1";
                }
                else
                {
                    objFee.sl = (clsCommon.ConvertObjToDecimal(dgvRow.Cells["colSl"].Value.ToString()) / decPackQty).ToString();
                    objFee.bzsl = decPackQty.ToString();
                }
                objFee.dj = dgvRow.Cells["colDj"].Value.ToString();
                // Amounts are rounded to two decimals, and decTotalMny sums these rounded strings.
                objFee.zje = clsCommon.ConvertObjToDecimal(dgvRow.Cells["colJe"].Value.ToString()).ToString("0.00");
                objFee.gg = dgvRow.Cells["colGg"].Value.ToString();
                // The grid holds a percent and the request takes a fraction, so 20 becomes 0.2; an
                // empty cell sends "1", the whole amount.
                if (dgvRow.Cells["Col_InsSelfPayRatio"].Value == null)
                    objFee.sxzfbl = "1";
                else
                    objFee.sxzfbl = (clsCommon.ConvertObjToDecimal(dgvRow.Cells["Col_InsSelfPayRatio"].Value.ToString()) / 100m).ToString();
                objFee.yyts = dgvRow.Cells["colDays"].Value.ToString();
                objFee.yyxmbm = dgvRow.Cells["colXmbh"].Value.ToString();
                objFee.yyxmmc = dgvRow.Cells["colXmmc"].Value.ToString();
                objFee.kdksbm = strKdksbm;
                dtbDept = new DataTable();
                lngRes = objDomain.m_lngGetInsDept("020", dgvRow.Cells["zxks"].Value.ToString(), out dtbDept);
                string strZxksbm = string.Empty;
                if (lngRes > 0 && dtbDept.Rows.Count > 0)
                {
                    strZxksbm = dtbDept.Rows[0]["code_chr"].ToString();
                }
                if (string.IsNullOrEmpty(strZxksbm))
                {
                    strZxksbm = "004";
                }
                objFee.zxksbm = strZxksbm;
                objFee.sfryxm = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                req.p_fypd_ds.Add(objFee);
                decTotalMny += clsCommon.ConvertObjToDecimal(objFee.zje);
            }

            string str = string.Empty;
            // For a no-card patient the same values are copied into the no-card request type,
            // which has no card number or p_zyzd field, and it shares the fee line list rather
            // than copying it. In this branch only the trial and the review run before the method
            // returns 1.
            if (m_objViewer.UserData.IsNoCard)
            {
                settle_mz_pre_nocard_vo reqNoCard = new settle_mz_pre_nocard_vo();
                reqNoCard.p_yltclb = m_objViewer.cboMedType.SelectItemCode;
                reqNoCard.p_grbh = m_objViewer.txtIDCardNo.Text;
                reqNoCard.p_xm = m_objViewer.lblName.Text;
                reqNoCard.p_xb = m_objViewer.UserData.xb;
                reqNoCard.p_blh = m_objViewer.UserData.RecipeID;
                reqNoCard.p_fyrq = DateTime.Now.ToString("yyyyMMdd");
                reqNoCard.p_ysbm = drwRecipe["diagdr_chr"].ToString();
                reqNoCard.p_jbbm = m_objViewer.txtJBBM.Text;
                reqNoCard.p_xzbz = m_objViewer.ucSelectBZLB.SelectItemCode;
                reqNoCard.p_ptmzskbz = m_objViewer.chkGZ.Checked ? "1" : "0";
                reqNoCard.p_jbsm = "";
                if (m_objViewer.UserData.ydbz == "1")
                {
                    reqNoCard.p_jylb = "10";
                    reqNoCard.p_jyyybm = ybInterface.GetOrganCode();
                }
                reqNoCard.p_ewm = m_objViewer.UserData.ectoken;
                reqNoCard.p_mzlx = m_objViewer.cmbMZLX.Text.Substring(0, 1);
                reqNoCard.p_mfyybz = "";
                reqNoCard.p_gsmzjsfs = m_objViewer.cmbGSJS.SelectItemCode;
                reqNoCard.p_jtgjxfbz = "0";
                reqNoCard.p_sbm = m_objViewer.UserData.sbm;
                reqNoCard.p_ylzcbs = m_objViewer.cboYLZCBS.SelectItemCode;
                reqNoCard.p_fypd_ds = req.p_fypd_ds;
                // A failed trial only warns inside the wait callback; execution continues to the
                // review with whatever result came back.
                WaittingUI.WaittingForWork("正在进行医保试算，请稍候...", o =>
                {
                    result = ybInterface.Excute<settle_mz_pre_nocard_vo, settle_mz_pre_res>(reqNoCard, out str);
                    if (result.resultcode != "0")
                    {
                        ResponseError objError = JsonHelper.DeserializeObject<ResponseError>(str);
                        UtilHelper.ShowWarn(req.infno + "接口调用失败：" + objError.resulttext);
                    }
                }, null);
                // A false review stops settlement here.
                if (!m_blnExamineAndRemind(result))
                {
                    return -1;
                }
            }
            else
            {
                WaittingUI.WaittingForWork("正在进行医保试算，请稍候...", o =>
                {
                    result = ybInterface.Excute<settle_mz_pre_vo, settle_mz_pre_res>(req, out str);
                    if (result.resultcode != "0")
                    {
                        ResponseError objError = JsonHelper.DeserializeObject<ResponseError>(str);
                        UtilHelper.ShowWarn(req.infno + "接口调用失败：" + objError.resulttext);
                    }
                }, null);
                if (!m_blnExamineAndRemind(result))
                {
                    return -1;
                }
                // Stored in UserData, where the local record's vzje and m_decYBVal below read it.
                m_objViewer.UserData.RecipeTotalMny = decTotalMny;

                // The user reviews the trial split here. m_decGZPay and m_decCashPay from this
                // dialog become the personal account and cash amounts in the final request and in
                // the local record.
                frmYBChargeDetail frmDetail = new frmYBChargeDetail();
                frmDetail.m_mthShowPayInfo(m_objViewer.UserData.RecipeID, result);
                frmDetail.ShowDialog();
                if (frmDetail.m_eumResultType == frmYBChargeDetail.eumFormResultType.Cancel)
                {
                    return -1;
                }

                // The final request repeats the trial fields, reusing the trial's outpatient kind
                // and diagnosis. It adds the account payment chosen above and p_mzjzzzbz, and the
                // credential prompt is shown again, so a token user enters one for each of the two
                // calls.
                settle_mz_vo req_zs = new settle_mz_vo();
                settle_mz_res result_zs = new settle_mz_res();
                req_zs.p_yltclb = m_objViewer.cboMedType.SelectItemCode;
                req_zs.p_grbh = m_objViewer.txtIDCardNo.Text;
                req_zs.p_xm = m_objViewer.lblName.Text;
                req_zs.p_xb = m_objViewer.UserData.xb;
                req_zs.p_blh = m_objViewer.UserData.RecipeID;
                req_zs.p_fyrq = DateTime.Now.ToString("yyyyMMdd");
                req_zs.p_ysbm = drwRecipe["diagdr_chr"].ToString();
                req_zs.p_jbbm = m_objViewer.txtJBBM.Text;
                req_zs.p_grzhzf = frmDetail.m_decGZPay.ToString();
                req_zs.p_kh = string.IsNullOrEmpty(m_objViewer.UserData.ectoken) ? m_objViewer.UserData.kh : "";
                req_zs.p_xzbz = m_objViewer.ucSelectBZLB.SelectItemCode;
                req_zs.p_ptmzskbz = m_objViewer.chkGZ.Checked ? "1" : "0";
                req_zs.p_jbsm = "";
                if (m_objViewer.UserData.ydbz == "1")
                {
                    req_zs.p_jylb = "10";
                    req_zs.p_jyyybm = ybInterface.GetOrganCode();
                }
                if (!string.IsNullOrEmpty(m_objViewer.UserData.ectoken))
                {
                    frmYBECredentialsInput frmInputZs = new frmYBECredentialsInput();
                    if (frmInputZs.ShowDialog() == DialogResult.OK)
                    {
                        m_objViewer.UserData.ectoken = frmInputZs.Input;
                    }
                }
                req_zs.p_ewm = m_objViewer.UserData.ectoken;
                req_zs.p_mzlx = req.p_mzlx;
                req_zs.p_mfyybz = "";
                req_zs.p_gsmzjsfs = m_objViewer.cmbGSJS.SelectItemCode;
                req_zs.p_jtgjxfbz = "0";
                req_zs.p_sbm = m_objViewer.UserData.sbm;
                req_zs.p_zyzd = req.p_jbbm;
                req_zs.p_ylzcbs = m_objViewer.cboYLZCBS.SelectItemCode;
                req_zs.p_mzjzzzbz = m_objViewer.cboMZJZZZBZ.SelectItemCode;

                req_zs.p_fypd_ds = new List<settle_mz_data2>();
                // Fee lines are rebuilt with the same unit, amount, ratio and department rules as
                // the trial lines, but as settle_mz_data2 items.
                for (int i = 0; i < m_objViewer.dgvChargeItem.Rows.Count; i++)
                {
                    DataGridViewRow dgvRow = m_objViewer.dgvChargeItem.Rows[i];
                    settle_mz_data2 objFee = new settle_mz_data2();
                    objFee.fyfssj = DateTime.Now.ToString("yyyyMMdd");
                    string strUnitType = dgvRow.Cells["dwType"].Value.ToString();
                    decimal decPackQty = clsCommon.ConvertObjToDecimal(dgvRow.Cells["Colbzl"].Value.ToString());
                    if (strUnitType == "大单位")
                    {
                        objFee.sl = dgvRow.Cells["colSl"].Value.ToString();
                        objFee.bzsl = "1";
                    }
                    else
                    {
                        objFee.sl = (clsCommon.ConvertObjToDecimal(dgvRow.Cells["colSl"].Value.ToString()) / decPackQty).ToString();
                        objFee.bzsl = decPackQty.ToString();
                    }
                    objFee.dj = dgvRow.Cells["colDj"].Value.ToString();
                    objFee.zje = clsCommon.ConvertObjToDecimal(dgvRow.Cells["colJe"].Value.ToString()).ToString("0.00");
                    objFee.gg = dgvRow.Cells["colGg"].Value.ToString();
                    objFee.yyts = dgvRow.Cells["colDays"].Value.ToString();
                    objFee.yyxmbm = dgvRow.Cells["colXmbh"].Value.ToString();
                    objFee.yyxmmc = dgvRow.Cells["colXmmc"].Value.ToString();
                    objFee.kdksbm = strKdksbm;
                    if (dgvRow.Cells["Col_InsSelfPayRatio"].Value == null)
                        objFee.sxzfbl = "1";
                    else
                        objFee.sxzfbl = (clsCommon.ConvertObjToDecimal(dgvRow.Cells["Col_InsSelfPayRatio"].Value.ToString()) / 100m).ToString();
                    dtbDept = new DataTable();
                    lngRes = objDomain.m_lngGetInsDept("020", dgvRow.Cells["zxks"].Value.ToString(), out dtbDept);
                    string strZxksbm = string.Empty;
                    if (lngRes > 0 && dtbDept.Rows.Count > 0)
                    {
                        strZxksbm = dtbDept.Rows[0]["code_chr"].ToString();
                    }
                    if (string.IsNullOrEmpty(strZxksbm))
                    {
                        strZxksbm = "004";
                    }
                    objFee.zxksbm = strZxksbm;
                    objFee.sfryxm = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                    req_zs.p_fypd_ds.Add(objFee);
                }

                string s = string.Empty;
                if (m_objViewer.UserData.IsNoCard)
                {
                    settle_mz_nocard_vo req_norcard_zs = new settle_mz_nocard_vo();
                    req_norcard_zs.p_yltclb = req_zs.p_yltclb;
                    req_norcard_zs.p_grbh = req_zs.p_grbh;
                    req_norcard_zs.p_xm = req_zs.p_xm;
                    req_norcard_zs.p_xb = req_zs.p_xb;
                    req_norcard_zs.p_blh = req_zs.p_blh;
                    req_norcard_zs.p_fyrq = req_zs.p_fyrq;
                    req_norcard_zs.p_ysbm = req_zs.p_ysbm;
                    req_norcard_zs.p_jbbm = req_zs.p_jbbm;
                    req_norcard_zs.p_xzbz = req_zs.p_xzbz;
                    req_norcard_zs.p_ptmzskbz = req_zs.p_ptmzskbz;
                    req_norcard_zs.p_grzhzf = req_zs.p_grzhzf;
                    req_norcard_zs.p_jylb = req_zs.p_jylb;
                    req_norcard_zs.p_jyyybm = req_zs.p_jyyybm;
                    req_norcard_zs.p_jbsm = req_zs.p_jbsm;
                    req_norcard_zs.p_needjsd = req_zs.p_needjsd;
                    req_norcard_zs.p_mzlx = req_zs.p_mzlx;
                    req_norcard_zs.p_passwd = req_zs.p_passwd;
                    req_norcard_zs.p_mfyybz = req_zs.p_mfyybz;
                    req_norcard_zs.p_ewm = req_zs.p_ewm;
                    req_norcard_zs.p_qdzf = req_zs.p_qdzf;
                    req_norcard_zs.p_bcxm_ds = req_zs.p_bcxm_ds;
                    req_norcard_zs.p_fypd_ds = req_zs.p_fypd_ds;
                    req_norcard_zs.p_gsmzjsfs = req_zs.p_gsmzjsfs;
                    req_norcard_zs.p_jtgjxfbz = req_zs.p_jtgjxfbz;
                    req_norcard_zs.p_sbm = req_zs.p_sbm;
                    req_norcard_zs.p_mzjzzzbz = req_zs.p_mzjzzzbz;
                    WaittingUI.WaittingForWork("正在进行医保结算，请稍候...", o =>
                    {
                        result_zs = ybInterface.Excute<settle_mz_nocard_vo, settle_mz_res>(req_norcard_zs, out s);
                        if (result_zs.resultcode != "0")
                        {
                            ResponseError objError = JsonHelper.DeserializeObject<ResponseError>(s);
                            UtilHelper.ShowWarn(req_zs.infno + "接口调用失败：" + objError.resulttext);
                        }
                    }, null);
                }
                else
                {
                    // Like the trial, a failed final call only warns, and the local save below
                    // still runs with the returned result.
                    WaittingUI.WaittingForWork("正在进行医保结算，请稍候...", o =>
                    {
                        result_zs = ybInterface.Excute<settle_mz_vo, settle_mz_res>(req_zs, out s);
                        if (result_zs.resultcode != "0")
                        {
                            ResponseError objError = JsonHelper.DeserializeObject<ResponseError>(s);
                            UtilHelper.ShowWarn(req_zs.infno + "接口调用失败：" + objError.resulttext);
                        }
                    }, null);
                }

                // The local invoice number is attached to the insurer's response before saving, so
                // the saved record carries both.
                result_zs.fph = m_objViewer.strInvoiceNO;
                clsJNMZ_patientCharge objPatientCharge = new clsJNMZ_patientCharge();
                objPatientCharge.vzje = Convert.ToDouble(m_objViewer.UserData.RecipeTotalMny);
                objPatientCharge.vgrzhzf = Convert.ToDouble(frmDetail.m_decGZPay);
                objPatientCharge.vxj = Convert.ToDouble(frmDetail.m_decCashPay);
                objPatientCharge.vmzzdlsh = m_objViewer.UserData.RecipeID;
                objPatientCharge.vjmje = Convert.ToDouble(clsCommon.ConvertObjToDecimal(result_zs.jmje));
                m_objViewer.UserData.med_type = m_objViewer.cboMedType.SelectItemCode;
                // Saves the settlement locally together with the p_ptmzskbz flag that was sent. A
                // result of zero or less sends a destroy request for the returned jshid, so the
                // insurer does not keep a settlement with no local record. The destroy response is
                // not checked.
                long lngSave = objDomain.m_lngInsertCityChargeDetail(objPatientCharge, m_objViewer.UserData, result_zs, req_zs.p_ptmzskbz);
                if (!(lngSave > 0))
                {
                    MessageBox.Show("HIS保存失败！");
                    destroy_mz_vo reqDestroy = new destroy_mz_vo();
                    reqDestroy.p_jshid = result_zs.jshid;
                    reqDestroy.p_blh = m_objViewer.UserData.RecipeID;
                    reqDestroy.p_kh = m_objViewer.UserData.kh;
                    reqDestroy.p_ewm = m_objViewer.UserData.ectoken;
                    str = string.Empty;
                    ybInterface.Excute<destroy_mz_vo, destroy_mz_res>(reqDestroy, out str);
                    return -1;
                }

                // Enables cancellation and stores jshid, which m_mthCancelCharge needs. m_decYBVal
                // is the part not paid in cash: a total of 100 with cash of 30 gives 70.
                m_objViewer.btnCancelCharge.Enabled = true;
                m_objViewer.UserData.YBChargeFlag = true;
                m_objViewer.UserData.p_jshid = result_zs.jshid;
                m_objViewer.m_decYBVal = m_objViewer.UserData.RecipeTotalMny - clsCommon.ConvertObjToDecimal(frmDetail.m_decCashPay);

                // The settlement report arrives as Base64 and is written as a PDF named after the
                // patient and the invoice number. The file goes in a folder beside the executable,
                // which is created if absent.
                string strReport = result_zs.report;
                string strReportDir = Application.StartupPath + "/济南医保门诊结算单";
                if (!Directory.Exists(strReportDir))
                {
                    Directory.CreateDirectory(strReportDir);
                }
                string strReportFile = strReportDir + "/" + m_objViewer.UserData.xm + "_" + m_objViewer.strInvoiceNO + ".pdf";
                FileHelper.Base64StringToFile(strReport, strReportFile);

                // The invoice is fetched only when a settlement id came back; this response's
                // resultcode is read through IYBApiDataResponse as a number.
                if (!string.IsNullOrEmpty(result_zs.jshid))
                {
                    print_jsfp_vo fp = new print_jsfp_vo();
                    fp.p_jshid = result_zs.jshid;
                    print_jsfp_res result_fp = new print_jsfp_res();
                    WaittingUI.WaittingForWork("正在打印医保门诊发票，请稍候...", o =>
                    {
                        result_fp = ybInterface.Excute<print_jsfp_vo, print_jsfp_res>(fp, out str);
                        if (((IYBApiDataResponse)result_fp).resultcode != 0)
                        {
                            ResponseError objError = JsonHelper.DeserializeObject<ResponseError>(str);
                            UtilHelper.ShowWarn(fp.infno + "接口调用失败：" + objError.resulttext);
                        }
                    }, null);
                    if (!string.IsNullOrEmpty(result_fp.report))
                    {
                        string strInvoiceFile = strReportDir + "/" + m_objViewer.UserData.xm + "_" + m_objViewer.strInvoiceNO + "医保发票.pdf";
                        if (FileHelper.Base64StringToFile(result_fp.report, strInvoiceFile))
                        {
                            // The invoice PDF is deleted only when the print call returns 1;
                            // otherwise it stays in the folder.
                            if (App.Printer.PrintShow(strInvoiceFile) == 1)
                            {
                                File.Delete(strInvoiceFile);
                            }
                        }
                    }
                }
                UtilHelper.ShowOk("医保结算成功");
                // Setting DialogResult ends the form's modal loop when the form was opened with
                // ShowDialog.
                m_objViewer.DialogResult = DialogResult.OK;
            }
            return 1;
        }

        /// <summary>
        /// Returns true without a review unless YBCity is "020" and both review settings are on.
        /// The review assembly is loaded from the startup folder at call time and called
        /// dynamically, so a missing file or member fails only here. The trial amounts map to total
        /// zje, self burden brfdje, account grzhzf, cash brfdje minus grzhzf and fund zje minus
        /// brfdje; 100, 40 and 15 give cash 25 and fund 60. The flag is set inside the wait
        /// callback and read after it returns.
        /// </summary>
        private bool m_blnExamineAndRemind(settle_mz_pre_res p_objCharge)
        {
            bool result = true;
            if (YBCity == "020" && m_blnUseZHYBZNSH && m_blnUseZHYBZNSH_GB)
            {
                WaittingUI.WaittingForWork("正在进行医保监管智能审核，请稍候...", o =>
                {
                    Assembly objAssembly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.ExamineAndRemind.Gui.dll");
                    dynamic objExamine = objAssembly.CreateInstance("jalmeDor.Ins.ExamineAndRemind.Gui.clsInsExamineAndRemindPublic");
                    var objFee = new
                    {
                        TotalAmount = UtilHelper.ToDecimal(p_objCharge.zje).ToString(),
                        CashAmount = (UtilHelper.ToDecimal(p_objCharge.brfdje) - UtilHelper.ToDecimal(p_objCharge.grzhzf)).ToString(),
                        SelfBurdenAmount = p_objCharge.brfdje.ToString(),
                        AccountAmount = p_objCharge.grzhzf.ToString(),
                        OtherAmount = "0",
                        FundAmount = (UtilHelper.ToDecimal(p_objCharge.zje) - UtilHelper.ToDecimal(p_objCharge.brfdje)).ToString()
                    };
                    string strFeeJson = JsonHelper.SerializeObject(objFee);
                    if (!objExamine.m_blnPreCharge_MZ(m_objViewer.UserData.RecipeID, strFeeJson))
                    {
                        result = false;
                    }
                }, null);
            }
            return result;
        }

        /// <summary>
        /// Reverses the settlement stored in UserData.p_jshid after the user confirms. Without a
        /// stored id it reports this and returns -1. The form reset and the local status update to
        /// -1 run after the wait returns, and a failed destroy shows only the warning from inside
        /// the callback.
        /// </summary>
        public int m_mthCancelCharge()
        {
            if (MessageBox.Show("确定要取消取消医保结算吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return -1;
            }
            if (string.IsNullOrEmpty(m_objViewer.UserData.p_jshid))
            {
                UtilHelper.ShowOk("未查到医保结算记录");
                return -1;
            }
            WaittingUI.WaittingForWork("正在进行取消结算，请稍候...", o =>
            {
                destroy_mz_vo reqDestroy = new destroy_mz_vo();
                reqDestroy.p_jshid = m_objViewer.UserData.p_jshid;
                reqDestroy.p_blh = m_objViewer.UserData.RecipeID;
                reqDestroy.p_kh = m_objViewer.UserData.kh;
                reqDestroy.p_ewm = m_objViewer.UserData.ectoken;
                string result_info = string.Empty;
                destroy_mz_res resDestroy = ybInterface.Excute<destroy_mz_vo, destroy_mz_res>(reqDestroy, out result_info);
                if (resDestroy.resultcode != "0")
                {
                    ResponseError detail = JsonHelper.DeserializeObject<ResponseError>(result_info);
                    UtilHelper.ShowWarn(reqDestroy.infno + "接口调用失败：" + detail.resulttext);
                }
            }, null);
            UtilHelper.ShowOk("取消医保结算成功");
            m_objViewer.btnCancelCharge.Enabled = false;
            m_objViewer.btnTest.Enabled = true;
            m_objViewer.btnUnRegister.Enabled = true;
            m_objViewer.m_dtbCharegeInfo = null;
            m_objViewer.UserData.YBChargeFlag = false;
            m_objViewer.m_decYBVal = 0m;
            // The jshid is still held in UserData at this point and identifies the local record to
            // mark.
            objDomain.m_lngUpdateChargeStatus(-1, m_objViewer.UserData.RecipeID, m_objViewer.UserData.p_jshid);
            return 1;
        }

        /// <summary>
        /// Looks up the insurance identity by ID number instead of a card and sets IsNoCard, so
        /// settlement uses the no-card requests. It fills UserData much like m_mthReadCard, with
        /// card-only fields blanked. Unlike the card read it runs without a wait dialog, and a
        /// failed query warns and returns before anything is changed.
        /// </summary>
        public void m_mthNoCard()
        {
            query_basic_info_vo reqQuery = new query_basic_info_vo();
            reqQuery.p_grbh = m_objViewer.txtIDCardNo.Text.Trim();
            reqQuery.p_rq = DateTime.Now.ToString("yyyyMMdd");
            reqQuery.p_xm = m_objViewer.lblName.Text;
            reqQuery.p_xzbz = m_objViewer.ucSelectBZLB.SelectItemCode;
            reqQuery.p_yltclb = m_objViewer.cboMedType.SelectItemCode;
            string result_info = string.Empty;
            query_basic_info_res resQuery = ybInterface.Excute<query_basic_info_vo, query_basic_info_res>(reqQuery, out result_info);
            if (resQuery.resultcode != 0)
            {
                ResponseError detail = JsonHelper.DeserializeObject<ResponseError>(result_info);
                UtilHelper.ShowWarn(reqQuery.infno + "接口调用失败：" + detail.resulttext);
                return;
            }

            m_objViewer.UserData.IsNoCard = true;
            m_objViewer.UserData.grbh = resQuery.grbh;
            m_objViewer.UserData.kh = "";
            m_objViewer.UserData.rqlb = resQuery.rqlb;
            m_objViewer.UserData.mzdbbz = resQuery.mzdbbz;
            m_objViewer.UserData.mzdbjbs = resQuery.mzdbjbs;
            m_objViewer.UserData.sbjgbh = resQuery.sbjgbh;
            m_objViewer.UserData.xm = resQuery.xm;
            // The balance comes from ye in this response, and sbkydbz takes the ydbz value.
            m_objViewer.UserData.zhye = resQuery.ye;
            m_objViewer.UserData.zfbz = resQuery.zfbz;
            m_objViewer.UserData.zfsm = resQuery.zfsm;
            m_objViewer.UserData.xb = resQuery.xb;
            m_objViewer.UserData.zcyymc = resQuery.zcyymc;
            m_objViewer.UserData.ydbz = resQuery.ydbz;
            m_objViewer.UserData.zccyrq = resQuery.zccyrq;
            m_objViewer.UserData.bcrylb = resQuery.bcrylb;
            m_objViewer.UserData.csrq = resQuery.csrq;
            m_objViewer.UserData.dwmc = resQuery.dwmc;
            m_objViewer.UserData.mzddbz = resQuery.mzddbz;
            m_objViewer.UserData.mzddsm = resQuery.mzddsm;
            m_objViewer.UserData.yfdxbz = resQuery.yfdxbz;
            m_objViewer.UserData.yfdxlb = resQuery.yfdxlb;
            m_objViewer.UserData.ylrylb = resQuery.ylrylb;
            m_objViewer.UserData.ylrylbcode = resQuery.ylrylbcode;
            m_objViewer.UserData.jzrylb = resQuery.jzrylb;
            m_objViewer.UserData.pkrkbz = resQuery.pkrkbz;
            m_objViewer.UserData.dwxzmc = resQuery.dwxzmc;
            m_objViewer.UserData.zhzybz = resQuery.zhzybz;
            m_objViewer.UserData.zhzysm = resQuery.zhzysm;
            m_objViewer.UserData.xzqh = "";
            m_objViewer.UserData.sbkydbz = resQuery.ydbz;
            m_objViewer.UserData.kyhzh = "";
            m_objViewer.UserData.ectoken = "";
            m_objViewer.UserData.gsjcxx = resQuery.gsjcxx;
            m_objViewer.UserData.gjzhye = "";
            m_objViewer.UserData.sbm = "";
            m_objViewer.UserData.cbdsbh = resQuery.cbdsbh;
            m_objViewer.UserData.cbjgmc = resQuery.cbjgmc;
            m_objViewer.UserData.xzbz = m_objViewer.ucSelectBZLB.SelectItemCode;
            m_objViewer.UserData.rqlb = resQuery.rqlb;

            multisbjds_data objInsured = null;
            // When multisbj is "1" and there are several insurance records, the user picks one,
            // and the choice is matched back on the 社保机构编号 and 参保人员类别 columns, taking the first
            // match. When records exist but that test fails, the first record is used without
            // asking. Cancelling the picker leaves objInsured null.
            if (resQuery.multisbj == "1" && resQuery.multisbjds != null && resQuery.multisbjds.Count > 1)
            {
                DataTable dtbInsured = new DataTable();
                dtbInsured.Columns.Add("单位名称");
                dtbInsured.Columns.Add("参保状态");
                dtbInsured.Columns.Add("险种标志");
                dtbInsured.Columns.Add("社保机构编号");
                dtbInsured.Columns.Add("参保人员类别");
                dtbInsured.Columns.Add("社保机构名称");
                foreach (multisbjds_data objData in resQuery.multisbjds)
                {
                    DataRow drInsured = dtbInsured.NewRow();
                    drInsured["单位名称"] = objData.dwmc;
                    drInsured["参保状态"] = objData.cbzt;
                    drInsured["险种标志"] = objData.xzbz;
                    drInsured["社保机构编号"] = objData.sbjgbh;
                    drInsured["参保人员类别"] = objData.cbrylb;
                    drInsured["社保机构名称"] = objData.sbjgmc;
                    dtbInsured.Rows.Add(drInsured);
                }
                frmYBMultiRecChoose frmMultiRecChoose = new frmYBMultiRecChoose();
                frmMultiRecChoose.m_mthSetInfo("社保身份选择", dtbInsured, null, false);
                frmMultiRecChoose.ShowDialog();
                if (frmMultiRecChoose.m_eumResultType == frmYBMultiRecChoose.eumFormResultType.OK)
                {
                    List<multisbjds_data> lstSelected = resQuery.multisbjds
                        .Where(p => p.sbjgbh == frmMultiRecChoose.m_drwSelectRow["社保机构编号"].ToString()
                                 && p.cbrylb == frmMultiRecChoose.m_drwSelectRow["参保人员类别"].ToString())
                        .ToList();
                    objInsured = lstSelected[0];
                }
            }
            else if (resQuery.multisbjds != null && resQuery.multisbjds.Count > 0)
            {
                objInsured = resQuery.multisbjds[0];
            }
            // The chosen record overrides the employer, the insurance class selector and sbjgbh
            // from the basic-info response.
            if (objInsured != null)
            {
                m_objViewer.UserData.dwmc = objInsured.dwmc;
                m_objViewer.ucSelectBZLB.SelectItemCode = objInsured.xzbz;
                m_objViewer.UserData.sbjgbh = objInsured.sbjgbh;
            }

            string strCode = string.Empty;
            string strName = string.Empty;
            // Same disease parsing and picker as in m_mthReadCard: two or more name#mcode entries
            // are needed before the dialog opens.
            string strDiseases = m_objViewer.UserData.mzdbjbs;
            if (!string.IsNullOrEmpty(strDiseases))
            {
                string[] strDiseaseArr = strDiseases.Split('/');
                if (strDiseaseArr.Length > 1)
                {
                    DataTable dtbDisease = new DataTable();
                    dtbDisease.Columns.Add("code");
                    dtbDisease.Columns.Add("name");
                    foreach (string strDisease in strDiseaseArr)
                    {
                        int intPos = strDisease.IndexOf("#m");
                        DataRow drDisease = dtbDisease.NewRow();
                        drDisease["name"] = strDisease.Substring(0, intPos);
                        drDisease["code"] = strDisease.Substring(intPos + 2);
                        dtbDisease.Rows.Add(drDisease);
                    }
                    frmDisease frmChoose = new frmDisease();
                    frmChoose.dtbYBICDInfo = dtbDisease.Copy();
                    if (frmChoose.ShowDialog() == DialogResult.OK)
                    {
                        strCode = frmChoose.m_strCode;
                        strName = frmChoose.m_strName;
                        m_objViewer.txtJBBM.Text = strCode;
                    }
                }
            }
        }

        /// <summary>
        /// Chooses a self-pay percent for one item and reports how it matched. 1 is a single row or
        /// a row equal to the selection, 2 is several rows and no selection, 3 is no rows but a
        /// selection, 4 is several rows with none equal to the selection, and 0 is nothing at all.
        /// Rows match when yyxmbm equals insCode and, where UserData has them, xzbz and sbjglx
        /// equal UserData.xzbz and rqlb or are null.
        /// </summary>
        public int CalculateSelfPayRatio(string itemCode, string insCode, string selectedRatio, out decimal? ratio, out string jglx, out string sm, out string xzbz, out decimal? minRatio)
        {
            jglx = string.Empty;
            sm = string.Empty;
            xzbz = string.Empty;
            minRatio = null;
            ratio = null;
            bool blnHasSelected = false;
            decimal decSelected = 100m;
            if (!string.IsNullOrWhiteSpace(selectedRatio))
            {
                // An unparseable selection leaves blnHasSelected false, so it is treated exactly
                // like no selection.
                blnHasSelected = decimal.TryParse(selectedRatio, out decSelected);
            }

            if (dtb_SelfPayRatio != null)
            {
                string strFilter = "yyxmbm = '" + insCode + "'";
                if (!string.IsNullOrWhiteSpace(m_objViewer.UserData.xzbz))
                {
                    strFilter = strFilter + " and (xzbz = '" + m_objViewer.UserData.xzbz + "' or xzbz is null)";
                }
                if (!string.IsNullOrWhiteSpace(m_objViewer.UserData.rqlb))
                {
                    strFilter = strFilter + " and (sbjglx = '" + m_objViewer.UserData.rqlb + "' or sbjglx is null)";
                }
                DataRow[] drRatios = dtb_SelfPayRatio.Select(strFilter);
                if (drRatios.Length != 0)
                {
                    if (drRatios.Length == 1)
                    {
                        decimal decRatio = 100m;
                        // zfbl is a fraction. It becomes a whole percent by multiplying by 100 and
                        // cutting at the decimal point, so 0.155 gives 15. TryParse writes 0 into
                        // decRatio when zfbl does not parse, so such a row counts as 0.
                        decimal.TryParse(drRatios[0]["zfbl"].ToString(), out decRatio);
                        decRatio *= 100m;
                        int intDot = decRatio.ToString().IndexOf(".");
                        if (intDot > 0)
                        {
                            decRatio = clsCommon.ConvertObjToDecimal(decRatio.ToString().Substring(0, intDot));
                        }
                        minRatio = decRatio;
                        // sbjglx A shows 职工, B shows 居民, and anything else shows 全部.
                        jglx = drRatios[0]["sbjglx"].ToString() == "A" ? "职工" : drRatios[0]["sbjglx"].ToString() == "B" ? "居民" : "全部";
                        sm = drRatios[0]["sm"].ToString();
                        xzbz = drRatios[0]["xzbz"].ToString();
                        ratio = decRatio;
                        return 1;
                    }

                    // With a selection, the rows are scanned for an equal percent, and minRatio
                    // covers only the rows scanned before a hit. Rows 0.1 and 0.2 with a selection
                    // of 20 return 1 on the second row; a selection of 30 returns 4 with ratio 10.
                    if (blnHasSelected)
                    {
                        minRatio = 100m;
                        foreach (DataRow drRatio in drRatios)
                        {
                            decimal decRatio = 100m;
                            decimal.TryParse(drRatio["zfbl"].ToString(), out decRatio);
                            decRatio *= 100m;
                            int intDot = decRatio.ToString().IndexOf(".");
                            if (intDot > 0)
                            {
                                decRatio = clsCommon.ConvertObjToDecimal(decRatio.ToString().Substring(0, intDot));
                            }
                            if (minRatio > decRatio)
                            {
                                minRatio = decRatio;
                            }
                            if (decRatio == decSelected)
                            {
                                ratio = decRatio;
                                jglx = drRatio["sbjglx"].ToString() == "A" ? "职工" : drRatio["sbjglx"].ToString() == "B" ? "居民" : "全部";
                                sm = drRatio["sm"].ToString();
                                xzbz = drRatio["xzbz"].ToString();
                                return 1;
                            }
                        }
                        ratio = minRatio;
                        sm = "【自付比例不匹配】";
                        return 4;
                    }

                    // Without a selection no row is preferred, so ratio stays null and the caller
                    // shows minRatio.
                    sm = "【未选择比例】";
                    minRatio = 100m;
                    foreach (DataRow drRatio in drRatios)
                    {
                        decimal decRatio = 100m;
                        decimal.TryParse(drRatio["zfbl"].ToString(), out decRatio);
                        decRatio *= 100m;
                        int intDot = decRatio.ToString().IndexOf(".");
                        if (intDot > 0)
                        {
                            decRatio = clsCommon.ConvertObjToDecimal(decRatio.ToString().Substring(0, intDot));
                        }
                        if (minRatio > decRatio)
                        {
                            minRatio = decRatio;
                        }
                    }
                    return 2;
                }
            }

            // With no candidate rows, a selection is still returned as the ratio and flagged as
            // unmatched.
            if (blnHasSelected)
            {
                ratio = decSelected;
                minRatio = 100m;
                sm = "【自付比例不匹配，无可用比例】";
                return 3;
            }
            sm = "【无可匹配医保自付比例】";
            return 0;
        }
    }
}
