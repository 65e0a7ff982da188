/*
 * Settles an outpatient charge at the cashier in one long method. It reads amounts from the viewer
 * form and applies insurance checks chosen by the YBCity code. It then checks the three pay-mode
 * combos and their amount boxes and turns them into clsBihPayment_VO rows. Next it either takes a
 * paper invoice number or requests an electronic bill, and for some codes runs card-swipe or POS
 * calls before handing everything to chargeService through one of three save calls. Fields such as
 * decSbSum, Invoice_VO, InvoCatArr, CalcCatArr and IsBeginReckoning carry state between this
 * method and the rest of the controller. After a positive result the form is prepared for the next
 * invoice; a failure code picks the message shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Valrilor.ElectronicInvoice;
using jalmeDor.Valrilor.ElectronicInvoice.ValueObject;
using jalmeDor.Ins.Interface;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;
using Mkt.Tool.ValueObject;
using InsChargeData = global::Valrilor.ElectronicInvoice.ValueObject.InsChargeData;

namespace jalmeDor.Opd.Charge.Gui
{
    public partial class clsCtl_OPReckoningNew : clsController_Base
    {
        /// <summary>
        /// Takes no arguments and returns nothing: every input comes from m_objViewer and instance
        /// fields, and every result goes back into them or to the services. Returns taken before
        /// the try block skip its finally, so IsBeginReckoning and the button state are left as
        /// they were. Every return inside the try passes through the finally.
        /// </summary>
        public void m_mthReckoning()
        {
            // decSbSum is overwritten from the self-pay label on every call. The prepaid rule, the
            // cheque limit, the payment states and the invoice balance check therefore all use the
            // amount the form shows at this moment.
            decSbSum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblSbMoney.Text);
            if (m_objViewer.chkArrearage.Checked)
            {
                // decArrearageSum is refreshed only when the arrearage box is ticked. Otherwise
                // the field keeps whatever value it already held, and that value is still rounded
                // into opCharge.ArrearageSum later.
                decArrearageSum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtArrearage.Text.Trim());
            }
            // Evaluated once and reused further down. It enables the cheque-amount limit, raises
            // the limit on distinct pay types in a partial return from 2 to 3, and selects the
            // return-type "1" branch that rebuilds the original payment rows.
            var isDeriveVersion = clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Nanning);
            // The insurance prechecks depend on YBCity. Code "002" only requires that an insured
            // patient's upload has finished (m_blnFinishUpLoad). Every other code goes through the
            // "008" and "016" checks below.
            if (m_objViewer.YBCity == "002")
            {
                if (m_objViewer.m_blnIsYB && !m_blnFinishUpLoad)
                {
                    MessageBox.Show("医保病人请先使用医保上传再结账，如医保系统故障，请使用自费身份结账！", "提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    // This return is outside the try block, so nothing has been disabled or marked
                    // busy yet and nothing needs restoring.
                    return;
                }
            }
            else
            {
                // For "008" the invoice's pay-type ID picks the path. Types found in system
                // parameter "9122" are settled online right here. All other types are checked
                // against parameters "1022", "1023", "1024", "0022", "0023" and "0125"–"0127".
                if (m_objViewer.YBCity == "008")
                {
                    // Membership is tested with Contains on the parameter value returned for the
                    // current hjalriria ID, against the trimmed pay-type ID of the invoice.
                    var ybPayTypes = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9122", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    if (ybPayTypes.Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                    {
                        // Spreads the invoice's account sum over the invoice categories in list
                        // order. A category gets its full TotalSum while the running balance stays
                        // at or above zero. The category that first drives the balance negative
                        // gets only what was left. Example: account 100 with categories 60, 30, 20
                        // gives 60, 30, then the balance becomes 10 − 20 = −10, so the third
                        // category gets the remaining 10 and the remainder drops to 0.
                        var remainingAcct = m_objViewer.InvoiceInfo_VO.m_decACCTSUM_MNY;
                        var balance = remainingAcct;
                        for (var i = 0; i < InvoCatArr.Count; i++)
                        {
                            var catSum = (InvoCatArr[i] as clsBihInvoiceCat_VO).TotalSum;
                            balance -= catSum;
                            // The balance is never reset, so once it is negative it stays
                            // negative. Every later category is then assigned the remainder, which
                            // is already 0; a fourth category of 15 in the example above would get
                            // 0.
                            if (balance < 0m)
                            {
                                (InvoCatArr[i] as clsBihInvoiceCat_VO).AcctSum = remainingAcct;
                                remainingAcct = 0m;
                            }
                            else
                            {
                                (InvoCatArr[i] as clsBihInvoiceCat_VO).AcctSum = (InvoCatArr[i] as clsBihInvoiceCat_VO).TotalSum;
                                remainingAcct = balance;
                            }
                        }

                        // The login name is read from the insurance module's own config file,
                        // which is looked up in the application folder.
                        var configFileMap = new ExeConfigurationFileMap();
                        configFileMap.ExeConfigFilename =
                            Application.StartupPath + "\\Ins.GYYB.Gui.dll.config";
                        // A missing config file or LoginName key makes this line throw. It sits
                        // outside both try blocks, so such an exception leaves m_mthReckoning
                        // entirely.
                        var loginName = ConfigurationManager.OpenMappedExeConfiguration(configFileMap,
                            ConfigurationUserLevel.None).AppSettings.Settings["LoginName"].Value;
                        // Card flag is "1" by default. It becomes "2" only when the third mode's
                        // item text contains "卡" after its first character (IndexOf > 0) and
                        // the second amount box is empty.
                        var payCardFlag = "1";
                        if (m_objViewer.cboPayMode3.Text.IndexOf("卡") > 0 && m_objViewer.txtPayMode2Money.Text == "")
                        {
                            payCardFlag = "2";
                        }

                        try
                        {
                            var identityNo = "";
                            // The identity number is fetched by card number and must convert to
                            // Int32 for m_intBZ4. An empty or non-numeric string throws inside
                            // this try, and the catch below shows the error and stops the
                            // reckoning.
                            identityNo = chargeService.m_strGetpatientidentityno1(m_objViewer.InvoiceInfo_VO.CardNO);
                            var insInterface = new clsInsInterface();
                            var insPatient = new clsInsPatient_VO();
                            clsInsChargeReturn_VO insChargeReturn = null;
                            insPatient.m_intBZ4 = Convert.ToInt32(identityNo);
                            // The request carries the fixed code "1004", the configured login name
                            // and the card flag in the m_strBZ fields. m_lngInsCharge gets the
                            // YBCity code, "1" and the final argument 3, and returns its answer
                            // through the insChargeReturn reference.
                            insPatient.m_strBZ1 = "1004";
                            insPatient.m_strBZ2 = loginName;
                            insPatient.m_strBZ3 = payCardFlag;
                            insInterface.m_lngInsCharge(m_objViewer.YBCity, "1", insPatient, null, null, ref insChargeReturn, 3);
                            // The reply message is XML converted to a DataSet. A first cell of
                            // "false" in the first row means the settlement was refused, and the
                            // second cell holds the text shown to the user. A null reply or an
                            // empty table throws and is handled by the catch.
                            var dataSet = ConvertXMLToDataSet(insChargeReturn.m_strMessage);
                            if (dataSet.Tables[0].Rows[0][0].ToString() == "false")
                            {
                                MessageBox.Show(dataSet.Tables[0].Rows[0][1].ToString());
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception in the online settlement, including the identity
                            // conversion and the XML parse, shows the exception text and ends the
                            // reckoning before anything is saved.
                            MessageBox.Show("医保结算失败!" + ex);
                            return;
                        }
                    }
                    else
                    {
                        // Pay types listed in "1022", "1023" or "1024" need an insurance
                        // transaction number (strTransNO) before cashing. An empty number shows a
                        // message asking for the insurance settlement first and stops.
                        if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("1022", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim())
                            || clsGlobalParameterSettingTool.s_strGetSysParameterValue("1023", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim())
                            || clsGlobalParameterSettingTool.s_strGetSysParameterValue("1024", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                        {
                            if (!(m_objViewer.strTransNO != string.Empty))
                            {
                                MessageBox.Show("医保病人请先进行医保结算再结账！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }

                        // A pay type listed in "0022" or "0023" but in none of "1022"–"1024" may
                        // not have both an account amount and a self-pay amount above zero. When
                        // both labels are positive, the mix is rejected with a message.
                        if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0022", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim())
                            || clsGlobalParameterSettingTool.s_strGetSysParameterValue("0023", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                        {
                            if (!clsGlobalParameterSettingTool.s_strGetSysParameterValue("1023", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim())
                                && !clsGlobalParameterSettingTool.s_strGetSysParameterValue("1024", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim())
                                && !clsGlobalParameterSettingTool.s_strGetSysParameterValue("1022", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim())
                                && clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblAcctMoney.Text) > 0m
                                && clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblSbMoney.Text) > 0m)
                            {
                                MessageBox.Show("医保处方和现金处方不能同时存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }

                        // Pay types in "0125"–"0127" must pay any positive self-pay amount
                        // entirely through index 6 of the third combo, with exactly decSbSum
                        // entered. If either condition fails, the form is set to that choice and
                        // amount and the method returns, so the user has to press the button
                        // again.
                        if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0125", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim())
                            || clsGlobalParameterSettingTool.s_strGetSysParameterValue("0126", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim())
                            || clsGlobalParameterSettingTool.s_strGetSysParameterValue("0127", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                        {
                            decimal prepaidMoney;
                            // TryParse leaves prepaidMoney at 0 for blank or invalid text. An
                            // empty third box therefore fails the equality test whenever decSbSum
                            // is positive.
                            decimal.TryParse(m_objViewer.txtPayMode3Money.Text, out prepaidMoney);
                            if (decSbSum > 0m && (m_objViewer.cboPayMode3.SelectedIndex != 6 || prepaidMoney != decSbSum))
                            {
                                MessageBox.Show("本院、学院或市医疗证病人只能使用预存款支付自付金额。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                m_objViewer.cboPayMode3.SelectedIndex = 6;
                                m_objViewer.txtPayMode3Money.Text = decSbSum.ToString();
                                m_objViewer.btnReckoning.Focus();
                                return;
                            }
                        }
                        else if (decSbSum > 0m && m_objViewer.cboPayMode3.SelectedIndex == 6)
                        {
                            MessageBox.Show("非本院、学院或市医疗证病人不能使用预存款支付自付金额。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_objViewer.cboPayMode3.SelectedIndex = 1;
                            m_objViewer.cboPayMode3.Focus();
                            return;
                        }
                    }
                }

                // Code "016" checks only one thing: pay types found in parameters "0036", "0038"
                // or "4036" must already have an insurance transaction number.
                if (m_objViewer.YBCity == "016")
                {
                    if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0036", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim())
                        || clsGlobalParameterSettingTool.s_strGetSysParameterValue("0038", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim())
                        || clsGlobalParameterSettingTool.s_strGetSysParameterValue("4036", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                    {
                        if (!(m_objViewer.strTransNO != string.Empty))
                        {
                            MessageBox.Show("医保病人请先进行医保结算再结账！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                }
            }

            // From here on, any exception is shown by the catch. The finally clears
            // IsBeginReckoning and re-enables the reckoning button on every exit, success
            // included.
            try
            {
                // Four cases are tried in order and only the last one does the work. First, under
                // the derive-version check, the third combo at index 2 may not carry more than
                // decSbSum; the box is selected for correction. Second, a non-blank Tag on the
                // reckoning button holds the charge number stored after an earlier successful
                // save, so the press is ignored. Third, IsBeginReckoning is true while a save is
                // under way, so that press is ignored too.
                if (isDeriveVersion && m_objViewer.cboPayMode3.SelectedIndex == 2 && clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode3Money.Text.Trim()) > decSbSum)
                {
                    MessageBox.Show("支票金额应小于或等于自付金额，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_objViewer.txtPayMode3Money.Focus();
                    m_objViewer.txtPayMode3Money.SelectAll();
                }
                else if (m_objViewer.btnReckoning.Tag.ToString().Trim() != "")
                {
                }
                else if (IsBeginReckoning)
                {
                }
                else
                {
                    // Except for arrearage settlements (ArrearageF == 1), the button is disabled
                    // and m_blnGetMedDeduct must return true before going on. A false result
                    // returns, and the finally re-enables the button.
                    if (m_objViewer.ArrearageF != 1)
                    {
                        m_objViewer.btnReckoning.Enabled = false;
                        if (!m_blnGetMedDeduct())
                        {
                            return;
                        }
                    }

                    // While the QR-code flag is off, a pay mode whose text contains the first
                    // checked keyword in any of the three combos needs a Yes before settling
                    // directly. No ends the method with nothing saved.
                    if (m_objViewer.blQRCode == false)
                    {
                        if (m_objViewer.cboPayMode1.Text.Contains("微信") || m_objViewer.cboPayMode2.Text.Contains("微信") || m_objViewer.cboPayMode3.Text.Contains("微信"))
                        {
                            if (MessageBox.Show("支付方式含有微信支付,确定是否直接进行结算？", "康源提示", MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }

                    // The same confirmation is asked for the second keyword. When both keywords
                    // are present, both questions are asked one after the other.
                    if (m_objViewer.blQRCode == false)
                    {
                        if (m_objViewer.cboPayMode1.Text.Contains("聚合码") || m_objViewer.cboPayMode2.Text.Contains("聚合码") ||
                            m_objViewer.cboPayMode3.Text.Contains("聚合码"))
                        {
                            if (MessageBox.Show("支付方式含有聚合码支付,确定是否进行结算？", "康源提示", MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }

                    // These four checks form one chain, and only the first rule that fails shows
                    // its message. The method then leaves the chain without saving; the actual
                    // processing is in the final else. The first rule: an amount in the second box
                    // needs a second pay mode selected.
                    if (clsCommon.ConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text) != 0m && string.IsNullOrEmpty(m_objViewer.cboPayMode2.Text.Trim()))
                    {
                        MessageBox.Show("请选择第二种支付方式。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_objViewer.cboPayMode2.Focus();
                    }
                    else if (m_objViewer.cboPayMode1.SelectedIndex == m_objViewer.cboPayMode2.SelectedIndex && !string.IsNullOrEmpty(m_objViewer.cboPayMode2.Text.Trim()))
                    {
                        // The first and second combos may not point at the same index. The second
                        // amount is cleared before the message is shown.
                        m_objViewer.txtPayMode2Money.Text = "";
                        MessageBox.Show("第二种支付方式不能与第一种支付方式相同，请重新选择。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // After a clash the second combo goes back to the default index supplied
                        // by the viewer, not to empty.
                        m_objViewer.cboPayMode2.SelectedIndex = m_objViewer.m_intGetPayMode2DefaultIndex();
                        m_objViewer.cboPayMode2.Focus();
                    }
                    else if (m_objViewer.cboPayMode3.SelectedIndex == m_objViewer.cboPayMode2.SelectedIndex && !string.IsNullOrEmpty(m_objViewer.cboPayMode2.Text.Trim()) &&
                             !string.IsNullOrEmpty(m_objViewer.cboPayMode3.Text.Trim()))
                    {
                        // Third equal to second, and below third equal to first, are refused only
                        // when both compared combos show text. The third amount is cleared in both
                        // cases.
                        m_objViewer.txtPayMode3Money.Text = "";
                        MessageBox.Show("第三种支付方式不能与第二种支付方式相同，请重新选择。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_objViewer.cboPayMode3.Focus();
                    }
                    else if (m_objViewer.cboPayMode1.SelectedIndex == m_objViewer.cboPayMode3.SelectedIndex && !string.IsNullOrEmpty(m_objViewer.cboPayMode1.Text.Trim()) &&
                             !string.IsNullOrEmpty(m_objViewer.cboPayMode3.Text.Trim()))
                    {
                        m_objViewer.txtPayMode3Money.Text = "";
                        MessageBox.Show("第三种支付方式不能与第一种支付方式相同，请重新选择。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_objViewer.cboPayMode3.Focus();
                    }
                    else
                    {
                        // The entered amounts must balance before any row is built. For a partial
                        // return, the three boxes must add up to the partial-return label. With
                        // arrearage, the boxes plus arrearage minus change must equal self-pay.
                        // Otherwise the boxes minus change must equal self-pay; for example 50 + 0
                        // + 0 − 2.5 change passes only when self-pay shows 47.5.
                        if (m_objViewer.PartReturnFlag)
                        {
                            if (clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode1Money.Text) + clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text) +
                                clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode3Money.Text) != clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblPartReturn.Text))
                            {
                                MessageBox.Show("退款支付金额输入不正确，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                        else if (m_objViewer.chkArrearage.Checked)
                        {
                            if (clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode1Money.Text) + clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text) +
                                clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode3Money.Text) + clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtArrearage.Text) -
                                clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblChangeMoney.Text) != clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblSbMoney.Text))
                            {
                                MessageBox.Show("支付金额输入不正确，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                m_objViewer.txtPayMode2Money.Focus();
                                return;
                            }
                        }
                        else if (clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode1Money.Text) + clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text) +
                                 clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode3Money.Text) - clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblChangeMoney.Text) !=
                                 clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblSbMoney.Text))
                        {
                            MessageBox.Show("支付金额输入不正确，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_objViewer.txtPayMode2Money.Focus();
                            return;
                        }

                        // Each state stays 0 for a partial return or when self-pay is 0. Otherwise
                        // a state becomes 1 when its combo has a selection and −1 when it has
                        // none. The states choose how rows are built further down.
                        var payMode1State = 0;
                        var payMode2State = 0;
                        var payMode3State = 0;
                        if (!m_objViewer.PartReturnFlag && decSbSum != 0m)
                        {
                            // The change label's Tag must read "PASS" in any letter case. Any
                            // other value rejects the amounts, and this method only reads the
                            // flag. A null Tag would throw here and be reported by the catch.
                            if (m_objViewer.lblChangeMoney.Tag.ToString().ToUpper() != "PASS")
                            {
                                MessageBox.Show("输入的支付金额不正确，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                m_objViewer.txtPayMode2Money.Focus();
                                m_objViewer.txtPayMode2Money.SelectAll();
                                return;
                            }

                            payMode1State = -1;
                            if (m_objViewer.cboPayMode1.SelectedIndex > -1)
                            {
                                payMode1State = 1;
                            }

                            payMode2State = -1;
                            if (m_objViewer.cboPayMode2.SelectedIndex > -1)
                            {
                                payMode2State = 1;
                            }

                            payMode3State = -1;
                            if (m_objViewer.cboPayMode3.SelectedIndex > -1)
                            {
                                payMode3State = 1;
                            }
                        }

                        // From this point the save is in progress. IsBeginReckoning makes further
                        // presses fall into the ignored branch until the finally clears it.
                        IsBeginReckoning = true;
                        m_objViewer.Cursor = Cursors.WaitCursor;
                        m_mthShowHintInfo("正在保存费用信息...");
                        // chargeNo starts as null, so GetNewChargeNo always supplies the number
                        // here. The partial-return and arrearage save calls below can replace it,
                        // and the normal save receives it by reference.
                        var chargeNo = (string)null;
                        var newChargeNo = !string.IsNullOrEmpty(chargeNo) ? chargeNo : GetNewChargeNo();
                        chargeNo = newChargeNo;
                        var opCharge = new clsOPCharge_VO();
                        opCharge.PatientID = m_objViewer.InvoiceInfo_VO.m_strPATIENTID_CHR;
                        opCharge.PayTypeID = m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR;
                        // Amounts are rounded to two decimals. AcctSum is not read from the form
                        // but derived as total minus self-pay minus the love-heart sum, for
                        // example 200 − 50 − 10 = 140.
                        opCharge.TotalSum = clsOpdPublic.m_decRound(decTotalSum, 2);
                        opCharge.LoveHeartSum = clsOpdPublic.m_decRound(decLoveHeartSum, 2);
                        opCharge.SbSum = clsOpdPublic.m_decRound(decSbSum, 2);
                        opCharge.ArrearageSum = clsOpdPublic.m_decRound(decArrearageSum, 2);
                        opCharge.AcctSum = opCharge.TotalSum - opCharge.SbSum - opCharge.LoveHeartSum;
                        opCharge.OperEmp = m_objViewer.LoginInfo.m_strEmpID;
                        opCharge.DoctID = m_objViewer.InvoiceInfo_VO.m_strDOCTORID_CHR;
                        opCharge.DeptID = m_objViewer.InvoiceInfo_VO.m_strDEPTID_CHR;
                        opCharge.YBType = m_strYBType;
                        opCharge.m_blnYBFlag = YBFlag;
                        // Discount usages already held by the viewer are copied onto the invoice
                        // by their type string: "9" sets m_decJfdkSum_Mny, "8" sets
                        // m_decYhqSum_Mny and "6" sets m_decCardSum_Mny. If several entries share
                        // a type, the last one wins. Null entries and other types are skipped.
                        if (m_objViewer.m_lstUseMoney != null && m_objViewer.m_lstUseMoney.Count > 0)
                        {
                            foreach (clsUseMoneyValueObject useMoney in m_objViewer.m_lstUseMoney)
                            {
                                if (useMoney != null)
                                {
                                    if (useMoney.m_strType == "9")
                                    {
                                        this.Invoice_VO.m_decJfdkSum_Mny = useMoney.m_decUseMoney;
                                    }
                                    else if (useMoney.m_strType == "8")
                                    {
                                        this.Invoice_VO.m_decYhqSum_Mny = useMoney.m_decUseMoney;
                                    }
                                    else if (useMoney.m_strType == "6")
                                    {
                                        this.Invoice_VO.m_decCardSum_Mny = useMoney.m_decUseMoney;
                                    }
                                }
                            }
                        }

                        // The remaining discount is the love-heart account label minus the three
                        // amounts above. For example, a label of 30 with 10 from type "9", 5 from
                        // type "8" and nothing from type "6" leaves 15. A field with no matching
                        // entry keeps the value it already had.
                        this.Invoice_VO.m_decZkdkSum_Mny = clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblLoveHeartAcctMoney.Text) - this.Invoice_VO.m_decJfdkSum_Mny - this.Invoice_VO.m_decYhqSum_Mny - this.Invoice_VO.m_decCardSum_Mny;
                        // Without a split invoice the save calls still expect arrays, so the
                        // single invoice and its category list are wrapped as one-element arrays.
                        if (!SplitFlag)
                        {
                            Invoice_VO2 = new clsInvoice_VO[1];
                            Invoice_VO2[0] = Invoice_VO;
                            InvoCatArr2 = new ArrayList[1];
                            InvoCatArr2[0] = InvoCatArr;
                        }

                        // Arrearage settlements use an empty category list. Otherwise the
                        // categories are computed by objCalCharge only while CalcCatArr is still
                        // null, and a −1 result ends the reckoning.
                        if (m_objViewer.ArrearageF == 1)
                        {
                            CalcCatArr = new ArrayList();
                        }
                        else if (CalcCatArr == null && m_objViewer.objCalCharge.m_intGetCalcCatDet(out CalcCatArr) == -1)
                        {
                            return;
                        }

                        // paymentList collects the clsBihPayment_VO rows sent to the save call.
                        // How it is filled depends on the partial-return flag and the three
                        // states. The "008" setting "0099" path can later replace it, and the
                        // change row is added after it is built.
                        var paymentList = new ArrayList();
                        if (m_objViewer.PartReturnFlag)
                        {
                            // Counts the distinct pay types involved in a partial return. These
                            // are the Tags of the two original-payment labels, cash "0" when the
                            // second box has an amount, and the third combo's value when the third
                            // box has one. Only the Hashtable's Count is used; the stored values
                            // are never read.
                            var payTypeKey = "";
                            var payTypeSet = new Hashtable();
                            if (m_objViewer.lblOrgPayName1.Tag != null)
                            {
                                payTypeKey = m_objViewer.lblOrgPayName1.Tag.ToString();
                                payTypeSet.Add(payTypeKey, 1);
                            }

                            if (m_objViewer.lblOrgPayName2.Tag != null)
                            {
                                payTypeKey = m_objViewer.lblOrgPayName2.Tag.ToString();
                                if (!payTypeSet.ContainsKey(payTypeKey))
                                {
                                    payTypeSet.Add(payTypeKey, 1);
                                }
                            }

                            if (clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text) != 0m)
                            {
                                payTypeKey = "0";
                                if (!payTypeSet.ContainsKey(payTypeKey))
                                {
                                    payTypeSet.Add(payTypeKey, 2);
                                }
                            }

                            if (clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode3Money.Text) != 0m)
                            {
                                payTypeKey = m_objViewer.cboPayMode3.SelectedValue.ToString();
                                if (!payTypeSet.ContainsKey(payTypeKey))
                                {
                                    payTypeSet.Add(payTypeKey, 2);
                                }
                            }

                            // The limit is 2 distinct types, or 3 under the derive-version check.
                            // For example, an original card payment, an original cash payment and
                            // a refund to a third type make 3, which is refused unless the limit
                            // is 3.
                            var maxPayTypeCount = 2;
                            if (isDeriveVersion)
                            {
                                maxPayTypeCount = 3;
                            }

                            if (payTypeSet.Count > maxPayTypeCount)
                            {
                                MessageBox.Show("原始支付方式加退款支付方式不能超过" + maxPayTypeCount + "种，请重新选择。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                m_objViewer.txtPayMode2Money.Focus();
                                m_objViewer.txtPayMode2Money.SelectAll();
                                return;
                            }

                            // Return type "1" under the derive-version check rebuilds each
                            // original row, adjusted by the matching box. Without that check, one
                            // cash row takes both original amounts minus the cash box. Any other
                            // return type goes to the detailed branch further down.
                            if (m_objViewer.ReturnType == "1")
                            {
                                if (isDeriveVersion)
                                {
                                    if (m_objViewer.lblOrgPayName1.Tag != null)
                                    {
                                        var cashMatched = false;
                                        if (clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text) != 0m)
                                        {
                                            var cashPayment = new clsBihPayment_VO();
                                            cashPayment.PayType = 0;
                                            // When the cash box has an amount, the first original
                                            // row is written as type 0 whatever its Tag says, with
                                            // the cash amount subtracted. For example, an original
                                            // 100 with a cash refund of 30 gives PaySum 70.
                                            cashPayment.PaySum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblOrgPayMoney1.Text) - clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text);
                                            cashPayment.RefuSum = 0m;
                                            paymentList.Add(cashPayment);
                                            cashMatched = true;
                                        }

                                        if (!cashMatched)
                                        {
                                            var orgPayment1 = new clsBihPayment_VO();
                                            orgPayment1.PayType = 0;
                                            // With no cash amount, the first original row keeps
                                            // its full amount as a positive value.
                                            orgPayment1.PaySum = Math.Abs(clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblOrgPayMoney1.Text));
                                            orgPayment1.RefuSum = 0m;
                                            paymentList.Add(orgPayment1);
                                        }
                                    }

                                    if (m_objViewer.lblOrgPayName2.Tag != null)
                                    {
                                        var payMode3Matched = false;
                                        // The second original row is reduced by the third box only
                                        // when the third combo's value equals that row's type.
                                        // Otherwise it is kept whole as an absolute value.
                                        // int.Parse needs the Tag to be numeric text, or the outer
                                        // catch reports the error.
                                        payTypeKey = m_objViewer.lblOrgPayName2.Tag.ToString();
                                        if (clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode3Money.Text) != 0m)
                                        {
                                            payTypeKey = m_objViewer.lblOrgPayName2.Tag.ToString();
                                            if (clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode3Money.Text) != 0m && payTypeKey == m_objViewer.cboPayMode3.SelectedValue.ToString())
                                            {
                                                var payMode3Payment = new clsBihPayment_VO();
                                                payMode3Payment.PayType = int.Parse(payTypeKey);
                                                payMode3Payment.PaySum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblOrgPayMoney2.Text) - clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode3Money.Text);
                                                payMode3Payment.RefuSum = 0m;
                                                paymentList.Add(payMode3Payment);
                                                payMode3Matched = true;
                                            }
                                        }

                                        if (!payMode3Matched)
                                        {
                                            var orgPayment2 = new clsBihPayment_VO();
                                            orgPayment2.PayType = int.Parse(payTypeKey);
                                            orgPayment2.PaySum = Math.Abs(clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblOrgPayMoney2.Text));
                                            orgPayment2.RefuSum = 0m;
                                            paymentList.Add(orgPayment2);
                                        }
                                    }

                                    // With neither original label tagged, only a cash refund is
                                    // accepted: the second box becomes the single row as an
                                    // absolute value. An empty second box is refused with a
                                    // message.
                                    if (m_objViewer.lblOrgPayName1.Tag == null && m_objViewer.lblOrgPayName2.Tag == null)
                                    {
                                        if (clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text) != 0m)
                                        {
                                            var cashRefund = new clsBihPayment_VO();
                                            cashRefund.PayType = 0;
                                            cashRefund.PaySum = Math.Abs(clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text));
                                            cashRefund.RefuSum = 0m;
                                            paymentList.Add(cashRefund);
                                        }
                                        else
                                        {
                                            MessageBox.Show("全记账退款时只能退现金，请重新选择。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            m_objViewer.txtPayMode2Money.Focus();
                                            m_objViewer.txtPayMode2Money.SelectAll();
                                            return;
                                        }
                                    }
                                }
                                else
                                {
                                    // Example: originals of 80 and 20 with 30 in the cash box give
                                    // one cash row of 70.
                                    var cashPayment = new clsBihPayment_VO();
                                    cashPayment.PayType = 0;
                                    cashPayment.PaySum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblOrgPayMoney1.Text) + clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblOrgPayMoney2.Text) - clsOpdPublic
                                        .m_decConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text);
                                    cashPayment.RefuSum = 0m;
                                    paymentList.Add(cashPayment);
                                }
                            }
                            else
                            {
                                // Detailed return branch. The three flags record which boxes or
                                // original rows have already produced rows, so later steps neither
                                // duplicate them nor add fallback rows for them.
                                var payMode3Handled = false;
                                var payMode2Handled = false;
                                var orgPayHandled = false;
                                if (m_objViewer.lblOrgPayName1.Tag != null)
                                {
                                    payTypeKey = m_objViewer.lblOrgPayName1.Tag.ToString();
                                    // With a cash amount, a cash original is simply reduced by it.
                                    // A non-cash original is kept in full, and a second row is
                                    // added for the cash box as a negative amount.
                                    if (clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text) != 0m)
                                    {
                                        if (payTypeKey == "0")
                                        {
                                            var orgCashPayment = new clsBihPayment_VO();
                                            orgCashPayment.PayType = int.Parse(payTypeKey);
                                            orgCashPayment.PaySum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblOrgPayMoney1.Text) - clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text);
                                            orgCashPayment.RefuSum = 0m;
                                            paymentList.Add(orgCashPayment);
                                        }
                                        else
                                        {
                                            var orgPayment1 = new clsBihPayment_VO();
                                            orgPayment1.PayType = int.Parse(payTypeKey);
                                            orgPayment1.PaySum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblOrgPayMoney1.Text);
                                            orgPayment1.RefuSum = 0m;
                                            paymentList.Add(orgPayment1);
                                            var payMode1Refund = new clsBihPayment_VO();
                                            // For hjalriria LuTh, the refund row's PayType is the
                                            // first combo's index, and PayTypeId is looked up only
                                            // when an item is selected. Elsewhere the row is cash.
                                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.LuTh)
                                            {
                                                payMode1Refund.PayType = int.Parse(m_objViewer.cboPayMode1.SelectedIndex.ToString());
                                                if (payMode1Refund.PayType >= 0)
                                                {
                                                    payMode1Refund.PayTypeId = m_dicPayType[m_objViewer.cboPayMode1.SelectedValue.ToString()];
                                                }
                                            }
                                            else
                                            {
                                                payMode1Refund.PayType = 0;
                                            }

                                            // The negative sign marks money going back; a cash box
                                            // of 30 produces a row of −30.
                                            payMode1Refund.PaySum = decimal.MinusOne * clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text);
                                            payMode1Refund.RefuSum = 0m;
                                            paymentList.Add(payMode1Refund);
                                        }

                                        orgPayHandled = true;
                                        payMode2Handled = true;
                                    }

                                    // If the third box refunds to the same type as the first
                                    // original, its amount is taken off the row already at index 0
                                    // when the cash step ran. Otherwise a new row is added: the
                                    // first original amount minus the third box. In the cash case
                                    // the list started empty, so index 0 is that step's first row.
                                    if (clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode3Money.Text) != 0m && payTypeKey == m_objViewer.cboPayMode3.SelectedValue.ToString())
                                    {
                                        if (payMode2Handled)
                                        {
                                            var firstPayment = (clsBihPayment_VO)paymentList[0];
                                            firstPayment.PaySum -= clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode3Money.Text);
                                        }
                                        else
                                        {
                                            var payMode3Payment = new clsBihPayment_VO();
                                            payMode3Payment.PayType = int.Parse(payTypeKey);
                                            payMode3Payment.PaySum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblOrgPayMoney1.Text) - clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode3Money.Text);
                                            payMode3Payment.RefuSum = 0m;
                                            paymentList.Add(payMode3Payment);
                                        }

                                        orgPayHandled = true;
                                        payMode3Handled = true;
                                    }

                                    // If neither box touched the first original, it is written as
                                    // its amount minus the first box. For example, an original 100
                                    // with 40 in the first box gives 60.
                                    if (!orgPayHandled)
                                    {
                                        var orgPayment1Rest = new clsBihPayment_VO();
                                        orgPayment1Rest.PayType = int.Parse(payTypeKey);
                                        orgPayment1Rest.PaySum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblOrgPayMoney1.Text) - clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode1Money.Text);
                                        orgPayment1Rest.RefuSum = 0m;
                                        paymentList.Add(orgPayment1Rest);
                                        orgPayHandled = true;
                                    }
                                }

                                // The flag is reused from here to track only the second original
                                // row.
                                orgPayHandled = false;
                                if (m_objViewer.lblOrgPayName2.Tag != null)
                                {
                                    payTypeKey = m_objViewer.lblOrgPayName2.Tag.ToString();
                                    // The second original is reduced by the third box only when
                                    // the third combo's value matches its type and the third box
                                    // was not already applied to the first original.
                                    if (clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode3Money.Text) != 0m && payTypeKey == m_objViewer.cboPayMode3.SelectedValue.ToString())
                                    {
                                        var orgPayment2 = new clsBihPayment_VO();
                                        orgPayment2.PayType = int.Parse(payTypeKey);
                                        orgPayment2.PaySum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblOrgPayMoney2.Text) - clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode3Money.Text);
                                        orgPayment2.RefuSum = 0m;
                                        paymentList.Add(orgPayment2);
                                        orgPayHandled = true;
                                        payMode3Handled = true;
                                    }

                                    // An untouched second original is kept whole as an absolute
                                    // value.
                                    if (!orgPayHandled)
                                    {
                                        var orgPayment2Rest = new clsBihPayment_VO();
                                        orgPayment2Rest.PayType = int.Parse(payTypeKey);
                                        orgPayment2Rest.PaySum = Math.Abs(clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblOrgPayMoney2.Text));
                                        orgPayment2Rest.RefuSum = 0m;
                                        paymentList.Add(orgPayment2Rest);
                                        orgPayHandled = true;
                                    }
                                }

                                // As in the derive branch, with no original rows only a cash
                                // refund from the second box is accepted.
                                if (m_objViewer.lblOrgPayName1.Tag == null && m_objViewer.lblOrgPayName2.Tag == null)
                                {
                                    if (clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text) != 0m)
                                    {
                                        var cashRefund = new clsBihPayment_VO();
                                        cashRefund.PayType = 0;
                                        cashRefund.PaySum = Math.Abs(clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text));
                                        cashRefund.RefuSum = 0m;
                                        paymentList.Add(cashRefund);
                                        orgPayHandled = true;
                                    }
                                    else
                                    {
                                        MessageBox.Show("全记账退款时只能退现金，请重新选择。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        m_objViewer.txtPayMode2Money.Focus();
                                        m_objViewer.txtPayMode2Money.SelectAll();
                                        return;
                                    }
                                }
                                else
                                {
                                    // Box amounts not matched to an original row become their own
                                    // refund rows. Cash uses the absolute value of the second box.
                                    // The third box uses its selected pay type, or −1 when nothing
                                    // is selected.
                                    if (!payMode2Handled && clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text) != 0m)
                                    {
                                        var cashRefund = new clsBihPayment_VO();
                                        cashRefund.PayType = 0;
                                        cashRefund.PaySum = Math.Abs(clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text));
                                        cashRefund.RefuSum = 0m;
                                        paymentList.Add(cashRefund);
                                    }

                                    if (!payMode3Handled && clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode3Money.Text) != 0m)
                                    {
                                        var payMode3Refund = new clsBihPayment_VO();
                                        if (m_objViewer.cboPayMode3.SelectedIndex > -1)
                                        {
                                            payMode3Refund.PayType = int.Parse(m_objViewer.cboPayMode3.SelectedValue.ToString());
                                            payMode3Refund.PayTypeId = m_dicPayType[m_objViewer.cboPayMode3.SelectedValue.ToString()];
                                        }
                                        else
                                        {
                                            payMode3Refund.PayType = -1;
                                        }

                                        payMode3Refund.PaySum = Math.Abs(clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode3Money.Text));
                                        payMode3Refund.RefuSum = 0m;
                                        paymentList.Add(payMode3Refund);
                                    }
                                }

                                // When there are exactly two rows, a positive first and a negative
                                // second, m_decPartReturnPlusSum is added to the first and taken
                                // from the second, so their net total stays the same. For example,
                                // 70 and −30 with 5 become 75 and −35.
                                if (m_decPartReturnPlusSum != 0m && paymentList.Count == 2 && ((clsBihPayment_VO)paymentList[0]).PaySum > 0m && ((clsBihPayment_VO)paymentList[1]).PaySum < 0m)
                                {
                                    var firstPayment = (clsBihPayment_VO)paymentList[0];
                                    firstPayment.PaySum += m_decPartReturnPlusSum;
                                    var secondPayment = (clsBihPayment_VO)paymentList[1];
                                    secondPayment.PaySum -= m_decPartReturnPlusSum;
                                }
                            }
                        }
                        else if (payMode1State == 0 && payMode2State == 0)
                        {
                            // Both states are 0 here only when this is not a partial return and
                            // self-pay is 0. A single zero cash row is recorded so that the save
                            // still receives one payment.
                            var emptyPayment = new clsBihPayment_VO();
                            emptyPayment.PayType = 0;
                            emptyPayment.PaySum = 0m;
                            emptyPayment.RefuSum = 0m;
                            paymentList.Add(emptyPayment);
                        }
                        else
                        {
                            // With self-pay present, rows follow the combos: first only, first and
                            // second, or second only. The third combo is appended afterwards
                            // whenever it has a selection. When neither of the first two has a
                            // selection, they add no row.
                            if (payMode1State == 1 && payMode2State == -1)
                            {
                                var payMode1Payment = new clsBihPayment_VO();
                                if (m_objViewer.cboPayMode1.SelectedIndex > -1)
                                {
                                    payMode1Payment.PayType = int.Parse(m_objViewer.cboPayMode1.SelectedValue.ToString());
                                    payMode1Payment.PayTypeId = m_dicPayType[m_objViewer.cboPayMode1.SelectedValue.ToString()];
                                }
                                else
                                {
                                    payMode1Payment.PayType = -1;
                                }

                                payMode1Payment.PaySum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode1Money.Text);
                                paymentList.Add(payMode1Payment);
                                // Type 7 expects one clsUseMoneyValueObject in the combo Tag. The
                                // row amount becomes m_decYJSum_mny and the object's used amount.
                                // The surplus is its total minus that amount, and the returnable
                                // amount drops by it but not below 0. The object is then appended
                                // to m_lstUseMoney for the save. Example: total 500, returnable
                                // 100, paying 120 gives surplus 380 and returnable 0.
                                if (payMode1Payment.PayType == 7)
                                {
                                    this.Invoice_VO.m_decYJSum_mny = payMode1Payment.PaySum;
                                    if (m_objViewer.cboPayMode1.Tag != null)
                                    {
                                        var useMoney = m_objViewer.cboPayMode1.Tag as clsUseMoneyValueObject;
                                        if (useMoney != null)
                                        {
                                            useMoney.m_strType = payMode1Payment.PayType.ToString();
                                            useMoney.m_decUseMoney = this.Invoice_VO.m_decYJSum_mny;
                                            useMoney.m_decSurplusCount = useMoney.m_decSumMoney - payMode1Payment.PaySum;
                                            useMoney.m_decCanReturnMoney -= payMode1Payment.PaySum;
                                            if (useMoney.m_decCanReturnMoney < 0m)
                                            {
                                                useMoney.m_decCanReturnMoney = 0m;
                                            }

                                            useMoney.m_strOperID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                                            useMoney.m_strUserID = m_objViewer.m_PatientBasicInfo.PatientID;
                                            m_objViewer.m_lstUseMoney.Add(useMoney);
                                        }
                                    }
                                }

                                // Type 6 expects a List<clsUseMoneyValueObject> in the Tag. Each
                                // entry keeps its own m_decUseMoney, and its surplus and
                                // returnable amounts are derived from that, clamped at 0. Every
                                // entry is appended to m_lstUseMoney, and the invoice's
                                // m_decYJSum_mny takes the whole row amount.
                                if (payMode1Payment.PayType == 6)
                                {
                                    this.Invoice_VO.m_decYJSum_mny = payMode1Payment.PaySum;
                                    if (m_objViewer.cboPayMode1.Tag != null)
                                    {
                                        var useMoneyList = m_objViewer.cboPayMode1.Tag as List<clsUseMoneyValueObject>;
                                        if (useMoneyList != null && useMoneyList.Count > 0)
                                        {
                                            foreach (var listedUseMoney in useMoneyList)
                                            {
                                                listedUseMoney.m_strType = payMode1Payment.PayType.ToString();
                                                listedUseMoney.m_decSurplusCount = listedUseMoney.m_decSumMoney - listedUseMoney.m_decUseMoney;
                                                listedUseMoney.m_decCanReturnMoney -= listedUseMoney.m_decUseMoney;
                                                if (listedUseMoney.m_decCanReturnMoney < 0m)
                                                {
                                                    listedUseMoney.m_decCanReturnMoney = 0m;
                                                }

                                                listedUseMoney.m_strOperID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                                                listedUseMoney.m_strUserID = m_objViewer.m_PatientBasicInfo.PatientID;
                                                m_objViewer.m_lstUseMoney.Add(listedUseMoney);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (payMode1State == 1 && payMode2State == 1)
                            {
                                // Same handling as the single first-mode case. The only difference
                                // is that this row is added before the second row is built, so it
                                // comes first in the list.
                                var payMode1Payment = new clsBihPayment_VO();
                                if (m_objViewer.cboPayMode1.SelectedIndex > -1)
                                {
                                    payMode1Payment.PayType = int.Parse(m_objViewer.cboPayMode1.SelectedValue.ToString());
                                    payMode1Payment.PayTypeId = m_dicPayType[m_objViewer.cboPayMode1.SelectedValue.ToString()];
                                }
                                else
                                {
                                    payMode1Payment.PayType = -1;
                                }

                                payMode1Payment.PaySum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode1Money.Text);
                                paymentList.Add(payMode1Payment);
                                // The second row sets RefuSum to 0 explicitly and is added only
                                // after its type 6/7 handling, so it ends up second.
                                var payMode2Payment = new clsBihPayment_VO();
                                if (m_objViewer.cboPayMode2.SelectedIndex > -1)
                                {
                                    payMode2Payment.PayType = int.Parse(m_objViewer.cboPayMode2.SelectedValue.ToString());
                                    payMode2Payment.PayTypeId = m_dicPayType[m_objViewer.cboPayMode2.SelectedValue.ToString()];
                                }
                                else
                                {
                                    payMode2Payment.PayType = -1;
                                }

                                payMode2Payment.PaySum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text);
                                payMode2Payment.RefuSum = 0m;
                                // m_decYJSum_mny is a single field. When both rows are type 6 or
                                // 7, the second row's assignment replaces the first row's amount.
                                if (payMode1Payment.PayType == 7)
                                {
                                    this.Invoice_VO.m_decYJSum_mny = payMode1Payment.PaySum;
                                    if (m_objViewer.cboPayMode1.Tag != null)
                                    {
                                        var useMoney = m_objViewer.cboPayMode1.Tag as clsUseMoneyValueObject;
                                        if (useMoney != null)
                                        {
                                            useMoney.m_strType = payMode1Payment.PayType.ToString();
                                            useMoney.m_decUseMoney = this.Invoice_VO.m_decYJSum_mny;
                                            useMoney.m_decSurplusCount = useMoney.m_decSumMoney - payMode1Payment.PaySum;
                                            useMoney.m_decCanReturnMoney -= payMode1Payment.PaySum;
                                            if (useMoney.m_decCanReturnMoney < 0m)
                                            {
                                                useMoney.m_decCanReturnMoney = 0m;
                                            }

                                            useMoney.m_strOperID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                                            useMoney.m_strUserID = m_objViewer.m_PatientBasicInfo.PatientID;
                                            m_objViewer.m_lstUseMoney.Add(useMoney);
                                        }
                                    }
                                }

                                if (payMode1Payment.PayType == 6)
                                {
                                    this.Invoice_VO.m_decYJSum_mny = payMode1Payment.PaySum;
                                    if (m_objViewer.cboPayMode1.Tag != null)
                                    {
                                        var useMoneyList = m_objViewer.cboPayMode1.Tag as List<clsUseMoneyValueObject>;
                                        if (useMoneyList != null && useMoneyList.Count > 0)
                                        {
                                            foreach (var listedUseMoney in useMoneyList)
                                            {
                                                listedUseMoney.m_strType = payMode1Payment.PayType.ToString();
                                                listedUseMoney.m_decSurplusCount = listedUseMoney.m_decSumMoney - listedUseMoney.m_decUseMoney;
                                                listedUseMoney.m_decCanReturnMoney -= listedUseMoney.m_decUseMoney;
                                                if (listedUseMoney.m_decCanReturnMoney < 0m)
                                                {
                                                    listedUseMoney.m_decCanReturnMoney = 0m;
                                                }

                                                listedUseMoney.m_strOperID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                                                listedUseMoney.m_strUserID = m_objViewer.m_PatientBasicInfo.PatientID;
                                                m_objViewer.m_lstUseMoney.Add(listedUseMoney);
                                            }
                                        }
                                    }
                                }

                                if (payMode2Payment.PayType == 7)
                                {
                                    this.Invoice_VO.m_decYJSum_mny = payMode2Payment.PaySum;
                                    if (m_objViewer.cboPayMode2.Tag != null)
                                    {
                                        var useMoney = m_objViewer.cboPayMode2.Tag as clsUseMoneyValueObject;
                                        if (useMoney != null)
                                        {
                                            useMoney.m_strType = payMode2Payment.PayType.ToString();
                                            useMoney.m_decUseMoney = this.Invoice_VO.m_decYJSum_mny;
                                            useMoney.m_decSurplusCount = useMoney.m_decSumMoney - payMode2Payment.PaySum;
                                            useMoney.m_decCanReturnMoney -= payMode2Payment.PaySum;
                                            if (useMoney.m_decCanReturnMoney < 0m)
                                            {
                                                useMoney.m_decCanReturnMoney = 0m;
                                            }

                                            useMoney.m_strOperID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                                            useMoney.m_strUserID = m_objViewer.m_PatientBasicInfo.PatientID;
                                            m_objViewer.m_lstUseMoney.Add(useMoney);
                                        }
                                    }
                                }

                                if (payMode2Payment.PayType == 6)
                                {
                                    this.Invoice_VO.m_decYJSum_mny = payMode2Payment.PaySum;
                                    if (m_objViewer.cboPayMode2.Tag != null)
                                    {
                                        var useMoneyList = m_objViewer.cboPayMode2.Tag as List<clsUseMoneyValueObject>;
                                        if (useMoneyList != null && useMoneyList.Count > 0)
                                        {
                                            foreach (var listedUseMoney in useMoneyList)
                                            {
                                                listedUseMoney.m_strType = payMode2Payment.PayType.ToString();
                                                listedUseMoney.m_decSurplusCount = listedUseMoney.m_decSumMoney - listedUseMoney.m_decUseMoney;
                                                listedUseMoney.m_decCanReturnMoney -= listedUseMoney.m_decUseMoney;
                                                if (listedUseMoney.m_decCanReturnMoney < 0m)
                                                {
                                                    listedUseMoney.m_decCanReturnMoney = 0m;
                                                }

                                                listedUseMoney.m_strOperID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                                                listedUseMoney.m_strUserID = m_objViewer.m_PatientBasicInfo.PatientID;
                                                m_objViewer.m_lstUseMoney.Add(listedUseMoney);
                                            }
                                        }
                                    }
                                }

                                // The second row is appended here, after the first, so the first
                                // row stays at index 0 for later scans.
                                paymentList.Add(payMode2Payment);
                            }
                            else if (payMode1State == -1 && payMode2State == 1)
                            {
                                var payMode2Payment = new clsBihPayment_VO();
                                if (m_objViewer.cboPayMode2.SelectedIndex > -1)
                                {
                                    payMode2Payment.PayType = int.Parse(m_objViewer.cboPayMode2.SelectedValue.ToString());
                                    payMode2Payment.PayTypeId = m_dicPayType[m_objViewer.cboPayMode2.SelectedValue.ToString()];
                                }
                                else
                                {
                                    payMode2Payment.PayType = -1;
                                }

                                payMode2Payment.PaySum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode2Money.Text);
                                // When only the second combo pays, its row also carries the change
                                // amount as RefuSum. The change step further down then finds an
                                // existing cash row only if this row's type is 0.
                                payMode2Payment.RefuSum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblChangeMoney.Text);
                                paymentList.Add(payMode2Payment);
                                if (payMode2Payment.PayType == 7)
                                {
                                    this.Invoice_VO.m_decYJSum_mny = payMode2Payment.PaySum;
                                    if (m_objViewer.cboPayMode2.Tag != null)
                                    {
                                        var useMoney = m_objViewer.cboPayMode2.Tag as clsUseMoneyValueObject;
                                        if (useMoney != null)
                                        {
                                            useMoney.m_strType = payMode2Payment.PayType.ToString();
                                            useMoney.m_decUseMoney = this.Invoice_VO.m_decYJSum_mny;
                                            useMoney.m_decSurplusCount = useMoney.m_decSumMoney - payMode2Payment.PaySum;
                                            useMoney.m_decCanReturnMoney -= payMode2Payment.PaySum;
                                            if (useMoney.m_decCanReturnMoney < 0m)
                                            {
                                                useMoney.m_decCanReturnMoney = 0m;
                                            }

                                            useMoney.m_strOperID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                                            useMoney.m_strUserID = m_objViewer.m_PatientBasicInfo.PatientID;
                                            m_objViewer.m_lstUseMoney.Add(useMoney);
                                        }
                                    }
                                }

                                if (payMode2Payment.PayType == 6)
                                {
                                    this.Invoice_VO.m_decYJSum_mny = payMode2Payment.PaySum;
                                    if (m_objViewer.cboPayMode2.Tag != null)
                                    {
                                        var useMoneyList = m_objViewer.cboPayMode2.Tag as List<clsUseMoneyValueObject>;
                                        if (useMoneyList != null && useMoneyList.Count > 0)
                                        {
                                            foreach (var listedUseMoney in useMoneyList)
                                            {
                                                listedUseMoney.m_strType = payMode2Payment.PayType.ToString();
                                                listedUseMoney.m_decSurplusCount = listedUseMoney.m_decSumMoney - listedUseMoney.m_decUseMoney;
                                                listedUseMoney.m_decCanReturnMoney -= listedUseMoney.m_decUseMoney;
                                                if (listedUseMoney.m_decCanReturnMoney < 0m)
                                                {
                                                    listedUseMoney.m_decCanReturnMoney = 0m;
                                                }

                                                listedUseMoney.m_strOperID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                                                listedUseMoney.m_strUserID = m_objViewer.m_PatientBasicInfo.PatientID;
                                                m_objViewer.m_lstUseMoney.Add(listedUseMoney);
                                            }
                                        }
                                    }
                                }
                            }

                            // The third combo's row is added after the others in every non-return
                            // case with a selection, with the same type 6/7 handling as the first
                            // two.
                            if (payMode3State == 1)
                            {
                                var payMode3Payment = new clsBihPayment_VO();
                                if (m_objViewer.cboPayMode3.SelectedIndex > -1)
                                {
                                    payMode3Payment.PayType = int.Parse(m_objViewer.cboPayMode3.SelectedValue.ToString());
                                    payMode3Payment.PayTypeId = m_dicPayType[m_objViewer.cboPayMode3.SelectedValue.ToString()];
                                }
                                else
                                {
                                    payMode3Payment.PayType = -1;
                                }

                                payMode3Payment.PaySum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode3Money.Text);
                                paymentList.Add(payMode3Payment);
                                if (payMode3Payment.PayType == 7)
                                {
                                    this.Invoice_VO.m_decYJSum_mny = payMode3Payment.PaySum;
                                    if (m_objViewer.cboPayMode3.Tag != null)
                                    {
                                        var useMoney = m_objViewer.cboPayMode3.Tag as clsUseMoneyValueObject;
                                        if (useMoney != null)
                                        {
                                            useMoney.m_strType = payMode3Payment.PayType.ToString();
                                            useMoney.m_decUseMoney = this.Invoice_VO.m_decYJSum_mny;
                                            useMoney.m_decSurplusCount = useMoney.m_decSumMoney - payMode3Payment.PaySum;
                                            useMoney.m_decCanReturnMoney -= payMode3Payment.PaySum;
                                            if (useMoney.m_decCanReturnMoney < 0m)
                                            {
                                                useMoney.m_decCanReturnMoney = 0m;
                                            }

                                            useMoney.m_strOperID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                                            useMoney.m_strUserID = m_objViewer.m_PatientBasicInfo.PatientID;
                                            m_objViewer.m_lstUseMoney.Add(useMoney);
                                        }
                                    }
                                }

                                if (payMode3Payment.PayType == 6)
                                {
                                    this.Invoice_VO.m_decYJSum_mny = payMode3Payment.PaySum;
                                    if (m_objViewer.cboPayMode3.Tag != null)
                                    {
                                        var useMoneyList = m_objViewer.cboPayMode3.Tag as List<clsUseMoneyValueObject>;
                                        if (useMoneyList != null && useMoneyList.Count > 0)
                                        {
                                            foreach (var listedUseMoney in useMoneyList)
                                            {
                                                listedUseMoney.m_strType = payMode3Payment.PayType.ToString();
                                                listedUseMoney.m_decSurplusCount = listedUseMoney.m_decSumMoney - listedUseMoney.m_decUseMoney;
                                                listedUseMoney.m_decCanReturnMoney -= listedUseMoney.m_decUseMoney;
                                                if (listedUseMoney.m_decCanReturnMoney < 0m)
                                                {
                                                    listedUseMoney.m_decCanReturnMoney = 0m;
                                                }

                                                listedUseMoney.m_strOperID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                                                listedUseMoney.m_strUserID = m_objViewer.m_PatientBasicInfo.PatientID;
                                                m_objViewer.m_lstUseMoney.Add(listedUseMoney);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The invoice must balance: account + discounts (points, coupon, remaining
                        // discount) + self-pay + card amount must equal the total. For example,
                        // 200 = 140 + 10 + 50 + 0. A mismatch logs every term, and the reckoning
                        // continues only if the user answers OK and setting "9020" is "1".
                        this.Invoice_VO.m_decSBSUM_MNY = this.decSbSum;
                        var discountSum = Invoice_VO.m_decJfdkSum_Mny + Invoice_VO.m_decYhqSum_Mny + Invoice_VO.m_decZkdkSum_Mny;
                        var paidSum = Invoice_VO.m_decACCTSUM_MNY + discountSum + Invoice_VO.m_decSBSUM_MNY + Invoice_VO.m_decCardSum_Mny;
                        var allowMismatch = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9020", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        if (Invoice_VO.m_decTOTALSUM_MNY != paidSum)
                        {
                            var mismatchHint = "记账金额+优惠金额+自付金额!!=总金额,请检查";
                            var format = "记账金额+优惠金额+自付金额!=总金额 ==>{0}+{1}+{2}+{3}={4}!={5} ,其中：积分抵扣+优惠券抵扣+折扣优惠金额=优惠金额 ==>{6}+{7}+{8}={9}";
                            var message = string.Format(format, Invoice_VO.m_decACCTSUM_MNY, discountSum, Invoice_VO.m_decSBSUM_MNY, Invoice_VO.m_decYJSum_mny, paidSum, Invoice_VO.m_decTOTALSUM_MNY, Invoice_VO.m_decJfdkSum_Mny,
                                Invoice_VO.m_decYhqSum_Mny, Invoice_VO.m_decZkdkSum_Mny, discountSum);
                            new clsLogText().LogError(message);
                            if (clsMessageBox.Show(mismatchHint) != DialogResult.OK || allowMismatch != "1")
                            {
                                return;
                            }
                        }

                        // The list can still be empty, for example when no combo had a selection.
                        // Nothing is saved in that case.
                        if (paymentList.Count == 0)
                        {
                            MessageBox.Show("请选择支付方式。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        // Positive change is written as RefuSum on the first cash row (PayType 0),
                        // and the loop stops there.
                        if (clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblChangeMoney.Text) > 0m)
                        {
                            var cashFound = false;
                            for (var j = 0; j < paymentList.Count; j++)
                            {
                                if ((paymentList[j] as clsBihPayment_VO).PayType == 0)
                                {
                                    (paymentList[j] as clsBihPayment_VO).RefuSum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblChangeMoney.Text);
                                    cashFound = true;
                                    break;
                                }
                            }

                            // If there is no cash row at all, an extra cash row with PaySum 0 is
                            // added just to carry the change, with its type ID taken from
                            // m_dicPayType["0"].
                            if (!cashFound)
                            {
                                var changePayment = new clsBihPayment_VO
                                {
                                    RefuSum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblChangeMoney.Text),
                                    PayType = 0,
                                    PayTypeId = m_dicPayType["0"],
                                    PaySum = 0m
                                };
                                paymentList.Add(changePayment);
                            }
                        }

                        // InvoiceType 0 uses paper invoice numbers; any other value requests an
                        // electronic bill.
                        if (m_objViewer.InvoiceType == 0)
                        {
                            // Not printing needs explicit confirmation. A temporary invoice number
                            // is then fetched for the employee, and m_blnNoPrintInvoice stops the
                            // paper number counter from advancing after the save.
                            if (m_objViewer.chkNoPrintInvoice.Checked)
                            {
                                if (MessageBox.Show("是否确认当前结账不打发票？", "不打发票", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                                {
                                    return;
                                }

                                Invoice_VO.m_strINVOICENO_VCHR = chargeService.m_strGetOPTmpInvoNo(m_objViewer.LoginInfo.m_strEmpID, m_objViewer.LoginInfo.m_strEmpName);
                                m_objViewer.m_blnNoPrintInvoice = true;
                            }
                            else
                            {
                                // m_blnCheckInvoiceExpression must return true and
                                // m_blnCheckInvoiceUseStatus must return false. Either failure
                                // puts the focus on the invoice-number box with its text selected.
                                if (!m_blnCheckInvoiceExpression())
                                {
                                    m_objViewer.txtInvono.Focus();
                                    m_objViewer.txtInvono.SelectAll();
                                    return;
                                }

                                if (m_blnCheckInvoiceUseStatus())
                                {
                                    m_objViewer.txtInvono.Focus();
                                    m_objViewer.txtInvono.SelectAll();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // The provider is created only on first use and kept in eInvoice for
                            // later charges.
                            if (eInvoice == null)
                            {
                                eInvoice = new ElectronicInvoiceProvider();
                            }

                            var lstPayChannel = new List<payChannelDetail>();
                            // Each payment row becomes a pay channel. Its code is looked up in
                            // eInvoice.PayType by the row's type, and its value is PaySum −
                            // RefuSum so that change is netted out. For example, 100 paid with 2.5
                            // change gives 97.5.
                            foreach (clsBihPayment_VO payment in paymentList)
                            {
                                lstPayChannel.Add(new payChannelDetail
                                {
                                    payChannelCode = this.eInvoice.PayType[payment.PayType.ToString()].Value,
                                    payChannelValue = payment.PaySum - payment.RefuSum
                                });
                            }

                            // The account amount and the remaining discount are added as extra
                            // channels with the codes written here, each only when it is non-zero.
                            decimal acctSum = opCharge.AcctSum;
                            if (acctSum != 0)
                            {
                                lstPayChannel.Add(new payChannelDetail
                                {
                                    payChannelCode = "11",
                                    payChannelValue = acctSum
                                });
                            }

                            if (this.Invoice_VO.m_decZkdkSum_Mny != 0)
                            {
                                lstPayChannel.Add(new payChannelDetail
                                {
                                    payChannelCode = "07",
                                    payChannelValue = this.Invoice_VO.m_decZkdkSum_Mny
                                });
                            }

                            var lstOtherInfo = new List<otherInfo>();
                            var lstChargeDetail = new List<chargeDetail>();
                            var lstListDetail = new List<listDetail>();
                            DataTable dtRecipeItemInfo = null;
                            DataTable dtChargeItemInfo = null;
                            // Builds the item list. Each detail entry is either a
                            // clsRecipeDetail_VO or a clsOutPatientChargeItem_VO, and any other
                            // type is ignored. Zero-quantity entries and items whose lookup
                            // returns no rows are left out. Category, insurance code and insurance
                            // type come from the first row of the looked-up table.
                            if (m_objViewer.RecipeDetailArr != null)
                            {
                                foreach (var obj in m_objViewer.RecipeDetailArr)
                                {
                                    var recipeDetail = obj as clsRecipeDetail_VO;
                                    if (recipeDetail == null)
                                    {
                                        var chargeItem = obj as clsOutPatientChargeItem_VO;
                                        if (chargeItem != null && chargeItem.Qty != 0)
                                        {
                                            eInvoice.Svc.GetChargeItemInfoByID(chargeItem.ItemID, ref dtChargeItemInfo);
                                            if (dtChargeItemInfo != null && dtChargeItemInfo.Rows.Count != 0)
                                            {
                                                // InvoiceCategory is indexed by the enum value and
                                                // the item's itemopinvtype_chr. The match supplies
                                                // chargeCode from Text and chargeName from Tag, and
                                                // both are null when nothing matches.
                                                var itemCategory = this.eInvoice.InvoiceCategory[InvoiceChargeCategoryEnum.ZalranexCode,
                                                    dtChargeItemInfo == null ? null : dtChargeItemInfo.Rows[0]["itemopinvtype_chr"].ToString()];
                                                listDetail itemDetail = new listDetail
                                                {
                                                    code = chargeItem.ItemCode,
                                                    name = chargeItem.ItemName,
                                                    std = chargeItem.Price,
                                                    number = chargeItem.Qty,
                                                    amt = chargeItem.Total,
                                                    selfAmt = 0m,
                                                    chargeCode = (itemCategory == null ? null : itemCategory.Text),
                                                    chargeName = (itemCategory == null ? null : itemCategory.Tag.ToString()),
                                                    medCareItemCode = (dtChargeItemInfo == null ? null : dtChargeItemInfo.Rows[0]["insuranceid_chr"].ToString()),
                                                    medCareItemName = chargeItem.ItemName
                                                };
                                                // The insurance-type lookup's Value becomes the
                                                // entry's remark, or null when there is no match.
                                                var itemMedCareType = this.eInvoice.MedCareType[dtChargeItemInfo == null ? null : dtChargeItemInfo.Rows[0]["INSURANCETYPE_VCHR"].ToString()];
                                                itemDetail.remark = (itemMedCareType == null ? null : itemMedCareType.Value);
                                                lstListDetail.Add(itemDetail);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Recipe details with zero quantity are skipped before any
                                        // lookup is made.
                                        if (!(recipeDetail.decQuantity != 0m))
                                        {
                                            continue;
                                        }

                                        eInvoice.Svc.GetChargeItemInfoByID(recipeDetail.strCharegeItemID, ref dtRecipeItemInfo);
                                        if (dtRecipeItemInfo == null || dtRecipeItemInfo != null && dtRecipeItemInfo.Rows.Count == 0)
                                        {
                                            continue;
                                        }

                                        var category = eInvoice.InvoiceCategory[InvoiceChargeCategoryEnum.ZalranexCode,
                                            dtRecipeItemInfo == null ? null : dtRecipeItemInfo.Rows[0]["itemopinvtype_chr"].ToString()];
                                        // For recipe details the code field carries
                                        // insuranceid_chr, the same value as medCareItemCode,
                                        // while charge items use their own ItemCode. Recipe
                                        // details also pass their unit.
                                        listDetail detail = new listDetail
                                        {
                                            code = (dtRecipeItemInfo == null ? null : dtRecipeItemInfo.Rows[0]["insuranceid_chr"].ToString()),
                                            name = recipeDetail.m_strItemname,
                                            unit = recipeDetail.strUint,
                                            std = recipeDetail.decPrice,
                                            number = recipeDetail.decQuantity,
                                            amt = recipeDetail.decSumMoney,
                                            selfAmt = 0m,
                                            chargeCode = (category == null ? null : category.Text),
                                            chargeName = (category == null ? null : category.Tag.ToString()),
                                            medCareItemCode = (dtRecipeItemInfo == null ? null : dtRecipeItemInfo.Rows[0]["insuranceid_chr"].ToString()),
                                            medCareItemName = recipeDetail.m_strItemname
                                        };
                                        var medCareType = eInvoice.MedCareType[dtRecipeItemInfo == null ? null : dtRecipeItemInfo.Rows[0]["INSURANCETYPE_VCHR"].ToString()];
                                        detail.remark = (medCareType == null ? null : medCareType.Value);
                                        lstListDetail.Add(detail);
                                    }
                                }
                            }

                            // Charge-detail lines. When the provider defines OPD item groups, each
                            // invoice category is added to the first group whose Value contains
                            // its ItemCatID, and the amounts are summed per group; categories of
                            // 30 and 20 in one group give one line of 50. Categories that match no
                            // group are left out. Without groups, each category becomes its own
                            // line.
                            if (eInvoice.InvoiceCategory.OpdItems != null && eInvoice.InvoiceCategory.OpdItems.Count > 0)
                            {
                                var categorySums =
                                    new Dictionary<string, ListItem<decimal>>();
                                for (var catIndex = 0; catIndex < this.InvoCatArr.Count; catIndex++)
                                {
                                    var invoiceCat = this.InvoCatArr[catIndex] as clsBihInvoiceCat_VO;
                                    foreach (var opdItem in eInvoice.InvoiceCategory.OpdItems)
                                    {
                                        if (opdItem.Value.Contains(invoiceCat.ItemCatID))
                                        {
                                            if (categorySums.ContainsKey(opdItem.Text))
                                            {
                                                var existing = categorySums[opdItem.Text];
                                                existing.Value += invoiceCat.TotalSum;
                                            }
                                            else
                                            {
                                                categorySums.Add(opdItem.Text, new ListItem<decimal>
                                                {
                                                    Text = opdItem.Tag.ToString(),
                                                    Value = invoiceCat.TotalSum
                                                });
                                            }

                                            break;
                                        }
                                    }
                                }

                                // sortNo numbers the grouped lines from 1 in the order the
                                // dictionary enumerates them. Each line is a quantity of 1 at the
                                // summed amount.
                                var sortNo = 0;
                                foreach (var pair in categorySums)
                                {
                                    lstChargeDetail.Add(new chargeDetail
                                    {
                                        sortNo = ++sortNo,
                                        chargeCode = pair.Key,
                                        chargeName = pair.Value.Text,
                                        std = pair.Value.Value,
                                        number = 1m,
                                        amt = pair.Value.Value,
                                        selfAmt = 0m
                                    });
                                }
                            }
                            else
                            {
                                int catIndex = 0;
                                while (catIndex < InvoCatArr.Count)
                                {
                                    var invoiceCat = InvoCatArr[catIndex] as clsBihInvoiceCat_VO;
                                    lstChargeDetail.Add(new chargeDetail
                                    {
                                        sortNo = catIndex + 1,
                                        chargeCode = invoiceCat.ItemCatID,
                                        chargeName = invoiceCat.ItemCatName,
                                        std = invoiceCat.TotalSum,
                                        number = 1m,
                                        amt = invoiceCat.TotalSum,
                                        selfAmt = 0m
                                    });
                                    catIndex++;
                                }
                            }

                            // Insurance settlement data is fetched by the first main recipe's ID,
                            // so MainRecipeArr needs at least one element. When no data comes back
                            // it is built from the charge: total, self-pay as cash, self-pay minus
                            // ownPay, and the account sum as fund pay.
                            var mainRecipe = (clsOutPatientRecipe_VO)m_objViewer.MainRecipeArr[0];
                            InsChargeData data = null;
                            eInvoice.Svc.GetInsOpdChargeData(mainRecipe.m_strOutpatRecipeID, ref data);
                            if (data == null)
                            {
                                data = new InsChargeData();
                                data.medfee_sumamt = opCharge.TotalSum;
                                data.selfCashPay = opCharge.SbSum;
                                data.selfPayAmt = opCharge.SbSum - data.ownPay;
                                data.hifpPay = opCharge.AcctSum;
                            }

                            // The remaining discount is added to the other-fund amount reported on
                            // the bill.
                            if (this.Invoice_VO.m_decZkdkSum_Mny != 0)
                            {
                                data.otherfundPay += this.Invoice_VO.m_decZkdkSum_Mny;
                            }

                            // If the charge total differs from the insurance total, the difference
                            // goes to fund pay after removing the self-pay difference and the
                            // discount, and cash pay is reset to self-pay. Example: totals 200 and
                            // 190, self-pay 50 and 45, no discount gives fund pay + (10 − 5) = +5.
                            if (opCharge.TotalSum != data.medfee_sumamt)
                            {
                                var totalDiff = opCharge.TotalSum - data.medfee_sumamt;
                                var selfDiff = opCharge.SbSum - data.selfCashPay + this.Invoice_VO.m_decZkdkSum_Mny;
                                data.hifpPay = data.hifpPay + totalDiff - selfDiff;
                                data.selfCashPay = opCharge.SbSum;
                            }
                            else if (opCharge.AcctSum > 0m)
                            {
                                // When the totals already agree but an account amount exists, the
                                // discount is taken off cash pay instead.
                                data.selfCashPay -= this.Invoice_VO.m_decZkdkSum_Mny;
                            }

                            // PlaceCode may hold several values separated by ';'. The second value
                            // is used when there are at least two, otherwise the first.
                            var placeCodes = eInvoice.Params.PlaceCode.Split(';');
                            var now = clsOpdPublic.m_dtGetCurrentTime();
                            // ConvertUtil recalculates rounding on both detail lists before
                            // sending, and otherInfo is derived from the insurance data.
                            lstChargeDetail = ConvertUtil.ReCalcRounding(lstChargeDetail);
                            lstListDetail = ConvertUtil.ReCalcRounding(lstListDetail);
                            lstOtherInfo = ConvertUtil.OtherInfo(data);
                            string medCareTypeName = null;
                            // busNo uses the charge number obtained above, and the timestamp goes
                            // to the millisecond. sex is sent only when it is one character,
                            // otherwise a fixed text. age is sent only when it takes at most 10
                            // bytes in the default encoding, otherwise an empty string. The
                            // consultation date is the first non-empty of create date and original
                            // recipe date, falling back to the record date.
                            var invoiceEBillVO = new InvoiceEBillOutpatient
                            {
                                busNo = chargeNo,
                                busType = "02",
                                payer = this.Invoice_VO.m_strPATIENTNAME_CHR,
                                busDateTime = now.ToString("yyyyMMddHHmmssfff"),
                                placeCode = ((placeCodes.Length <= 1) ? placeCodes[0] : placeCodes[1]),
                                payee = this.m_objViewer.LoginInfo.m_strEmpName,
                                author = this.m_objViewer.LoginInfo.m_strEmpName,
                                totalAmt = opCharge.TotalSum,
                                payerType = ConvertUtil.PayerType(this.m_objViewer.m_PatientBasicInfo.IDcard),
                                idCardType = "1101",
                                idCardNo = this.m_objViewer.m_PatientBasicInfo.IDcard,
                                cardType = "3101",
                                cardNo = this.m_objViewer.m_PatientBasicInfo.PatientCardID,
                                medicalInstitution = eInvoice.Params.MedicalInstitution,
                                medicalCareType = ConvertUtil.MedCareTypeConvert(data.insutype, ref medCareTypeName),
                                medicalInsuranceID = data.psn_no,
                                medCareAreaCode = eInvoice.Params.MedCareAreaCode,
                                consultationDate = Convert.ToDateTime(!string.IsNullOrEmpty(mainRecipe.m_strCreateDate)
                                    ? mainRecipe.m_strCreateDate
                                    : (!string.IsNullOrEmpty(mainRecipe.m_strRecipeOrgDate) ? mainRecipe.m_strRecipeOrgDate : mainRecipe.m_strRecordDate))
                                    .ToString("yyyyMMdd"),
                                patientNo = FirstRecipeID,
                                sex = ((this.m_objViewer.m_PatientBasicInfo.PatientSex.Length == 1) ? this.m_objViewer.m_PatientBasicInfo.PatientSex : "未知"),
                                age = ((Encoding.Default.GetBytes(this.m_objViewer.m_PatientBasicInfo.PatientAge).Length <= 10) ? this.m_objViewer.m_PatientBasicInfo.PatientAge : string.Empty),
                                patientCategory = this.m_objViewer.InvoiceInfo_VO.m_strDEPTNAME_CHR,
                                patientCategoryCode = this.m_objViewer.InvoiceInfo_VO.m_strDEPTID_CHR,
                                accountPay = data.accountPay,
                                fundPay = data.hifpPay,
                                otherfundPay = data.otherfundPay,
                                ownPay = data.ownPay,
                                selfConceitedAmt = data.selfConceitedAmt,
                                selfPayAmt = data.selfPayAmt,
                                selfCashPay = data.selfCashPay,
                                balancedNumber = data.setl_id,
                                payChannelDetail = lstPayChannel,
                                otherInfo = lstOtherInfo,
                                chargeDetail = lstChargeDetail,
                                listDetail = lstListDetail,
                                remark = ((this.Invoice_VO.m_decZkdkSum_Mny != decimal.Zero) ? string.Format("其他支付中包含补充报销{0}元", this.Invoice_VO.m_decZkdkSum_Mny) : "")
                            };
                            // BillOutpatient runs through WaittingUI with a wait message, and the
                            // delegate stores its answer in invResult, which is captured from this
                            // method.
                            InvoiceEBillOutpatientResult invResult = null;
                            WaittingUI.WaittingForWork(delegate(WaittingUI.WaittingForWorkObject wfwo)
                            {
                                invResult = eInvoice.BillOutpatient(invoiceEBillVO);
                            }, null, "请稍候", "系统处理中，请稍候...");
                            // On failure the user may go on. The invoice then gets "II" plus a
                            // temporary number left-padded with zeros to 8 characters (123 becomes
                            // II00000123) and InvoiceType 2. Cancel ends the reckoning.
                            if (invResult == null || !invResult.Successed)
                            {
                                if (MessageBox.Show("获取电子发票失败。\r\n" + (invResult == null ? string.Empty : invResult.ErrorMessage) + "\r\n\r\n是否继续收费？", "获取电子发票失败", MessageBoxButtons.OKCancel) != DialogResult.OK)
                                {
                                    return;
                                }

                                Invoice_VO.m_strINVOICENO_VCHR = "II" + chargeService.m_strGetTempInvoiceNO().PadLeft(8, '0');
                                Invoice_VO.InvoiceType = 2;
                            }
                            else
                            {
                                // On success the bill number, batch code, random code and both
                                // picture URLs are stored, the QR image is Base64-decoded, and
                                // InvoiceType becomes 1.
                                Invoice_VO.InvoiceType = 1;
                                Invoice_VO.m_strINVOICENO_VCHR = invResult.BusData.billNo;
                                Invoice_VO.BatchCode = invResult.BusData.billBatchCode;
                                Invoice_VO.RandomCode = invResult.BusData.random;
                                Invoice_VO.Status = 0;
                                Invoice_VO.Url = invResult.BusData.pictureUrl;
                                Invoice_VO.Backup = invResult.BusData.pictureNetUrl;
                                Invoice_VO.QrCode = Convert.FromBase64String(invResult.BusData.billQRCode);
                            }
                        }

                        clsYYTVO_ICBC yytVO = null;
                        // For "008" with setting "0099" = "1" and the third combo at index 3, the
                        // rows built above are replaced by a single row typed 3. A pay type in
                        // "0022" gets the self-pay label if it is also in "1023", otherwise the
                        // account label. A type in "0023" is handled the same way with "1022".
                        if (m_objViewer.YBCity == "008" && clsGlobalParameterSettingTool.s_strGetSysSettingValue("0099", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                        {
                            var payMode3Index = m_objViewer.cboPayMode3.SelectedIndex;
                            if (payMode3Index == 3)
                            {
                                // The "0022" value goes through m_lstGettoken with ';' before the
                                // lookup, while the "0023" test below uses Contains on the raw
                                // value.
                                if (clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0022", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';').IndexOf(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()) >= 0)
                                {
                                    paymentList.Clear();
                                    var employeePayment = new clsBihPayment_VO();
                                    employeePayment.PayType = payMode3Index;
                                    if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("1023", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                                    {
                                        employeePayment.PaySum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblSbMoney.Text);
                                    }
                                    else
                                    {
                                        employeePayment.PaySum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblAcctMoney.Text);
                                    }

                                    paymentList.Add(employeePayment);
                                }

                                // A pay type found in both lists ends up with the "0023" row,
                                // because the list is cleared again here.
                                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0023", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                                {
                                    paymentList.Clear();
                                    var residentPayment = new clsBihPayment_VO();
                                    residentPayment.PayType = payMode3Index;
                                    if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("1022", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                                    {
                                        residentPayment.PaySum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblSbMoney.Text);
                                    }
                                    else
                                    {
                                        residentPayment.PaySum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblAcctMoney.Text);
                                    }

                                    paymentList.Add(residentPayment);
                                }
                            }
                        }

                        if (m_objViewer.YBCity == "008")
                        {
                            var swipeIndex = m_objViewer.cboPayMode3.SelectedIndex;
                            // For "008", a pay type in "0022" but not "1023", or in "0023" but not
                            // "1022", must use index 3 of the third combo. Any other choice shows
                            // a message and stops.
                            if (swipeIndex != 3)
                            {
                                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0022", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim())
                                    && !clsGlobalParameterSettingTool.s_strGetSysParameterValue("1023", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                                {
                                    MessageBox.Show("职工普通医保身份病人请刷IC卡！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                    return;
                                }

                                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0023", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim())
                                    && !clsGlobalParameterSettingTool.s_strGetSysParameterValue("1022", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                                {
                                    MessageBox.Show("居民普通医保身份病人请刷IC卡！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                    return;
                                }
                            }

                            // Indexes 1 and 3 start a card transaction. The third box is rounded
                            // to two decimals and may not exceed opCharge.SbSum. Index 3 runs even
                            // with a zero amount.
                            if (swipeIndex == 1 || swipeIndex == 3)
                            {
                                var swipeMoney = clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode3Money.Text), 2);
                                if (swipeMoney > 0m || swipeIndex == 3)
                                {
                                    var swipeOk = false;
                                    if (swipeMoney > opCharge.SbSum)
                                    {
                                        MessageBox.Show("刷卡金额不能大于自付金额，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        m_objViewer.txtPayMode2Money.Focus();
                                        return;
                                    }

                                    // With setting "0099" = "1", the calls receive the form
                                    // handle. Index 1 uses the _NEW variant for bank types "0" and
                                    // "2", and index 3 with bank type "0" chooses amounts per
                                    // pay-type list.
                                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0099", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                                    {
                                        IntPtr handle = m_objViewer.Handle;
                                        if (swipeIndex == 1)
                                        {
                                            if (m_strBankType == "0" || m_strBankType == "2")
                                            {
                                                swipeOk = clsCtl_YB.m_blnYYT_ICBC_NEW(handle, clsOpdPublic.m_decRound(swipeMoney, 2), "", m_objViewer.LoginInfo.m_strEmpNo, m_objViewer.LoginInfo.m_strEmpID, "", m_strIP, out yytVO, false);
                                                opCharge.m_objYYTVO_ICBC = yytVO;
                                            }
                                        }
                                        else if (swipeIndex == 3)
                                        {
                                            // The amount swiped at index 3 is not the third box.
                                            // It is the self-pay label when the type is also in
                                            // "1023", "1024" or "1022" (for the lists "0022",
                                            // "0024", "0023"), otherwise the account label.
                                            // TryParse gives 0 for text that does not parse.
                                            var ybMoney = 0m;
                                            if (m_strBankType == "0")
                                            {
                                                if (clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0022", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';').IndexOf(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()) >= 0)
                                                {
                                                    var isSelfPay = false;
                                                    if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("1023", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                                                    {
                                                        isSelfPay = true;
                                                        decimal.TryParse(m_objViewer.lblSbMoney.Text, out ybMoney);
                                                    }
                                                    else
                                                    {
                                                        isSelfPay = false;
                                                        decimal.TryParse(m_objViewer.lblAcctMoney.Text, out ybMoney);
                                                    }

                                                    // When a pay type appears in more than one of these
                                                    // lists, each matching block runs its own swipe.
                                                    // swipeOk and yytVO keep only the last one.
                                                    swipeOk = clsCtl_YB.m_blnYYT_ICBC_ZGIC(handle, clsOpdPublic.m_decRound(ybMoney, 2), "", m_objViewer.LoginInfo.m_strEmpNo, m_objViewer.LoginInfo.m_strEmpID, "", m_strIP, out yytVO, false);
                                                    // When the self-pay amount was swiped successfully,
                                                    // that amount is recorded against the insurance
                                                    // transaction number.
                                                    if (isSelfPay && swipeOk)
                                                    {
                                                        var insInterface = new clsInsInterface();
                                                        var moneyUpdate = new clsInsYBICMoneyUpdate_VO();
                                                        moneyUpdate.m_decDealMny = ybMoney;
                                                        moneyUpdate.m_strTransNO = m_objViewer.strTransNO;
                                                        moneyUpdate.m_strYBNO = m_objViewer.InsuranceID;
                                                        moneyUpdate.m_strOpcode = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
                                                        insInterface.m_lngUpdateInsYBICMoney("008", moneyUpdate);
                                                    }
                                                }

                                                // Pay types in "0024" use the same swipe call as
                                                // "0022"; only the label choice is driven by "1024".
                                                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0024", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                                                {
                                                    if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("1024", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                                                    {
                                                        decimal.TryParse(m_objViewer.lblSbMoney.Text, out ybMoney);
                                                    }
                                                    else
                                                    {
                                                        decimal.TryParse(m_objViewer.lblAcctMoney.Text, out ybMoney);
                                                    }

                                                    swipeOk = clsCtl_YB.m_blnYYT_ICBC_ZGIC(handle, clsOpdPublic.m_decRound(ybMoney, 2), "", m_objViewer.LoginInfo.m_strEmpNo, m_objViewer.LoginInfo.m_strEmpID, "", m_strIP, out yytVO, false);
                                                }

                                                // Pay types in "0023" use the _JMIC variant, with
                                                // the label choice driven by "1022".
                                                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0023", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                                                {
                                                    if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("1022", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                                                    {
                                                        decimal.TryParse(m_objViewer.lblSbMoney.Text, out ybMoney);
                                                    }
                                                    else
                                                    {
                                                        decimal.TryParse(m_objViewer.lblAcctMoney.Text, out ybMoney);
                                                    }

                                                    swipeOk = clsCtl_YB.m_blnYYT_ICBC_JMIC(handle, clsOpdPublic.m_decRound(ybMoney, 2), "", m_objViewer.LoginInfo.m_strEmpNo, m_objViewer.LoginInfo.m_strEmpID, "", m_strIP, out yytVO, false);
                                                }

                                                // Only the yytVO from the last swipe call is
                                                // attached to the charge.
                                                opCharge.m_objYYTVO_ICBC = yytVO;
                                            }
                                        }
                                    }
                                    else if (swipeIndex == 1)
                                    {
                                        // Without setting "0099", the older call takes transaction
                                        // code "05" for index 1 and "14" for index 3, plus the
                                        // counter number instead of the form handle.
                                        if (m_strBankType == "0" || m_strBankType == "2")
                                        {
                                            swipeOk = clsCtl_YB.m_blnYYT_ICBC("05", clsOpdPublic.m_decRound(swipeMoney, 2), "", m_objViewer.LoginInfo.m_strEmpNo, m_strCounterNO, "", m_strIP, out yytVO, false);
                                            opCharge.m_objYYTVO_ICBC = yytVO;
                                        }
                                    }
                                    else if (swipeIndex == 3 && m_strBankType == "0")
                                    {
                                        swipeOk = clsCtl_YB.m_blnYYT_ICBC("14", clsOpdPublic.m_decRound(swipeMoney, 2), "", m_objViewer.LoginInfo.m_strEmpNo, m_strCounterNO, "", m_strIP, out yytVO, true);
                                        opCharge.m_objYYTVO_ICBC = yytVO;
                                    }

                                    // swipeOk stays false when no call was made, for example index
                                    // 1 with a bank type other than "0" or "2". That case also
                                    // ends with the swipe-failed message.
                                    if (!swipeOk)
                                    {
                                        MessageBox.Show("刷卡失败，请重新刷卡。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        return;
                                    }
                                }
                            }
                        }

                        // Code "025" checks each row of type 1: its amount may not exceed SbSum,
                        // and it is then charged on a POS terminal through a module loaded by
                        // reflection with the invoice number. A false result ends the reckoning.
                        if (m_objViewer.YBCity == "025")
                        {
                            for (var payIndex = 0; payIndex < paymentList.Count; payIndex++)
                            {
                                if (((clsBihPayment_VO)paymentList[payIndex]).PayType == 1)
                                {
                                    var posMoney = ((clsBihPayment_VO)paymentList[payIndex]).PaySum;
                                    if (posMoney > opCharge.SbSum)
                                    {
                                        MessageBox.Show("刷卡金额不能大于自付金额，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        m_objViewer.txtPayMode1Money.Focus();
                                        return;
                                    }

                                    // The module is loaded from the application folder and called
                                    // through dynamic. A missing DLL, an unknown type name
                                    // (CreateInstance returns null) or a missing method all throw
                                    // at run time and reach the catch.
                                    dynamic posPublic = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GALRETIA.Gui.dll").CreateInstance("jalmeDor.Ins.GALRETIA.Gui.clsYBPublic");
                                    bool posOk = posPublic.m_thPosCharge(posMoney.ToString(), m_objViewer.txtInvono.Text.Trim(), 1);
                                    if (!posOk)
                                    {
                                        MessageBox.Show("刷卡失败，请重新刷卡。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        return;
                                    }
                                }
                            }
                        }
                        else if (m_objViewer.YBCity == "020")
                        {
                            // Code "020" does the same for rows of type 3 with its own module,
                            // passing the amount as a decimal rather than as a string.
                            for (var payIndex = 0; payIndex < paymentList.Count; payIndex++)
                            {
                                if (((clsBihPayment_VO)paymentList[payIndex]).PayType == 3)
                                {
                                    var posMoney = ((clsBihPayment_VO)paymentList[payIndex]).PaySum;
                                    if (posMoney > opCharge.SbSum)
                                    {
                                        MessageBox.Show("刷卡金额不能大于自付金额，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        m_objViewer.txtPayMode1Money.Focus();
                                        return;
                                    }

                                    dynamic posPublic = Assembly.LoadFrom(Application.StartupPath + "\\Ins.RENLERA.Gui.dll").CreateInstance("jalmeDor.Ins.RENLERA.Gui.clsInsPublic");
                                    bool posOk = posPublic.m_thPosCharge(posMoney, m_objViewer.txtInvono.Text.Trim(), 1);
                                    if (!posOk)
                                    {
                                        MessageBox.Show("刷卡失败，请重新刷卡。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        return;
                                    }
                                }
                            }
                        }

                        // Exactly one save runs. Partial return uses m_lngReckoning_PartNew with
                        // chargeNo as out. Arrearage uses m_lngReckoning_Arrearage with chargeNo
                        // replaced by ArrearageJX. A normal charge uses m_lngReckoning_NEW with
                        // chargeNo by ref. lisItems is passed by ref and copied to the viewer only
                        // after success.
                        long result = 0;
                        var lisItems = m_objViewer.m_objLisItemArr;
                        if (m_objViewer.PartReturnFlag)
                        {
                            // MainRecipeArr is copied to a typed array. ToArray(Type) throws if it
                            // holds an element of another type.
                            result = chargeService.m_lngReckoning_PartNew(m_objViewer.LoginInfo.m_strHjalririaId, (clsOutPatientRecipe_VO[])m_objViewer.MainRecipeArr.ToArray(typeof(clsOutPatientRecipe_VO)),
                                m_objViewer.m_hasPartReturnRecipeID, m_objViewer.PartReturnRecipeItemArr, m_objViewer.ChargeItemArr, m_objViewer.PartReturnOrgInvoNo, opCharge, CalcCatArr, Invoice_VO2,
                                InvoCatArr2, paymentList, m_objViewer.LisInterfaceArr, m_objViewer.PacsInterfaceArr, out chargeNo, m_objViewer.ReturnType, ChargeCatArr_GF,
                                m_objViewer.PartReturnRecipeItemArr2, m_objViewer.PartReturnOrderItemArr, PartReturnRoundRecipeVO, m_objViewer.m_blnReturnMedFlag,
                                m_objViewer.m_hasOldContainDrugRec, m_objViewer.m_blnGreenRecipe, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, IntSendTestApply,
                                m_objViewer.m_objLisPatVO, ref lisItems, m_blnUseCheckInterface, m_objViewer.m_objTestItemArr, m_objViewer.bolIsInterHadDate, m_objViewer.CurrRecipeNo, m_objViewer.m_blnUseLisInterface,
                                m_objViewer.m_hasLisApp, this.m_objViewer.LoginInfo.m_strEmpID);
                        }
                        else if (m_objViewer.ArrearageF == 1)
                        {
                            chargeNo = m_objViewer.ArrearageJX;
                            result = chargeService.m_lngReckoning_Arrearage(chargeNo, opCharge, Invoice_VO2, paymentList, m_objViewer.LoginInfo.m_strHjalririaId);
                        }
                        else
                        {
                            // RecipeDetailArr is also copied to clsRecipeDetail_VO[] here. This is
                            // the same list that the electronic-bill step read with type checks.
                            result = chargeService.m_lngReckoning_NEW(m_objViewer.LoginInfo.m_strHjalririaId, (clsOutPatientRecipe_VO[])m_objViewer.MainRecipeArr.ToArray(typeof(clsOutPatientRecipe_VO)), m_objViewer.RecipeOrderArr,
                                (clsRecipeDetail_VO[])m_objViewer.RecipeDetailArr.ToArray(typeof(clsRecipeDetail_VO)), m_objViewer.MedicineSendArr, m_objViewer.CMFs, opCharge, CalcCatArr, Invoice_VO2, InvoCatArr2,
                                paymentList, m_objViewer.MedDeductArr, m_objViewer.LisInterfaceArr, m_objViewer.PacsInterfaceArr, ref chargeNo, ChargeCatArr_GF, m_objViewer.m_objWMSendArr, m_objViewer.m_objCMSendArr,
                                m_objViewer.m_blnGreenRecipe, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, m_objViewer.m_objLisPatVO, ref lisItems, m_blnUseCheckInterface, m_objViewer.m_objTestItemArr,
                                m_objViewer.m_lstUseMoney, m_objViewer.m_decCangetByuse);
                        }

                        // A positive result means the charge was saved. The categories in
                        // CalcCatArr with IDs "1007", "1025" and "1030" are summed into three
                        // fields of a new special receipt object.
                        if (result > 0L)
                        {
                            m_objViewer.m_SpeReciptVO = new clsSpecialReceipt_VO();
                            int chargeCatIndex = 0;
                            for (chargeCatIndex = 0; chargeCatIndex < CalcCatArr.Count; chargeCatIndex++)
                            {
                                var chargeCat = (clsBihChargeCat_VO)CalcCatArr[chargeCatIndex];
                                if (chargeCat.ItemCatID == "1007")
                                {
                                    m_objViewer.m_SpeReciptVO.m_decJianYanf += chargeCat.TotalSum;
                                }
                                else if (chargeCat.ItemCatID == "1025")
                                {
                                    m_objViewer.m_SpeReciptVO.m_decHulif += chargeCat.TotalSum;
                                }
                                else if (chargeCat.ItemCatID == "1030")
                                {
                                    m_objViewer.m_SpeReciptVO.m_decGuaHaof += chargeCat.TotalSum;
                                }
                            }

                            // With a positive preferential total and setting "6433" = "1", the
                            // charge is also reported through the module in Ins.SYNEVAN.Gui.dll,
                            // keyed by invoice number.
                            if (m_objViewer.m_decTotalYH > 0m && clsGlobalParameterSettingTool.s_strGetSysSettingValue("6433", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                            {
                                dynamic gwjPublic = Assembly.LoadFrom(Application.StartupPath + "\\Ins.SYNEVAN.Gui.dll").CreateInstance("jalmeDor.Ins.SYNEVAN.Gui.clsInsPublic");
                                gwjPublic.m_mthGWJSaveCharge(Invoice_VO.m_strINVOICENO_VCHR, m_objViewer.m_PatientBasicInfo.IDcard, m_objViewer.InsuranceID, m_objViewer.GWJFlag, m_objViewer.m_decTotalYH);
                            }

                            // The lisItems array returned by the save replaces the viewer's copy.
                            m_objViewer.m_objLisItemArr = lisItems;

                            // Code "005" with an attached display sends a sound expression and
                            // shows a fixed greeting with the change formatted to two decimals.
                            if (this.m_objViewer.YBCity == "005" && this.m_objViewer.m_objOPCharge_Led != null)
                            {
                                this.m_objViewer.m_objOPCharge_Led.SendSoundExp = "sound=04";
                                var greeting = "祝您健康";
                                var changeMoney = clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblChangeMoney.Text);
                                this.m_mthChargeScreenShow(greeting, changeMoney.ToString("0.00"));
                            }

                            // Code "015" with a saved m_objXAYBChargeVO also updates the recipe
                            // with the charge number and FirstRecipeID.
                            if (m_objViewer.YBCity == "015" && m_objXAYBChargeVO != null)
                            {
                                chargeService.m_lngUpdateRecipe_Gxjs(chargeNo, FirstRecipeID, m_objXAYBChargeVO);
                            }

                            // Locks the buttons so this charge cannot be edited. The finally still
                            // re-enables the reckoning button, but the Tag set below makes further
                            // presses do nothing.
                            m_objViewer.btnFP.Enabled = false;
                            m_objViewer.btnFP.Visible = false;
                            m_objViewer.btnYB.Enabled = false;
                            m_objViewer.btnReckoning.Enabled = false;
                            m_objViewer.Cursor = Cursors.Default;
                            m_objViewer.OPChargeInfo_VO.PatientName = m_objViewer.InvoiceInfo_VO.m_strPATIENTNAME_CHR;
                            m_objViewer.OPChargeInfo_VO.InvoiceNo = Invoice_VO.m_strINVOICENO_VCHR;
                            m_objViewer.OPChargeInfo_VO.TotalSum = decTotalSum.ToString("0.00");
                            m_objViewer.OPChargeInfo_VO.AcctSum = decAcctSum.ToString("0.00");
                            m_objViewer.OPChargeInfo_VO.SbSum = decSbSum.ToString("0.00");
                            m_objViewer.OPChargeInfo_VO.ArrearageSum = decArrearageSum.ToString("0.00");
                            // Pay-mode names drop their first two characters through Substring(2),
                            // which throws for a trimmed name shorter than two characters.
                            // PayModeMoney1 takes the second box, and name 2 and money 2 come from
                            // the third combo and box.
                            m_objViewer.OPChargeInfo_VO.PayModeName1 = m_objViewer.cboPayMode1.Text.Trim().Substring(2);
                            if (!string.IsNullOrEmpty(m_objViewer.cboPayMode3.Text.Trim()))
                            {
                                m_objViewer.OPChargeInfo_VO.PayModeName2 = m_objViewer.cboPayMode3.Text.Trim().Substring(2);
                                m_objViewer.OPChargeInfo_VO.PayModeMoney2 = m_objViewer.txtPayMode3Money.Text.Trim();
                            }

                            m_objViewer.OPChargeInfo_VO.PayModeMoney1 = m_objViewer.txtPayMode2Money.Text.Trim();
                            m_objViewer.OPChargeInfo_VO.ChangeMoney = m_objViewer.lblChangeMoney.Text.Trim();
                            m_objViewer.ChargeNo = chargeNo;
                            // The charge number stored in the Tag is what later presses find,
                            // making them skip the save.
                            m_objViewer.btnReckoning.Tag = chargeNo;
                            // Unless printing was skipped, the used invoice number is saved for
                            // the employee with argument 3, and the next number becomes
                            // CurrInvoNo. After a split that number is CurrSplitInvoNo; otherwise
                            // it is the number typed into the invoice box.
                            if (!m_objViewer.m_blnNoPrintInvoice)
                            {
                                if (SplitFlag)
                                {
                                    var opdInvoice = new clsOpdInvoice();
                                    opdInvoice.m_blnSaveCurrInvoiceNo(m_objViewer.LoginInfo.m_strEmpID, CurrSplitInvoNo, 3);
                                    m_objViewer.CurrInvoNo = opdInvoice.m_strNextInvoiceNo(CurrSplitInvoNo);
                                    opdInvoice = null;
                                }
                                else
                                {
                                    var opdInvoice = new clsOpdInvoice();
                                    opdInvoice.m_blnSaveCurrInvoiceNo(m_objViewer.LoginInfo.m_strEmpID, m_objViewer.txtInvono.Text.Trim(), 3);
                                    m_objViewer.CurrInvoNo = opdInvoice.m_strNextInvoiceNo(m_objViewer.txtInvono.Text.Trim());
                                    opdInvoice = null;
                                }
                            }

                            // The number is stored only when the label Tag is a string array of
                            // exactly four parts: invoice number, ID card, record date and serial.
                            // The date and serial are parsed, so bad text throws into the catch.
                            if (m_blnMarkFreeZalranexNo && m_objViewer.lblFreeZalranexNo.Tag != null)
                            {
                                var freeZalranexInfo = m_objViewer.lblFreeZalranexNo.Tag as string[];
                                if (freeZalranexInfo.Length == 4)
                                {
                                    var invoNo = freeZalranexInfo[0];
                                    var idCard = freeZalranexInfo[1];
                                    var recordDate = Convert.ToDateTime(freeZalranexInfo[2]);
                                    var serialNo = Convert.ToInt64(freeZalranexInfo[3]);
                                    chargeService.m_lngSaveChargeFreeMedicalNo(invoNo, idCard, recordDate, serialNo);
                                }
                            }

                            // Clears the insurance values and flags, the split flag and the
                            // transaction number for the next patient. Setting DialogResult to OK
                            // closes the form when it was shown modally.
                            YBVal = 0m;
                            YBTolVal = 0m;
                            YBFlag = false;
                            YBShowNum = 0;
                            SplitFlag = false;
                            m_objViewer.strTransNO = string.Empty;
                            m_objViewer.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            m_objViewer.Cursor = Cursors.Default;
                            // Error codes from the save call: −100, −99, −98 and −10 have their
                            // own messages, and any other value at or below −10 gets the generic
                            // one. −2 reruns m_blnGetMedDeduct and −1 asks to reload the recipes.
                            // 0 and −3 to −9 also show the generic message.
                            if (result <= -10L)
                            {
                                switch (result)
                                {
                                    case -100L:
                                        MessageBox.Show("当前处方状态已经发生变化，请重新获取数据...", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        break;
                                    case -99L:
                                        MessageBox.Show("药品已配发药...", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        break;
                                    case -98L:
                                        MessageBox.Show("检验检查申请单发送失败...", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        break;
                                    case -10L:
                                        MessageBox.Show("优惠数据，更新失败", "中断提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        break;
                                    default:
                                        MessageBox.Show("结算失败,请重新输入发票号重新结算...", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        break;
                                }
                            }
                            else if (result == -2L)
                            {
                                // If the deduct check fails the method returns. Otherwise it falls
                                // through to the evaluation step like the other failure codes.
                                if (!m_blnGetMedDeduct())
                                {
                                    return;
                                }
                            }
                            else if (result == -1L)
                            {
                                MessageBox.Show("处方状态已发生改变，请重新输入病人卡号调出处方", "中断提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                MessageBox.Show("结算失败,请重新输入发票号重新结算...", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }

                        // Runs after success and failure alike when setting "0018" is "1",
                        // evaluation is enabled on objfrm and this is not a partial return. The
                        // patient name, self-pay and the sum of all rows go to an evaluation
                        // module loaded by reflection.
                        if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0018", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1" && m_objViewer.objfrm.m_blEvaluation &&
                            !m_objViewer.PartReturnFlag)
                        {
                            var hisEvalutaionVO = new HisEvaluationVO
                            {
                                m_strPatientName = m_objViewer.InvoiceInfo_VO.m_strPATIENTNAME_CHR,
                                m_strMoney = opCharge.SbSum.ToString()
                            };
                            // paidTotal adds PaySum only. Change held in RefuSum is not deducted,
                            // so 100 paid with 2.5 change reports 100.
                            decimal paidTotal = 0m;
                            clsBihPayment_VO payment = null;
                            int payIndex = 0;
                            while (payIndex < paymentList.Count)
                            {
                                payment = paymentList[payIndex] as clsBihPayment_VO;
                                paidTotal += payment.PaySum;
                                payIndex++;
                            }

                            hisEvalutaionVO.m_strGetMoney = paidTotal.ToString();
                            hisEvalutaionVO.m_strPriceID = chargeNo;
                            // m_strTel is filled from the home address, or "-" when the address is
                            // empty.
                            hisEvalutaionVO.m_strTel = ((m_objViewer.m_PatientBasicInfo.PatientHomeAddress.Length != 0) ? m_objViewer.m_PatientBasicInfo.PatientHomeAddress : "-");
                            dynamic evaluationInterface = Assembly.LoadFrom(Application.StartupPath + "\\Valrilor.HisEvaluationInterface.dll").CreateInstance("jalmeDor.Valrilor.HisEvaluation.clsValrilorInterface");
                            var logText = new clsLogText();
                            var returnMessage = string.Empty;
                            // Three calls run in order: price, guide display and evaluation start.
                            // Each return message is logged, and a result of 0 or less shows a
                            // connection warning without stopping the next call.
                            long ret = evaluationInterface.m_lngsetPrice(hisEvalutaionVO, out returnMessage);
                            logText.LogError("满意度评价系统，找零提示接口：" + returnMessage);
                            if (ret <= 0L)
                            {
                                clsMessageBox.Show("满意度评价系统连接失败！请检查！");
                            }

                            ret = evaluationInterface.m_lngActiveShowWay(out returnMessage);
                            logText.LogError("满意度评价系统，导诊提示接口：" + returnMessage);
                            if (ret <= 0L)
                            {
                                clsMessageBox.Show("满意度评价系统连接失败！请检查！");
                            }

                            ret = evaluationInterface.m_lngActiveEva(hisEvalutaionVO, out returnMessage);
                            logText.LogError("满意度评价系统，评价开始接口：" + returnMessage);
                            if (ret <= 0L)
                            {
                                clsMessageBox.Show("满意度评价系统连接失败！请检查！");
                            }
                        }
                    }
                }
            }
            catch (Exception ex4)
            {
                // Any exception raised in the try ends here. The cursor is reset, a failure hint
                // is set and the exception message is shown. Nothing already sent to a service is
                // undone in this block.
                m_objViewer.Cursor = Cursors.Default;
                m_mthShowHintInfo("结算失败...");
                MessageBox.Show(ex4.Message);
            }
            finally
            {
                // Runs on every exit from the try: early returns, failures and success alike.
                IsBeginReckoning = false;
                m_objViewer.Cursor = Cursors.Default;
                m_objViewer.btnReckoning.Enabled = true;
            }
        }
    }
}
