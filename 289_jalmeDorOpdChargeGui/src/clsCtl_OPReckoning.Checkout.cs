/*
 * Runs the outpatient checkout for the patient loaded in the viewer. It first checks insurance
 * state and the two entered payment modes, then builds the charge value object and a list of
 * payment records, and may charge an insurance card before the service saves everything in one
 * call. Control moves through early returns: each failed check shows a message and leaves before
 * anything is saved. State is shared with the rest of the partial class through fields such as
 * decSbSum, InvoCatArr, CalcCatArr, SplitFlag and IsBeginReckoning, and through the viewer's
 * controls and their Tag values. After a successful save it fills receipt data, advances the
 * invoice number, resets per-patient fields and sets the form's DialogResult; an optional
 * evaluation component is called at the very end.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using jalmeDor.Pacs.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Charge.Led;
using jalmeDor.Valrilor.ElectronicInvoice.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.Interface;

using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Global.Info;
using System.Configuration;
using System.IO;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.ThirdPartyPayment;
using jalmeDor.Mt.Interface.Client;

namespace jalmeDor.Opd.Charge.Gui
{
    public partial class clsCtl_OPReckoning : clsController_Base
    {
        /// <summary>
        /// Entry point for the checkout button; it returns nothing, and success shows as
        /// btnReckoning.Tag holding the new charge number and the form's DialogResult set to OK.
        /// The insurance checks by YBCity run before the try block, so their early returns skip the
        /// finally. They also run before the button is disabled and before IsBeginReckoning is set,
        /// so skipping finally leaves nothing to undo. Every return after the try opens passes
        /// through finally.
        /// </summary>
        public void m_mthReckoning()
        {
            #region 检查医保上传是否成功或支付方式是否正确

            string txid = null;
            // True in the PROVINCE derive version. It turns on the cheque limit in the
            // payment-mode check, raises the number of distinct pay modes allowed in a partial
            // return from 2 to 3, and selects the per-original-record branch when ReturnType is
            // "1".
            bool blDeriveVersChk = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.PROVINCE);

            // YBCity picks which insurance pre-check runs. Only "002", "008" and "016" have checks
            // here; any other value goes straight on to the payment checks inside the try.
            if (this.m_objViewer.YBCity == "002")
            {

                // For an insured patient, m_blnFinishUpLoad must already be set by an earlier
                // upload step; otherwise checkout stops and the cashier is told to upload first or
                // to check out as self-pay.
                if (this.m_objViewer.m_blnIsYB && !m_blnFinishUpLoad)
                {
                    MessageBox.Show("医保病人请先使用医保上传再结账，如医保系统故障，请使用自费身份结账！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            else if (this.m_objViewer.YBCity == "008")
            {
                // Parameter 9122 is read as one text value and tested with string.Contains against
                // the trimmed pay type id, so any substring occurrence counts as a match. The same
                // test is used for every parameter list below except where m_lstGettoken is used.
                // Matching pay types settle with the insurance interface here; the others go
                // through the prescription-type checks in the else branch.
                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("9122", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                {
                    decimal DecRemain;
                    decimal DecRemainTemp;
                    DecRemain = 0m;
                   
                    // Spreads the invoice's account amount over the categories in InvoCatArr, in
                    // list order. Each category takes its full TotalSum while the running
                    // remainder still covers it; the first category that overdraws takes whatever
                    // was left, and every later category gets 0. Example: m_decACCTSUM_MNY 100
                    // with category totals 60, 50 and 30 gives AcctSum 60, 40 and 0.
                    DecRemain = this.m_objViewer.InvoiceInfo_VO.m_decACCTSUM_MNY;
                    DecRemainTemp = DecRemain;

                    
                    for (int icInvCat = 0; icInvCat < InvoCatArr.Count; icInvCat++)
                    {
                        decimal TotalSumDec;
                        TotalSumDec = 0m;
                        TotalSumDec = ((clsBihInvoiceCat_VO)InvoCatArr[icInvCat]).TotalSum;
                        // DecRemainTemp is never reset, so once it drops below zero it stays
                        // negative and every later category goes to the first branch while
                        // DecRemain is already 0.
                        DecRemainTemp = DecRemainTemp - TotalSumDec;
                        if (DecRemainTemp < 0)
                        {
                            ((clsBihInvoiceCat_VO)InvoCatArr[icInvCat]).AcctSum = DecRemain;
                            DecRemain = 0;

                        }
                        else
                        {
                            ((clsBihInvoiceCat_VO)InvoCatArr[icInvCat]).AcctSum = ((clsBihInvoiceCat_VO)InvoCatArr[icInvCat]).TotalSum;
                            DecRemain = DecRemainTemp;
                        }                       
                    }                           
                    // Reads LoginName from Ins.GYYB.Gui.dll.config in the application folder,
                    // whatever the working directory. This line sits outside both try
                    // blocks, so an absent LoginName entry throws a NullReferenceException that
                    // reaches the caller of this method.
                    string userlogin = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = Application.StartupPath + "\\Ins.GYYB.Gui.dll.config" }, ConfigurationUserLevel.None).AppSettings.Settings["LoginName"].Value;
                    string shuang = "1";
                    // shuang becomes "2" only when the pay mode 2 item text contains 卡 after
                    // its first character and the pay mode 1 box is empty. IndexOf must be
                    // greater than 0.
                    if (m_objViewer.cboPayMode2.Text.IndexOf("卡") > 0 && m_objViewer.txtPayMode1Money.Text == "")
                    {
                        shuang = "2";
                    }
                    // Identity lookup, request, call and reply parsing share one try. A
                    // non-numeric identity number in Convert.ToInt32, a null objBackVO or an empty
                    // reply table all land in the catch, which shows the generic failure message
                    // and stops checkout.
                    try
                    {
                        string personnum = "";
                        // The identity number is looked up by the invoice's card number and must
                        // convert to an int, because it is sent in m_intBZ4.
                        personnum = this.service.m_strGetpatientidentityno1(m_objViewer.InvoiceInfo_VO.CardNO);
                        clsInsInterface ins = new clsInsInterface();
                        jalmeDor.Ins.ValueObject.clsInsPatient_VO objInsVO = new jalmeDor.Ins.ValueObject.clsInsPatient_VO();
                        jalmeDor.Ins.ValueObject.clsInsChargeReturn_VO objBackVO = null;
                        objInsVO.m_intBZ4 = Convert.ToInt32(personnum);
                        // The request travels in the BZ fields: the fixed code "1004", the login
                        // name read from the mapped config file, and shuang as computed above.
                        objInsVO.m_strBZ1 = "1004";
                        objInsVO.m_strBZ2 = userlogin;
                        objInsVO.m_strBZ3 = shuang;
                        // The call receives YBCity, "1", the patient VO and the mode value 3. Its
                        // result is taken only from objBackVO, filled through the ref argument.
                        ins.m_lngInsCharge(this.m_objViewer.YBCity, "1", objInsVO, null, null, ref objBackVO, 3);
                        // The reply message is XML that ConvertXMLToDataSet turns into a DataSet.
                        // The first cell of the first row is read as a status and the second cell
                        // as message text. Only the exact text "false" stops checkout; any other
                        // status continues to the payment checks.
                        DataSet dsReturn = ConvertXMLToDataSet(objBackVO.m_strMessage);
                        if (dsReturn.Tables[0].Rows[0][0].ToString() == "false")
                        {
                            MessageBox.Show(dsReturn.Tables[0].Rows[0][1].ToString());
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("医保结算失败!");
                        return;
                    }
                }
                else
                {
                    #region 如果医保处方中有市一医院、学院或市医疗证病人时是必须要刷医保卡付本院、学院部分，因此必须要结算
                    // Pay types listed in parameters 1022, 1023 or 1024 need strTransNO from an
                    // earlier insurance settlement. An empty strTransNO stops checkout. A null
                    // value compares unequal to string.Empty, so it passes this test.
                    if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("1022", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()) ||
                    clsGlobalParameterSettingTool.s_strGetSysParameterValue("1023", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()) ||
                    clsGlobalParameterSettingTool.s_strGetSysParameterValue("1024", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                    {
                        if (!(this.m_objViewer.strTransNO != string.Empty))
                        {
                            MessageBox.Show("医保病人请先进行医保结算再结账！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }

                    #endregion

                    #region 如果医保处方中有职工普通、职工学院或职工市医疗证病人时是必须要刷医保预存款支付自付部分，因此必须要结账
                    // For pay types in 0022 or 0023 that are in none of 1022, 1023 or 1024, a bill
                    // with both account money and self-pay money above zero is refused. Such a
                    // bill must be wholly one kind or the other.
                    if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0022", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()) ||
                        clsGlobalParameterSettingTool.s_strGetSysParameterValue("0023", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                    {
                        if (!clsGlobalParameterSettingTool.s_strGetSysParameterValue("1023", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()) &&
                            !clsGlobalParameterSettingTool.s_strGetSysParameterValue("1024", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()) &&
                            !clsGlobalParameterSettingTool.s_strGetSysParameterValue("1022", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                        {
                            // Both labels are read as text and converted. Example: lblAcctMoney
                            // 40.00 and lblSbMoney 15.00 are both positive, so the bill is
                            // refused; with lblSbMoney 0.00 it passes.
                            if (clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblAcctMoney.Text) > decimal.Zero &&
                                clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblSbMoney.Text) > decimal.Zero)
                            {
                                MessageBox.Show("医保处方和现金处方不能同时存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                    }
                    #endregion

                    #region 如果医保处方中有职工或居民普通或职工学院病人时，只能刷预存款支付自付部分金额
                    // Pay types in 0125, 0126 or 0127 must pay the whole self-pay amount with mode
                    // 2 at index 6.
                    if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0125", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()) ||
                        clsGlobalParameterSettingTool.s_strGetSysParameterValue("0126", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()) ||
                        clsGlobalParameterSettingTool.s_strGetSysParameterValue("0127", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                    {
                        decimal decSecondPayMode;

                        // A blank or unparsable mode 2 amount leaves decSecondPayMode at 0, so it
                        // never equals a positive decSbSum and the correction below runs.
                        decimal.TryParse(this.m_objViewer.txtPayMode2Money.Text, out decSecondPayMode);

                        // When either the index or the amount is off, the form is corrected to
                        // index 6 with decSbSum as the amount. The method then returns, so the
                        // cashier has to confirm with a second click. Example: decSbSum 35, index
                        // 6 with 30 entered, is corrected to 35.
                        if (this.decSbSum > decimal.Zero && (this.m_objViewer.cboPayMode2.SelectedIndex != 6 || (decSecondPayMode != decSbSum)))
                        {
                            MessageBox.Show("本院、学院或市医疗证病人只能使用预存款支付自付金额。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.m_objViewer.cboPayMode2.SelectedIndex = 6;
                            this.m_objViewer.txtPayMode2Money.Text = this.decSbSum.ToString();
                            this.m_objViewer.btnReckoning.Focus();
                            return;
                        }
                    }
                    else if (this.decSbSum > decimal.Zero && this.m_objViewer.cboPayMode2.SelectedIndex == 6)
                    {
                        MessageBox.Show("非本院、学院或市医疗证病人不能使用预存款支付自付金额。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.m_objViewer.cboPayMode2.SelectedIndex = 1;
                        this.m_objViewer.cboPayMode2.Focus();
                        return;
                    }

            #endregion
                    }
            }
            else if (this.m_objViewer.YBCity == "016")
            {
                // For YBCity "016", pay types in 0036, 0038 or 4036 need strTransNO in the same
                // way as above.
                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0036", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()) ||
                    clsGlobalParameterSettingTool.s_strGetSysParameterValue("0038", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()) ||
                    clsGlobalParameterSettingTool.s_strGetSysParameterValue("4036", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                {
                    if (!(this.m_objViewer.strTransNO != string.Empty))
                    {
                        MessageBox.Show("医保病人请先进行医保结算再结账！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
            }
            #endregion

            try
            {
                #region 选择支付方式检查
                // In the province version, a mode 2 entry at index 2 may not exceed decSbSum.
                // Example: decSbSum 80 with 100 entered is refused and the amount box is selected;
                // 80 is accepted.
                if (blDeriveVersChk && this.m_objViewer.cboPayMode2.SelectedIndex == 2 && clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode2Money.Text.Trim()) > this.decSbSum)
                {
                    MessageBox.Show("支票金额应小于或等于自付金额，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.m_objViewer.txtPayMode2Money.Focus();
                    this.m_objViewer.txtPayMode2Money.SelectAll();
                    return;
                }
                #endregion

                #region 结账前检查项目
                // A non-empty Tag means this bill was already saved, because a successful save
                // stores the charge number in this Tag. A null Tag throws here and is reported by
                // the catch at the end.
                if (this.m_objViewer.btnReckoning.Tag.ToString().Trim() != "")//是否已经结账是否已经结账
                {
                    return;
                }
                // IsBeginReckoning is set just before saving starts and cleared in finally, so a
                // click that arrives while a save is still running returns here.
                if (IsBeginReckoning)
                {
                    return;
                }


                // Stays disabled for the rest of the run. The finally block enables it again;
                // after a success, the Tag check above is what prevents a second save.
                this.m_objViewer.btnReckoning.Enabled = false;
                //判断处方是否已停用  判断是否存在不在有效期内的处方
                if (!m_blnGetMedDeduct())
                {
                    return;
                }

                bool blnIsSetTempInvoNo = false; //是否获取的临时发票号

                //结算当前最小发票号
                if (this.m_objViewer.chkNoPrintInvoice.Checked && this.m_objViewer.YBCity == "015")
                {
                    if (MessageBox.Show("当前病人结账不打发票，请再次确认？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        return;
                    }

                    Invoice_VO.m_strINVOICENO_VCHR = service.m_strGetOPTmpInvoNo(this.m_objViewer.LoginInfo.m_strEmpID, this.m_objViewer.LoginInfo.m_strEmpName);
                    // blnIsSetTempInvoNo later keeps the shared invoice counter from advancing,
                    // because no real invoice number was used.
                    blnIsSetTempInvoNo = true;
                }
                else
                {
                    // Otherwise the typed invoice number must pass the format check and must not
                    // already be marked as used. Either failure refocuses and selects the invoice
                    // box.
                    if (!m_blnCheckInvoiceExpression())
                    {
                        this.m_objViewer.txtInvono.Focus();
                        this.m_objViewer.txtInvono.SelectAll();
                        return;
                    }
                    if (m_blnCheckInvoiceUseStatus()) //是否已经使用
                    {
                        this.m_objViewer.txtInvono.Focus();
                        this.m_objViewer.txtInvono.SelectAll();
                        return;
                    }
                }

                // Both combos are compared by index, so equal indexes mean the same payment mode
                // was picked twice. Mode 2's amount is cleared and its selection reset to the
                // viewer's default index.
                if (this.m_objViewer.cboPayMode1.SelectedIndex == this.m_objViewer.cboPayMode2.SelectedIndex)
                {
                    this.m_objViewer.txtPayMode2Money.Text = "";
                    MessageBox.Show("第二种支付方式不能与第一种支付方式相同，请重新选择。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.m_objViewer.cboPayMode2.SelectedIndex = this.m_objViewer.m_intGetPayMode2DefaultIndex();
                    this.m_objViewer.cboPayMode2.Focus();
                    return;
                }

                // In a partial return, mode 1 plus mode 2 must equal lblPartReturn exactly.
                // Example: lblPartReturn 50 with 30 and 20 entered passes; 30 and 10 is refused.
                if (this.m_objViewer.PartReturnFlag)
                {
                    //检查应付款和 应付款+退款支付金额
                    if (clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode1Money.Text) + clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode2Money.Text) != clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblPartReturn.Text))
                    {
                        MessageBox.Show("退款支付金额输入不正确，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else if (clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode1Money.Text) + clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode2Money.Text) - clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblChangeMoney.Text) != clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblSbMoney.Text))
                {
                    MessageBox.Show("支付金额输入不正确，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.m_objViewer.txtPayMode1Money.Focus();
                    return;
                }

                // Only for hjalriria GEJIU2. m_decPreBalance is reset to 0 on every run and, for
                // mode 2 at index 6, becomes the value in txtICNo less the mode 2 amount.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.GEJIU2)
                {
                    m_objViewer.m_decPreBalance = 0;
                    if (this.m_objViewer.cboPayMode2.SelectedIndex == 6)
                    {
                        // Example: txtICNo 50 with mode 2 30 gives a balance of 20; mode 2 60
                        // gives −10 and is refused. The amount must also not exceed decSbSum.
                        m_objViewer.m_decPreBalance = clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtICNo.Text) - clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode2Money.Text);
                        if (m_objViewer.m_decPreBalance < 0)
                        {
                            MessageBox.Show("预存款支付金额大于当前可用金额，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.m_objViewer.txtPayMode2Money.Focus();
                            return;
                        }
                        if (clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode2Money.Text) > this.decSbSum)
                        {
                            MessageBox.Show("预存款支付金额大于自付金额，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.m_objViewer.txtPayMode2Money.Focus();
                            return;
                        }
                    }
                }

                // Each flag becomes 0 when no payment mode applies (a partial return or zero
                // self-pay), 1 when its combo has a selection and a non-zero amount, and −1
                // otherwise. The pair decides which records a normal checkout builds further down.
                int intPayMode1ValFlag = 0; //0:检查当前选了结算方式，且金额必须为零
                int intPayMode2ValFlag = 0;
                if (!this.m_objViewer.PartReturnFlag && this.decSbSum != 0)
                {
                    // lblChangeMoney.Tag must read "PASS" in any letter case; it is set elsewhere
                    // by the amount handling. A null Tag throws into the catch.
                    if (this.m_objViewer.lblChangeMoney.Tag.ToString().ToUpper() != "PASS")
                    {
                        MessageBox.Show("输入的支付金额不正确，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.m_objViewer.txtPayMode1Money.Focus();
                        this.m_objViewer.txtPayMode1Money.SelectAll();
                        return;
                    }


                    intPayMode1ValFlag = -1;
                    if (this.m_objViewer.cboPayMode1.SelectedIndex > -1 && clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode1Money.Text.Trim()) != 0)
                    {
                        intPayMode1ValFlag = 1;
                    }
                    intPayMode2ValFlag = -1;
                    if (this.m_objViewer.cboPayMode2.SelectedIndex > -1 && clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode2Money.Text.Trim()) != 0)
                    {
                        intPayMode2ValFlag = 1;
                    }
                }

                // From here on a save is in progress. Every exit clears the flag and restores the
                // cursor through finally.
                this.IsBeginReckoning = true;
                this.m_objViewer.Cursor = Cursors.WaitCursor;
                this.m_mthShowHintInfo("正在保存费用信息...");

                jalmeDor.Opd.ValueObject.clsOPCharge_VO objOPCharge_VO = new jalmeDor.Opd.ValueObject.clsOPCharge_VO();
                objOPCharge_VO.PatientID = this.m_objViewer.InvoiceInfo_VO.m_strPATIENTID_CHR;
                objOPCharge_VO.PayTypeID = this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR;
                // The totals are rounded to two places with m_decRound. AcctSum is what is left
                // after self-pay and LoveHeartSum. Example: TotalSum 200.00, SbSum 60.00 and
                // LoveHeartSum 10.00 give AcctSum 130.00.
                objOPCharge_VO.TotalSum = clsOpdPublic.m_decRound(this.decTotalSum, 2);
                objOPCharge_VO.LoveHeartSum = clsOpdPublic.m_decRound(this.decLoveHeartSum, 2);
                objOPCharge_VO.SbSum = clsOpdPublic.m_decRound(this.decSbSum, 2);
                objOPCharge_VO.AcctSum = objOPCharge_VO.TotalSum - objOPCharge_VO.SbSum - objOPCharge_VO.LoveHeartSum;
                objOPCharge_VO.OperEmp = this.m_objViewer.LoginInfo.m_strEmpID;
                objOPCharge_VO.DoctID = this.m_objViewer.InvoiceInfo_VO.m_strDOCTORID_CHR;
                objOPCharge_VO.DeptID = this.m_objViewer.InvoiceInfo_VO.m_strDEPTID_CHR;
                objOPCharge_VO.YBType = this.m_strYBType;
                // The invoice pay type is mode 1's index when mode 1 has an amount, otherwise mode
                // 2's index when mode 2 is selected and has one. With neither, m_intPAYTYPE_INT
                // keeps whatever value it held before.
                if (clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode1Money.Text) != 0)
                {
                    Invoice_VO.m_intPAYTYPE_INT = this.m_objViewer.cboPayMode1.SelectedIndex;
                }
                else
                    if (this.m_objViewer.cboPayMode2.SelectedIndex != -1 && clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode2Money.Text) != 0)
                    {
                        Invoice_VO.m_intPAYTYPE_INT = this.m_objViewer.cboPayMode2.SelectedIndex;
                    }


                // The service always receives arrays. Without a split, the single invoice and its
                // category list are wrapped as one-element arrays; when SplitFlag is set,
                // Invoice_VO2 and InvoCatArr2 already hold the split invoices.
                if (!SplitFlag)
                {
                    this.Invoice_VO2 = new jalmeDor.Opd.ValueObject.clsInvoice_VO[1];
                    this.Invoice_VO2[0] = Invoice_VO;
                    this.InvoCatArr2 = new ArrayList[1];
                    this.InvoCatArr2[0] = this.InvoCatArr;
                }

                // CalcCatArr is fetched once from objCalCharge and kept in the field for later
                // runs. A −1 result stops checkout.
                if (CalcCatArr == null)
                {
                    if (this.m_objViewer.objCalCharge.m_intGetCalcCatDet(out CalcCatArr) == -1)
                    {
                        return;
                    }
                }

                // Collects clsBihPayment_VO records, each holding a PayType (a combo index), a
                // PaySum and a RefuSum. The list goes to the service and is summed again for the
                // evaluation call at the end.
                ArrayList alPayType = new ArrayList();

                // 门诊退药科室分解
                if (this.m_objViewer.PartReturnFlag)
                {
                    string strPayMode = "";
                    // Original modes come from the Tag of lblOrgPayName1 and lblOrgPayName2 and
                    // are stored with value 1; new modes with a non-zero amount are stored with
                    // value 2, but only when their key is not already present.
                    Hashtable hasPayMode = new Hashtable(); //检查应付款和应退款 允许存在的支付方式个数
                    if (this.m_objViewer.lblOrgPayName1.Tag != null)
                    {
                        strPayMode = this.m_objViewer.lblOrgPayName1.Tag.ToString();
                        hasPayMode.Add(strPayMode, 1);
                    }
                    if (this.m_objViewer.lblOrgPayName2.Tag != null)
                    {
                        strPayMode = this.m_objViewer.lblOrgPayName2.Tag.ToString();
                        if (!hasPayMode.ContainsKey(strPayMode))
                        {
                            hasPayMode.Add(strPayMode, 1);
                        }
                    }
                    if (clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode1Money.Text) != 0)
                    {
                        // Mode 1 is always keyed "0", whatever index cboPayMode1 shows.
                        strPayMode = "0";
                        if (!hasPayMode.ContainsKey(strPayMode))
                        {
                            hasPayMode.Add(strPayMode, 2);
                        }
                    }
                    if (clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode2Money.Text) != 0)
                    {
                        strPayMode = this.m_objViewer.cboPayMode2.SelectedIndex.ToString();
                        if (!hasPayMode.ContainsKey(strPayMode))
                        {
                            hasPayMode.Add(strPayMode, 2);
                        }
                    }
                    int intPayModes = 2;
                    if (blDeriveVersChk)
                    {
                        intPayModes = 3;
                    }
                    // Example: originals "0" and "3" plus mode 2 at index 1 with an amount give
                    // three keys. That is refused when the limit is 2 and accepted in the province
                    // version, where the limit is 3.
                    if (hasPayMode.Count > intPayModes)
                    {
                        MessageBox.Show("原始支付方式加退款支付方式不能超过" + intPayModes + "种，请重新选择。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.m_objViewer.txtPayMode1Money.Focus();
                        this.m_objViewer.txtPayMode1Money.SelectAll();
                        return;
                    }
                    if (this.m_objViewer.ReturnType == "1") //全记账退费
                    {
                        // Province version: each original payment with a Tag gets its own record.
                        // When the matching new amount is entered, the record holds the original
                        // amount less the new one; otherwise it holds the absolute original
                        // amount. Original 1 is always recorded with PayType 0.
                        if (blDeriveVersChk)
                        {
                            if (this.m_objViewer.lblOrgPayName1.Tag != null)
                            {
                                bool blnStep = false;
                                if (clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode1Money.Text) != 0)
                                {
                                    jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                                    objBihPayment_VO.PayType = 0;
                                    // Example: original 1 of 100 with 30 entered in mode 1 gives
                                    // PaySum 70.
                                    objBihPayment_VO.PaySum = clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblOrgPayMoney1.Text) - clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode1Money.Text);
                                    objBihPayment_VO.RefuSum = 0;
                                    alPayType.Add(objBihPayment_VO);
                                    blnStep = true; //原记账1为现金且填写了支付金额，则不存在原记账1退款(退现金)
                                }
                                if (!blnStep)
                                {
                                    jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO_org = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                                    objBihPayment_VO_org.PayType = 0;
                                    objBihPayment_VO_org.PaySum = Math.Abs(clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblOrgPayMoney1.Text));
                                    objBihPayment_VO_org.RefuSum = 0;
                                    alPayType.Add(objBihPayment_VO_org);
                                }
                            }
                            if (this.m_objViewer.lblOrgPayName2.Tag != null)
                            {
                                bool blnStep = false;
                                // int.Parse needs the Tag text to be a number; any other text
                                // throws into the catch.
                                strPayMode = this.m_objViewer.lblOrgPayName2.Tag.ToString();
                                if (clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode2Money.Text) != 0)
                                {
                                    strPayMode = this.m_objViewer.lblOrgPayName2.Tag.ToString();
                                    // The new mode 2 amount is netted against original 2 only when
                                    // mode 2's index equals the original's Tag; otherwise the
                                    // absolute original amount is recorded under the Tag's pay
                                    // type.
                                    if (clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode2Money.Text) != 0 && strPayMode == this.m_objViewer.cboPayMode2.SelectedIndex.ToString())
                                    {
                                        jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                                        objBihPayment_VO.PayType = int.Parse(strPayMode);
                                        objBihPayment_VO.PaySum = clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblOrgPayMoney2.Text) - clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode2Money.Text);
                                        objBihPayment_VO.RefuSum = 0;
                                        alPayType.Add(objBihPayment_VO);
                                        blnStep = true; //原记账2为现金且填写了支付金额，则不存在原记账2退款(退现金)
                                    }
                                }
                                if (!blnStep)
                                {
                                    jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO_org = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                                    objBihPayment_VO_org.PayType = int.Parse(strPayMode);
                                    objBihPayment_VO_org.PaySum = Math.Abs(clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblOrgPayMoney2.Text));
                                    objBihPayment_VO_org.RefuSum = 0;
                                    alPayType.Add(objBihPayment_VO_org);
                                }

                            }
                            // With no original payments at all, mode 1 must carry an amount, which
                            // is recorded as a positive PayType 0 record. Otherwise the cashier is
                            // sent back to mode 1.
                            if (this.m_objViewer.lblOrgPayName1.Tag == null && this.m_objViewer.lblOrgPayName2.Tag == null) //原全记账
                            {
                                if (clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode1Money.Text) != 0)
                                {
                                    jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO_back = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                                    objBihPayment_VO_back.PayType = 0;
                                    objBihPayment_VO_back.PaySum = Math.Abs(clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode1Money.Text));
                                    objBihPayment_VO_back.RefuSum = 0;
                                    alPayType.Add(objBihPayment_VO_back);
                                }
                                else
                                {
                                    MessageBox.Show("全记账退款时只能退现金，请重新选择。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    this.m_objViewer.txtPayMode1Money.Focus();
                                    this.m_objViewer.txtPayMode1Money.SelectAll();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO_all = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                            objBihPayment_VO_all.PayType = 0;
                            // Outside the province version a single PayType 0 record holds
                            // original 1 plus original 2 less mode 1. Example: originals 100 and
                            // 50 with 30 in mode 1 give PaySum 120.
                            objBihPayment_VO_all.PaySum = clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblOrgPayMoney1.Text) + clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblOrgPayMoney2.Text) - clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode1Money.Text);
                            objBihPayment_VO_all.RefuSum = 0;
                            alPayType.Add(objBihPayment_VO_all);
                        }
                    }
                    else
                    {
                        // For other return types, blnPay1 and blnPay2 mark that a new amount was
                        // already netted against an original, so the negative records added later
                        // are not duplicated. blnPayFlag marks whether the current original
                        // already has a record and is reset before original 2 is handled.
                        bool blnPayFlag = false;
                        bool blnPay1 = false; //原记账1是否已存在
                        bool blnPay2 = false;
                        if (this.m_objViewer.lblOrgPayName1.Tag != null)
                        {
                            strPayMode = this.m_objViewer.lblOrgPayName1.Tag.ToString();
                            if (clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode1Money.Text) != 0)
                            {
                                // When mode 1 matches original 1's Tag, one record holds the
                                // original less the new amount. Example: original 100 with 30 in
                                // the same mode gives 70.
                                if (strPayMode == this.m_objViewer.cboPayMode1.SelectedIndex.ToString())
                                {
                                    jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                                    objBihPayment_VO.PayType = int.Parse(strPayMode);
                                    objBihPayment_VO.PaySum = clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblOrgPayMoney1.Text) - clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode1Money.Text);
                                    objBihPayment_VO.RefuSum = 0;
                                    alPayType.Add(objBihPayment_VO);
                                }
                                else
                                {
                                    // When the modes differ, the original amount is recorded in
                                    // full and a second record holds the new mode 1 amount
                                    // negated. Example: original 100 with 30 in another mode gives
                                    // 100 and −30.
                                    jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                                    objBihPayment_VO.PayType = int.Parse(strPayMode);
                                    objBihPayment_VO.PaySum = clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblOrgPayMoney1.Text);
                                    objBihPayment_VO.RefuSum = 0;
                                    alPayType.Add(objBihPayment_VO);

                                    jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO_step = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                                    // Only GEJIU keeps the selected mode 1 index for the negated
                                    // record; every other hjalriria records it as 0.
                                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.GEJIU)
                                    {
                                        objBihPayment_VO_step.PayType = int.Parse(this.m_objViewer.cboPayMode1.SelectedIndex.ToString());
                                    }
                                    else
                                    {
                                        objBihPayment_VO_step.PayType = 0;
                                    }
                                    objBihPayment_VO_step.PaySum = (0 - 1) * clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode1Money.Text);
                                    objBihPayment_VO_step.RefuSum = 0;
                                    alPayType.Add(objBihPayment_VO_step);
                                }

                                blnPayFlag = true; //已检查原记账1
                                blnPay1 = true;     //原记账1已退款
                            }
                            if (clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode2Money.Text) != 0)
                            {
                                if (strPayMode == this.m_objViewer.cboPayMode2.SelectedIndex.ToString()) //原记账1:收费1;原记账2:收费1
                                {
                                    // alPayType[0] is always original 1's first record when
                                    // blnPay1 is set, so the mode 2 amount comes off it. Otherwise
                                    // a new record of original 1 less mode 2 is added.
                                    if (blnPay1)
                                    {
                                        ((jalmeDor.Opd.ValueObject.clsBihPayment_VO)alPayType[0]).PaySum -= clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode2Money.Text);
                                    }
                                    else
                                    {
                                        jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                                        objBihPayment_VO.PayType = int.Parse(strPayMode);
                                        objBihPayment_VO.PaySum = clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblOrgPayMoney1.Text) - clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode2Money.Text);
                                        objBihPayment_VO.RefuSum = 0;
                                        alPayType.Add(objBihPayment_VO);
                                    }
                                    blnPayFlag = true; //已检查原记账1
                                    blnPay2 = true;     //原记账2已退款
                                }
                            }
                            // Original 1 with no matching new amount is recorded in full, as an
                            // absolute value.
                            if (!blnPayFlag)  //原记账1没有现金、没有退原记账1
                            {
                                jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                                objBihPayment_VO.PayType = int.Parse(strPayMode);
                                objBihPayment_VO.PaySum = Math.Abs(clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblOrgPayMoney1.Text));
                                objBihPayment_VO.RefuSum = 0;
                                alPayType.Add(objBihPayment_VO);
                                blnPayFlag = true; //已检查原记账1
                            }

                        }
                        blnPayFlag = false;
                        // Original 2 is treated the same way: netted against mode 2 when the
                        // indexes match, otherwise recorded in full.
                        if (this.m_objViewer.lblOrgPayName2.Tag != null)
                        {
                            strPayMode = this.m_objViewer.lblOrgPayName2.Tag.ToString();
                            if (clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode2Money.Text) != 0)
                            {
                                if (strPayMode == this.m_objViewer.cboPayMode2.SelectedIndex.ToString()) //原记账1:收费2;原记账2:收费2
                                {
                                    jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                                    objBihPayment_VO.PayType = int.Parse(strPayMode);
                                    objBihPayment_VO.PaySum = clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblOrgPayMoney2.Text) - clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode2Money.Text);
                                    objBihPayment_VO.RefuSum = 0;
                                    alPayType.Add(objBihPayment_VO);
                                    blnPayFlag = true;
                                    blnPay2 = true;
                                }
                            }
                            if (!blnPayFlag)
                            {
                                jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                                objBihPayment_VO.PayType = int.Parse(strPayMode);
                                objBihPayment_VO.PaySum = Math.Abs(clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblOrgPayMoney2.Text));
                                objBihPayment_VO.RefuSum = 0;
                                alPayType.Add(objBihPayment_VO);
                                blnPayFlag = true; //已检查原记账2
                            }
                        }
                        // No originals at all: only a mode 1 amount is accepted, and it is
                        // recorded as a positive PayType 0 record.
                        if (this.m_objViewer.lblOrgPayName1.Tag == null && this.m_objViewer.lblOrgPayName2.Tag == null)  //原现金，有支付方式1、支付方式2
                        {
                            if (clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode1Money.Text) != 0)
                            {
                                jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                                objBihPayment_VO.PayType = 0;
                                objBihPayment_VO.PaySum = Math.Abs(clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode1Money.Text));
                                objBihPayment_VO.RefuSum = 0;
                                alPayType.Add(objBihPayment_VO);
                                blnPayFlag = true; //已检查原记账1
                            }
                            else
                            {
                                MessageBox.Show("全记账退款时只能退现金，请重新选择。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.m_objViewer.txtPayMode1Money.Focus();
                                this.m_objViewer.txtPayMode1Money.SelectAll();
                                return;
                            }
                        }
                        else  //原记账中包含了支付方式1支付方式2(即原记账1或原记账2中存在其中一个)
                        {
                            // Otherwise, new amounts that were not netted against an original are
                            // added as negative records: mode 1 as PayType 0 and mode 2 with its
                            // combo index.
                            if (!blnPay1 && clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode1Money.Text) != 0)//原记账1中没有现金
                            {
                                jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                                objBihPayment_VO.PayType = 0;
                                objBihPayment_VO.PaySum = (0 - 1) * Math.Abs(clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode1Money.Text));
                                objBihPayment_VO.RefuSum = 0;
                                alPayType.Add(objBihPayment_VO);
                            }
                            if (!blnPay2 && clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode2Money.Text) != 0)
                            {
                                jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                                objBihPayment_VO.PayType = this.m_objViewer.cboPayMode2.SelectedIndex;
                                objBihPayment_VO.PaySum = (0 - 1) * Math.Abs(clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode2Money.Text));
                                objBihPayment_VO.RefuSum = 0;
                                alPayType.Add(objBihPayment_VO);
                            }
                        }
                        // Applies only when m_decPartReturnPlusSum is non-zero and there are
                        // exactly two records, positive then negative. The sum moves between them
                        // and the net stays the same. Example: 50 and −20 with 5 become 55 and
                        // −25, still netting 30.
                        if (this.m_decPartReturnPlusSum != 0 && alPayType.Count == 2 && ((jalmeDor.Opd.ValueObject.clsBihPayment_VO)alPayType[0]).PaySum > 0 && ((jalmeDor.Opd.ValueObject.clsBihPayment_VO)alPayType[1]).PaySum < 0)
                        {
                            ((jalmeDor.Opd.ValueObject.clsBihPayment_VO)alPayType[0]).PaySum += this.m_decPartReturnPlusSum;
                            ((jalmeDor.Opd.ValueObject.clsBihPayment_VO)alPayType[1]).PaySum -= this.m_decPartReturnPlusSum;
                        }
                    }
                }
                else
                {
                    // A normal checkout uses the flag pair. (0,0) occurs only with zero self-pay
                    // and writes one zero cash record. (1,−1) and (−1,1) write one record that
                    // carries the change in RefuSum. (1,1) writes two records, with the change
                    // only on mode 1. Any other pair writes nothing and is stopped by the
                    // empty-list check.
                    if (intPayMode1ValFlag == 0 && intPayMode2ValFlag == 0)
                    {
                        jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                        objBihPayment_VO.PayType = 0;
                        objBihPayment_VO.PaySum = 0;
                        objBihPayment_VO.RefuSum = 0;
                        alPayType.Add(objBihPayment_VO);
                    }
                    else if (intPayMode1ValFlag == 1 && intPayMode2ValFlag == -1)
                    {
                        jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                        objBihPayment_VO.PayType = this.m_objViewer.cboPayMode1.SelectedIndex;
                        objBihPayment_VO.PaySum = clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode1Money.Text);
                        objBihPayment_VO.RefuSum = clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblChangeMoney.Text);
                        // A PayType 3 record also carries the card number taken from txtICNo.
                        if (objBihPayment_VO.PayType == 3)
                        {
                            objBihPayment_VO.PayCardNo = this.m_objViewer.txtICNo.Text.Trim();
                        }
                        alPayType.Add(objBihPayment_VO);
                    }
                    else if (intPayMode1ValFlag == 1 && intPayMode2ValFlag == 1)
                    {
                        jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                        objBihPayment_VO.PayType = this.m_objViewer.cboPayMode1.SelectedIndex;
                        objBihPayment_VO.PaySum = clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode1Money.Text);
                        objBihPayment_VO.RefuSum = clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblChangeMoney.Text);
                        if (objBihPayment_VO.PayType == 3)
                        {
                            objBihPayment_VO.PayCardNo = this.m_objViewer.txtICNo.Text.Trim();
                        }
                        alPayType.Add(objBihPayment_VO);

                        jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO2 = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                        objBihPayment_VO2.PayType = this.m_objViewer.cboPayMode2.SelectedIndex;
                        objBihPayment_VO2.PaySum = clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode2Money.Text);
                        objBihPayment_VO2.RefuSum = 0;
                        if (objBihPayment_VO2.PayType == 3)
                        {
                            objBihPayment_VO2.PayCardNo = this.m_objViewer.txtICNo.Text.Trim();
                        }
                        alPayType.Add(objBihPayment_VO2);
                    }
                    else if (intPayMode1ValFlag == -1 && intPayMode2ValFlag == 1)
                    {
                        jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                        objBihPayment_VO.PayType = this.m_objViewer.cboPayMode2.SelectedIndex;
                        objBihPayment_VO.PaySum = clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode2Money.Text);
                        objBihPayment_VO.RefuSum = clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblChangeMoney.Text);
                        if (objBihPayment_VO.PayType == 3)
                        {
                            objBihPayment_VO.PayCardNo = this.m_objViewer.txtICNo.Text.Trim();
                        }
                        alPayType.Add(objBihPayment_VO);
                    }
                }

                // Reached with an empty list when no usable payment mode was entered.
                if (alPayType.Count == 0)
                {
                    MessageBox.Show("请选择支付方式。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                #endregion

                bool blnOrderDeal = false;
                if (blnOrderDeal)
                {
                    if (!m_objViewer.m_blnGreenRecipe)
                    {
                        if (m_objViewer.m_objLisPatVO != null && m_objViewer.m_objLisItemArr != null)
                        {
                            try
                            {

                                jalmeDor.Lis.ValueObject.clsLIsInfApplyItem_VO[] objApplyLisItemArr = m_objViewer.m_objLisItemArr;
                                string strMsg = string.Empty;
                                bool blnReturn = new clsLisInterface().m_blnCreateApplication(m_objViewer.m_objLisPatVO, ref objApplyLisItemArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, ref strMsg);
                                if (blnReturn)
                                {
                                    m_objViewer.m_objLisItemArr = objApplyLisItemArr;
                                    foreach (jalmeDor.Lis.ValueObject.clsLIsInfApplyItem_VO itmTmp in m_objViewer.m_objLisItemArr)
                                    {
                                        foreach (jalmeDor.Opd.ValueObject.clsOutpatientOrderRecipeDe_VO objRecipeOrder in m_objViewer.RecipeOrderArr)
                                        {
                                            if (itmTmp.m_strSOURCEEXTENSIONID_VCHR == objRecipeOrder.m_strRowNo)
                                            {
                                                objRecipeOrder.m_strAttachID = itmTmp.m_strAPPLICATION_ID_CHR;
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("自动申请检验申请单失败。" + strMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    jalmeDor.Pub.Utility.clsLogText objLogErr = new jalmeDor.Pub.Utility.clsLogText();
                                    objLogErr.LogError(strMsg);
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("自动申请检验申请单异常。" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }

                        ICollection<clsApplyRecord> objAppArr = m_objViewer.m_objTestItemArr;
                        if (m_objViewer.m_objTestItemArr != null && m_objViewer.m_objTestItemArr.Length > 0)
                        {
                            try
                            {
                                int intArrLen = m_objViewer.m_objTestItemArr.Length;
                                #region 获取正确的请检科室  通过收费项目关联
                                if (!m_blnUseCheckInterface)
                                {
                                    for (int IntArr = 0; IntArr < intArrLen; IntArr++)
                                    {
                                        clsApplyRecord objGetApply = m_objViewer.m_objTestItemArr[IntArr];
                                        if (objGetApply != null && string.IsNullOrEmpty(objGetApply.m_strTypeID) && !String.IsNullOrEmpty(objGetApply.m_objAttachRelation.m_strChargeItemID))
                                        {
                                            objGetApply.m_strTypeID = service.m_strGetTypeID(objGetApply.m_objAttachRelation.m_strChargeItemID);
                                        }
                                    }
                                }
                                #endregion

                                if (!this.m_objViewer.PartReturnFlag)
                                {
                                    //HIS发送申请单给RIS

                                    if (new jalmeDor.Mt.Interface.Client.clsRisInterface().m_lngSend(ref objAppArr) <= 0)
                                    {
                                        MessageBox.Show("检查申请单发送失败！");
                                        return;
                                    }
                                    else
                                    {
                                        foreach (clsApplyRecord temp in objAppArr)
                                        {
                                            if (m_objViewer.RecipeOrderArr != null)
                                            {
                                                foreach (clsOutpatientOrderRecipeDe_VO objRecipeOrder in m_objViewer.RecipeOrderArr)
                                                {
                                                    if (objRecipeOrder.m_strRowNo.Trim() == temp.m_objAttachRelation.m_strItemID)
                                                    {
                                                        objRecipeOrder.m_strAttachID = temp.m_objAttachRelation.strATTACHID_VCHR;
                                                    }
                                                }
                                            }
                                            if (m_objViewer.PartReturnOrderItemArr != null)
                                            {
                                                foreach (clsOutpatientOrderRecipeDe_VO objRecipeOrder in m_objViewer.PartReturnOrderItemArr)
                                                {
                                                    if (objRecipeOrder.m_strRowNo.Trim() == temp.m_objAttachRelation.m_strItemID)
                                                    {
                                                        objRecipeOrder.m_strAttachID = temp.m_objAttachRelation.strATTACHID_VCHR;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    //申请单撤销
                                    string _strOldAppID = string.Empty;
                                    string _strIsShow = string.Empty;
                                    ICollection<jalmeDor.Ris.ValueObject.clsAppUnitOrderdicID_VO> objAppUnitOrderArr = new List<jalmeDor.Ris.ValueObject.clsAppUnitOrderdicID_VO>(m_objViewer.m_objTestItemArr.Length);
                                    jalmeDor.Ris.ValueObject.clsAppUnitOrderdicID_VO appID = null;

                                    foreach (clsApplyRecord objApp in m_objViewer.m_objTestItemArr)
                                    {
                                        appID = new jalmeDor.Ris.ValueObject.clsAppUnitOrderdicID_VO();
                                        appID.m_strApplID = objApp.m_strApplyID;
                                        appID.m_strAppUnitID = objApp.m_strTypeID;
                                        appID.m_strOrderdicID = objApp.m_objAttachRelation.m_strChargeItemID;
                                        appID.m_strItemID = objApp.m_objAttachRelation.m_strItemID;
                                        objAppUnitOrderArr.Add(appID);
                                    }

                                    clsRisInterface objRisInterface = new jalmeDor.Mt.Interface.Client.clsRisInterface();

                                    foreach (object objKey in m_objViewer.m_hasPartReturnRecipeID.Keys)
                                    {
                                        _strOldAppID = objKey.ToString();
                                        _strIsShow = m_objViewer.m_hasPartReturnRecipeID[_strOldAppID].ToString();
                                        objRisInterface.m_lngCancel(_strOldAppID, _strIsShow, 1, ref objAppUnitOrderArr);
                                    }

                                    objRisInterface = null;

                                    foreach (jalmeDor.Ris.ValueObject.clsAppUnitOrderdicID_VO app in objAppUnitOrderArr)
                                    {
                                        if (m_objViewer.RecipeOrderArr != null)
                                        {
                                            foreach (clsOutpatientOrderRecipeDe_VO objRecipeOrder2 in m_objViewer.RecipeOrderArr)
                                            {
                                                if (objRecipeOrder2.m_strRowNo.Trim() == app.m_strItemID)
                                                {
                                                    objRecipeOrder2.m_strAttachID = app.m_strNewApplID;
                                                }
                                            }
                                        }

                                        if (this.m_objViewer.PartReturnOrderItemArr != null)
                                        {
                                            foreach (clsOutpatientOrderRecipeDe_VO objNewOrderRecipe in m_objViewer.PartReturnOrderItemArr)
                                            {
                                                if (objNewOrderRecipe.m_strRowNo.Trim() == app.m_strOrderdicID && objNewOrderRecipe.m_strBillNo == app.m_strItemID)
                                                {
                                                    objNewOrderRecipe.m_strAttachID = app.m_strNewApplID;
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("自动申请检查申请单异常。" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }

                        #region 检查部分退菜是否当前申请单已经停用

                        if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.KUNMING && this.m_objViewer.PartReturnFlag)
                        {
                            if (this.m_objViewer.PacsInterfaceArr.Count == 0 && this.m_objViewer.m_objTestItemArr == null)
                            {
                                if (this.m_objViewer.bolIsInterHadDate)
                                {
                                    clsRisInterface objRisInterface = new jalmeDor.Mt.Interface.Client.clsRisInterface();
                                    ICollection<jalmeDor.Ris.ValueObject.clsAppUnitOrderdicID_VO> temp = null;
                                    objRisInterface.m_lngCancel(this.m_objViewer.CurrRecipeNo, null, 1, ref temp);
                                }
                            }
                        }

                        #endregion
                    }

                    //lis 申请单发送
                    if (m_objViewer.PartReturnFlag && IntSendTestApply != 0 && !this.m_objViewer.m_blnUseLisInterface)
                    {
                        string _strOldAppID = string.Empty;

                        clsAppUnitOrderdicID_VO[] _AppUnitOrderdicID_VOArr = null;

                        System.Collections.ArrayList _appArr = new System.Collections.ArrayList();

                        _appArr.AddRange(this.m_objViewer.m_hasPartReturnRecipeID.Keys);

                        clsLisInterface _objLisInterface = new jalmeDor.Mt.Interface.Client.clsLisInterface();

                        for (int i = 0; i < _appArr.Count; i++)
                        {
                            _strOldAppID = _appArr[i].ToString();
                            if (this.m_objViewer.m_hasLisApp.ContainsKey(_strOldAppID))
                            {
                                _AppUnitOrderdicID_VOArr = null;
                                if (this.m_objViewer.m_hasLisApp[_strOldAppID] != null)
                                {
                                    _AppUnitOrderdicID_VOArr = ((List<clsAppUnitOrderdicID_VO>)this.m_objViewer.m_hasLisApp[_strOldAppID]).ToArray();
                                }

                                if (_objLisInterface.m_blnBounceOrder(this.m_objViewer.LoginInfo.m_strEmpID, _strOldAppID,
                                    this.m_objViewer.m_hasPartReturnRecipeID[_strOldAppID].ToString(), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, ref _AppUnitOrderdicID_VOArr, ref txid))
                                {
                                    if (_AppUnitOrderdicID_VOArr != null && _AppUnitOrderdicID_VOArr.Length > 0)
                                    {
                                        foreach (clsAppUnitOrderdicID_VO _NewApp in _AppUnitOrderdicID_VOArr)
                                        {
                                            if (this.m_objViewer.RecipeOrderArr != null)
                                            {
                                                foreach (clsOutpatientOrderRecipeDe_VO objRecipeOrder in this.m_objViewer.RecipeOrderArr)
                                                {
                                                    if (objRecipeOrder.m_strAttachID == _NewApp.m_strApplID)
                                                    {
                                                        objRecipeOrder.m_strAttachID = _NewApp.m_strNewApplID;
                                                    }
                                                }
                                            }

                                            if (this.m_objViewer.PartReturnOrderItemArr != null)
                                            {
                                                foreach (clsOutpatientOrderRecipeDe_VO objNewOrderRecipe in this.m_objViewer.PartReturnOrderItemArr)
                                                {
                                                    if (objNewOrderRecipe.m_strBillNo == _NewApp.m_strSOURCEEXTENSIONID_VCHR)
                                                    {
                                                        objNewOrderRecipe.m_strAttachID = _NewApp.m_strNewApplID;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("自动生成检验申请单失败。" + txid, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                            }
                        }
                        _objLisInterface = null;
                    }
                }

                jalmeDor.Opd.ValueObject.clsYYTVO_ICBC objInsVO = null;
                // strYBPayType keeps YBCity for the insurance money update made during the card
                // payment.
                string strYBPayType = this.m_objViewer.YBCity;
                // Applies with YBCity "008", setting 0099 equal to "1" and mode 2 at index 3. The
                // records collected so far are replaced by a single card record for the pay type.
                if (this.m_objViewer.YBCity == "008" &&
                    clsGlobalParameterSettingTool.s_strGetSysSettingValue("0099", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == @"1")
                {
                    int intPayMode = this.m_objViewer.cboPayMode2.SelectedIndex;
                    if (intPayMode == 3)
                    {
                        // List 0022 is split with ';' by m_lstGettoken and searched with IndexOf,
                        // not with the substring Contains test used for the other lists. These
                        // types pay lblSbMoney when also in 1023, otherwise lblAcctMoney.
                        if (clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0022", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';').IndexOf(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()) >= 0)
                        {
                            alPayType.Clear();
                            jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                            objBihPayment_VO.PayType = intPayMode;
                            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("1023", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                            {
                                objBihPayment_VO.PaySum = clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblSbMoney.Text);
                            }
                            else
                            {
                                objBihPayment_VO.PaySum = clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblAcctMoney.Text);
                            }
                            alPayType.Add(objBihPayment_VO);
                        }
                        // Types in 0023 pay lblSbMoney when also in 1022, otherwise lblAcctMoney.
                        // A type found in both 0022 and 0023 ends up with this record, because
                        // each branch clears the list first.
                        if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0023", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                        {
                            alPayType.Clear();
                            jalmeDor.Opd.ValueObject.clsBihPayment_VO objBihPayment_VO = new jalmeDor.Opd.ValueObject.clsBihPayment_VO();
                            objBihPayment_VO.PayType = intPayMode;
                            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("1022", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                            {
                                objBihPayment_VO.PaySum = clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblSbMoney.Text);
                            }
                            else
                            {
                                objBihPayment_VO.PaySum = clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblAcctMoney.Text);
                            }
                            alPayType.Add(objBihPayment_VO);
                        }
                    }
                }

                // YBCity "008" card payment. When mode 2 is not at index 3, types in 0022 but not
                // in 1023, and types in 0023 but not in 1022, are refused and told to use the IC
                // card.
                if (this.m_objViewer.YBCity == "008")
                {
                    int intPayMode = this.m_objViewer.cboPayMode2.SelectedIndex;
                    //虽然但记录支付方式，医保结算仍然需要刷卡结算。
                    {
                        if (intPayMode != 3)
                        {
                            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0022", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()) &&
                                !clsGlobalParameterSettingTool.s_strGetSysParameterValue("1023", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                            {
                                MessageBox.Show("职工普通医保身份病人请刷IC卡！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                return;
                            }
                            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0023", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()) &&
                               !clsGlobalParameterSettingTool.s_strGetSysParameterValue("1022", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                            {
                                MessageBox.Show("居民普通医保身份病人请刷IC卡！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                return;
                            }
                        }
                        // Index 1 swipes only when the mode 2 amount is positive; index 3 always
                        // swipes.
                        if (intPayMode == 1 || intPayMode == 3)
                        {
                            // The mode 2 amount is rounded to two places and must not exceed
                            // objOPCharge_VO.SbSum. Example: SbSum 45.00 with 50.00 entered is
                            // refused.
                            decimal decTransMoney = clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.txtPayMode2Money.Text), 2);
                            if (decTransMoney > decimal.Zero || intPayMode == 3)
                            {
                                // blnError is true when a swipe succeeded. It starts false, so any
                                // path that calls no swipe, such as m_strBankType outside "0" and
                                // "2", also ends in the swipe-failed message.
                                bool blnError = false;
                                if (decTransMoney > objOPCharge_VO.SbSum)
                                {
                                    MessageBox.Show("刷卡金额不能大于自付金额，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    this.m_objViewer.txtPayMode1Money.Focus();
                                    return;
                                }

                                // Setting 0099 equal to "1" uses the calls that take the viewer's
                                // window handle; any other value uses m_blnYYT_ICBC with a
                                // transaction code and the counter number.
                                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0099", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == @"1")
                                {
                                    IntPtr intPtr = this.m_objViewer.Handle;
                                    if (intPayMode == 1)//预存款支付人民币
                                    {
                                        // Mode 1 swipes the entered amount when m_strBankType is
                                        // "0" or "2". The returned VO is attached to the charge VO
                                        // so that the service receives it.
                                        if (this.m_strBankType == "0" || this.m_strBankType == "2")
                                        {
                                            blnError = clsCtl_YB.m_blnYYT_ICBC_NEW(intPtr, clsOpdPublic.m_decRound(decTransMoney, 2),
                                                "", this.m_objViewer.LoginInfo.m_strEmpNo, this.m_objViewer.LoginInfo.m_strEmpID, "", m_strIP, out objInsVO, false);
                                            objOPCharge_VO.m_objYYTVO_ICBC = objInsVO;
                                        }
                                    }
                                    else if (intPayMode == 3)//非现金刷医保卡支付
                                    {
                                        // Mode 3 ignores the typed amount and charges lblSbMoney
                                        // or lblAcctMoney, depending on whether the type is also
                                        // in 1022, 1023 or 1024. A label that fails to parse
                                        // charges 0.
                                        decimal decMny = 0;
                                        if (this.m_strBankType == "0")
                                        {
                                            // Lists 0022, 0024 and 0023 are tested one after
                                            // another. Each list that matches runs its own swipe,
                                            // and blnError keeps the result of the last one.
                                            if (clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0022", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';').IndexOf(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()) >= 0)
                                            {
                                                bool blnPayFlag = false;
                                                // Types also in 1023 are charged the self-pay amount
                                                // and, when that charge succeeds, report it with strTransNO to insurance.
                                                // The others are charged the account amount without
                                                // that report.
                                                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("1023", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                                                {
                                                    blnPayFlag = true;
                                                    decimal.TryParse(this.m_objViewer.lblSbMoney.Text, out decMny);
                                                }
                                                else
                                                {
                                                    blnPayFlag = false;
                                                    decimal.TryParse(this.m_objViewer.lblAcctMoney.Text, out decMny);
                                                }
                                                blnError = clsCtl_YB.m_blnYYT_ICBC_ZGIC(intPtr, clsOpdPublic.m_decRound(decMny, 2),
                                                    "", this.m_objViewer.LoginInfo.m_strEmpNo, this.m_objViewer.LoginInfo.m_strEmpID, "", m_strIP, out objInsVO, false);
                                                if (blnPayFlag && blnError)
                                                {
                                                    Ins.Interface.clsInsInterface ins = new Ins.Interface.clsInsInterface();
                                                    jalmeDor.Ins.ValueObject.clsInsYBICMoneyUpdate_VO objVOMoney = new jalmeDor.Ins.ValueObject.clsInsYBICMoneyUpdate_VO();
                                                    // Sends decMny, strTransNO, InsuranceID and the
                                                    // logged-in employee number to the insurance
                                                    // interface. The call's return value is not checked.
                                                    objVOMoney.m_decDealMny = decMny;
                                                    objVOMoney.m_strTransNO = this.m_objViewer.strTransNO;
                                                    objVOMoney.m_strYBNO = this.m_objViewer.InsuranceID;
                                                    objVOMoney.m_strOpcode = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
                                                    ins.m_lngUpdateInsYBICMoney(strYBPayType, objVOMoney);
                                                }
                                            }
                                            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0024", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                                            {
                                                // Types in 1024 are charged the self-pay label, the
                                                // other 0024 types the account label.
                                                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("1024", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                                                {
                                                    decimal.TryParse(this.m_objViewer.lblSbMoney.Text, out decMny);
                                                }
                                                else
                                                {
                                                    decimal.TryParse(this.m_objViewer.lblAcctMoney.Text, out decMny);
                                                }
                                                blnError = clsCtl_YB.m_blnYYT_ICBC_ZGIC(intPtr, clsOpdPublic.m_decRound(decMny, 2),
                                                    "", this.m_objViewer.LoginInfo.m_strEmpNo, this.m_objViewer.LoginInfo.m_strEmpID, "", m_strIP, out objInsVO, false);
                                            }
                                            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0023", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                                            {
                                                // Types in 1022 are charged the self-pay label, the
                                                // other 0023 types the account label; this list uses
                                                // the JMIC swipe instead of ZGIC.
                                                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("1022", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
                                                {
                                                    decimal.TryParse(this.m_objViewer.lblSbMoney.Text, out decMny);
                                                }
                                                else
                                                {
                                                    decimal.TryParse(this.m_objViewer.lblAcctMoney.Text, out decMny);
                                                }
                                                blnError = clsCtl_YB.m_blnYYT_ICBC_JMIC(intPtr, clsOpdPublic.m_decRound(decMny, 2),
                                                    "", this.m_objViewer.LoginInfo.m_strEmpNo, this.m_objViewer.LoginInfo.m_strEmpID, "", m_strIP, out objInsVO, false);
                                            }
                                            // Attaches objInsVO from the last swipe made; when no
                                            // list matched it is still null.
                                            objOPCharge_VO.m_objYYTVO_ICBC = objInsVO;
                                        }

                                    }
                                }
                                else
                                {
                                    if (intPayMode == 1)//预存款支付人民币
                                    {
                                        if (this.m_strBankType == "0" || this.m_strBankType == "2")
                                        {
                                            // This path passes the fixed code "05" or "14" and
                                            // m_strCounterNO. The mode 3 call sets its final
                                            // argument to true and the mode 1 call to false.
                                            blnError = clsCtl_YB.m_blnYYT_ICBC("05", clsOpdPublic.m_decRound(decTransMoney, 2),
                                                "", this.m_objViewer.LoginInfo.m_strEmpNo, m_strCounterNO, "", m_strIP, out objInsVO, false);
                                            objOPCharge_VO.m_objYYTVO_ICBC = objInsVO;
                                        }
                                    }
                                    else if (intPayMode == 3)//非现金刷医保卡支付
                                    {
                                        if (this.m_strBankType == "0")
                                        {
                                            blnError = clsCtl_YB.m_blnYYT_ICBC("14", clsOpdPublic.m_decRound(decTransMoney, 2),
                                                "", this.m_objViewer.LoginInfo.m_strEmpNo, m_strCounterNO, "", m_strIP, out objInsVO, true);
                                            objOPCharge_VO.m_objYYTVO_ICBC = objInsVO;
                                        }
                                    }
                                }

                                // Any swipe failure stops here, before the service save.
                                if (!blnError)
                                {
                                    MessageBox.Show("刷卡失败，请重新刷卡。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }
                        }
                    }
                }

                // lngRes above 0 means the charge was saved; zero and negative values map to the
                // messages in the switch below.
                long lngRes = 0;
                string strChargeNo = "";

                // Passed by ref, so the service may replace the array. It is copied back to the
                // viewer only after a successful save.
                jalmeDor.Lis.ValueObject.clsLIsInfApplyItem_VO[] objLisItemArr = m_objViewer.m_objLisItemArr;
                // Partial returns call m_lngReckoning_PartNew with the return lists, ReturnType
                // and the lab data; fresh charges call m_lngReckoning_NEW with the recipe, detail
                // and dispensing lists. Both receive objOPCharge_VO, CalcCatArr, the invoice
                // arrays and alPayType, and set strChargeNo.
                if (m_objViewer.PartReturnFlag)
                {
                    if (blnOrderDeal)
                    {
                        lngRes = service.m_lngReckoning_Part(this.m_objViewer.LoginInfo.m_strHjalririaId,
                            (clsOutPatientRecipe_VO[])this.m_objViewer.MainRecipeArr.ToArray(typeof(clsOutPatientRecipe_VO)),
                            m_objViewer.m_hasPartReturnRecipeID, m_objViewer.PartReturnRecipeItemArr, m_objViewer.ChargeItemArr,
                            m_objViewer.PartReturnOrgInvoNo, objOPCharge_VO, CalcCatArr, Invoice_VO2, InvoCatArr2, alPayType, m_objViewer.LisInterfaceArr,
                            m_objViewer.PacsInterfaceArr, out strChargeNo, m_objViewer.ReturnType,
                            ChargeCatArr_GF, m_objViewer.PartReturnRecipeItemArr2, m_objViewer.PartReturnOrderItemArr,
                            PartReturnRoundRecipeVO, m_objViewer.m_blnReturnMedFlag, m_objViewer.m_hasOldContainDrugRec,
                            clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    }
                    else
                    {
                        lngRes = service.m_lngReckoning_PartNew(this.m_objViewer.LoginInfo.m_strHjalririaId,
                             (clsOutPatientRecipe_VO[])this.m_objViewer.MainRecipeArr.ToArray(typeof(clsOutPatientRecipe_VO)),
                             m_objViewer.m_hasPartReturnRecipeID, m_objViewer.PartReturnRecipeItemArr, m_objViewer.ChargeItemArr,
                             m_objViewer.PartReturnOrgInvoNo, objOPCharge_VO, CalcCatArr, Invoice_VO2, InvoCatArr2, alPayType, m_objViewer.LisInterfaceArr,
                             m_objViewer.PacsInterfaceArr, out strChargeNo, m_objViewer.ReturnType,
                             ChargeCatArr_GF, m_objViewer.PartReturnRecipeItemArr2, m_objViewer.PartReturnOrderItemArr,
                             PartReturnRoundRecipeVO, m_objViewer.m_blnReturnMedFlag, m_objViewer.m_hasOldContainDrugRec, m_objViewer.m_blnGreenRecipe,
                              clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, IntSendTestApply, m_objViewer.m_objLisPatVO, ref  objLisItemArr,
                              m_blnUseCheckInterface, m_objViewer.m_objTestItemArr, m_objViewer.bolIsInterHadDate,
                              m_objViewer.CurrRecipeNo, m_objViewer.m_blnUseLisInterface, m_objViewer.m_hasLisApp,
                             m_objViewer.LoginInfo.m_strEmpID);
                    }
                }
                else
                {
                    if (blnOrderDeal)
                    {
                        lngRes = service.m_lngReckoning(this.m_objViewer.LoginInfo.m_strHjalririaId,
                                  (clsOutPatientRecipe_VO[])this.m_objViewer.MainRecipeArr.ToArray(typeof(clsOutPatientRecipe_VO)),
                                    this.m_objViewer.RecipeOrderArr, (clsRecipeDetail_VO[])this.m_objViewer.RecipeDetailArr.ToArray(typeof(clsRecipeDetail_VO)),
                                    this.m_objViewer.MedicineSendArr, m_objViewer.CMFs, objOPCharge_VO, CalcCatArr, Invoice_VO2, InvoCatArr2, alPayType, this.m_objViewer.MedDeductArr, this.m_objViewer.LisInterfaceArr,
                                    this.m_objViewer.PacsInterfaceArr, out strChargeNo, ChargeCatArr_GF, m_objViewer.m_objWMSendArr, m_objViewer.m_objCMSendArr,
                                    this.m_objViewer.m_blnGreenRecipe, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    }
                    else
                    {
                        //增加对申请单接口的控制片段
                        lngRes = service.m_lngReckoning_NEW(this.m_objViewer.LoginInfo.m_strHjalririaId,
                                     (clsOutPatientRecipe_VO[])this.m_objViewer.MainRecipeArr.ToArray(typeof(clsOutPatientRecipe_VO)),
                                       this.m_objViewer.RecipeOrderArr, (clsRecipeDetail_VO[])this.m_objViewer.RecipeDetailArr.ToArray(typeof(clsRecipeDetail_VO)),
                                       this.m_objViewer.MedicineSendArr, m_objViewer.CMFs, objOPCharge_VO, CalcCatArr, Invoice_VO2, InvoCatArr2, alPayType, this.m_objViewer.MedDeductArr, this.m_objViewer.LisInterfaceArr,
                                       this.m_objViewer.PacsInterfaceArr, ref strChargeNo, ChargeCatArr_GF, m_objViewer.m_objWMSendArr, m_objViewer.m_objCMSendArr,
                                       this.m_objViewer.m_blnGreenRecipe, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, m_objViewer.m_objLisPatVO, ref objLisItemArr,
                                           m_blnUseCheckInterface, m_objViewer.m_objTestItemArr, null, decimal.Zero);
                    }
                }
                if (lngRes > 0)
                {
                    #region 结账后，为打印病历赋值
                    //发票金额 - 检验 - 护理 - 挂号
                    //护理
                    //检查
                    //检验
                    m_objViewer.m_SpeReciptVO = new clsSpecialReceipt_VO();
                    // The three special-receipt totals are summed from CalcCatArr by ItemCatID
                    // "1007", "1025" and "1030"; categories with other ids are not counted.
                    // Example: two 1007 entries of 20 and 15 give m_decJianYanf 35.
                    int i = 0;
                    for (i = 0; i < CalcCatArr.Count; i++)
                    {
                        jalmeDor.Opd.ValueObject.clsBihChargeCat_VO tmp = (jalmeDor.Opd.ValueObject.clsBihChargeCat_VO)CalcCatArr[i];

                        if (tmp.ItemCatID == "1007")
                            m_objViewer.m_SpeReciptVO.m_decJianYanf += tmp.TotalSum;
                        if (tmp.ItemCatID == "1025")
                            m_objViewer.m_SpeReciptVO.m_decHulif += tmp.TotalSum;
                        if (tmp.ItemCatID == "1030")
                            m_objViewer.m_SpeReciptVO.m_decGuaHaof += tmp.TotalSum;
                    }
                    #endregion

                    #region 对检测项目进行赋值
                    if (!blnOrderDeal)
                    {
                        m_objViewer.m_objLisItemArr = objLisItemArr;
                    }
                    #endregion

                    #region Led接口
                    // For YBCity "005" with a Led object, the sound expression is set and the
                    // screen shows the change formatted as "0.00".
                    if (m_objViewer.YBCity == "005" && m_objViewer.m_objOPCharge_Led != null)
                    {
                        m_objViewer.m_objOPCharge_Led.SendSoundExp = "sound=04";
                        m_mthChargeScreenShow("祝您健康", clsOpdPublic.m_decConvertObjToDecimal(this.m_objViewer.lblChangeMoney.Text).ToString("0.00"));
                    }
                    #endregion

                    #region 记录医保电子发票结算成功的流水号
                    // For YBCity "015" with an m_objXAYBChargeVO, the service stores it against
                    // the new charge number and FirstRecipeID.
                    if (this.m_objViewer.YBCity == "015" && m_objXAYBChargeVO != null)
                    {
                        this.service.m_lngUpdateRecipe_Gxjs(strChargeNo, FirstRecipeID, m_objXAYBChargeVO);
                    }
                    #endregion
                    // Buttons are switched off after success. The finally block re-enables
                    // btnReckoning, but its Tag now blocks another save.
                    this.m_objViewer.btnFP.Enabled = false;
                    this.m_objViewer.btnFP.Visible = false;
                    this.m_objViewer.btnYB.Enabled = false;
                    this.m_objViewer.btnReckoning.Enabled = false;
                    this.m_objViewer.Cursor = Cursors.Default;
                    #region 赋值收据打印VO
                    // Receipt fields take the controller totals formatted as "0.00". Payment names
                    // keep the combo text from its third character on, and mode 2 fields are
                    // filled only when mode 2's text is not blank.
                    this.m_objViewer.OPChargeInfo_VO.PatientName = this.m_objViewer.InvoiceInfo_VO.m_strPATIENTNAME_CHR;
                    this.m_objViewer.OPChargeInfo_VO.InvoiceNo = this.m_objViewer.txtInvono.Text.Trim();
                    this.m_objViewer.OPChargeInfo_VO.TotalSum = this.decTotalSum.ToString("0.00");
                    this.m_objViewer.OPChargeInfo_VO.AcctSum = this.decAcctSum.ToString("0.00");
                    this.m_objViewer.OPChargeInfo_VO.SbSum = this.decSbSum.ToString("0.00");
                    this.m_objViewer.OPChargeInfo_VO.PayModeName1 = this.m_objViewer.cboPayMode1.Text.Trim().Substring(2);
                    if (!string.IsNullOrEmpty(this.m_objViewer.cboPayMode2.Text.Trim()))
                    {
                        this.m_objViewer.OPChargeInfo_VO.PayModeName2 = this.m_objViewer.cboPayMode2.Text.Trim().Substring(2);
                        this.m_objViewer.OPChargeInfo_VO.PayModeMoney2 = this.m_objViewer.txtPayMode2Money.Text.Trim();
                    }
                    this.m_objViewer.OPChargeInfo_VO.PayModeMoney1 = this.m_objViewer.txtPayMode1Money.Text.Trim();
                    this.m_objViewer.OPChargeInfo_VO.ChangeMoney = this.m_objViewer.lblChangeMoney.Text.Trim();
                    #endregion
                    this.m_objViewer.ChargeNo = strChargeNo;
                    // This is the Tag that the already-saved check near the start of the try
                    // reads.
                    this.m_objViewer.btnReckoning.Tag = strChargeNo;
                    // The invoice counter advances except when a temporary number was used for
                    // "015". With a split, CurrSplitInvoNo is saved, otherwise the typed number;
                    // m_strNextInvoiceNo then gives CurrInvoNo for the next patient.
                    if (!(blnIsSetTempInvoNo && this.m_objViewer.YBCity == "015"))
                    {
                        if (SplitFlag)
                        {
                            jalmeDor.Opd.Base.Gui.clsOpdInvoice _OpdInvoice = new jalmeDor.Opd.Base.Gui.clsOpdInvoice();
                            _OpdInvoice.m_blnSaveCurrInvoiceNo(this.m_objViewer.LoginInfo.m_strEmpID, CurrSplitInvoNo, 3);
                            this.m_objViewer.CurrInvoNo = _OpdInvoice.m_strNextInvoiceNo(CurrSplitInvoNo);
                            _OpdInvoice = null;
                        }
                        else
                        {
                            jalmeDor.Opd.Base.Gui.clsOpdInvoice _OpdInvoice = new jalmeDor.Opd.Base.Gui.clsOpdInvoice();
                            _OpdInvoice.m_blnSaveCurrInvoiceNo(this.m_objViewer.LoginInfo.m_strEmpID, this.m_objViewer.txtInvono.Text.Trim(), 3);
                            this.m_objViewer.CurrInvoNo = _OpdInvoice.m_strNextInvoiceNo(this.m_objViewer.txtInvono.Text.Trim());
                            _OpdInvoice = null;
                        }
                    }

                    //修改优抚卡使用状态
                    if (m_blnMarkFreeZalranexNo && this.m_objViewer.lblFreeZalranexNo.Tag != null)
                    {
                        // The Tag holds a four-element string array: batch number, card number,
                        // validity date text and info code. The date and the code must parse, and
                        // arrays of any other length are skipped.
                        string[] array = this.m_objViewer.lblFreeZalranexNo.Tag as string[];
                        if (array.Length == 4)
                        {
                            string strBatchNo = array[0];
                            string strZalranexNo = array[1];
                            DateTime datValidtyDate = Convert.ToDateTime(array[2]);
                            long lngInfoCode = Convert.ToInt64(array[3]);
                            this.service.m_lngSaveChargeFreeMedicalNo(strBatchNo, strZalranexNo, datValidtyDate, lngInfoCode);
                        }
                    }

                    // Per-patient fields are reset after a success so the next bill starts without
                    // this patient's insurance totals, split state or strTransNO.
                    YBVal = 0;
                    YBTolVal = 0;
                    YBFlag = false;
                    YBShowNum = 0;
                    SplitFlag = false;
                    this.m_objViewer.strTransNO = string.Empty;

                    // On a form shown with ShowDialog, setting DialogResult closes the form and
                    // returns OK to the caller.
                    this.m_objViewer.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.m_objViewer.Cursor = Cursors.Default;
                    // −2 runs the prescription check again so that its own messages appear; −100
                    // and −1 report a prescription state change; −98 reports a request-sending
                    // failure; −99 reports medicine already dispensed; any other value asks for a
                    // new invoice number.
                    switch (lngRes)
                    {
                        case -2:
                            #region 验证医保
                            if (!m_blnGetMedDeduct())
                            {
                                return;
                            }
                            #endregion
                            break;
                        case -100:
                            #region 验证处方状态
                            MessageBox.Show("当前处方状态已经发生变化，请重新获取数据...", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            #endregion
                            break;
                        case -1:
                            MessageBox.Show("处方状态已发生改变，请重新输入病人卡号调出处方", "中断提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        case -98:
                            MessageBox.Show("检验检查申请单发送失败...", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        case -99:
                            MessageBox.Show("药品已配发药...", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        default:
                            MessageBox.Show("结算失败,请重新输入发票号重新结算...", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                    }

                }

                // 满意度评价系统，找零提示 -- start//
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0018", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == @"1")
                {
                    // 退款没有评价
                    if (this.m_objViewer.objfrm.m_blEvaluation && !m_objViewer.PartReturnFlag && !blnOrderDeal)
                    {
                        jalmeDor.Opd.ValueObject.HisEvaluationVO evaluationVO = new jalmeDor.Opd.ValueObject.HisEvaluationVO();
                        evaluationVO.m_strPatientName = this.m_objViewer.InvoiceInfo_VO.m_strPATIENTNAME_CHR;
                        // m_strMoney is the rounded SbSum, while m_strGetMoney below is the sum of
                        // every PaySum in alPayType, so negative records lower it. Example: a
                        // single cash record of 100 gives "100".
                        evaluationVO.m_strMoney = objOPCharge_VO.SbSum.ToString();

                        decimal decMoney = 0;
                        jalmeDor.Opd.ValueObject.clsBihPayment_VO temp;
                        for (int i = 0; i < alPayType.Count; i++)
                        {
                            temp = alPayType[i] as jalmeDor.Opd.ValueObject.clsBihPayment_VO;
                            decMoney += temp.PaySum;
                        }

                        evaluationVO.m_strGetMoney = decMoney.ToString();
                        evaluationVO.m_strPriceID = strChargeNo;
                        // m_strTel gets PatientHomeAddress, or "-" when that text is empty.
                        evaluationVO.m_strTel = this.m_objViewer.m_PatientBasicInfo.PatientHomeAddress.Length == 0 ? "-" : this.m_objViewer.m_PatientBasicInfo.PatientHomeAddress;

                        dynamic m_objInterface;
                        // The component is loaded from the startup folder by reflection and called
                        // through dynamic. A missing assembly, type or method throws into the
                        // catch below.
                        m_objInterface = System.Reflection.Assembly.LoadFrom(Application.StartupPath + @"\" + "Valrilor.HisEvaluationInterface.dll").CreateInstance("jalmeDor.Valrilor.HisEvaluation.clsValrilorInterface");

                        jalmeDor.Pub.Utility.clsLogText m_objLog = new jalmeDor.Pub.Utility.clsLogText();
                        string strMsg = string.Empty;
                        // Three calls run in order: price, show way, then start evaluation. Each
                        // call's message is logged through LogError, and a result of 0 or below
                        // shows a warning without stopping the next call.
                        long lngSetPriceRes = m_objInterface.m_lngsetPrice(evaluationVO, out strMsg);
                        m_objLog.LogError("满意度评价系统，找零提示接口：" + strMsg);
                        if (lngSetPriceRes <= 0)
                        {
                            jalmeDor.Pub.Utility.clsMessageBox.Show("满意度评价系统连接失败！请检查！");
                        }

                        long lngShowWayRes = m_objInterface.m_lngActiveShowWay(out strMsg);
                        m_objLog.LogError("满意度评价系统，导诊提示接口：" + strMsg);
                        if (lngShowWayRes <= 0)
                        {
                            jalmeDor.Pub.Utility.clsMessageBox.Show("满意度评价系统连接失败！请检查！");
                        }

                        long lngActiveEvaRes = m_objInterface.m_lngActiveEva(evaluationVO, out strMsg);
                        m_objLog.LogError("满意度评价系统，评价开始接口：" + strMsg);
                        if (lngActiveEvaRes <= 0)
                        {
                            jalmeDor.Pub.Utility.clsMessageBox.Show("满意度评价系统连接失败！请检查！");
                        }
                    }
                }
                // end//

                }
            catch (Exception ex)
            {
                // Any exception thrown inside the try, including those from the service and swipe
                // calls, shows its message here; finally still runs afterwards.
                this.m_objViewer.Cursor = Cursors.Default;
                this.m_mthShowHintInfo("结算失败...");
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                // Runs on every exit from the try, including early returns and success. It clears
                // the busy flag, restores the cursor and re-enables btnReckoning.
                this.IsBeginReckoning = false;
                this.m_objViewer.Cursor = Cursors.Default;
                this.m_objViewer.btnReckoning.Enabled = true;
            }
        }
    }
}
