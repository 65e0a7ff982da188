/*
 * Loads, shows, gathers and packages the data of an anaesthesia record form. The form gets its
 * data in three ways: monitor parameters from the domain layer go onto the chart; a saved record
 * overwrites the text fields and signature lists; a template record fills only the fields that are
 * still empty. On the way back, the signature lists are read into a record together with a flag
 * saying whether they changed since the last load. The chart items are packed with the record into
 * a store object. Most methods share m_objCollection, which holds the record last loaded or read
 * from the form and which clearing resets to null.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using jalmeDor;

using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Ana.ValueObject;

using jalmeDor.Emr.ValueObject;

using jalmeDor.Base.Control;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control.Monitor;
using jalmeDor.Base.Global.Data;

using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 麻醉记录界面
    /// </summary>
    public partial class frmAnaesthesiaRecord : frmAneViewBase
    {
        #region "取得麻醉取出的参数到界面的函数M_MTHGETCOLLECTEDPARAM"
        /// <summary>
        /// Before querying, waits for m_blnIsStoring to clear, checking once per second. When
        /// emergency records exist it uses the overload that also takes the chart's duration list,
        /// and it passes the negation of m_blnGetDataIsTemp as the last argument.
        /// </summary>
        private void m_mthGetCollectedParam()
        {
            //取已经采集参数记录，对数据进行加载。
            long ReturnID = 0;

            //等待存储完毕
            while (m_blnIsStoring)
            {
                // Blocks whichever thread calls this method, one second per check, until the
                // storing flag is cleared elsewhere.
                System.Threading.Thread.Sleep(1000);
            }

            //判断数据库是否连接
            if (clsDBConnectionManager.IsDBAvailable)
            {
                //判断是否有急救记录
                if (m_ArdAnaesthesiaRecord.m_ObjEmergencyRecord.Count > 0)
                {
                    //从数据库中取数据
                    ReturnID = ((clsAnaesthesiaRecordDomain)m_objDomain).m_lngGetCollectionParamRecord(
                        m_objSetting, m_strGetParamIDArr(), (int)m_fltSelectedTime,
                         out m_objCollectionParamArr, m_ArdAnaesthesiaRecord.m_ObjDurationlist, !m_blnGetDataIsTemp);
                }
                else
                {
                    //从数据库中取数据
                    ReturnID = ((clsAnaesthesiaRecordDomain)m_objDomain).m_lngGetCollectionParamRecord(
                        m_objSetting, m_strGetParamIDArr(), (int)m_fltSelectedTime, out m_objCollectionParamArr, !m_blnGetDataIsTemp);
                }

            }

            //取数据成功，或者数据库没有连接的时候显示相关的界面
            if (null != m_objCollectionParamArr)
            {
                // When the database is unavailable, the out field is not reassigned, so any array
                // kept from an earlier load is displayed again. If nothing was ever loaded, the
                // array is null and nothing is drawn.
                m_mthAddParamToDisplay(m_objCollectionParamArr);
            }
        }
        #endregion
        #region "初次打开界面执行的函数M_MTHFIRSTLOAD"

        /// <summary>
        /// The first load only pulls the collected monitor parameters onto the chart.
        /// </summary>
        private void m_mthFirstLoad()
        {
            m_mthGetCollectedParam();
        }

        #endregion

        #region "手术保存对象，保存麻醉记录M_MTHSAVECURRENTPARAM"

        private void m_mthSaveCurrentParam()
        {
        }
        #endregion

        /// <summary>
        /// 设置界面富文本控制
        /// </summary>
        /// <param name="txtBox"></param>
        /// <param name="strAll"></param>
        /// <param name="strXml"></param>
        private void m_mthSetRTextValue(ctlRichTextBox txtBox, string strAll, string strXml)
        {
            // The strXml argument is not used. Every control filled through this helper gets its
            // plain text with an empty "<root />" markup, so any formatting stored in the record's
            // XML fields is not applied.
            txtBox.m_mthSetNewText(strAll, "<root />");
        }

        #region "清除界面数据"
        /// <summary>
        /// Clears the form's content fields first, then the chart and record controls.
        /// </summary>
        protected override void m_mthClearAllInfo()
        {
            m_mthClearContent();
            m_mthClearRecordControl();
        }
        /// <summary>
        /// Setting m_objCollection to null means a later m_mthGetSign finds no earlier record and
        /// flags the signatures as changed. The clear is scoped to the listed group boxes and
        /// tabPage3, so controls outside them keep their values.
        /// </summary>
        private void m_mthClearContent()
        {
            m_objCollection = null;
            clsControlHelper _objHelper = new clsControlHelper();
            _objHelper.m_mthClearAllInfo(this.groupBox1);
            _objHelper.m_mthClearAllInfo(this.groupBox3);
            _objHelper.m_mthClearAllInfo(this.groupBox4);
            _objHelper.m_mthClearAllInfo(this.groupBox7);
            _objHelper.m_mthClearAllInfo(this.groupBox11);


            _objHelper.m_mthClearAllInfo(this.tabPage3);
        }
        #endregion            

        #region "将麻醉记录信息设置到界面"
        /// <summary>
        /// Unlike m_mthSetContent, this overwrites every field whether or not it is empty. Any
        /// exception shows one generic message and is logged, then swallowed. Because
        /// m_mthClearContent ran first, a failure leaves m_objCollection null and the form partly
        /// filled.
        /// </summary>
        protected override void m_mthSetGUIFromContent(clsRecordContentBase p_objCollection)
        {
            try
            {
                //清除界面数据
                m_mthClearContent();
                // If the argument is not a clsAnaesthesiaRecord, the cast gives null, the next
                // property access throws, and the catch block below handles it.
                clsAnaesthesiaRecord _objCollection = p_objCollection as clsAnaesthesiaRecord;
                #region "将数据设置到界面"


                //麻醉术前临床诊断
                m_txtAfterDiagnose.Text = _objCollection.m_strAfter_Diagnose_All;
                //手术名称
                m_txtOperationName.Text = _objCollection.m_strAfter_OperationName_All;

                //麻醉术前临床诊断
                m_txtInHjalririaDiagnose.Text = _objCollection.m_strPre_Diagnose_All;
                //手术名称
                m_txtPreOperationName.Text = _objCollection.m_strPre_OperationName_All;

                //入室术前临床诊断
                m_txtInDiagnose.Text = _objCollection.m_strPre_Diagnose_All;
                //手术名称
                m_txtInOperationName.Text = _objCollection.m_strPre_OperationName_All;
                //麻醉效果记录
                m_mthSetRTextValue(m_txtAnaEffect, _objCollection.m_strAnaEffect_All, _objCollection.m_strAnaEffect_XML);
                //麻醉方法
                m_mthSetRTextValue(m_txtAnaMode, _objCollection.m_strAnaMode_All, _objCollection.m_strAnaMode_XML);
                //麻醉方法
                m_mthSetRTextValue(m_txtInAnaMode, _objCollection.m_strAnaMode_All, _objCollection.m_strAnaMode_XML);
                //麻醉编号记录
                m_mthSetRTextValue(m_txtAnaNumber, _objCollection.m_strAnaNumber_All, _objCollection.m_strAnaNumber_XML);

                //麻醉平面
                m_mthSetRTextValue(m_txtAnaPlane, _objCollection.m_strAnaPlane_All, _objCollection.m_strAnaPlane_XML);

                //麻醉过程小结
                m_txtAnaSummary.m_mthSetNewText(_objCollection.m_strAnaSummary_All, _objCollection.m_strAnaSummary_XML);
                //手术过程小结
                m_txtOperatonAnaSummary.m_mthSetNewText(_objCollection.m_strOperationSummary_All, _objCollection.m_strOperationSummary_XML);


                //离室时间评估
                m_txtLeaveRoom.m_mthSetNewText(_objCollection.m_strLeaving_Room_All,_objCollection.m_strLeaving_Room_XML);

                //ASA分级
                m_mthSetRTextValue(m_txtASALevel, _objCollection.m_strASALevel_All, _objCollection.m_strASALevel_XML);
                //身体体位记录
                m_mthSetRTextValue(m_txtBodyStat, _objCollection.m_strBodyState_All, _objCollection.m_strBodyState_XML);
                //呼吸记录
                m_mthSetRTextValue(m_txtBreath, _objCollection.m_strBreath_All, _objCollection.m_strBreath_XML);
                //看护交班记录
                m_mthSetRTextValue(m_txtAnaWatch, _objCollection.m_strCheck_After_All, _objCollection.m_strCheak_After_XML);
                //舒张压
                m_mthSetRTextValue(m_txtDBP, _objCollection.m_strDBP_All, _objCollection.m_strDBP_XML);
                //收缩压
                m_mthSetRTextValue(m_txtSBP, _objCollection.m_strSBP_All, _objCollection.m_strSBP_XML);
                //麻醉药诱导记录
                m_mthSetRTextValue(m_txtAnaInducement, _objCollection.m_strInducement_All, _objCollection.m_strInducement_XML);
                //禁忌记录
                m_mthSetRTextValue(m_txtKeepDrug, _objCollection.m_strKeepDrug_All, _objCollection.m_strKeepDrug_XML);
                //麻醉前用药
                m_mthSetRTextValue(m_txtPreAnaDrug, _objCollection.m_strPre_AnaDrug_All, _objCollection.m_strPre_AnaDrug_XML);
                //脉搏
                m_mthSetRTextValue(m_txtPulse, _objCollection.m_strPulse_All, _objCollection.m_strPulse_XML);
                //体温
                m_mthSetRTextValue(m_txtTemperature, _objCollection.m_strTemperature_All, _objCollection.m_strTemperature_XML);
                //体重
                m_mthSetRTextValue(m_txtWeight, _objCollection.m_strWeight_All, _objCollection.m_strWeightXML);

                //麻醉流水号
                m_lblFlowNo.Text = _objCollection.m_strFlowNo;
                //诱导药
                m_txtInducementDrug.Text = _objCollection.m_strInducementDrug;
                //身高
                m_txtStature.Text = _objCollection.m_strStature;
                //血型
                m_txtBloodType.Text = _objCollection.m_strBloodType;

                //是否活体取材
                m_chkIsRadio.Checked = _objCollection.m_blnIsRadio;

                // Both dates come from the base-typed argument and are kept in form fields
                // separate from the record object.
                m_dtmCreateDate = p_objCollection.m_dtmCreateDate;
                m_dtmOpenDate = p_objCollection.m_dtmOpenDate;

                //保存当前的情况记录对象
                m_objCollection = _objCollection;

                //术后疼痛评估
                m_cboPOSEasePain.Text = _objCollection.m_strPOSEasePain;

                //PCA开始时间
                if (_objCollection.m_dtmPCAStart != DateTime.MinValue)
                {
                    // DateTime.MinValue is treated as "not set", and the picker is then given null
                    // so it shows no time.
                    dtpPCAStart.Value = _objCollection.m_dtmPCAStart;
                }
                else
                {
                    dtpPCAStart.Value = null;
                }
                //PCA结束时间
                if (_objCollection.m_dtmPCAEnd != DateTime.MinValue)
                {
                    dtpPCAEnd.Value = _objCollection.m_dtmPCAEnd;
                }
                else
                {
                    dtpPCAEnd.Value = null;
                }
                //特殊病案记录
                m_mthSetRTextValue(m_txtBackCase, _objCollection.m_strBackCase_All, _objCollection.m_strBaceCase_Xml);
                //特殊情况
                m_mthSetRTextValue(m_txtSpecialCase, _objCollection.m_strSpecialCase_All, _objCollection.m_strSpecialCase_Xml);

                #region "返回对应的签名信息"
                //返回对应的签名信息
                if (_objCollection.objSignerArr != null)
                {
                    // The anaesthetist list is emptied only when the record carries a signer
                    // array; otherwise the entries it already has stay.
                    m_lsvAnaesthetist.Items.Clear();
                    foreach (clsEmrSigns_VO objEmrSignInfo in _objCollection.objSignerArr)
                    {
                        //麻醉医师
                        if (objEmrSignInfo.controlName == m_lsvAnaesthetist.AccessibleDescription)
                        {
                            //生成ListViewItem
                            string strName = objEmrSignInfo.objEmployee.m_strLASTNAME_VCHR;
                            // For anaesthetists, m_strFORMID_VCHR carries a handover time. If it
                            // parses, for example "2020-01-01 14:05", the display name gets
                            // "[交班-14时5分]" appended, and the raw string is copied into the
                            // employee's EMPKEY. m_mthGetSign later writes that key back into
                            // m_strFORMID_VCHR, so the time survives a save. If it does not parse,
                            // the plain name is shown and the key is left alone.
                            if (!string.IsNullOrEmpty(objEmrSignInfo.m_strFORMID_VCHR))
                            {
                                try
                                {
                                    DateTime dtmTemp = Convert.ToDateTime(objEmrSignInfo.m_strFORMID_VCHR);
                                    strName +="[交班-"+ dtmTemp.ToString("H时m分")+"]";
                                    objEmrSignInfo.objEmployee.m_strEMPKEY_VCHR = objEmrSignInfo.m_strFORMID_VCHR ;
                                }
                                catch (Exception)
                                { 
                                }
                            }

                            // The columns are the name, the employee ID and the level, with "0"
                            // when the level is empty. The Tag keeps the employee object, which
                            // m_mthGetSign reads back.
                            ListViewItem objItem = new ListViewItem(strName);
                            objItem.SubItems.Add(objEmrSignInfo.objEmployee.m_strEMPID_CHR);

                            if (string.IsNullOrEmpty(objEmrSignInfo.objEmployee.m_strLEVEL_CHR))
                            {
                                objItem.SubItems.Add("0");
                            }
                            else
                            {
                                objItem.SubItems.Add(objEmrSignInfo.objEmployee.m_strLEVEL_CHR);
                            }

                            objItem.Tag = objEmrSignInfo.objEmployee;

                            m_lsvAnaesthetist.Items.Add(objItem);
                        }
                        else
                        {
                            //对医师的第二至第四医师进行设置
                            clsControlHelper _objHelper = new clsControlHelper();

                            // Every non-anaesthetist signature is offered to all four group boxes;
                            // the helper decides which control, if any, in each box takes it.
                            _objHelper.m_mthSetSign(objEmrSignInfo,groupBox3);
                            _objHelper.m_mthSetSign(objEmrSignInfo, groupBox4);
                            //对情况签名的控件进行遍历查找最后麻醉变化表里面的签名
                            _objHelper.m_mthSetSign(objEmrSignInfo, groupBox7);
                            _objHelper.m_mthSetSign(objEmrSignInfo, groupBox11);
                        }
                    }

                    // Operation doctors are filled from the whole signer array, including the
                    // anaesthetist entries handled above.
                    m_mthSetOperationDoctor(_objCollection.objSignerArr);
                }

                #endregion

                #endregion
            }
            catch (Exception ex)
            {
                // The user sees only a generic message; the details go to the log through
                // LogDetailError.
                MessageBox.Show("将麻醉记录信息设置到界面时出错");
                clsLogText _objLog = new clsLogText();
                _objLog.LogDetailError(ex, false);
            }
        }

        #endregion

        #region "将麻醉记录信息设置到界面"
        /// <summary>
        ///  将麻醉记录信息设置到界面
        /// </summary>
        /// <param name="p_objRecord"></param>
        private void m_mthSetContent(clsAnaesthesiaRecord p_objRecord, clsEmrSigns_VO[] p_objEmrSignArr)
        {
            //复制临时内容到界面控件上面
            clsAnaesthesiaRecord _objAnaRecord = p_objRecord;
            #region "将数据设置到界面"

            //麻醉术前临床诊断
            if (string.IsNullOrEmpty(m_txtAfterDiagnose.Text))
            {
                // This fills the post-operative diagnosis box from the pre-operative diagnosis.
                // m_mthSetGUIFromContent fills the same box from the post-operative field.
                m_txtAfterDiagnose.Text = _objAnaRecord.m_strPre_Diagnose_All;
            }
            //手术名称
            if (string.IsNullOrEmpty(m_txtOperationName.Text))
            {
                m_txtOperationName.Text = _objAnaRecord.m_strPre_OperationName_All;
            }

            //麻醉术前临床诊断
            if (string.IsNullOrEmpty(m_txtInHjalririaDiagnose.Text))
            {
                m_txtInHjalririaDiagnose.Text = _objAnaRecord.m_strPre_Diagnose_All;
            }
            //手术名称
            if (string.IsNullOrEmpty(m_txtPreOperationName.Text))
            {
                m_txtPreOperationName.Text = _objAnaRecord.m_strPre_OperationName_All;
            }

            //麻醉方式
            if (string.IsNullOrEmpty(m_txtAnaMode.Text))
            {
                // Template values are applied only to fields the user has left empty, so text
                // already typed on the form is kept.
                m_mthSetRTextValue(m_txtAnaMode, _objAnaRecord.m_strAnaMode_All, _objAnaRecord.m_strAnaMode_XML);
            }
            //ASA分级
            if (string.IsNullOrEmpty(m_txtASALevel.Text))
            {
                m_mthSetRTextValue(m_txtASALevel, _objAnaRecord.m_strASALevel_All, _objAnaRecord.m_strASALevel_XML);
            }
            //麻醉药诱导记录
            if (string.IsNullOrEmpty(m_txtAnaInducement.Text))
            {
                m_mthSetRTextValue(m_txtAnaInducement, _objAnaRecord.m_strInducement_All, _objAnaRecord.m_strInducement_XML);
            }
            //禁忌记录
            if (string.IsNullOrEmpty(m_txtKeepDrug.Text))
            {
                m_mthSetRTextValue(m_txtKeepDrug, _objAnaRecord.m_strKeepDrug_All, _objAnaRecord.m_strKeepDrug_XML);
            }
            //麻醉前用药
            if (string.IsNullOrEmpty(m_txtPreAnaDrug.Text))
            {
                m_mthSetRTextValue(m_txtPreAnaDrug, _objAnaRecord.m_strPre_AnaDrug_All, _objAnaRecord.m_strPre_AnaDrug_XML);
            }
            //体重
            if (string.IsNullOrEmpty(m_txtWeight.Text))
            {
                m_mthSetRTextValue(m_txtWeight, _objAnaRecord.m_strWeight_All, _objAnaRecord.m_strWeightXML);
            }
            //特殊情况
            if (string.IsNullOrEmpty(m_txtSpecialCase.Text))
            {
                m_mthSetRTextValue(m_txtSpecialCase, _objAnaRecord.m_strSpecialCase_All, _objAnaRecord.m_strSpecialCase_Xml);
            }
            //诱导药
            if (string.IsNullOrEmpty(m_txtInducementDrug.Text))
            {
                m_mthSetRTextValue(m_txtInducementDrug, _objAnaRecord.m_strInducementDrug_All, _objAnaRecord.m_strInducementDrug_XML);
            }
           

            // Signatures from the template are added only when an array is given and the
            // anaesthetist list is still empty. So once any anaesthetist is listed, neither list
            // below gets template signatures.
            if (p_objEmrSignArr != null)
            {
                #region "签名处理"
                if (m_lsvAnaesthetist.Items.Count == 0)
                {
                    foreach (clsEmrSigns_VO objSign in p_objEmrSignArr)
                    {
                        ListViewItem _objItem = new ListViewItem(objSign.objEmployee.m_strLASTNAME_VCHR);
                        _objItem.SubItems.Add(objSign.objEmployee.m_strEMPID_CHR);

                        if (string.IsNullOrEmpty(objSign.objEmployee.m_strLEVEL_CHR))
                        {
                            _objItem.SubItems.Add("0");
                        }
                        else
                        {
                            _objItem.SubItems.Add(objSign.objEmployee.m_strLEVEL_CHR);
                        }

                        // The Tag holds the employee so that m_mthGetSign can turn the row back
                        // into a signature.
                        _objItem.Tag = objSign.objEmployee;
                        //由于后台的签名控件命名不一样，因此采用说明来判断

                        if (objSign.controlName == m_lsvAnaesthetist.AccessibleDescription)
                        {
                            // Signatures are routed by matching the control's
                            // AccessibleDescription with the stored control name. Entries that
                            // match neither list are dropped.
                            m_lsvAnaesthetist.Items.Add(_objItem);
                        }
                        if (objSign.controlName == m_lsvCirculatingNurse.AccessibleDescription)
                        {
                            m_lsvCirculatingNurse.Items.Add(_objItem);
                        }
                    }
                }
                #endregion
            }
           

            #endregion
        }
        #endregion
        #region "提交记录"
        /// <summary>
        /// Clears the old drag base point first and writes the report file with false, then runs
        /// the base add, so the report is produced before the record is added.
        /// </summary>
        protected override long m_lngAdd()
        {

            //原来的移动偏移点清除掉
            m_mthClearDragMoveOverBasePoint();

            //生成文件
            m_mthSaveReportInfo(false);

            return base.m_lngAdd();
        }
        #endregion

        #region "更新结束时间"
      
        /// <summary>
        /// Stamps the current time as the collection end, saves the form, and, when the database is
        /// reachable, writes the end date and operating room to the record through the domain. The
        /// autosave timer is stopped whatever the result.
        /// </summary>
        private long m_lngEndCollection()
        {
            long ReturnID = 0;
            // The modify-end button is disabled only when the stamp is neither DateTime.MinValue
            // nor clsPublic.s_dtmDefaultTime.
            m_dtmEndCollectionDate = clsSystemTime.m_dtmNow;
            //隐藏按钮
            if (m_dtmEndCollectionDate != DateTime.MinValue && m_dtmEndCollectionDate != clsPublic.s_dtmDefaultTime)
                m_btnModifyEndDate.Enabled = false;
            //保存麻醉记录
            this.Save();
            //如果数据库连接得话
            if (clsDBConnectionManager.IsDBAvailable)
            {
                m_objCollection.m_dtmCollectionEndDate = m_dtmEndCollectionDate;
                // The room ID comes from the operating-room label's Tag, cast straight to string.
                m_objCollection.m_objRoom.m_strRoomID = (string)m_lblOperationRoom.Tag;
                //如果结束了欧诺更新数据库的相关信息
                ReturnID = ((clsAnaesthesiaRecordDomain)m_objDomain)
                        .m_lngEndCollectionDomain(m_objCollection);
                // A result of zero or below counts as failure. The message is shown, but the
                // report is still saved with true and autosave still stops.
                if (ReturnID <= 0)
                {
                    MessageBox.Show("保存失败", "jalmeDor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                //保存报表信息
                m_mthSaveReportInfo(true);
            }

            //停止自动保存
            m_timAutoSave.Stop();
            // The timer is both stopped and disabled, so autosave stays off after collection ends.
            m_timAutoSave.Enabled = false;

            // Returns 0 when the database is unavailable, because no domain call was made.
            return ReturnID;
        }

        #endregion

        #region "获取富文本框中的富文本"

        /// <summary>
        /// 获取富文本框中的富文本
        /// </summary>
        /// <returns></returns>
        private string m_strGetRTXmlText(ctlRichTextBox ctlText)
        {
            // On any exception the XML is replaced with an empty "<root/>" document, so the caller
            // always gets a string.
            try
            {
                return ctlText.m_strGetXmlText();
            }
            catch (Exception)
            {
                return "<root/>";
            }
        }

        /// <summary>
        /// 获取富文本框中的基础富文本
        /// </summary>
        /// <returns></returns>
        private string m_strGetRTRightText(ctlRichTextBox ctlText)
        {
            // On any exception this falls back to the control's plain Text with surrounding
            // whitespace removed.
            try
            {
                return ctlText.m_strGetRightText();
            }
            catch (Exception)
            {
                return ctlText.Text.Trim();
            }
        }
        #endregion

        #region "获取麻醉签名"
        /// <summary>
        /// 获取麻醉签名
        /// </summary>
        /// <returns></returns>
        private void m_mthGetSign(clsRecordContentBase p_objContent)
        {
            // Signatures are appended in a fixed order: circulating nurse, scrub nurse, watch,
            // special-case, then anaesthetists, then operation doctors. The change check below
            // compares by position, so this order matters. The 3 is only the starting capacity.
            List<clsEmrSigns_VO> _objSignList = new List<clsEmrSigns_VO>(3);
            clsControlHelper ctlhlp = new clsControlHelper();
            ctlhlp.m_mthGetSign(m_lsvCirculatingNurse, _objSignList);
            ctlhlp.m_mthGetSign(m_lsvScrubNurse, _objSignList);
            //麻醉看护签名的保存
            ctlhlp.m_mthGetSign(m_lsvWatchSign, _objSignList);
            ctlhlp.m_mthGetSign(m_lsvBeckCaseSign, _objSignList);

            // Only rows whose Tag is a clsEmrEmployeeBase_VO become signatures. The employee's
            // EMPKEY is written into m_strFORMID_VCHR, which returns the handover time set during
            // loading.
            foreach (ListViewItem _objItem in m_lsvAnaesthetist.Items)
            {
                if (_objItem.Tag != null)
                {
                    clsEmrEmployeeBase_VO _objEmp = _objItem.Tag as clsEmrEmployeeBase_VO;
                    if (_objEmp != null)
                    {
                        clsEmrSigns_VO _objSign = new clsEmrSigns_VO();
                        _objSign.m_strFORMID_VCHR = _objEmp.m_strEMPKEY_VCHR;
                        _objSign.controlName = m_lsvAnaesthetist.AccessibleDescription;
                        _objSign.objEmployee = _objEmp;
                        _objSignList.Add(_objSign);
                    }
                }
            }

            int intDoctorIndex = 0;
            int intTitleCount = m_strOperationDoctorTitle.GetLength(0);

            // Each doctor's control name is the title at its position in
            // m_strOperationDoctorTitle. With 3 titles and 5 doctors, the indices used are 0, 1,
            // 2, 2, 2, so extra doctors all get the last title.
            foreach (ListViewItem _objItem in m_txtOperationDoctor.Items)
            {
                if (_objItem.Tag != null)
                {
                    clsEmrEmployeeBase_VO _objEmp = _objItem.Tag as clsEmrEmployeeBase_VO;

                    if (_objEmp != null)
                    {

                        //超出职称数量的医生按最后一个职称保存
                        if (intDoctorIndex >= intTitleCount)
                        {
                            intDoctorIndex = intTitleCount - 1;
                        }

                        clsEmrSigns_VO _objSign = new clsEmrSigns_VO();
                        _objSign.controlName = m_strOperationDoctorTitle[intDoctorIndex];
                        _objSign.objEmployee = _objEmp;
                        _objSignList.Add(_objSign);

                        ++intDoctorIndex;
                    }
                }
            }

            // Signatures count as changed when there is no earlier record or signer array, or when
            // the counts differ. They also count as changed when any position differs in control
            // name, employee ID or employee key. The same people in a different order therefore
            // also count as changed.
            p_objContent.m_blnIsSignChanged = false;
            if (m_objCollection == null || m_objCollection.objSignerArr == null)
            {
                p_objContent.m_blnIsSignChanged = true;
            }
            else
            {
                if (m_objCollection.objSignerArr.Count != _objSignList.Count)
                {
                    p_objContent.m_blnIsSignChanged = true;
                }
                else
                {
                    clsEmrSigns_VO _objStaffSign = null;
                    intDoctorIndex = 0;
                    foreach (clsEmrSigns_VO _objSign in m_objCollection.objSignerArr)
                    {
                        // The counts were checked to be equal above, so indexing the new list by
                        // position stays in range.
                        _objStaffSign = _objSignList[intDoctorIndex];
                        intDoctorIndex++;

                        if (_objSign.controlName != _objStaffSign.controlName)
                        {
                            p_objContent.m_blnIsSignChanged = true;
                            break;
                        }

                        if (_objSign.objEmployee.m_strEMPID_CHR != _objStaffSign.objEmployee.m_strEMPID_CHR)
                        {
                            p_objContent.m_blnIsSignChanged = true;
                            break;
                        }

                        if (_objSign.objEmployee.m_strEMPKEY_VCHR != _objStaffSign.objEmployee.m_strEMPKEY_VCHR)
                        {
                            p_objContent.m_blnIsSignChanged = true;
                            break;
                        }
                    }
                }
            }

            // The new signer list replaces the content's list whether or not it changed.
            p_objContent.objSignerArr = _objSignList;

            // This branch is reached only when m_objCollection and its signers are non-null, so
            // the earlier sign sequence can be carried over safely.
            if (!p_objContent.m_blnIsSignChanged)
            {
                p_objContent.m_intSignSequence = m_objCollection.m_intSignSequence;
            }
        }

        /// <summary>
        /// Packs the record and all chart items for storage. As a side effect, it replaces
        /// m_objCollection with the content read from the form. On any exception, it logs and
        /// rethrows the exception.
        /// </summary>
        public clsStoreContent m_objGetStoreContent()
        {
            clsStoreContent objContent = new clsStoreContent();
            try
            {
                objContent.m_objPatient = m_objCurrentPatient;
                // The content read from the form replaces m_objCollection before the chart items
                // are built. The stamps below therefore use this record's patient ID, anaesthesia
                // ID and dates. A result that is not a clsAnaesthesiaRecord throws here.
                m_objCollection = (clsAnaesthesiaRecord)m_objGetContentFromGUI();
                objContent.m_objRecord = m_objCollection;
                objContent.m_objSetting = m_objSetting;
                objContent.m_objRoom = m_objCurrentRoom;

                objContent.m_objDevice = m_objCurrentMonitor;
                objContent.m_strEmployeeID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;

                objContent.m_lstAerateParam = m_ArdAnaesthesiaRecord.m_lstGetAerateParam();
                //将尿量的值传递出去，保存到数据库里面
                List<clsCollectionUrineItem> lstUrineOrg = m_ArdAnaesthesiaRecord.m_lstGetUrine();
                // Each urine item is assigned into a new clsCollectionUrine list sized to the
                // source count.
                objContent.m_lstUrine = new List<clsCollectionUrine>(lstUrineOrg.Count);
                foreach (clsCollectionUrineItem coItem in lstUrineOrg)
                {
                    clsCollectionUrine co = coItem;
                    objContent.m_lstUrine.Add(co);
                }
                objContent.m_lstLifeParam = m_ArdAnaesthesiaRecord.m_lstGetLifeParam();
                // Each life-parameter value is stamped in place with the record keys, the current
                // monitor's device ID, status "0" and the current employee as modifier.
                foreach (clsAna_CollectionEqpParamValue value in objContent.m_lstLifeParam)
                {
                    value.m_strInPatientID = m_objCollection.m_strInPatientID;
                    value.m_intAnaesthesiaID = m_objCollection.m_intAnaesthesiaID;
                    value.m_strMonitorID = m_objCurrentMonitor.m_strDeviceID;
                    value.m_strStatus = "0";
                    value.m_dtmInPatientDate = m_objCollection.m_dtmInPatientDate;
                    value.m_dtmOpenDate = m_objCollection.m_dtmOpenDate;
                    value.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                }
                #region "药品"
                List<clsAnaSingleDrugInfo> lstDrugOrg = m_ArdAnaesthesiaRecord.m_lstGetSingle();
                objContent.m_lstSingle = new List<clsAna_Collection_DrugContentValue>(lstDrugOrg.Count);
                foreach (clsAnaSingleDrugInfo single in lstDrugOrg)
                {
                    clsAna_Collection_DrugContentValue value = new clsAna_Collection_DrugContentValue();
                    value.m_strAddDrugDate = single.strAddDrugDate;
                    // Single, continuous and liquid entries all use
                    // clsAna_Collection_DrugContentValue. Their flag, "0", "1" or "2", tells them
                    // apart. Single entries do not set a drug name, while continuous entries do.
                    value.m_strDrugFlag = "0";
                    value.m_strQuantity = single.fltQuantity.ToString();
                    value.m_strDrug_ID = single.m_strID;
                    value.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                    // The operate time is written as "yyyy-MM-dd HH:mm:ss". The open and
                    // in-patient dates below use DateTime.ToString(), which follows the current
                    // culture's format.
                    value.m_strOperate_Date = single.m_DtmOperateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    value.m_strStatus = "0";
                    // The modify date is copied from the add-drug date, not taken from the current
                    // time.
                    value.m_strModifyDate = single.strAddDrugDate;
                    value.m_strDescXML = single.strDescXML;
                    value.m_strOpenDate = m_objCollection.m_dtmOpenDate.ToString();
                    value.m_strInPatientDate = m_objCollection.m_dtmInPatientDate.ToString();
                    value.m_strInPatientID = m_objCollection.m_strInPatientID;
                    objContent.m_lstSingle.Add(value);
                }
                List<clsAnaContinueDrugInfo> lstDrugContinueOrg = m_ArdAnaesthesiaRecord.m_lstGetContinuous();
                objContent.m_lstContinuous = new List<clsAna_Collection_DrugContentValue>(lstDrugContinueOrg.Count);
                foreach (clsAnaContinueDrugInfo single in lstDrugContinueOrg)
                {
                    clsAna_Collection_DrugContentValue value = new clsAna_Collection_DrugContentValue();
                    value.m_strAddDrugDate = single.strAddDrugDate;
                    value.m_strDrugFlag = "1";
                    value.m_strQuantity = single.fltQuantity.ToString();
                    value.m_strDrug_ID = single.m_strID;
                    value.m_strDrugName = single.m_strName;
                    value.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                    value.m_strOperate_Date = single.m_DtmOperateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    value.m_strStatus = "0";
                    value.m_strModifyDate = single.strAddDrugDate;
                    value.m_strOpenDate = m_objCollection.m_dtmOpenDate.ToString();
                    value.m_strInPatientDate = m_objCollection.m_dtmInPatientDate.ToString();
                    value.m_strInPatientID = m_objCollection.m_strInPatientID;
                    value.m_strDescXML = single.strDescXML;
                    objContent.m_lstContinuous.Add(value);
                }
                List<clsAnaSupplyLiquidInfo> lstLiquidOrg = m_ArdAnaesthesiaRecord.m_lstGetLiquid();
                objContent.m_lstLiquid = new List<clsAna_Collection_DrugContentValue>(lstLiquidOrg.Count);
                foreach (clsAnaSupplyLiquidInfo liquid in lstLiquidOrg)
                {
                    clsAna_Collection_DrugContentValue value = new clsAna_Collection_DrugContentValue();
                    value.m_strOpenDate = m_objCollection.m_dtmOpenDate.ToString();
                    value.m_strInPatientDate = m_objCollection.m_dtmInPatientDate.ToString();
                    value.m_strInPatientID = m_objCollection.m_strInPatientID;
                    value.m_strAddDrugDate = liquid.strAddDrugDate;
                    value.m_strModifyDate = liquid.strAddDrugDate;
                    value.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                    // Liquids are stored with drug flag "2" in the same value type as the drugs.
                    value.m_strDrugFlag = "2";
                    value.m_strQuantity = liquid.fltQuantity.ToString();
                    value.m_strDrug_ID = liquid.m_strID;
                    value.m_strOperate_Date = liquid.m_DtmOperateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    value.m_strStatus = "0";
                    value.m_strDescXML = liquid.strDescXML;
                    objContent.m_lstLiquid.Add(value);
                }
                List<clsAnaEventInfo> lstEventOrg = m_ArdAnaesthesiaRecord.m_lstGetEvent();
                objContent.m_lstEvent = new List<clsAna_Collection_EventContentValue>(lstEventOrg.Count);
                foreach (clsAnaEventInfo evt in lstEventOrg)
                {
                    clsAna_Collection_EventContentValue value = new clsAna_Collection_EventContentValue();
                    value.m_strInPatientID = m_objCollection.m_strInPatientID;
                    // Event rows format the in-patient and open dates explicitly as "yyyy-MM-dd
                    // HH:mm:ss", but the event date and operate date use the culture-dependent
                    // default.
                    value.m_strInPatientDate = m_objCollection.m_dtmInPatientDate.ToString("yyyy-MM-dd HH:mm:ss");
                    value.m_strOpenDate = m_objCollection.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss");
                    value.m_strEventDate = evt.m_dtmEventDate.ToString();
                    value.m_strEvent_ID = evt.m_strID;
                    value.m_strEventDesc = evt.m_strName;
                    value.m_imgEventImage = evt.m_imgEventSymbol;
                    value.m_imgEventImageSmall = evt.m_imgEventSymbolSmall;
                    value.m_strOperate_Date = evt.m_DtmOperateTime.ToString();
                    value.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                    // The modify date is the event date string itself.
                    value.m_strModifyDate = value.m_strEventDate;
                    value.m_strEventFlag = evt.m_strEventFlag;
                    objContent.m_lstEvent.Add(value);
                }
                #endregion
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(ex, false);
                // The exception is logged and then rethrown with its original stack, so the caller
                // gets no partly filled store object.
                throw;
            }
            return objContent;
        }
        #endregion
    }
}
