/*
 * Runs the insurance pre-settlement for the current outpatient charge and writes the results back
 * into the charge screen. It picks one settlement path. A rail-insurance path is offered first
 * when it is switched on. Next comes a pay-type list from a system parameter, and after that the
 * viewer's YBCity code. Each path fills the shared patient and charge value objects, calls an
 * insurance interface, and copies the returned amounts into objCalCharge, the labels and fields
 * such as YBFlag, YBVal and strTransNO. It then calls m_mthComputeSum (or m_mthComputeSum_Gxjs) so
 * the payment figures are rebuilt from those values.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Mt.Interface.Client;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Ins.Interface;
using jalmeDor.Ins.ValueObject;
namespace jalmeDor.Opd.Charge.Gui
{
    /// <summary>
    /// 逻辑处理类:OP门诊计费
    /// </summary>
    public partial class clsCtl_OPReckoningNew : jalmeDor.Base.Gui.clsController_Base
    {
        #region 医保结算
        /// <summary>
        /// 医保结算
        /// </summary>
        public void m_mthYB()
        {
            //回复按钮可用状态 
            if (!m_objViewer.btnYB.Enabled) return;

            // Both parameter objects are filled by m_mthInitInsInfoVO before any branch runs, so
            // every path starts from the same patient and recipe data. The "008" branch calls it a
            // second time before its own call.
            clsInsPatient_VO objInsPatientParam = new clsInsPatient_VO();
            clsInsOutCharge_VO objInsOutChargeParam = new clsInsOutCharge_VO();
            clsInsChargeReturn_VO objInsChargeReturn = null;
            m_mthInitInsInfoVO(ref objInsPatientParam, ref objInsOutChargeParam);

            // One interface instance serves every branch. The finally block drops it, together
            // with the parameter objects, on every exit, including the early returns.
            clsInsInterface objSvc = new clsInsInterface();

            // The reckoning button is enabled before any settlement is attempted, whatever the
            // result. In this method, only the Cancel answer to the total-mismatch prompt in the
            // "002" old path turns it off again.
            m_objViewer.btnReckoning.Enabled = true;
            try
            {

                // The rail-insurance path runs only when the viewer flag is 1 and hjalriria setting
                // "9130" is "1". If the user answers No, the code falls through to the normal
                // scheme selection.
                if (m_objViewer.intGZPJ3 == 1 && clsGlobalParameterSettingTool.s_strGetSysSettingValue("9130", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                {
                    // If the user answers No, control leaves this block and goes on to the
                    // pay-type and YBCity checks below.
                    if (MessageBox.Show("系统判断此病人是铁保身份，是否要进行铁保结算？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {

                        // The results are used only when the call returns a positive code and also
                        // hands back a return object. Otherwise the screen is left as it was, and
                        // the method still returns below.
                        if (objSvc.m_lngCPPJ3InsCharge(m_objViewer.YBCity, m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR, objInsPatientParam, objInsOutChargeParam, m_objViewer.ChargeItemArr, out objInsChargeReturn, emOPCharge.enumOPCharge) > 0 && objInsChargeReturn != null)
                        {
                            // YBVal keeps the amount the interface reports in m_decSubMny. The
                            // account sum below is derived from it.
                            YBFlag = objInsChargeReturn.m_blnFlag;
                            YBVal = objInsChargeReturn.m_decSubMny;
                            m_objViewer.objCalCharge.YBChargeFlag = true;
                            // The account part is the charge total minus the returned amount. With
                            // decTotalSum 100 and m_decSubMny 30, YBAcctSum becomes 70,
                            // lblAcctMoney shows 70 and lblSbMoney shows 30.
                            m_objViewer.objCalCharge.YBAcctSum = decTotalSum - YBVal;
                            m_objViewer.lblAcctMoney.Text = m_objViewer.objCalCharge.YBAcctSum.ToString();
                            // Text and Tag of both labels get the same string, so code that reads
                            // either one sees the same figure.
                            m_objViewer.lblAcctMoney.Tag = m_objViewer.objCalCharge.YBAcctSum.ToString();
                            m_objViewer.lblSbMoney.Text = YBVal.ToString();
                            m_objViewer.lblSbMoney.Tag = YBVal.ToString();
                            // Stores the account sum against FirstRecipeID, passing an empty
                            // string as the third argument. This happens before the totals are
                            // recomputed.
                            chargeService.m_lngUpdateRecipeYBSum(FirstRecipeID, m_objViewer.objCalCharge.YBAcctSum,"");
                            // Runs after objCalCharge and the labels hold the new values.
                            m_mthComputeSum(false);
                            // m_blnFinishUpLoad is set only in the rail path, the "002" branches
                            // and the "010" branch. Other paths leave it unchanged.
                            m_blnFinishUpLoad = true;
                            //液晶拨码屏显示
                            if ((m_objViewer.m_objOPCharge_Lcd != null) && !m_objViewer.m_objOPCharge_Lcd.IsDisposed)
                            {
                                // The display text comes from lblSbMoney as just set. For a YBVal
                                // of 30 it reads 请交：30元.
                                m_objViewer.m_objOPCharge_Lcd.label3.Text = "请交：" + m_objViewer.lblSbMoney.Text.Trim() + "元";
                            }
                        }

                        // Once the user chooses rail settlement, the method returns whether or not
                        // the call succeeded, so no other path is tried.
                        return;
                    }

                }

                // This check comes before every YBCity branch. A pay type found here uses the
                // external assembly even if YBCity matches a later branch. Contains is a substring
                // test on the parameter text, so a short pay type ID can match part of a longer
                // entry.
                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0165", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                {
                    // The assembly is loaded by file path from the application's startup folder. A
                    // missing file makes LoadFrom throw, and the outer catch logs it and shows the
                    // message.
                    string strdllurl = Application.StartupPath + "\\Ins.RENNERO.Gui.dll";
                    System.Reflection.Assembly studentAssembly = System.Reflection.Assembly.LoadFrom(strdllurl);
                    // The instance is typed dynamic, so the method call below is bound at run
                    // time. If CreateInstance finds no such type it returns null, and the call
                    // then throws into the outer catch.
                    dynamic oInterface = studentAssembly.CreateInstance("jalmeDor.Ins.RENNERO.Gui.clsInsGDGSYBPublic");

                    // The item list goes out as ChargeItemArr, and objInsChargeReturn is filled
                    // through the out parameter.
                    long lngInsRes = oInterface.m_lngInsGZYBCharge_MZ(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR, objInsPatientParam, objInsOutChargeParam, m_objViewer.ChargeItemArr, out objInsChargeReturn);
                    if (lngInsRes > 0)
                    {
                        // On a positive result the flag, message text, account sum and bill number
                        // all come straight from the return object. After that the totals are
                        // recomputed.
                        YBFlag = objInsChargeReturn.m_blnFlag;
                        m_strYBType = objInsChargeReturn.m_strMessage;
                        m_objViewer.objCalCharge.YBChargeFlag = objInsChargeReturn.m_blnFlag;
                        m_objViewer.objCalCharge.YBAcctSum = objInsChargeReturn.m_decAcctMny;
                        m_objViewer.InsuranceID = objInsChargeReturn.m_strYBBillNO;
                        m_mthComputeSum(false);
                    }
                }
                else if (m_objViewer.YBCity == "001")
                {
                    // In this branch, a positive result is the only check before the return object
                    // is used.
                    if (objSvc.m_lngInsCharge(m_objViewer.YBCity, m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR, objInsPatientParam, objInsOutChargeParam, m_objViewer.ChargeItemArr, out objInsChargeReturn, emOPCharge.enumOPCharge) > 0)
                    {
                        // Here lblSbMoney gets the total minus m_decSubMny, and lblAcctMoney gets
                        // m_decAcctMny. With a total of 100 and a m_decSubMny of 30, lblSbMoney
                        // shows 70. objCalCharge is not updated in this branch.
                        m_objViewer.lblSbMoney.Text = (decTotalSum - objInsChargeReturn.m_decSubMny).ToString();
                        m_objViewer.lblAcctMoney.Text = objInsChargeReturn.m_decAcctMny.ToString();
                        // The stored recipe sum is the returned m_decAcctMny, not a value derived
                        // from the total.
                        chargeService.m_lngUpdateRecipeYBSum(FirstRecipeID, objInsChargeReturn.m_decAcctMny,"");
                        m_mthComputeSum(false);
                    }
                }
                else if (m_objViewer.YBCity == "002")//南海医保
                {
                    // When SplitFlag is set, settlement stops before any interface call and the
                    // user is asked to settle again.
                    if (SplitFlag)
                    {
                        MessageBox.Show("医保结算前不能分发票，请重新结算。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // Yes takes the itemised path, which builds a detail list and calls
                    // m_lngInsCPCharge. No takes the m_lngInsCharge path in the else block.
                    if (MessageBox.Show("嵌入式新医保结算请按是，旧医保结算请按否！", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        clsDGMzVariable_VO objVar = new clsDGMzVariable_VO();

                        // For a partial return, the recipe, invoice and patient identity come from
                        // the parameter objects and viewer properties, and the original invoice
                        // number is added. Otherwise they are read from the text boxes on objfrm
                        // and the patient info control.
                        if (m_objViewer.PartReturnFlag)
                        {
                            objVar.strRecipeID = objInsOutChargeParam.m_strRecipeID;
                            objVar.strInvoiceNO = m_objViewer.CurrInvoNo;
                            objVar.strIDCardNo = m_objViewer.IDCardNo;
                            objVar.strPatientCardNo = objInsPatientParam.m_strPatientCardNO;
                            objVar.strPatientName = objInsPatientParam.m_strName;
                            objVar.strOldInvoiceNO = m_objViewer.PartReturnOrgInvoNo;
                        }
                        else
                        {
                            objVar.strRecipeID = m_objViewer.objfrm.txtLoadRecipeNO.Text;
                            objVar.strInvoiceNO = m_objViewer.objfrm.m_txtInvoiceNO.Text;
                            objVar.strIDCardNo = m_objViewer.objfrm.txtIDcard.Text;
                            objVar.strPatientCardNo = m_objViewer.m_PatientBasicInfo.txtCardID.Text;
                            objVar.strPatientName = m_objViewer.m_PatientBasicInfo.txtPatient.Text;
                        }
                        objVar.strEmpNo = m_objViewer.LoginInfo.m_strEmpNo;
                        // An empty total label is read as zero. Any other text that is not a
                        // number makes Convert.ToDecimal throw, which ends in the outer catch.
                        objVar.decTotal = Convert.ToDecimal(m_objViewer.lblTotalMoney.Text.Length == 0 ? "0" : m_objViewer.lblTotalMoney.Text);

                        List<clsDGMzxmcs_VO> lspararry = new List<clsDGMzxmcs_VO>();

                        int iCnt = m_objViewer.ChargeItemArr.Count;
                        clsDGMzxmcs_VO objInfo = null;
                        int iNO = 1;
                        // Builds one detail entry for every item in ChargeItemArr, in list order.
                        // Each element is cast to clsOutPatientChargeItem_VO, so any element of
                        // another type throws InvalidCastException.
                        for (int iLoop = 0; iLoop < iCnt; iLoop++)
                        {
                            objInfo = new clsDGMzxmcs_VO();
                            objInfo.ItemId = ((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[iLoop]).ItemID;

                            if (m_objViewer.PartReturnFlag)
                            {
                                objInfo.ZYH = objInsPatientParam.m_strPatientCardNO;
                                objInfo.CFH = objInsOutChargeParam.m_strRecipeID;
                                objInfo.GMSFHM = m_objViewer.IDCardNo;
                                objInfo.JZLB = "";
                                // FYRQ takes the first eight characters of the recipe ID. A recipe
                                // ID shorter than eight characters makes Substring throw, and the
                                // whole settlement ends in the outer catch.
                                objInfo.FYRQ = objInfo.CFH.Substring(0, 8);
                                objInfo.YSGH = objInsOutChargeParam.m_strOperNO;
                            }
                            else
                            {
                                objInfo.ZYH = m_objViewer.m_PatientBasicInfo.PatientCardID;
                                objInfo.CFH = m_objViewer.objfrm.txtLoadRecipeNO.Text;
                                objInfo.GMSFHM = m_objViewer.objfrm.txtIDcard.Text;
                                objInfo.JZLB = "";
                                // The same eight-character rule applies to the recipe number text
                                // box, including when it is empty.
                                objInfo.FYRQ = m_objViewer.objfrm.txtLoadRecipeNO.Text.Substring(0, 8);
                                objInfo.YSGH = m_objViewer.m_PatientBasicInfo.DoctorNo;
                            }

                            // iNO adds the loop index to its running value, then PadLeft pads it
                            // to six digits. A value of 7 becomes 000007.
                            iNO += iLoop;
                            objInfo.XMXH = iNO.ToString().PadLeft(6, '0');
                            objInfo.XMBH = ((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[iLoop]).YBItemCode;
                            objInfo.XMMC = ((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[iLoop]).ItemName;
                            objInfo.JG = ((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[iLoop]).Price;
                            objInfo.MCYL = ((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[iLoop]).Qty;
                            objInfo.JE = ((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[iLoop]).Total;
                            // ZFBL receives the item's Scale divided by 100.
                            objInfo.ZFBL = ((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[iLoop]).Scale / 100;
                            objInfo.BZ = "";
                            lspararry.Add(objInfo);

                        }

                        clsDGYBThreeAmountVo objOut = null;
                        // The return code is not checked. The results are applied only if objOut
                        // comes back non-null.
                        objSvc.m_lngInsCPCharge(m_objViewer.YBCity, m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR, lspararry, objVar, out objOut, emOPCharge.enumOPCharge);
                        if (objOut != null)
                        {
                            // The label values come straight from objOut. decAcc is stored against
                            // FirstRecipeID before the totals are recomputed. objCalCharge is not
                            // touched in this path.
                            m_objViewer.lblSbMoney.Text = objOut.decSbMoney.ToString();
                            m_objViewer.lblAcctMoney.Text = objOut.decAcc.ToString();
                            chargeService.m_lngUpdateRecipeYBSum(FirstRecipeID, objOut.decAcc,"");
                            m_mthComputeSum(false);
                            m_blnFinishUpLoad = true;
                            //液晶拨码屏显示
                            if ((m_objViewer.m_objOPCharge_Lcd != null) && !m_objViewer.m_objOPCharge_Lcd.IsDisposed)
                            {
                                m_objViewer.m_objOPCharge_Lcd.label3.Text = "请交：" + m_objViewer.lblSbMoney.Text.Trim() + "元";
                            }
                        }
                    }
                    else
                    {
                        // The old path needs a positive result and a non-null return object before
                        // anything is changed.
                        if (objSvc.m_lngInsCharge(m_objViewer.YBCity, m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR, objInsPatientParam, objInsOutChargeParam, m_objViewer.ChargeItemArr, out objInsChargeReturn, emOPCharge.enumOPCharge) > 0 && objInsChargeReturn != null)
                        {
                            YBVal = objInsChargeReturn.m_decSubMny;
                            m_objViewer.objCalCharge.YBChargeFlag = true;
                            // This uses the same derivation as the rail path. A total of 100 with
                            // m_decSubMny 30 gives an account sum of 70.
                            m_objViewer.objCalCharge.YBAcctSum = decTotalSum - YBVal;
                            m_objViewer.lblAcctMoney.Text = m_objViewer.objCalCharge.YBAcctSum.ToString();
                            m_objViewer.lblAcctMoney.Tag = m_objViewer.objCalCharge.YBAcctSum.ToString();
                            m_objViewer.lblSbMoney.Text = YBVal.ToString();
                            m_objViewer.lblSbMoney.Tag = YBVal.ToString();

                            #region 南海医保，如果医保返回总金额与解系返回的不一样，提示是否继续结算
                            // Both sides go through m_decConvertObjToDecimal before comparison.
                            // The prompt shows only when they differ.
                            if (clsOpdPublic.m_decConvertObjToDecimal(decTotalSum) != clsOpdPublic.m_decConvertObjToDecimal(objInsChargeReturn.m_decTotalMny))
                            {
                                // The difference is the insurance total minus the local total. A
                                // returned 105 against a local 100 shows 5, and a returned 95
                                // shows -5.
                                decimal difPrice = clsOpdPublic.m_decConvertObjToDecimal(objInsChargeReturn.m_decTotalMny) - clsOpdPublic.m_decConvertObjToDecimal(decTotalSum);
                                // Cancel is the default button. Choosing it disables reckoning and
                                // returns before the recipe sum is stored. The labels and
                                // objCalCharge keep the values already written above.
                                if (MessageBox.Show("返回医保总费用费用与门诊总费用不一致，相差:" + difPrice.ToString() + "(元),是否继续？", "系统提示",
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel) { m_objViewer.btnReckoning.Enabled = false; return; }
                            }
                            #endregion
                            // The recipe sum is stored only after the mismatch prompt is passed or
                            // not needed.
                            chargeService.m_lngUpdateRecipeYBSum(FirstRecipeID, m_objViewer.objCalCharge.YBAcctSum,"");
                            m_mthComputeSum(false);
                            m_blnFinishUpLoad = true;
                            //液晶拨码屏显示
                            if ((m_objViewer.m_objOPCharge_Lcd != null) && !m_objViewer.m_objOPCharge_Lcd.IsDisposed)
                            {
                                m_objViewer.m_objOPCharge_Lcd.label3.Text = "请交：" + m_objViewer.lblSbMoney.Text.Trim() + "元";
                            }
                        }
                    }
                }
                else if (m_objViewer.YBCity == "005")//张家口医保
                {
                    // The line breaks inside the call change nothing. As in most branches, a
                    // positive code and a non-null return object are both required.
                    if (objSvc.m_lngInsCharge(m_objViewer.YBCity, m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR,
                            objInsPatientParam, objInsOutChargeParam, m_objViewer.ChargeItemArr, out objInsChargeReturn, emOPCharge.enumOPCharge) > 0 && objInsChargeReturn != null)
                    {
                        #region 张家口职工医保直接返回医保预算金额处理
                        // For YBType 1 or 2, the flag, message and account sum are copied and the
                        // totals recomputed. Any YBType other than 1, 2 or 3 applies nothing here.
                        if (m_objViewer.YBType == 1 || m_objViewer.YBType == 2)
                        {
                            YBFlag = objInsChargeReturn.m_blnFlag;
                            m_strYBType = objInsChargeReturn.m_strMessage;
                            m_objViewer.objCalCharge.YBChargeFlag = objInsChargeReturn.m_blnFlag;
                            m_objViewer.objCalCharge.YBAcctSum = objInsChargeReturn.m_decAcctMny;
                            m_mthComputeSum(false);
                        }
                        #endregion
                        #region 张家口铁老保扩充诊间支付的情况处理
                        else if (m_objViewer.YBType == 3)
                        {
                            m_strYBType = objInsChargeReturn.m_strMessage;
                            YBFlag = objInsChargeReturn.m_blnFlag;
                            // For YBType 3, the account sum is kept both in YBRailAcctSum on the
                            // viewer and in objCalCharge. YBVal is set before the recompute.
                            m_objViewer.YBRailAcctSum = objInsChargeReturn.m_decAcctMny;
                            m_objViewer.objCalCharge.YBAcctSum = m_objViewer.YBRailAcctSum;
                            YBVal = objInsChargeReturn.m_decSubMny;

                            if (objInsChargeReturn.m_blnICCardPay)
                            {
                                // m_blnICCardPay is raised only while m_mthComputeSum runs, and is
                                // reset to false straight after. It never stays true once this
                                // branch ends.
                                m_blnICCardPay = true;
                            }
                            m_mthComputeSum(false);
                            m_blnICCardPay = false;

                            // A non-zero account payment fills the third pay mode with list index
                            // 3 and the amount in two-decimal form, so 12.5 shows as 12.50. It
                            // also fills the IC card number. Both pay-mode-3 controls are then
                            // locked, and the pay-mode-2 amount is cleared and focused for the
                            // next entry.
                            if (objInsChargeReturn.m_objGTChargeVO.m_dmlAccountPay != 0.0m)
                            {
                                m_objViewer.cboPayMode3.SelectedIndex = 3;
                                m_objViewer.txtPayMode3Money.Text = objInsChargeReturn.m_objGTChargeVO.m_dmlAccountPay.ToString("0.00");
                                this.m_objViewer.txtICNo.Text = objInsChargeReturn.m_objGTChargeVO.m_strICNo;
                                m_objViewer.cboPayMode3.Enabled = false;
                                m_objViewer.txtPayMode3Money.Enabled = false;

                                m_objViewer.txtPayMode2Money.Text = string.Empty;
                                m_objViewer.txtPayMode2Money.Focus();
                            }
                        }
                        #endregion

                        // For the Kaifeng hjalriria the transaction number is set to the literal
                        // "true" after any successful call in this branch.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Kaifeng)
                        {
                            // strTransNO is set whatever YBType was, as long as the call
                            // succeeded.
                            m_objViewer.strTransNO = "true";
                        }
                    }
                }
                else if (m_objViewer.YBCity == "007")
                {
                    if (objSvc.m_lngInsCharge(m_objViewer.YBCity, m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR, objInsPatientParam, objInsOutChargeParam, m_objViewer.ChargeItemArr, out objInsChargeReturn, emOPCharge.enumOPCharge) > 0 && objInsChargeReturn != null)
                    {
                        YBFlag = objInsChargeReturn.m_blnFlag;
                        m_strYBType = objInsChargeReturn.m_strMessage;
                        m_objViewer.objCalCharge.YBChargeFlag = objInsChargeReturn.m_blnFlag;
                        m_objViewer.objCalCharge.YBAcctSum = objInsChargeReturn.m_decAcctMny;
                        m_objViewer.InsuranceID = objInsChargeReturn.m_strYBBillNO;
                        // This branch also copies the two extra amounts m_inscp_scp_amt and
                        // m_fund_pay_sumamt, along with the bill number.
                        m_objViewer.Inscpscpamt = objInsChargeReturn.m_inscp_scp_amt;
                        m_objViewer.fund_pay_sumamt = objInsChargeReturn.m_fund_pay_sumamt;
                        m_mthComputeSum(false);
                    }
                }
                else if (m_objViewer.YBCity == "020")
                {
                    // The patient's sex is set from the form's patient info before the call,
                    // overriding what m_mthInitInsInfoVO put there.
                    objInsPatientParam.m_strSex = m_objViewer.objfrm.m_PatientBasicInfo.PatientSex;
                    if (objSvc.m_lngInsCharge(m_objViewer.YBCity, m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR, objInsPatientParam, objInsOutChargeParam, m_objViewer.ChargeItemArr, out objInsChargeReturn, emOPCharge.enumOPCharge) > 0 && objInsChargeReturn != null)
                    {
                        YBFlag = objInsChargeReturn.m_blnFlag;
                        m_strYBType = objInsChargeReturn.m_strMessage;
                        m_objViewer.objCalCharge.YBChargeFlag = objInsChargeReturn.m_blnFlag;
                        m_objViewer.objCalCharge.YBAcctSum = objInsChargeReturn.m_decAcctMny;
                        m_mthComputeSum(false);
                    }
                }
                else if (m_objViewer.YBCity == "008")
                {
                    // This branch does not send ChargeItemArr. It sends its own detail list, built
                    // item by item.
                    List<clsGYYBFeeDetailMZ_VO> lstDetailFeeInfo = new List<clsGYYBFeeDetailMZ_VO>();
                    clsGYYBFeeDetailMZ_VO objInfo = null;
                    clsOutPatientChargeItem_VO objOutPatientChargeItemVO = null;
                    decimal m_decSumMoney = 0;
                    for (int i = 0; i < m_objViewer.ChargeItemArr.Count; i++)
                    {
                        objOutPatientChargeItemVO = m_objViewer.ChargeItemArr[i] as clsOutPatientChargeItem_VO;
                        objInfo = new clsGYYBFeeDetailMZ_VO();
                        // The rounding item named by RoundingCode is skipped. It is left out of
                        // both the detail list and m_decSumMoney.
                        if (objOutPatientChargeItemVO.ItemID == m_objViewer.RoundingCode)
                            continue;

                        string strItemID = objOutPatientChargeItemVO.ItemID;
                        // Quantity and total are passed through m_mthConvertObjToDecimal before
                        // use. The total also adds to the running sum.
                        decimal m_decQty = m_mthConvertObjToDecimal(objOutPatientChargeItemVO.Qty);
                        decimal m_decTotal = m_mthConvertObjToDecimal(objOutPatientChargeItemVO.Total);
                        m_decSumMoney += m_decTotal;

                        objInfo.strItemID = strItemID;
                        objInfo.OutpatNum = objOutPatientChargeItemVO.ExecDeptID;
                        // Every detail row gets the current time from m_dtGetCurrentTime, written
                        // as yyyyMMddHHmmss.
                        objInfo.Date = clsOpdPublic.m_dtGetCurrentTime().ToString("yyyyMMddHHmmss");
                        objInfo.Departments = m_objViewer.m_PatientBasicInfo.DeptName;
                        objInfo.Doctors = m_objViewer.m_PatientBasicInfo.DoctorName;
                        objInfo.Drugcode = objOutPatientChargeItemVO.ItemCode;
                        objInfo.Drugname = objOutPatientChargeItemVO.ItemName;
                        objInfo.DrugSpeci = objOutPatientChargeItemVO.Standard;
                        objInfo.DrugUnit = objOutPatientChargeItemVO.Unit;
                        objInfo.DrugPrice = objOutPatientChargeItemVO.Price.ToString();
                        objInfo.DrugDosage = objOutPatientChargeItemVO.strDosage;
                        objInfo.Usage = "";
                        objInfo.EachDose = objOutPatientChargeItemVO.strDosage;
                        objInfo.DailyDose = "";
                        objInfo.PreDays = objOutPatientChargeItemVO.PreDays;
                        // The quantity string fills both DrugQuantity and PreTotal. MedProportion
                        // is fixed at "0", and the account and own amounts are sent empty.
                        objInfo.DrugQuantity = m_decQty.ToString();
                        objInfo.PreTotal = m_decQty.ToString();
                        objInfo.DrugAmount = m_decTotal.ToString();
                        objInfo.AccStaff = m_objViewer.LoginInfo.m_strEmpName;
                        objInfo.MedProportion = "0";
                        objInfo.AccAmount = "";
                        objInfo.OwnAmount = "";
                        objInfo.IsXJConvertToJL = m_objViewer.m_blnIsGYMXBPateint;
                        lstDetailFeeInfo.Add(objInfo);
                    }

                    //赋值
                    m_mthInitInsInfoVO(ref objInsPatientParam, ref objInsOutChargeParam);
                    // The charge total sent is read from the total label after the parameters are
                    // refreshed. The parameter check below may replace it with the summed item
                    // amounts.
                    objInsOutChargeParam.m_decTotalMny = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblTotalMoney.Text);

                    string m_ConstantSet = string.Empty; //预留参数
                    m_ConstantSet = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1024",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    // For hjalriria value 9, when the patient's pay type is in parameter "1024",
                    // the item sum without the rounding line is sent instead. Contains is a
                    // substring test on the parameter text.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == (enmHjalriria)9 && m_ConstantSet.Contains(m_objViewer.m_PatientBasicInfo.PayTypeID))
                    {
                        objInsOutChargeParam.m_decTotalMny = clsOpdPublic.m_decConvertObjToDecimal(m_decSumMoney);
                    }

                    // This call passes the patient's PayTypeID, not the invoice pay type, and
                    // sends the detail list.
                    long lngRes = objSvc.m_lngInsCharge(m_objViewer.YBCity, m_objViewer.m_PatientBasicInfo.PayTypeID, objInsPatientParam, objInsOutChargeParam, lstDetailFeeInfo, out objInsChargeReturn, emOPCharge.enumOPCharge);
                    // strTransNO is copied whenever a return object comes back, even if the code
                    // is not positive. The amounts and the recompute apply only on success.
                    if (objInsChargeReturn != null)
                    {
                        if (lngRes > 0)
                        {
                            m_objViewer.objCalCharge.YBAcctSum = objInsChargeReturn.m_decAcctMny;
                            m_objViewer.objCalCharge.YBChargeFlag = true;
                            m_objViewer.m_txtselfcharge.Text = objInsChargeReturn.m_strZFJE;

                            // Only this branch calls m_mthComputeSum with true. Every other path
                            // passes false.
                            m_mthComputeSum(true);
                        }
                        m_objViewer.strTransNO = objInsChargeReturn.m_strTransNO;
                    }

                    // The focus moves to the pay-mode-2 amount whether or not the settlement
                    // succeeded.
                    m_objViewer.txtPayMode2Money.Focus();
                    m_objViewer.txtPayMode2Money.Select();
                    m_objViewer.txtPayMode2Money.SelectAll();
                }
                else if (m_objViewer.YBCity == "015")
                {
                    if (objSvc.m_lngInsCharge(m_objViewer.YBCity, m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR,
                            objInsPatientParam, objInsOutChargeParam, m_objViewer.ChargeItemArr, out objInsChargeReturn, emOPCharge.enumOPCharge) > 0 && objInsChargeReturn != null)
                    {
                        try
                        {
                            // YBFlag is set to true here rather than taken from the return object.
                            // The account sum comes from m_objGXJSChargeVO.
                            YBFlag = true;
                            m_objViewer.objCalCharge.YBChargeFlag = YBFlag;
                            m_objViewer.objCalCharge.YBAcctSum = objInsChargeReturn.m_objGXJSChargeVO.m_decYbsum;

                            // A new m_objXAYBChargeVO replaces any earlier one. It copies the
                            // card, account, name, unit, serial number, balance and insured sum,
                            // plus the local decTotalSum.
                            m_objXAYBChargeVO = new clsXAYB_Charge();
                            m_objXAYBChargeVO.m_strYbkh = objInsChargeReturn.m_objGXJSChargeVO.m_strYbkh;
                            m_objXAYBChargeVO.m_strYbzh = objInsChargeReturn.m_objGXJSChargeVO.m_strYbzh;
                            m_objXAYBChargeVO.m_strName = objInsChargeReturn.m_objGXJSChargeVO.m_strName;
                            m_objXAYBChargeVO.m_strDwname = objInsChargeReturn.m_objGXJSChargeVO.m_strDwname;
                            m_objXAYBChargeVO.m_strMzlsh = objInsChargeReturn.m_objGXJSChargeVO.m_strMzlsh;
                            m_objXAYBChargeVO.m_decBalance = objInsChargeReturn.m_objGXJSChargeVO.m_decBalance;
                            m_objXAYBChargeVO.m_decYbsum = objInsChargeReturn.m_objGXJSChargeVO.m_decYbsum;
                            m_objXAYBChargeVO.m_decTotal = decTotalSum;

                            // This branch recomputes with m_mthComputeSum_Gxjs instead of
                            // m_mthComputeSum.
                            m_mthComputeSum_Gxjs();
                        }
                        catch (Exception exp)
                        {
                            // Errors while applying the result are only shown here. They are not
                            // logged and do not reach the outer catch.
                            MessageBox.Show("错误信息：" + exp.Message);
                        }
                    }
                }
                else if (m_objViewer.YBCity == "016")
                {
                    // A non-empty strTransNO counts as a settlement already done, so the method
                    // returns before touching the invoice.
                    if (m_objViewer.strTransNO != string.Empty)
                    {
                        MessageBox.Show("已做过医保结算。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return;
                    }

                    // The invoice number must pass m_blnCheckInvoiceExpression. If it fails, focus
                    // goes back to the invoice box with its text selected.
                    if (m_blnCheckInvoiceExpression() == false)
                    {
                        m_objViewer.txtInvono.Focus();
                        m_objViewer.txtInvono.SelectAll();
                        return;
                    }

                    // A true result from m_blnCheckInvoiceUseStatus also stops settlement, with
                    // the same focus handling.
                    if (m_blnCheckInvoiceUseStatus() == true)
                    {
                        m_objViewer.txtInvono.Focus();
                        m_objViewer.txtInvono.SelectAll();
                        return;
                    }

                    string strYBCity = "";

                    // YBType 4, 5 and 6 map to the three interface codes. Any other YBType leaves
                    // strYBCity empty, so no call is made and no message is shown.
                    if (m_objViewer.YBType == 4)
                        strYBCity = "016";
                    else if (m_objViewer.YBType == 5)
                        strYBCity = "016XNH";
                    else if (m_objViewer.YBType == 6)
                        strYBCity = "016CWD";


                    if (strYBCity != "")
                    {
                        if (objSvc.m_lngInsCharge(strYBCity, m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR,
                            objInsPatientParam, objInsOutChargeParam, m_objViewer.ChargeItemArr, out objInsChargeReturn, emOPCharge.enumOPCharge) > 0 && objInsChargeReturn != null)
                        {
                            try
                            {
                                YBFlag = true;
                                m_objViewer.objCalCharge.YBChargeFlag = YBFlag;
                                // The invoice box is locked once settlement succeeds. The returned
                                // transaction number then marks this patient as settled for the
                                // check at the top of the branch.
                                m_objViewer.txtInvono.Enabled = false;

                                YBVal = objInsChargeReturn.m_decSubMny;
                                // This is the same split as the rail path. With a total of 100 and
                                // m_decSubMny 30, lblAcctMoney shows 70 and lblSbMoney shows 30.
                                m_objViewer.objCalCharge.YBAcctSum = decTotalSum - YBVal;
                                m_objViewer.lblAcctMoney.Text = m_objViewer.objCalCharge.YBAcctSum.ToString();
                                m_objViewer.lblAcctMoney.Tag = m_objViewer.objCalCharge.YBAcctSum.ToString();
                                m_objViewer.lblSbMoney.Text = YBVal.ToString();
                                m_objViewer.lblSbMoney.Tag = YBVal.ToString();
                                m_objViewer.strTransNO = objInsChargeReturn.m_strTransNO;

                                m_mthComputeSum(false);
                            }
                            catch (Exception exp)
                            {
                                MessageBox.Show("错误信息：" + exp.Message);
                            }
                        }
                    }
                }
                else if (m_objViewer.YBCity == "009")
                {
                    string m_strYBCity = "009";
                    // The return code and the out object are ignored. This method changes no
                    // screen value for this code.
                    objSvc.m_lngInsCharge(m_strYBCity, m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR,
                        objInsPatientParam, objInsOutChargeParam, m_objViewer.ChargeItemArr, out objInsChargeReturn, emOPCharge.enumOPCharge);
                }
                else if (m_objViewer.YBCity == "017")
                {
                    string m_strYBCity = "017";
                    // As with "009", only the call is made. No result is applied here.
                    objSvc.m_lngInsCharge(m_strYBCity, m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR,
                        objInsPatientParam, objInsOutChargeParam, m_objViewer.ChargeItemArr, out objInsChargeReturn, emOPCharge.enumOPCharge);
                }
                else if (m_objViewer.YBCity == "010")
                {
                    // This code always takes the itemised path, with no split-invoice check and no
                    // new-or-old prompt.
                    clsDGMzVariable_VO objVar = new clsDGMzVariable_VO();

                    if (m_objViewer.PartReturnFlag)
                    {
                        objVar.strRecipeID = objInsOutChargeParam.m_strRecipeID;
                        objVar.strInvoiceNO = m_objViewer.CurrInvoNo;
                        objVar.strIDCardNo = m_objViewer.IDCardNo;
                        objVar.strPatientCardNo = objInsPatientParam.m_strPatientCardNO;
                        objVar.strPatientName = objInsPatientParam.m_strName;
                        objVar.strOldInvoiceNO = m_objViewer.PartReturnOrgInvoNo;
                    }
                    else
                    {
                        objVar.strRecipeID = m_objViewer.objfrm.txtLoadRecipeNO.Text;
                        objVar.strInvoiceNO = m_objViewer.objfrm.m_txtInvoiceNO.Text;
                        objVar.strIDCardNo = m_objViewer.objfrm.txtIDcard.Text;
                        objVar.strPatientCardNo = m_objViewer.m_PatientBasicInfo.txtCardID.Text;
                        objVar.strPatientName = m_objViewer.m_PatientBasicInfo.txtPatient.Text;
                    }
                    objVar.strEmpNo = m_objViewer.LoginInfo.m_strEmpNo;
                    objVar.decTotal = Convert.ToDecimal(m_objViewer.lblTotalMoney.Text.Length == 0 ? "0" : m_objViewer.lblTotalMoney.Text);

                    List<clsDGMzxmcs_VO> lspararry = new List<clsDGMzxmcs_VO>();

                    int iCnt = m_objViewer.ChargeItemArr.Count;
                    clsDGMzxmcs_VO objInfo = null;
                    int iNO = 1;
                    for (int iLoop = 0; iLoop < iCnt; iLoop++)
                    {
                        objInfo = new clsDGMzxmcs_VO();
                        objInfo.ItemId = ((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[iLoop]).ItemID;

                        if (m_objViewer.PartReturnFlag)
                        {
                            objInfo.ZYH = objInsPatientParam.m_strPatientCardNO;
                            objInfo.CFH = objInsOutChargeParam.m_strRecipeID;
                            objInfo.GMSFHM = m_objViewer.IDCardNo;
                            objInfo.JZLB = "";
                            // FYRQ again needs a recipe ID of at least eight characters. A shorter
                            // one throws into the outer catch.
                            objInfo.FYRQ = objInfo.CFH.Substring(0, 8);
                            objInfo.YSGH = objInsOutChargeParam.m_strOperNO;
                        }
                        else
                        {
                            objInfo.ZYH = m_objViewer.m_PatientBasicInfo.PatientCardID;
                            objInfo.CFH = m_objViewer.objfrm.txtLoadRecipeNO.Text;
                            objInfo.GMSFHM = m_objViewer.objfrm.txtIDcard.Text;
                            objInfo.JZLB = "";
                            objInfo.FYRQ = m_objViewer.objfrm.txtLoadRecipeNO.Text.Substring(0, 8);
                            objInfo.YSGH = m_objViewer.m_PatientBasicInfo.DoctorNo;
                        }

                        iNO += iLoop;
                        objInfo.XMXH = iNO.ToString().PadLeft(6, '0');
                        objInfo.XMBH = ((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[iLoop]).YBItemCode;
                        objInfo.XMMC = ((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[iLoop]).ItemName;
                        objInfo.JG = ((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[iLoop]).Price;
                        objInfo.MCYL = ((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[iLoop]).Qty;
                        objInfo.JE = ((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[iLoop]).Total;
                        objInfo.ZFBL = ((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[iLoop]).Scale / 100;
                        objInfo.BZ = "";
                        // Besides the fields used in the "002" itemised path, each row also
                        // carries the item's Standard and strDosage.
                        objInfo.YPGG = ((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[iLoop]).Standard;
                        objInfo.YPJX = ((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[iLoop]).strDosage;
                        lspararry.Add(objInfo);
                    }

                    clsDGYBThreeAmountVo objOut = null;
                    // As in the "002" itemised path, only a non-null objOut leads to label
                    // updates, the stored recipe sum and the recompute.
                    objSvc.m_lngInsCPCharge(m_objViewer.YBCity, m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR, lspararry, objVar, out objOut, emOPCharge.enumOPCharge);
                    if (objOut != null)
                    {
                        m_objViewer.lblSbMoney.Text = objOut.decSbMoney.ToString();
                        m_objViewer.lblAcctMoney.Text = objOut.decAcc.ToString();
                        chargeService.m_lngUpdateRecipeYBSum(FirstRecipeID, objOut.decAcc,"");
                        m_mthComputeSum(false);
                        m_blnFinishUpLoad = true;
                        //液晶拨码屏显示
                        if ((m_objViewer.m_objOPCharge_Lcd != null) && !m_objViewer.m_objOPCharge_Lcd.IsDisposed)
                        {
                            m_objViewer.m_objOPCharge_Lcd.label3.Text = "请交：" + m_objViewer.lblSbMoney.Text.Trim() + "元";
                        }
                    }
                }
                else if (m_objViewer.YBCity == "SZBH")
                {
                    // On success the flag, message and account sum are copied and the totals
                    // recomputed. No labels are written directly.
                    if (objSvc.m_lngInsCharge(m_objViewer.YBCity, m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR, objInsPatientParam, objInsOutChargeParam, m_objViewer.ChargeItemArr, out objInsChargeReturn, emOPCharge.enumOPCharge) > 0 && objInsChargeReturn != null)
                    {
                        YBFlag = objInsChargeReturn.m_blnFlag;
                        m_strYBType = objInsChargeReturn.m_strMessage;
                        m_objViewer.objCalCharge.YBChargeFlag = objInsChargeReturn.m_blnFlag;
                        m_objViewer.objCalCharge.YBAcctSum = objInsChargeReturn.m_decAcctMny;

                        m_mthComputeSum(false);
                    }
                }
                else if (m_objViewer.YBCity == "024")
                {
                    // As in the "008" branch, the patient's PayTypeID is sent and strTransNO is
                    // copied from any returned object. The amounts are applied only for a positive
                    // code.
                    long lngRes = objSvc.m_lngInsCharge(m_objViewer.YBCity, m_objViewer.m_PatientBasicInfo.PayTypeID, objInsPatientParam, objInsOutChargeParam, m_objViewer.ChargeItemArr, out objInsChargeReturn, emOPCharge.enumOPCharge);
                    if (objInsChargeReturn != null)
                    {
                        if (lngRes > 0)
                        {
                            m_objViewer.objCalCharge.YBAcctSum = objInsChargeReturn.m_decAcctMny;
                            m_objViewer.objCalCharge.YBChargeFlag = true;
                            m_objViewer.m_txtselfcharge.Text = objInsChargeReturn.m_strZFJE;

                            m_mthComputeSum(false);
                        }
                        m_objViewer.strTransNO = objInsChargeReturn.m_strTransNO;
                    }
                }else if (m_objViewer.YBCity == "025")
                {
                    // This has the same handling as "024": the self-pay text and account sum apply
                    // on success, and the transaction number applies whenever an object comes
                    // back.
                    long lngRes = objSvc.m_lngInsCharge(m_objViewer.YBCity, m_objViewer.m_PatientBasicInfo.PayTypeID, objInsPatientParam, objInsOutChargeParam, m_objViewer.ChargeItemArr, out objInsChargeReturn, emOPCharge.enumOPCharge);
                    if (objInsChargeReturn != null)
                    {
                        if (lngRes > 0)
                        {
                            m_objViewer.objCalCharge.YBAcctSum = objInsChargeReturn.m_decAcctMny;
                            m_objViewer.objCalCharge.YBChargeFlag = true;
                            m_objViewer.m_txtselfcharge.Text = objInsChargeReturn.m_strZFJE;

                            m_mthComputeSum(false);
                        }
                        m_objViewer.strTransNO = objInsChargeReturn.m_strTransNO;
                    }
                }
                else if (m_objViewer.YBCity == "028")//获取挂号ID
                {
                    #region 获取挂号ID
                    string strRegisterID = "";
                    // With no patient info control, the register ID is looked up through a service
                    // proxy using the original invoice number of the partial return.
                    if (m_objViewer.m_PatientBasicInfo == null)
                    {
                        Inf_clsSvc_OPCharge_Query LisQuery = null;
                        try
                        {
                            LisQuery = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();

                            LisQuery.m_lngGetRegisterIdByInvo(m_objViewer.PartReturnOrgInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strRegisterID);
                        }
                        catch (Exception ex)
                        {
                            clsLogText objLogText = new clsLogText();
                            objLogText.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                        }
                        finally
                        {
                            if (LisQuery != null)
                            {
                                // Clearing the variable only drops this method's reference to the
                                // proxy.
                                LisQuery = null;
                            }
                        }
                    }
                    else
                    {
                        strRegisterID = m_objViewer.m_PatientBasicInfo.RegisterID;
                    }

                    // The register ID and the form's patient sex are set after m_mthInitInsInfoVO,
                    // so they override its values for this call.
                    objInsOutChargeParam.m_strRegisterID = strRegisterID;
                    objInsPatientParam.m_strSex = m_objViewer.objfrm.m_PatientBasicInfo.PatientSex;

                    if (objSvc.m_lngInsCharge(m_objViewer.YBCity, m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR, objInsPatientParam, objInsOutChargeParam, m_objViewer.ChargeItemArr, out objInsChargeReturn, emOPCharge.enumOPCharge) > 0 && objInsChargeReturn != null)
                    {
                        YBFlag = objInsChargeReturn.m_blnFlag;
                        m_strYBType = objInsChargeReturn.m_strMessage;
                        m_objViewer.objCalCharge.YBChargeFlag = objInsChargeReturn.m_blnFlag;
                        m_objViewer.objCalCharge.YBAcctSum = objInsChargeReturn.m_decAcctMny;
                        // On success the bill number is stored along with the flag, message and
                        // account sum.
                        m_objViewer.InsuranceID = objInsChargeReturn.m_strYBBillNO;
                        m_mthComputeSum(false);
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Any exception not caught in a branch is logged in full and shown to the user.
                // Screen values already written before the failure are left as they are.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);

                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                // These assignments drop only the method's local references, on every exit path.
                objInsChargeReturn = null;
                objInsOutChargeParam = null;
                objInsPatientParam = null;
                objSvc = null;
            }
        }
        #endregion
    }
}
