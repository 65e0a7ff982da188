/*
 * Moves an anaesthesia record between the form's controls and a clsAnaesthesiaRecord value object,
 * shows loaded events, drugs and monitor parameters on the record, and opens helper dialogs that
 * fill single text fields. m_objGetContentFromGUI builds the object from the controls, caches it
 * in m_objCollection and returns it. m_mthInitFromDataBase reads m_objCollection back into a few
 * controls. For an existing record it then fills the event, drug and parameter fields, either from
 * the m_objStoreContent snapshot or through m_objPSDomain when the database is reachable. The flow
 * number label and the PCA pickers round-trip through the object, with "00000000" and
 * DateTime.MinValue kept for unset values. Most click handlers follow one pattern: wait cursor, a
 * modal dialog bound to a target text box, then clearing the drag-move base point.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Xml.XPath;
using jalmeDor.Ana.Base.Interface;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Ana.Base.Gui;


using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Ana.Base.Common.Gui;


namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public partial class frmAnaesthesiaRecord : frmAneViewBase
    {
        #region 偶作

        /// <summary>
        /// 从界面上获得数据，变成数据对象
        /// </summary>
        /// <returns></returns>
        protected override clsRecordContentBase m_objGetContentFromGUI()
        {
            // Returns null when no patient is loaded, so callers must handle a null content.
            // Otherwise a fresh clsAnaesthesiaRecord is filled from the controls, cached in
            // m_objCollection and returned.
            if (this.m_objCurrentPatient == null)
                return null;
            clsAnaesthesiaRecord objGet = new clsAnaesthesiaRecord();

            objGet.m_strPatientID = this.m_objCurrentPatient.m_strPatientID;
            objGet.m_strRegisterID = this.m_objCurrentPatient.m_strRegisterID;
            objGet.m_strInPatientID = this.m_objCurrentPatient.m_strInPatientID;
            objGet.m_dtmInPatientDate = this.m_objCurrentPatient.m_datInPatientDate;
            // Formatting to "yyyy-MM-dd HH:mm:ss" and parsing back drops the fractional seconds.
            // For example, 08:15:30.789 becomes 08:15:30, so the saved open date has whole-second
            // precision; the create date below is handled the same way.
            objGet.m_dtmOpenDate = DateTime.Parse(this.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"));

            //上次修改日期时间,和登录人员
            objGet.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            // The modify time comes from clsSystemTime, not from DateTime.Now. Both the modify
            // user and the create user are set to the logged-in employee on every build rather
            // than being carried over from the loaded record.
            objGet.m_dtmModifyDate = clsSystemTime.m_dtmNow;
            objGet.m_dtmCreateDate = DateTime.Parse(this.m_dtmCreateDate.ToString("yyyy-MM-dd HH:mm:ss"));
            objGet.m_strCreateUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;

            objGet.m_intAnaesthesiaID = this.m_intAnaesthesiaID; //麻醉记录编号

            //麻醉基本信息
            objGet.m_blnIsRadio = m_chkIsRadio.Checked;

            // Diagnosis and operation name are taken as plain Text into both the _All and the
            // short field; no _XML form is produced for them.
            objGet.m_strAfter_Diagnose_All = m_txtAfterDiagnose.Text;
            objGet.m_strAfter_Diagnose = m_txtAfterDiagnose.Text;
            objGet.m_strAfter_OperationName_All = this.m_txtOperationName.Text;
            objGet.m_strAfter_OperationName = this.m_txtOperationName.Text;

            // Each rich-text field is stored in three forms: _All holds the control's whole Text,
            // _XML holds the result of m_strGetRTXmlText, and the short field holds the result of
            // m_strGetRTRightText. The same triple repeats for most fields below.
            objGet.m_strAnaEffect_All = this.m_txtAnaEffect.Text;
            objGet.m_strAnaEffect_XML = m_strGetRTXmlText(m_txtAnaEffect);
            objGet.m_strAnaEffect = m_strGetRTRightText(m_txtAnaEffect);

            objGet.m_strAnaMode_All = this.m_txtAnaMode.Text;
            objGet.m_strAnaMode_XML = m_strGetRTXmlText(m_txtAnaMode);
            objGet.m_strAnaMode = m_strGetRTRightText(m_txtAnaMode);


            // The sequence number comes from a label, trimmed, and has no _All or _XML form.
            objGet.m_strAnaSeqNo = m_lblSeqNumber.Text.Trim();

            objGet.m_strAnaNumber_All = m_txtAnaNumber.Text;
            objGet.m_strAnaNumber_XML = m_strGetRTXmlText(m_txtAnaNumber);
            objGet.m_strAnaNumber = m_strGetRTRightText(m_txtAnaNumber);

            objGet.m_strAnaPlane_All = m_txtAnaPlane.Text;
            objGet.m_strAnaPlane_XML = m_strGetRTXmlText(m_txtAnaPlane);
            objGet.m_strAnaPlane = m_strGetRTRightText(m_txtAnaPlane);

            objGet.m_strAnaSummary_All = m_txtAnaSummary.Text;
            objGet.m_strAnaSummary_XML = m_strGetRTXmlText(m_txtAnaSummary);
            objGet.m_strAnaSummary = m_strGetRTRightText(m_txtAnaSummary);

            objGet.m_strASALevel_All = m_txtASALevel.Text;
            objGet.m_strASALevel_XML = m_strGetRTXmlText(m_txtASALevel);
            objGet.m_strASALevel = m_strGetRTRightText(m_txtASALevel);

            // The ASA emergency fields are always saved as empty strings here, whatever the form
            // shows.
            objGet.m_strASAEmergency_All = "";
            objGet.m_strASAEmergency_XML = "";
            objGet.m_strASAEmergency = "";

            objGet.m_strBodyState_All = m_txtBodyStat.Text; //体格状况汇总
            objGet.m_strBodyState_XML = m_strGetRTXmlText(m_txtBodyStat);
            objGet.m_strBodyState = m_strGetRTRightText(m_txtBodyStat);

            objGet.m_strBreath_All = m_txtBreath.Text;
            objGet.m_strBreath_XML = m_strGetRTXmlText(m_txtBreath);
            objGet.m_strBreath = m_strGetRTRightText(m_txtBreath);


            objGet.m_strCheck_After_All = m_txtAnaWatch.Text;
            // The XML property is spelled m_strCheak_After_XML, unlike its two siblings; code that
            // reads or writes it must use that spelling as it stands.
            objGet.m_strCheak_After_XML = m_strGetRTXmlText(m_txtAnaWatch);
            objGet.m_strCheck_After = m_strGetRTRightText(m_txtAnaWatch);

            objGet.m_strDBP_All = m_txtDBP.Text;
            objGet.m_strDBP_XML = m_strGetRTXmlText(m_txtDBP);
            objGet.m_strDBP = m_strGetRTRightText(m_txtDBP);

            objGet.m_strInducement_All = m_txtAnaInducement.Text;
            objGet.m_strInducement_XML = m_strGetRTXmlText(m_txtAnaInducement);
            objGet.m_strInducement = m_strGetRTRightText(m_txtAnaInducement);


            objGet.m_strKeepDrug_All = m_txtKeepDrug.Text;
            objGet.m_strKeepDrug_XML = m_strGetRTXmlText(m_txtKeepDrug);
            objGet.m_strKeepDrug = m_strGetRTRightText(m_txtKeepDrug);

            objGet.m_strLeaving_Room_All = m_txtLeaveRoom.Text;
            objGet.m_strLeaving_Room_XML = m_strGetRTXmlText(m_txtLeaveRoom);
            objGet.m_strLeaving_Room = m_strGetRTRightText(m_txtLeaveRoom);

            objGet.m_strOperationSummary_All = m_txtOperatonAnaSummary.Text;
            objGet.m_strOperationSummary_XML = m_strGetRTXmlText(m_txtOperatonAnaSummary);
            objGet.m_strOperationSummary = m_strGetRTRightText(m_txtOperatonAnaSummary);


            objGet.m_strPre_AnaDrug_All = m_txtPreAnaDrug.Text;
            objGet.m_strPre_AnaDrug_XML = m_strGetRTXmlText(m_txtPreAnaDrug);
            objGet.m_strPre_AnaDrug = m_strGetRTRightText(m_txtPreAnaDrug);

            // The pre-operation diagnosis and name follow the same plain-text pattern as the
            // post-operation ones, with the same Text in both fields.
            objGet.m_strPre_Diagnose_All = m_txtInHjalririaDiagnose.Text;
            objGet.m_strPre_Diagnose = m_txtInHjalririaDiagnose.Text;
            objGet.m_strPre_OperationName_All = this.m_txtPreOperationName.Text;
            objGet.m_strPre_OperationName = this.m_txtPreOperationName.Text;

            objGet.m_strPulse_All = m_txtPulse.Text;
            objGet.m_strPulse_XML = m_strGetRTXmlText(m_txtPulse);
            objGet.m_strPulse = m_strGetRTRightText(m_txtPulse);

            objGet.m_strSBP_All = m_txtSBP.Text;
            objGet.m_strSBP_XML = m_strGetRTXmlText(m_txtSBP);
            objGet.m_strSBP = m_strGetRTRightText(m_txtSBP);

            objGet.m_strTemperature_All = m_txtTemperature.Text;
            objGet.m_strTemperature_XML = m_strGetRTXmlText(m_txtTemperature);
            objGet.m_strTemperature = m_strGetRTRightText(m_txtTemperature);
            objGet.m_strWeight_All = m_txtWeight.Text;
            objGet.m_strWeightXML = m_strGetRTXmlText(m_txtWeight);
            objGet.m_strWeight = m_strGetRTRightText(m_txtWeight);
            objGet.m_strInducementDrug = m_strGetRTRightText(m_txtInducementDrug);
            objGet.m_strInducementDrug_All = m_txtInducementDrug.Text;
            objGet.m_strInducementDrug_XML = m_strGetRTXmlText(m_txtInducementDrug);

          

            // The collection end date is first set to DateTime.MinValue and later replaced by
            // m_dtmEndCollectionDate, so the later assignment is the value that is saved.
            objGet.m_dtmCollectionEndDate = DateTime.MinValue;

            // The combo's displayed Text is stored, not its selected index.
            objGet.m_strPOSEasePain = this.m_cboPOSEasePain.Text;

            // The PCA pickers hold nullable values. An empty picker is saved as DateTime.MinValue,
            // and m_mthInitFromDataBase maps MinValue back to an empty picker, so both methods
            // must keep the same value for "no date".
            if (dtpPCAStart.Value != null)
            {
                objGet.m_dtmPCAStart = dtpPCAStart.Value.Value;
            }
            else
            {
                objGet.m_dtmPCAStart = DateTime.MinValue;
            }
            if (dtpPCAEnd.Value != null)
            {
                objGet.m_dtmPCAEnd = dtpPCAEnd.Value.Value;
            }
            else
            {
                objGet.m_dtmPCAEnd = DateTime.MinValue;
            }
            // Same triple as the rich-text fields above, but here the XML properties end in _Xml
            // and one of them is spelled m_strBaceCase_Xml.
            objGet.m_strBackCase = m_strGetRTRightText(m_txtBackCase);
            objGet.m_strBackCase_All = m_txtBackCase.Text;
            objGet.m_strBaceCase_Xml = m_strGetRTXmlText(m_txtBackCase);
            objGet.m_strSpecialCase = m_strGetRTRightText(m_txtSpecialCase);
            objGet.m_strSpecialCase_All = m_txtSpecialCase.Text;
            objGet.m_strSpecialCase_Xml = m_strGetRTXmlText(m_txtSpecialCase);



            string FlowNo = "";
            // "00000000" marks a record that has no serial number yet. Only then is a new one
            // requested from the service for the current hjalriria. If the service returns an empty
            // string, a message is shown and the marker is kept, so the next save asks again. This
            // means building the content is not read-only: it may call the service and rewrite
            // m_lblFlowNo.
            if (this.m_lblFlowNo.Text.Trim() == "00000000")
            {
                //产生新的流水号
                Inf_clsAnaesthesiaRecordSvc anaExternalObj = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();
                FlowNo = anaExternalObj.m_strCreateFlowNo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (FlowNo == "")
                {
                    MessageBox.Show("获取流水号失败!");
                    FlowNo = "00000000";
                }
                this.m_lblFlowNo.Text = FlowNo;
            }
            else
            {
                FlowNo = this.m_lblFlowNo.Text.Trim();
            }
            objGet.m_strFlowNo = FlowNo;

            //身高 血型 出血总量
            objGet.m_strStature = m_txtStature.Text.Trim();
            objGet.m_strBloodType = m_txtBloodType.Text.Trim();
            objGet.m_dmlBloodOut = m_ArdAnaesthesiaRecord.m_dmlBloodOut;

            objGet.m_dtmCollectionEndDate = this.m_dtmEndCollectionDate;

            #region 签名
            // m_mthGetSign receives the object only after every other field has been set, so
            // anything it reads from objGet is already filled.
            this.m_mthGetSign(objGet);
            #endregion
            // Caching the built object makes it the content that m_mthInitFromDataBase reads back
            // into the controls the next time it runs.
            m_objCollection = objGet;
            return objGet;

        }
        /// <summary>
        /// 从数据库中读出信息，显示在界面上
        /// </summary>
        private void m_mthInitFromDataBase()
        {
            // Works in two stages. First, m_objCollection, if present, is copied into a few
            // controls. Then, for a record that is not new, the event, drug and parameter fields
            // are filled. Any exception is caught, shown as a fixed message and logged through
            // clsLogText, so the form keeps whatever state had been reached.
            try
            {
                // With no content yet, the flow number label gets the marker, so the next
                // m_objGetContentFromGUI call requests a new number.
                if (m_objCollection == null)
                {
                    string FlowNo = "00000000";
                    this.m_lblFlowNo.Text = FlowNo;
                }
                else
                {
                    // Weight goes straight into Text, while the inducement drug goes through
                    // m_mthSetRTextValue with an empty third argument. Its plain value is also
                    // kept in the m_strInducementDrug field.
                    m_txtWeight.Text = m_objCollection.m_strWeight;
                    m_mthSetRTextValue(m_txtInducementDrug, m_objCollection.m_strInducementDrug, "");

                    m_txtBloodType.Text = m_objCollection.m_strBloodType;

                    m_strInducementDrug = m_objCollection.m_strInducementDrug;
                    this.m_cboPOSEasePain.Text = m_objCollection.m_strPOSEasePain;
                    // DateTime.MinValue is how m_objGetContentFromGUI saves an empty picker, so it
                    // becomes null here; any other date is shown as is.
                    if (m_objCollection.m_dtmPCAStart != DateTime.MinValue)
                    {
                        this.dtpPCAStart.Value = m_objCollection.m_dtmPCAStart;
                    }
                    else
                    {
                        this.dtpPCAStart.Value = null;
                    }
                    if (m_objCollection.m_dtmPCAEnd != DateTime.MinValue)
                    {
                        this.dtpPCAEnd.Value = m_objCollection.m_dtmPCAEnd;
                    }
                    else
                    {
                        this.dtpPCAEnd.Value = null;
                    }

                    // m_BlnIsAddNew is cleared only on this branch, that is, only when content
                    // already existed.
                    m_BlnIsAddNew = false;
                }

                // A new record skips all event, drug and parameter loading and keeps whatever
                // those fields already hold.
                if (m_bolIfNewRecord == false)
                {
                    // On recovery, m_objCollection is replaced by the snapshot's record. This
                    // happens after the controls above were filled from the previous
                    // m_objCollection, so in this call those controls do not show the snapshot's
                    // values.
                    if (m_blnIsRecover)
                    {
                        m_objCollection = m_objStoreContent.m_objRecord;
                        // Each snapshot list is copied to its array only when it is not null; a
                        // null list leaves the matching field unchanged.
                        if (m_objStoreContent.m_lstEvent != null)
                        {
                            this.m_objAnaEventArr = m_objStoreContent.m_lstEvent.ToArray();
                        }
                        if (m_objStoreContent.m_lstSingle != null)
                        {
                            this.m_objSingleDrug = m_objStoreContent.m_lstSingle.ToArray();
                        }
                        if (m_objStoreContent.m_lstContinuous != null)
                        {
                            this.m_objContinueDrug = m_objStoreContent.m_lstContinuous.ToArray();
                        }
                        if (m_objStoreContent.m_lstLiquid != null)
                        {
                            this.m_objLiquidDrug = m_objStoreContent.m_lstLiquid.ToArray();
                        }

                        // Only the parameters are also put on screen here: they go through
                        // m_mthAddParamToDisplay, and the chart is invalidated so it repaints.
                        // Events and drugs are only stored in their fields.
                        if (m_objStoreContent.m_lstLifeParam != null)
                        {
                            this.m_objCollectionParamArr = m_objStoreContent.m_lstLifeParam.ToArray();
                            m_mthAddParamToDisplay(this.m_objCollectionParamArr);
                            m_ArdAnaesthesiaRecord.Invalidate();
                        }
                    }
                    else
                    {
                        // Without a database connection, nothing is loaded on this branch and no
                        // message is shown.
                        if (clsDBConnectionManager.IsDBAvailable)
                        {
                            this.m_mthGetCollectedParam();

                            #region 获得急诊状态
                            this.m_mthInitEmergency();
                            #endregion

                            // m_objAnaEventArr is passed by ref, so the domain call can use the
                            // current array and replace it. The three drug arrays are out
                            // parameters and are always reassigned by the call.
                            this.m_objPSDomain.m_lngGetAnaEventDomain(m_objSetting, ref m_objAnaEventArr);       //获取麻醉事件
                            this.m_objPSDomain.m_lngGetAnaDrugDomain(m_objSetting, out m_objSingleDrug, out m_objContinueDrug, out m_objLiquidDrug);  //获取麻醉药物记录
                        }
                    }

                }

            }
            catch (Exception objex)
            {
                MessageBox.Show("从数据库中读取麻醉记录信息时出错");
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(objex, false);
            }

        }
        /// <summary>
        /// 初始化参加采集的频率
        /// </summary>
        private void m_mthInitParCollPriod()
        {

            // Item order matters: show-period indexes 0, 1 and 2 stand for 1, 3 and 5 minutes. The
            // collection-period items must line up one-to-one with the seconds list built below.
            this.m_cboShowPeriod.Items.AddRange(new string[] { "1分钟", "3分钟", "5分钟" });
            this.m_cboCollectionPeriod.Items.AddRange(new string[] { "10秒钟", "半分钟", "一分钟", "三分钟", "五分钟" });
            #region 医院接口
            // Only the TelmeLor_WithoutKoala version lets the configured print interval choose the
            // display period and disables label3. Every other version gets index 1 and 180
            // seconds.
            EnmAnaRecordVersion emnVersion = clsPublic.s_strGetAnaRecordVersion(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (emnVersion == EnmAnaRecordVersion.TelmeLor_WithoutKoala)
            {
                this.label3.Enabled = false;//采样频率也不要显示了
                //为了医院自定义设置打印间隔用
                switch (this.m_intGetPrintInterval())
                {
                    // m_fltSelectedTime is in seconds. An interval of 1 gives 60 and an interval
                    // of 3 gives 180. An interval of 5, or any other value, falls through to index
                    // 2 and 300.
                    case 1:
                        this.m_cboShowPeriod.SelectedIndex = 0;
                        this.m_fltSelectedTime = 60;
                        break;
                    case 3:
                        this.m_cboShowPeriod.SelectedIndex = 1;
                        this.m_fltSelectedTime = 180;
                        break;
                    case 5:
                    default:
                        this.m_cboShowPeriod.SelectedIndex = 2;
                        this.m_fltSelectedTime = 300;
                        break;

                }
            }
            else
            {
                this.m_cboShowPeriod.SelectedIndex = 1;
                this.m_fltSelectedTime = 60 * 3;
            }
            #endregion
            // Seconds for each collection-period item, in item order: 10, 30, 60, 180, 300. Kept
            // in the combo's Tag so a selected index can be turned back into seconds.
            System.Collections.ArrayList arySelectSampleTime = new ArrayList();
            arySelectSampleTime.Add(10);
            arySelectSampleTime.Add(30);
            arySelectSampleTime.Add(60);
            arySelectSampleTime.Add(180);
            arySelectSampleTime.Add(300);
            this.m_cboCollectionPeriod.Tag = arySelectSampleTime;
            int intSelected = -1;
            // Selects the collection period equal to the display period. Convert.ToSingle is
            // needed because the list holds boxed ints while m_fltSelectedTime is a float. For
            // example, 180 matches index 3, the three-minute item. The values 60, 180 and 300 set
            // above are all in the list, so a match is found in each case; otherwise intSelected
            // would stay -1 and clear the selection.
            for (int i = 0; i < arySelectSampleTime.Count; i++)
            {
                if (System.Convert.ToSingle(arySelectSampleTime[i]) == this.m_fltSelectedTime)
                {
                    intSelected = i;
                    break;
                }
            }
            this.m_cboCollectionPeriod.SelectedIndex = intSelected;

        }
        /// <summary>
        /// 将麻醉中的事件显示到界面上
        /// </summary>
        /// <param name="p_objAnaEventArr"></param>
        public void m_mthInitAnaEventImage(clsAna_Collection_EventContentValue[] p_objAnaEventArr)
        {
            // A null array does nothing, not even sorting.
            if (p_objAnaEventArr != null)
            {
                int cEvent = p_objAnaEventArr.Length;
                for (int i = 0; i < cEvent; i++)
                {
                    clsAnaEventInfo objEvent = new clsAnaEventInfo();
                    // Flag "0" builds a clsAnaEventInfo and flag "1" builds a
                    // clsRecycleOutBodyInfo. An item with any other flag is skipped without
                    // notice.
                    if (p_objAnaEventArr[i].m_strEventFlag == "0")
                    {
                        objEvent.m_mthConvert2Value(p_objAnaEventArr[i]);
                        this.m_mthAddAnaItem(objEvent);

                    }
                    else if (p_objAnaEventArr[i].m_strEventFlag == "1") //循环流出的量
                    {
                        clsRecycleOutBodyInfo recyInfo = new clsRecycleOutBodyInfo();
                        recyInfo.m_mthConvertObj(p_objAnaEventArr[i]);
                        m_mthAddAnaItem(recyInfo);
                    }
                }
                // Both lists are sorted once after all items are added, even when the array was
                // empty.
                this.m_mthSortListView(enmOperationAnaItem.AnaEvent);
                this.m_mthSortListView(enmOperationAnaItem.RecycleOut);
            }
        }

        /// <summary>
        /// 将采集到参数值显示到界面上。
        /// </summary>
        /// <param name="p_objCollectionParamArr"></param>
        private void m_mthAddParamToDisplay(clsAna_CollectionEqpParamValue[] p_objCollectionParamArr)
        {
            // A null or empty array returns early, leaving m_strMonitorID unchanged and adding
            // nothing.
            if (p_objCollectionParamArr != null && p_objCollectionParamArr.Length > 0)
            {
                List<clsEquipmentParamInfo> lstTempParam = new List<clsEquipmentParamInfo>();
                foreach (clsAna_CollectionEqpParamValue p in p_objCollectionParamArr)
                {
                    // A parameter whose ID does not resolve through m_objGetEquipmentParam is
                    // skipped and not shown.
                    clsEquipmentParameterValue objTempParam = this.m_objGetEquipmentParam(p.m_strParamID);
                    if (objTempParam == null)
                        continue;

                    clsEquipmentParamInfo objParamInfo = p.m_objConvertObj(objTempParam);
                    // A stored short description replaces the one produced by the conversion; an
                    // empty or null one keeps the converted text.
                    if (string.IsNullOrEmpty(p.m_strShortDesc) == false)
                    {
                        objParamInfo.strShortDesc = p.m_strShortDesc;
                    }

                    lstTempParam.Add(objParamInfo);
                }
                // The monitor ID is taken from the last element of the input, even if that element
                // was skipped above.
                m_strMonitorID = p_objCollectionParamArr[p_objCollectionParamArr.Length - 1].m_strMonitorID;
                m_mthAddCollectionParmaToHashTable(lstTempParam.ToArray(), false);
            }
        }
        /// <summary>
        /// 将麻醉中使用的药物信息在界面上显示
        /// </summary>
        /// <param name="p_objSingleDrugArr"></param>
        /// <param name="p_objContinueDrugArr"></param>
        /// <param name="p_objLiquidDrugArr"></param>
        private void m_mthInitAnaDrug(clsAna_Collection_DrugContentValue[] p_objSingleDrugArr, clsAna_Collection_DrugContentValue[] p_objContinueDrugArr, clsAna_Collection_DrugContentValue[] p_objLiquidDrugArr)
        {
            // The three drug kinds are handled independently. A null or empty array skips both the
            // conversion and the sort for that kind.
            if (p_objSingleDrugArr != null && p_objSingleDrugArr.Length > 0)
            {
                for (int i = 0; i < p_objSingleDrugArr.Length; i++)
                {
                    clsAnaSingleDrugInfo singleDrugInfo = new clsAnaSingleDrugInfo();
                    singleDrugInfo.m_mthConvert2Value(p_objSingleDrugArr[i]);
                    // The item's description XML is wrapped in clsAnaDrugsItemXML and kept in
                    // m_objTag. The ana ID and drug sequence are copied after the conversion, so
                    // they hold the stored values whatever m_mthConvert2Value set.
                    clsAnaDrugsItemXML objXML = new clsAnaDrugsItemXML(p_objSingleDrugArr[i].m_strDescXML);
                    singleDrugInfo.m_objTag = objXML;
                    singleDrugInfo.m_intAnaid_int = p_objSingleDrugArr[i].m_intAnaid_int;
                    singleDrugInfo.m_intDrugseq = p_objSingleDrugArr[i].m_intDrugseq;
                    this.m_mthAddAnaItem(singleDrugInfo);

                }
                this.m_mthSortListView(enmOperationAnaItem.SingleDrug);
            }
            if (p_objContinueDrugArr != null && p_objContinueDrugArr.Length > 0)
            {
                for (int i = 0; i < p_objContinueDrugArr.Length; i++)
                {
                    clsAnaContinueDrugInfo conDrugInfo = new clsAnaContinueDrugInfo();
                    conDrugInfo.m_mthConvert2Value(p_objContinueDrugArr[i]);
                    // Continuous drugs get a fixed scale from 0 to 100. Status, stop date and both
                    // sequence numbers are copied from the stored item after conversion.
                    conDrugInfo.m_fltMaxScale = 100;
                    conDrugInfo.m_fltMinScale = 0;
                    conDrugInfo.m_intDrugstatus_int = p_objContinueDrugArr[i].m_intDrugstatus_int;
                    conDrugInfo.m_dtStopDate = p_objContinueDrugArr[i].m_dtStopDate;
                    conDrugInfo.m_intAnaid_int = p_objContinueDrugArr[i].m_intAnaid_int;
                    conDrugInfo.m_intDrugseq = p_objContinueDrugArr[i].m_intDrugseq;
                    conDrugInfo.m_intSeq_drug = p_objContinueDrugArr[i].m_intSeq_drug;

                    clsAnaDrugsItemXML objXML = new clsAnaDrugsItemXML(p_objContinueDrugArr[i].m_strDescXML);
                    conDrugInfo.m_objTag = objXML;
                    this.m_mthAddAnaItem(conDrugInfo);
                }
                this.m_mthSortListView(enmOperationAnaItem.ContinueDrug);
            }
            if (p_objLiquidDrugArr != null && p_objLiquidDrugArr.Length > 0)
            {
                for (int i = 0; i < p_objLiquidDrugArr.Length; i++)
                {
                    clsAnaSupplyLiquidInfo liquidDrugInfo = new clsAnaSupplyLiquidInfo();
                    liquidDrugInfo.m_mthConvert2Value(p_objLiquidDrugArr[i]);
                    clsAnaDrugsItemXML objXML = new clsAnaDrugsItemXML(p_objLiquidDrugArr[i].m_strDescXML);
                    liquidDrugInfo.m_objTag = objXML;
                    liquidDrugInfo.m_intAnaid_int = p_objLiquidDrugArr[i].m_intAnaid_int;
                    liquidDrugInfo.m_intDrugseq = p_objLiquidDrugArr[i].m_intDrugseq;
                    this.m_mthAddAnaItem(liquidDrugInfo);
                }
                this.m_mthSortListView(enmOperationAnaItem.LiquidDrug);
            }

        }



        #endregion

        #region 新版的麻醉记录单相关(电子病历化)
        /// <summary>
        /// 麻醉小结的文本
        /// </summary>
        private void m_cmdAnaSummary_Click(object sender, EventArgs e)
        {
            // The dialog receives this form and the summary box through m_mthSetParentForm.
            // Because ShowDialog blocks, the drag-move base point is cleared and the cursor
            // restored only after the dialog closes.
            this.Cursor = Cursors.WaitCursor;
            frmAnaSummaryTemp objForm = new frmAnaSummaryTemp();
            objForm.m_mthSetParentForm(this, this.m_txtAnaSummary);

            objForm.ShowDialog();
            this.m_mthClearDragMoveOverBasePoint();
            this.Cursor = Cursors.Default;
        }




        /// <summary>
        /// Opens a text template dialog for p_ctl, initialised with this form's Name and the
        /// control's Name. The dialog result triggers no action here, and the using block disposes
        /// the dialog. An exception is shown as a message box.
        /// </summary>
        private void m_mthShowMinElementTemplate(System.Windows.Forms.Control p_ctl)
        {
            //使用null会导致修改时痕迹未找到
            clsExteriorFunctionInterface.s_ObjCurrentPatient = new clsEmrPatient_VO();
            try
            {
                using (frmTextTemplate dd = new frmTextTemplate(p_ctl))
                {
                    dd.m_mthInitilizeTemplateInfo(this.Name, p_ctl.Name);
                    dd.BringToFront();
                    if (dd.ShowDialog() == DialogResult.OK)
                    {

                    }
                }

            }
            catch (Exception ec)
            {
                MessageBox.Show(ec.Message);
            }
        }

        /// <summary>
        /// 麻醉术后小结的文本
        /// </summary>
        private void m_cmdOperatonAnaSummary_Click(object sender, EventArgs e)
        {
            try
            {
                // The four totals are read from the chart before the dialog opens. Each total is
                // then written into all five boxes A to E of its row.
                this.Cursor = Cursors.WaitCursor;
                frmOperationAnaSummary objForm = new frmOperationAnaSummary();
                objForm.m_mthSetParentForm(this, this.m_txtOperatonAnaSummary);


                decimal dmlUrineOut = m_ArdAnaesthesiaRecord.m_dmlGetUrineAmount();

                decimal dmlLeftGroupOut = m_ArdAnaesthesiaRecord.m_dmlGetBloodAmount();

                decimal dmlRightGroupOut = m_ArdAnaesthesiaRecord.m_dmlGetLiquidAmount();

                decimal dmlBleeding = m_ArdAnaesthesiaRecord.m_dmlBloodOut;
                #region 出入量
                //失血量
                TextBoxBase[] arrfrmTxtBleeding = new TextBoxBase[] { objForm.m_txtA1, objForm.m_txtB1, objForm.m_txtC1, objForm.m_txtD1, objForm.m_txtE1 };
                // The "#" format rounds to a whole number and gives an empty string for zero. For
                // example, 250.6 becomes "251" and 0 becomes "".
                foreach (TextBoxBase textbox in arrfrmTxtBleeding)
                    textbox.Text = dmlBleeding.ToString("#");

                //红细胞铺液量
                TextBoxBase[] arrfrmTxtBloodF = new TextBoxBase[] { objForm.m_txtA2, objForm.m_txtB2, objForm.m_txtC2, objForm.m_txtD2, objForm.m_txtE2 };
                foreach (TextBoxBase textbox in arrfrmTxtBloodF)
                    textbox.Text = dmlLeftGroupOut.ToString("#");

                //冲洗时的灌洗液量
                TextBoxBase[] arrfrmTxtLiquidF = new TextBoxBase[] { objForm.m_txtA3, objForm.m_txtB3, objForm.m_txtC3, objForm.m_txtD3, objForm.m_txtE3 };
                foreach (TextBoxBase textbox in arrfrmTxtLiquidF)
                    textbox.Text = dmlRightGroupOut.ToString("#");

                //输尿管
                TextBoxBase[] arrfrmTxtUrine = new TextBoxBase[] { objForm.m_txtA4, objForm.m_txtB4, objForm.m_txtC4, objForm.m_txtD4, objForm.m_txtE4 };
                // A urine amount of zero or less shows a fixed text instead of a number. That sets
                // this row apart from the others, which show an empty box for zero.
                foreach (TextBoxBase textbox in arrfrmTxtUrine)
                    textbox.Text = dmlUrineOut <= 0 ? "未插输尿管" : dmlUrineOut.ToString("#");
                #endregion
                objForm.ShowDialog();
                this.m_mthClearDragMoveOverBasePoint();
                this.Cursor = Cursors.Default;

            }
            catch (Exception objEx)
            {
                // On an exception, the message is shown through clsMessageBox and the drag-move
                // base point is cleared; the cursor is not reset on this path.
                clsMessageBox.Show(objEx.Message);
                this.m_mthClearDragMoveOverBasePoint();
            }

        }
        /// <summary>
        /// 出手术室
        /// </summary>
        private void m_cmdLeaveRoom_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the operation summary: the dialog is bound to m_txtLeaveRoom,
                // and cleanup runs after it closes.
                this.Cursor = Cursors.WaitCursor;
                frmOperationAnaLeave objForm = new frmOperationAnaLeave();
                objForm.m_mthSetParentForm(this, this.m_txtLeaveRoom);
                objForm.ShowDialog();
                this.m_mthClearDragMoveOverBasePoint();
                this.Cursor = Cursors.Default;

            }
            catch (Exception objEx)
            {
                clsMessageBox.Show(objEx.Message);
                this.m_mthClearDragMoveOverBasePoint();
            }
        }
        /// <summary>
        /// 麻醉前访视时的身体状况
        /// </summary>
        private void m_cmdBodyStat_Click(object sender, EventArgs e)
        {
            try
            {
                // The template panel needs the database, so the handler returns early without it.
                // The finally block still clears the drag-move point and restores the cursor, also
                // on that early return.
                if (clsDBConnectionManager.IsDBAvailable == false)
                {
                    MessageBox.Show("不能连接到数据库，模板功能暂不能使用");
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                jalmeDor.Ana.Base.Common.Gui.frmCommonUsePanel objfrmCommonUsePanel = new jalmeDor.Ana.Base.Common.Gui.frmCommonUsePanel();
                // The value 10 is passed as it stands to m_mthSetCommonUserType before the panel
                // is bound to m_txtBodyStat.
                objfrmCommonUsePanel.m_mthSetCommonUserType(10);
                objfrmCommonUsePanel.m_mthSetParentForm(this, this.m_txtBodyStat);
                objfrmCommonUsePanel.ShowDialog();
            }
            catch (Exception objEx)
            {
                clsMessageBox.Show(objEx.Message);
            }
            finally
            {
                this.m_mthClearDragMoveOverBasePoint();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 麻醉方式
        /// </summary>
        private void m_cmdAnaMode_Click(object sender, EventArgs e)
        {
            try
            {
                // Same dialog pattern, bound to m_txtAnaMode; on an exception only the drag-move
                // point is cleared besides the message.
                this.Cursor = Cursors.WaitCursor;
                frmOperationAnaMode objForm = new frmOperationAnaMode();
                objForm.m_mthSetParentForm(this, this.m_txtAnaMode);
                objForm.ShowDialog();
                this.m_mthClearDragMoveOverBasePoint();
                this.Cursor = Cursors.Default;
            }
            catch (Exception objEx)
            {
                clsMessageBox.Show(objEx.Message);
                this.m_mthClearDragMoveOverBasePoint();
            }

        }
        /// <summary>
        /// 麻醉方案
        /// </summary>
        private void m_cmdAnaPlane_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the body-state handler, with the value 9 and the target
                // m_txtAnaPlane.
                if (clsDBConnectionManager.IsDBAvailable == false)
                {
                    MessageBox.Show("不能连接到数据库，模板功能暂不能使用");
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                jalmeDor.Ana.Base.Common.Gui.frmCommonUsePanel objfrmCommonUsePanel = new jalmeDor.Ana.Base.Common.Gui.frmCommonUsePanel();
                objfrmCommonUsePanel.m_mthSetCommonUserType(9);
                objfrmCommonUsePanel.m_mthSetParentForm(this, this.m_txtAnaPlane);
                objfrmCommonUsePanel.ShowDialog();
            }
            catch (Exception objEx)
            {
                clsMessageBox.Show(objEx.Message);
            }
            finally
            {
                this.m_mthClearDragMoveOverBasePoint();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 诱导时的情况
        /// </summary>
        private void m_cmdAnaInducement_Click(object sender, EventArgs e)
        {
            try
            {
                // Same dialog pattern, with frmInducement bound to m_txtAnaInducement.
                this.Cursor = Cursors.WaitCursor;
                jalmeDor.Ana.Base.Common.Gui.frmInducement objForm = new jalmeDor.Ana.Base.Common.Gui.frmInducement();
                objForm.m_mthSetParentForm(this, this.m_txtAnaInducement);

                objForm.ShowDialog();
                this.m_mthClearDragMoveOverBasePoint();
                this.Cursor = Cursors.Default;

            }
            catch (Exception objEx)
            {
                clsMessageBox.Show(objEx.Message);

                this.m_mthClearDragMoveOverBasePoint();
            }
        }
        #endregion

    }
}
