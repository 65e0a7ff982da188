/*
 * Runs an outpatient insurance charge screen: it fills the viewer's charge grid, registers the
 * visit with the insurance interface, runs a trial settlement and then the real one, and can
 * reverse a settlement or a registration. The viewer form comes from Set_GUI_Apperance, and most
 * methods read or write its fields, so that call must come first. m_intGetRecipeInfo fills
 * drwRecipe and the ICD fields that m_intRegister checks before it calls m_intApi_Register. A
 * successful registration stores the returned aaz218 in the viewer's m_strJYDJH. m_intChargeTest,
 * m_intUnRegister and m_mthCancelCharge all key their interface calls on that value, and the trial
 * settlement reads its fee lines from the grid that m_mthLoadChargeItem fills.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.ReadCard;
using jalmeDor.Pub.Utility.WaitForm;
using jalmeDor.Ins.ZENVIVAN.Gui;

namespace jalmeDor.Ins.RENNERO.Gui
{
    /// <summary>
    /// Controller for the outpatient charge form; every insurance request is built from the
    /// viewer's fields plus the organ code from ybInterface.
    /// </summary>
    public class clsCtl_Api_MZController : clsController_Base
    {
        #region ----- 重要窗体变量 -----

        /// <summary>
        /// Null until Set_GUI_Apperance runs; nearly every method dereferences it.
        /// </summary>
        private frmYB_GDSGS_Api_MZCharge m_objViewer;

        /// <summary>
        /// Created once in the constructor and shared by all interface calls, including the query
        /// forms opened by m_mthGet_bizh410004 and m_mthGet_bizh410005.
        /// </summary>
        private clsYBInterface ybInterface = null;
        private clsDcl_Common objDomain = null;
        /// <summary>
        /// Background for even-numbered grid rows in m_mthLoadChargeItem.
        /// </summary>
        System.Drawing.Color CustomBackColor = System.Drawing.Color.FromArgb(235, 240, 235);

        /// <summary>
        /// First recipe row, set by m_intGetRecipeInfo. m_intRegister refuses to register while it
        /// is null, and m_intApi_Register reads the department code and name from it.
        /// </summary>
        DataRow drwRecipe = null;
        #endregion

        #region ----- 重载基类方法 -----

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // A direct cast, so a child form of any other type throws InvalidCastException here.
            this.m_objViewer = (frmYB_GDSGS_Api_MZCharge)frmMDI_Child_Base_in;
        }
        #endregion
        public clsCtl_Api_MZController()
            { //构造函数
                objDomain = new clsDcl_Common();
                ybInterface = new clsYBInterface();

            }
        #region 费用明细
        /// <summary>
        /// 加载明细界面信息
        /// </summary>
        public void m_mthLoadChargeItem()
        {

            Hashtable hashEnvelopeIDs = new Hashtable();
            string strCurrEnvelopeID = string.Empty;
            List<string> jjf_strYsrq = new List<string>();
            // With a null m_objChargeItemArr, the ?.Count comparison is false and the loop does
            // not run.
            for (int i = 0; i < this.m_objViewer.m_objChargeItemArr?.Count; i++)
            {
                strCurrEnvelopeID = ((clsOutPatientChargeItem_VO)this.m_objViewer.m_objChargeItemArr[i]).ItemID;

                if (jjf_strYsrq.IndexOf(strCurrEnvelopeID) < 0)
                {
                    jjf_strYsrq.Add(strCurrEnvelopeID);
                }

            }


            Hashtable hashChargeItemInfo = new Hashtable();
            int intRowIndex = 1;

            // The null-conditional Count also guards this loop, so a null item list leaves the
            // grid unchanged.
            for (int i = 0; i < this.m_objViewer.m_objChargeItemArr?.Count; i++)
            {

                if (hashEnvelopeIDs.ContainsKey(i))
                {
                    continue;
                }
                clsOutPatientChargeItem_VO objEnvelopeVo = this.m_objViewer.m_objChargeItemArr[i] as clsOutPatientChargeItem_VO;
                var decCENTER_CODE = objEnvelopeVo.YBItemCode;

                // The rounding item gets no grid row and does not advance intRowIndex, so row
                // numbers stay consecutive.
                if (objEnvelopeVo.ItemID == m_objViewer.m_strRoundingCode)
                {
                    continue;
                }

                decimal decSl = objEnvelopeVo.Qty;
                decimal decXJ = objEnvelopeVo.Total;

                string strItemType = "0";
                string strItemTypeName = "";
                if (hashChargeItemInfo.ContainsKey(objEnvelopeVo.ItemID))
                {
                    strItemType = hashChargeItemInfo[objEnvelopeVo.ItemID].ToString();
                    switch (strItemType)
                    {
                        case "0":
                            strItemTypeName = "诊疗项目";
                            break;
                        case "1":
                            strItemTypeName = "西药";
                            break;
                        case "2":
                            strItemTypeName = "中成药";
                            break;
                        case "3":
                            strItemTypeName = "中草药";
                            break;
                    }
                }

                // The cells are given by position, so this array's order must match the grid's
                // column order. m_intApi_TestCharge later reads these cells back by column name.
                this.m_objViewer.dgvChargeItem.Rows.Add(new object[] {
                    intRowIndex.ToString(),
                    objEnvelopeVo.ItemCode,
                    objEnvelopeVo.ItemName,
                    objEnvelopeVo.Standard,
                    "",
                    objEnvelopeVo.Price.ToString(),
                    decSl.ToString(),decXJ.ToString(),
                    strItemType,
                    strItemTypeName,
                    null,
                    null});

                // Shades every second row. For example, when intRowIndex is 2, the remainder is 0
                // and Rows[1], the row just added, gets the colour. This indexing assumes the grid
                // was empty when loading began.
                if (Math.IEEERemainder(Convert.ToDouble(intRowIndex), 2) == 0)
                {
                    this.m_objViewer.dgvChargeItem.Rows[intRowIndex - 1].DefaultCellStyle.BackColor = CustomBackColor;
                }


                intRowIndex++;
            }
        }
        #endregion

        #region 医保接口
        /// <summary>
        /// Registers the visit and returns 1 on success or -1 on any failure or cancel. With no
        /// p_strIndiID it looks the person up by the card number text (aac002), otherwise by the
        /// given aac001. Several matches send the operator to a chooser and then recurse with the
        /// chosen aac001. One match resolves the injury record and then validates the recipe and
        /// ICD state before registering.
        /// </summary>
        public int m_intRegister(string p_strTreatmentType = "", string p_strIndiID = "")
        {
            //获取当前时间
            clsGetCurrentTime clsTime = new clsGetCurrentTime();
            DateTime dtmNow = clsTime.m_dtmDateTimeNow();
            BIZH110001_vo vo110001 = new BIZH110001_vo();
            if (string.IsNullOrEmpty(p_strIndiID))
            {
                // bka895 names which identifier bka896 carries: the ID card number here, the
                // person number in the else branch.
                vo110001.bka895 = "aac002";
                vo110001.bka896 = this.m_objViewer.txtIDCardNo.Text.Trim();
            }
            else
            {
                vo110001.bka895 = "aac001";
                vo110001.bka896 = p_strIndiID;
            }
            
            vo110001.akb020 = this.ybInterface.GetOrganCode();
            vo110001.bka006 = m_objViewer.m_strTreatmentTypeCode;

            // A single call returns two tables: personinfo in Content1 and injuryorbirthinfo in
            // Content2.
            OperateResult<DataTable, DataTable> opResult = ybInterface.YB_DT_Invoke(vo110001, "personinfo", "injuryorbirthinfo");
            string strgscfh = string.Empty;
            if (opResult.IsSuccess)
            {
                DataTable dtPersonInfo = opResult.Content1;
                // With several person rows, the injury table is not used at this level; it is
                // fetched again by the recursive call once a person is chosen.
                if (dtPersonInfo?.Rows.Count > 1)
                {
                    DataTable dt110001 = new DataTable();
                    dt110001.Columns.Add("个人电脑号", typeof(string));
                    dt110001.Columns.Add("姓名", typeof(string));
                    dt110001.Columns.Add("性别", typeof(string));
                    dt110001.Columns.Add("单位名称", typeof(string));
                    dt110001.Columns.Add("人员类别", typeof(string));
                    dt110001.Columns.Add("社会保障号", typeof(string));
                    foreach (DataRow item in dtPersonInfo.Rows)
                    {
                        DataRow row110001 = dt110001.NewRow();
                        row110001["个人电脑号"] = item["aac001"].ToString();
                        row110001["姓名"] = item["aac003"].ToString();
                        row110001["性别"] = item["aac004"].ToString();
                        row110001["单位名称"] = item["bka008"].ToString();
                        row110001["人员类别"] = item["bka004"].ToString();
                        row110001["社会保障号"] = item["aac002"].ToString();

                        dt110001.Rows.Add(row110001);
                    }
                    frmYB_GDSGS_Api_MultiRecChoose frmChoose = new frmYB_GDSGS_Api_MultiRecChoose();
                    frmChoose.m_mthSetInfo("请选择人员信息", dt110001, null);
                    frmChoose.ShowDialog();
                    if (frmChoose.m_eumResultType == frmYB_GDSGS_Api_MultiRecChoose.eumFormResultType.OK)
                    {
                        // The recursion passes the chosen aac001, so the next lookup is by person
                        // number. If that still yields several rows, the chooser appears again.
                        return this.m_intRegister(p_strTreatmentType, frmChoose.m_drwSelectRow["个人电脑号"].ToString());
                    }
                    else
                    {
                        MessageBox.Show("挂号登记业务取消！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return -1;
                    }
                }
                else if (dtPersonInfo?.Rows.Count == 1)
                {
                    // The operator is asked to choose only when there are several injury records.
                    // With one, its bka042 is taken; with none, bka042 goes as an empty string.
                    if (opResult.Content2 != null && opResult.Content2.Rows.Count == 1)
                    {
                        // Exactly one injury record: its bka042 is used without asking.
                        strgscfh = opResult.Content2.Rows[0]["bka042"].ToString();
                    }
                    else if (opResult.Content2 != null && opResult.Content2.Rows.Count > 1)
                    {
                        DataTable dt = opResult.Content2.Copy();
                        // Keeps only the three shown columns (distinct is false, so duplicate rows
                        // stay). The renames only set the chooser's captions; the selected value
                        // is read back by the new name.
                        dt = dt.DefaultView.ToTable(false, "bka042", "aae030", "aae031");
                        dt.Columns["bka042"].ColumnName = "工伤凭证号";
                        dt.Columns["aae030"].ColumnName = "申请生效时间";
                        dt.Columns["aae031"].ColumnName = "申请到期时间";
                        frmYB_GDSGS_Api_MultiRecChoose frmChooseGs = new frmYB_GDSGS_Api_MultiRecChoose();
                        frmChooseGs.m_mthSetInfo("请选择工伤记录", dt, null);
                        frmChooseGs.ShowDialog();
                        if (frmChooseGs.m_eumResultType == frmYB_GDSGS_Api_MultiRecChoose.eumFormResultType.OK)
                        {
                            strgscfh = frmChooseGs.m_drwSelectRow["工伤凭证号"].ToString();
                        }
                        else
                        {
                            clsPublic.ShowWarn("挂号登记业务取消！");
                            return -1;
                        }
                    }
                    p_strIndiID = dtPersonInfo.Rows[0]["aac001"].ToString();

                    this.m_mthLoadPerInfo(dtPersonInfo);
                    // m_strIndiId becomes aac001 in m_intApi_Register and is the value
                    // m_intChargeTest compares the registration's person against.
                    this.m_objViewer.m_strIndiId = dtPersonInfo.Rows[0]["aac001"].ToString();
                    // baa027 is sent as aaa027 at registration and is passed to the cumulative
                    // query form.
                    this.m_objViewer.baa027 = dtPersonInfo.Rows[0]["baa027"].ToString();
                    // This replaces the phone number that m_intGetRecipeInfo copied from the
                    // recipe.
                    this.m_objViewer.aae005 = dtPersonInfo.Rows[0]["aae005"].ToString();
                }
                else
                {
                    // Reached when the call succeeded but returned no person rows (or a null
                    // table); the interface's ErrorMessage is shown and registration stops.
                    clsPublic.ShowWarn(opResult.ErrorMessage);
                    return -1;
                }
                // These checks run only after the person and injury choices, so the operator can
                // finish both dialogs and still be refused. They expect m_intGetRecipeInfo to have
                // run successfully first.
                if (drwRecipe == null)
                {
                    MessageBox.Show("挂号登记失败:无法获取处方信息！处方号:" + m_objViewer.m_strRecipeID, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return -1;
                }
                else if (string.IsNullOrEmpty(m_objViewer.m_strICD10Code))
                {
                    MessageBox.Show("挂号登记失败:缺少诊断ICD信息！" + m_objViewer.m_strICD10Code, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return -1;
                }
                else if (string.IsNullOrEmpty(m_objViewer.m_strYBICDCode))
                {
                    MessageBox.Show("处方中的诊断ICD与医保提供的ICD不匹配，请检查后重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return -1;
                }
                else
                {
                    // strgscfh is still empty when there was no injury record, and it is sent that
                    // way as bka042.
                    return this.m_intApi_Register(strgscfh);
                }
            }
            else
            {
                clsPublic.ShowWarn(opResult.ErrorMessage);
                return -1;
            }
        }

        /// <summary>
        /// Loads the recipe and its first diagnosis for the viewer's recipe ID. It returns -1 when
        /// the recipe cannot be read or is empty, -2 when the ICD is missing or has no insurance
        /// match, and 1 otherwise. drwRecipe and the phone number are already set when it returns
        /// -2.
        /// </summary>
        internal int m_intGetRecipeInfo()
        {
            DataTable dtOpFeeRecipe;
            DataTable dtOpFeeRecipeIcd;
            long lngRtn = this.objDomain.m_lngGetRecipeInfo(this.m_objViewer.m_strRecipeID, out dtOpFeeRecipe, out dtOpFeeRecipeIcd);
            if (lngRtn < 0)
            {
                clsPublic.ShowWarn("从中间件获取处方信息失败！处方号:" + this.m_objViewer.m_strRecipeID);
                return -1;
            }
            if (dtOpFeeRecipe == null || dtOpFeeRecipe.Rows.Count == 0)
            {
                clsPublic.ShowWarn("处方信息为空！处方号:" + this.m_objViewer.m_strRecipeID);
                return -1;
            }
            drwRecipe = dtOpFeeRecipe.Rows[0];
            m_objViewer.aae005 = drwRecipe["phoneNumber"].ToString();
            if (dtOpFeeRecipeIcd == null || dtOpFeeRecipeIcd.Rows.Count == 0)
            {
                clsPublic.ShowWarn("无法获取处方中的ICD诊断信息！请手工录入！");
                return -2;
            }
            // Only the first ICD row is used, even when the recipe has several.
            string strIcd10Code = dtOpFeeRecipeIcd.Rows[0]["icdcode_vchr"].ToString();
            string strIcd10Name = dtOpFeeRecipeIcd.Rows[0]["icdname_vchr"].ToString();

            this.m_objViewer.m_strICD10Code = strIcd10Code;
            this.m_objViewer.m_strICD10Name = strIcd10Name;
            // The viewer receives the code before the match check, and the ICD fields are cleared
            // again below if no match is found.
            this.m_objViewer.m_mthSetICDInfo();
            DataTable dtPJ3Icd;
            // The return code is not checked; only whether a table with rows came back decides the
            // match.
            lngRtn = this.objDomain.m_lngGetPJ3ICDInfo(strIcd10Code, out dtPJ3Icd);
            if (dtPJ3Icd == null || dtPJ3Icd.Rows.Count == 0)
            {
                this.m_objViewer.m_strICD10Code = "";
                this.m_objViewer.m_strICD10Name = "";
                clsPublic.ShowWarn("处方中的诊断ICD与医保ICD不匹配，请检查后重新输入！");
                return -2;
            }
            // The insurance ICD code is the recipe's ICD10 code itself. m_intRegister treats an
            // empty m_strYBICDCode as unmatched.
            this.m_objViewer.m_strYBICDCode = this.m_objViewer.m_strICD10Code;

            return 1;
        }
        /// <summary>
        /// Writes the registration number and person number onto the recipe. m_intUnRegister calls
        /// it with empty strings to clear them.
        /// </summary>
        public long m_lngUpdateRecipeInsSerialNO(string m_strRecipeID, string strSerial_no, string indi_id)
        {
            return this.objDomain.m_lngUpdateRecipeInsSerialNO(m_strRecipeID, strSerial_no, indi_id);
        }
        /// <summary>
        /// Sends the registration request (110104) and returns 1 or -1. The registration date comes
        /// from clsGetCurrentTime in eight-digit year-month-day form. The recipe ID fills both
        /// bka025 and bka070, and both department pairs take the recipe's department.
        /// </summary>
        public int m_intApi_Register(string bka042)
        {
            clsGetCurrentTime clsTime = new clsGetCurrentTime();
            DateTime dtmNow = clsTime.m_dtmDateTimeNow();
            BIZH110104_vo vo110104 = new BIZH110104_vo();
            vo110104.aaa027 = this.m_objViewer.baa027;
            vo110104.akb020 = this.ybInterface.GetOrganCode();
            vo110104.aac001 = this.m_objViewer.m_strIndiId;
            vo110104.aka130 = m_objViewer.m_strBizTypeCode;
            vo110104.bka006 = m_objViewer.m_strTreatmentTypeCode;
            vo110104.bka017 = dtmNow.ToString("yyyyMMdd");
            vo110104.bka014 = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
            vo110104.bka015 = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            vo110104.bka021 = drwRecipe["diagdept_chr"].ToString();
            vo110104.bka022 = drwRecipe["deptname_vchr"].ToString();
            vo110104.bka019 = drwRecipe["diagdept_chr"].ToString();
            vo110104.bka020 = drwRecipe["deptname_vchr"].ToString();
            vo110104.bka026 = m_objViewer.m_strYBICDCode;
            vo110104.bka025 = m_objViewer.m_strRecipeID;
            vo110104.bka070 = m_objViewer.m_strRecipeID;
            vo110104.akc172 = "";
            vo110104.bka893 = "0";
            vo110104.aaz267 = "";
            vo110104.bka042 = bka042;
            // YB_Invoke returns the reply as a string, which is parsed as XML for its payinfo
            // element.
            OperateResult<string> opResult = ybInterface.YB_Invoke(vo110104);
            if (opResult.IsSuccess)
            {
                DataTable dtPayInfo = XmlConverter.XmlToDataTable(opResult.Content, "payinfo");
                if (dtPayInfo != null && dtPayInfo.Rows.Count > 0)
                {
                    // aaz218 is the registration number; later calls use m_strJYDJH, and
                    // m_intUnRegister uses the label text, so both are set together.
                    this.m_objViewer.m_strJYDJH = dtPayInfo.Rows[0]["aaz218"].ToString();
                    this.m_objViewer.lblJYDJH.Text = dtPayInfo.Rows[0]["aaz218"].ToString();
                    // The result of this update does not affect the method's return value.
                    this.m_lngUpdateRecipeInsSerialNO(m_objViewer.m_strRecipeID, m_objViewer.m_strJYDJH, m_objViewer.m_strIndiId);
                    // The screen moves to the registered state: registration, card reading and ICD
                    // editing are locked, while unregister and trial charge are enabled.
                    this.m_objViewer.btnRegister.Enabled = false;
                    this.m_objViewer.btnReadCard.Enabled = false;
                    this.m_objViewer.lnkICD.Enabled = false;
                    this.m_objViewer.btnUnRegister.Enabled = true;
                    this.m_objViewer.btnTest.Enabled = true;
                    return 1;
                }
                else
                {
                    // The call succeeded but no payinfo rows were found; the raw reply is shown
                    // for diagnosis.
                    clsPublic.ShowWarn("解析错误" + Environment.NewLine + opResult.Content);
                    return -1;
                }
            }
            else
            {
                MessageBox.Show(opResult.ErrorMessage + Environment.NewLine + opResult.Content);
                return -1;
            }
        }
        /// <summary>
        /// Fills the patient labels from the first row only; the sex code is turned into display
        /// text by clsPublic.GetAAC004.
        /// </summary>
        private void m_mthLoadPerInfo(DataTable p_dtPersonInfo)
        {
            DataRow dtrRow = p_dtPersonInfo.Rows[0];
            this.m_objViewer.lblName.Text = dtrRow["aac003"].ToString();
            this.m_objViewer.lblSex.Text = clsPublic.GetAAC004(dtrRow["aac004"].ToString());
            this.m_objViewer.lblBirthday.Text = dtrRow["aac006"].ToString();
            this.m_objViewer.lblLnc.Text = dtrRow["bka008"].ToString();
            this.m_objViewer.lblIndiId.Text = dtrRow["aac001"].ToString();
            this.m_objViewer.lblPersStatus.Text = "";
        }

        /// <summary>
        /// 医保试算（包含结算）
        /// </summary>
        public int m_intChargeTest()
        {
            clsGetCurrentTime clsTime = new clsGetCurrentTime();
            DateTime dtmNow = clsTime.m_dtmDateTimeNow();
            int intReturn = -1;
            m_objViewer.m_mthShowLoading("正在获取业务信息...");
            BIZH110102_vo vo110102 = new BIZH110102_vo();
            vo110102.bka895 = "aaz218";
            vo110102.bka896 = this.m_objViewer.m_strJYDJH;
            vo110102.akb020 = this.ybInterface.GetOrganCode();
            vo110102.bka006 = m_objViewer.m_strTreatmentTypeCode;
            OperateResult<DataTable> opResult = ybInterface.YB_DT_Invoke(vo110102, "bizinfo");
            if (!opResult.IsSuccess)
            {
                clsPublic.ShowWarn(opResult.ErrorMessage);
                return -1;
            }

            DataRow dtBizInfo = opResult.Content.Rows[0];
            // This guards against a registration number that belongs to another patient, for
            // example one left over from a previous visit on this screen.
            if (dtBizInfo["aac001"].ToString() != this.m_objViewer.m_strIndiId)
            {
                string strpersinfo = string.Format("【姓名:" + dtBizInfo["aac003"].ToString() + " 性别:" + dtBizInfo["aac004"].ToString() + " 电脑号:" + dtBizInfo["aac001"].ToString() + " 身份证号:" + dtBizInfo["aac002"].ToString() + "】");
                clsPublic.ShowWarn("就医登记号对应的病人信息\r\n" + strpersinfo + "与当前病人不一致，不能进行结算。");
                return -1;
            }
            intReturn = this.m_intApi_TestCharge(dtBizInfo);

            return intReturn;
        }
        /// <summary>
        /// 医保试算（包含结算）
        /// </summary>
        /// <returns></returns>
        private int m_intApi_TestCharge(DataRow dtrBizinfo)
        {
            int intReturn = -1;
            clsGetCurrentTime clsTime = new clsGetCurrentTime();
            DateTime dtmNow = clsTime.m_dtmDateTimeNow();
            m_objViewer.m_mthShowLoading("正在试算，请稍候...");
            BIZH110105_vo vo110105 = new BIZH110105_vo();
            vo110105.akb020 = ybInterface.GetOrganCode();
            vo110105.aaz218 = this.m_objViewer.m_strJYDJH;
            vo110105.bka014 = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
            vo110105.bka015 = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            vo110105.bka893 = "0";
            vo110105.feeinfo = new List<BIZH110105_feeinfo_vo>();
            OperateResult<DataTable, DataTable> opResult;

            // Every grid row becomes one fee line, so the grid must hold exactly the items to
            // settle.
            for (int i = 0; i < this.m_objViewer.dgvChargeItem.Rows.Count; i++)
            {
                BIZH110105_feeinfo_vo vo110105_feeinfo = new BIZH110105_feeinfo_vo();
                vo110105_feeinfo.ake005 = this.m_objViewer.dgvChargeItem.Rows[i].Cells["colXmbh"].Value.toNString();
                vo110105_feeinfo.ake006 = this.m_objViewer.dgvChargeItem.Rows[i].Cells["colXmmc"].Value.toNString();
                vo110105_feeinfo.bka052 = this.m_objViewer.dgvChargeItem.Rows[i].Cells["colJx"].Value.toNString();
                vo110105_feeinfo.bka053 = "";
                vo110105_feeinfo.bka054 = this.m_objViewer.dgvChargeItem.Rows[i].Cells["colGg"].Value.toNString();
                // All lines carry the same time stamp, taken once from clsGetCurrentTime.
                vo110105_feeinfo.bka051 = dtmNow.ToString("yyyyMMddHHmmss");
                vo110105_feeinfo.bka055 = "";
                vo110105_feeinfo.bka056 = this.m_objViewer.dgvChargeItem.Rows[i].Cells["colDj"].Value.toNString();
                vo110105_feeinfo.bka057 = this.m_objViewer.dgvChargeItem.Rows[i].Cells["colSl"].Value.toNString();
                vo110105_feeinfo.bka058 = this.m_objViewer.dgvChargeItem.Rows[i].Cells["colJe"].Value.toNString();
                vo110105_feeinfo.aaz213 = "";
                vo110105_feeinfo.bka070 = m_objViewer.m_strRecipeID;
                vo110105_feeinfo.bka074 = "";
                vo110105_feeinfo.bka075 = "";
                // The line number is the recipe ID plus the 1-based row number. For recipe "R9",
                // the rows are "R91", "R92" and so on; m_intApi_CancelCharge numbers its reversal
                // lines the same way.
                vo110105_feeinfo.bka071 = m_objViewer.m_strRecipeID + (i + 1).ToString();
                var strRangeFlag = this.m_objViewer.dgvChargeItem.Rows[i].Cells["colRangeFlag"].Value.toNString();
                // Flag "1" maps to "1", flag "2" to "0", and any other value, including empty, to
                // an empty string.
                vo110105_feeinfo.aka036 = strRangeFlag == "1" ? "1" : strRangeFlag == "2" ? "0" : string.Empty;
                vo110105.feeinfo.Add(vo110105_feeinfo);
            }
            opResult = this.ybInterface.YB_DT_Invoke(vo110105, "program", "payinfo");
            if (!opResult.IsSuccess)
            {
                clsPublic.ShowWarn("试算失败：" + opResult.ErrorMessage);
                return -1;
            }
            // Content2 holds the payinfo table; without a row there is nothing to show, and the
            // trial counts as failed.
            if (opResult.Content2 != null && opResult.Content2.Rows.Count > 0)
            {
                DataRow dtrPayInfo = opResult.Content2.Rows[0];

                frmYB_GDSGS_Api_ChargeDetail frm = new frmYB_GDSGS_Api_ChargeDetail();
                frm.m_mthShowPayInfo_MZ(dtrPayInfo);
                frm.ShowDialog();
                if (frm.m_eumResultType == frmYB_GDSGS_Api_ChargeDetail.eumFormResultType.OK)
                {
                    // The same request object is reused with only the flag changed, so the settled
                    // lines are exactly the ones trialled.
                    vo110105.bka893 = "1";
                    opResult = this.ybInterface.YB_DT_Invoke(vo110105, "program", "payinfo");
                    if (!opResult.IsSuccess)
                    {
                        clsPublic.ShowWarn("结算失败：" + opResult.ErrorMessage);
                        return -1;
                    }
                    dtrPayInfo = opResult.Content2.Rows[0];
                    // The insurance amount on the viewer comes from the detail dialog's
                    // m_decCashPay, not from the settlement reply.
                    this.m_objViewer.m_decYBVal = clsPublic.m_decConvertObjToDecimal(frm.m_decCashPay);
                    this.m_objViewer.m_blnYBFlag = true;
                    int intDestinationTypeCode = 5;
                    // The whole payinfo table is stored against the recipe, together with the
                    // business type, treatment type and person number.
                    long lngRes = this.objDomain.m_lngSaveGDSGSApiChargeInfo(this.m_objViewer.m_strRecipeID, intDestinationTypeCode, opResult.Content2, this.m_objViewer.m_strBizTypeCode, this.m_objViewer.m_strTreatmentTypeCode, this.m_objViewer.m_strIndiId);
                    if (lngRes < 0)
                    {
                        // By this point the interface has accepted the settlement, so a failure
                        // here affects only the local save and the return value.
                        MessageBox.Show("保存收费信息失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return -1;
                    }
                    intReturn = 1;
                }
            }
            else
            {
                clsPublic.ShowWarn("试算失败：并无返回费用信息。");
                return -1;
            }
            return intReturn;
        }

        /// <summary>
        /// 调用接口，取消登记，如果登记已结算，则退费取消登记。
        /// </summary>
        /// <returns></returns>
        public int m_intUnRegister()
        {
            int intReturn = 1;
            if (!string.IsNullOrEmpty(this.m_objViewer.m_strJYDJH))
            {
                m_objViewer.m_mthShowLoading("正在获取业务信息...");
                BIZH110102_vo vo110102 = new BIZH110102_vo();
                vo110102.bka895 = "aaz218";
                vo110102.bka896 = this.m_objViewer.m_strJYDJH;
                vo110102.akb020 = this.ybInterface.GetOrganCode();
                vo110102.bka006 = m_objViewer.m_strTreatmentTypeCode;

                OperateResult<string> opResult = ybInterface.YB_Invoke(vo110102);
                if (!opResult.IsSuccess)
                {
                    intReturn = -1;
                }

                BIZH110106_vo vo110106 = new BIZH110106_vo();
                vo110106.akb020 = this.ybInterface.GetOrganCode();
                // The label text set at registration is used here, not m_strJYDJH.
                vo110106.aaz218 = this.m_objViewer.lblJYDJH.Text.Trim();
                vo110106.bka014 = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
                vo110106.bka015 = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                opResult = this.ybInterface.YB_Invoke(vo110106);
                if (opResult.IsSuccess)
                {
                    intReturn = 1;
                    this.m_lngUpdateRecipeInsSerialNO(m_objViewer.m_strRecipeID, string.Empty, string.Empty);
                }
                else
                {
                    intReturn = -1;
                }
            }
            return intReturn;
        }
        /// <summary>
        /// 调用接口，医保累计信息查询
        /// </summary>
        public void m_mthGet_bizh410004()
        {
            frmYB_GDSGS_Api_Query frmQuery = new frmYB_GDSGS_Api_Query();
            frmQuery.ybInterface = this.ybInterface;
            frmQuery.m_strFunction_id = "bizh410004";
            frmQuery.m_strInid_id = m_objViewer.p_strIndiID;
            frmQuery.m_strbaa027 = m_objViewer.baa027;
            frmQuery.Text = "医保累计信息查询";
            frmQuery.ShowDialog(this.m_objViewer);
        }

        /// <summary>
        /// 调用接口，医保基金执行状态查询
        /// </summary>
        public void m_mthGet_bizh410005()
        {
            frmYB_GDSGS_Api_Query frmQuery = new frmYB_GDSGS_Api_Query();
            frmQuery.ybInterface = this.ybInterface;
            frmQuery.m_strFunction_id = "bizh410005";
            frmQuery.m_strInid_id = m_objViewer.p_strIndiID;
            frmQuery.Text = "医保基金状态查询";
            frmQuery.ShowDialog(this.m_objViewer);
        }

        /// <summary>
        /// 退费取消登记
        /// </summary>
        public int m_mthCancelCharge()
        {
            clsGetCurrentTime clsTime = new clsGetCurrentTime();
            DateTime dtmNow = clsTime.m_dtmDateTimeNow();
            BIZH110103_vo vo110103 = new BIZH110103_vo();
            vo110103.bka895 = "aaz218";
            vo110103.bka896 = this.m_objViewer.m_strJYDJH;
            vo110103.akb020 = this.ybInterface.GetOrganCode();
            vo110103.bka006 = m_objViewer.m_strTreatmentTypeCode;
            vo110103.bka001 = "0";
            int intReturn = -1;
            DataTable dtFeeInfo = null;
            OperateResult<DataTable, DataTable> opResult = new OperateResult<DataTable, DataTable>();
            // opResult and dtFeeInfo are captured by the lambda; the checks after this call read
            // them, so they rely on WaittingForWork returning only after the work is done.
            WaittingUI.WaittingForWork((o) =>
            {
                opResult = this.ybInterface.YB_DT_Invoke(vo110103, "bizinfo", "feebatchinfo");
                if (opResult.IsSuccess)
                {
                    // Content2 of the first call is the fee batch table.
                    DataTable dtBizInfo = opResult.Content2;
                    // opResult is overwritten on each pass; the loop stops at the first failed
                    // call, so the success check after the wait sees that failure.
                    for (int i = 0; i < dtBizInfo.Rows.Count; i++)
                    {
                        vo110103.bka001 = dtBizInfo.Rows[i]["bka001"].ToString();
                        opResult = this.ybInterface.YB_DT_Invoke(vo110103, "bizinfo", "feeinfo");
                        if (!opResult.IsSuccess)
                        {
                            break;
                        }
                        if (dtFeeInfo == null)
                        {
                            // The first batch's table is kept as-is, and later batches are merged
                            // into it, adding their rows.
                            dtFeeInfo = opResult.Content2;
                        }
                        else
                        {
                            dtFeeInfo.Merge(opResult.Content2);
                        }
                    }
                }
            }, null, "正在调用提取退费信息，请稍后", null);
            if (!opResult.IsSuccess)
            {
                clsPublic.ShowWarn(opResult.ErrorMessage);
                return -1;
            }
            // Null means no batch produced fee lines, for example when the batch table had no
            // rows; opResult then still holds the successful first call.
            if (dtFeeInfo == null)
            {
                clsPublic.ShowWarn("退费信息为空");
                return -1;
            }
            intReturn = this.m_intApi_CancelCharge(dtFeeInfo);
            return intReturn;
        }

        /// <summary>
        /// Sends the fee lines back as a settlement (bka893 "1") with quantity and amount negated
        /// as text: "2" becomes "-2". On success it marks the recipe cancelled and returns the
        /// screen to its unregistered state. It returns 1 or -1.
        /// </summary>
        private int m_intApi_CancelCharge(DataTable dtfeeinfo)
        {
            int intReturn = -1;
            clsGetCurrentTime clsTime = new clsGetCurrentTime();
            DateTime dtmNow = clsTime.m_dtmDateTimeNow();
            BIZH110105_vo vo110105 = new BIZH110105_vo();
            vo110105.akb020 = this.ybInterface.GetOrganCode();
            vo110105.aaz218 = this.m_objViewer.m_strJYDJH;
            vo110105.bka014 = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
            vo110105.bka015 = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            vo110105.bka893 = "1";
            vo110105.feeinfo = new List<BIZH110105_feeinfo_vo>();
            for (int i = 0; i < dtfeeinfo.Rows.Count; i++)
            {
                BIZH110105_feeinfo_vo vo110105_feeinfo = new BIZH110105_feeinfo_vo();
                vo110105_feeinfo.ake005 = dtfeeinfo.Rows[i]["ake005"].ToString();
                vo110105_feeinfo.ake006 = dtfeeinfo.Rows[i]["ake006"].ToString();
                vo110105_feeinfo.bka052 = dtfeeinfo.Rows[i]["bka052"].ToString();
                vo110105_feeinfo.bka053 = dtfeeinfo.Rows[i]["bka053"].ToString();
                vo110105_feeinfo.bka054 = dtfeeinfo.Rows[i]["bka054"].ToString();
                vo110105_feeinfo.bka051 = dtfeeinfo.Rows[i]["bka051"].ToString();
                vo110105_feeinfo.bka055 = dtfeeinfo.Rows[i]["bka055"].ToString();
                vo110105_feeinfo.bka056 = dtfeeinfo.Rows[i]["bka056"].ToString();
                vo110105_feeinfo.bka057 = "-" + dtfeeinfo.Rows[i]["bka057"].ToString();
                vo110105_feeinfo.bka058 = "-" + dtfeeinfo.Rows[i]["bka058"].ToString();
                vo110105_feeinfo.aaz213 = dtfeeinfo.Rows[i]["aaz213"].ToString();
                vo110105_feeinfo.bka070 = dtfeeinfo.Rows[i]["bka070"].ToString();
                vo110105_feeinfo.bka074 = dtfeeinfo.Rows[i]["bka074"].ToString();
                vo110105_feeinfo.bka075 = dtfeeinfo.Rows[i]["bka075"].ToString();
                // The line numbers follow row order in the merged table, using the same
                // recipe-ID-plus-index scheme as the trial settlement.
                vo110105_feeinfo.bka071 = m_objViewer.m_strRecipeID + (i + 1).ToString();
                vo110105_feeinfo.aka036 = "0";
                vo110105.feeinfo.Add(vo110105_feeinfo);
            }

            OperateResult<DataTable, DataTable> opResult = new OperateResult<DataTable, DataTable>();

            WaittingUI.WaittingForWork((o) =>
            {

                opResult = this.ybInterface.YB_DT_Invoke(vo110105, "program", "payinfo");
                if (opResult.IsSuccess)
                {
                    // The update's return code is not checked; success depends only on the
                    // interface call.
                    long intres = this.objDomain.m_mthUpdateCancelCharge(this.m_objViewer.m_strRecipeID);
                    intReturn = 1;
                    // The viewer changes go through RequireUIThread and clear the stored
                    // registration number, so later actions start from a fresh registration.
                    m_objViewer.RequireUIThread(() =>
                    {
                        this.m_objViewer.m_blnYBFlag = false;
                        this.m_objViewer.lblJYDJH.Text = "";
                        this.m_objViewer.m_strJYDJH = "";
                        this.m_objViewer.btnRegister.Enabled = true;
                        this.m_objViewer.btnReadCard.Enabled = true;
                        this.m_objViewer.lnkICD.Enabled = true;
                        this.m_objViewer.btnUnRegister.Enabled = false;
                    });
                }
                else
                {
                    // The warning is raised from inside the work lambda, before WaittingForWork
                    // returns.
                    clsPublic.ShowWarn("退费失败：" + opResult.ErrorMessage);
                    intReturn = -1;
                }
            }, null, "正在调用收费接口进行退费,请稍后", null);
            // intReturn is assigned inside the lambda, so this value is valid only once the wait
            // call has finished the work.
            return intReturn;



        }
        #endregion
    }
}
