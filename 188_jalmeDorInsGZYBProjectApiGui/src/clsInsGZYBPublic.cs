/*
 * Runs Guangzhou medical-insurance settlement and its cancellation for outpatient and inpatient
 * charging, and looks up patient identity from electronic-credential QR codes. The charge and
 * cancel methods read the ';'-separated pay-type ID lists from system parameters 0038 and 0039 and
 * load the local insurance records through clsDcl_Common. They then drive modal forms and send
 * numbered requests through YBProjectApiProvider: 2303 trial settlement, 2304 settlement,
 * 2208/2305/2205/2202 reversals and the 1101 person query. Where a record carries a non-empty
 * INSUPLC_ADMDVS, that region code is set on the provider before its requests are sent. Charge
 * results come back in a clsInsChargeReturn_VO out value, with 1 for a usable settlement and -1
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Ins.GZYBProjectApi.Gui;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    /// <summary>
    /// Description: 广州市 医保收费
    /// Modify History: 
    ///                 按全国医保云平台要求改造
    /// </summary>
    public class clsInsGZYBPublic
    {

        #region 变量区域

        /// <summary>
        /// Both lists are rebuilt from parameters 0038 and 0039 at the start of each charge call,
        /// so they hold the parameter values as they were at that call; m_mthInsChargeCancel reads
        /// the same parameters into locals instead of these fields.
        /// </summary>
        List<string> GZYBPayIDArr1 = null;//存储广州市医保身份类型ID

        List<string> GZYBPayIDArr2 = null;//存储南沙区医保身份类型ID

        #endregion

        #region 构造函数

        /// <summary>
        /// 医保接口工具类构造函数
        /// </summary>
        public clsInsGZYBPublic()
        { }

        #endregion

        #region 方法

        /// <summary>
        /// 门诊结算
        /// </summary>
        /// <param name="p_strPaytype">病人身份ID</param>
        /// <param name="p_objInsPatientVO">病人信息类</param>
        /// <param name="p_objInsOutChargeVO">门诊处方类</param>
        /// <param name="p_ChargeItemArr"></param>
        /// <param name="p_objtInsReturnVO">结算反馈结果</param>
        /// <returns>医保结果</returns>
        public long m_lngInsGZYBCharge_MZ(string p_strPaytype, clsInsPatient_VO p_objInsPatientVO,
            clsInsOutCharge_VO p_objInsOutChargeVO, System.Collections.ArrayList p_ChargeItemArr, out clsInsChargeReturn_VO p_objInsReturnVO)
        {
            // Stays -1 on every path that does not assign it, including a pay type outside both
            // lists and a new-charge form closed without OK.
            long result = -1;
            // The out value is created first and given the prescription total, so callers always
            // receive an object, even on early -1 returns where only some fields are filled.
            p_objInsReturnVO = new clsInsChargeReturn_VO();
            p_objInsReturnVO.m_decTotalMny = p_objInsOutChargeVO.m_decTotalMny;
            // s_lstGettoken splits the parameter value on ';'; a pay-type ID must equal one token
            // exactly to count as city insurance.
            GZYBPayIDArr1 = clsInsPublic.s_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0038", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            GZYBPayIDArr2 = clsInsPublic.s_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0039", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');

            clsDcl_Common dcl = new clsDcl_Common();
            // Only pay types found in either list reach the insurance flow; any other type gets a
            // warning and the -1 from result, with no amounts set besides m_decTotalMny.
            if (GZYBPayIDArr1.Contains(p_strPaytype) || GZYBPayIDArr2.Contains(p_strPaytype))
            {
                YBProjectApiProvider ybInterface = new YBProjectApiProvider();
                DataTable dtResult = null;
                CardInfo cardInfo = null;//大病统筹卡
                // Looks up an existing insurance settlement by prescription ID with an empty
                // second key; a non-empty table means this prescription was already settled, so
                // the code offers to load it instead of settling again.
                dcl.m_lngGetYBZYChargeRecord(p_objInsOutChargeVO.m_strRecipeID, "", out dtResult);

                //是否已经做过医保结算
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    // Declining the prompt returns -1 with zeroed amounts and JYDJH set to "0"
                    // rather than an empty string.
                    if (System.Windows.Forms.MessageBox.Show("该处方已经做过医保结算，是否加载结算信息？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                    {
                        p_objInsReturnVO.m_objYBChargeVO = new clsYBCharge_VO();
                        p_objInsReturnVO.m_objYBChargeVO.SBZFJE = "0";
                        p_objInsReturnVO.m_objYBChargeVO.YYFDJE = "0";
                        p_objInsReturnVO.m_objYBChargeVO.JYDJH = "0";
                        p_objInsReturnVO.m_decSubMny = 0.00M;
                        p_objInsReturnVO.m_decAcctMny = 0.00M;
                        return -1;
                    }
                    // Only the first settlement row is used; its MDTRT_ID is passed on as the
                    // registration number to the detail form and to the cancel request.
                    DataRow dr = dtResult.Rows[0];
                    string mdtrt_id = dr["MDTRT_ID"].ToString();//就医登记号

                    string insuplc_admdvs = "";
                    // The region override applies only when the column exists and holds a
                    // non-empty value; otherwise the provider keeps whatever insuplc_admdvs it was
                    // created with.
                    if (dr.Table.Columns.Contains("INSUPLC_ADMDVS"))
                    {
                        insuplc_admdvs = dr["INSUPLC_ADMDVS"].ToString();
                    }
                    if (!string.IsNullOrEmpty(insuplc_admdvs)) ybInterface.insuplc_admdvs = insuplc_admdvs;

                    // The detail form is shown modally, and its m_eumResultType after closing
                    // decides between cancelling the settlement, reusing it, or returning
                    // defaults.
                    frmYBChargeDetail ybChargeForm = new frmYBChargeDetail();
                    ybChargeForm.m_mthShowUnCharegePayInfo_ZY(mdtrt_id,dtResult.Rows[0]);
                    ybChargeForm.ShowDialog();


                    // In this method cardInfo is never read from a card, so hcard_basinfo and
                    // hcard_chkinfo go out as null; setl_id and PSN_NO come from the stored
                    // settlement row.
                    if (ybChargeForm.m_eumResultType == frmYBChargeDetail.eumFormResultType.YBUnCharege)
                    {
                        //取消门诊结算  2208 门诊特慢病费用撤销
                        RequestApi2208_Vo requestApi2208 = new RequestApi2208_Vo()
                        {
                            mdtrtinfo = new RequestApi2208_mdtrtinfo_Vo()
                            {
                                setl_id = dr["setl_id"].ToString(),
                                mdtrt_id = mdtrt_id,
                                psn_no = dr["PSN_NO"].ToString(),//人员编号
                                mdtrt_cert_type = "02",//就诊凭证类型 
                                mdtrt_mode = "0",//就诊模式 
                                mdtrt_cert_no = "",//就诊凭证编号 
                                hcard_basinfo = cardInfo?.pOutBuff,//卡基本信息 
                                hcard_chkinfo = cardInfo?.pSignBuff,//卡验证信息 
                            }
                        };
                        // A non-zero infcode returns -1 before the local flow table is touched, so
                        // a failed remote cancel leaves local records as they were.
                        ResponseYBApiData<ResponseApi2208_Vo> response2208 = ybInterface.Excute<RequestApi2208_Vo, ResponseApi2208_Vo>(requestApi2208);
                        if (response2208.infcode != 0)
                        {
                            UtilHelper.ShowWarn($"{requestApi2208.infno}取消医保结算接口调用失败：{response2208.err_msg}");
                            return -1;
                        }

                        //修改医保流水表
                        long ret = dcl.m_mthUpdateCancelCharge(p_objInsOutChargeVO.m_strRecipeID, mdtrt_id);
                        // After a successful cancel this branch does not return; control falls to
                        // the end of the method, which returns result, still -1, without assigning
                        // m_objYBChargeVO.
                        UtilHelper.ShowOk("取消医保结算成功");

                    }
                    else if (ybChargeForm.m_eumResultType == frmYBChargeDetail.eumFormResultType.OK)
                    {
                        // Reusing an existing settlement takes the insured and cash amounts from
                        // the form rather than recomputing them from the prescription total.
                        p_objInsReturnVO.m_objYBChargeVO = new clsYBCharge_VO();
                        p_objInsReturnVO.m_objYBChargeVO.SBZFJE = ybChargeForm.m_decAcctMny.ToString(); //医保支付金额
                        p_objInsReturnVO.m_objYBChargeVO.YYFDJE = "0"; //医院负担金额
                        p_objInsReturnVO.m_objYBChargeVO.JYDJH = mdtrt_id;//交易登记号
                        p_objInsReturnVO.m_decSubMny = ybChargeForm.m_decCashPay; //病人实际支付金额
                        p_objInsReturnVO.m_decAcctMny = ybChargeForm.m_decAcctMny;//医保卡账户支付
                        return 1;
                    }
                    else
                    {
                        //返回默认数据
                        p_objInsReturnVO.m_objYBChargeVO = new clsYBCharge_VO();
                        // Any other form result, such as closing it without choosing, returns -1
                        // with zeroed amounts and an empty JYDJH.
                        p_objInsReturnVO.m_objYBChargeVO.SBZFJE = "0"; //医保支付金额
                        p_objInsReturnVO.m_objYBChargeVO.YYFDJE = "0"; //医院负担金额
                        p_objInsReturnVO.m_objYBChargeVO.JYDJH = "";
                        p_objInsReturnVO.m_decSubMny = 0.00M; //病人实际支付金额
                        p_objInsReturnVO.m_decAcctMny = 0.00M;//医保卡账户支付
                        return -1;
                    }

                }
                else
                {
                    // With no prior settlement, the outpatient charge form does the settlement
                    // itself, given the charge item list and the patient's card number, ID card,
                    // prescription ID and total.
                    frmYBOpdCharge f = new frmYBOpdCharge();
                    f.m_objChargeItemArr = p_ChargeItemArr;

                    f.UserData.CardNo = p_objInsPatientVO.m_strPatientCardNO;
                    f.UserData.IDCardNo = p_objInsPatientVO.m_strIDCardNO;
                    //增加处方号和金额
                    f.UserData.RecipeID = p_objInsOutChargeVO.m_strRecipeID;
                    f.UserData.RecipeTotalMny = p_objInsOutChargeVO.m_decTotalMny;
                    // Only an OK close counts as a settlement; mdtrt_id is read back from the
                    // form's UserData afterwards.
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        p_objInsReturnVO.m_strMessage = "广州市云api医保";
                        p_objInsReturnVO.m_objYBChargeVO = new clsYBCharge_VO();
                        // m_decYBVal is treated as the patient's cash share, so the insured part
                        // is the total minus it: for a total of 100 and m_decYBVal of 30, SBZFJE
                        // is "70", m_decSubMny 30 and m_decAcctMny 70.
                        p_objInsReturnVO.m_objYBChargeVO.SBZFJE = (p_objInsOutChargeVO.m_decTotalMny - f.m_decYBVal).ToString(); //医保支付金额
                        p_objInsReturnVO.m_objYBChargeVO.YYFDJE = "0"; //医院负担金额
                        p_objInsReturnVO.m_objYBChargeVO.JYDJH = f.UserData.mdtrt_id;//交易登记号
                        p_objInsReturnVO.m_decSubMny = f.m_decYBVal; //病人实际支付金额
                        p_objInsReturnVO.m_decAcctMny = p_objInsOutChargeVO.m_decTotalMny - f.m_decYBVal;//医保卡账户支付
                        result = 1;
                    }
                    else
                    {
                        result = -1;
                    }
                }
            }
            else
            {
                // The warning names the two parameters because the pay type matched neither list.
                UtilHelper.ShowWarn("本次就诊的患者身份不属于市医保身份，请检查参数0038/0039");
            }
            return result;
        }

        /// <summary>
        /// 住院结算
        /// </summary>
        /// <param name="p_strPaytype">病人身份ID</param>
        /// <param name="p_objInsPatientVO">病人信息类</param>
        /// <param name="p_objInsOutChargeVO">住院报销结算类</param>
        /// <param name="p_DtChargeFeeDetail">本次结算的记账明细</param>
        /// <param name="p_objtInsReturnVO">结算反馈结果</param>
        /// <returns>医保结果</returns>
        public long m_lngInsGZYBCharge_ZY(string p_strPaytype, clsInsPatient_VO p_objInsPatientVO,
            clsInsOutCharge_VO p_objInsOutChargeVO, DataTable p_DtChargeFeeDetail, out clsInsChargeReturn_VO p_objInsReturnVO)
        {
            // Inpatient settlement refreshes the same pay-type fields, but whether it proceeds is
            // decided by the insurance registration record found for the register ID.
            this.GZYBPayIDArr1 = clsInsPublic.s_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0038", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            this.GZYBPayIDArr2 = clsInsPublic.s_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0039", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            bool is_upload = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1141", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            p_objInsReturnVO = new clsInsChargeReturn_VO();
            clsDcl_Common dcl = new clsDcl_Common();
            YBProjectApiProvider ybInterface = new YBProjectApiProvider();
            DataTable dt = null;
            // Loads the admission insurance registrations for this stay; an empty result ends in a
            // warning and a zeroed -1 return in the outer else.
            dcl.m_lngGetGZApiRegisterRecord(p_objInsOutChargeVO.m_strRegisterID, out dt);

            //先进行判断医保是否做过医保入院登记，如果做过才进行以下操作，否则提示
            if (dt != null && dt.Rows.Count > 0)
            {
                //1.调用医保试算接口进行医保试算
                #region 获取医保登记ID
                decimal totalMny; CardInfo cardInfo = null;
                // By default the first registration row is used.
                DataRow dr = dt.Rows[0];
                //允许住院病人进行多次医保登记时，需手动选择某一次的医保登记ID
                if (UtilHelper.m_blKHXThjalriria())
                {
                    // The operator picks a row only when m_blKHXThjalriria allows several
                    // registrations per stay and more than one row exists; with a single row no
                    // prompt appears.
                    if (dt.Rows.Count > 1)
                    {
                        // A null from the chooser means no row was confirmed, which aborts with
                        // zeroed amounts.
                        dr = m_mthSelectRecord_Charge(dt);
                        if (dr == null)
                        {
                            UtilHelper.ShowWarn("请选择某条记录后，再进行操作");
                            p_objInsReturnVO.m_objYBChargeVO = new clsYBCharge_VO();
                            p_objInsReturnVO.m_objYBChargeVO.SBZFJE = "0"; //医保支付金额
                            p_objInsReturnVO.m_objYBChargeVO.YYFDJE = "0"; //医院负担金额
                            p_objInsReturnVO.m_objYBChargeVO.JYDJH = "";
                            p_objInsReturnVO.m_decSubMny = 0.00M; //病人实际支付金额
                            p_objInsReturnVO.m_decAcctMny = 0.00M;//医保卡账户支付
                            return -1;
                        }
                    }
                }
                #endregion

                #region 组装入参
                // JYDJH_VCHR of the chosen row serves as mdtrt_id for the form and the settlement
                // records below.
                string mdtrt_id = dr["JYDJH_VCHR"].ToString();//就医登记号
                totalMny = 0.00M;
                // The fee total sent to insurance covers only detail rows whose sendflag_int is
                // "1", not p_objInsOutChargeVO.m_decTotalMny; an empty table or one with no such
                // rows sends "0.00".
                p_DtChargeFeeDetail.AsEnumerable().Cast<DataRow>().Where(p => p["sendflag_int"].ToString() == "1").ToList().ForEach(p =>
                {
                    // Each line is rounded to two places before adding, so unit prices 2.50 × 3
                    // and 1.20 × 2 give 7.50 + 2.40 = 9.90.
                    totalMny += UtilHelper.m_decRound(UtilHelper.m_decConvertObjToDecimal(p["unitprice_dec"]) * UtilHelper.m_decConvertObjToDecimal(p["amount_dec"]), 2);
                });

                string insuplc_admdvs = "";
                if (dr.Table.Columns.Contains("INSUPLC_ADMDVS"))
                {
                    insuplc_admdvs = dr["INSUPLC_ADMDVS"].ToString();
                }
                if (!string.IsNullOrEmpty(insuplc_admdvs)) ybInterface.insuplc_admdvs = insuplc_admdvs;
                #endregion

                //是否已做医保入院登记
                if (dr["pstatus_int"].ToString() == "2")
                {
                    #region 医保试算
                    //查询医保用户身份信息
                    var queryData = new UserSettlementData()
                    {
                        mdtrt_cert_type = "02",
                        mdtrt_cert_no = p_objInsPatientVO.m_strIDCardNO,
                        psn_cert_type = "01",
                    };
                    // The card is read before the trial request so its basic and check info travel
                    // with 2303.
                    cardInfo = ybInterface.GetCardInfo();

                    //调用医保预结算接口
                    string mid_setl_flag = "0";
                    //3.1.医保预结算

                    RequestApi2303_Vo request2303 = new RequestApi2303_Vo();
                    // The trial uses the ID card number with certificate type "02", plus person
                    // number AAC001, insurance type BKA006 and medical type AKA130 from the
                    // registration row, with account use off.
                    request2303.data = new RequestApi2303_mdtrtinfo_Vo()
                    {
                        psn_no = dr["AAC001"].ToString(),
                        mdtrt_cert_type = queryData.mdtrt_cert_type,
                        mdtrt_cert_no = queryData.mdtrt_cert_no,
                        medfee_sumamt = totalMny.ToString("0.00"),
                        mdtrt_id = dr["JYDJH_VCHR"].ToString(),
                        insutype = dr["BKA006"].ToString(),
                        med_type = dr["AKA130"].ToString(),
                        acct_used_flag = "0",
                        psn_setlway = "01",
                        mid_setl_flag = mid_setl_flag,
                        order_no = "",
                        mdtrt_mode = "0",
                        hcard_basinfo = cardInfo?.pOutBuff,//卡基本信息 
                        hcard_chkinfo = cardInfo?.pSignBuff,//卡验证信息 

                    };
                    ResponseYBApiData<ResponseApi2303_Vo> result = null;
                    // The 2303 call runs inside the WaittingForWork callback, and its response is
                    // captured into result for the check below.
                    WaittingUI.WaittingForWork("正在调用医保试算接口，请稍后", (o) =>
                    {
                        result = ybInterface.Excute<RequestApi2303_Vo, ResponseApi2303_Vo>(request2303);
                    });

                    // A failed trial returns -1 without filling the out value's amounts.
                    if (result.infcode != 0)
                    {
                        UtilHelper.ShowWarn($"调用{request2303.infno}医保预结算失败。{Environment.NewLine}{result.err_msg}");
                        return -1;
                    }
                    #endregion

                    //1.4弹出医保结算信息界面
                    frmYBChargeDetail ybChargeForm = new frmYBChargeDetail();
                    // The trial output fills the detail form, which supplies m_decAcctMny and the
                    // chosen action: confirm, scan an e-credential, or neither.
                    ybChargeForm.m_mthShowPayInfo_ZY(mdtrt_id, result.output);
                    ybChargeForm.ShowDialog();
                    if (ybChargeForm.m_eumResultType == frmYBChargeDetail.eumFormResultType.OK ||
                        ybChargeForm.m_eumResultType == frmYBChargeDetail.eumFormResultType.ScanYBECredntials)
                    {
                        // Scanning an e-credential switches to certificate type "01" with the
                        // scanned QR code, and GetYBPatientInfo refreshes queryData by ref before
                        // settlement.
                        if (ybChargeForm.m_eumResultType == frmYBChargeDetail.eumFormResultType.ScanYBECredntials)
                        {
                            queryData.mdtrt_cert_no = ybChargeForm.QRCode;
                            queryData.mdtrt_cert_type = "01";
                            // If that lookup fails, -1 is returned, but the amounts from the trial
                            // form are still written to the out value.
                            if (ybInterface.GetYBPatientInfo(ref queryData) < 0)
                            {
                                p_objInsReturnVO.m_objYBChargeVO = new clsYBCharge_VO();
                                p_objInsReturnVO.m_objYBChargeVO.SBZFJE = ybChargeForm.m_decAcctMny.ToString(); //医保支付金额
                                p_objInsReturnVO.m_objYBChargeVO.YYFDJE = "0"; //医院负担金额
                                p_objInsReturnVO.m_objYBChargeVO.JYDJH = mdtrt_id;
                                p_objInsReturnVO.m_decSubMny = p_objInsOutChargeVO.m_decTotalMny - ybChargeForm.m_decAcctMny; //病人实际支付金额
                                p_objInsReturnVO.m_decAcctMny = ybChargeForm.m_decAcctMny;//医保卡账户支付
                                return -1;
                            }
                        }

                        // The card is read again so the final request carries card info taken
                        // after the form step.
                        cardInfo = ybInterface.GetCardInfo();

                        // Every fee detail row's chargeitemid_chr is passed on, not only the rows
                        // with sendflag_int "1".
                        List<string> invoice_sprt_sn = p_DtChargeFeeDetail.AsEnumerable().Select(row => row.Field<string>("chargeitemid_chr")).ToList();//本次结算的收费项目ID
                        //查看本次发药中带有追溯码的药品个数
                        DataTable pdt = new DataTable();
                        // Returns the drug rows among those items that need traceability codes; a
                        // null or empty result leaves the count at zero.
                        dcl.m_lngGetIpdRegDetail(p_objInsOutChargeVO.m_strRegisterID, invoice_sprt_sn, out pdt);
                        int minpacunt_drug_trac_cnt = 0; //具有追溯码的最小药品数量
                        if (pdt != null && pdt.Rows.Count > 0)
                        {
                            for (int i = 0; i < pdt.Rows.Count; i++)
                            {
                                // Each drug needs one code per started package: amount 25 with
                                // packqty 10 gives 2.5, rounded up to 3. Each count is also
                                // written to the log.
                                int cnt = (int)Math.Ceiling(Convert.ToDecimal(pdt.Rows[i]["amount_dec"].ToString()) / UtilHelper.m_decConvertObjToDecimal(pdt.Rows[i]["packqty_dec"].ToString()));
                                minpacunt_drug_trac_cnt += cnt;
                                clsLogger.Error($"项目ID：{pdt.Rows[i]["itemid_chr"].ToString()} {pdt.Rows[i]["itemname_vchr"].ToString()} 应上传追溯码数量：{cnt}");
                            }
                        }
                        RequestApi2304_Vo ybcharge_Vo = new RequestApi2304_Vo();
                        // Same fields as the trial, plus the traceability total, which is sent as
                        // an empty string when no drug needs codes.
                        ybcharge_Vo.mdtrtinfo = new RequestApi2304_mdtrtinfo_Vo()
                        {
                            psn_no = dr["AAC001"].ToString(),
                            mdtrt_cert_type = queryData.mdtrt_cert_type,
                            mdtrt_cert_no = queryData.mdtrt_cert_no,
                            medfee_sumamt = totalMny.ToString("0.00"),
                            mdtrt_id = dr["JYDJH_VCHR"].ToString(),
                            insutype = dr["BKA006"].ToString(),
                            med_type = dr["AKA130"].ToString(),
                            acct_used_flag = "0",
                            psn_setlway = "01",
                            mid_setl_flag = mid_setl_flag,
                            invono = "",
                            order_no = "",
                            mdtrt_mode = "0",
                            hcard_basinfo = cardInfo?.pOutBuff,//卡基本信息 
                            hcard_chkinfo = cardInfo?.pSignBuff,//卡验证信息 
                            minpacunt_drug_trac_cnt = minpacunt_drug_trac_cnt > 0 ? minpacunt_drug_trac_cnt.ToString() : "",
                        };

                        ResponseYBApiData<ResponseApi2304_Vo> ybchargeResponse = null;
                        // The 2304 settlement runs inside WaittingForWork; a non-zero infcode
                        // returns -1 before anything is stored locally.
                        WaittingUI.WaittingForWork("正在调用医保接口，请稍后", (o) =>
                        {
                            ybchargeResponse = ybInterface.Excute<RequestApi2304_Vo, ResponseApi2304_Vo>(ybcharge_Vo);
                        });

                        if (ybchargeResponse.infcode != 0)
                        {
                            UtilHelper.ShowWarn($"调用{ybcharge_Vo.infno}医保结算失败。{Environment.NewLine}{ybchargeResponse.err_msg}");
                            return -1;
                        }

                        // Amounts come from the trial form, not the 2304 response: a total of 1000
                        // with m_decAcctMny 800 gives m_decSubMny 200.
                        p_objInsReturnVO.m_objYBChargeVO = new clsYBCharge_VO();
                        p_objInsReturnVO.m_objYBChargeVO.SBZFJE = ybChargeForm.m_decAcctMny.ToString(); //医保支付金额
                        p_objInsReturnVO.m_objYBChargeVO.YYFDJE = "0"; //医院负担金额
                        p_objInsReturnVO.m_objYBChargeVO.JYDJH = mdtrt_id;
                        p_objInsReturnVO.m_objYBChargeVO.JSRQ = DateTime.Now.ToString("yyyy-MM-dd");//结算日期
                        p_objInsReturnVO.m_decSubMny = p_objInsOutChargeVO.m_decTotalMny - ybChargeForm.m_decAcctMny; //病人实际支付金额
                        p_objInsReturnVO.m_decAcctMny = ybChargeForm.m_decAcctMny;//医保卡账户支付

                        // The 2304 output is saved against the register ID; a non-positive result
                        // returns -1 even though the remote settlement call has already returned
                        // success.
                        long ret1 = dcl.m_lngSaveYBApiChargeInfo(p_objInsOutChargeVO.m_strRegisterID, 2, ybchargeResponse.output);
                        if (ret1 > 0)
                        {
                            UtilHelper.ShowOk("住院医保结算成功。");
                            return 1;
                        }
                        else
                        {
                            UtilHelper.ShowWarn("住院医保结算失败。");
                            return -1;
                        }
                    }
                    else
                    {
                        // Closing the detail form without confirming after a successful trial
                        // returns -1 but still passes back the trial amounts.
                        p_objInsReturnVO.m_objYBChargeVO = new clsYBCharge_VO();
                        p_objInsReturnVO.m_objYBChargeVO.SBZFJE = ybChargeForm.m_decAcctMny.ToString(); //医保支付金额
                        p_objInsReturnVO.m_objYBChargeVO.YYFDJE = "0"; //医院负担金额
                        p_objInsReturnVO.m_objYBChargeVO.JYDJH = mdtrt_id;
                        p_objInsReturnVO.m_decSubMny = p_objInsOutChargeVO.m_decTotalMny - ybChargeForm.m_decAcctMny; //病人实际支付金额
                        p_objInsReturnVO.m_decAcctMny = ybChargeForm.m_decAcctMny;//医保卡账户支付
                        return -1;
                    }
                }
                else if (dr["pstatus_int"].ToString() == "3")
                {
                    mdtrt_id = dr["JYDJH_VCHR"].ToString();//就医登记号
                    // dt is reused for the settlement records of this register ID and mdtrt_id; if
                    // none exist, control drops to the zeroed -1 return at the end of the method.
                    dcl.m_lngGetYBZYChargeRecord(p_objInsOutChargeVO.m_strRegisterID, mdtrt_id, out dt);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        frmYBChargeDetail ybChargeForm = new frmYBChargeDetail();
                        // Only the first settlement row is shown and used for the cancel request.
                        ybChargeForm.m_mthShowUnCharegePayInfo_ZY(mdtrt_id, dt.Rows[0]);
                        ybChargeForm.ShowDialog();

                        if (ybChargeForm.m_eumResultType == frmYBChargeDetail.eumFormResultType.YBUnCharege)
                        {
                            // The 2305 reversal takes mdtrt_id, setl_id and psn_no from the stored
                            // settlement row, not from the registration row.
                            RequestApi2305_Vo requestApi2305 = new RequestApi2305_Vo()
                            {
                                mdtrtinfo = new RequestApi2305_mdtrtinfo_Vo()
                                {
                                    mdtrt_id = dt.Rows[0]["mdtrt_id"].ToString(),
                                    setl_id = dt.Rows[0]["setl_id"].ToString(),
                                    psn_no = dt.Rows[0]["psn_no"].ToString()
                                }
                            };

                            // Failure returns before any local update, so the registration status
                            // and the flow table stay unchanged.
                            ResponseYBApiData<ResponseApi2305_Vo> response2305 = ybInterface.Excute<RequestApi2305_Vo, ResponseApi2305_Vo>(requestApi2305);
                            if (response2305.infcode != 0)
                            {
                                UtilHelper.ShowWarn($"{requestApi2305.infno}撤销出院登记接口调用失败：{response2305.err_msg}");
                                return -1;
                            }

                            //修改住院医保登记表
                            long ret = dcl.m_lngModifyZYYBRegisterStatus(p_objInsOutChargeVO.m_strRegisterID, dt.Rows[0]["mdtrt_id"].ToString(), "2");

                            //修改医保流水表
                            ret = dcl.m_mthUpdateCancelCharge(p_objInsOutChargeVO.m_strRegisterID, mdtrt_id);
                            // Before this message the registration update is passed "2", matching
                            // the status the trial-settlement branch looks for, and the flow table
                            // is marked cancelled; the method then falls through to the zeroed -1
                            // return.
                            UtilHelper.ShowOk("取消医保结算成功");
                        }
                        else if (ybChargeForm.m_eumResultType == frmYBChargeDetail.eumFormResultType.OK)
                        {
                            // Keeping the existing settlement returns 1 with amounts taken from
                            // the form.
                            p_objInsReturnVO.m_objYBChargeVO = new clsYBCharge_VO();
                            p_objInsReturnVO.m_objYBChargeVO.SBZFJE = ybChargeForm.m_decAcctMny.ToString(); //医保支付金额
                            p_objInsReturnVO.m_objYBChargeVO.YYFDJE = "0"; //医院负担金额
                            p_objInsReturnVO.m_objYBChargeVO.JYDJH = mdtrt_id;
                            p_objInsReturnVO.m_decSubMny = p_objInsOutChargeVO.m_decTotalMny - ybChargeForm.m_decAcctMny; //病人实际支付金额
                            p_objInsReturnVO.m_decAcctMny = ybChargeForm.m_decAcctMny;//医保卡账户支付
                            return 1;
                        }
                        else
                        {
                            //返回默认数据
                            p_objInsReturnVO.m_objYBChargeVO = new clsYBCharge_VO();
                            p_objInsReturnVO.m_objYBChargeVO.SBZFJE = "0"; //医保支付金额
                            p_objInsReturnVO.m_objYBChargeVO.YYFDJE = "0"; //医院负担金额
                            p_objInsReturnVO.m_objYBChargeVO.JYDJH = "";
                            p_objInsReturnVO.m_decSubMny = 0.00M; //病人实际支付金额
                            p_objInsReturnVO.m_decAcctMny = 0.00M;//医保卡账户支付
                            return -1;
                        }
                    }
                }
                else
                {
                    // Reached when a registration exists but its status is neither "2" nor "3".
                    UtilHelper.ShowWarn("该病人身份没有做医保出院操作，请先到医保管理界面做完相关流程");
                    p_objInsReturnVO.m_objYBChargeVO = new clsYBCharge_VO();
                    p_objInsReturnVO.m_objYBChargeVO.SBZFJE = "0"; //医保支付金额
                    p_objInsReturnVO.m_objYBChargeVO.YYFDJE = "0"; //医院负担金额
                    p_objInsReturnVO.m_objYBChargeVO.JYDJH = "";
                    p_objInsReturnVO.m_decSubMny = 0.00M; //病人实际支付金额
                    p_objInsReturnVO.m_decAcctMny = 0.00M;//医保卡账户支付
                    return -1;
                }
            }
            else
            {
                UtilHelper.ShowWarn("该病未做医保登记，请先到医保管理界面做完相关流程");
                p_objInsReturnVO.m_objYBChargeVO = new clsYBCharge_VO();
                p_objInsReturnVO.m_objYBChargeVO.SBZFJE = "0"; //医保支付金额
                p_objInsReturnVO.m_objYBChargeVO.YYFDJE = "0"; //医院负担金额
                p_objInsReturnVO.m_objYBChargeVO.JYDJH = "";
                p_objInsReturnVO.m_decSubMny = 0.00M; //病人实际支付金额
                p_objInsReturnVO.m_decAcctMny = 0.00M;//医保卡账户支付
                return -1;
            }



            // Reached only from the status "3" branch, either after a successful cancel or when no
            // settlement record was found. In both cases the out values are zeroed and -1 is
            // returned.
            p_objInsReturnVO.m_objYBChargeVO = new clsYBCharge_VO();
            p_objInsReturnVO.m_objYBChargeVO.SBZFJE = "0"; //医保支付金额
            p_objInsReturnVO.m_objYBChargeVO.YYFDJE = "0"; //医院负担金额
            p_objInsReturnVO.m_objYBChargeVO.JYDJH = "";
            p_objInsReturnVO.m_decSubMny = 0.00M; //病人实际支付金额
            p_objInsReturnVO.m_decAcctMny = 0.00M;//医保卡账户支付
            return -1;
        }

        /// <summary>
        /// 多次医保登记操作发药窗口多次弹出医保登记选择框
        /// </summary>
        /// <param name="dtSource"></param>
        /// <returns></returns>
        private DataRow m_mthSelectRecord_Charge(DataTable dtSource)
        {
            // Builds a display-only table from the registrations, shows it in a chooser, and maps
            // the chosen row back to the source row by registration number.
            DataRow drResult = null;
            DataTable dt = new DataTable();
            dt.Columns.Add("就医登记号", typeof(string));
            dt.Columns.Add("登记时间", typeof(string));
            dt.Columns.Add("结算状态", typeof(string));
            dt.Columns.Add("结算ID", typeof(string));
            dt.Columns.Add("结算时间", typeof(string));

            DataRow drTemp;
            foreach (DataRow dr in dtSource.Rows)
            {
                drTemp = dt.NewRow();
                drTemp["就医登记号"] = dr["jydjh_vchr"].ToString();
                // OPRECORD_DAT must parse as a date; a value Convert.ToDateTime cannot read throws
                // here.
                drTemp["登记时间"] = Convert.ToDateTime(dr["OPRECORD_DAT"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                // chargetype "1" shows as settled; any other value, including empty, shows as
                // unsettled.
                drTemp["结算状态"] = dr["chargetype"].ToString() == "1" ? "已结算" : "未结算";
                drTemp["结算ID"] = dr["setl_id"].ToString();//结算ID
                drTemp["结算时间"] = dr["setl_time"].ToString();//结算时间
                dt.Rows.Add(drTemp);
            }
            frmYBMultiRecChoose frmMultiRecChoose = new frmYBMultiRecChoose();
            frmMultiRecChoose.m_mthSetInfo("记录预览", dt, null, false);
            frmMultiRecChoose.ShowDialog();
            if (frmMultiRecChoose.m_eumResultType == frmYBMultiRecChoose.eumFormResultType.OK)
            {
                // Matching is by jydjh_vchr; if two source rows share a number, the first is
                // returned.
                var dr = dtSource.AsEnumerable().Where(p => p["jydjh_vchr"].ToString() == frmMultiRecChoose.m_drwSelectRow["就医登记号"].ToString()).ToList();
                drResult = dr[0];
            }
            else
            {
                // Any result other than OK returns null, which the caller treats as no selection.
                return null;
            }
            return drResult;
        }

        /// <summary>
        /// 医保结算取消
        /// </summary>
        /// <param name="p_strPaytype"></param>
        /// <param name="p_objCancelVO"></param>
        public void m_mthInsChargeCancel(string p_strPaytypeID, clsInsChargeCancel_VO p_objCancelVO)
        {
            bool isShow = true; //是否显示弹框
            // Same pay-type check as the charge methods, using local lists.
            var PayIDArr1 = clsInsPublic.s_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0038", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            var PayIDArr2 = clsInsPublic.s_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0039", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            if ((PayIDArr1.Contains(p_strPaytypeID) || PayIDArr2.Contains(p_strPaytypeID)))
            {
                DataTable dtResult = null;
                clsDcl_Common objDomain = new clsDcl_Common();
                WaittingUI.WaittingForWork("正在取消医保结算，请稍候...", (o) =>
                {
                    // Settlement records are looked up by m_strChargeNO; if none are found, the
                    // method ends without a message.
                    objDomain.m_lngGetYBZYChargeRecord(p_objCancelVO.m_strChargeNO, "", out dtResult);
                });
                if (!dtResult.IsNullOrEmpty()) //是否已经做过医保结算
                {
                    DataRow dr = dtResult.Rows[0];
                    string mdtrt_id = dr["MDTRT_ID"].ToString();//就医登记号

                    //设置参保地医保区划
                    YBProjectApiProvider ybInterface = new YBProjectApiProvider();
                    // Here the column is checked under the lower-case name, and whitespace-only
                    // values are skipped as well as empty ones.
                    if (dtResult.Columns.Contains("insuplc_admdvs"))
                    {
                        if (!string.IsNullOrWhiteSpace(dr["insuplc_admdvs"].ToString()))
                        {
                            ybInterface.insuplc_admdvs = dr["insuplc_admdvs"].ToString();
                        }
                    }

                    #region 取消结算
                    RequestApi2208_Vo requestApi2208 = new RequestApi2208_Vo();
                    string baseInfo = string.Empty;
                    string authenticateInfo = string.Empty;
                    baseInfo = "";
                    authenticateInfo = "";

                    // Unlike the outpatient charge path, the card fields are sent as empty
                    // strings.
                    requestApi2208.mdtrtinfo = new RequestApi2208_mdtrtinfo_Vo()
                    {
                        setl_id = dr["setl_id"].ToString(),
                        mdtrt_id = mdtrt_id,
                        psn_no = dr["PSN_NO"].ToString(),//人员编号
                        mdtrt_cert_type = "02",//就诊凭证类型 
                        mdtrt_mode = "0",//就诊模式 
                        mdtrt_cert_no = "",//就诊凭证编号 
                        hcard_basinfo = baseInfo,//卡基本信息 
                        hcard_chkinfo = authenticateInfo,//卡验证信息 
                    };

                    ResponseYBApiData<ResponseApi2208_Vo> result = null;
                    WaittingUI.WaittingForWork("正在取消医保结算，请稍候...", (o) =>
                    {
                        result = ybInterface.Excute<RequestApi2208_Vo, ResponseApi2208_Vo>(requestApi2208);
                    });

                    // A null response is handled like a failed one, and err_msg is read with ?. so
                    // the warning can still be built.
                    if (result == null || result.infcode != 0) //服务器返回错误
                    {
                        if (isShow) UtilHelper.ShowWarn($"{requestApi2208.infno}取消医保结算接口调用失败：{result?.err_msg}");
                        return;
                    }
                    #endregion

                    //修改医保流水表
                    long ret = objDomain.m_mthUpdateCancelCharge(p_objCancelVO.m_strChargeNO, mdtrt_id);

                    #region 撤销费用明细
                    // The local flow table has already been marked cancelled before the fee-detail
                    // and registration reversals, so a later failure leaves it that way.
                    var request2205 = new RequestApi2205_Vo();
                    // feedetl_sn is sent as the fixed value "0000" together with the visit and
                    // person numbers.
                    request2205.data = new RequestApi2205_data_Vo()
                    {
                        mdtrt_id = mdtrt_id,
                        feedetl_sn = "0000",
                        psn_no = dr["PSN_NO"].ToString(),
                    };
                    // The 2205 response is not checked; the flow goes on to the registration
                    // cancel whatever it returns.
                    ResponseYBApiData<string> result2205 = ybInterface.ExcuteString<RequestApi2205_Vo, string>(request2205);
                    #endregion

                    #region 医保挂号取消
                    //挂号登记取消
                    var request2202 = new RequestApi2202_Vo();
                    // ipt_otp_no is the charge number from the cancel request.
                    request2202.mdtrtinfo = new RequestApi2202_mdtrtinfo_Vo()
                    {
                        mdtrt_id = mdtrt_id,
                        psn_no = dr["PSN_NO"].ToString(),
                        ipt_otp_no = p_objCancelVO.m_strChargeNO,
                    };

                    ResponseYBApiData<string> result2202 = null;
                    WaittingUI.WaittingForWork("正在取消挂号登记，请稍候...", (o) =>
                    {
                        result2202 = ybInterface.ExcuteString<RequestApi2202_Vo, string>(request2202);
                    });

                    // A failed 2202 warns and returns before the recipe's insurance serial numbers
                    // are cleared.
                    if (result2202.infcode != 0)
                    {
                        if (isShow) UtilHelper.ShowWarn($"{request2202.infno}接口取消挂号调用失败：{result2202.err_msg}");
                        return;
                    }
                    #endregion

                    // Clearing both serial fields with empty strings ends the cancel; the success
                    // message appears only here.
                    if (result2202.infcode == 0)
                    {
                        //清空表中setlid
                        objDomain.m_lngUpdateRecipeInsSerialNO(p_objCancelVO.m_strChargeNO, string.Empty, string.Empty);
                        UtilHelper.ShowOk("取消医保结算成功");
                    }
                }
            }
            else
            {
                // Shown when the pay type is in neither parameter list.
                string msg = "当前病人费别不是医保，操作终止。";
                if (isShow)
                    System.Windows.Forms.MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        #region 共用方法

        /// <summary>
        /// 验证医保提供的信息与iCare登记信息是否一致
        /// </summary>
        /// <param name="p_strId"></param>
        /// <param name="p_strYbIdCardNo"></param>
        /// <param name="p_strYbName"></param>
        /// <returns></returns>
        public static bool m_blnValidatePatientInfo(bool p_blnIsZy, string p_strId, string p_strYbIdCardNo, string p_strYbName)
        {
            // strIdCardNo and strName start empty and are compared below against the insurance
            // values.
            string strIdCardNo = "";
            string strName = "";
            long lngRes = -1;


            if (lngRes < 0)
            {
                clsMessageBox.Show("医保登记信息与iCare登记信息验证失败，请重试。\r\n\r\n原因：获取iCare系统中的病人身份证与姓名失败。");
                return false;
            }


            // Both comparisons ignore surrounding spaces and letter case; each mismatch asks the
            // operator, where "No" returns false and "Yes" moves on.
            if (p_strYbIdCardNo.Trim().ToUpper() != strIdCardNo.Trim().ToUpper())
            {
                if (
                    clsMessageBox.Show(
                        "医保登记的身份证号与iCare系统登记的身份证号不一致，是否继续？\r\n\r\n医保登记的身份证号：" + p_strYbIdCardNo +
                        "\r\niCare系统登记的身份证号：" + strIdCardNo, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.No)
                {
                    return false;
                }
            }
            if (p_strYbName.Trim().ToUpper() != strName.Trim().ToUpper())
            {
                if (
                    clsMessageBox.Show(
                        "医保登记的病人姓名与iCare系统登记的病人姓名不一致，是否继续？\r\n\r\n医保登记的病人姓名：" + p_strYbName +
                        "\r\niCare系统登记的病人姓名：" + strName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.No)
                {
                    return false;
                }
            }
            // Returned only after both checks pass or the operator accepts every mismatch.
            return true;
        }

        //判断住院病人是否已经做了医保登记
        public void m_mthExistsYBRegRecord(string registerId)
        {
            // A null or empty register ID, or a hjalriria where m_blKHXThjalriria() is false,
            // returns silently without a warning.
            if (registerId.IsNullOrEmpty())
            {
                return;
            }
            if (!UtilHelper.m_blKHXThjalriria())
            {
                return;
            }
            clsDcl_Common clsDclCommon = new clsDcl_Common();
            DataTable dtResult;
            // Uses the same registration lookup as inpatient settlement, keyed by register ID.
            clsDclCommon.m_lngGetGZApiRegisterRecord(registerId, out dtResult);
            if (dtResult.IsNullOrEmpty())
            {
                UtilHelper.ShowWarn("该患者未做医保入院登记，请通知操作员及时录入");
                return;
            }

            // Any row with pstatus_int 1 counts as registered and ends silently; otherwise the
            // same warning as for an empty result is shown.
            var dr = dtResult.Select("pstatus_int = 1");
            if (dr != null && dr.Length > 0)
            {
                return;
            }
            UtilHelper.ShowWarn("该患者未做医保入院登记，请通知操作员及时录入");
            return;
        }

        ///<summary>
        ///扫医保电子凭证二维码
        /// </summary>
        /// qrcode：二维码
        /// businessType:业务类型
        public clsGlobalPatientBaseInfo_VO SacnElecQrCode(string qrcode, string businessType)
        {
            try
            {
                // The national scanner path ignores qrcode and reads the code itself for
                // businessType; otherwise the given string goes to the 1101 query.
                if (UtilHelper.IsNationalEleQrCodeScan())
                {
                    // A non-zero code shows the scanner's message and returns null.
                    NationECCodeResponse<EcQueryDataResponse> responseEleQrcode = YBReadEleQrcode.SacnEleQrCode(businessType);
                    if (responseEleQrcode.code != 0)
                    {
                        UtilHelper.ShowWarn("扫码错误，" + responseEleQrcode.message);
                        return null;
                    }
                    // nationality is stored in m_strBedName and ecToken in m_strRegisterID, so
                    // callers read those fields for these values; a birthday that cannot be parsed
                    // ends in the catch below.
                    return new clsGlobalPatientBaseInfo_VO()
                    {
                        m_strName = responseEleQrcode.data.userName,
                        m_strAge = "",
                        m_strSex = responseEleQrcode.data.gender,
                        m_datBirthDate = Convert.ToDateTime(responseEleQrcode.data.birthday),
                        m_strBedName = responseEleQrcode.data.nationality,
                        m_strDaptName = "",
                        m_strPatientCardNO = responseEleQrcode.data.idNo,
                        m_strRegisterID = responseEleQrcode.data.ecToken,
                    };
                }
                // Overload resolution picks the private one-argument method.
                return SacnElecQrCode(qrcode);
            }
            catch (Exception ex)
            {
                // Any exception on either path is logged, shown to the operator and turned into
                // null.
                clsLogText logger = new clsLogText();
                logger.LogError(ex);
                UtilHelper.ShowWarn(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 扫优医保电子凭证二维码
        /// </summary>
        /// <param name="qrcode"></param>
        /// <returns></returns>
        private clsGlobalPatientBaseInfo_VO SacnElecQrCode(string qrcode)
        {
            try
            {
                YBProjectApiProvider ybProjectApiProvider = new YBProjectApiProvider();
                RequestApi1101_Vo requestApi1101 = new RequestApi1101_Vo();
                requestApi1101.data = new RequestApi1101_Data_Vo();
                // Certificate type "01" pairs with the QR code as certificate number, the same
                // pairing the inpatient scan path uses.
                requestApi1101.data.mdtrt_cert_type = "01";
                requestApi1101.data.mdtrt_cert_no = qrcode;
                requestApi1101.data.card_sn = "";
                // begntime is today at midnight by the local clock.
                requestApi1101.data.begntime = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
                requestApi1101.data.psn_cert_type = "";
                // ExcuteList returns a list in output; only its first element is read.
                var responseApi1101 = ybProjectApiProvider.ExcuteList<RequestApi1101_Vo, ResponseApi1101_Vo>(requestApi1101);
                if (responseApi1101.infcode != 0)
                {
                    UtilHelper.ShowWarn($"{requestApi1101.infno}接口出错：{responseApi1101.err_msg}");
                    return null;
                }
                else if (responseApi1101.output == null || (responseApi1101.output != null && responseApi1101.output[0].baseinfo == null))
                {
                    // A null output or a first entry without baseinfo gives this warning; an empty
                    // list throws on output[0] and ends in the catch below.
                    UtilHelper.ShowWarn($"医保返回的参保人员信息为空，请检查身份证号是否录入正确");
                    return null;
                }
                var baseinfo = responseApi1101.output[0].baseinfo;
                if (baseinfo == null)
                {
                    UtilHelper.ShowWarn($"{requestApi1101.infno}接口出参为空，没有返回人员信息，请检查相关日志");
                    return null;
                }
                // Here nationality goes to m_strDaptName and m_strBedName stays empty, unlike the
                // national scanner path; age comes straight from baseinfo.age.
                return new clsGlobalPatientBaseInfo_VO()
                {
                    m_strName = baseinfo.psn_name,
                    m_strAge = baseinfo.age,
                    m_strSex = baseinfo.gend,
                    m_datBirthDate = Convert.ToDateTime(baseinfo.brdy),
                    m_strBedName = "",
                    m_strDaptName = baseinfo.naty,
                    m_strPatientCardNO = baseinfo.certno,
                };
            }
            catch (Exception ex)
            {
                clsLogText logger = new clsLogText();
                logger.LogError(ex);
                UtilHelper.ShowWarn(ex.Message);
                return null;
            }
        }
        #endregion
    }
}
