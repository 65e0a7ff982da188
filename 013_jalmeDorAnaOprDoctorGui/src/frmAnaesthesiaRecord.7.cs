/*
 * Partial of the anaesthesia record form that links the chart control m_ArdAnaesthesiaRecord to
 * its dialogs, the database and the waveform monitor. Chart clicks open dialogs for breathing,
 * blood gas, extended monitoring, blood loss and anaesthesia events, and their results are written
 * back into the chart. Blood gas and extended-monitor rows are loaded by anaesthesia id when the
 * database is available. The code keeps the read-only and collection-end flags in step with the
 * controls and the chart, and builds a report value object from form fields and chart totals for a
 * service call. Wave and parameter ids are read from an XML file into a static cache before the
 * wave drawer starts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Ana.Control.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Control.Receiver;
using jalmeDor.Base.Control.Monitor;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ana.Dict.Gui;
using jalmeDor.Ana.Control.Common;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Ana.Rpt.Gui;
using jalmeDor.Ana.Control.Trend;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Ana.Base.Common.Gui;
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Ana.Opr.Doctor.Gui
{
public partial class frmAnaesthesiaRecord
{
/// <summary>
/// 呼吸项点击，设置呼吸参数
/// </summary>
private void m_ArdAnaesthesiaRecord_ClickOnAerateItem(object sender, EventArgs e)
{
// On OK a rate at or below zero is stored as 0 (for example -5 becomes 0). Rate and pattern then
// go to m_objData as "DefaultRR". The title handler below does the same and also repaints the
// chart.
frmAnaBreatheSet frmForm = new frmAnaBreatheSet();
if (frmForm.ShowDialog() == DialogResult.OK)
{
if (frmForm.m_fltRespTimes <= 0)
{
frmForm.m_fltRespTimes = 0;
}
if (m_objData != null)
{
// If m_objData is null, the values from the dialog are dropped.
m_objData.m_mthSetDeviceParam("DefaultRR", frmForm.m_fltRespTimes, frmForm.m_strRespPattern);

}

}
}

/// <summary>
/// 呼吸标题点击，设置呼吸参数并刷新麻醉单
/// </summary>
private void m_ArdAnaesthesiaRecord_ClickOnAerateTitle(object sender, System.EventArgs e)
{
frmAnaBreatheSet frmForm = new frmAnaBreatheSet();
if (frmForm.ShowDialog() == DialogResult.OK)
{
if (frmForm.m_fltRespTimes <= 0)
{
frmForm.m_fltRespTimes = 0;
}
if (m_objData != null)
{
m_objData.m_mthSetDeviceParam("DefaultRR", frmForm.m_fltRespTimes, frmForm.m_strRespPattern);
// Invalidate makes the chart repaint, so the new breathing setting shows at once.
this.m_ArdAnaesthesiaRecord.Invalidate();
}

}
}

/// <summary>
/// 读取血气分析数据
/// </summary>
private void m_mthLoadBloodGas()
{
    try
    {
        // Stays null when the database is unavailable, so nothing is passed to the chart in that
        // case.
        clsVO_BloodGasAnalysis[] objVoBloodGasAnalysisArr = null;
        // 从数据库中读取数据
        if (clsDBConnectionManager.IsDBAvailable)
        {
            //连接数据库
            clsDcl_BloodGasAnalysis objDcl = new clsDcl_BloodGasAnalysis();
            objDcl.m_lngGetBloodGasAnalysis(base.m_IntAnaesthesiaID, out objVoBloodGasAnalysisArr);
            // The data object is disposed straight after the single read.
            objDcl.Dispose();
            objDcl = null;
        }
        else if (m_blnIsRecover)
        {
        }

        if (objVoBloodGasAnalysisArr != null)
        {
            // Loaded rows are passed as the add set, with null modify and delete arrays and false.
            // The save handler below passes true along with real add, modify and delete arrays.
            this.m_ArdAnaesthesiaRecord.m_mthSetBloodGasAnalysis(objVoBloodGasAnalysisArr, null, null, false);
        }
    }
    catch
    {
        // Any exception during the load ends in this message and is not rethrown.
        clsMessageBox.Show("系统在读取血气分析数据时发生错误");
    }
}

/// <summary>
/// 血气分析按钮
/// </summary>
private void m_ArdAnaesthesiaRecord_e_ClickOnBloodGasTitle(object sender, EventArgs e)
{
// The dialog opens only for a record with a positive anaesthesia id.
if (this.m_IntAnaesthesiaID > 0)
{
frmBloodGasAnalysis objBloodGasAnalysisForm = new frmBloodGasAnalysis(this.m_IntAnaesthesiaID);
// Subscribing before ShowDialog lets saves made inside the modal dialog reach the chart while it
// is still open.
objBloodGasAnalysisForm.SaveCompleted += new frmBloodGasAnalysis.SaveCompletedHandler(objBloodGasAnalysisForm_SaveCompleted);
objBloodGasAnalysisForm.ShowDialog();
}
}

/// <summary>
/// 血气分析涂色点击“保存”后，将分析记录于压力波动曲线同步。
/// </summary>
private void objBloodGasAnalysisForm_SaveCompleted(clsVO_BloodGasAnalysis[] p_objAddBGAArr, clsVO_BloodGasAnalysis[] p_objModifyBGAArr, string[] p_strDeleteBGASeqIdArr)
{
m_ArdAnaesthesiaRecord.m_mthSetBloodGasAnalysis(p_objAddBGAArr, p_objModifyBGAArr, p_strDeleteBGASeqIdArr, true);
}

# region 血气分析

/// <summary>
/// 延伸监护开关
/// </summary>
private bool m_blnIsOpenExtendMonitor
{
get
{
// The system setting is read again on every access. Only the exact value "1" turns the feature on;
// any other value, empty included, keeps it off.
return clsGlobalParameterSettingTool.s_strGetSysSettingValue("6207", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
}
}

/// <summary>
/// 读取延伸监护数据
/// </summary>
private void m_mthLoadExtendMonitor()
{
// When the setting is off, no extended-monitor data is loaded.
if (!m_blnIsOpenExtendMonitor)
{
return;
}

try
{
clsVO_ExtendMonitorAnalysis[] objVoExtendMonitorAnalysisArr = null;
// 从数据库中读取数据
if (clsDBConnectionManager.IsDBAvailable)
{
//连接数据库
clsDcl_ExtendMonitorsAnalysis objDcl = new clsDcl_ExtendMonitorsAnalysis();
objDcl.m_lngGetExtendMonitorAnalysis(m_IntAnaesthesiaID, out objVoExtendMonitorAnalysisArr);
objDcl.Dispose();
objDcl = null;
}
else if (m_blnIsRecover)
{
}

if (objVoExtendMonitorAnalysisArr != null)
{
this.m_ArdAnaesthesiaRecord.m_mthSetExtendMonitorAnalysis(objVoExtendMonitorAnalysisArr, null, null, false);
}
}
catch
{
clsMessageBox.Show("系统在读取血气分析数据时发生错误");
}
}

/// <summary>
/// 延伸监护按钮
/// </summary>
private void m_ArdAnaesthesiaRecord_e_ClickOnExtendMonitorTitle(object sender, EventArgs e)
{
if (!m_blnIsOpenExtendMonitor)
{
return;
}

if (this.m_IntAnaesthesiaID > 0)
{
   // The dialog's window starts m_IntSpaceBetweenStartHour minutes before the chart start. For
   // example, a start of 08:00 with a value of 30 gives 07:30, and the window spans
   // m_IntTotalHours.
   DateTime start = m_ArdAnaesthesiaRecord.m_DtmStart.AddMinutes(-m_ArdAnaesthesiaRecord.m_IntSpaceBetweenStartHour);
   int totalHours = m_ArdAnaesthesiaRecord.m_IntTotalHours;
frmExtendMonitorAnalysis objExtendMonitorAnalysiForm = new frmExtendMonitorAnalysis(m_IntAnaesthesiaID,start,totalHours);
objExtendMonitorAnalysiForm.SaveCompleted += new frmExtendMonitorAnalysis.SaveCompletedHandler(objExtendMonitorAnalysiForm_SaveCompleted);
objExtendMonitorAnalysiForm.ShowDialog();
}
}

/// <summary>
/// 延伸监护分析涂色点击“保存”后，将分析记录于压力波动曲线同步。
/// </summary>
private void objExtendMonitorAnalysiForm_SaveCompleted(clsVO_ExtendMonitorAnalysis[] p_objAddEMAArr, clsVO_ExtendMonitorAnalysis[] p_objModifyEMAArr, string[] p_strDeleteEMASeqIdArr)
{
// Passes the add, modify and delete sets from the dialog to the chart with true, as the blood gas
// save handler does.
m_ArdAnaesthesiaRecord.m_mthSetExtendMonitorAnalysis(p_objAddEMAArr, p_objModifyEMAArr, p_strDeleteEMASeqIdArr, true);
}

# endregion

/// <summary>
/// 刷新统计数据
/// </summary>
private void m_mthRefreshStatData()
{
string strAnaMode;
strAnaMode = m_ArdAnaesthesiaRecord.m_strGetBodyState();

decimal dmlUrineAmount = m_ArdAnaesthesiaRecord.m_dmlGetUrineAmount();

decimal dmlBloodAmount = m_ArdAnaesthesiaRecord.m_dmlGetBloodAmount();

decimal dmlLiquidAmount = m_ArdAnaesthesiaRecord.m_dmlGetLiquidAmount();

// The body-state box is overwritten only when it is empty or its trimmed text is part of the
// chart's text. Box "A" with chart text "A,B" is replaced, while hand-typed text not found in the
// chart text is kept.
if (m_txtBodyStat.Text.Trim() == "" || strAnaMode.IndexOf(m_txtBodyStat.Text.Trim()) >= 0)
{
m_mthSetRTextValue(this.m_txtBodyStat, strAnaMode, "</>");
}

// The "##" format rounds to a whole number and prints zero as an empty string, so 1250.6 becomes
// "1251". Urine at or below zero is shown as the fixed text instead of a number.
m_mthSetTextboxNumber(this.m_txtOperatonAnaSummary, "尿量", "ml", dmlUrineAmount <= 0 ? "未插输尿管" : dmlUrineAmount.ToString("##"));
m_mthSetTextboxNumber(this.m_txtOperatonAnaSummary, "输血", "ml", dmlBloodAmount.ToString("##"));
m_mthSetTextboxNumber(this.m_txtOperatonAnaSummary, "输液", "ml", dmlLiquidAmount.ToString("##"));
}
private void m_mthSetTextboxNumber(TextBoxBase objText, string strItemName, string strItemUnit, string strItemNumber)
{
}

/// <summary>
/// 判定是否只读
/// </summary>
public bool IsReadOnly
{
get
{
return m_blnIsReadOnly;
}
set
{
// The setter stores the flag first, because the enable calls below read m_blnIsReadOnly.
m_blnIsReadOnly = value;

//设置模式控件
this.m_mthSetControlEnbale(this.m_pnlShowModeSetting, !m_blnIsReadOnly);
// The monitor combo and emergency settings are disabled and the end-date button is enabled
// whatever the mode. If this setter runs after InitEndCollectionDate, it turns the end-date button
// back on.
m_cboSelectMonitor.Enabled = false;
//急救模式
if (!m_blnIsReadOnly && m_blnIsOpenEmergencyMode)
{
// Emergency start is available only when the record is editable and emergency mode is on.
m_cmdStartEmergency.Enabled = true;
}
else
{
m_cmdStartEmergency.Enabled = false;
}
m_cmdEmergencySetting.Enabled = false;
//修改时间
m_btnModifyEndDate.Enabled = true;

//信息填写
this.m_mthSetControlEnbale(this.tabPage2, !m_blnIsReadOnly);
//药物记录
this.m_mthSetControlEnbale(this.tabPage3, !m_blnIsReadOnly);
//术中记录单
this.m_mthSetControlEnbale(this.m_ArdAnaesthesiaRecord, !m_blnIsReadOnly);

m_txtBloodType.Enabled = !m_blnIsReadOnly;
}
}

/// <summary>
/// 判定是否采集结束
/// </summary>
public bool CollectionIsEnd
{
get
{
return m_blnCollectionIsEnd;
}
set
{
// Only the field is stored. The chart's copy of this flag is set in InitEndCollectionDate, not
// here.
m_blnCollectionIsEnd = value;

}
}

/// <summary>
/// 采集是否已经完成
/// </summary>
private bool m_blnIsCollectionCompleted(DateTime dtmEnd)
{
// Only an end date later than the default time counts as finished. A date equal to it, or earlier,
// means collection is still running.
if (dtmEnd > clsPublic.s_dtmDefaultTime)
{
//已经结束了
return true;
}

return false;
}

private void InitEndCollectionDate()
{
// Without a collection object the end date stays at the default time, so the record counts as
// still collecting.
DateTime dtmEnd = clsPublic.s_dtmDefaultTime;
if (m_objCollection != null)
{
dtmEnd = m_objCollection.m_dtmCollectionEndDate;
}

bool isCollectionCompleted = m_blnIsCollectionCompleted(dtmEnd);

if (!isCollectionCompleted)
{

m_blnCollectionIsEnd = false;
// While collecting, the auto-save timer runs and recording is on.
m_timAutoSave.Enabled = true;

m_blnIsRecording = true;
}
else
{
m_blnCollectionIsEnd = true;
// A finished collection disables completion and auto-save and stops recording.
m_cmdComplete.Enabled = false;
m_timAutoSave.Enabled = false;

m_blnIsRecording = false;
}

m_dtmEndCollectionDate = dtmEnd;
// The end-date button is disabled once a real end date exists, neither MinValue nor the default
// time.
if (m_dtmEndCollectionDate != DateTime.MinValue && m_dtmEndCollectionDate != clsPublic.s_dtmDefaultTime)
{
m_btnModifyEndDate.Enabled = false;
}
m_ArdAnaesthesiaRecord.m_BlnCollectionIsEnd = m_blnCollectionIsEnd;
m_ArdAnaesthesiaRecord.m_DtmCollectionEndDate = m_dtmEndCollectionDate;
// The chart records only when recording is on and the form is not read-only, so m_blnIsReadOnly
// must already be set.
m_ArdAnaesthesiaRecord.m_BlnIsStart = (m_blnIsRecording && !m_blnIsReadOnly);
}

/// <summary>
/// 获取年龄
/// </summary>
public string m_strGetPatientAge()
{
// Reads the current patient object directly and does not check it for null.
return m_ObjCurrentPatient.m_strAge;
}

/// <summary>
/// 获取体重
/// </summary>
public string m_strGetWeight()
{
return m_txtWeight.Text.Trim();
}

/// <summary>
/// 诱导用药按钮
/// </summary>
private void m_cmdInducementDrug_Click(object sender, EventArgs e)
{
float tmpWeight;

// Empty text or either of two fixed non-numeric entries uses s_fltDefaultWeight.
if (string.IsNullOrEmpty(m_txtWeight.Text) || m_txtWeight.Text == "车床" || m_txtWeight.Text == "卧床")
{
tmpWeight = s_fltDefaultWeight;
}
else
{
// Any other weight text must be numeric here, or Convert.ToDecimal throws.
tmpWeight = (float)Convert.ToDecimal(m_txtWeight.Text);
}

frmMedicationList medicationDlg = new frmMedicationList();
// The dialog's result is appended to the existing text, not swapped in for it.
string drugStr = medicationDlg.m_strShowDrugForm("诱导用药", tmpWeight);
m_txtInducementDrug.Text = m_txtInducementDrug.Text + drugStr;
}

/// <summary>
/// 术前用药按钮
/// </summary>
private void m_cmdPreAnaDrug_Click(object sender, EventArgs e)
{
float tmpWeight;

// Same rule as the induction button with the test reversed: numeric text is converted, and empty
// text or the two fixed entries use the default weight.
if (!string.IsNullOrEmpty(m_txtWeight.Text) && m_txtWeight.Text != "车床" && m_txtWeight.Text != "卧床")
{
tmpWeight = (float)Convert.ToDecimal(m_txtWeight.Text);
}
else
{
tmpWeight = s_fltDefaultWeight;
}

frmMedicationList medicationDlg = new frmMedicationList();
string drugStr = medicationDlg.m_strShowDrugForm("术前用药", tmpWeight);
m_txtPreAnaDrug.Text = m_txtPreAnaDrug.Text + drugStr;
}

/// <summary>
/// 获取富文本内容
/// </summary>
private string strGetRTValue(string strAll, string strXml)
{
return strAll;
}


private string strGetRTValue(string strText)
{
// The CR and LF strings are built once, on first use.
if (c_strCr == null) c_strCr = Convert.ToChar(13).ToString();
if (c_strLf == null) c_strLf = Convert.ToChar(10).ToString();

// All spaces are removed first, then each line break becomes one space, so "a b\r\nc" gives "ab
// c". CRLF is replaced before lone CR or LF so a pair yields one space, not two.
string retValue = strText.Replace(" ", "");
retValue = retValue.Replace(c_strCr + c_strLf, " ");
retValue = retValue.Replace(c_strCr, " ");
retValue = retValue.Replace(c_strLf, " ");
return retValue;
}

/// <summary>
/// 由诱导给药同步到药物记录
/// </summary>
private void m_mthCreateDrugFromInducemnet()
{
// When nothing is left after cleanup, no drug item is added.
string strText = strGetRTValue(this.m_txtInducementDrug.m_strGetRightText()).Trim();
if (strText == "") return;
strText = "[诱导用药] " + strText;

clsAnaSingleDrugInfo objInfo = new clsAnaSingleDrugInfo();
// Operate time, system time and the add-date text all take the record's creation date, so the item
// sits at the start of the record.
objInfo.m_DtmOperateTime = this.m_dtmCreateDate;
objInfo.m_dtmSystemTime = objInfo.m_DtmOperateTime;
objInfo.m_strID = clsAnaDrugsItemXML.s_strComboDrugID;
objInfo.m_strName = strText;
objInfo.strAddDrugDate = objInfo.m_DtmOperateTime.ToString("yyyy-MM-dd HH:mm:ss");
objInfo.strUnit = "";
objInfo.m_IntHeightCellCount = 1;

clsAnaDrugsItemXML objXMLInfo = new clsAnaDrugsItemXML();
// The same text and date go into the XML description, kept both as a string and as the item's tag.
objXMLInfo.m_mthSetMainInfo(clsAnaDrugsItemXML.s_strComboDrugID, strText, "", "", objInfo.strAddDrugDate, "1", 1, "", "", "");
objInfo.strDescXML = objXMLInfo.m_strGetXML();
objInfo.m_objTag = objXMLInfo;

// The item is added through the form's shared add routine with the UpdateStart mode.
m_mthAddAnaItem(objInfo, enmOperationAnaItem.UpdateStart);
}

/// <summary>
/// 术后诊断为空时，填入术前诊断
/// </summary>
private void m_txtInHjalririaDiagnose_Leave(object sender, EventArgs e)
{
// These Leave handlers chain forward. Operation name fills an empty pre-op diagnosis, and that
// fills an empty post-op diagnosis; filled targets are never overwritten.
if (this.m_txtAfterDiagnose.Text.Trim() == "")
{
this.m_txtAfterDiagnose.Text = this.m_txtInHjalririaDiagnose.Text.Trim();
}
}

/// <summary>
/// 术前诊断为空时，填入拟施手术名称
/// </summary>
private void m_txtPreOperationName_Leave(object sender, EventArgs e)
{
if (this.m_txtInHjalririaDiagnose.Text.Trim() == "")
{
this.m_txtInHjalririaDiagnose.Text = this.m_txtPreOperationName.Text.Trim();
}
}

private void mnuToUpTag_Click(object sender, System.EventArgs e)
{
// Acts only on a focused ctlRichTextBox. This handler passes 0, the next one passes 1.
System.Windows.Forms.Control activeControl = this.ActiveControl;
if (activeControl == null) return;
if (activeControl is ctlRichTextBox)
{
((ctlRichTextBox)activeControl).m_mthSetSelectionScript(0);
}
}
private void mnuToDownTag_Click(object sender, System.EventArgs e)
{
System.Windows.Forms.Control activeControl = this.ActiveControl;
if (activeControl == null) return;
if (activeControl is ctlRichTextBox)
{
((ctlRichTextBox)activeControl).m_mthSetSelectionScript(1);
}
}
private void mnuToNormalText_Click(object sender, System.EventArgs e)
{
System.Windows.Forms.Control activeControl = this.ActiveControl;
if (activeControl is ctlRichTextBox)
{
}
}
/// <summary>
/// 失血输血
/// </summary>
private void m_ArdAnaesthesiaRecord_ClickOnBloodOut(object sender, EventArgs e)
{
// In read-only mode the blood-out dialog does not open.
if (this.IsReadOnly) return;

// The dialog receives the anaesthesia id and the chart control itself.
frmAnaBloodOutSet frmBloodOutSetDlg = new frmAnaBloodOutSet(m_intAnaesthesiaID, m_ArdAnaesthesiaRecord);
frmBloodOutSetDlg.ShowDialog(this);
}

/// <summary>
/// 保存科室统计数据
/// </summary>
private void m_mthSaveReportInfo(bool blnFocus)
{
try
{
// After collection has ended, the report is saved only when blnFocus is true.
if (this.CollectionIsEnd)
{
if (!blnFocus) return;
}

clsAna_Record_ReportValue objVo = new clsAna_Record_ReportValue();
objVo.m_strInPatientID = this.m_objSetting.m_strInPatientID;

objVo.m_dtmInPatientDate = this.m_objSetting.m_dtmInPatientDate;
// An admission date equal to the minimum date counts as unset. It is fetched by patient id,
// and if still unset the current system time is used.
if (objVo.m_dtmInPatientDate == DateTime.MinValue)
{
      // The lookup also fills the form fields m_InhjalririaTime and m_strRegisterid. If no date
      // comes back, the current system time is used.
      m_objController.m_lngGetInPatintDate(objVo.m_strInPatientID, out m_InhjalririaTime, out m_strRegisterid);
      if (m_InhjalririaTime != DateTime.MinValue)
      {
        objVo.m_dtmInPatientDate = m_InhjalririaTime;
      }
      else
        objVo.m_dtmInPatientDate = clsSystemTime.m_dtmNow;
}
objVo.m_dtmOpenDate = this.m_objSetting.m_dtmOpenDate;
objVo.m_dtmBeginDate = this.m_objSetting.m_dtmCreateDate;
objVo.m_dtmEndDate = this.m_dtmEndCollectionDate;
if (!string.IsNullOrEmpty(this.m_ObjCurrentPatient.m_strAge))
{
// Age is taken from the patient, or else from the age box, with the age suffix character removed.
objVo.m_intAge = this.m_ObjCurrentPatient.m_strAge.Replace("岁", "");
}
else {
objVo.m_intAge = this.m_txtAge.Text.Replace("岁", "");     
}
objVo.m_strOfficeName = this.m_ObjCurrentPatient.m_strDaptName;

// 科室词典没有区数据，所以暂时不将该数据填入数据文件中。
objVo.m_strArea = "";

objVo.m_intBedNo = m_intGetBedNo(this.m_ObjCurrentPatient.m_strBedName);

objVo.m_strRoomNO = "";

objVo.m_strInHjalririaNo = objVo.m_strInPatientID;
objVo.m_strAnaNumber = strGetRTValue(this.m_txtAnaNumber.m_strGetRightText());
objVo.m_strFlowNO = this.m_lblFlowNo.Text.Trim();
objVo.m_strPatientName = this.m_ObjCurrentPatient.m_strName;

objVo.m_strSex = this.m_ObjCurrentPatient.m_strSex;

objVo.m_dmlStature = clsFindConditionItem.ToDecimal(m_txtStature.Text);
objVo.m_dmlWeight = clsFindConditionItem.ToDecimal(this.m_txtWeight.m_strGetRightText());
objVo.m_dmlTemperature = clsFindConditionItem.ToDecimal(m_txtTemperature.Text);
objVo.m_dmlDBP = clsFindConditionItem.ToDecimal(this.m_txtDBP.m_strGetRightText());
objVo.m_dmlSBP = clsFindConditionItem.ToDecimal(this.m_txtSBP.m_strGetRightText());
objVo.m_dmlPulse = clsFindConditionItem.ToDecimal(this.m_txtPulse.m_strGetRightText());
objVo.m_dmlBreath = clsFindConditionItem.ToDecimal(this.m_txtBreath.m_strGetRightText());
objVo.m_strBloodType = this.m_txtBloodType.Text.Trim();
objVo.m_intASALevel = m_intGetAsaLevel(m_txtASALevel.Text);
// The emergency flag is 1 when "E" appears anywhere in the ASA text. "ⅢE" gives level 3 with
// emergency 1.
objVo.m_intASAEmergency = (m_txtASALevel.Text.IndexOf("E") < 0) ? 0 : 1;

objVo.m_strPre_Diagnose = this.m_txtInHjalririaDiagnose.Text;
objVo.m_strAfter_Diagnose = this.m_txtAfterDiagnose.Text;
objVo.m_strPre_OperationName = this.m_txtPreOperationName.Text;
objVo.m_strAfter_OperationName = this.m_txtOperationName.Text;
objVo.m_strAnaPlane = this.m_txtAnaPlane.Text.Trim();
objVo.m_strAnaMode = this.m_txtAnaMode.Text.Trim();
objVo.m_strPre_AnaDrug = this.m_txtPreAnaDrug.Text.Trim();
objVo.m_strBodyState = this.m_txtBodyStat.Text.Trim();
objVo.m_strInducement = this.m_txtAnaInducement.m_strGetRightText();
objVo.m_strInducementDrug = this.m_txtInducementDrug.Text.Trim();
objVo.m_strKeepDrug = this.m_txtKeepDrug.Text.Trim();

objVo.m_intAnaesthesiaid_int = this.m_objSetting.m_intAnaesthesiaID;

//麻醉医生采用计数
string strTmpText = "";
// Each list is joined with a trailing ";", so two anaesthetists "A" and "B" give "A;B;". An empty
// list gives "".
for (int i = 0; i < m_lsvAnaesthetist.Items.Count; i++)
{
strTmpText += m_lsvAnaesthetist.Items[i].Text.Trim() + ";";
}
objVo.m_strAnaDoctor = strTmpText;

//手术医生采用统计
strTmpText = "";
for (int i = 0; i < m_txtOperationDoctor.Items.Count; i++)
{
strTmpText += m_txtOperationDoctor.Items[i].Text.Trim() + ";";
}
objVo.m_strOperDoctor = strTmpText;

strTmpText = "";
for (int i = 0; i < m_lsvCirculatingNurse.Items.Count; i++)
{
strTmpText += m_lsvCirculatingNurse.Items[i].Text.Trim() + ";";
}
objVo.m_strNurse = strTmpText;

objVo.m_strSingleDrug = m_ArdAnaesthesiaRecord.m_strGetSummary_SingleDrug();
objVo.m_strContinueDrug = m_ArdAnaesthesiaRecord.m_strGetSummary_ContinueDrug();
objVo.m_strLiquidDrug = m_ArdAnaesthesiaRecord.m_strGetSummary_LiquidDrug();
objVo.m_strAnaEvents = m_ArdAnaesthesiaRecord.m_strGetSummary_AnaEvents();
// Intake is blood plus liquid, and output is blood loss plus urine. For example, 200 and 1000 give
// 1200 in.
objVo.m_dmlInNumber = m_ArdAnaesthesiaRecord.m_dmlGetBloodAmount() + m_ArdAnaesthesiaRecord.m_dmlGetLiquidAmount();
objVo.m_dmlOutNumber = m_ArdAnaesthesiaRecord.m_dmlBloodOut + m_ArdAnaesthesiaRecord.m_dmlGetUrineAmount();

// The report is sent through a service proxy together with the global HJALRIRIA id.
Inf_clsAnaesthesiaRecordModifySvc objWS = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordModifySvc>();
objWS.m_lngInsertRptRecord(objVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
}
catch (Exception)
{
}
}

/// <summary>
/// 获取床位数字型
/// </summary>
private int m_intGetBedNo(string strBedNo)
{
// 床位 = 级数 * 10000 + 空间号
strBedNo = strBedNo.Trim();
// A leading "+" adds 10000 to the number after it, so "+001" gives 10001 and "001" gives 1. An
// empty bed gives 0.
if (strBedNo == "") return 0;
if (strBedNo[0] == '+')
{
// 如果床位为：+001	--》 表示第一级别、空间号1的床位，10000+1
return 10000 + clsFindConditionItem.ToInt(strBedNo.Substring(1, strBedNo.Length - 1));
}
else
// 如果床位为：      --》 表示0级，空间号为空值，所以为0
// 如果床位为： 001 --》 表示第0级，空间号1的床位，0+1
{
return clsFindConditionItem.ToInt(strBedNo);
}
}
/// <summary>
/// 获取ASA级别数字型
/// </summary>
private int m_intGetAsaLevel(string strAsa)
{
strAsa = strAsa.Trim();
// Only the Roman numeral characters are recognised. ASCII "III", "3" or empty text give 0.
if (strAsa.StartsWith("Ⅰ")) return 1;
if (strAsa.StartsWith("Ⅱ")) return 2;
if (strAsa.StartsWith("Ⅲ")) return 3;
if (strAsa.StartsWith("Ⅳ")) return 4;
if (strAsa.StartsWith("Ⅴ")) return 5;
return 0;
}

/// <summary>
/// 生成麻醉编号
/// </summary>
private void m_mthBeforeSave()
{
// A number is requested only when the field is empty and the database is available; otherwise
// saving goes on without one.
if (string.IsNullOrEmpty(m_txtAnaNumber.Text))
{
if (clsDBConnectionManager.IsDBAvailable)
{
Inf_clsAnaesthesiaRecordSvc objEvents = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();
string tmpStr = objEvents.m_strCreateAnaNumber(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
m_mthSetRTextValue(m_txtAnaNumber, tmpStr, "");
}
}
}
/// <summary>
/// 自动保存
/// </summary>
private void m_timAutoSave_Tick(object sender, EventArgs e)
{
// In read-only mode the timer switches itself off on its first tick and never saves.
if (this.IsReadOnly)
{
m_timAutoSave.Enabled = false;
}
else
{
if (m_ObjCurrentPatient == null) return;

// The anaesthesia number is ensured before each automatic save.
m_mthBeforeSave();
m_lngSave();
}
}

/// <summary>
/// 麻醉事件按钮
/// </summary>
private void m_ArdAnaesthesiaRecord_e_ClickOnOperationTitle(object sender, EventArgs e)
{
// Forwards to the event button's click handler with a null sender.
m_cmdAnaEvent_Click(null, EventArgs.Empty);
}

/// <summary>
/// 交换人员位置
/// </summary>
private void m_mthTurn()
{
// The selected items are copied to an array first, because removing and re-adding items changes
// SelectedItems during the loop.
DateTime curTime = DateTime.Now;
ListViewItem li;
ListViewItem[] selectedItems = new ListViewItem[m_lsvAnaesthetist.SelectedItems.Count];
m_lsvAnaesthetist.SelectedItems.CopyTo(selectedItems, 0);
for (int i = 0; i < selectedItems.Length; i++)
{
li = selectedItems[i];
// Only names without "[" are handed over. At 14:05 the name gets "[交班-14时5分]", the tag's key gets
// the time string, and the item moves to the end of the list.
int index = li.Text.IndexOf("[");
// 避免反复点击样式“交班-00:00”
if (index == -1)
{
if (li.Tag is clsEmrEmployeeBase_VO)
{
clsEmrEmployeeBase_VO tag = li.Tag as clsEmrEmployeeBase_VO;
li.Text = li.Text + "[交班-" + curTime.ToString("H时m分") + "]";
tag.m_strEMPKEY_VCHR = curTime.ToString();
}
m_lsvAnaesthetist.Items.Remove(li);
// 加到队列后面
m_lsvAnaesthetist.Items.Add(li);
}
}
}
/// <summary>
/// 交班按钮
/// </summary>
private void m_cmdTurn_Click(object sender, EventArgs e)
{
this.m_mthTurn();
}

/// <summary>
/// 诱导用药TEXTCHANGED事件
/// </summary>
private void m_txtInducementDrug_TextChanged(object sender, EventArgs e)
{
// The chart's induction text follows each edit of the box.
this.m_ArdAnaesthesiaRecord.P_strInducement = this.m_txtInducementDrug.Text;
}

/// <summary>
/// 判断参数是否在缺省参数集里
/// </summary>
private bool m_blnIsInDefaultValueSet(string[] p_strDefaultParamArr, string p_strParam_ID)
{
// Linear exact-match search; a null array throws.
foreach (string strParam_id in p_strDefaultParamArr)
if (strParam_id == p_strParam_ID) return true;
return false;
}

/// <summary>
/// 设置显示是否被自动勾选
/// </summary>
private void m_mthReloadItemCheckState()
{
if (string.IsNullOrEmpty(m_strCurrentMonitorID))
{
return;
}

if (!clsDBConnectionManager.IsDBAvailable)
{
return;
}
//数据库中取出默认参数
string[] strDefaultParamArr = ((clsAnaesthesiaRecordDomain)m_objDomain).m_strGetDefaultParamByMonitorIDArrDomain(m_strCurrentMonitorID);
foreach (ListViewItem lsvItem in this.m_lsvParameterList.Items)
{
if (m_blnIsInDefaultValueSet(strDefaultParamArr, ((clsEquipmentParameter)lsvItem.Tag).strParamID))
lsvItem.Checked = true;
else
lsvItem.Checked = false;
}
}


/// <summary>
/// 监护仪设置
/// </summary>
private void m_cmdMonitorSetting_Click(object sender, EventArgs e)
{
#region [设置波形窗体]



// After the colour dialog closes, the ids are reloaded from XML; the out values are not used here.
frmSetMonitorColor frmSetMonitorParam = new frmSetMonitorColor();
frmSetMonitorParam.ShowDialog();

string strWaveIds = null;
string strParamIds = null;
m_mthGetWaveIdAndParamId(true, out strWaveIds, out strParamIds);

#endregion
}

/// <summary>
/// 获取Base.Control.Select.xml 中的波形类型的ID和参数类型的ID，用逗号分隔
/// </summary>
/// <param name="p_blnIsReload">是否需要重新读取Xml文件（当参数设置发生变化后需要）</param>
/// <param name="p_strWaveIds">波形ID</param>
/// <param name="p_strParamIds">参数ID</param>
public static void m_mthGetWaveIdAndParamId(bool p_blnIsReload, out string p_strWaveIds, out string p_strParamIds)
{
// The cache is static and shared by every form instance. It is rebuilt when a reload is asked for
// or when either list is empty.
if (p_blnIsReload || _sbWaveIds.Length == 0 || _sbParmIds.Length == 0)
{
_sbWaveIds.Clear();
_sbParmIds.Clear();

// The file path is taken relative to the application's startup folder.
string path = Application.StartupPath + "\\DataCapture\\Base.Control.Select.xml";
DataTable dt = clsXmlConverter.XmlFileToDataTable(path);
if (dt != null)
{//dt表示所有参数和波形
    DataView dv = dt.DefaultView;
    // Type 1 rows give wave ids and type 2 rows give parameter ids, joined with commas, so ids 3
    // and 5 give "3,5".
    dv.RowFilter = "type=" + 1;
    if (dv != null && dv.Count > 0)
    {
        foreach (DataRowView row in dv)
        {
            if (_sbWaveIds.Length > 0)
            {
                _sbWaveIds.Append(",");
            }
            _sbWaveIds.Append(row["id"].ToString().Trim());
        }
    }

    dv.RowFilter = "type=" + 2;
    if (dv != null && dv.Count > 0)
    {
        foreach (DataRowView row in dv)
        {
            if (_sbParmIds.Length > 0)
            {
                _sbParmIds.Append(",");
            }
            _sbParmIds.Append(row["id"].ToString().Trim());
        }
    }
}
}

// Returns whatever the cache holds, which is empty when the table could not be built.
p_strWaveIds = _sbWaveIds.ToString();
p_strParamIds = _sbParmIds.ToString();
}
private bool m_blnInitWaveDrawer()
{
try
{
//添加所参数类型和波形类型对应的ID
    string resPath = Application.StartupPath + "\\DataCapture";
    string p_strWaveIds = null;
    string p_strParamIds = null;
    // Uses the cached ids without forcing a reload.
    m_mthGetWaveIdAndParamId(false, out p_strWaveIds, out p_strParamIds);
    //获取参数配置失败
    if (p_strWaveIds == null || p_strParamIds == null)
    {
        MessageBox.Show("文件【" + resPath + "】配置有误。");
        return false;
    }

    m_ctlWaveDrawer.LoadDrawRes(resPath + "\\Base.Control.Monitor.Title_res.xml",
        resPath + "\\Base.Control.Monitor.Wave_res.xml",
        resPath + "\\Base.Control.Monitor.Param_res.xml",
                                    p_strParamIds,
                                    8,
                                    p_strWaveIds,
                                    10);//开始初始化界面，画驱动框，波形框等

    m_ctlWaveDrawer.SetParamTitleFont("微软雅黑", 9);
    m_ctlWaveDrawer.SetWaveTitleFont("微软雅黑", 9);
    m_ctlWaveDrawer.DrawBackground(m_ctlWaveDrawer.Location.X, m_ctlWaveDrawer.Location.Y, m_ctlWaveDrawer.Size.Width, m_ctlWaveDrawer.Size.Height);//图形窗口画背景

}
catch (Exception ex)
{
    MessageBox.Show(ex.Message);
    return false;
}
return true;

}
/// <summary>
/// 启动监护
/// </summary>
private void m_mthStartMonitor()
{
try
{
    // Starts only while recording, with a monitor chosen, a drawer present and no wave already
    // open; the flag stops a second start.
    if (m_blnIsRecording && m_objCurrentMonitor != null && !m_blnIsWaveOpened && m_ctlWaveDrawer != null)
    {
        if (m_blnInitWaveDrawer())
        {
            // The flag is set and settings disabled before Initialize and StartUp. If either
            // throws, the catch calls stop, which sees the flag and resets both.
            m_blnIsWaveOpened = true;
            m_cmdMonitorSetting.Enabled = false;
            m_ctlWaveDrawer.Initialize();//初始化波形窗口
            m_ctlWaveDrawer.StartUp();//启动波形窗口
        }
    }
}
catch (Exception ex)
{
    this.m_mthStopMonitor();
    clsLogText c_objLogText = new clsLogText();
    c_objLogText.LogDetailError(ex, false);
    MessageBox.Show("启动监护波形控件时出错");
}
}
private void m_mthStopMonitor()
{
// Does nothing unless a wave was opened.
if (!m_blnIsWaveOpened || m_ctlWaveDrawer == null)
{
return;
}
try
{

// The flag is cleared and settings re-enabled before Stop, so the form counts as stopped even if
// Stop throws.
m_blnIsWaveOpened = false;
m_cmdMonitorSetting.Enabled = true;
m_ctlWaveDrawer.Stop();

}
catch
{
}
}
}
}
