// 本控制器不在树中, 按调用处写出: clsInsGZYBPublic.m_lngInsGZYBCharge_MZ 先以 m_intCheckRecipeCharge 查处方, 再开 frmYB_GZCity_PJ3API 结算.
// 与同部件的 PJ3 退费控制器 clsCtl_InsGZPJ3_Cancel 同一做法: 读 t_sys_config 的 GUANGZHOU.PJ3.MZ 参数连接 PJ3 接口 (clsCtl_GZPJ3APIUtil),
// 按业务类型 (11 普通门诊, 61 公医, 51 生育, 41 工伤, 13 慢性病) 以身份证号取人员、以门诊登记接口试算 (save_flag 0) 与结算 (1),
// 结算后记医保收费日志 (clsDcl_InsGZYB.m_lngSavePJ3MZChargeInfo, OPTYPE 1 收费).
// m_intCheckRecipeCharge: 处方已有未退的 PJ3 收费记录时提示并返回 -1 (取自 m_lngGetPJ3MZChargeInfo; 原检查的具体内容不可考).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.Base;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 广州市医保 PJ3 门诊结算控制器
    /// </summary>
    public class clsCtl_InsGZPJ3 : clsController_Base
    {
        private frmYB_GZCity_PJ3API m_objViewer;
        private clsDcl_InsGZYB objDomain = new clsDcl_InsGZYB();
        private clsCtl_GZPJ3APIUtil m_objGZPJ3Util = null;
        private int m_intICCard_CommNo = 0;

        #region 查询结果
        internal clsGZPJ3PersonInfo m_objPersonInfo = null;
        private clsGZPJ3MZPTClinicapplyInfo m_objClinicapplyInfo = null;
        private clsGZPJ3MZMXBSpInfo m_objSpInfo = null;
        private clsGZPJ3MZGSInjuryorbirthInfo m_objGSInfo = null;
        private clsGZPJ3MZSYInjuryorbirthInfo m_objSYInfo = null;
        #endregion

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmYB_GZCity_PJ3API)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 检查处方: 已有未退的 PJ3 医保收费时不再结算
        /// </summary>
        public int m_intCheckRecipeCharge(string p_strRecipeID)
        {
            if (string.IsNullOrEmpty(p_strRecipeID))
            {
                return 1;
            }
            DataTable dtbData = null;
            objDomain.m_lngGetPJ3MZChargeInfo(p_strRecipeID.Trim(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbData);
            if (dtbData == null || dtbData.Rows.Count == 0)
            {
                return 1;
            }
            decimal decAmount = 0;
            foreach (DataRow dr in dtbData.Rows)
            {
                decimal decRow = clsInsPublic.m_decConvertObjToDecimal(dr["ALLAMOUNT_MNY"]);
                decAmount += dr["OPTYPE_CHR"].ToString().Trim() == "2" ? -decRow : decRow;
            }
            if (decAmount > 0)
            {
                MessageBox.Show("处方" + p_strRecipeID + "已有PJ3医保收费记录(就医登记号: " + dtbData.Rows[0]["SERIALNO_CHR"].ToString() + "), 请先取消后再结算。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }
            return 1;
        }

        /// <summary>
        /// 连接 PJ3 接口
        /// </summary>
        public int m_intConnect()
        {
            if (m_objGZPJ3Util != null) { return 1; }
            try
            {
                Hashtable htConfig = null;
                objDomain.m_lngGetSystemConfigForHashTable("GUANGZHOU.PJ3.MZ", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out htConfig);
                string strCenter_ID = htConfig["GUANGZHOU.PJ3.MZ-center_id"].ToString();
                string strHosp_ID = htConfig["GUANGZHOU.PJ3.MZ-hosp_id"].ToString();
                string pjserver = htConfig["GUANGZHOU.PJ3.MZ-server"].ToString();
                string pjport = htConfig["GUANGZHOU.PJ3.MZ-port"].ToString();
                string pjservlet = htConfig["GUANGZHOU.PJ3.MZ-servlet"].ToString();
                string pjstaff_id = htConfig["GUANGZHOU.PJ3.MZ-staff_id"].ToString();
                string pjstaff_pwd = htConfig["GUANGZHOU.PJ3.MZ-staff_pwd"].ToString();
                if (!Int32.TryParse(htConfig["GUANGZHOU.PJ3.MZ-ICCard_CommNo"].ToString(), out m_intICCard_CommNo))
                {
                    MessageBox.Show("PJ3环境初始失败：IC卡串口设置失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return -1;
                }
                m_objGZPJ3Util = new clsCtl_GZPJ3APIUtil(pjserver, Int32.Parse(pjport), pjservlet, pjstaff_id, pjstaff_pwd, strHosp_ID, strCenter_ID,
                    m_objViewer.m_strBizTypeCode, m_objViewer.m_strTreatmentTypeCode);
                int intRes = m_objGZPJ3Util.m_intConnect();
                if (intRes < 0)
                {
                    m_objGZPJ3Util = null;
                    MessageBox.Show("PJ3环境初始失败：" + clsCtl_GZPJ3APIUtil.m_strCurErrMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return intRes;
            }
            catch (Exception ex)
            {
                m_objGZPJ3Util = null;
                MessageBox.Show("PJ3环境初始失败：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
        }

        /// <summary>
        /// 读 IC 卡, 取卡上的身份证号
        /// </summary>
        public int m_intGetICInfo(out clsGZPJ3ICInfo p_objICInfo)
        {
            p_objICInfo = null;
            if (m_intConnect() < 0) { return -1; }
            int intRes = m_objGZPJ3Util.m_Public_GetICInfo(m_intICCard_CommNo, out p_objICInfo);
            if (intRes < 0)
            {
                MessageBox.Show("读取失败：" + clsCtl_GZPJ3APIUtil.m_strCurErrMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return intRes;
        }

        /// <summary>
        /// 以身份证号取参保人 (按业务类型)
        /// </summary>
        public int m_intGetPerson(string p_strIDCard)
        {
            m_objPersonInfo = null;
            m_objClinicapplyInfo = null;
            m_objSpInfo = null;
            m_objGSInfo = null;
            m_objSYInfo = null;
            if (m_intConnect() < 0) { return -1; }
            List<clsGZPJ3PersonInfo> lstPerson = null;
            List<clsGZPJ3FreezeInfo> lstFreeze = null;
            int intRes;
            switch (m_objViewer.m_strBizTypeCode)
            {
                case "11":
                    intRes = m_objGZPJ3Util.m_MZPT_Register_GetPatientByIdcard(p_strIDCard, out lstPerson, out lstFreeze, out m_objClinicapplyInfo);
                    break;
                case "61":
                    intRes = m_objGZPJ3Util.m_MZGY_Register_GetPatientByIdcard(p_strIDCard, out lstPerson, out lstFreeze);
                    break;
                case "13":
                    {
                        List<clsGZPJ3MZMXBSpInfo> lstSp = null;
                        intRes = m_objGZPJ3Util.m_MZMXB_Register_GetPatientByIdcard(m_objViewer.m_strTreatmentTypeCode, p_strIDCard, out lstPerson, out lstFreeze, out lstSp);
                        if (lstSp != null && lstSp.Count > 0) { m_objSpInfo = lstSp[0]; }
                    }
                    break;
                case "41":
                    {
                        List<clsGZPJ3MZGSInjuryorbirthInfo> lstGS = null;
                        intRes = m_objGZPJ3Util.m_MZGS_Register_GetPatientByIdcard(p_strIDCard, out lstPerson, out lstFreeze, out lstGS);
                        if (lstGS != null && lstGS.Count > 0) { m_objGSInfo = lstGS[0]; }
                    }
                    break;
                case "51":
                    {
                        List<clsGZPJ3MZSYInjuryorbirthInfo> lstSY = null;
                        intRes = m_objGZPJ3Util.m_MZSY_Register_GetPatientByIdcard(p_strIDCard, out lstPerson, out lstFreeze, out lstSY);
                        if (lstSY != null && lstSY.Count > 0) { m_objSYInfo = lstSY[0]; }
                    }
                    break;
                default:
                    MessageBox.Show("不支持的业务类型：" + m_objViewer.m_strBizTypeCode, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return -1;
            }
            if (intRes < 0 || lstPerson == null || lstPerson.Count == 0)
            {
                MessageBox.Show("获取参保人信息失败：" + clsCtl_GZPJ3APIUtil.m_strCurErrMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            m_objPersonInfo = lstPerson[0];
            return 1;
        }

        /// <summary>
        /// 门诊登记 (试算 "0" / 结算 "1")
        /// </summary>
        private int m_intRegister(string p_strSaveFlag, List<clsGZPJ3RegisterInParaFeeInfo> p_lstFeeInfo, out string p_strSerialNo, out clsGZPJ3MZRegisterOutParaPayInfo p_objPayInfo)
        {
            p_strSerialNo = string.Empty;
            p_objPayInfo = null;
            DateTime dtmNow = new clsGetCurrentTime().m_dtmDateTimeNow();
            clsGZPJ3RegisterInParaInfo objIn = new clsGZPJ3RegisterInParaInfo();
            objIn.m_str_indi_id = m_objPersonInfo.m_str_indi_id;
            objIn.m_str_sex = m_objPersonInfo.m_str_sex;
            objIn.m_str_last_balance = m_objPersonInfo.m_str_last_balance;
            objIn.m_str_ic_flag = "0";
            objIn.m_str_diagnose_date = dtmNow.ToString("yyyy-MM-dd HH:mm:ss");
            objIn.m_str_reg_date = dtmNow.ToString("yyyy-MM-dd HH:mm:ss");
            objIn.m_str_reg_staff = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
            objIn.m_str_reg_man = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            objIn.m_str_in_dept = m_objViewer.m_strDeptID;
            objIn.m_str_in_dept_name = m_objViewer.m_strDeptName;
            objIn.m_str_in_disease = m_objViewer.m_strICD10Code;
            objIn.m_str_recipe_no = m_objViewer.m_strRecipeID;
            objIn.m_str_hos_biz_serial = m_objViewer.m_strRecipeID;
            objIn.m_str_save_flag = p_strSaveFlag;
            switch (m_objViewer.m_strBizTypeCode)
            {
                case "11":
                    return m_objGZPJ3Util.m_MZPT_Register(objIn, m_objClinicapplyInfo, p_lstFeeInfo, out p_strSerialNo, out p_objPayInfo);
                case "61":
                    return m_objGZPJ3Util.m_MZGY_Register(objIn, p_lstFeeInfo, out p_strSerialNo, out p_objPayInfo);
                case "13":
                    return m_objGZPJ3Util.m_MZMXB_Register(objIn, m_objSpInfo, p_lstFeeInfo, out p_strSerialNo, out p_objPayInfo);
                case "41":
                    return m_objGZPJ3Util.m_MZGS_Register(objIn, m_objGSInfo, p_lstFeeInfo, out p_strSerialNo, out p_objPayInfo);
                case "51":
                    return m_objGZPJ3Util.m_MZSY_Register(objIn, m_objSYInfo, p_lstFeeInfo, out p_strSerialNo, out p_objPayInfo);
                default:
                    return -1;
            }
        }

        /// <summary>
        /// 试算, 确认后结算并记日志; 成功时窗体 m_blnYBFlag 为真
        /// </summary>
        public int m_intCharge()
        {
            if (m_objPersonInfo == null)
            {
                MessageBox.Show("请先读取参保人信息!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }
            DateTime dtmNow = new clsGetCurrentTime().m_dtmDateTimeNow();
            List<clsGZPJ3RegisterInParaFeeInfo> lstFeeInfo = new List<clsGZPJ3RegisterInParaFeeInfo>();
            List<clsGZPJ3MZChargeDetail_VO> lstDetail = new List<clsGZPJ3MZChargeDetail_VO>();
            int intNo = 0;
            foreach (object obj in m_objViewer.m_objChargeItemArr ?? new ArrayList())
            {
                clsOutPatientChargeItem_VO objItem = obj as clsOutPatientChargeItem_VO;
                if (objItem == null)
                {
                    continue;
                }
                intNo++;
                clsGZPJ3RegisterInParaFeeInfo objFee = new clsGZPJ3RegisterInParaFeeInfo();
                objFee.m_str_medi_item_type = objItem.YBCateCode;
                objFee.m_str_his_item_code = objItem.ItemCode;
                objFee.m_str_his_item_name = objItem.ItemName;
                objFee.m_str_standard = objItem.Standard;
                objFee.m_str_unit = objItem.Unit;
                objFee.m_str_price = objItem.Price.ToString();
                objFee.m_str_dosage = objItem.Qty.ToString();
                objFee.m_str_money = objItem.Total.ToString();
                objFee.m_str_fee_date = dtmNow.ToString("yyyy-MM-dd HH:mm:ss");
                objFee.m_str_input_date = dtmNow.ToString("yyyy-MM-dd HH:mm:ss");
                objFee.m_str_recipe_no = m_objViewer.m_strRecipeID;
                objFee.m_str_doctor_no = objItem.m_strDocId;
                objFee.m_str_doctor_name = objItem.m_strDocName;
                objFee.m_str_hos_serial = dtmNow.ToString("yyMMddHHmmss") + intNo.ToString("000");
                objFee.m_str_limitdrugstate = objItem.limitdrugstate;
                lstFeeInfo.Add(objFee);

                clsGZPJ3MZChargeDetail_VO objDetail = new clsGZPJ3MZChargeDetail_VO();
                objDetail.m_strItemCode = objItem.ItemCode;
                objDetail.m_strItemName = objItem.ItemName;
                objDetail.m_strStandard = objItem.Standard;
                objDetail.m_decPrice = objItem.Price;
                objDetail.m_decQty = objItem.Qty;
                objDetail.m_decTotal = objItem.Total;
                lstDetail.Add(objDetail);
            }
            if (lstFeeInfo.Count == 0)
            {
                MessageBox.Show("没有需要结算的费用!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }

            string strSerialNo;
            clsGZPJ3MZRegisterOutParaPayInfo objPayInfo;
            m_objViewer.m_mthShowLoading("正在试算，请稍候...");
            int intRes = m_intRegister("0", lstFeeInfo, out strSerialNo, out objPayInfo);
            m_objViewer.m_mthHideLoading();
            if (intRes < 0 || objPayInfo == null)
            {
                MessageBox.Show("试算失败：" + clsCtl_GZPJ3APIUtil.m_strCurErrMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            frmYB_GZCity_PJ3API_ChargeDetail frmDetail = new frmYB_GZCity_PJ3API_ChargeDetail();
            frmDetail.m_mthShowPayInfo(objPayInfo);
            frmDetail.ShowDialog();
            if (frmDetail.m_eumResultType != frmYB_GZCity_PJ3API_ChargeDetail.eumFormResultType.OK)
            {
                MessageBox.Show("结算被取消！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }

            m_objViewer.m_mthShowLoading("正在结算，请稍候...");
            clsGZPJ3MZRegisterOutParaPayInfo objPayInfoSave;
            intRes = m_intRegister("1", lstFeeInfo, out strSerialNo, out objPayInfoSave);
            m_objViewer.m_mthHideLoading();
            if (intRes < 0 || objPayInfoSave == null)
            {
                MessageBox.Show("结算失败：" + clsCtl_GZPJ3APIUtil.m_strCurErrMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            decimal decAll = clsInsPublic.m_decConvertObjToDecimal(objPayInfoSave.m_str_zyzje);
            decimal decAcct = clsInsPublic.m_decConvertObjToDecimal(objPayInfoSave.m_str_sbzfje);
            m_objViewer.m_blnYBFlag = true;
            m_objViewer.m_decAcctMny = decAcct;
            m_objViewer.m_decYBVal = decAll - decAcct;

            clsGZPJ3MZCharge_VO objChargeInfo = new clsGZPJ3MZCharge_VO();
            objChargeInfo.m_strRecipeID = m_objViewer.m_strRecipeID;
            objChargeInfo.m_strSerialNo = strSerialNo;
            objChargeInfo.m_strBizType = m_objViewer.m_strBizTypeCode;
            objChargeInfo.m_strTreatmentType = m_objViewer.m_strTreatmentTypeCode;
            objChargeInfo.m_strOPType = "1";
            objChargeInfo.m_strOPUserNo = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
            objChargeInfo.m_strOPUserName = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            objChargeInfo.m_strPatientName = m_objPersonInfo.m_str_name;
            objChargeInfo.m_strPatientIDCard = m_objPersonInfo.m_str_idcard;
            objChargeInfo.m_strPatientIndiID = m_objPersonInfo.m_str_indi_id;
            objChargeInfo.m_decAllAmount = decAll;
            objChargeInfo.m_decAcctAmount = decAcct;
            objChargeInfo.m_decCashAmount = frmDetail.m_decCashPay;
            objChargeInfo.m_strICDCode = m_objViewer.m_strICD10Code;
            objChargeInfo.m_strICDName = m_objViewer.m_strICD10Name;
            if (objDomain.m_lngSavePJ3MZChargeInfo(objChargeInfo, lstDetail, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) < 0)
            {
                MessageBox.Show("保存收费信息失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return 1;
        }

        /// <summary>
        /// 处方的科室与诊断 (m_lngGetRecipeInfo)
        /// </summary>
        public void m_mthLoadRecipe()
        {
            if (string.IsNullOrEmpty(m_objViewer.m_strRecipeID))
            {
                return;
            }
            DataTable dtbRecipe = null;
            DataTable dtbICD = null;
            objDomain.m_lngGetRecipeInfo(m_objViewer.m_strRecipeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbRecipe, out dtbICD);
            if (dtbRecipe != null && dtbRecipe.Rows.Count > 0)
            {
                m_objViewer.m_strDeptID = dtbRecipe.Rows[0]["diagdept_chr"].ToString();
                m_objViewer.m_strDeptName = dtbRecipe.Rows[0]["deptname_vchr"].ToString();
                m_objViewer.m_strICD10Name = dtbRecipe.Rows[0]["diag_vchr"].ToString();
            }
            if (dtbICD != null && dtbICD.Rows.Count > 0)
            {
                m_objViewer.m_strICD10Code = dtbICD.Rows[0]["icdcode_vchr"].ToString();
                m_objViewer.m_strICD10Name = dtbICD.Rows[0]["icdname_vchr"].ToString();
            }
        }

        /// <summary>
        /// 医保用户关闭
        /// </summary>
        public void m_mthDispose()
        {
            if (m_objGZPJ3Util != null)
            {
                m_objGZPJ3Util.m_mthDispose();
            }
        }
    }
}
