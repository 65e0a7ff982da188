/*
 * Handles several parts of the inpatient order-entry form: passing the current patient's details
 * to the PASS interface, showing per-day fee limits and over-limit warnings, and the add and save
 * actions for orders. The limit display starts in m_mthLoadSGFLimit. It resets state through
 * m_mthSGFInit, which creates the limit labels on first use, then reads the quotas and calls
 * m_mthSGFOverFlowTip. That method calls m_mthComputeAveCharge, which gets fee totals from
 * m_mthGetPatientFeeInfo and divides them by the days in hospital. The quota and average fields
 * are form-level state shared by these methods, and the value of m_enmHjalriria chooses which
 * limit and save rules apply. Saving runs a chain of checks, any of which can return early, before
 * the domain object saves and the order list is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using PinkieControls;

using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.Doctor.Dict.Gui;
using jalmeDor.Ipd.Doctor.Gui.Control;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Ipd.ValueObject;

using jalmeDor.Pub.DictionaryTool.Gui;

using jalmeDor.Pub.Utility;

using jalmeDor.Emr.Control.Share;


namespace jalmeDor.Ipd.Doctor.Gui
{
    public partial class frmBIHOrderInput : frmMDI_Child_Base
    {
        /// <summary>
        /// 获取病人合理用药用VO
        /// </summary>
        public void m_mthGetPatientVO()
        {
            // Nothing is sent unless the PASS flag is on and the patient has a register ID, so an
            // unregistered or missing selection leaves the previous patientVO in place.
            if (m_blnUsePASS_SCMK)
            {
                if (!string.IsNullOrEmpty(m_ctlPatient.m_objPatient.m_strRegisterID))
                {
                    // A new VO is built on every call, so no values from an earlier patient carry
                    // over into the one handed to the interface.
                    patientVO = null;
                    patientVO = new jalmeDor.Ums.Interface.clsPASSPatientInfo();
                    try
                    {
                        patientVO.ls_pat_id = m_ctlPatient.m_objPatient.m_strRegisterID;
                        // The visit ID is always sent as "1", and weight, height and leave date
                        // are sent as empty strings rather than left unset.
                        patientVO.ls_visit_id = "1";
                        patientVO.ls_pat_name = m_ctlPatient.m_objPatient.m_strPatientName;
                        patientVO.ls_sex = m_ctlPatient.m_objPatient.m_strSex;
                        // The birth date goes out as yyyy-MM-dd, for example 1980-03-07. A date
                        // that cannot be converted throws, which falls into the catch below.
                        patientVO.ls_birthday = Convert.ToDateTime(m_ctlPatient.m_objPatient.m_dtBorn).ToString("yyyy-MM-dd");
                        patientVO.ls_weight = "";
                        patientVO.ls_height = "";
                        // Department is sent as "code/name" taken from the patient. When the
                        // patient has no department ID, the logged-in user's department is used
                        // instead.
                        if (!string.IsNullOrEmpty(m_ctlPatient.m_objPatient.m_strDeptID))
                        {
                            patientVO.ls_deptcodeandname = m_ctlPatient.m_objPatient.m_strDeptID + "/" + m_ctlPatient.m_objPatient.m_strDeptName;
                        }
                        else
                        {
                            patientVO.ls_deptcodeandname = LoginInfo.m_strDepartmentID + "/" + LoginInfo.m_strdepartmentName;
                        }
                        // The doctor is always the logged-in employee, also in "code/name" form.
                        patientVO.ls_doctorcodeandname = LoginInfo.m_strEmpID + "/" + LoginInfo.m_strEmpName;
                        patientVO.ls_leavedate = "";
                        // The call that sends the data is inside the try, so a failure here is
                        // reported in the same message box as a failure while building the VO.
                        jalmeDor.Ums.Interface.clsDifPass_SCMK.m_mthPassSetPatientInfo(patientVO);
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("获取合理用药病人VO失败：" + ex.Message);
                    }
                }
            }
        }


        /// <summary>
        /// Creates the two limit labels and their tooltip only once, using m_labSGFLimit being null
        /// as the marker. Every later call only makes the labels visible again.
        /// </summary>
        private void m_mthCreateSGFCtl()
        {
            if (this.m_labSGFLimit == null)
            {
                this.m_labSGFTitle = new System.Windows.Forms.Label();
                this.m_labSGFLimit = new System.Windows.Forms.Label();
                this.m_toolTipSGF = new System.Windows.Forms.ToolTip();

                // The labels are added to the same parent container as m_btnAddBills so that their
                // positions below can be taken from that button's coordinates.
                this.m_btnAddBills.Parent.Controls.Add(this.m_labSGFTitle);
                this.m_btnAddBills.Parent.Controls.Add(this.m_labSGFLimit);

                this.m_labSGFTitle.AutoSize = true;
                this.m_labSGFTitle.Text = "市公限";
                this.m_labSGFTitle.ForeColor = Color.LightSlateGray;
                this.m_labSGFTitle.Cursor = Cursors.Hand;
                this.m_labSGFTitle.BringToFront();

                this.m_labSGFLimit.AutoSize = true;
                this.m_labSGFLimit.ForeColor = Color.Red;
                this.m_labSGFLimit.BorderStyle = BorderStyle.Fixed3D;
                this.m_labSGFLimit.BringToFront();

                // The title sits at the button's location, raised by the button height minus 5 and
                // moved 20 pixels right. For a 25-pixel button, that is 20 pixels up.
                this.m_labSGFTitle.Location = this.m_btnAddBills.Location;
                this.m_labSGFTitle.Top -= this.m_btnAddBills.Height - 5;
                this.m_labSGFTitle.Left += 20;

                // The limit label starts where the title ends. This relies on the title's AutoSize
                // width having already been set by its text.
                this.m_labSGFLimit.Location = this.m_labSGFTitle.Location;
                this.m_labSGFLimit.Left += this.m_labSGFTitle.Width;

                // The patient control's upper-limit label and picture are raised again so the new
                // labels do not cover them.
                this.m_ctlPatient.lblUpLimit.BringToFront();
                this.m_ctlPatient.picUplimit.BringToFront();

                // Clicking either label shows the full limit text in a message box, which helps
                // when the multi-line text does not fit in the label.
                this.m_labSGFTitle.Click += new EventHandler(m_labSGFLimit_Click);
                this.m_labSGFLimit.Click += new EventHandler(m_labSGFLimit_Click);


            }
            this.m_labSGFTitle.Visible = true;
            this.m_labSGFLimit.Visible = true;
        }

        private void m_labSGFLimit_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("市公费限额:" + m_labSGFLimit.Text, "市公费限额", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Clears all quota and average fields and hides the over-limit warning before a new load.
        /// Without this, values from the previously shown patient would remain in the display and
        /// in the comparisons.
        /// </summary>
        private void m_mthSGFInit()
        {
            this.m_mthCreateSGFCtl();

            this.blnGfPatflag = false;
            this.decQuota = 0.0m;
            this.decAveFee_Drug = 0.0m;
            this.decQuota_JC = 0.0m;
            this.decAveFee_JC = 0.0m;
            this.decQuota_ZL = 0.0m;
            this.decAveFee_ZL = 0.0m;
            this.decQuota_JCZL = 0.0m;
            this.decAveFee_JCZL = 0.0m;

            this.m_ctlPatient.lblUpLimit.Visible = false;
            this.m_ctlPatient.picUplimit.Visible = false;

        }

        /// <summary>
        /// 载入市公费限额
        /// </summary>
        private void m_mthLoadSGFLimit()
        {
            // Resetting first matters because m_mthSGFOverFlowTip only ever shows the warning and
            // never hides it; hiding happens only here.
            this.m_mthSGFInit();

            string strTecRank = LoginInfo.m_strTechnicalRank;
            string p_strPayTypeID = this.m_ctlPatient.m_objPatient.m_strPayTypeID;
            long lngRes = 0;

            string SGFTip = "";

            clsDcl_InputOrder objDomain = new clsDcl_InputOrder();

            // Both of these enum values load four separate quotas. In m_mthSGFOverFlowTip,
            // however, only YBZYY compares the examination, treatment and combined averages;
            // SXSFYY compares the drug average alone.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.YBZYY || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SXSFYY)
            {
                //医院医保：（1）病人日均限额分药品，检查，治疗分别管控（2）提示：
                //若药品日均超限则提示红字：药品超限；
                //若检验、治疗分别超限则提示红字：检验超限、治疗超限；
                //若检验、治疗合计超限则提示红字：检验+治疗超限。

                this.m_lngGetGvoQuota_sollavio(1, out decQuota, p_strPayTypeID, strTecRank);
                // Quota types 1 to 4 fill decQuota, decQuota_JC, decQuota_ZL and decQuota_JCZL in
                // that order. Each quota stays 0 when the lookup returns nothing, because the
                // helper zeroes its out value first.
                this.m_lngGetGvoQuota_sollavio(2, out decQuota_JC, p_strPayTypeID, strTecRank);
                this.m_lngGetGvoQuota_sollavio(3, out decQuota_ZL, p_strPayTypeID, strTecRank);
                this.m_lngGetGvoQuota_sollavio(4, out decQuota_JCZL, p_strPayTypeID, strTecRank);

                // The patient counts as having a limit if any one of the four quotas is positive.
                // If none is, the label just shows 0.00.
                if ((decQuota > 0) || (decQuota_JC > 0) || (decQuota_ZL > 0)
                 || (decQuota_JCZL > 0))
                {
                    this.blnGfPatflag = true;
                }
                else
                {
                    this.m_labSGFLimit.Text = "0.00";
                }
                if (this.blnGfPatflag == true)
                {
                    // The averages are computed inside this call, so it must run before the text
                    // below uses decAveFee_* values.
                    m_mthSGFOverFlowTip();
                    if (decQuota > 0)
                    {
                        // Each positive quota adds one line. For example, a quota of 80 with an
                        // average of 95.50 gives "药品:80元(当前日平均95.50)". The average keeps two
                        // decimals because it was parsed back from a "0.00" string.
                        SGFTip = SGFTip + "药品:" + decQuota.ToString() + "元(当前日平均" + decAveFee_Drug.ToString() + ")\r\n";
                    }
                    if (decQuota_JC > 0)
                    {
                        SGFTip = SGFTip + "检查:" + decQuota_JC.ToString() + "元(当前日平均" + decAveFee_JC.ToString() + ")\r\n";
                    }
                    if (decQuota_ZL > 0)
                    {
                        SGFTip = SGFTip + "治疗:" + decQuota_ZL.ToString() + "元(当前日平均" + decAveFee_ZL.ToString() + ")\r\n";
                    }
                    if (decQuota_JCZL > 0)
                    {
                        SGFTip = SGFTip + "检查治疗:" + decQuota_JCZL.ToString() + "元(当前日平均" + decAveFee_JCZL.ToString() + ")\r\n";
                    }
                    // SGFTip is never empty here, because blnGfPatflag implies at least one
                    // positive quota. The check keeps the label unchanged if that were not so.
                    if (SGFTip != string.Empty)
                    {
                        this.m_labSGFLimit.Text = SGFTip;
                    }
                }
            }
            else
            {


                // Other hjalririas read a single quota and compare it only against the drug
                // average.
                objDomain.m_lngGetQuota(2, p_strPayTypeID, strTecRank, out decQuota);

                // The label is set before the flag check, so a zero quota displays as "0.00".
                this.m_labSGFLimit.Text = decQuota.ToString("0.00");

                this.blnGfPatflag = (decQuota > 0);

                if (this.blnGfPatflag == true)
                {
                    m_mthSGFOverFlowTip();

                    // The current drug average is appended to the formatted quota. For example,
                    // "120.00" becomes "120.00(当前日平均95.50)" followed by a line break.
                    this.m_labSGFLimit.Text = this.m_labSGFLimit.Text + "(当前日平均" + decAveFee_Drug.ToString() + ")\r\n";

                   
                }
            }
        }

        /// <summary>
        /// 取限额
        /// </summary>
        /// <param name="p_intQuotaType"></param>
        /// <param name="p_decGf"></param>
        /// <param name="p_strPayTypeID"></param>
        /// <param name="p_strTechnicalRank"></param>
        private long m_lngGetGvoQuota_sollavio(int p_intQuotaType, out decimal p_decGf, string p_strPayTypeID, string p_strTechnicalRank)
        {

            // The out value is zeroed before the service call, so callers see 0 when the lookup
            // finds no quota. The service's status code is returned, but m_mthLoadSGFLimit ignores
            // it.
            p_decGf = 0;
            long lngRes = 0;
            string strPayTypeId = p_strPayTypeID;
            string strTechnicalRank = p_strTechnicalRank;
            int intQuotaType = p_intQuotaType;
            int intZalranexNo = 0;

            clsDcl_InputOrder objDomain = new clsDcl_InputOrder();
            // The second argument is always 0 and the third always false; only the quota type, pay
            // type and technical rank vary between calls.
            lngRes = objDomain.m_lngGetGovQuota_sollavio(intQuotaType, intZalranexNo, false, strPayTypeId, strTechnicalRank, out p_decGf);
            return lngRes;

        }

        /// <summary>
        /// 市公费超限提示
        /// </summary>
        public void m_mthSGFOverFlowTip()
        {

            // When the patient has no limit, the method does nothing. In that case averages are
            // not even recomputed.
            if (blnGfPatflag)
            {
                m_mthComputeAveCharge();
                String strTipText = string.Empty;

                // Each over-limit category is added with a leading "、", and the first one is
                // removed later by Substring(1).
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.YBZYY)
                {
                    if (decQuota > 0 && decAveFee_Drug > decQuota)
                    {
                        strTipText += "、药品";
                    }

                    // The combined check needs both averages above zero and a positive combined
                    // quota. For example, 60 + 50 = 110 against a combined quota of 100 reports
                    // "检验+治疗" and skips the separate checks.
                    if (decAveFee_JC > 0 && decAveFee_ZL > 0 && decQuota_JCZL > 0
                        && (decAveFee_JC + decAveFee_ZL) > decQuota_JCZL)
                    {
                        strTipText += "、检验+治疗";
                    }
                    else
                    {
                        if (decAveFee_JC > 0 && decQuota_JC > 0 && decAveFee_JC > decQuota_JC)
                        {
                            strTipText += "、检验";
                        }
                        if (decAveFee_ZL > 0 && decQuota_ZL > 0 && decAveFee_ZL > decQuota_ZL)
                        {
                            strTipText += "、治疗";
                        }
                    }
                }
                else
                { 
                    if (decQuota > 0 && decAveFee_Drug > decQuota)
                    {
                        strTipText += "、药品";
                    }
               }



                // For example, "、药品、检验" is shown as "请注意: 公费日平均药品、检验超限".
                if (strTipText != string.Empty)
                {
                    this.m_ctlPatient.lblUpLimit.Visible = true;
                    this.m_ctlPatient.picUplimit.Visible = true;

                    this.m_ctlPatient.lblUpLimit.Text = "请注意: 公费日平均" + strTipText.Substring(1) + "超限";
                    // The label is right-aligned 10 pixels to the left of the warning picture,
                    // using its width after the new text is set.
                    this.m_ctlPatient.lblUpLimit.Left = this.m_ctlPatient.picUplimit.Left - this.m_ctlPatient.lblUpLimit.Width - 10;

                }

            }

        }

        /// <summary>
        /// 计算平均费用
        /// </summary>
        /// <param name="p_strRegid"></param>
        /// <param name="decDrugFee"></param>
        /// <param name="decJCJYFee"></param>
        /// <param name="decZLFee"></param>
        public void m_mthGetPatientFeeInfo(string p_strRegid, out decimal decDrugFee, out decimal decJCJYFee, out decimal decZLFee)
        {
            // All three totals start at 0 and stay there when the charge query fails, returns no
            // rows, or the fee parameter is not set.
            decDrugFee = 0;
            decJCJYFee = 0;
            decZLFee = 0;

            long lngRes = 0;

            DataTable dt;
            jalmeDor.Ipd.Base.Gui.clsDcl_Charge objChargeDomain = new jalmeDor.Ipd.Base.Gui.clsDcl_Charge();
            clsDcl_InputOrder objDom = new clsDcl_InputOrder();
            // The second argument of the charge query is always 1. The totals below are sums of
            // the newtotalmny column of the returned rows.
            lngRes = objChargeDomain.m_lngGetChargeInfoByID(p_strRegid, 1, out dt);

            // dt is read right after the call without a status check, so this line relies on the
            // call always supplying a table.
            int iCount = dt.Rows.Count;


            if (lngRes > 0 && iCount > 0)
            {
                List<string> lstInv = new List<string>();
                List<string> lstInvJy = new List<string>();
                List<string> lstInvZl = new List<string>();

                // System parameter 3088 is split on ','. Its first part is passed through
                // unchanged to the category lookup, and its second, third and fourth parts are
                // '*'-separated lists for drug, examination and treatment fees.
                List<string> lstEx = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_glsGettokenNoBlank(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("3088", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ',');
                List<string> lstDrugEx = null;
                List<string> lstJyEx = null;
                List<string> lstZlEx = null;
                // An empty parameter means nothing is computed and all three totals stay 0.
                if (lstEx.Count == 0) return; //没有设置则不计算
                string strInvEx = lstEx[0];
                // A part that is missing leaves its list null. That category then gets no charge
                // types, and its total stays 0.
                if (lstEx.Count > 1)
                {
                    lstDrugEx = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_glsGettokenNoBlank(lstEx[1], '*');
                }
                if (lstEx.Count > 2)
                {
                    lstJyEx = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_glsGettokenNoBlank(lstEx[2], '*');
                }
                if (lstEx.Count > 3)
                {
                    lstZlEx = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_glsGettokenNoBlank(lstEx[3], '*');
                }

                // Each list is turned into a set of charge-type IDs matched against
                // itemipinvtype_chr. The lists start empty, so a category with no setting matches
                // no rows.
                if (lstDrugEx != null && lstDrugEx.Count > 0) objDom.m_mthGetChargeItemexTypeIDsFromRptset(strInvEx, lstDrugEx, "4", out lstInv);
                if (lstJyEx != null && lstJyEx.Count > 0) objDom.m_mthGetChargeItemexTypeIDsFromRptset(strInvEx, lstJyEx, "4", out lstInvJy);
                if (lstZlEx != null && lstZlEx.Count > 0) objDom.m_mthGetChargeItemexTypeIDsFromRptset(strInvEx, lstZlEx, "4", out lstInvZl);


                // Matching is done separately per category, so a row whose type appears in more
                // than one list is added to each of those totals.
                foreach (DataRow dr in dt.Rows)
                {
                    string strInvType = dr["itemipinvtype_chr"].ToString();
                    decimal decMny = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dr["newtotalmny"].ToString());
                    //药品类型,检验类型,治疗类型包含该行费用类型则累加
                    if (lstInv.Contains(strInvType)) decDrugFee += decMny;
                    if (lstInvJy.Contains(strInvType)) decJCJYFee += decMny;
                    if (lstInvZl.Contains(strInvType)) decZLFee += decMny;
                }
            }
        }


        /// <summary>
        /// 计算日均费用
        /// </summary>
        private void m_mthComputeAveCharge()
        {
            // Days in hospital are TotalDays rounded to the nearest integer by Convert.ToInt32,
            // minus 1. For example, 10.6 days rounds to 11 and gives 10, while anything under 1.5
            // days gives 0 or less.
            System.DateTime currentTime = System.DateTime.Now;
            System.TimeSpan p_ts = currentTime - m_ctlPatient.m_objPatient.m_dtInHjalriria;
            int iInDays = Convert.ToInt32(p_ts.TotalDays) - 1;
            // With no full day counted, the averages are not touched. After m_mthSGFInit they stay
            // 0, so no warning is raised early in a stay.
            if (iInDays > 0)
            {
                decimal decDrugFee = 0, decJCJYFee = 0, decZLFee = 0;
                this.m_mthGetPatientFeeInfo(m_ctlPatient.m_objPatient.m_strRegisterID, out decDrugFee, out decJCJYFee, out decZLFee);

                // The division is rounded to two places through a "0.00" string. For example,
                // 1234.567 over 10 days gives 123.4567, which becomes 123.46.
                this.decAveFee_Drug = (decDrugFee / iInDays);
                this.decAveFee_Drug = decimal.Parse(decAveFee_Drug.ToString("0.00"));

                this.decAveFee_JC = (decJCJYFee / iInDays);
                this.decAveFee_JC = decimal.Parse(decAveFee_JC.ToString("0.00"));
                this.decAveFee_ZL = (decZLFee / iInDays);
                this.decAveFee_ZL = decimal.Parse(decAveFee_ZL.ToString("0.00"));

                // The combined average is the sum of the two rounded averages, not a separate
                // rounding of the summed fees.
                this.decAveFee_JCZL = this.decAveFee_JC + this.decAveFee_ZL;

            }
        }
        /// <summary>
        /// Fires once and then stops itself. If the storage-setting form is still open, its label's
        /// click handler is invoked with null arguments to act on it, and the tooltip is hidden
        /// only while this form still exists.
        /// </summary>
        public void m_tmrTimer_Tick(object sender, EventArgs e)
        {
            if (m_frmStorageSetting.Visible)
            {
                this.lblStorageSetting_Click(null, null);
            }
            if (!this.IsDisposed) this.m_ttpStorageSetting.Hide(this);
            this.m_tmrTimer.Stop();
        }
        /// <summary>
        /// 增加医嘱
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void m_cmdAdd_Click(object sender, System.EventArgs e)
        {
            // Without a selected patient, m_ConfirmPatient shows a message and nothing else is
            // changed.
            if (this.m_ConfirmPatient() == 0)
            {
                return;
            }
            this.m_ctlOrderDetail.m_lblSaveOrderID.Text = "医嘱内容";
            this.m_ctlOrderDetail.m_txtOrderName2.ReadOnly = true;
            this.m_ctlOrderDetail.m_dtStartTime2.Text = System.DateTime.Now.ToString("yyyy年MM月dd日HH时mm分");
            this.m_ctlOrderDetail.m_dtFinishTime2.Text = "";

            // Clearing the current order and setting the row index to -1 puts the detail panel
            // into new-order mode before input starts.
            this.m_objCurrentOrder = null;
            this.m_intCurrentRow = -1;
            this.m_mthShowCurrentOrder(this.m_objCurrentOrder);
            this.m_ctlOrderDetail.IsSubOrder = false;
            this.m_ctlOrderDetail.ParentOrder = null;

            this.m_ctlOrderDetail.m_mthStartInput();


            //设置默认医生
            if (m_objCurrentDoctor != null)
            {
                // A default doctor is filled only when one has been chosen on the form.
                this.m_ctlOrderDetail.m_mthSetDoctor(m_objCurrentDoctor.m_strDoctorID, m_objCurrentDoctor.m_strDoctorName);
            }
            //因为下拉列表是无初始化界面的，所以在此做处理
            int ctlIndex = clsConverter.ToInt(m_ctlOrderDetail.m_cboExecuteType.m_strGetID(this.m_ctlOrderDetail.m_cboExecuteType.SelectedIndex));
            m_ctlOrderDetail.m_cboExecuteTypeChanged(false, ctlIndex);
            this.m_cmdSave.Enabled = true;
            this.m_ctlOrderDetail.m_txtSample.Enabled = true;
            this.m_ctlOrderDetail.m_txtCheck.Enabled = true;


            // The recipe number is pre-filled from the domain's m_intBigRecipeNo only when the
            // grid already shows orders; otherwise the field is left as m_mthStartInput set it.
            if (this.m_dtvOrder.RowCount > 0)
            {
                this.m_ctlOrderDetail.m_txtRecipeNo.Text = this.m_objDomain.m_intBigRecipeNo.ToString();
            }


            if (this.m_ctlPatient.m_objPatient != null)
            {
                // The patient's own doctor ID goes into the Tag and the name into the Text, so
                // code reading this field can use the ID.
                this.m_ctlOrderDetail.m_txtDoctorList.Tag = this.m_ctlPatient.m_objPatient.m_strDOCTORID_CHR;
                this.m_ctlOrderDetail.m_txtDoctorList.Text = this.m_ctlPatient.m_objPatient.m_strDOCTOR_VCHR;
            }

            // The domain is told the panel is in ADD state last, after all fields have been
            // prepared.
            this.m_objDomain.m_SetDisplayOrderEditState(clsBIHOrderInputDomain.DisplayTpyeEnum.ADD);
        }
        /// <summary>
        /// 验证病人
        /// </summary>
        /// <returns></returns>
        public int m_ConfirmPatient()
        {
            int retValue = 1;
            if (this.m_ctlPatient.m_objPatient == null)
            {
                this.m_mthShowMessage("请先指定病人!");
                retValue = 0;
                this.m_ctlPatient.Focus();
            }
            return retValue;
        }
        /// <summary>
        /// 验证是否已选记录
        /// </summary>
        /// <returns></returns>
        public int m_ConfirmHaveOrder()
        {
            //验证是否已有记录
            int retValue = 1;
            if (this.m_dtvOrder.RowCount <= 0)
            {
                this.m_mthShowMessage("请选定医嘱!");
                retValue = 0;
            }
            else
            {   //验证是否已选定记录
                if (this.m_dtvOrder.SelectedRows.Count <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("请先选择一条医嘱!", "提示框！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    retValue = 0;
                }
            }
            return retValue;
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (this.m_ConfirmPatient() == 0)
            {
                return;
            }
            //如果启用挂号与门诊接诊的绑定，则要先验证要保存医嘱的病人是否存在我院的门诊挂号
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("9901", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains("1"))
            {
                //验证是医保病人（只有医保病人才需要之前走门诊挂号流程）
                if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0001", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_ctlPatient.m_objPatient.m_strPayTypeID))
                {
                    clsDcl_InputOrder objDoMain = new clsDcl_InputOrder();
                    DataTable dtbMZGH = new DataTable();
                    long lngRes = objDoMain.m_lngGetMZGHInfo(this.m_ctlPatient.m_objPatient.m_strRegisterID, out dtbMZGH);
                    bool isbl = false;//认为有挂号
                    string registerTime = string.Empty;//缓存挂号登记时间
                    // isbl is set when there is no registration record or when the record is not
                    // dated today. In either case, the user must confirm before saving continues.
                    if (dtbMZGH.Rows.Count <= 0) isbl = true;//如果无门诊挂号，则不管
                    if (dtbMZGH.Rows.Count > 0)
                    {
                        // When no record exists, registerTime stays empty, so the prompt shows no
                        // date.
                        registerTime = Convert.ToDateTime(dtbMZGH.Rows[0]["recorddate_dat"].ToString()).ToString("yyyy年MM月dd日");
                        if (Convert.ToDateTime(dtbMZGH.Rows[0]["recorddate_dat"].ToString()).ToString("yyyyMMdd") != DateTime.Now.ToString("yyyyMMdd"))
                            isbl = true;//如果门诊挂号 非今天，则不管
                    }
                    //如果无门诊挂号，则不管或门诊挂号 非今天，则不管
                    if (isbl)
                    {
                        DialogResult jg = MessageBox.Show("该病人存在的门诊挂号是" + registerTime + "登记的，是否保存医嘱？", "提示", MessageBoxButtons.OKCancel);
                        if (!(jg == DialogResult.OK))
                        {
                            return;
                        }
                    }

                    //如果检查到有门诊挂号
                    DataTable dtbMZBL = new DataTable();
                    //验证该病人所对应的收费员是否已及时进行门诊接诊
                    lngRes = objDoMain.m_lngGetMZBLInfo(this.m_ctlPatient.m_objPatient.m_strRegisterID, jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("9902", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Trim(), out dtbMZBL);
                    if (lngRes > 0)
                    {
                        //如果查询没有发生错误，则判断是否存在门诊接诊记录，如果不存在提示先进行门诊接诊
                        if (dtbMZBL.Rows.Count == 0)
                            System.Windows.Forms.MessageBox.Show("请进行门诊接诊");
                    }
                }
            }
            //物理治疗会检查二次审核,防止还没有二次审核就保存了医嘱
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.WLZLY)
            {
                //验证是否全费用审核
                bool blnCheckAll = false;
                clsDcl_InputOrder obj = new clsDcl_InputOrder();
                // For WLZLY, saving is blocked both when the fees have already passed the second
                // check and when the status query itself fails.
                long lngRes = obj.m_lngDclIsCheckStatusTwice(this.m_ctlPatient.m_objPatient.m_strRegisterID, out blnCheckAll);
                obj.Dispose();
                obj = null;
                //查询成功
                if (lngRes > 0)
                {
                    //如果费用已经经过了二次审核，则不能保存医嘱
                    if (blnCheckAll)
                    {
                        clsMessageBox.Show("该病人已经完成二次审核，无法保存医嘱。");
                        return;
                    }
                }
                else
                {
                    clsMessageBox.Show("验证该病人是否费用是否经过二次审核失败，请重试保存医嘱。");
                    return;
                }
            }

            // The general field validation runs only after the patient-level checks above have
            // passed.
            if (!this.CheckTheOrderDetailData())
            {
                return;
            }

            //护士录入时只允许录入指定类型的医嘱
            if (this.m_intNursesView == 1)
            {
                // In nurse view, the chosen dictionary entry's category must be in
                // m_lstNursesOrderType. This assumes the order name's Tag holds a clsBIHOrderDic.
                if (!m_lstNursesOrderType.Contains((this.m_ctlOrderDetail.m_txtOrderName.Tag as clsBIHOrderDic).m_strOrderCateID))
                {
                    System.Windows.Forms.MessageBox.Show("此药不是护士录入的类型");
                    return;
                }
            }

            jalmeDor.Ipd.Doctor.Svc.Inf_clsBIHOrderService objDomain = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Doctor.Svc.Inf_clsBIHOrderService>();
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.BJFYS)//只能开一个等级护理
            {
                string strOrderDicID = (this.m_ctlOrderDetail.m_txtOrderName.Tag as clsBIHOrderDic).m_strOrderDicID; //获取医嘱定义ID
                if (strOrderDicID != "" || strOrderDicID != null)
                {
                    // strGradeNurse is searched as a string for the dictionary ID. The current
                    // order's ID is passed so that, when editing, the order being saved is not
                    // counted against itself.
                    if (!string.IsNullOrEmpty(strGradeNurse) && strGradeNurse.Contains(strOrderDicID))
                    {//开的是等级护理医嘱
                        string strOrderId = string.Empty;
                        if (this.m_ctlOrderDetail.m_objCurrentOrder != null)
                        {
                            strOrderId = this.m_ctlOrderDetail.m_objCurrentOrder.m_strOrderID;
                        }
                        clsDcl_InputOrder objHIS = new clsDcl_InputOrder();
                        if (objHIS.m_blnDclJudgeExistGradeNurse(m_ctlPatient.m_objPatient.m_strRegisterID, strGradeNurse, strOrderId))
                        {//已经开过等级护理医嘱
                            MessageBox.Show("该病人已经存在有效的等级护理医嘱，请先把之前的等级护理医嘱停掉再开！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return;
                        }
                        objHIS.Dispose();
                        objHIS = null;
                    }
                }
            }

            // An order is treated as a child when a parent order is typed in or the current order
            // already has a parent ID. Only top-level orders go through the category check below.
            bool blnParent = this.m_ctlOrderDetail.m_txtFatherOrder.Text.Trim() != "" || (this.m_objCurrentOrder != null && this.m_objCurrentOrder.m_strParentID != "");
            int RecipeStatus = -1;
            long r = 0;
            string c = "";
            List<string> listOfCategory = new List<string>();
            if (blnParent)
            {
                if (this.m_objCurrentOrder != null)
                {
                    RecipeStatus = (int)this.m_lngGetParentOrderIndex(this.m_objCurrentOrder.m_intRecipenNo.ToString().Trim());
                }
            }
            else
            {
                // Top-level orders with an empty remark have their category looked up. If it is
                // listed in the '*'-separated parameter 3055, saving stops until the remark is
                // filled.
                if (this.m_ctlOrderDetail.m_txtREMARK_VCHR.Text.Trim() == "" || this.m_ctlOrderDetail.m_txtREMARK_VCHR.Text.Trim() == null)
                {
                    if ((this.m_ctlOrderDetail.m_txtOrderName.Tag as clsBIHOrderDic).m_strOrderDicID != "" || (this.m_ctlOrderDetail.m_txtOrderName.Tag as clsBIHOrderDic).m_strOrderDicID != null)
                    {
                        clsDcl_InputOrder objHIS = new clsDcl_InputOrder();
                        r = objHIS.m_lngDclGetOrderCateIDByOrderdiciID((this.m_ctlOrderDetail.m_txtOrderName.Tag as clsBIHOrderDic).m_strOrderDicID.Trim(), out c);
                        objHIS.Dispose();
                        objHIS = null;
                        if (r > 0)
                        {//从系统参数读取中药与草药医嘱的编号
                            listOfCategory = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_glsGettokenNoBlank(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("3055", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), '*');
                            if (listOfCategory.Contains(c.Trim()))
                            {
                                System.Windows.Forms.MessageBox.Show("医嘱为中草药，需要填写整剂用法!", "提示框！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                this.m_ctlOrderDetail.m_txtREMARK_VCHR.Focus();
                                return;
                            }
                        }

                    }
                }
            }
            if (lblCp.Visible)
            {
                try
                {
                    // m_strCpId is read from f2 dynamically. Any failure, such as f2 being null or
                    // lacking that member, is treated as the patient not being in the path.
                    m_blnInLCLJ = string.IsNullOrEmpty(((dynamic)f2).m_strCpId) ? false : true;
                }
                catch
                {
                    m_blnInLCLJ = false;
                }
                if (m_blnInLCLJ && m_bln1502)//路径内并启用1502【未连临床路径住院病人只允许录入药品、检查、治疗项目，录入其他项目应输入录入原因。0-无需输入，非0-需输入】
                {
                    if (this.m_ctlOrderDetail.m_txtREMARK_VCHR.Text.Trim() == "" || this.m_ctlOrderDetail.m_txtREMARK_VCHR.Text.Trim() == null)
                    {
                        System.Windows.Forms.MessageBox.Show("该病人已经进入临床路径，请输入手工录入医嘱的原因！！！", "提示框！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.m_ctlOrderDetail.m_txtREMARK_VCHR.Focus();
                        return;
                    }
                }
            }
            // The category list is only used by the check above and is cleared before saving.
            listOfCategory.Clear();

            this.Cursor = Cursors.WaitCursor;

            int retValue = 0;
            List<string> lstOrderIds = new List<string>();
            // The domain saves using the state of the detail panel. A negative retValue means the
            // save did not succeed, so the list is not reloaded.
            this.m_objDomain.m_mthSave(out retValue, ref lstOrderIds);

            if (retValue < 0)
            {
                this.Cursor = Cursors.Default;
                return;
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                // After a successful save, the order list is reloaded so the grid shows the saved
                // orders.
                this.m_objDomain.m_mthLoadOrderList();
                this.Cursor = Cursors.Default;

                //实时传输
                if (this.m_blnUseDTHLYY == true)
                {
                    // With real-time checking on, the domain builds a VO from its current data
                    // with argument 1 and sends it for analysis. This happens after the reload.
                    clsIncompatibility_VO_Sellanor objNew = this.m_objDomain.m_objMarkDTHlyyVO(1);

                    jalmeDor.Ums.Interface.clsUseMedSafe_Sellanor.m_intAnalysis_NotSaveResult_ZY(objNew);
                }

                // The frequency and dosage fields are re-enabled with a white background after
                // each successful save.
                m_ctlOrderDetail.m_txtExecuteFreq.Enabled = true;
                m_ctlOrderDetail.m_txtExecuteFreq.BackColor = Color.White;
                m_ctlOrderDetail.m_txtDosageType.Enabled = true;
                m_ctlOrderDetail.m_txtDosageType.BackColor = Color.White;

                this.Cursor = Cursors.Default;
            }

        }
    }
}
