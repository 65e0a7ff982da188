/*
 * Runs the lookups behind a query form: it reads the search text boxes on the form and calls one
 * of five methods on clsYBPublic_cs, chosen by the form's strQueryType ("0" to "4"). It then
 * copies the returned list into a DataTable with Chinese column headers and passes it to
 * clsWebPrint for display in the form's webDetailInfo control. Set_GUI_Apperance must run before
 * m_mthGetData or m_mthReadCard, because it is the only place that sets the form reference both of
 * them use. m_mthReadCard can fill the search boxes from a card, and m_mthInit only issues the
 * login call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ins.Base;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace jalmeDor.Ins.VELVOLIX
{
    /// <summary>
    /// Controller half of a form/controller pair. The base class supplies the form lifecycle, and
    /// this class adds the query, init and card-read actions that the form calls.
    /// </summary>
    public class clsWHYBQuery : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// The one piece of shared state. It is null until Set_GUI_Apperance assigns it, so calling
        /// m_mthGetData or m_mthReadCard first throws NullReferenceException. In m_mthGetData that
        /// exception escapes, because the first use sits outside any try block.
        /// </summary>
        private frmWHYBQuery m_objViewer;

        /// <summary>
        /// Nothing is set up here; the form reference arrives later through Set_GUI_Apperance.
        /// </summary>
        public clsWHYBQuery()
        {
        }

        /// <summary>
        /// Keeps a typed reference to the form so the methods below can read its text boxes,
        /// strQueryType and webDetailInfo directly.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The base call runs before the cast. If the form passed in is not a frmWHYBQuery, the
            // base has already done its work when the cast throws InvalidCastException, and
            // m_objViewer stays null.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            //由基类定义和实例化；
            m_objViewer = (frmWHYBQuery)frmMDI_Child_Base_in;
        }


        #region 业务相关方法
        /// <summary>
        /// description:获取查询的数据
        /// create date:2015-09-11
        /// </summary>
        public void m_mthGetData()
        {
            // Rejects a null or empty query type with a warning before any call is made;
            // whitespace is not trimmed here, so a value of spaces passes this check and then
            // matches no branch.
            if (string.IsNullOrEmpty(m_objViewer.strQueryType))
            {
                MessageTip.ShowWarning(m_objViewer, "请选择需要查询的接口，谢谢！", -1);
                return;
            }

            // Each branch repeats the same pattern: call, build table, fill rows, render. Any
            // strQueryType other than "0" through "4" falls through every branch and the method
            // returns silently with no message and no change to the display.
            if (m_objViewer.strQueryType == "0")
            {
                try
                {
                    // Only this branch insists on a visit record number. The other four pass
                    // txtJZJLH through even when it is empty.
                    if (string.IsNullOrEmpty(m_objViewer.txtJZJLH.Text.Trim()))
                    {
                        MessageTip.ShowWarning(m_objViewer, "就诊记录号不能为空.", -1);
                        return;
                    }

                    // The new list is replaced by the out argument, so its only effect is to give
                    // the variable a value before the call. The long returned by the call is not
                    // read; if the list that comes back is null, the foreach below throws and the
                    // catch at the end of this branch shows the message.
                    List<clsPersonalInfo_VO> lst_PersonalInfo = new List<clsPersonalInfo_VO>();
                    // Argument order matches all five query branches: txtCBDTCQBM, txtGMSFZH,
                    // txtXM, txtSHBZH, txtJZJLH, each trimmed, then the fixed string "101".
                    clsYBPublic_cs.m_lngFun181001(m_objViewer.txtCBDTCQBM.Text.Trim(), m_objViewer.txtGMSFZH.Text.Trim(),
                    m_objViewer.txtXM.Text.Trim(), m_objViewer.txtSHBZH.Text.Trim(), m_objViewer.txtJZJLH.Text.Trim(),
                     "101", out lst_PersonalInfo);

                    #region 数据转化

                    // Columns are added by name only, so each is a string column. The Chinese
                    // names are what clsWebPrint receives as headers, and the row assignments
                    // below must use exactly these strings or DataRow throws ArgumentException.
                    DataTable dt_PersonalInfo = new DataTable();
                    dt_PersonalInfo.Columns.Add("医院编号");
                    dt_PersonalInfo.Columns.Add("公民身份号码");
                    dt_PersonalInfo.Columns.Add("社会保障卡号");
                    dt_PersonalInfo.Columns.Add("就诊记录号");
                    dt_PersonalInfo.Columns.Add("住院号");
                    dt_PersonalInfo.Columns.Add("就诊类别");
                    dt_PersonalInfo.Columns.Add("入院日期");
                    dt_PersonalInfo.Columns.Add("入院主要诊断");
                    dt_PersonalInfo.Columns.Add("入院次要诊断");
                    dt_PersonalInfo.Columns.Add("入院ICD10编码");
                    dt_PersonalInfo.Columns.Add("出院日期");
                    dt_PersonalInfo.Columns.Add("出院主要诊断");
                    dt_PersonalInfo.Columns.Add("出院次要诊断");
                    dt_PersonalInfo.Columns.Add("出院ICD10编码");
                    dt_PersonalInfo.Columns.Add("出院标志");
                    dt_PersonalInfo.Columns.Add("入院科室");
                    dt_PersonalInfo.Columns.Add("出院科室");

                    DataRow dr_PersonalInfo = null;
                    foreach (clsPersonalInfo_VO objItem in lst_PersonalInfo)
                    {
                        dr_PersonalInfo = dt_PersonalInfo.NewRow();
                        dr_PersonalInfo["医院编号"] = objItem.HjalririaCode;
                        dr_PersonalInfo["公民身份号码"] = objItem.IdCardNumber;
                        dr_PersonalInfo["社会保障卡号"] = objItem.CardNumber;
                        dr_PersonalInfo["就诊记录号"] = objItem.VisitRecordNumber;
                        dr_PersonalInfo["住院号"] = objItem.AdmissionNumber;
                        dr_PersonalInfo["就诊类别"] = objItem.VisitType;
                        // Normalises the date to yyyyMMdd when it parses, for example "2015-09-11
                        // 08:30:00" becomes "20150911". Text that Convert.ToDateTime cannot parse
                        // in the current culture throws, and the catch keeps the original value
                        // instead. A null value does not throw: Convert.ToDateTime returns
                        // DateTime.MinValue, which is written as "00010101".
                        try
                        {
                            dr_PersonalInfo["入院日期"] = Convert.ToDateTime(objItem.AdmissionDate).ToString("yyyyMMdd");
                        }
                        catch
                        {
                            dr_PersonalInfo["入院日期"] = objItem.AdmissionDate;
                        }
                        dr_PersonalInfo["入院主要诊断"] = objItem.AdmissionDiagnosis;
                        dr_PersonalInfo["入院次要诊断"] = objItem.AdmissionDiagnosis1;
                        dr_PersonalInfo["入院ICD10编码"] = objItem.AdmissionDiagnosisIcdCode;
                        // Same parse-or-keep rule as the admission date above, applied to the
                        // discharge date.
                        try
                        {
                            dr_PersonalInfo["出院日期"] = Convert.ToDateTime(objItem.DischargeDate).ToString("yyyyMMdd");
                        }
                        catch
                        {
                            dr_PersonalInfo["出院日期"] = objItem.DischargeDate;
                        }
                        dr_PersonalInfo["出院主要诊断"] = objItem.DischargeDiagnosis;
                        dr_PersonalInfo["出院次要诊断"] = objItem.DischargeDiagnosis1;
                        dr_PersonalInfo["出院ICD10编码"] = objItem.DischargeDiagnosisIcdCode;
                        // Turns the codes "1", "2" and "9" into labels inline, and writes the
                        // label back onto the item in the list, not just into the row. Any other
                        // code, including null, is shown unchanged. Branch "2" does the same job
                        // through HelperTools.toConvertDic with the "CYBZ" key instead.
                        if (objItem.DischargeFlag == "1") { objItem.DischargeFlag = "在院"; }
                        else if (objItem.DischargeFlag == "2") { objItem.DischargeFlag = "出院"; }
                        else if (objItem.DischargeFlag == "9") { objItem.DischargeFlag = "取消住院"; }
                        dr_PersonalInfo["出院标志"] = objItem.DischargeFlag;
                        dr_PersonalInfo["入院科室"] = objItem.WardCode;
                        dr_PersonalInfo["出院科室"] = objItem.DischargeWardCode;
                        // NewRow only creates a detached row shaped like the table; without this
                        // Add the row would not appear in the output.
                        dt_PersonalInfo.Rows.Add(dr_PersonalInfo);
                    }

                    // A new printer is created per query. The second argument is always an empty
                    // string in every branch, and the whole table is passed at once after the
                    // loop, so a failure mid-loop shows nothing new.
                    clsWebPrint p = new clsWebPrint();
                    p.WebPrintEntrance(m_objViewer.webDetailInfo, "", dt_PersonalInfo);
                    #endregion
                }
                catch (Exception ex)
                {
                    // Catches failures from the call and from row building alike and shows the
                    // exception text. On this path webDetailInfo is not touched by this method.
                    MessageBoxEx.Show(ex.Message, "系统提示", ex, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (m_objViewer.strQueryType == "1")
            {
                try
                {
                    // Unlike branch "0", there is no required-field check and no date reformatting
                    // here: dates such as 医疗参保日期 and 出生日期 are copied exactly as returned.
                    List<clsCBRInfo_VO> lst_CBRInfo = new List<clsCBRInfo_VO>();
                    clsYBPublic_cs.m_lngFun181002(m_objViewer.txtCBDTCQBM.Text.Trim(), m_objViewer.txtGMSFZH.Text.Trim(),
                    m_objViewer.txtXM.Text.Trim(), m_objViewer.txtSHBZH.Text.Trim(), m_objViewer.txtJZJLH.Text.Trim(),
                     "101", out lst_CBRInfo);
                    #region 数据转化

                    // The column names must match the row assignments below character for
                    // character, including 工伤参保状, or the assignment throws ArgumentException and
                    // the catch reports it.
                    DataTable dt_CBRInfo = new DataTable();
                    dt_CBRInfo.Columns.Add("公民身份号码");
                    dt_CBRInfo.Columns.Add("社会保障卡号");
                    dt_CBRInfo.Columns.Add("医疗参保日期");
                    dt_CBRInfo.Columns.Add("社保机构");
                    dt_CBRInfo.Columns.Add("单位名称");
                    dt_CBRInfo.Columns.Add("出生日期");
                    dt_CBRInfo.Columns.Add("姓名");
                    dt_CBRInfo.Columns.Add("性别");
                    dt_CBRInfo.Columns.Add("人员类别");
                    dt_CBRInfo.Columns.Add("职工类别");
                    dt_CBRInfo.Columns.Add("公务员类别");
                    dt_CBRInfo.Columns.Add("参保方式");
                    dt_CBRInfo.Columns.Add("基本医疗参保状态");
                    dt_CBRInfo.Columns.Add("生育参保状态");
                    dt_CBRInfo.Columns.Add("工伤参保状");
                    dt_CBRInfo.Columns.Add("年度医疗费用");
                    dt_CBRInfo.Columns.Add("年度住院费用");
                    dt_CBRInfo.Columns.Add("个人帐户余额");
                    dt_CBRInfo.Columns.Add("年度住院次数");
                    dt_CBRInfo.Columns.Add("特门可报金额");
                    dt_CBRInfo.Columns.Add("特门已支付金额");
                    dt_CBRInfo.Columns.Add("职保重症享受标志");
                    dt_CBRInfo.Columns.Add("职保重症病种代码");
                    dt_CBRInfo.Columns.Add("居保重症享受标志");
                    dt_CBRInfo.Columns.Add("居保重症病种代码");

                    DataRow dr_CBRInfo = null;
                    foreach (clsCBRInfo_VO objItem in lst_CBRInfo)
                    {
                        dr_CBRInfo = dt_CBRInfo.NewRow();
                        dr_CBRInfo["公民身份号码"] = objItem.IdCardNumber;
                        dr_CBRInfo["社会保障卡号"] = objItem.CardNumber;
                        dr_CBRInfo["医疗参保日期"] = objItem.HjalririaInsuredDate;
                        dr_CBRInfo["社保机构"] = objItem.SystemInstitutionCode;
                        dr_CBRInfo["单位名称"] = objItem.EmployerName;
                        dr_CBRInfo["出生日期"] = objItem.BirthDate;
                        dr_CBRInfo["姓名"] = objItem.Name;
                        // Coded fields go through HelperTools.toConvertDic with a named key that
                        // selects which lookup it uses. The three insurance-status columns share
                        // the same "CBZT" key, and the six-argument query call above is the same
                        // as in the other branches.
                        dr_CBRInfo["性别"] = HelperTools.toConvertDic(objItem.Gender, "XB");
                        dr_CBRInfo["人员类别"] = HelperTools.toConvertDic(objItem.AdmissionCategory, "RYLB");
                        dr_CBRInfo["职工类别"] = HelperTools.toConvertDic(objItem.EmployeeCategory, "ZGLB");
                        dr_CBRInfo["公务员类别"] = HelperTools.toConvertDic(objItem.OfficialCategory, "GWYLB");
                        dr_CBRInfo["参保方式"] = HelperTools.toConvertDic(objItem.BasicMedicalInsuranceMode, "JBYILCBFS");
                        dr_CBRInfo["基本医疗参保状态"] = HelperTools.toConvertDic(objItem.MedicalInsuranceStatus, "CBZT");
                        dr_CBRInfo["生育参保状态"] = HelperTools.toConvertDic(objItem.CurrentInsuranceStatus, "CBZT");
                        dr_CBRInfo["工伤参保状"] = HelperTools.toConvertDic(objItem.CompanyInsuranceStatus, "CBZT");
                        // Amounts and counts are copied untouched, with no number formatting or
                        // summing, so they display however the returned object holds them.
                        dr_CBRInfo["年度医疗费用"] = objItem.AnnualMedicalFee;
                        dr_CBRInfo["年度住院费用"] = objItem.AnnualHjalririaFee;
                        dr_CBRInfo["个人帐户余额"] = objItem.PersonalAccountBalance;
                        dr_CBRInfo["年度住院次数"] = objItem.AnnualHjalririaVisits;
                        dr_CBRInfo["特门可报金额"] = objItem.SpecialAidAmount;
                        dr_CBRInfo["特门已支付金额"] = objItem.SpecialAidPaidAmount;
                        dr_CBRInfo["职保重症享受标志"] = HelperTools.toConvertDic(objItem.MainInsuranceFlag, "XSBZ");
                        dr_CBRInfo["职保重症病种代码"] = HelperTools.toConvertDic(objItem.MainInsuranceCode, "XSBZ");
                        dr_CBRInfo["居保重症享受标志"] = HelperTools.toConvertDic(objItem.BasicInsuranceFlag, "XSBZ");
                        dr_CBRInfo["居保重症病种代码"] = objItem.BasicInsuranceCode;
                        dt_CBRInfo.Rows.Add(dr_CBRInfo);
                    }

                    clsWebPrint p = new clsWebPrint();
                    p.WebPrintEntrance(m_objViewer.webDetailInfo, "", dt_CBRInfo);
                    #endregion
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message, "系统提示", ex, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            else if (m_objViewer.strQueryType == "2")
            {
                try
                {
                    List<clsDXSJZInfo_VO> lst_DXSJZInfo = new List<clsDXSJZInfo_VO>();
                    clsYBPublic_cs.m_lngFun181101(m_objViewer.txtCBDTCQBM.Text.Trim(), m_objViewer.txtGMSFZH.Text.Trim(),
                    m_objViewer.txtXM.Text.Trim(), m_objViewer.txtSHBZH.Text.Trim(), m_objViewer.txtJZJLH.Text.Trim(),
                     "101", out lst_DXSJZInfo);
                    #region 数据转化

                    // Same columns as branch "0" except 社会保障卡号, which is absent here, and the item
                    // type is clsDXSJZInfo_VO.
                    DataTable dt_DXSJZInfo = new DataTable();
                    dt_DXSJZInfo.Columns.Add("医院编号");
                    dt_DXSJZInfo.Columns.Add("公民身份号码");
                    dt_DXSJZInfo.Columns.Add("就诊记录号");
                    dt_DXSJZInfo.Columns.Add("住院号");
                    dt_DXSJZInfo.Columns.Add("就诊类别");
                    dt_DXSJZInfo.Columns.Add("入院日期");
                    dt_DXSJZInfo.Columns.Add("入院主要诊断");
                    dt_DXSJZInfo.Columns.Add("入院次要诊断");
                    dt_DXSJZInfo.Columns.Add("入院ICD10编码");
                    dt_DXSJZInfo.Columns.Add("出院日期");
                    dt_DXSJZInfo.Columns.Add("出院主要诊断");
                    dt_DXSJZInfo.Columns.Add("出院次要诊断");
                    dt_DXSJZInfo.Columns.Add("出院ICD10编码");
                    dt_DXSJZInfo.Columns.Add("出院标志");
                    dt_DXSJZInfo.Columns.Add("入院科室");
                    dt_DXSJZInfo.Columns.Add("出院科室");

                    DataRow dr_DXSJZInfo = null;
                    foreach (clsDXSJZInfo_VO objItem in lst_DXSJZInfo)
                    {
                        dr_DXSJZInfo = dt_DXSJZInfo.NewRow();
                        dr_DXSJZInfo["医院编号"] = objItem.HjalririaCode;
                        dr_DXSJZInfo["公民身份号码"] = objItem.IdCardNumber;
                        dr_DXSJZInfo["就诊记录号"] = objItem.VisitRecordNumber;
                        dr_DXSJZInfo["住院号"] = objItem.AdmissionNumber;
                        dr_DXSJZInfo["就诊类别"] = objItem.VisitType;
                        // Unlike branch "0", the reformatted date is stored back onto the item
                        // first and then copied to the row. When parsing fails, the empty catch
                        // leaves the original text, so the row gets the raw value. A null date
                        // still becomes "00010101" as in branch "0".
                        try
                        {
                            objItem.AdmissionDate = Convert.ToDateTime(objItem.AdmissionDate).ToString("yyyyMMdd");
                        }
                        catch
                        {
                        }
                        dr_DXSJZInfo["入院日期"] = objItem.AdmissionDate;
                        dr_DXSJZInfo["入院主要诊断"] = objItem.AdmissionDiagnosis;
                        dr_DXSJZInfo["入院次要诊断"] = objItem.AdmissionDiagnosis1;
                        dr_DXSJZInfo["入院ICD10编码"] = objItem.AdmissionDiagnosisIcdCode;
                        // Same write-back parse-or-keep step for the discharge date.
                        try
                        {
                            objItem.DischargeDate = Convert.ToDateTime(objItem.DischargeDate).ToString("yyyyMMdd");
                        }
                        catch
                        {
                        }
                        dr_DXSJZInfo["出院日期"] = objItem.DischargeDate;
                        dr_DXSJZInfo["出院主要诊断"] = objItem.DischargeDiagnosis;
                        dr_DXSJZInfo["出院次要诊断"] = objItem.DischargeDiagnosis1;
                        // This type names the discharge ICD property DischargeDiagnosisIcd, not
                        // DischargeDiagnosisIcdCode as in branch "0".
                        dr_DXSJZInfo["出院ICD10编码"] = objItem.DischargeDiagnosisIcd;
                        // The discharge flag is looked up with the "CYBZ" key rather than mapped
                        // inline, and the item itself is left unchanged.
                        dr_DXSJZInfo["出院标志"] = HelperTools.toConvertDic(objItem.DischargeFlag, "CYBZ");
                        dr_DXSJZInfo["入院科室"] = objItem.WardCode;
                        dr_DXSJZInfo["出院科室"] = objItem.DischargeWardCode;
                        dt_DXSJZInfo.Rows.Add(dr_DXSJZInfo);
                    }
                    clsWebPrint p = new clsWebPrint();
                    p.WebPrintEntrance(m_objViewer.webDetailInfo, "", dt_DXSJZInfo);
                    #endregion

                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message, "系统提示", ex, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (m_objViewer.strQueryType == "3")
            {
                try
                {
                    // Branch "3" builds a table with 17 columns; the only fields passed through
                    // toConvertDic are gender, category, insurance mode, status and one flag.
                    List<clsDXSPatientInfo_VO> lst_DXSPatientInfo = new List<clsDXSPatientInfo_VO>();
                    clsYBPublic_cs.m_lngFun181102(m_objViewer.txtCBDTCQBM.Text.Trim(), m_objViewer.txtGMSFZH.Text.Trim(),
                    m_objViewer.txtXM.Text.Trim(), m_objViewer.txtSHBZH.Text.Trim(), m_objViewer.txtJZJLH.Text.Trim(),
                     "101", out lst_DXSPatientInfo);
                    #region 数据转化

                    // This table has no 社会保障卡号 column, so CardNumber, if the type has one, is
                    // never shown.
                    DataTable dt_DXSPatientInfo = new DataTable();
                    dt_DXSPatientInfo.Columns.Add("公民身份号码");
                    dt_DXSPatientInfo.Columns.Add("医疗参保日期");
                    dt_DXSPatientInfo.Columns.Add("社保机构");
                    dt_DXSPatientInfo.Columns.Add("单位名称");
                    dt_DXSPatientInfo.Columns.Add("出生日期");
                    dt_DXSPatientInfo.Columns.Add("姓名");
                    dt_DXSPatientInfo.Columns.Add("性别");
                    dt_DXSPatientInfo.Columns.Add("学生类别");
                    dt_DXSPatientInfo.Columns.Add("参保方式");
                    dt_DXSPatientInfo.Columns.Add("基本医疗参保状态");
                    dt_DXSPatientInfo.Columns.Add("年度医疗费用");
                    dt_DXSPatientInfo.Columns.Add("年度住院费用");
                    dt_DXSPatientInfo.Columns.Add("年度住院次数");
                    dt_DXSPatientInfo.Columns.Add("特门可报金额");
                    dt_DXSPatientInfo.Columns.Add("特门已支付金额");
                    dt_DXSPatientInfo.Columns.Add("大学生重症享受志");
                    dt_DXSPatientInfo.Columns.Add("大学生重症病种码");

                    DataRow dr_DXSPatientInfo = null;
                    foreach (clsDXSPatientInfo_VO objItem in lst_DXSPatientInfo)
                    {
                        dr_DXSPatientInfo = dt_DXSPatientInfo.NewRow();
                        dr_DXSPatientInfo["公民身份号码"] = objItem.IdCardNumber;
                        dr_DXSPatientInfo["医疗参保日期"] = objItem.HjalririaInsuredDate;
                        dr_DXSPatientInfo["社保机构"] = objItem.SystemInstitutionCode;
                        dr_DXSPatientInfo["单位名称"] = objItem.EmployerName;
                        dr_DXSPatientInfo["出生日期"] = objItem.BirthDate;
                        dr_DXSPatientInfo["姓名"] = objItem.Name;
                        dr_DXSPatientInfo["性别"] = HelperTools.toConvertDic(objItem.Gender, "XB");
                        dr_DXSPatientInfo["学生类别"] = HelperTools.toConvertDic(objItem.PersonCategory, "XSLB");
                        dr_DXSPatientInfo["参保方式"] = HelperTools.toConvertDic(objItem.BasicMedicalInsuranceMode, "JBYILCBFS");
                        dr_DXSPatientInfo["基本医疗参保状态"] = HelperTools.toConvertDic(objItem.MedicalInsuranceStatus, "CBZT");
                        dr_DXSPatientInfo["年度医疗费用"] = objItem.AnnualMedicalFee;
                        dr_DXSPatientInfo["年度住院费用"] = objItem.AnnualHjalririaFee;
                        dr_DXSPatientInfo["年度住院次数"] = objItem.AnnualHjalririaVisits;
                        dr_DXSPatientInfo["特门可报金额"] = objItem.SpecialAidAmount;
                        dr_DXSPatientInfo["特门已支付金额"] = objItem.SpecialAidPaidAmount;
                        dr_DXSPatientInfo["大学生重症享受志"] = HelperTools.toConvertDic(objItem.CriticalIllnessMainFlag, "XSBZ");
                        // The code column is copied raw, while the flag on the line above goes
                        // through the "XSBZ" lookup.
                        dr_DXSPatientInfo["大学生重症病种码"] = objItem.CriticalIllnessMainCode;
                        dt_DXSPatientInfo.Rows.Add(dr_DXSPatientInfo);
                    }
                    clsWebPrint p = new clsWebPrint();
                    p.WebPrintEntrance(m_objViewer.webDetailInfo, "", dt_DXSPatientInfo);
                    #endregion
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message, "系统提示", ex, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (m_objViewer.strQueryType == "4")
            {
                try
                {
                    // Branch "4" returns a short list, and each item yields one row of five
                    // columns.
                    List<clsSYPOInfo_VO> lst_SYPOInfo = new List<clsSYPOInfo_VO>();
                    clsYBPublic_cs.m_lngFun189004(m_objViewer.txtCBDTCQBM.Text.Trim(), m_objViewer.txtGMSFZH.Text.Trim(),
                    m_objViewer.txtXM.Text.Trim(), m_objViewer.txtSHBZH.Text.Trim(), m_objViewer.txtJZJLH.Text.Trim(),
                     "101", out lst_SYPOInfo);
                    #region 数据转化

                    DataTable dt_SYPOInfo = new DataTable();
                    dt_SYPOInfo.Columns.Add("配偶公民身份号码");
                    dt_SYPOInfo.Columns.Add("配偶姓名");
                    dt_SYPOInfo.Columns.Add("生育登记类别");
                    dt_SYPOInfo.Columns.Add("生效日期");
                    dt_SYPOInfo.Columns.Add("失效日期");

                    DataRow dr_SYPOInfo = null;
                    foreach (clsSYPOInfo_VO objItem in lst_SYPOInfo)
                    {
                        dr_SYPOInfo = dt_SYPOInfo.NewRow();
                        dr_SYPOInfo["配偶公民身份号码"] = objItem.GuardianIdCardNumber;
                        // POXM is copied as returned, with no conversion.
                        dr_SYPOInfo["配偶姓名"] = objItem.POXM;
                        dr_SYPOInfo["生育登记类别"] = HelperTools.toConvertDic(objItem.RegistrationCategory, "SYDJLB");
                        // Effective and expiry dates use the same write-back parse-or-keep rule as
                        // branch "2": a parsable value becomes yyyyMMdd, an unparsable one stays
                        // as it was, and null becomes "00010101".
                        try
                        {
                            objItem.EffectiveDate = Convert.ToDateTime(objItem.EffectiveDate).ToString("yyyyMMdd");
                        }
                        catch
                        {
                        }
                        dr_SYPOInfo["生效日期"] = objItem.EffectiveDate;
                        try
                        {
                            objItem.ExpiryDate = Convert.ToDateTime(objItem.ExpiryDate).ToString("yyyyMMdd");
                        }
                        catch
                        {
                        }
                        dr_SYPOInfo["失效日期"] = objItem.ExpiryDate;
                        dt_SYPOInfo.Rows.Add(dr_SYPOInfo);
                    }
                    clsWebPrint p = new clsWebPrint();
                    p.WebPrintEntrance(m_objViewer.webDetailInfo, "", dt_SYPOInfo);
                    #endregion
                }
                catch (Exception ex)
                {
                    // Same handling as the other branches; after the if/else chain there is
                    // nothing further, so each call of this method renders at most one table.
                    MessageBoxEx.Show(ex.Message, "系统提示", ex, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// description:初始化程序
        /// create date:2015-06-09
        /// </summary>
        public void m_mthInit()
        {
            // Passes two nulls and true. The returned code goes into a local that nothing reads,
            // so this method has no effect of its own beyond the call.
            long lngRes = clsYBPublic_cs.m_lngUserLoin(null, null, true);
        }

        /// <summary>
        /// description:读卡操作
        /// create date:2015-08-28
        /// </summary>
        public void m_mthReadCard()
        {
            // The four out strings are declared without values because the card-read call must
            // assign them before it returns.
            string strSHBBH, strGMSFZH, strKH, strYYBH;
            long lngSfkj = clsYBPublic_cs.m_lngFunReadCard(out strSHBBH, out strGMSFZH, out strKH, out strYYBH);
            // Only a positive result copies values into the form. Zero or a negative result leaves
            // the boxes as they were and shows no message.
            if (lngSfkj > 0)
            {
                // Card values land in the boxes that the queries read as their first, second,
                // fourth and third arguments. txtJZJLH is not filled here, so a visit record
                // number must still be typed for query type "0".
                m_objViewer.txtCBDTCQBM.Text = strYYBH;
                m_objViewer.txtGMSFZH.Text = strGMSFZH;
                m_objViewer.txtSHBZH.Text = strSHBBH;
                m_objViewer.txtXM.Text = strKH;
            }
        }
        #endregion
    }
}
