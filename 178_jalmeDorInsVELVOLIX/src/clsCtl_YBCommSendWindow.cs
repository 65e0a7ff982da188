/*
 * Controller behind a WinForms window that lists a patient's inpatient charge rows and sends the
 * checked ones to a medical-insurance service. Set_GUI_Apperance must run first to bind the viewer
 * form, and m_mthInit must run before uploading, because it builds the objDgextraVo that the
 * upload call needs and signs in. m_mthShowChargeItem turns a DataView into grid rows. m_mthUpLoad
 * reads the checked rows back, builds clsDGZyxmcs_VO records using inpatient data from objDomain,
 * sends them with clsYBPublic_cs.m_lngFun182004, saves them locally and reloads the grid showing
 * sent items. The remaining methods reload charge data or update the serial number of one unsent
 * row, again through objDomain.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;

using System.Management;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ipd.ValueObject;
using Excel = Microsoft.Office.Interop.Excel;

namespace jalmeDor.Ins.VELVOLIX
{
    /// <summary>
    /// Controller that keeps the viewer form, the data-access object and the insurance extra-info
    /// VO as shared state across its methods.
    /// </summary>
    public class clsCtl_YBCommSendWindow : clsController_Base
    {
        /// <summary>
        /// Bound in Set_GUI_Apperance; almost every method dereferences it, so that call has to
        /// come before any other.
        /// </summary>
        private frmYBCommSendWindow m_objViewer;
        /// <summary>
        /// Created in the constructor and used for the inpatient lookup and local save in
        /// m_mthUpLoad and the serial update in m_lngUpdateXMXH.
        /// </summary>
        private clsDcl_YB objDomain;

        /// <summary>
        /// Filled by m_mthInit from system parameter "0142" for the current hjalriria id.
        /// </summary>
        internal string m_strHosCode = string.Empty;
        /// <summary>
        /// Set to a new empty list by m_mthYBRefundment and set to null after a successful upload.
        /// </summary>
        internal List<string> m_lstPchargeIdArr;
        /// <summary>
        /// The four pay-type id lists are not assigned in this class; m_mthYBRefundment calls
        /// Contains on each, so the caller must fill all four before that method runs.
        /// </summary>
        internal List<string> m_lstxaybint;
        internal List<string> m_lstxanhint;
        internal List<string> m_lstczzgylbx;
        internal List<string> m_lstxnhcom;
        internal List<clsYBChargeDetail_VO> m_lstUploadItem;
        /// <summary>
        /// Built in m_mthInit and passed to m_lngFun182004 in m_mthUpLoad, so the upload relies on
        /// init having run first.
        /// </summary>
        private clsDGExtra_VO objDgextraVo;

        public clsCtl_YBCommSendWindow()
        {
            // Only the data-access object is created here; the viewer is attached later through
            // Set_GUI_Apperance.
            objDomain = new clsDcl_YB();
        }
        /// <summary>
        /// 界面赋值 主窗体
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">null</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The base class gets the form first; the cast below throws InvalidCastException if
            // the form is not a frmYBCommSendWindow.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmYBCommSendWindow)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        public void m_mthInit()
        {
            // The city code is kept on the viewer; m_mthUpLoad, m_mthRegister and
            // m_mthYBRefundment each act only for one specific value of it.
            m_objViewer.m_strYBCity = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_strHosCode = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0142", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objDgextraVo = new clsDGExtra_VO();
            // The hospital number and the password read below come from insurance config keys and
            // are passed to m_lngUserLoin to sign in before any upload.
            objDgextraVo.YYBH = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-YYBHZY");
            objDgextraVo.JBR = "101";
            string strPsw = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-PASSWORDZY");
            // 签到
            long lngRes = clsYBPublic_cs.m_lngUserLoin(objDgextraVo.YYBH, strPsw, false);
        }
        /// <summary>
        ///显示医保信息
        /// </summary>
        public void m_mthShowYBInfo()
        {
            // Copies the medical code, ID card number and JYDJH from the patient VO into text
            // boxes; m_mthRegister later reads m_txtJYDJH and m_txtMedicCode back from these
            // boxes.
            m_objViewer.m_txtMedicCode.Text = m_objViewer.ucPatientInfo.BihPatient_VO.m_strMedicCode;
            m_objViewer.m_txtIDCard.Text = m_objViewer.ucPatientInfo.BihPatient_VO.IdCard;
            m_objViewer.m_txtJYDJH.Text = m_objViewer.ucPatientInfo.BihPatient_VO.m_strJYDJH;
        }
        /// <summary>
        ///显示费用
        /// </summary>
        public void m_mthShowChargeItem(DataGridView p_dgvItem, DataView p_dvReulst)
        {
            // Rows are cleared first so each call replaces the grid contents instead of appending
            // to them.
            p_dgvItem.Rows.Clear();
            // The wait cursor is reset on both the empty-view return and the normal end.
            m_objViewer.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            int intCount = p_dvReulst.Count;
            // With an empty view the total label is blanked and nothing else changes.
            if (intCount == 0)
            {
                m_objViewer.lblTotalSum.Text = "";
                m_objViewer.Cursor = System.Windows.Forms.Cursors.Default;
                return;
            }
            decimal deTotal = 0.00M;
            if (intCount > 0)
            {
                DataRow objRowget = null;
                string strStatusget = "";
                // The sequence number counts only rows that are added, so skipped rows leave no
                // gaps in column 1.
                int xuhao = 1;
                for (int i = 0; i < intCount; i++)
                {
                    objRowget = p_dvReulst[i].Row;
                    strStatusget = objRowget["pstatus_int"].ToString();
                    // Rows whose pstatus_int is "2" are left out of the grid and out of the total.
                    if (strStatusget == "2")
                    {
                        continue;
                    }
                    // Each grid row gets 25 string cells in this fixed order, so the grid must
                    // have its columns laid out to match.
                    string[] strInfoArr = new string[25];
                    string strPCHAIN = objRowget["orderno_int"].ToString().Trim();
                    // The charge date is parsed and reformatted as yyyy-MM-dd; a value that is not
                    // a date throws FormatException.
                    string datTime = Convert.ToDateTime(objRowget["chargeactive_dat"].ToString()).ToString("yyyy-MM-dd");
                    string strCODE = objRowget["chargeitemid_chr"].ToString().Trim();
                    string strPrice = objRowget["unitprice_dec"].ToString().Trim();
                    string strPINVOICEtype = objRowget["pstatus_int"].ToString();
                    decimal decnum = clsCommon.ConvertObjToDecimal(objRowget["amount_dec"]);
                    decimal dectotalmoving = 0.0M;
                    decimal dectotalsitte = 0.0M;
                    decimal dectotalmamuder = 0.0M;
                    if (strPINVOICEtype == "2")
                    {
                        dectotalsitte = clsCommon.ConvertObjToDecimal(objRowget["totalmoney_dec"]);
                        dectotalmoving = dectotalsitte;
                        dectotalmamuder = dectotalsitte - clsCommon.ConvertObjToDecimal(objRowget["acctmoney_dec"]);
                    }
                    else
                    {
                        // Amount comes from price times quantity, and the insured part from the
                        // percentage; for example, price 12.50 and amount 4 give 50.00, and
                        // precent_dec 80 gives 50.00 × 80 / 100 = 40.00.
                        dectotalsitte = clsCommon.ConvertObjToDecimal(objRowget["unitprice_dec"]) * clsCommon.ConvertObjToDecimal(objRowget["amount_dec"]);
                        dectotalmoving = dectotalsitte;
                        dectotalmamuder = dectotalsitte * clsCommon.ConvertObjToDecimal(objRowget["precent_dec"]) / 100;
                    }
                    // Cell 0 starts as "F"; m_mthUpLoad picks only rows whose cell 0 holds "T", so
                    // every row is unchecked when loaded.
                    strInfoArr[0] = "F";
                    strInfoArr[1] = xuhao.ToString();
                    strInfoArr[2] = strPCHAIN;
                    strInfoArr[3] = objRowget["ipinvoname"].ToString().Trim();
                    strInfoArr[4] = objRowget["ybcode"].ToString();
                    strInfoArr[5] = objRowget["chargeitemname_chr"].ToString().Trim();
                    strInfoArr[6] = objRowget["createarea"].ToString();
                    strInfoArr[7] = objRowget["spec_vchr"].ToString();
                    strInfoArr[8] = "";
                    strInfoArr[9] = decnum.ToString();
                    strInfoArr[10] = objRowget["UNIT_VCHR"].ToString();
                    strInfoArr[11] = strPrice;
                    // Column 12 is "1" only when orderexectype_int is "4", and "0" otherwise.
                    if (objRowget["orderexectype_int"].ToString() == "4")
                    {
                        strInfoArr[12] = "1";
                    }
                    else
                    {
                        strInfoArr[12] = "0";
                    }
                    strInfoArr[13] = dectotalmoving.ToString("0.00");
                    strInfoArr[14] = datTime;
                    strInfoArr[15] = objRowget["precent_dec"].ToString();
                    // The insured amount is shown only when it is positive; zero or a negative
                    // value leaves column 16 blank.
                    if (dectotalmamuder > 0)
                    {
                        strInfoArr[16] = dectotalmamuder.ToString("0.00");
                    }
                    else
                    {
                        strInfoArr[16] = "";
                    }
                    string strresult = "";
                    // The status code becomes a label: "0" pending confirmation, "1" unsettled,
                    // "2" settled; any other code leaves column 17 blank.
                    if (strPINVOICEtype == "0")
                    {
                        strresult = "待确认";
                    }
                    else if (strPINVOICEtype == "1")
                    {
                        strresult = "未结";
                    }
                    else if (strPINVOICEtype == "2")
                    {
                        strresult = "已结";
                    }
                    strInfoArr[17] = strresult;
                    strInfoArr[18] = objRowget["mediitemtype_int"].ToString();
                    strInfoArr[19] = objRowget["pchargeid_chr"].ToString();
                    strInfoArr[20] = objRowget["pchargeidorg_chr"].ToString();
                    strInfoArr[21] = strPINVOICEtype;  //发票状态
                    // sendflag_int "0" shows as not uploaded; any other value, empty included,
                    // shows as uploaded.
                    if (objRowget["sendflag_int"].ToString() == "0")
                    {
                        strInfoArr[22] = "未上传";
                    }
                    else
                    {
                        strInfoArr[22] = "已上传";
                    }
                    strInfoArr[23] = objRowget["chargeitemid_chr"].ToString();
                    strInfoArr[24] = objRowget["itemopcode_chr"].ToString();
                    // The total adds totalmoney_dec from the row, not the computed amount in
                    // column 13, so the label can differ from the sum of that column when the
                    // stored total is not price times quantity.
                    deTotal = deTotal + Convert.ToDecimal(objRowget["totalmoney_dec"].ToString());
                    p_dgvItem.Rows.Add(strInfoArr);
                    xuhao++;
                }
                m_objViewer.lblTotalSum.Text = deTotal.ToString();
                // Row colouring runs after all rows are added, so it covers the whole grid.
                HelperTools.m_mthSetRowColor(p_dgvItem);
            }
            m_objViewer.Cursor = System.Windows.Forms.Cursors.Default;
        }

        
        /// <param name="p_lsvItem"></param>
        /// <param name="p_dvView"></param>
        public void m_mthGetInvoiceType(ListView p_lsvItem, DataView p_dvView)
        {

        }

        /// <summary>
        /// Acts only when the city code is "015": copies the patient's fields and the JYDJH and
        /// medical-code text boxes into a register VO and an insurance patient VO.
        /// </summary>
        public void m_mthRegister()
        {
            string AreaCode = m_objViewer.m_strYBCity;
            if (AreaCode == "015")
            {
                clsBihPatient_VO objPatient = m_objViewer.ucPatientInfo.BihPatient_VO;

                // 用户信息
                clsInsRegister_VO objPostPatient = new clsInsRegister_VO();
                objPostPatient.m_strMZLSH = objPatient.m_strJYDJH;
                objPostPatient.m_datInHjalririaDate = Convert.ToDateTime(objPatient.InHjalririaDate);
                objPostPatient.m_strPatientCardNO = objPatient.Zyh;
                objPostPatient.m_strAreaName = objPatient.AreaName;
                objPostPatient.m_strDoctorName = objPatient.DoctorName;
                objPostPatient.m_strBedID = objPatient.BedNO;
                objPostPatient.m_strInDiagnosis = objPatient.InDiagnos;
                objPostPatient.m_strOperName = m_objViewer.LoginInfo.m_strEmpName;
                objPostPatient.m_strBZ1 = objPatient.Name;
                objPostPatient.m_strGHLSH = m_objViewer.m_txtJYDJH.Text.Trim();
                objPostPatient.m_strRegisterID = objPatient.RegisterID;

                // 保险信息
                clsInsPatient_VO objPostInsPatient = new clsInsPatient_VO();
                objPostInsPatient.m_strYBNO = m_objViewer.m_txtMedicCode.Text.Trim();
            }
        }

        /// <summary>
        /// Acts only for city code "010". It loads the patient's insurance registration table and
        /// the earlier upload records, turns each checked grid row into one or two records, sends
        /// them, then saves them locally and reloads the view.
        /// </summary>
        public void m_mthUpLoad()
        {
            // Replaced by the lookup below; keyed by the original charge id, it holds the last
            // uploaded record per charge and is updated in the loop before being saved.
            Dictionary<string, clsDGZyxmcs_VO> hashYHSEP = new Dictionary<string, clsDGZyxmcs_VO>();
            string AreaCode = m_objViewer.m_strYBCity;
            if (AreaCode == "010")
            {
                DataTable dt = new DataTable();
                // The first row of dt supplies the visit number, area code, ID card and inpatient
                // id copied into every record; no rows means the patient has no insurance
                // registration.
                objDomain.m_lngGetInpatientInfo(m_objViewer.ucPatientInfo.RegisterID, out dt, out hashYHSEP);
                if (dt != null && dt.Rows.Count > 0)
                {
                    List<clsDGZyxmcs_VO> objList = new List<clsDGZyxmcs_VO>();
                    for (int i = 0; i < m_objViewer.m_gdvChargeDetail.Rows.Count; i++)
                    {
                        // Only rows whose cell 0 is set to "T" are uploaded.
                        if (m_objViewer.m_gdvChargeDetail.Rows[i].Cells[0].Value != null && m_objViewer.m_gdvChargeDetail.Rows[i].Cells[0].Value == (object)"T")
                        {
                            clsDGZyxmcs_VO objZyxmcs = null;
                            // A negative quantity marks a refund row. It is sent as a cancel of
                            // the original item plus, when some quantity is left, a re-send of
                            // that remainder.
                            if (HelperTools.toNDecimal(m_objViewer.m_gdvChargeDetail.Rows[i].Cells["nums"].Value.ToString()) < 0)
                            {
                                string chargeCode = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["oppSerialFee"].Value.ToString();
                                // The original charge is found in the day account detail by the id
                                // in oppSerialFee, with single quotes doubled for the filter
                                // expression; drrow[0] requires at least one match or an
                                // IndexOutOfRangeException is thrown.
                                DataRow[] drrow = m_objViewer.ucPatientInfo.dtDayAccountDetial.Select(" pchargeid_chr = '" + chargeCode.Replace("'", "''") + "'");
                                decimal fee = HelperTools.toNDecimal(m_objViewer.m_gdvChargeDetail.Rows[i].Cells["price"].Value.ToString());
                                // The original row's amount is the default quantity to cancel.
                                decimal num = HelperTools.toNDecimal(drrow[0]["amount_dec"].ToString());
                                // If this charge was uploaded before, the stored record's quantity
                                // replaces the original amount, so repeated partial refunds of one
                                // charge build on the last uploaded quantity.
                                if (hashYHSEP.ContainsKey(chargeCode))
                                {
                                    objZyxmcs = new clsDGZyxmcs_VO();
                                    num = hashYHSEP[chargeCode].MCYL;
                                    objZyxmcs.JZJLH = dt.Rows[0]["jzjlh_vchr"].ToString();
                                    objZyxmcs.JZSJ = Convert.ToDateTime(m_objViewer.m_gdvChargeDetail.Rows[i].Cells["begindate"].Value.ToString()).ToString("yyyyMMdd");
                                    // Cancel record: the serial is "9" followed by hosSerial from
                                    // index 7, it points through CJXMXH to the stored record's
                                    // serial, and CJBZ is "2"; hosSerial must be at least 7
                                    // characters long.
                                    objZyxmcs.XMXH = "9" + m_objViewer.m_gdvChargeDetail.Rows[i].Cells["hosSerial"].Value.ToString().Substring(7);
                                    objZyxmcs.YYXMBM = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["itemcode"].Value.ToString();
                                    objZyxmcs.XMMC = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["itemname"].Value.ToString();
                                    objZyxmcs.YPGG = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["standard"].Value.ToString();
                                    objZyxmcs.YPJX = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["model"].Value.ToString();
                                    objZyxmcs.JG = HelperTools.toNDecimal(m_objViewer.m_gdvChargeDetail.Rows[i].Cells["price"].Value.ToString());
                                    objZyxmcs.MCYL = num;
                                    objZyxmcs.JE = num * objZyxmcs.JG;
                                    objZyxmcs.CJXMXH = hashYHSEP[chargeCode].XMXH;
                                    objZyxmcs.CJBZ = "2";
                                    objZyxmcs.BZ3 = "";
                                    objZyxmcs.YSGH = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
                                    objZyxmcs.CBDTCQBM = dt.Rows[0]["cbdtcqbm_vchr"].ToString();
                                    objZyxmcs.GRSHBZH = dt.Rows[0]["idcard_chr"].ToString();
                                    objZyxmcs.ZYH = dt.Rows[0]["inpatientid_chr"].ToString();
                                    objZyxmcs.CFXMWYH = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["hosSerial"].Value.ToString();

                                    objList.Add(objZyxmcs);

                                    // Re-send record: the serial is hosSerial from index 6, and
                                    // the quantity is what was left minus the refund, e.g. 5 +
                                    // (-2) = 3 with JE = 3 × price.
                                    objZyxmcs = new clsDGZyxmcs_VO();
                                    objZyxmcs.JZJLH = dt.Rows[0]["jzjlh_vchr"].ToString();
                                    objZyxmcs.JZSJ = Convert.ToDateTime(m_objViewer.m_gdvChargeDetail.Rows[i].Cells["begindate"].Value.ToString()).ToString("yyyyMMdd");
                                    objZyxmcs.XMXH = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["hosSerial"].Value.ToString().Substring(6);
                                    objZyxmcs.YYXMBM = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["itemcode"].Value.ToString();
                                    objZyxmcs.XMMC = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["itemname"].Value.ToString();
                                    objZyxmcs.YPGG = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["standard"].Value.ToString();
                                    objZyxmcs.YPJX = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["model"].Value.ToString();
                                    objZyxmcs.JG = HelperTools.toNDecimal(m_objViewer.m_gdvChargeDetail.Rows[i].Cells["price"].Value.ToString());
                                    objZyxmcs.MCYL = num + HelperTools.toNDecimal(m_objViewer.m_gdvChargeDetail.Rows[i].Cells["nums"].Value.ToString());
                                    objZyxmcs.JE = objZyxmcs.MCYL * objZyxmcs.JG;
                                    objZyxmcs.CJBZ = "";
                                    objZyxmcs.BZ3 = "";
                                    objZyxmcs.YSGH = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
                                    objZyxmcs.CBDTCQBM = dt.Rows[0]["cbdtcqbm_vchr"].ToString();
                                    objZyxmcs.GRSHBZH = dt.Rows[0]["idcard_chr"].ToString();
                                    objZyxmcs.ZYH = dt.Rows[0]["inpatientid_chr"].ToString();
                                    objZyxmcs.CFXMWYH = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["hosSerial"].Value.ToString();
                                    // When the refund uses up the whole quantity, the remainder is
                                    // 0 and only the cancel record is sent.
                                    if (objZyxmcs.MCYL > 0)
                                    {
                                        objList.Add(objZyxmcs);
                                    }
                                    // The stored entry is replaced by the remainder record even
                                    // when its quantity is 0, so a later refund of the same charge
                                    // starts from it.
                                    hashYHSEP.Remove(chargeCode);
                                    hashYHSEP.Add(chargeCode, objZyxmcs);
                                }
                                else
                                {
                                    // No earlier upload record exists, so the cancel quantity
                                    // stays the original row's amount.
                                    objZyxmcs = new clsDGZyxmcs_VO();
                                    objZyxmcs.JZJLH = dt.Rows[0]["jzjlh_vchr"].ToString();
                                    objZyxmcs.JZSJ = Convert.ToDateTime(m_objViewer.m_gdvChargeDetail.Rows[i].Cells["begindate"].Value.ToString()).ToString("yyyyMMdd");
                                    objZyxmcs.XMXH = "9" + m_objViewer.m_gdvChargeDetail.Rows[i].Cells["hosSerial"].Value.ToString().Substring(7);
                                    objZyxmcs.YYXMBM = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["itemcode"].Value.ToString();
                                    objZyxmcs.XMMC = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["itemname"].Value.ToString();
                                    objZyxmcs.YPGG = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["standard"].Value.ToString();
                                    objZyxmcs.YPJX = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["model"].Value.ToString();
                                    objZyxmcs.JG = HelperTools.toNDecimal(m_objViewer.m_gdvChargeDetail.Rows[i].Cells["price"].Value.ToString());
                                    objZyxmcs.MCYL = num;
                                    objZyxmcs.JE = objZyxmcs.MCYL * objZyxmcs.JG;
                                    if (m_objViewer.m_gdvChargeDetail.Rows[i].Cells["oppSerialFee"].Value != null)
                                    {
                                        // The cancel record points at the original serial, taken
                                        // from index 6 of oppSerialFee, only when that value is
                                        // longer than 12 characters.
                                        if (m_objViewer.m_gdvChargeDetail.Rows[i].Cells["oppSerialFee"].Value.ToString().Length > 12)
                                        {
                                            objZyxmcs.CJXMXH = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["oppSerialFee"].Value.ToString().Substring(6);
                                        }

                                        objZyxmcs.CJBZ = "2";
                                        objZyxmcs.BZ3 = "";
                                        objZyxmcs.YSGH = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
                                        objZyxmcs.CBDTCQBM = dt.Rows[0]["cbdtcqbm_vchr"].ToString();
                                        objZyxmcs.GRSHBZH = dt.Rows[0]["idcard_chr"].ToString();
                                        objZyxmcs.ZYH = dt.Rows[0]["inpatientid_chr"].ToString();
                                        objZyxmcs.CFXMWYH = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["hosSerial"].Value.ToString();
                                        objList.Add(objZyxmcs);

                                        objZyxmcs = new clsDGZyxmcs_VO();
                                        objZyxmcs.JZJLH = dt.Rows[0]["jzjlh_vchr"].ToString();
                                        objZyxmcs.JZSJ = Convert.ToDateTime(m_objViewer.m_gdvChargeDetail.Rows[i].Cells["begindate"].Value.ToString()).ToString("yyyyMMdd");
                                        objZyxmcs.XMXH = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["hosSerial"].Value.ToString().Substring(6);
                                        objZyxmcs.YYXMBM = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["itemcode"].Value.ToString();
                                        objZyxmcs.XMMC = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["itemname"].Value.ToString();
                                        objZyxmcs.YPGG = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["standard"].Value.ToString();
                                        objZyxmcs.YPJX = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["model"].Value.ToString();
                                        objZyxmcs.JG = HelperTools.toNDecimal(m_objViewer.m_gdvChargeDetail.Rows[i].Cells["price"].Value.ToString());
                                        // Same remainder rule as the re-send record above: the
                                        // original amount plus the negative refund quantity.
                                        objZyxmcs.MCYL = num + HelperTools.toNDecimal(m_objViewer.m_gdvChargeDetail.Rows[i].Cells["nums"].Value.ToString());
                                        objZyxmcs.JE = objZyxmcs.MCYL * objZyxmcs.JG;
                                        objZyxmcs.CJBZ = "";
                                        objZyxmcs.BZ3 = "";
                                        objZyxmcs.YSGH = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
                                        objZyxmcs.CBDTCQBM = dt.Rows[0]["cbdtcqbm_vchr"].ToString();
                                        objZyxmcs.GRSHBZH = dt.Rows[0]["idcard_chr"].ToString();
                                        objZyxmcs.ZYH = dt.Rows[0]["inpatientid_chr"].ToString();
                                        objZyxmcs.CFXMWYH = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["hosSerial"].Value.ToString();
                                        if (objZyxmcs.MCYL > 0)
                                        {
                                            objList.Add(objZyxmcs);
                                        }
                                        // Add is used here because this branch runs only when the
                                        // key is absent, and it records the remainder for later
                                        // refunds.
                                        hashYHSEP.Add(chargeCode, objZyxmcs);
                                    }
                                }
                            }
                            else
                            {
                                // Rows with zero or positive quantity become one record, with
                                // quantity from nums and amount taken straight from the money
                                // cell.
                                objZyxmcs = new clsDGZyxmcs_VO();
                                objZyxmcs.JZJLH = dt.Rows[0]["jzjlh_vchr"].ToString();
                                objZyxmcs.JZSJ = Convert.ToDateTime(m_objViewer.m_gdvChargeDetail.Rows[i].Cells["begindate"].Value.ToString()).ToString("yyyyMMdd");
                                objZyxmcs.XMXH = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["hosSerial"].Value.ToString().Substring(6);
                                objZyxmcs.YYXMBM = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["itemcode"].Value.ToString();
                                objZyxmcs.XMMC = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["itemname"].Value.ToString();
                                objZyxmcs.YPGG = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["standard"].Value.ToString();
                                objZyxmcs.YPJX = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["model"].Value.ToString();
                                objZyxmcs.JG = HelperTools.toNDecimal(m_objViewer.m_gdvChargeDetail.Rows[i].Cells["price"].Value.ToString());
                                objZyxmcs.MCYL = HelperTools.toNDecimal(m_objViewer.m_gdvChargeDetail.Rows[i].Cells["nums"].Value.ToString());
                                objZyxmcs.JE = HelperTools.toNDecimal(m_objViewer.m_gdvChargeDetail.Rows[i].Cells["money"].Value.ToString());
                                if (objZyxmcs.MCYL < 0)
                                {
                                    objZyxmcs.MCYL = Math.Abs(objZyxmcs.MCYL);
                                    objZyxmcs.JE = Math.Abs(objZyxmcs.JE);
                                    if (m_objViewer.m_gdvChargeDetail.Rows[i].Cells["oppSerialFee"].Value != null && m_objViewer.m_gdvChargeDetail.Rows[i].Cells["oppSerialFee"].Value.ToString().Length > 12)
                                    {
                                        objZyxmcs.CJXMXH = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["oppSerialFee"].Value.ToString().Substring(6);
                                    }

                                    objZyxmcs.CJBZ = "2";
                                }
                                else
                                {
                                    // An ordinary charge has no cancel link and no cancel flag.
                                    objZyxmcs.CJXMXH = "";
                                    objZyxmcs.CJBZ = "";
                                }
                                objZyxmcs.BZ3 = "";
                                objZyxmcs.YSGH = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
                                objZyxmcs.CBDTCQBM = dt.Rows[0]["cbdtcqbm_vchr"].ToString();
                                objZyxmcs.GRSHBZH = dt.Rows[0]["idcard_chr"].ToString();
                                objZyxmcs.ZYH = dt.Rows[0]["inpatientid_chr"].ToString();
                                // CFXMWYH always carries the full hosSerial, while XMXH carries
                                // only part of it.
                                objZyxmcs.CFXMWYH = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["hosSerial"].Value.ToString();
                                objList.Add(objZyxmcs);
                            }
                        }
                    }
                    // If no row was checked, or no record was built, the user is told to select
                    // data.
                    if (objList != null && objList.Count > 0)
                    {
                        StringBuilder strMessage = null;
                        string strLogMessage = string.Empty;
                        // strMessage goes in as null and is read back only to build the failure
                        // text.
                        long lngRes = clsYBPublic_cs.m_lngFun182004(objList, objDgextraVo, ref strMessage, out strLogMessage);
                        if (lngRes > 0)
                        {
                            // The local save runs only after the insurance call succeeds; if it
                            // fails, the warning says the upload went through but the local record
                            // did not.
                            lngRes = objDomain.m_lngUpdateDgzyxmcs(m_objViewer.ucPatientInfo.RegisterID, objList, hashYHSEP);
                            if (lngRes <= 0)
                            {
                                MessageBoxEx.Show("医保上传成功，但保存本地上传记录失败，请联系管理员核对.", "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            // 初始显示医嘱收费项目
                            // 加载费用数据
                            m_lstPchargeIdArr = null;
                            // The charge data is reloaded, then only rdoSend is left checked and
                            // clicked so its handler shows the uploaded list.
                            m_objViewer.ucPatientInfo.m_mthShortCurFind(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID);

                            m_objViewer.rdoAll.Checked = false;
                            m_objViewer.rdoNoSend.Checked = false;
                            m_objViewer.rdoAlldetail.Checked = false;
                            this.m_objViewer.rdoSend.Checked = true;

                            // 加载已上传费用数据
                            m_objViewer.rdoSend.PerformClick();

                            return;
                        }
                        else
                        {
                            MessageBoxEx.Show("上传失败：" + (strMessage == null ? string.Empty : strMessage.ToString()), "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    else
                    {
                        MessageBoxEx.Show("没有选择需要上传的数据，请选择需要上传的数据", "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    // Shown when the registration lookup returns no rows.
                    MessageBoxEx.Show("该患者没有做住院医保登记，请先做医保后，再上传数据", "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Acts only for city code "015": resets m_lstPchargeIdArr and refuses patients whose pay
        /// type id is in none of the four lists.
        /// </summary>
        public void m_mthYBRefundment()
        {
            // 因为大连不允许已经发送费用后的患者取消结算，所以取消结算功能不再使用
            string AreaCode = m_objViewer.m_strYBCity;
            if (AreaCode == "015")
            {
                m_lstPchargeIdArr = new List<string>();
                String payTypeID = m_objViewer.ucPatientInfo.BihPatient_VO.PayTypeID;
                // The patient passes if the pay type appears in at least one of the four lists.
                if (!m_lstxaybint.Contains(payTypeID)
                    && !m_lstxanhint.Contains(payTypeID)
                    && !m_lstczzgylbx.Contains(payTypeID)
                    && !m_lstxnhcom.Contains(payTypeID))
                {
                    MessageBox.Show("病人身份不符,不能取消结算!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                clsInsChargeCancel_VO objValue = new clsInsChargeCancel_VO();
                // The cancel VO carries the patient's JYDJH as its charge number.
                objValue.m_strChargeNO = m_objViewer.ucPatientInfo.BihPatient_VO.m_strJYDJH;
            }
        }

        /// <summary>
        /// 刷新费用数据
        /// </summary>
        public void m_lngRefresh()
        {
            // Reloads the charge data through the patient info control, using the patient's
            // register id.
            m_objViewer.ucPatientInfo.m_mthShortCurFind(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID);
        }

        /// <summary>
        /// 更新医保临时表序号与HIS序号
        /// </summary>
        public void m_lngUpdateXMXH()
        {
            // The serial update is allowed only while the unsent-items filter is checked.
            if (m_objViewer.rdoNoSend.Checked)
            {
                if (m_objViewer.m_gdvChargeDetail.SelectedRows.Count > 0)
                {
                    string strCqbm = m_objViewer.ucPatientInfo.RegisterID;
                    // Only the first selected row is used, even when several are selected.
                    string strHisSerial = m_objViewer.m_gdvChargeDetail.SelectedRows[0].Cells["hosSerial"].Value.ToString();
                    // The register id and the row's hosSerial are passed to the data layer; a
                    // result of zero or less counts as failure.
                    long lngRes = objDomain.m_lngUpdateXMXH(strCqbm, strHisSerial);

                    if (lngRes > 0)
                    {
                        // After a successful update the data is reloaded and rdoNoSend is checked
                        // and clicked so the unsent list is shown again.
                        m_objViewer.ucPatientInfo.m_mthShortCurFind(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID);
                        m_objViewer.rdoAll.Checked = false;
                        m_objViewer.rdoAlldetail.Checked = false;
                        this.m_objViewer.rdoSend.Checked = false;
                        m_objViewer.rdoNoSend.Checked = true;
                        this.m_objViewer.rdoNoSend.PerformClick();
                    }
                    else
                    {
                        MessageBoxEx.Show("更新失败，请重试.          ", "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBoxEx.Show("请选中需要更新序号的费用明细.          ", "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBoxEx.Show("请检查是否是未上传的明细列表，只更新未上传的项目.", "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
