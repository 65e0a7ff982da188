/*
 * Cancels (refunds) outpatient medical-insurance settlements through the PJ3 API helper and
 * records each refund in the local insurance log. A caller first binds the form with
 * Set_GUI_Apperance. Fee loading then begins from a recipe ID or from the form's ID fields.
 * m_intConnect lazily builds one shared API helper whose m_strBizType selects which
 * business-specific API method every later step calls. m_intLoadFee fills the business and fee
 * grids and stores the fee list, person info and injury/birth record in fields. m_intChargeTest
 * reads those fields together with the ticked grid rows, runs a trial refund and then a saving
 * refund, writes the log and cancels the visit registration.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;


using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

using jalmeDor.Ins.Base;
using jalmeDor.Ins.GZYB;
using jalmeDor.Ins.ValueObject;
 
namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// PJ3医保取消业务
    /// </summary>
    public class clsCtl_InsGZPJ3_Cancel : clsController_Base
    {
        /// <summary>
        /// Set only by Set_GUI_Apperance; every method that reads or writes grids, labels or
        /// txtIDNo needs that call first.
        /// </summary>
        private frmYB_GZCity_PJ3API_Cancel m_objViewer;//窗体类
        private clsDcl_InsGZYB objDomain; //数据层
        /// <summary>
        /// Created lazily by m_intConnect and reset to null whenever connecting fails, so null
        /// means "not connected yet" and the next call retries. Its m_strBizType is shared state
        /// written by the load methods and read by every dispatch switch below.
        /// </summary>
        private clsCtl_GZPJ3APIUtil m_objGZPJ3Util;//API工具类
        private clsInsGZYBPublic objPublic;//医保公用类

        private Color CustomBackColor = Color.FromArgb(235, 240, 235);//定制的背景色
        private clsGZPJ3MZPTClinicapplyInfo m_objCliInfo;//取消获取信息

        /// <summary>
        /// Static, so all instances share it; each successful configuration read in m_intConnect
        /// replaces the whole table with keys of the form "&lt;prefix&gt;-&lt;name&gt;".
        /// </summary>
        public static Hashtable htYBConfig = new Hashtable();//系统参数与医保相关的参数
        /// <summary>
        /// Parsed from the "GUANGZHOU.PJ3.MZ-ICCard_CommNo" setting inside m_intConnect and passed
        /// to the IC-card read; it stays 0 until that parse succeeds.
        /// </summary>
        private int m_intICCard_CommNo = 0;//广州个账医保读卡器中多个串口的选型
        /// <summary>
        /// Filled from the loaded person info in m_intLoadFee and sent as the personal ID in both
        /// the refund request and the registration cancel, so a fee load must come before those
        /// calls.
        /// </summary>
        private string m_strIndiId = "";
        private clsGZPJ3PersonInfo objPersonInfo;//电脑号信息
        /// <summary>
        /// Written by m_intLoadFee in the same order as the fee grid rows it binds; m_intChargeTest
        /// matches grid row i to element i of this list.
        /// </summary>
        private List<clsGZPJ3MZChargeReturnOutParaFeeInfo> lstGZPJ3MZPTChargeReturnOutParaFeeInfo;//就诊费用信息列表
        /// <summary>
        /// Chosen in m_intLoadFee only for business type 51 and passed to the type-51 refund; it
        /// keeps its previous value when a later load returns no records.
        /// </summary>
        private clsGZPJ3MZSYInjuryorbirthInfo objGZPJ3MZSYInjuryorbirthInfo;//生育登记信息
        /// <summary>
        /// Same role as the birth record above, but for business type 41.
        /// </summary>
        private clsGZPJ3MZGSInjuryorbirthInfo objGZPJ3MZGSInjuryorbirthInfo;//工伤登记信息

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_InsGZPJ3_Cancel()
        {
            // The API helper is not created here; m_intConnect builds it on first use, because
            // building it needs the configuration it reads.
            objPublic = new clsInsGZYBPublic();
            objDomain = new clsDcl_InsGZYB();
        }

        /// <summary>
        /// 设置窗体实例
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {

            //【1】调用父类中该方法。
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            //【2】取得输入界面的实例。
            m_objViewer = (frmYB_GZCity_PJ3API_Cancel)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 根据处方号加载费用信息进行取消
        /// </summary>
        public void m_mthLoadRecipeCharge()
        {
            // Connect first because both branches below write m_objGZPJ3Util.m_strBizType, which
            // would be a null reference without a helper.
            if (m_intConnect() < 0) { return; }
            if (!String.IsNullOrEmpty(m_objViewer.m_strRecipeID))//处方ID不为空
            {
                DataTable dtbData;
                // Returns every stored insurance settlement for this recipe under
                // m_strHJALRIRIAID_CHR. Zero rows, a null table or a cancelled choice all fall
                // through to the manual load at the end.
                objDomain.m_lngGetPJ3MZChargeInfo(m_objViewer.m_strRecipeID.Trim(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbData);//根据处方ID获取医保记录
                if (dtbData != null)
                {
                    // Several settlements for one recipe: build a display table so the user can
                    // pick which one to cancel.
                    if (dtbData.Rows.Count > 1)
                    {
                        DataTable dtb = new DataTable();
                        dtb.Columns.Add("日期", Type.GetType("System.String"));
                        dtb.Columns.Add("就医登记号", Type.GetType("System.String"));
                        dtb.Columns.Add("业务类型", Type.GetType("System.String"));
                        dtb.Columns.Add("总金额", Type.GetType("System.String"));
                        dtb.Columns.Add("操作员", Type.GetType("System.String"));
                        // The raw code column is carried alongside the readable label so the
                        // chosen row can supply the exact business type, even for codes the switch
                        // below does not label.
                        dtb.Columns.Add("BIZTYPE_CHR", Type.GetType("System.String"));
                        DataRow row;
                        string strType = "";
                        foreach (DataRow rowOne in dtbData.Rows)
                        {
                            row = dtb.NewRow();
                            row["日期"] = Convert.ToDateTime(rowOne["OPDATE_DAT"]).ToString("yyyy-MM-dd HH:mm");
                            row["就医登记号"] = rowOne["SERIALNO_CHR"].ToString();
                            strType = "";
                            // Maps the codes 11, 61, 51, 13 and 41 to the labels used in the list;
                            // any other code leaves the label empty but the row is still listed.
                            switch (rowOne["BIZTYPE_CHR"].ToString())
                            {
                                case "11":
                                    strType = "普通门诊";
                                    break;
                                case "61":
                                    strType = "公医门诊";
                                    break;
                                case "51":
                                    strType = "生育门诊";
                                    break;
                                case "13":
                                    strType = "门诊慢性病";
                                    break;
                                case "41":
                                    strType = "工伤门诊";
                                    break;
                            }

                            row["业务类型"] = strType;
                            row["总金额"] = rowOne["ALLAMOUNT_MNY"].ToString();
                            row["操作员"] = rowOne["OPUSERNO_CHR"].ToString();
                            row["BIZTYPE_CHR"] = rowOne["BIZTYPE_CHR"].ToString();
                            dtb.Rows.Add(row);
                        }

                        frmYB_GZCity_PJ3API_MultiRecChoose objChildViewer = new frmYB_GZCity_PJ3API_MultiRecChoose();
                        // The column-name list given as the third argument names BIZTYPE_CHR, the
                        // one column that is not for reading by the user.
                        objChildViewer.m_mthSetInfo("请选择处方" + m_objViewer.m_strRecipeID + "对应的医保结算记录", dtb, new List<string>(new string[] { "BIZTYPE_CHR" }));

                        objChildViewer.ShowDialog();
                        // If the dialog is not confirmed, control leaves this block and reaches
                        // the manual m_intLoadFee() call.
                        if (objChildViewer.m_eumResultType == frmYB_GZCity_PJ3API_MultiRecChoose.eumFormResultType.OK)
                        {
                            // Index 1 puts the form in serial-number mode, so later loads and the
                            // business-grid display treat txtIDNo as a visit registration number.
                            m_objViewer.cboIDType.SelectedIndex = 1;
                            m_objViewer.txtIDNo.Text = objChildViewer.m_drwSelectRow["就医登记号"].ToString();
                            m_objGZPJ3Util.m_strBizType = objChildViewer.m_drwSelectRow["BIZTYPE_CHR"].ToString();
                            // Passes false because the business type was just taken from the
                            // stored record, so the type chooser dialog is skipped; batch "0" is
                            // the same starting batch used by every first load in this file.
                            m_intLoadFee(m_objViewer.txtIDNo.Text, "0", false);
                            m_objViewer.lblJYDJH.Text = m_objViewer.txtIDNo.Text;
                            m_objViewer.m_mthHideLoading();
                            return;
                        }
                    }
                    else if (dtbData.Rows.Count == 1)
                    {
                        // Single settlement: same steps as a confirmed choice, with no dialog.
                        m_objViewer.cboIDType.SelectedIndex = 1;
                        m_objViewer.txtIDNo.Text = dtbData.Rows[0]["SERIALNO_CHR"].ToString();
                        m_objGZPJ3Util.m_strBizType = dtbData.Rows[0]["BIZTYPE_CHR"].ToString();
                        m_intLoadFee(m_objViewer.txtIDNo.Text, "0", false);
                        m_objViewer.lblJYDJH.Text = m_objViewer.txtIDNo.Text;
                        m_objViewer.m_mthHideLoading();
                        return;
                    }
                }
            }

            // Fallback for a blank recipe ID, no stored settlement, or a cancelled choice: load
            // from whatever the user typed in the ID fields.
            m_intLoadFee();
        }

        /// <summary>
        /// 获取IC卡信息
        /// </summary>
        /// <param name="p_objICInfo"></param>
        /// <returns></returns>
        public int m_intGetICInfo(out clsGZPJ3ICInfo p_objICInfo)
        {
            p_objICInfo = null;
            // Connect before reading so the serial-port number parsed from the configuration is
            // set.
            if (m_intConnect() < 0) { return -1; }

            // On failure the helper's static m_strCurErrMsg holds the reason shown in the message.
            int intRes = m_objGZPJ3Util.m_Public_GetICInfo(m_intICCard_CommNo, out p_objICInfo);
            if (intRes < 0)
            {
                MessageBox.Show("读取失败：" + clsCtl_GZPJ3APIUtil.m_strCurErrMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return intRes;
            }
            else
            {
                // Success is always reported as 1, whatever positive code the helper returned.
                return 1;
            }

        }
        //----------------------------------------------------------------------------------

        /// <summary>
        /// 加载医保信息
        /// </summary>
        /// <returns></returns>
        public int m_intConnect()
        {
            // Already connected: reuse the helper and skip reading the configuration again.
            if (m_objGZPJ3Util != null) { return 1; }
            try
            {
                System.Collections.Hashtable htConfig = new System.Collections.Hashtable();
                // Comma-separated configuration prefixes fetched in one query; only the
                // GUANGZHOU.PJ3.MZ entries are read in this method.
                string strKey = "GUANGZHOU.PJ3.MZ," +
                                "GUANGZHOUYDYB.ZQ," + "GUANGZHOUYDYB.JM," + "ZGGUANGZHOUPYYB," +
                                "GUANGZHOURAILWAY.GY3," +
                                "GUANGZHOUYDYB.FS," + "GUANGZHOU.GY3," +
                                "GUANGZHOUYDYB.SGY," +
                                "DONGGUAN.CHANGPING," +
                                "GUANGZHOUYDYB.ST," +
                                "GUANGZHOUYDYB.CZ," +
                                "GUANGZHOUYDYB.HZ," +
                                "GUANGZHOUYDYB.QY," +
                                "GUANGZHOUYDYB.ZH," +
                                "XXGGUANGZHOU.GY3," +
                                "ZGGUANGZHOU.GY3," +
                                "ZLGUANGZHOU.GY3," +
                                "GUANGZHOUYDYB.ZJ," +
                                "GUANGZHOUPYYB";

                //并获取系统键参数
                objDomain.m_lngGetSystemConfigForHashTable(strKey, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out htYBConfig);

                // A missing key gives null here and ToString throws, which the catch below turns
                // into a message and -1.
                string strCenter_ID = htYBConfig["GUANGZHOU.PJ3.MZ-center_id"].ToString();//医疗保险统筹区编码
                string strHosp_ID = htYBConfig["GUANGZHOU.PJ3.MZ-hosp_id"].ToString();//医疗机构编码

                string pjserver = htYBConfig["GUANGZHOU.PJ3.MZ-server"].ToString();
                string pjport = htYBConfig["GUANGZHOU.PJ3.MZ-port"].ToString();
                string pjservlet = htYBConfig["GUANGZHOU.PJ3.MZ-servlet"].ToString();
                string pjstaff_id = htYBConfig["GUANGZHOU.PJ3.MZ-staff_id"].ToString();
                string pjstaff_pwd = htYBConfig["GUANGZHOU.PJ3.MZ-staff_pwd"].ToString();
                // Checked before the helper is built, so a bad port setting leaves m_objGZPJ3Util
                // null and the next call retries the whole setup.
                bool isTryInt = Int32.TryParse(htYBConfig["GUANGZHOU.PJ3.MZ-ICCard_CommNo"].ToString(), out m_intICCard_CommNo);
                if (!isTryInt)
                {
                    MessageBox.Show("PJ3环境初始失败：IC卡串口设置失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return -1;
                }
                // Int32.Parse on a non-numeric port throws and is handled by the catch, again
                // leaving the helper null.
                m_objGZPJ3Util = new clsCtl_GZPJ3APIUtil(pjserver, Int32.Parse(pjport), pjservlet, pjstaff_id, pjstaff_pwd, strHosp_ID, strCenter_ID, "", "");
                int result = m_objGZPJ3Util.m_intConnect();
                if (result < 0)
                {
                    // Drop the half-built helper so the cached-connection check at the top does
                    // not treat it as usable.
                    m_objGZPJ3Util = null;
                    MessageBox.Show("PJ3环境初始失败：" + clsCtl_GZPJ3APIUtil.m_strCurErrMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return result;
                }

                // Any non-negative result from the helper's connect is returned as is; callers
                // only test for a value below zero.
                return result;

            }
            catch (Exception ex)
            {
                // Any exception during setup, including a helper built before the failure, leaves
                // the controller in the "not connected" state.
                m_objGZPJ3Util = null;
                MessageBox.Show("PJ3环境初始失败：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }

        }

        /// <summary>
        /// 加载个人信息
        /// </summary>
        /// <param name="p_objGZPJ3PersonInfo"></param>
        private void m_mthLoadPerInfo(clsGZPJ3PersonInfo p_objGZPJ3PersonInfo)
        {
            // Copies person fields to labels with no null check, so the caller only calls it once
            // the person info is known to be non-null.
            m_objViewer.lblName.Text = p_objGZPJ3PersonInfo.m_str_name;
            m_objViewer.lblSex.Text = p_objGZPJ3PersonInfo.m_str_sex;
            m_objViewer.lblBirthday.Text = p_objGZPJ3PersonInfo.m_str_birthday;
            m_objViewer.lblLnc.Text = p_objGZPJ3PersonInfo.m_str_corp_name;
            m_objViewer.lblIndiId.Text = p_objGZPJ3PersonInfo.m_str_indi_id;//电脑号
            m_objViewer.lblPersIdentity.Text = p_objGZPJ3PersonInfo.m_str_pers_identity;
            m_objViewer.lblPersStatus.Text = p_objGZPJ3PersonInfo.m_str_pers_status;
            m_objViewer.lblLastBalance.Text = p_objGZPJ3PersonInfo.m_str_last_balance;
        }

        /// <summary>
        /// 清除医保相关信息
        /// </summary>
        public void m_mthClearBizAndFeeInfo()
        {
            // A row count above zero means a table is bound; its rows are emptied and the same
            // table is bound again, so the columns stay for the next load.
            if (m_objViewer.dgvBizInfo.Rows.Count > 0)
            {
                // Assumes the grid's data source is a DataTable, as every binding in this file
                // sets.
                DataTable dtbData = (DataTable)m_objViewer.dgvBizInfo.DataSource;
                dtbData.Rows.Clear();
                m_objViewer.dgvBizInfo.DataSource = dtbData;
            }
            if (m_objViewer.dgvFeeInfo.Rows.Count > 0)
            {
                DataTable dtbData = (DataTable)m_objViewer.dgvFeeInfo.DataSource;
                dtbData.Rows.Clear();
                m_objViewer.dgvFeeInfo.DataSource = dtbData;
            }
        }

        /// <summary>
        /// 加载费用信息
        /// </summary>
        /// <returns></returns>
        public int m_intLoadFee()
        {
            // Grids are cleared first so a failed or cancelled load does not leave the previous
            // patient's rows on screen.
            m_mthClearBizAndFeeInfo();
            // Index 1 means the text box holds a visit registration number; any other index means
            // it holds an ID-card number.
            if (m_objViewer.cboIDType.SelectedIndex == 1)
            {
                if (String.IsNullOrEmpty(m_objViewer.txtIDNo.Text.Trim()))
                {
                    MessageBox.Show("就医登记号不能为空。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return -1;
                }

                //根据就医登记号查询业务类型
                String strBizType = "";                
                // Looks up the business type locally saved for this registration number; an empty
                // result means it is not known here.
                objDomain.m_lngGetPJ3MZBizTypeBySerialNo(m_objViewer.txtIDNo.Text.Trim(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out strBizType);
                bool blnNeedChooseBizBype = true;
                // When the stored type is found it is set on the helper and the type chooser is
                // skipped; otherwise the user must pick one.
                if (!String.IsNullOrEmpty(strBizType))
                {
                    m_objGZPJ3Util.m_strBizType = strBizType;
                    blnNeedChooseBizBype = false;
                }

                return m_intLoadFee(m_objViewer.txtIDNo.Text.Trim(), "0",blnNeedChooseBizBype);
            }
            else
            {
                if (String.IsNullOrEmpty(m_objViewer.txtIDNo.Text.Trim()))
                {
                    MessageBox.Show("身份证号不能为空。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return -1;
                }
                // Warns only when the form was given an ID-card number and the typed one differs
                // after trimming and case folding, so "44ab" and "44AB " count as the same.
                if ((!String.IsNullOrEmpty(m_objViewer.m_strIDCardNo)) &&
                     (m_objViewer.m_strIDCardNo.Trim().ToUpper() != m_objViewer.txtIDNo.Text.Trim().ToUpper()))
                {
                    string msg = "身份证号已改变，与iCare系统填写的不一致，是否继续?\r\niCare系统记录的身份证号：" + m_objViewer.m_strIDCardNo;
                    if (clsMessageBox.Show(msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return -1;
                }
                // The empty serial tells the overload to look the patient up by the ID card in
                // txtIDNo; the default third argument means the type chooser is always shown on
                // this path.
                return m_intLoadFee("", "0");
            }
        }
        /// <summary>
        /// 加载费用信息
        /// </summary>
        /// <param name="p_strSerialno">就诊登记号可选</param>
        /// <param name="p_strFeeBatch">费用批次可选</param>
        /// <returns></returns>
        public int m_intLoadFee(string p_strSerialno, string p_strFeeBatch, bool blnNeedChooseBizBype = true)
        {
            // Connect first because every branch below calls the API helper.
            if (m_intConnect() < 0) { return -1; }

            jalmeDor.Base.Global.Info.clsGetCurrentTime objCurrentTime = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
            // Taken here but not read in this overload.
            DateTime dtmToday = objCurrentTime.m_dtmDateTimeNow();
            // The chooser is reduced to the business-type choice; a cancelled dialog ends the load
            // with -1 before any API call.
            if (blnNeedChooseBizBype)
            {
                frmYB_GZCity_PJ3API_ChooseType objChildViewer = new frmYB_GZCity_PJ3API_ChooseType();
                objChildViewer.panelTreatmentType.Visible = false;
                objChildViewer.btnUseOldApp.Visible=false;
                objChildViewer.Width = 300;
                objChildViewer.ShowDialog();

                if (objChildViewer.m_eumResultType != frmYB_GZCity_PJ3API_ChooseType.eumFormResultType.OK)
                {
                    MessageBox.Show("操作已取消！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return -1;
                }
                // The chosen type drives every later dispatch on this helper, and the window
                // caption shows its name.
                m_objGZPJ3Util.m_strBizType = objChildViewer.m_strBizTypeCode;
                this.m_objViewer.Text = string.Format("PJ3医保取消业务 - {0} ", objChildViewer.m_strBizTypeName);

            }
           

            //GetPatient
            List<clsGZPJ3MZChargeGetOutParaBizInfo> lstGZPJ3MZPTChargeGetOutParaBizInfo = null;//仅试算获取的业务信息
            List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> lstGZPJ3MZPTChargeReturnOutParaFeebatchInfo = null;//退费获取的业务信息含费用批次
            int intRes = -1;

            // Set before the API call so the user sees progress during the query.
            m_objViewer.m_mthShowLoading("正在获取费用信息,请稍候...");
            // Each business type has its own query pair: by ID card when no serial is given,
            // otherwise by serial and batch. All of them fill the same business, person, batch and
            // fee lists.
            switch (m_objGZPJ3Util.m_strBizType)
            {
                case "11"://门诊统筹
                    if (String.IsNullOrEmpty(p_strSerialno))
                        intRes = m_objGZPJ3Util.m_MZPT_ChargeReturn_GetPatientByIdcard(m_objViewer.txtIDNo.Text.Trim(), p_strFeeBatch, out lstGZPJ3MZPTChargeGetOutParaBizInfo, out objPersonInfo, out lstGZPJ3MZPTChargeReturnOutParaFeebatchInfo, out lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
                    else
                        intRes = m_objGZPJ3Util.m_MZPT_ChargeReturn_GetPatientBySerialno(p_strSerialno, p_strFeeBatch, out lstGZPJ3MZPTChargeGetOutParaBizInfo, out objPersonInfo, out lstGZPJ3MZPTChargeReturnOutParaFeebatchInfo, out lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
                    break;
                case "61"://门诊公医
                    if (String.IsNullOrEmpty(p_strSerialno))
                        intRes = m_objGZPJ3Util.m_MZGY_ChargeReturn_GetPatientByIdcard(m_objViewer.txtIDNo.Text.Trim(), p_strFeeBatch, out lstGZPJ3MZPTChargeGetOutParaBizInfo, out objPersonInfo, out lstGZPJ3MZPTChargeReturnOutParaFeebatchInfo, out lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
                    else
                        intRes = m_objGZPJ3Util.m_MZGY_ChargeReturn_GetPatientBySerialno(p_strSerialno, p_strFeeBatch, out lstGZPJ3MZPTChargeGetOutParaBizInfo, out objPersonInfo, out lstGZPJ3MZPTChargeReturnOutParaFeebatchInfo, out lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
                    break;
                case "51"://门诊生育
                    // Types 51 and 41 also return injury/birth records, one of which must be
                    // chosen for the later refund call.
                    List<clsGZPJ3MZSYInjuryorbirthInfo> lstSYInjuryorbirthInfo;
                    if (String.IsNullOrEmpty(p_strSerialno))
                        intRes = m_objGZPJ3Util.m_MZSY_ChargeReturn_GetPatientByIdcard(m_objViewer.txtIDNo.Text.Trim(), p_strFeeBatch, out lstGZPJ3MZPTChargeGetOutParaBizInfo, out objPersonInfo, out lstGZPJ3MZPTChargeReturnOutParaFeebatchInfo, out lstSYInjuryorbirthInfo, out lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
                    else
                        intRes = m_objGZPJ3Util.m_MZSY_ChargeReturn_GetPatientBySerialno(p_strSerialno, p_strFeeBatch, out lstGZPJ3MZPTChargeGetOutParaBizInfo, out objPersonInfo, out lstGZPJ3MZPTChargeReturnOutParaFeebatchInfo, out lstSYInjuryorbirthInfo, out lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
                    // On failure the record list may not be usable, so leave the switch and report
                    // the error through the common check below.
                    if (intRes < 0)
                        break;
                    // One record is taken without asking; with zero records the field keeps
                    // whatever value it already had.
                    if (lstSYInjuryorbirthInfo.Count == 1)//只有一个生育认定信息
                    {
                        this.objGZPJ3MZSYInjuryorbirthInfo = lstSYInjuryorbirthInfo[0];
                    }
                    else if (lstSYInjuryorbirthInfo.Count > 1)//存在多个认证信息需要选择
                    {
                        DataTable dtbData = new DataTable();
                        dtbData.Columns.Add("个人电脑号", Type.GetType("System.String"));
                        dtbData.Columns.Add("生育医疗凭证号", Type.GetType("System.String"));
                        foreach (clsGZPJ3MZSYInjuryorbirthInfo objOne in lstSYInjuryorbirthInfo)
                        {
                            DataRow dr = dtbData.NewRow();
                            dr["个人电脑号"] = objOne.m_str_indi_id;
                            dr["生育医疗凭证号"] = objOne.m_str_serial_mn;
                            dtbData.Rows.Add(dr);
                        }

                        frmYB_GZCity_PJ3API_MultiRecChoose objMul = new frmYB_GZCity_PJ3API_MultiRecChoose();
                        objMul.m_mthSetInfo("请选择生育认定信息", dtbData, null);

                        objMul.ShowDialog();//弹出选择窗体
                        if (objMul.m_eumResultType == frmYB_GZCity_PJ3API_MultiRecChoose.eumFormResultType.OK)
                        {
                            // Matches the chosen row back to its record by voucher number; if two
                            // records share a number the last one wins.
                            foreach (clsGZPJ3MZSYInjuryorbirthInfo objOne in lstSYInjuryorbirthInfo)
                            {
                                if (objOne.m_str_serial_mn == objMul.m_drwSelectRow["生育医疗凭证号"].ToString())
                                {
                                    this.objGZPJ3MZSYInjuryorbirthInfo = objOne;
                                }
                            }
                        }
                        else
                        {
                            // Cancelling the record choice aborts the whole load with -1.
                            MessageBox.Show("业务取消！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return -1;
                        }
                    }

                    break;
                case "41"://门诊工伤
                    List<clsGZPJ3MZGSInjuryorbirthInfo> lstGSInjuryorbirthInfo;
                    if (String.IsNullOrEmpty(p_strSerialno))
                        intRes = m_objGZPJ3Util.m_MZGS_ChargeReturn_GetPatientByIdcard(m_objViewer.txtIDNo.Text.Trim(), p_strFeeBatch, out lstGZPJ3MZPTChargeGetOutParaBizInfo, out objPersonInfo, out lstGZPJ3MZPTChargeReturnOutParaFeebatchInfo, out lstGSInjuryorbirthInfo, out lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
                    else
                        intRes = m_objGZPJ3Util.m_MZGS_ChargeReturn_GetPatientBySerialno(p_strSerialno, p_strFeeBatch, out lstGZPJ3MZPTChargeGetOutParaBizInfo, out objPersonInfo, out lstGZPJ3MZPTChargeReturnOutParaFeebatchInfo, out lstGSInjuryorbirthInfo, out lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
                    if (intRes < 0)
                        break;
                    if (lstGSInjuryorbirthInfo.Count == 1)//只有一个工伤认定信息
                    {
                        this.objGZPJ3MZGSInjuryorbirthInfo = lstGSInjuryorbirthInfo[0];
                    }
                    else if (lstGSInjuryorbirthInfo.Count > 1)//存在多个认证信息需要选择
                    {
                        DataTable dtbData = new DataTable();
                        dtbData.Columns.Add("个人电脑号", Type.GetType("System.String"));
                        dtbData.Columns.Add("工伤就医凭证号", Type.GetType("System.String"));
                        dtbData.Columns.Add("医疗期开始时间", Type.GetType("System.String"));
                        dtbData.Columns.Add("医疗期结束时间", Type.GetType("System.String"));
                        foreach (clsGZPJ3MZGSInjuryorbirthInfo objOne in lstGSInjuryorbirthInfo)
                        {
                            DataRow dr = dtbData.NewRow();
                            dr["个人电脑号"] = objOne.m_str_indi_id;
                            dr["工伤就医凭证号"] = objOne.m_str_serial_wi;
                            dr["医疗期开始时间"] = objOne.m_str_begin_date;
                            dr["医疗期结束时间"] = objOne.m_str_end_date;
                            dtbData.Rows.Add(dr);
                        }

                        frmYB_GZCity_PJ3API_MultiRecChoose objMul = new frmYB_GZCity_PJ3API_MultiRecChoose();
                        objMul.m_mthSetInfo("请选择工伤认定信息", dtbData, null);

                        objMul.ShowDialog();//弹出选择窗体
                        if (objMul.m_eumResultType == frmYB_GZCity_PJ3API_MultiRecChoose.eumFormResultType.OK)
                        {
                            foreach (clsGZPJ3MZGSInjuryorbirthInfo objOne in lstGSInjuryorbirthInfo)
                            {
                                if (objOne.m_str_serial_wi == objMul.m_drwSelectRow["工伤就医凭证号"].ToString())
                                {
                                    this.objGZPJ3MZGSInjuryorbirthInfo = objOne;
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("业务取消！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return -1;
                        }
                    }

                    break;
                case "13":
                    if (String.IsNullOrEmpty(p_strSerialno))
                        intRes = m_objGZPJ3Util.m_MZMXB_ChargeReturn_GetPatientByIdcard(m_objViewer.txtIDNo.Text.Trim(), p_strFeeBatch, out lstGZPJ3MZPTChargeGetOutParaBizInfo, out objPersonInfo, out lstGZPJ3MZPTChargeReturnOutParaFeebatchInfo, out lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
                    else
                        intRes = m_objGZPJ3Util.m_MZMXB_ChargeReturn_GetPatientBySerialno(p_strSerialno, p_strFeeBatch, out lstGZPJ3MZPTChargeGetOutParaBizInfo, out objPersonInfo, out lstGZPJ3MZPTChargeReturnOutParaFeebatchInfo, out lstGZPJ3MZPTChargeReturnOutParaFeeInfo);
                    break;
                // An unlisted business type aborts before any query, so intRes stays -1 only on
                // the handled paths.
                default:
                    MessageBox.Show("未知的业务类型:" + m_objGZPJ3Util.m_strBizType, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return -1;
            }

            // One error message covers failures from every business type, using the helper's last
            // error text.
            if (intRes < 0)
            {
                MessageBox.Show("获取业务信息失败：" + clsCtl_GZPJ3APIUtil.m_strCurErrMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return intRes;
            }
            else
            {
                #region 显示业务信息
                // The business grid is rebuilt in serial-number mode or for an ID-card lookup. In
                // ID-card mode the recursive batch reload below passes a serial, so the grid keeps
                // what the first pass showed.
                if (m_objViewer.cboIDType.SelectedIndex == 1 || String.IsNullOrEmpty(p_strSerialno))
                {
                    DataTable dtbData = new DataTable();
                    dtbData.Columns.Add("时间", Type.GetType("System.String"));
                    dtbData.Columns.Add("疾病名称", Type.GetType("System.String"));
                    dtbData.Columns.Add("登记人", Type.GetType("System.String"));
                    dtbData.Columns.Add("就医登记号", Type.GetType("System.String"));
                    if (lstGZPJ3MZPTChargeGetOutParaBizInfo != null && lstGZPJ3MZPTChargeGetOutParaBizInfo.Count > 0)
                    {
                        foreach (clsGZPJ3MZChargeGetOutParaBizInfo objOne in lstGZPJ3MZPTChargeGetOutParaBizInfo)
                        {
                            DataRow dr = dtbData.NewRow();
                            dr["时间"] = objOne.m_str_begin_date;
                            dr["疾病名称"] = objOne.m_str_disease;
                            dr["登记人"] = objOne.m_str_reg_man;
                            dr["就医登记号"] = objOne.m_str_serial_no;
                            dtbData.Rows.Add(dr);
                        }
                    }

                    DataView dv = dtbData.DefaultView;
                    // The column is typed as string, so this sort compares the date text rather
                    // than parsed times.
                    dv.Sort = "时间 desc";

                    m_objViewer.dgvBizInfo.DataSource = dv.ToTable();
                }
                // Treatment type is taken only when exactly one business record came back; it is
                // later written into the refund log.
                if (lstGZPJ3MZPTChargeGetOutParaBizInfo != null && lstGZPJ3MZPTChargeGetOutParaBizInfo.Count == 1)
                {
                    m_objGZPJ3Util.m_strTreatmentType = lstGZPJ3MZPTChargeGetOutParaBizInfo[0].m_str_treatment_type;
                }
                #endregion
                #region 人员信息返回了多个批次
                // Several fee batches: the user picks one and the method reloads itself with that
                // serial and batch instead of showing mixed fees.
                if (lstGZPJ3MZPTChargeReturnOutParaFeebatchInfo != null && lstGZPJ3MZPTChargeReturnOutParaFeebatchInfo.Count > 1)
                {
                    DataTable dtbFeeBatch = new DataTable();
                    dtbFeeBatch.Columns.Add("姓名", Type.GetType("System.String"));
                    dtbFeeBatch.Columns.Add("批次", Type.GetType("System.String"));
                    dtbFeeBatch.Columns.Add("费用", Type.GetType("System.String"));
                    dtbFeeBatch.Columns.Add("就医登记号", Type.GetType("System.String"));
                    dtbFeeBatch.Columns.Add("个人电脑号", Type.GetType("System.String"));
                    foreach (clsGZPJ3MZChargeReturnOutParaFeebatchInfo objOne in lstGZPJ3MZPTChargeReturnOutParaFeebatchInfo)
                    {
                        dtbFeeBatch.Rows.Add(objOne.m_str_name, objOne.m_str_fee_batch, objOne.m_str_sum_fee, objOne.m_str_serial_no, objOne.m_str_indi_id);
                    }

                    frmYB_GZCity_PJ3API_MultiRecChoose objMul = new frmYB_GZCity_PJ3API_MultiRecChoose();
                    objMul.m_mthSetInfo("请选择批次信息", dtbFeeBatch, null);

                    objMul.ShowDialog();//弹出选择窗体
                    if (objMul.m_eumResultType == frmYB_GZCity_PJ3API_MultiRecChoose.eumFormResultType.OK)
                    {
                        // Passes false so the reload keeps the business type already set; the
                        // caller receives the reload's result.
                        return m_intLoadFee(objMul.m_drwSelectRow["就医登记号"].ToString(), objMul.m_drwSelectRow["批次"].ToString(), false);
                    }
                    else
                    {
                        MessageBox.Show("操作已取消！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return -1;
                    }
                }
                #endregion

                #region 显示费用信息
                // All fee columns are strings; "选择" is the tick column that m_intChargeTest reads
                // back as "1" for rows to refund.
                DataTable dtbGZPJ3MZChargeReturnList = new DataTable();
                dtbGZPJ3MZChargeReturnList.Columns.Add("选择", Type.GetType("System.String"));
                dtbGZPJ3MZChargeReturnList.Columns.Add("批次", Type.GetType("System.String"));
                dtbGZPJ3MZChargeReturnList.Columns.Add("序号", Type.GetType("System.String"));
                dtbGZPJ3MZChargeReturnList.Columns.Add("项目编号", Type.GetType("System.String"));
                dtbGZPJ3MZChargeReturnList.Columns.Add("项目名称", Type.GetType("System.String"));
                dtbGZPJ3MZChargeReturnList.Columns.Add("数量", Type.GetType("System.String"));
                dtbGZPJ3MZChargeReturnList.Columns.Add("金额", Type.GetType("System.String"));
                dtbGZPJ3MZChargeReturnList.Columns.Add("限制", Type.GetType("System.String"));

                if (lstGZPJ3MZPTChargeReturnOutParaFeeInfo != null && lstGZPJ3MZPTChargeReturnOutParaFeeInfo.Count > 0)
                {
                    foreach (clsGZPJ3MZChargeReturnOutParaFeeInfo objOne in lstGZPJ3MZPTChargeReturnOutParaFeeInfo)
                    {
                        DataRow dr = dtbGZPJ3MZChargeReturnList.NewRow();
                        // Every row starts unticked, so nothing is refunded unless the user ticks
                        // it.
                        dr["选择"] = "0";
                        dr["批次"] = objOne.m_str_fee_batch;
                        dr["序号"] = objOne.m_str_serial_no;
                        dr["项目编号"] = objOne.m_str_item_code;
                        dr["项目名称"] = objOne.m_str_item_name;
                        dr["数量"] = objOne.m_str_dosage;
                        dr["金额"] = objOne.m_str_money;
                        dr["限制"] = objOne.m_strLimitDrug; ;
                        dtbGZPJ3MZChargeReturnList.Rows.Add(dr);
                    }
                    //就诊登记号
                    m_objViewer.lblJYDJH.Text = lstGZPJ3MZPTChargeGetOutParaBizInfo[0].m_str_serial_no;
                    m_objViewer.m_strICD10Code = lstGZPJ3MZPTChargeGetOutParaBizInfo[0].m_str_in_disease;
                    m_objViewer.m_strICD10Name = lstGZPJ3MZPTChargeGetOutParaBizInfo[0].m_str_disease;
                    // Lets the form refresh its diagnosis display from the two ICD fields just
                    // set.
                    m_objViewer.m_mthSetICDInfo();
                                                            
                }
                // Bound without sorting, which keeps grid row i aligned with element i of the fee
                // list field.
                m_objViewer.dgvFeeInfo.DataSource = dtbGZPJ3MZChargeReturnList;
                if (objPersonInfo != null)
                {
                    m_mthLoadPerInfo(objPersonInfo);
                    // Stored for the refund and cancel requests, which need the personal ID but do
                    // not carry the person object.
                    m_strIndiId = objPersonInfo.m_str_indi_id;
                }
                #endregion
                return 1;
            }
        }

        #region 门诊退费试算
        /// <summary>
        /// 门诊退费试算
        /// </summary>
        /// <param name="p_strSerial_no">本次交易流水号</param>
        /// <param name="p_strFee_batch">费用批次</param>
        /// <param name="p_blnIsUnRegiste">是否取消挂号登记</param>
        /// <returns></returns>
        public int m_intChargeTest(out string p_strSerial_no, out string p_strFee_batch, out bool p_blnIsUnRegiste)
        {
            // Out values are set first so every early return leaves empty strings and false.
            p_strSerial_no = "";
            p_strFee_batch = "";
            p_blnIsUnRegiste = false;

            // Connect first because building the request and the refund both use the helper.
            if (m_intConnect() < 0) { return -1; }
            m_objViewer.m_mthShowLoading("正在获取业务信息...");

            int intFeeCount = 0;
            jalmeDor.Base.Global.Info.clsGetCurrentTime objCurrentTime = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
            // One timestamp is used for fee dates, the local serial, and the registration date of
            // this whole request.
            DateTime dtmToday = objCurrentTime.m_dtmDateTimeNow();

            List<clsGZPJ3RegisterInParaFeeInfo> lstFeeInfo = new List<clsGZPJ3RegisterInParaFeeInfo>();
            List<ValueObject.clsGZPJ3MZChargeDetail_VO> lstiCareFeeInfo = new List<jalmeDor.Ins.ValueObject.clsGZPJ3MZChargeDetail_VO>();
            // Walks the fee grid by index and reads the fee list field at the same index, so it
            // relies on m_intLoadFee having bound the grid from that list in order.
            for (int i = 0; i < m_objViewer.dgvFeeInfo.Rows.Count; i++)
            {
                // A tick value of "1" marks a row to refund; any other value keeps the item
                // billed.
                bool blnIsCheck = m_objViewer.dgvFeeInfo.Rows[i].Cells["选择"].Value.ToString().Equals("1");
                clsGZPJ3MZChargeReturnOutParaFeeInfo objFeeInfo = lstGZPJ3MZPTChargeReturnOutParaFeeInfo[i];
                clsGZPJ3RegisterInParaFeeInfo objRegisterInParaFeeInfo = new clsGZPJ3RegisterInParaFeeInfo();
                objRegisterInParaFeeInfo.m_str_medi_item_type = objFeeInfo.m_str_medi_item_type;
                objRegisterInParaFeeInfo.m_str_his_item_code = objFeeInfo.m_str_his_item_code;
                objRegisterInParaFeeInfo.m_str_his_item_name = objFeeInfo.m_str_his_item_name;
                objRegisterInParaFeeInfo.m_str_model = objFeeInfo.m_str_model;
                objRegisterInParaFeeInfo.m_str_factory = objFeeInfo.m_str_factory;
                objRegisterInParaFeeInfo.m_str_standard = objFeeInfo.m_str_standard;
                objRegisterInParaFeeInfo.m_str_fee_date = dtmToday.ToString("yyyy-MM-dd HH:mm:ss");
                objRegisterInParaFeeInfo.m_str_input_date = dtmToday.ToString("yyyy-MM-dd HH:mm:ss");
                objRegisterInParaFeeInfo.m_str_unit = objFeeInfo.m_str_unit;
                objRegisterInParaFeeInfo.m_str_price = objFeeInfo.m_str_price;
                // Ticked items are resent with dosage and money zero and unticked items with their
                // original values, so the request describes what remains after the refund.
                objRegisterInParaFeeInfo.m_str_dosage = blnIsCheck ? "0" : objFeeInfo.m_str_dosage;
                objRegisterInParaFeeInfo.m_str_money = blnIsCheck ? "0" : objFeeInfo.m_str_money;
                objRegisterInParaFeeInfo.m_str_recipe_no = objFeeInfo.m_str_recipe_no;
                objRegisterInParaFeeInfo.m_str_doctor_no = objFeeInfo.m_str_doctor_no;
                objRegisterInParaFeeInfo.m_str_doctor_name = objFeeInfo.m_str_doctor_name;
                // The pattern gives a 15-character string down to milliseconds; because the
                // timestamp is fixed before the loop, all rows of one request get the same value.
                objRegisterInParaFeeInfo.m_str_hos_serial = dtmToday.ToString("yyMMddHHmmssfff");
                // Links each resent item to its original fee serial so the API can match it.
                objRegisterInParaFeeInfo.m_str_opp_serial_fee = objFeeInfo.m_str_serial_fee;
                // Maps the "是"/"否" flag shown in the grid to "1"/"0"; any other text becomes an
                // empty state.
                switch (objFeeInfo.m_strLimitDrug)
                {
                    case "是":
                        objRegisterInParaFeeInfo.m_str_limitdrugstate = "1";
                        break;
                    case "否":
                        objRegisterInParaFeeInfo.m_str_limitdrugstate = "0";
                        break;                    
                    default:
                        objRegisterInParaFeeInfo.m_str_limitdrugstate = "";
                        break;
                }                
                // Every row is added, ticked or not, since the request has to carry the full
                // remaining item list.
                lstFeeInfo.Add(objRegisterInParaFeeInfo);

                // Only ticked rows whose original money and dosage are both non-zero count as
                // refunds. For example, a ticked row of 1 unit at 12.50 adds one detail with
                // quantity 0 and total 0 but old quantity 1 and old total 12.50.
                if (blnIsCheck && jalmeDor.Ins.Base.clsInsPublic.m_decConvertObjToDecimal(objFeeInfo.m_str_money) != 0 && jalmeDor.Ins.Base.clsInsPublic.m_decConvertObjToDecimal(objFeeInfo.m_str_dosage) != 0)
                {
                    intFeeCount++;
                    ValueObject.clsGZPJ3MZChargeDetail_VO objChargeDetailInfo = new jalmeDor.Ins.ValueObject.clsGZPJ3MZChargeDetail_VO();
                    objChargeDetailInfo.m_strItemCode = objRegisterInParaFeeInfo.m_str_his_item_code;
                    objChargeDetailInfo.m_strItemName = objRegisterInParaFeeInfo.m_str_his_item_name;
                    objChargeDetailInfo.m_strStandard = objRegisterInParaFeeInfo.m_str_standard;
                    objChargeDetailInfo.m_decPrice = jalmeDor.Ins.Base.clsInsPublic.m_decConvertObjToDecimal(objRegisterInParaFeeInfo.m_str_price);
                    // These come from the resent values, which are always "0" here because only
                    // ticked rows reach this block.
                    objChargeDetailInfo.m_decQty = jalmeDor.Ins.Base.clsInsPublic.m_decConvertObjToDecimal(objRegisterInParaFeeInfo.m_str_dosage);
                    objChargeDetailInfo.m_decTotal = jalmeDor.Ins.Base.clsInsPublic.m_decConvertObjToDecimal(objRegisterInParaFeeInfo.m_str_money);

                    objChargeDetailInfo.m_decOldQty = jalmeDor.Ins.Base.clsInsPublic.m_decConvertObjToDecimal(objFeeInfo.m_str_dosage);
                    objChargeDetailInfo.m_decOldTotal = jalmeDor.Ins.Base.clsInsPublic.m_decConvertObjToDecimal(objFeeInfo.m_str_money);
                    objChargeDetailInfo.m_strModel = objRegisterInParaFeeInfo.m_str_model;

                    lstiCareFeeInfo.Add(objChargeDetailInfo);
                }

            }
            // With no countable ticked row there is nothing to refund, so stop before any API
            // call.
            if (intFeeCount <= 0)
            {
                MessageBox.Show("缺少要取消的费用信息!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }

            m_objViewer.m_mthShowLoading("正在试算，请稍候...");
            clsGZPJ3MZChargeReturnSaveInParaInfo clsGZPJ3MZChargeReturnSaveInParaInfo = new clsGZPJ3MZChargeReturnSaveInParaInfo();
            // Serial and batch are taken from the first fee element; intFeeCount being above zero
            // guarantees the list is not empty.
            clsGZPJ3MZChargeReturnSaveInParaInfo.m_str_serial_no = lstGZPJ3MZPTChargeReturnOutParaFeeInfo[0].m_str_serial_no;
            clsGZPJ3MZChargeReturnSaveInParaInfo.m_str_indi_id = m_strIndiId;
            clsGZPJ3MZChargeReturnSaveInParaInfo.m_str_fee_batch = lstGZPJ3MZPTChargeReturnOutParaFeeInfo[0].m_str_fee_batch;
            clsGZPJ3MZChargeReturnSaveInParaInfo.m_str_reg_staff = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
            clsGZPJ3MZChargeReturnSaveInParaInfo.m_str_reg_man = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            // "0" makes the first call a trial calculation; the same object is reused later with
            // "1" to save.
            clsGZPJ3MZChargeReturnSaveInParaInfo.m_str_save_flag = "0";
            clsGZPJ3MZChargeReturnSaveInParaInfo.m_str_reg_date = dtmToday.ToString("yyyy-MM-dd HH:mm:ss");

            clsGZPJ3MZRegisterOutParaPayInfo objGZPJ3MZRegisterOutParaPayInfo = null;
            // m_intCharge picks the business-type-specific refund; on the trial its serial output
            // is overwritten later by the saving call.
            int intRes = m_intCharge(clsGZPJ3MZChargeReturnSaveInParaInfo, lstFeeInfo, out p_strSerial_no, out objGZPJ3MZRegisterOutParaPayInfo);

            if (intRes < 0)
            {
                MessageBox.Show("试算失败：" + clsCtl_GZPJ3APIUtil.m_strCurErrMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return intRes;
            }
            else
            {
                // A trial that succeeds but returns no payment data cannot be shown for
                // confirmation, so it is treated as a failure.
                if (objGZPJ3MZRegisterOutParaPayInfo == null)
                {
                    MessageBox.Show("试算失败：并无返回费用信息。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return -1;
                }

                frmYB_GZCity_PJ3API_ChargeDetail objViewer = new frmYB_GZCity_PJ3API_ChargeDetail();
                // The user reviews the trial payment split; only confirmation leads to the saving
                // call.
                objViewer.m_mthShowPayInfo(objGZPJ3MZRegisterOutParaPayInfo);
                objViewer.ShowDialog();
                if (objViewer.m_eumResultType == frmYB_GZCity_PJ3API_ChargeDetail.eumFormResultType.OK)
                {
                    // Switch to saving and resend the identical fee list so the saved refund
                    // matches what the user just confirmed.
                    clsGZPJ3MZChargeReturnSaveInParaInfo.m_str_save_flag = "1";
                    clsGZPJ3MZRegisterOutParaPayInfo objGZPJ3MZRegisterOutParaPayInfoSave = null;
                    m_objViewer.m_mthShowLoading("正在结算，请稍候...");
                    // p_strSerial_no now holds the serial returned by the saving call, which the
                    // log and the registration cancel both use.
                    intRes = m_intCharge(clsGZPJ3MZChargeReturnSaveInParaInfo, lstFeeInfo, out p_strSerial_no, out objGZPJ3MZRegisterOutParaPayInfoSave);
                    if (intRes < 0)
                    {
                        MessageBox.Show("结算失败：" + clsCtl_GZPJ3APIUtil.m_strCurErrMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return intRes;
                    }
                    // Set as soon as the saving refund succeeds, before the local log write that
                    // follows.
                    m_objViewer.m_blnYBFlag = true;//结算成功
                    p_strFee_batch = clsGZPJ3MZChargeReturnSaveInParaInfo.m_str_fee_batch;//费用批次

                    #region 更新医保日志表中的指定记录
                    // The log and cancel steps run only when the trial result's total is non-zero;
                    // a zero total skips them yet still returns 1.
                    if (clsInsPublic.m_decConvertObjToDecimal(objGZPJ3MZRegisterOutParaPayInfo.m_str_zyzje) != 0)
                    {//只要涉及到了收费

                        #region 保存医保收费日志
                        string strRecipeID = "";
                        // Finds the recipe tied to the new serial; if none is found the log entry
                        // gets an empty recipe ID.
                        objDomain.m_lngGetPJ3MZRecipeIDBySerialNo(p_strSerial_no,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out strRecipeID);
                        clsGZPJ3MZCharge_VO objChargeInfo = new jalmeDor.Ins.ValueObject.clsGZPJ3MZCharge_VO();
                        objChargeInfo.m_strRecipeID = strRecipeID;
                        objChargeInfo.m_strSerialNo = p_strSerial_no;
                        objChargeInfo.m_strBizType = m_objGZPJ3Util.m_strBizType;
                        objChargeInfo.m_strTreatmentType = m_objGZPJ3Util.m_strTreatmentType;
                        objChargeInfo.m_strOPType = "2";//2为退费
                        objChargeInfo.m_strOPUserNo = clsGZPJ3MZChargeReturnSaveInParaInfo.m_str_reg_staff;
                        objChargeInfo.m_strOPUserName = clsGZPJ3MZChargeReturnSaveInParaInfo.m_str_reg_man;
                        // Reads the person info stored by the last fee load, so a fee load must
                        // have filled it.
                        objChargeInfo.m_strPatientName = objPersonInfo.m_str_name;
                        objChargeInfo.m_strPatientIDCard = objPersonInfo.m_str_idcard;
                        objChargeInfo.m_strPatientIndiID = objPersonInfo.m_str_indi_id;
                        objChargeInfo.m_strPatientIcNo = "";
                        objChargeInfo.m_decAllAmount = clsInsPublic.m_decConvertObjToDecimal(objGZPJ3MZRegisterOutParaPayInfo.m_str_zyzje);
                        objChargeInfo.m_decAcctAmount = clsInsPublic.m_decConvertObjToDecimal(objGZPJ3MZRegisterOutParaPayInfo.m_str_sbzfje);
                        // The cash part comes from the confirmation dialog, while total and
                        // account parts come from the trial result.
                        objChargeInfo.m_decCashAmount = clsInsPublic.m_decConvertObjToDecimal(objViewer.m_decCashPay);
                        objChargeInfo.m_strICDCode = m_objViewer.m_strICD10Code;
                        objChargeInfo.m_strICDName = m_objViewer.m_strICD10Name;
                        // Writes the refund header with the ticked-item details; a failed write
                        // returns -1 even though the insurance-side refund was already saved.
                        long lngRes=objDomain.m_lngSavePJ3MZChargeInfo(objChargeInfo,lstiCareFeeInfo,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        if (lngRes < 0)
                        {
                            MessageBox.Show("保存收费信息失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return -1;
                        }
                        //end 保存医保收费日志

                        //调医保接口取消就诊登记
                        try
                        {
                            // Any exception from the cancel is swallowed, leaving the flag false,
                            // so the refund still counts as done.
                            p_blnIsUnRegiste = m_intUnRegister(p_strSerial_no) >= 0;
                        }
                        catch
                        {
                        }
                        #endregion
                    }

                    #endregion
                }
                else
                {
                    // Declining the confirmation leaves only the trial, which saved nothing, and
                    // returns -1.
                    MessageBox.Show("结算被取消！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return -1;
                }
                // Returned after a saved refund whether or not the log and cancel ran.
                return 1;
            }
        }

        /// <summary>
        /// 门诊退费计算与保存
        /// </summary>
        /// <param name="clsGZPJ3MZChargeReturnSaveInParaInfo">退费入参</param>
        /// <param name="p_lstFeeInfo">费用明细</param>
        /// <param name="p_strSerial_no">本次交易流水号</param>
        /// <param name="p_objPayInfo">支付信息</param>
        /// <returns></returns>
        private int m_intCharge(clsGZPJ3MZChargeReturnSaveInParaInfo clsGZPJ3MZChargeReturnSaveInParaInfo, List<clsGZPJ3RegisterInParaFeeInfo> p_lstFeeInfo, out string p_strSerial_no, out clsGZPJ3MZRegisterOutParaPayInfo p_objPayInfo)
        {
            // Outputs start empty so an unknown business type returns -1 with no serial and no pay
            // info.
            p_strSerial_no = "";
            p_objPayInfo = null;
            int intRes = -1;
            // Same business codes as the loader; types 51 and 41 also need the injury/birth record
            // chosen during loading.
            switch (m_objGZPJ3Util.m_strBizType)
            {
                case "11"://门诊统筹
                    intRes = m_objGZPJ3Util.m_MZPT_ChargeReturn_ComputeAndSave(clsGZPJ3MZChargeReturnSaveInParaInfo, p_lstFeeInfo, out p_strSerial_no, out p_objPayInfo);
                    break;
                case "61":
                    intRes = m_objGZPJ3Util.m_MZGY_ChargeReturn_ComputeAndSave(clsGZPJ3MZChargeReturnSaveInParaInfo, p_lstFeeInfo, out p_strSerial_no, out p_objPayInfo);
                    break;
                case "51":
                    intRes = m_objGZPJ3Util.m_MZSY_ChargeReturn_ComputeAndSave(clsGZPJ3MZChargeReturnSaveInParaInfo, this.objGZPJ3MZSYInjuryorbirthInfo, p_lstFeeInfo, out p_strSerial_no, out p_objPayInfo);
                    break;
                case "41":
                    intRes = m_objGZPJ3Util.m_MZGS_ChargeReturn_ComputeAndSave(clsGZPJ3MZChargeReturnSaveInParaInfo, this.objGZPJ3MZGSInjuryorbirthInfo, p_lstFeeInfo, out p_strSerial_no, out p_objPayInfo);
                    break;
                case "13":
                    intRes = m_objGZPJ3Util.m_MZMXB_ChargeReturn_ComputeAndSave(clsGZPJ3MZChargeReturnSaveInParaInfo, p_lstFeeInfo, out p_strSerial_no, out p_objPayInfo);
                    break;
                // No API call for an unlisted type.
                default:
                    return -1;
            }

            return intRes;

        }
        #endregion

        /// <summary>
        /// 就诊登记撤销门诊
        /// </summary>
        /// <param name="p_strSerial_no">本次医疗服务记录排序号</param>
        /// <returns></returns>
        public int m_intUnRegister(string p_strSerial_no)
        {
            // Starts at 1 so an empty serial counts as success without calling the API.
            int intRes = 1;
            if (!String.IsNullOrEmpty(p_strSerial_no))
            {
                clsGZPJ3MZCancelInParaInfo clsGZPJ3MZCancelInParaInfo = new clsGZPJ3MZCancelInParaInfo();
                clsGZPJ3MZCancelInParaInfo.m_str_fin_man = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                clsGZPJ3MZCancelInParaInfo.m_str_fin_staff = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
                // Uses the personal ID stored by the last fee load.
                clsGZPJ3MZCancelInParaInfo.m_str_indi_id = m_strIndiId;
                clsGZPJ3MZCancelInParaInfo.m_str_serial_no = p_strSerial_no;
                // Dispatches the cancel by the business type set during loading, matching the
                // refund that preceded it.
                switch (m_objGZPJ3Util.m_strBizType)
                {
                    case "11"://门诊统筹
                        intRes = m_objGZPJ3Util.m_MZPT_Cancel(clsGZPJ3MZCancelInParaInfo);
                        break;
                    case "61":
                        intRes = m_objGZPJ3Util.m_MZGY_Cancel(clsGZPJ3MZCancelInParaInfo);
                        break;
                    case "51":
                        intRes = m_objGZPJ3Util.m_MZSY_Cancel(clsGZPJ3MZCancelInParaInfo);
                        break;
                    case "41":
                        intRes = m_objGZPJ3Util.m_MZGS_Cancel(clsGZPJ3MZCancelInParaInfo);
                        break;
                    case "13":
                        intRes = m_objGZPJ3Util.m_MZMXB_Cancel(clsGZPJ3MZCancelInParaInfo);
                        break;
                    // An unlisted type returns -1 without calling the API.
                    default:
                        return -1;
                }
                return intRes;
            }
            else
            {
                return intRes;
            }
        }

       

        //------------------------------------------------------------------------------
        /// <summary>
        /// 医保用户关闭
        /// </summary>
        public void m_mthDispose()
        {
            // Guards against a controller that never connected; the helper reference is kept, so
            // the cached-connection check would still treat it as connected.
            if (m_objGZPJ3Util != null)
            {
                m_objGZPJ3Util.m_mthDispose();
            }
        }
    }


}
