/*
 * Looks up the medical-insurance self-payment ratio, restriction flag, explanation and treatment
 * type for one order item, but only when system parameter 3076 enables the patient's pay type. Pay
 * types listed in parameter 3077 query by the item's insurance ID (type 2), and those in 3078
 * query by item code (type 0). A single result row fills the outputs directly; several rows open a
 * selection form that is loaded by reflection, and its choice is used only if it reports success.
 * Every output starts empty and stays empty when no path yields a value.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Doctor.Gui.Control
{
    public partial class ctlBIHOrderDetail : UserControl
    {
        /// <summary>
        /// 描述：自付比例
        /// </summary>
        /// <param name="strItemCode">药品编码</param>
        /// <param name="strItemId">项目ID</param>
        /// <param name="p_strPayRadio">自付比例</param>
        /// <param name="p_strInsTreatment">是否有助剂或者个人甲类金额</param>
        /// <param name="p_strSelfPayRatioInstru">自付比例说明</param>
        /// <param name="p_strXzbz">限制标志</param>
        public void m_lngGetYBSelfPaymentRadio(string strItemCode, string strItemId, out string p_strPayRadio, out string p_strInsTreatment, out string p_strSelfPayRatioInstru, out string p_strXzbz)
        {
            // Outputs are cleared first so every early exit returns empty strings rather than
            // unassigned values.
            p_strPayRadio = string.Empty;
            p_strInsTreatment = string.Empty;
            p_strSelfPayRatioInstru = string.Empty;
            p_strXzbz = string.Empty;
            // The cast requires the hosting form to be a frmBIHOrderInput; any other parent throws
            // here.
            string strPayTypeId = ((frmBIHOrderInput)ParentForm).m_ctlPatient.m_objPatient.m_strPayTypeID;
            // Contains runs on the whole parameter string, so this is a substring test, whereas
            // 3077 and 3078 below are split on ';' and matched entry by entry.
            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("3076", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(strPayTypeId))
            {
                string strIsInsTreatment = "", strInsuranceFlag = "";
                #region 判断是否有医保的相关审批类型 3076

                clsDcl_BIHCommonInfo objinfomation = new clsDcl_BIHCommonInfo();
                // The treatment and insurance flags fetched for this registration are used only
                // when they are passed to the selection form.
                objinfomation.m_lngGetInsTreatment(((frmBIHOrderInput)ParentForm).m_ctlPatient.m_objPatient.m_strRegisterID, out strIsInsTreatment, out strInsuranceFlag);        

                #endregion
                string strInsuranceId = string.Empty;

                // If the pay type matches neither list, this empty table is never replaced, has
                // zero rows and leaves all outputs empty.
                System.Data.DataTable dtbl = new System.Data.DataTable();

                int intInsType = -1;
                string[] arrItemCodePayTypes = clsGlobalParameterSettingTool.s_strGetSysParameterValue("3078", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split(';');
                string[] arrInsuranceIdPayTypes = clsGlobalParameterSettingTool.s_strGetSysParameterValue("3077", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split(';');

                // 3077 is tested first, so a pay type listed in both parameters takes the
                // insurance-ID path.
                if (arrInsuranceIdPayTypes.Contains(strPayTypeId))
                {
                    intInsType = 2;
                    DataTable dtInsurance = null;
                    ((frmBIHOrderInput)ParentForm).m_objDomain.m_mthGetstrInsuranceIdByMedid(strItemId, out dtInsurance);
                    if (dtInsurance != null && dtInsurance.Rows.Count > 0)
                    {
                        // Only the first row's insurance ID is used; with no rows the empty ID is
                        // still passed to the ratio query.
                        strInsuranceId = dtInsurance.Rows[0]["insuranceid_chr"].ToString();
                    }

                    objinfomation.m_lngGetSelfPaymentRatio(intInsType, strInsuranceId, out dtbl);
                }
                else if (arrItemCodePayTypes.Contains(strPayTypeId))
                {
                    intInsType = 0;
                    objinfomation.m_lngGetSelfPaymentRatio(intInsType, strItemCode, out dtbl);
                }
                if (dtbl != null)
                {
                    if (dtbl.Rows.Count == 1)
                    {
                        // Exactly one row is taken without prompting: zfbl is the ratio, xzbz the
                        // restriction flag, sm the explanation, sbjglx the treatment type.
                        p_strPayRadio = dtbl.Rows[0]["zfbl"].ToString();
                        p_strXzbz = dtbl.Rows[0]["xzbz"].ToString();//限制标志转移到基础库取
                        p_strSelfPayRatioInstru = dtbl.Rows[0]["sm"].ToString();
                        p_strInsTreatment = dtbl.Rows[0]["sbjglx"].ToString();
                    }
                    if (dtbl.Rows.Count > 1)
                    {
                        // The form is bound through dynamic, so a missing DLL, type or member
                        // fails only at run time.
                        Assembly objAssembly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.SDJNYB.Gui.dll");
                        dynamic frmSelfPay = objAssembly.CreateInstance("jalmeDor.Ins.SDJNYB.Gui.frmSelfPayRatio");
                        frmSelfPay.ItemCode = strItemCode;
                        frmSelfPay.InsuranceCode = strInsuranceId;
                        frmSelfPay.InsType = intInsType;
                        frmSelfPay.InsTreatment = strIsInsTreatment;
                        frmSelfPay.InsuranceFlag = strInsuranceFlag;
                        frmSelfPay.SelfPayData = dtbl;
                        frmSelfPay.m_mthShow(true);
                        if (frmSelfPay.IsSuccess)
                        {
                            // The form's InsuranceFlag becomes the restriction-flag output, even
                            // though strInsuranceFlag was the value passed in.
                            p_strInsTreatment = (string)frmSelfPay.InsTreatment;
                            p_strSelfPayRatioInstru = (string)frmSelfPay.SelfPayRatioInstru;
                            p_strPayRadio = frmSelfPay.SelfPayRatio.ToString();
                            p_strXzbz = (string)frmSelfPay.InsuranceFlag;
                        }
                    }
                }
            }
        }
    }
}
