/*
 * Domain layer for anaesthesia records used by the doctor GUI. Each public method either builds
 * value objects or passes its arguments straight to a service proxy from clsServiceProxyFactory,
 * then hands the service's long status code back to the caller. The collection methods turn
 * monitor readings into clsAna_CollectionEqpParamValue rows stamped with the logged-in employee's
 * ID. The read methods merge time-windowed monitor rows with all manual rows into one array.
 * Several methods first test clsDBConnectionManager.IsDBAvailable and return a fixed code without
 * calling out, so callers must treat 0 or 1 from those paths as an offline result rather than a
 * saved change.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Base.Interface;
using jalmeDor.Pub.Utility;
using System.Xml;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 麻醉领域实现类
    /// </summary>
    public class clsAnaesthesiaRecordDomain : clsRecordDomain
    {
        #region 获取采集记录列表

        /// <summary>
        /// Fills p_lstRecord with the records the record service matches for the SQL condition
        /// text, its parameter list and the start and end times. When the database is unavailable,
        /// or the call throws and the exception is logged, the method returns 0 and p_lstRecord
        /// stays null.
        /// </summary>
        public long m_lngGetCollectionRecordList(out clsAnaesthesiaRecord[] p_lstRecord, string p_strSqlCase, List<object> p_lstParam, DateTime p_dtmStart, DateTime p_dtmEnd)
        {
            long lngRes = 0;
            p_lstRecord = null;

            // Offline mode returns 0 without contacting the service. A caught failure below also
            // returns 0, so callers cannot tell the two cases apart by the code alone.
            if (!clsDBConnectionManager.IsDBAvailable)
            {
                return 0;
            }

            try
            {
                Inf_clsAnaesthesiaRecordSvc clssvcAnaRecord = 
                    clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();
                // Every service call in this class passes the current hjalriria's ID, so all reads
                // and writes are scoped to that hjalriria.
                lngRes = clssvcAnaRecord.m_lngGetAnaesthesiaRecordList(out p_lstRecord, p_strSqlCase, p_lstParam, p_dtmStart, p_dtmEnd, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception err)
            {
                // The exception is logged and not rethrown, so lngRes keeps its initial 0.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(err);
            }
            return lngRes;
        }
        #endregion

        #region 结束采集
        /// <summary>
        ///<para>功能摘要:</para>结束采集
        ///</summary>
        public long m_lngEndCollectionDomain(clsAnaesthesiaRecord p_objAnaContent)
        {
            // A null record gives -1 before any database check. An unavailable database gives 0.
            // Otherwise the modify service's result is returned, or 0 if proxy creation or the
            // call throws.
            if (p_objAnaContent == null)
                return -1;

            // 当检测为数据库无效时,直接结束
            long lngRes = 0;
            if (!clsDBConnectionManager.IsDBAvailable)
            {
                // 直接退出
                return 0;
            }

            try
            {
                // Any exception from creating the proxy or from the call is logged by the catch
                // below, and the method then returns 0.
                Inf_clsAnaesthesiaRecordModifySvc clsSvcRecordAdd = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordModifySvc>();
                lngRes = clsSvcRecordAdd.m_lngEndCollectionServiceByVO(p_objAnaContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(err);
            }

            return lngRes;
        }
        #endregion

        #region 添加采集参数

        /*Description:Monitor过来参数
         */
        public long m_lngAddCollectionParam(clsEquipmentParamInfo[] p_objICUParameterInfo, clsParamSetting p_objCollectSetting, string p_strMonitorID)
        {

            // This path has no database-availability check and no catch, so a null input array or
            // a service exception reaches the caller directly. An empty array sends an empty row
            // array to the service.
            int intParamCount = p_objICUParameterInfo.Length;
            clsAna_CollectionEqpParamValue[] clsEventKeyValueLogarr = new clsAna_CollectionEqpParamValue[intParamCount];

            // The employee ID is read once and written as the modifying user on every row.
            string m_strAccID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;

            for (int i = 0; i < intParamCount; i++)
            {
                clsEventKeyValueLogarr[i] = new clsAna_CollectionEqpParamValue();

                // Each reading becomes the row at the same index. The float value is stored as
                // text through ToString, which follows the current culture's number format.
                clsEventKeyValueLogarr[i].m_strParamID = p_objICUParameterInfo[i].strParameterID;
                clsEventKeyValueLogarr[i].m_strParamValue = p_objICUParameterInfo[i].fltVaule.ToString();

                // Status "0" marks live rows. The delete and update methods below write "1" on
                // rows being removed or replaced.
                clsEventKeyValueLogarr[i].m_strStatus = "0";
                clsEventKeyValueLogarr[i].m_strModifyUserID = m_strAccID;
                clsEventKeyValueLogarr[i].m_dtmParamDate = p_objICUParameterInfo[i].m_dtmParamTime;
                clsEventKeyValueLogarr[i].m_dtmOperateDate = p_objICUParameterInfo[i].m_dtmOperateTime;
                clsEventKeyValueLogarr[i].m_dtmOperateDate = p_objICUParameterInfo[i].m_dtmOperateTime;
                // Every row carries the monitor ID argument, so all readings of one call are
                // attributed to one monitor. No anaesthesia ID is set on these rows; the manual
                // variant copies it from p_objCollectSetting.
                clsEventKeyValueLogarr[i].m_strMonitorID = p_strMonitorID;

            }

            // The collection setting travels alongside the rows, so the service receives the
            // record context separately from the readings themselves.
            Inf_clsAnaesthesiaRecordModifySvc clssvcAnaRecord = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordModifySvc>();
            long lngRes = clssvcAnaRecord.m_lngAddCollectionParamService(clsEventKeyValueLogarr, p_objCollectSetting, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /*Description:Monitor手工采集的参数
        */
        public long m_lngAddCollectionParam_Manual(clsEquipmentParamInfo[] p_objICUParameterInfo, clsParamSetting p_objCollectSetting, string p_strMonitorID)
        {

            // Offline mode returns 0 before any row is built, and this method keeps no copy of the
            // readings.
            if (!clsDBConnectionManager.IsDBAvailable)
            {
                return 0;
            }

            // A null p_objICUParameterInfo throws here, because the null check above covers only
            // the database state.
            int intParamCount = p_objICUParameterInfo.Length;
            clsAna_CollectionEqpParamValue[] clsEventKeyValueLogarr = new clsAna_CollectionEqpParamValue[intParamCount];

            string m_strAccID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;

            for (int i = 0; i < intParamCount; i++)
            {
                clsEventKeyValueLogarr[i] = new clsAna_CollectionEqpParamValue();

                clsEventKeyValueLogarr[i].m_strParamID = p_objICUParameterInfo[i].strParameterID;
                clsEventKeyValueLogarr[i].m_strParamValue = p_objICUParameterInfo[i].fltVaule.ToString();

                clsEventKeyValueLogarr[i].m_strStatus = "0";
                clsEventKeyValueLogarr[i].m_strModifyUserID = m_strAccID;
                // Tying each manual row to the anaesthesia record matters for reading it back.
                // m_lngGetCollectionParamRecord later fetches manual values by that same
                // anaesthesia ID.
                clsEventKeyValueLogarr[i].m_intAnaesthesiaID = p_objCollectSetting.m_intAnaesthesiaID;
                clsEventKeyValueLogarr[i].m_dtmParamDate = p_objICUParameterInfo[i].m_dtmParamTime;
                clsEventKeyValueLogarr[i].m_dtmOperateDate = p_objICUParameterInfo[i].m_dtmOperateTime;
                clsEventKeyValueLogarr[i].m_dtmOperateDate = p_objICUParameterInfo[i].m_dtmOperateTime;
                clsEventKeyValueLogarr[i].m_strMonitorID = p_strMonitorID;
            }

            long lngRes = 0;
            // The empty catch discards any exception, so a failed save returns 0 and leaves no log
            // entry.
            try 
            {
                Inf_clsAnaesthesiaRecordModifySvc clssvcAnaRecord = 
                    clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordModifySvc>();
                // The manual rows go to a different service method than the monitor rows in
                // m_lngAddCollectionParam, although the rows are built the same way.
                lngRes = clssvcAnaRecord.m_lngAddMonitorParam_Manual(clsEventKeyValueLogarr, p_objCollectSetting, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch
            {
            }

            return lngRes;
        }
        #endregion

        /// <summary>
        /// These three fields hold the last values parsed by m_mthGetParamValue. They are shared
        /// instance state, so each call overwrites the previous reading.
        /// </summary>
        public float m_fltHR;
        public float m_fltPluse;
        public float m_fltSpO2;
        /// <summary>
        /// The parsed document and its root element are kept as fields after the call returns and
        /// are replaced on the next call.
        /// </summary>
        private XmlDocument m_xmlDoc;
        private XmlElement m_xmlEle;
        /// <summary>
        /// Reads the HR, PLUSE and SpO2 attributes of the root element of p_strParamXml. For
        /// example, a root element with HR="72" PLUSE="70" SpO2="98" sets the three fields to 72,
        /// 70 and 98.
        /// </summary>
        public void m_mthGetParamValue(string p_strParamXml)
        {
            m_xmlDoc = new XmlDocument();
            // Setting the resolver to null stops LoadXml from fetching any external DTD or entity
            // that the text refers to.
            m_xmlDoc.XmlResolver = null;
            m_xmlDoc.LoadXml(p_strParamXml);
            m_xmlEle = m_xmlDoc.DocumentElement;
            // A missing attribute makes the indexer return null, and reading .Value then throws
            // NullReferenceException. Non-numeric text makes Convert.ToSingle throw
            // FormatException under the current culture. Any field assigned before the failing
            // line keeps its new value.
            m_fltHR = Convert.ToSingle(m_xmlEle.Attributes["HR"].Value);
            m_fltPluse = Convert.ToSingle(m_xmlEle.Attributes["PLUSE"].Value);
            m_fltSpO2 = Convert.ToSingle(m_xmlEle.Attributes["SpO2"].Value);
        }

        #region 更新首打印时间

        /// <summary>
        ///<para>功能摘要:</para>更新首打印时间
        ///</summary>
        public long m_lngUpdateFirstPrintDate(string p_strInPatientID, string p_strInPatientDate,  string p_strOpenDate,DateTime p_dtmFirstPrintDate)
        {
            return 0;
        }


        #endregion

        #region 事件模块

        public void m_mthAddAnaEventDomain()
        {
        }

        #endregion

        #region 获取心电参数信息

        /*Description:获取心电参数信息
         */
        public long m_lngGetCollectionParamRecord(
            clsParamSetting p_objCollectSetting,
            string[] p_strParamIDArr,
            int p_intIntervalSeconds,
            out clsAna_CollectionEqpParamValue[] p_objAnaCollectionParam,
            bool p_blnIsHistory)
        {
            // Returns the record's monitor readings merged with all of its manual readings, with
            // the return code fixed at 1. The service return codes are not examined, and a null
            // result from either call counts as empty.
            clsAna_CollectionEqpParamValue[] arrMonitorParams = null;

            Inf_clsAnaesthesiaRecordSvc clssvcAnaRecord =
                   clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();
            // The sampling interval is passed through unchanged. The filter argument is null, so
            // p_strParamIDArr does not narrow the query.
            clssvcAnaRecord.m_lngGetMonitorParams(
                p_objCollectSetting.m_intAnaesthesiaID,
                p_objCollectSetting.m_dtmCreateDate.AddMinutes(-1), //当前时间起始，多开始1分钟。以便本函数的下一次调用时起始采集时间少1分钟。否则存在采集漏数据的情况。
                DateTime.Now.AddMinutes(3), /*clsSystemTime.m_dtmNow 此时间已经后退了3分钟，因此此处加上3分种
                                             * 由于原句写在DLL中不便于修改。考虑到改动较大，故在子句中加。
                                             */
                p_intIntervalSeconds,
                null,
                out arrMonitorParams,
                p_blnIsHistory,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                );
            // A null result becomes an empty array so that the length arithmetic below works.
            if (arrMonitorParams == null)
            {
                arrMonitorParams = new clsAna_CollectionEqpParamValue[0];
            }

            // 加上采集到的手动参数
            clsAna_CollectionEqpParamValue[] arrManulParams;
            // Manual readings are fetched by anaesthesia ID alone, with no time window. Every
            // manual value of the record is therefore appended, whatever the monitor window was.
            clssvcAnaRecord.m_lngGetMonitorParams_Manual(p_objCollectSetting.m_intAnaesthesiaID,
                                                         null,
                                                         out arrManulParams,
                                                         clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (arrManulParams == null)
            {
                arrManulParams = new clsAna_CollectionEqpParamValue[0];
            }
            // Monitor rows come first. With 3 monitor rows and 2 manual rows the result has length
            // 5: monitor rows at indices 0 to 2 and manual rows at 3 and 4. Nothing is sorted or
            // de-duplicated.
            clsAna_CollectionEqpParamValue[] arr = new clsAna_CollectionEqpParamValue[arrMonitorParams.Length + arrManulParams.Length];
            for (int i = 0; i < arrMonitorParams.Length; i++)
            {
                arr[i] = arrMonitorParams[i];
            }
            for (int i = 0; i < arrManulParams.Length; i++)
            {
                arr[i + arrMonitorParams.Length] = arrManulParams[i];
            }

            p_objAnaCollectionParam = arr;
            return 1;
        }

        /*Description:按各记录时段获取心电参数信息
         */
        public long m_lngGetCollectionParamRecord(
            clsParamSetting p_objCollectSetting,
            string[] p_strParamIDArr,
            int p_intIntervalSeconds,
            out clsAna_CollectionEqpParamValue[] p_objAnaCollectionParam,
            List<clsEmergencyRecord> p_lstEmergency,
            bool p_blnIsNewRecord)
        {
            // Performs the same merge as the overload above, but runs the monitor query once per
            // emergency segment. Each query uses that segment's own start, end and RecordInterval,
            // so different stretches of the record can be sampled at different rates.
            clsAna_CollectionEqpParamValue[] arrCollectionEquParam = null;
            List<clsAna_CollectionEqpParamValue> lstCollectionEqpParamValue = new List<clsAna_CollectionEqpParamValue>();
            Inf_clsAnaesthesiaRecordSvc clssvcAnaRecord =
                   clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();
            // An empty p_lstEmergency yields only manual readings, and a null list throws on
            // Count.
            for (int i = 0; i < p_lstEmergency.Count; i++)
            {
                DateTime dtmStart;
                // Only the first segment starts one minute early. For segments 10:00–10:30 and
                // 10:30–11:00 the queries cover 09:59–10:30 and 10:30–11:00.
                if (i == 0)
                {
                    dtmStart = p_lstEmergency[i].StartDate.AddMinutes(-1);
                }
                else
                {
                    dtmStart = p_lstEmergency[i].StartDate;
                }
                // p_blnIsNewRecord is passed in the same argument position that the overload above
                // fills with p_blnIsHistory.
                clssvcAnaRecord.m_lngGetMonitorParams(
                    p_objCollectSetting.m_intAnaesthesiaID,
                    dtmStart,
                    p_lstEmergency[i].EndDate,
                    p_lstEmergency[i].RecordInterval,
                    null,
                    out arrCollectionEquParam,
                    p_blnIsNewRecord,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    );
                // The out variable is reused across iterations, so it is reset to an empty array
                // whenever a segment returns null.
                if (arrCollectionEquParam == null)
                {
                    arrCollectionEquParam = new clsAna_CollectionEqpParamValue[0];
                }
                // Segment results are appended in list order, so the output follows the order of
                // p_lstEmergency rather than any time sort.
                for (int j = 0; j < arrCollectionEquParam.Length; j++)
                {
                    lstCollectionEqpParamValue.Add(arrCollectionEquParam[j]);
                }
            }

            // 加上采集到的手动参数
            clsAna_CollectionEqpParamValue[] arrManulParams;
            clssvcAnaRecord.m_lngGetMonitorParams_Manual(p_objCollectSetting.m_intAnaesthesiaID,
                                                         null,
                                                         out arrManulParams,
                                                         clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (arrManulParams == null)
            {
                arrManulParams = new clsAna_CollectionEqpParamValue[0];
            }
            // The final layout is all segment rows followed by all manual rows. The method returns
            // 1 whatever the service calls reported.
            clsAna_CollectionEqpParamValue[] arr = new clsAna_CollectionEqpParamValue[lstCollectionEqpParamValue.Count + arrManulParams.Length];
            for (int i = 0; i < lstCollectionEqpParamValue.Count; i++)
            {
                arr[i] = lstCollectionEqpParamValue[i];
            }
            for (int i = 0; i < arrManulParams.Length; i++)
            {
                arr[i + lstCollectionEqpParamValue.Count] = arrManulParams[i];
            }

            p_objAnaCollectionParam = arr;
            return 1;
        }

        #region 设置默认参数集合
        /// <summary>
        /// Wraps the room ID in a clsOperationRoom and returns the equipment parameters that the
        /// room query service lists for it. Nothing is stored on this object; the result comes back
        /// only through p_objEmpArr.
        /// </summary>
        public long m_lngSetDefaultSelectedParams(string p_strRoomID, out clsEquipmentParameter[] p_objEmpArr)
        {
            clsOperationRoom p_objRoom = new clsOperationRoom();
            p_objRoom.m_strRoomID = p_strRoomID;

            Inf_clsOPRoomQuerySvc op = clsServiceProxyFactory.Create<Inf_clsOPRoomQuerySvc>();
            return op.m_lngGetEquipmentParameters(out p_objEmpArr, p_objRoom, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
        #endregion

        #region 根据病人年龄得到气体标准名称和值

        /// <summary>
        ///<para>功能摘要:</para>根据病人年龄得到气体标准名称和值
        /// <para>参数说明:</para>
        /// <para>p_intAge</para>病人年龄
        /// <para>p_objValue</para>中间结果
        ///</summary>
        public long m_lngGetGasInfoByPatient(int p_intAge, out clsAnaGasValue p_objValue)
        {
            // Negative ages return -1 with a null value before any service call. Age 0 and every
            // positive age go on to the gas control service.
            p_objValue = null;

            if (p_intAge < 0)
            {
                return -1;
            }

            Inf_clsAnaGasControlService clssvcSaveData = clsServiceProxyFactory.Create<Inf_clsAnaGasControlService>();
            return clssvcSaveData.m_lngGetGasInfoByPatient(p_intAge, out p_objValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 删除和更新采集参数

        /// <summary>
        ///<para>功能摘要:删除采集参数</para>
        ///</summary>
        public long m_lngDeleteMonitorParamCollection(clsParamValueArg[] p_objParamArr, clsParamSetting p_objCollectSetting)
        {
            // A null or empty array, or a missing setting, returns -1 without contacting the
            // service.
            if (p_objParamArr == null || p_objParamArr.Length == 0 || p_objCollectSetting == null)
            {
                return -1;
            }

            // One deletion row is built per input value. It copies the value's ID, number, time,
            // description and operate time, plus the record identity from p_objCollectSetting.
            clsAna_CollectionEqpParamValue[] arrAna_CollectionEquipmentParamRecord = new clsAna_CollectionEqpParamValue[p_objParamArr.Length];

            Inf_clsCollectionParamService clssvcAnaResultRecord = clsServiceProxyFactory.Create<Inf_clsCollectionParamService>();

            string m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;

            for (int j = 0; j < p_objParamArr.Length; j++)
            {
                arrAna_CollectionEquipmentParamRecord[j] = new clsAna_CollectionEqpParamValue();

                arrAna_CollectionEquipmentParamRecord[j].m_intAnaesthesiaID = p_objCollectSetting.m_intAnaesthesiaID;
                // Trim is called on m_strInPatientID, so a null inpatient ID throws here.
                arrAna_CollectionEquipmentParamRecord[j].m_strInPatientID = p_objCollectSetting.m_strInPatientID.Trim();
                arrAna_CollectionEquipmentParamRecord[j].m_dtmInPatientDate = p_objCollectSetting.m_dtmInPatientDate;
                arrAna_CollectionEquipmentParamRecord[j].m_dtmOpenDate = p_objCollectSetting.m_dtmOpenDate;
                arrAna_CollectionEquipmentParamRecord[j].m_strModifyUserID = m_strModifyUserID;
                // Status "1" is written on rows passed for deletion, while rows created by the add
                // methods carry "0".
                arrAna_CollectionEquipmentParamRecord[j].m_strStatus = "1";

                arrAna_CollectionEquipmentParamRecord[j].m_strParamValue = p_objParamArr[j].m_fltValue.ToString();
                // m_objParamID and m_strParamString are both turned into text with ToString, so a
                // null value in either throws.
                arrAna_CollectionEquipmentParamRecord[j].m_strParamID = p_objParamArr[j].m_objParamID.ToString();

                arrAna_CollectionEquipmentParamRecord[j].m_dtmParamDate = p_objParamArr[j].m_dtmParamTime;
                arrAna_CollectionEquipmentParamRecord[j].m_strParamChineseDesc = p_objParamArr[j].m_strParamString.ToString();
                arrAna_CollectionEquipmentParamRecord[j].m_dtmOperateDate = p_objParamArr[j].m_dtmOperateTime;
                // The modify time comes from the local clock at the moment each row is built.
                arrAna_CollectionEquipmentParamRecord[j].m_dtmModifyDate = DateTime.Now;

            }

            return clssvcAnaResultRecord.m_lngDeleteParamRecordCollection(arrAna_CollectionEquipmentParamRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        ///<para>功能摘要:更新采集参数</para>
        ///</summary>
        public long m_lngUpdateMonitorParamCollection(clsParamValueArg[] p_objParamArr, clsParamSetting p_objCollectSetting, float[] p_fltNewParamValueArr, string[] p_strNewParamTimeArr, string p_strMonitorID)
        {
            if (p_objParamArr == null || p_objParamArr.Length == 0 || p_objCollectSetting == null)
            {
                return -1;
            }
            // New values and new times must both be present and equally long. Each must also hold
            // at least p_objParamArr.Length entries, because the second loop reads both by
            // position up to that count.
            if (!(p_fltNewParamValueArr != null && p_strNewParamTimeArr != null && p_fltNewParamValueArr.Length == p_strNewParamTimeArr.Length))
            {
                return -1;
            }
            // This first array describes the existing rows and stamps them with status "1". The
            // second array, built below, carries the replacement rows with status "0". Both are
            // sent to the service in the same order.
            clsAna_CollectionEqpParamValue[] arrAna_CollectionEquipmentParamRecord = new clsAna_CollectionEqpParamValue[p_objParamArr.Length];

            Inf_clsCollectionParamService clssvcAnaResultRecord = clsServiceProxyFactory.Create<Inf_clsCollectionParamService>();

            string m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            // Replacement rows take clsSystemTime.m_dtmNow as their modify time, while the old
            // rows use DateTime.Now, so the two stamps can differ.
            DateTime dtmNow = clsSystemTime.m_dtmNow;

            for (int j = 0; j < p_objParamArr.Length; j++)
            {
                arrAna_CollectionEquipmentParamRecord[j] = new clsAna_CollectionEqpParamValue();

                arrAna_CollectionEquipmentParamRecord[j].m_strInPatientID = p_objCollectSetting.m_strInPatientID.Trim();
                arrAna_CollectionEquipmentParamRecord[j].m_dtmInPatientDate = p_objCollectSetting.m_dtmInPatientDate;
                arrAna_CollectionEquipmentParamRecord[j].m_dtmOpenDate = p_objCollectSetting.m_dtmOpenDate;
                arrAna_CollectionEquipmentParamRecord[j].m_strModifyUserID = m_strModifyUserID;
                arrAna_CollectionEquipmentParamRecord[j].m_strStatus = "1";

                arrAna_CollectionEquipmentParamRecord[j].m_strParamValue = p_objParamArr[j].m_fltValue.ToString();
                arrAna_CollectionEquipmentParamRecord[j].m_strParamID = p_objParamArr[j].m_objParamID.ToString();

                arrAna_CollectionEquipmentParamRecord[j].m_dtmParamDate = p_objParamArr[j].m_dtmParamTime;
                arrAna_CollectionEquipmentParamRecord[j].m_strParamChineseDesc = p_objParamArr[j].m_strParamString.ToString();
                arrAna_CollectionEquipmentParamRecord[j].m_dtmOperateDate = p_objParamArr[j].m_dtmOperateTime;
                arrAna_CollectionEquipmentParamRecord[j].m_dtmModifyDate = DateTime.Now;
                arrAna_CollectionEquipmentParamRecord[j].m_intAnaesthesiaID = p_objCollectSetting.m_intAnaesthesiaID;

            }

            // Each replacement row keeps the old row's parameter ID, description and operate time.
            // It takes its value and time from the new arrays at the same index, and also gets the
            // monitor ID argument.
            clsAna_CollectionEqpParamValue[] arrAna_CollectionEquipmentParamRecordNew = new clsAna_CollectionEqpParamValue[p_objParamArr.Length];

            for (int j = 0; j < arrAna_CollectionEquipmentParamRecordNew.Length; j++)
            {
                arrAna_CollectionEquipmentParamRecordNew[j] = new clsAna_CollectionEqpParamValue();

                arrAna_CollectionEquipmentParamRecordNew[j].m_strInPatientID = p_objCollectSetting.m_strInPatientID.Trim();
                arrAna_CollectionEquipmentParamRecordNew[j].m_dtmInPatientDate = p_objCollectSetting.m_dtmInPatientDate;
                arrAna_CollectionEquipmentParamRecordNew[j].m_dtmOpenDate = p_objCollectSetting.m_dtmOpenDate;

                arrAna_CollectionEquipmentParamRecordNew[j].m_strModifyUserID = m_strModifyUserID;
                arrAna_CollectionEquipmentParamRecordNew[j].m_strStatus = "0";

                arrAna_CollectionEquipmentParamRecordNew[j].m_strParamValue = p_fltNewParamValueArr[j].ToString();
                arrAna_CollectionEquipmentParamRecordNew[j].m_strParamID = p_objParamArr[j].m_objParamID.ToString();

                // DateTime.Parse reads the text with the current culture and throws
                // FormatException on text it cannot read. That happens before the service is
                // called, so nothing is sent.
                arrAna_CollectionEquipmentParamRecordNew[j].m_dtmParamDate = DateTime.Parse(p_strNewParamTimeArr[j]);
                arrAna_CollectionEquipmentParamRecordNew[j].m_strParamChineseDesc = p_objParamArr[j].m_strParamString.ToString();
                arrAna_CollectionEquipmentParamRecordNew[j].m_dtmOperateDate = p_objParamArr[j].m_dtmOperateTime;
                arrAna_CollectionEquipmentParamRecordNew[j].m_dtmModifyDate = dtmNow;
                arrAna_CollectionEquipmentParamRecordNew[j].m_strMonitorID = p_strMonitorID;
                arrAna_CollectionEquipmentParamRecordNew[j].m_intAnaesthesiaID = p_objCollectSetting.m_intAnaesthesiaID;
            }

            return clssvcAnaResultRecord.m_lngUpdateParamRecordCollection(arrAna_CollectionEquipmentParamRecord, arrAna_CollectionEquipmentParamRecordNew, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #endregion

        #region IAnaesthesiaRecord 成员
        /// <summary>
        ///<para>功能摘要:得到麻醉记录单</para>
        ///</summary>
        public long m_lngGetAnaRecordContentDomain(clsParamSetting p_objCollectSetting
                                                    , out clsAnaesthesiaRecord p_objCollection)
        {
            // Loads the record by the patient ID and open date in p_objCollectSetting. If the
            // service returns some other clsRecordContentBase subtype, the as cast leaves
            // p_objCollection null while the service code is still returned.
            p_objCollection = null;

            Inf_clsAnaesthesiaRecordSvc clsRecordSvcRelationMember = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();

            clsRecordContentBase objCollection = null;
            long lngRes = clsRecordSvcRelationMember.m_lngGetRecordContentByPatientID(
                p_objCollectSetting.m_strPatientID,
                p_objCollectSetting.m_dtmOpenDate,
                out objCollection,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            p_objCollection = objCollection as clsAnaesthesiaRecord;

            return lngRes;
        }
        #endregion

        #region 采集生命体征跳到麻醉记录前根据当前病人参数选择默认参数

        /// <summary>
        ///<para>功能摘要:
        ///删除默认项
        ///</para>
        ///</summary>
        public void m_lngDelDomain(string p_strCurrentMonitorID, string p_strParamID)
        {
            // Removes the parameter from the monitor's default set. The service result is dropped
            // because the method returns void.
            Inf_clsAnaesthesiaRecordModifySvc clssvcAnaRecord =
                clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordModifySvc>();
            clssvcAnaRecord.m_lngDelMonitorParamSetting(p_strCurrentMonitorID, p_strParamID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        ///<para>功能摘要:
        ///判断是否为默认项
        ///</para>
        ///</summary>
        public bool m_blnIsInDefaultParamDomain(string p_strCurrentMonitorID, string p_strParamID)
        {
            // Returns the record service's answer on whether the monitor-and-parameter pair is in
            // the default set.
            bool blnRes = false;
            Inf_clsAnaesthesiaRecordSvc clssvcAnaRecord =
                clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();
            blnRes = clssvcAnaRecord.m_blnIsInDefaultParamServ(p_strCurrentMonitorID, p_strParamID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return blnRes;
        }

        /// <summary>
        ///<para>功能摘要:</para>添加默认项
        ///</summary>
        public void m_mthAddToDefaultValueDomain(string p_strCurrentMonitorID, string p_strParamID)
        {
            // Counterpart of m_lngDelDomain that adds the pair to the default set. The service
            // code is likewise dropped.
            Inf_clsAnaesthesiaRecordModifySvc clssvcAnaRecord =
               clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordModifySvc>();
            clssvcAnaRecord.m_lngAddToDefaultValueServ(p_strCurrentMonitorID, p_strParamID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        ///<para>功能摘要:
        ///根据参数ID得到MonitorID
        ///</para>
        ///</summary>
        public string[] m_strGetMonitorIDByParamIDArrDomain(string p_strParam_ID)
        {
            // Collects the Monitor_ID column of every returned row. The result stays null when the
            // table is null, or when the code is not positive and the table has no rows.
            System.Data.DataTable dtbSource = null;
            string[] strMonitorIDArr = null;
            Inf_clsAnaesthesiaRecordSvc clssvcAnaRecord =
             clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();
            long lngRes = clssvcAnaRecord.m_lngGetMonitorIDByParamIDServ(p_strParam_ID, ref dtbSource, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Rows are copied when the table exists and either the code is positive or rows exist.
            // For example, a positive code with an empty table gives an empty array, not null.
            if (dtbSource != null && (lngRes > 0 || dtbSource.Rows.Count > 0))
            {
                strMonitorIDArr = new string[dtbSource.Rows.Count];
                for (int j = 0; j < dtbSource.Rows.Count; j++)
                    strMonitorIDArr[j] = dtbSource.Rows[j]["Monitor_ID"].ToString();
            }
            return strMonitorIDArr;
        }
        /// <summary>
        ///<para>功能摘要:
        ///根据手术室ID得到MonitorID
        ///</para>
        ///<para>需要根据手术室查询到对应的监护设备进行查询</para> 
        ///</summary>
        public string m_strGetMonitorIDByRoomIDDomain(string p_strRoomID)
        {
            // Only the first row's Monitor_ID is used. Null is returned unless the code is
            // positive and the table has at least one row.
            string strMonitorID = null;
            System.Data.DataTable dtbSource = null;
            Inf_clsAnaesthesiaRecordSvc clssvcAnaRecord =
             clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();
            long lngRes = clssvcAnaRecord.m_lngGetMonitorIDByRoomIDServ(p_strRoomID, ref dtbSource,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (lngRes > 0 && dtbSource != null && dtbSource.Rows.Count>0)
                strMonitorID = dtbSource.Rows[0]["Monitor_ID"].ToString();
            return strMonitorID;
        }
        /// <summary>
        ///<para>功能摘要:
        ///根据MonitorID得到DefaultParamID
        ///</para>
        ///</summary>
        public string[] m_strGetDefaultParamByMonitorIDArrDomain(string p_strMonitorID)
        {
            // Here the service code is not checked. Any non-null table yields an array of its
            // Param_ID values, which is empty if the table has no rows; a null table yields null.
            System.Data.DataTable dtbSource = null;
            string[] strPraRoomIDArr = null;
            Inf_clsAnaesthesiaRecordSvc clssvcAnaRecord =
             clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();
            long lngRes = clssvcAnaRecord.m_lngGetDefaultParamByMonitorIDServ(p_strMonitorID, ref dtbSource, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (dtbSource != null)
            {
                strPraRoomIDArr = new string[dtbSource.Rows.Count];
                for (int j = 0; j < dtbSource.Rows.Count; j++)
                    strPraRoomIDArr[j] = dtbSource.Rows[j]["Param_ID"].ToString();
            }
            return strPraRoomIDArr;
        }

        #endregion

        /// <summary>
        ///<para>功能摘要:
        ///添加麻醉记录
        ///</para>
        ///<para>参数说明:</para>
        /// <para>p_objRecordContent:</para>麻醉记录内容
        ///</summary>
        public override long m_lngAddNewRecord(
                                        clsRecordContentBase p_objRecordContent
                                        )
        {
            // Delegates to the base add. The empty catch turns any exception into a return of 0
            // and logs nothing.
            long lngRes = 0;
            try
            {
                lngRes = base.m_lngAddNewRecord(p_objRecordContent);
            }
            catch 
            { }

            return lngRes;
        }

        /// <summary>
        ///<para>功能摘要:
        ///更新麻醉记录
        ///</para>
        ///<para>参数说明:</para>
        /// <para>p_objRecordContent:</para>麻醉记录
        ///</summary>
        public override long m_lngModifyRecord(
            clsRecordContentBase p_objRecordContent
            )
        {
            long lngRes = 0;
            // When the database is unavailable, the base update is skipped and 1 is returned
            // without anything being written.
            if (clsDBConnectionManager.IsDBAvailable == true)
            {
                lngRes = base.m_lngModifyRecord(p_objRecordContent);
            }
            else
            {
                lngRes = 1;
            }
            return lngRes;
        }

        /// <summary>
        ///<para>功能摘要:
        ///通过病人基本信息获得麻醉记录单
        ///</para>
        ///<para>参数说明:</para>
        ///<para>p_strPatientID</para>病人ID
        ///<para>p_dtmOpenDate</para>业务日期
        ///<para>p_objRecordContent:</para> 麻醉记录单内容
        ///</summary>
        public override long m_lngGetRecordContentByPatientID(string p_strPatientID,
                                                    DateTime p_dtmOpenDate,
                                                    out clsRecordContentBase p_objRecordContent)
        {
            // Delegates to the base lookup. Any exception is discarded and 0 is returned.
            p_objRecordContent = null;

            long lngRes = 0;

            try
            {
                lngRes = base.m_lngGetRecordContentByPatientID(p_strPatientID,
                                                                p_dtmOpenDate,
                                                                out p_objRecordContent);
            }
            catch
            { }

            return lngRes;

        }

        #region 获取尿量信息
        /// <summary>
        /// <para>功能摘要:
        /// 获取尿量记录
        /// </para>
        /// <para>参数说明:</para>
        /// <para>p_intID:</para>案例ID
        /// </summary>
        public long m_lngGetUrineInfo(int p_intID,
        out clsCollectionUrine[] objUrines)
        {
            // Forwards the case ID to the urine query service. The initial -1 is always replaced
            // by the service result, or the call throws.
            long lngRes = -1;
            Inf_clsUrineQuerySvc clsSvcSaveData = clsServiceProxyFactory.Create<Inf_clsUrineQuerySvc>();
            lngRes = clsSvcSaveData.m_lngGetUrineInfo(p_intID, out objUrines, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        #endregion

        #region 保存尿量信息
        /// <summary>
        /// <para>功能摘要:
        /// 新增尿量记录
        /// </para>
        /// <para>参数说明:</para>
        /// <para>p_objUrines:</para>尿量信息
        /// </summary>
        public long m_lngAddNew(clsCollectionUrine objUrines)
        {
            // An offline add reports 1 and saves nothing. Modify and delete below have no such
            // check and always call the service.
            if (clsDBConnectionManager.IsDBAvailable)
            {
                long lngRes = -1;

                Inf_clsUrineModifySvc AddNewSvr = clsServiceProxyFactory.Create<Inf_clsUrineModifySvc>();
                lngRes = AddNewSvr.m_lngAddNew(objUrines, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                return lngRes;
            }
            else
            {
                return 1;
            }
        }
        #endregion

        #region 修改尿量信息
        /// <summary>
        /// <para>功能摘要:
        /// 修改尿量记录
        /// </para>
        /// <para>参数说明:</para>
        /// <para>p_objUrines:</para>尿量信息
        /// </summary>
        public long m_lngModify(clsCollectionUrine objUrines)
        {
            long lngRes = -1;


            // Modify and delete both use the urine modify service and return its code unchanged.
            // They have no catch, so service exceptions reach the caller.
            Inf_clsUrineModifySvc ModifySvr = clsServiceProxyFactory.Create<Inf_clsUrineModifySvc>();
            lngRes = ModifySvr.m_lngModify(objUrines, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        #endregion

        #region 删除尿量信息
        /// <summary>
        /// <para>功能摘要:
        /// 删除尿量记录
        /// </para>
        /// <para>参数说明:</para>
        /// <para>p_objUrines:</para>尿量信息
        /// </summary>
        public long m_lngDelete(clsCollectionUrine objUrines)
        {

            long lngRes = -1;

            Inf_clsUrineModifySvc DelSvr = clsServiceProxyFactory.Create<Inf_clsUrineModifySvc>();
            lngRes = DelSvr.m_lngDelete(objUrines, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        #endregion

        #region "获取备血申请信息(连编号)"

        /// <summary>
        /// <para>功能摘要: 查询麻醉预选申请信息单（包括编号）</para>
        /// </summary>
        internal long m_lngQueryApplInfo(clsQueryApplication_VO p_objQueryVO, out System.Data.DataTable p_dtResult)
        {
            // Forwards the query object and returns the service's table through p_dtResult. The
            // columns are defined by the service.
            Inf_clsAnaesthesiaRecordSvc clsSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();

            return clsSvc.m_lngQueryApplInfo(p_objQueryVO, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region "查询ID是否被签收"
        /// <summary>
        /// <para>功能摘要: 根据ID查询备血、手术申请是否已签收</para>
        /// </summary>
        internal long m_lngQueryApplInfoIsHas(string p_objQueryVO, out System.Data.DataTable p_dtResult)
        {
            // The string argument goes straight to the sign-off query, and the result table comes
            // back as the service builds it.
            Inf_clsAnaesthesiaRecordSvc clsSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();

            return clsSvc.m_lngQueryApplInfoIsHas(p_objQueryVO, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region "查询病人信息"
        /// <summary>
        /// <para>功能摘要: 根据病人卡号查询病人信息</para>
        /// </summary>
        public long m_lngQueyPatintInfo(String p_strPatientCard, out clsPatient_VO p_objPatientVO)
        {
            // Looks up the patient by card number. p_objPatientVO holds whatever the service
            // assigns.
            Inf_clsAnaesthesiaRecordSvc clssvcAnaRecord =
                clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();
            long lngRes = clssvcAnaRecord.m_lngQueyPatintInfo(p_strPatientCard, out p_objPatientVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        #endregion

        /// <summary>
        ///<para>功能摘要:根据id获取麻醉记录 </para>
        ///</summary>
        public long m_lngGetRecordContent(int p_intAnaesthesiaID, out clsRecordContentBase p_objRecordContent)
        {
            long lngRes = 0;
            Inf_clsAnaesthesiaRecordSvc clsSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();
            // Fetches a record by anaesthesia ID directly from the record service, without the
            // base-class path that m_lngGetRecordContentByPatientID uses.
            lngRes = clsSvc.m_lngGetRecordContent(p_intAnaesthesiaID, out p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        ///<para>功能摘要: 查询明细 </para>
        ///</summary>
        public long m_lngQueryDeviceInfo(string p_strDeviceID,out clsDevice p_objDeviceInfo)
        {
            long lngRes = 0;
            // p_objDeviceInfo is set to null first, then replaced by the service's value.
            p_objDeviceInfo = null;
            Inf_clsAnaesthesiaRecordSvc clsSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();
            lngRes = clsSvc.m_lngQueryDeviceInfo(p_strDeviceID,out p_objDeviceInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        ///<para>功能摘要: 更新麻醉申请单</para>
        /// </summary>
        public long m_lngUpdateAnaApplInfo(clsOperationRequisition p_objOperationInfoVO)
        {
            Inf_clsAnaesthesiaRecordModifySvc clsSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordModifySvc>();
            // Sends the whole requisition object to the modify service and returns its code.
            return clsSvc.m_lngUpdateAnaApplInfo(p_objOperationInfoVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        ///<para>功能摘要: 更新麻醉申请单作废标记</para>
        /// </summary>
        public long m_lngUpdateApplVoid(int p_intAnaID)
        {
            Inf_clsAnaesthesiaRecordModifySvc clsSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordModifySvc>();
            // Only the anaesthesia ID is sent. The service decides how the void flag is set.
            return clsSvc.m_lngUpdateApplVoid(p_intAnaID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        ///<para>功能摘要:查询手术</para>
        ///</summary>

        internal long m_lngQueryAnaParm( out System.Data.DataTable p_dtResult)
        {
            Inf_clsAnaesthesiaRecordSvc clsSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();
            // Takes no filter, so the table holds whatever rows the service returns.
            return clsSvc.m_lngQueryAnaParm(out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        ///<para>功能摘要: 获取申请血液总量</para>
        /// <para>参数说明:p_intAnaID 麻醉单ID p_decBloodCount 申请血液总量</para>
        ///</summary>

        public long m_lngQueryBloodOut(int p_intAnaID, out decimal p_decBloodCount)
        {
            Inf_clsAnaBloodOutSetQuerySvc clsSvc = clsServiceProxyFactory.Create<Inf_clsAnaBloodOutSetQuerySvc>();
            // The total comes back through p_decBloodCount as the service sets it. The code is
            // returned as-is.
            return clsSvc.m_lngQueryBloodOut(p_intAnaID, out p_decBloodCount, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        ///<para>功能摘要: 更新采集状态：0:正常；1:删除；2:异常状态</para>
        /// </summary>
        public long m_lngUpdateCollectionStatus(int p_intAnaID, int p_intStatus, string p_strOperatorID)
        {
            Inf_clsAnaesthesiaRecordModifySvc clsSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordModifySvc>();
            // The status value is passed through unchecked, so any integer reaches the service
            // along with the operator ID.
            return clsSvc.m_lngUpdateCollectionStatus(p_intAnaID, p_intStatus, p_strOperatorID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        ///<para>功能摘要: 提交麻醉单状态：1:实施状态 2:已完成</para>
        /// </summary>

        public long m_lngCommitAnaAppl(int p_intAnaID, int p_intStatus, string p_strOperatorID)
        {
            Inf_clsAnaesthesiaRecordModifySvc clsSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordModifySvc>();
            // As with the collection status, the status integer and operator ID go to the service
            // without validation.
            return clsSvc.m_lngCommitAnaAppl(p_intAnaID, p_intStatus, p_strOperatorID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #region "编辑心电参数"
        public long m_lngAddNewParamRecord(clsAna_CollectionEqpParamValue p_objParam)
        {
            Inf_clsCollectionParamService clssvcAnaRecord =
                   clsServiceProxyFactory.Create<Inf_clsCollectionParamService>();
            // Adds a single edited reading directly. The employee ID and status stamping that the
            // bulk add methods apply is not done here.
            return clssvcAnaRecord.m_lngAddNewParamRecord(p_objParam, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        /// <summary>
        ///<para>功能摘要: 根据手术室ID和麻醉单ID接送病人</para>
        ///</summary>
        /// <param name="p_strOperationRoomID">手术室ID</param>
        /// <param name="p_intAnaID">麻醉单ID</param>
        /// <returns></returns>
        public long m_lngSendPatient(string p_strOperationRoomID, int p_intAnaID)
        {
            Inf_clsAnaesthesiaRecordModifySvc clsSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordModifySvc>();
            // Passes the room ID and anaesthesia ID to the modify service and returns its code.
            return clsSvc.m_lngSendPatient(p_strOperationRoomID, p_intAnaID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        ///<para>功能摘要: 更新手术开始时间</para>
        ///</summary>
        public long m_lngUpdateOperationStartDate(int p_intAnaID, DateTime p_dateTime)
        {
            Inf_clsAnaesthesiaRecordModifySvc clsSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordModifySvc>();
            // The four time setters differ only in the service method they call. Each passes the
            // anaesthesia ID and the time through unchanged.
            return clsSvc.m_lngUpdateOperationStartDate(p_intAnaID, p_dateTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        ///<para>功能摘要: 更新手术结束时间</para>
        ///</summary>

        public long m_lngUpdateoperationEndDate(int p_intAnaID, DateTime p_dateTime)
        {
            Inf_clsAnaesthesiaRecordModifySvc clsSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordModifySvc>();
            return clsSvc.m_lngUpdateoperationEndDate(p_intAnaID, p_dateTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        ///<para>功能摘要: 更新麻醉开始时间</para>
        ///</summary>
        public long m_lngUpdateAnaStartDate(int p_intAnaID, DateTime p_dtDateTime)
        {
            Inf_clsAnaesthesiaRecordModifySvc clsSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordModifySvc>();
            return clsSvc.m_lngUpdateAnaStartDate(p_intAnaID, p_dtDateTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        ///<para>功能摘要: 更新麻醉结束时间</para>
        ///</summary>
        public long m_lngUpdateAnaEndDate(int p_intAnaID, DateTime p_dtDateTime)
        {
            Inf_clsAnaesthesiaRecordModifySvc clsSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordModifySvc>();
            return clsSvc.m_lngUpdateAnaEndDate(p_intAnaID, p_dtDateTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        ///<para>功能摘要:查询病片信息 </para>
        ///</summary>

        public long m_lngQueryMedicalInfo(int p_intAnaID, out System.Data.DataTable p_dtbPatientInfo, out System.Data.DataTable p_dtResult)
        {
            // Both tables are set to null first, so a failure in proxy creation or in the call
            // leaves callers with null rather than old tables.
            p_dtbPatientInfo = null;
            p_dtResult = null;
            long lngRes = -1;
            Inf_clsAnaesthesiaRecordSvc clsSvc = null;

            try
            {
                clsSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();
                lngRes = clsSvc.m_lngQueryMedicalInfo(p_intAnaID, out p_dtbPatientInfo, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // Failures are logged and reported as -1. Most forwarding methods above have no
                // catch, and the collection methods return 0 on failure.
                lngRes = -1;
                clsLogText objLogTextHandle = new clsLogText();
                objLogTextHandle.LogError("访问中间件（Inf_clsSvc_AnaParamInput_Query）的方法（m_lngGetAnaParamItem）失败。\r\n" + objEx.Message);
                objLogTextHandle = null;
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        ///<para>功能摘要: 查询病人入手术室时间</para>
        /// </summary>
        public long m_lngGetInPatintDate(string p_strInPatientid, out System.DateTime p_dtDateTime,out string p_strRegisterid)
        {
            Inf_clsAnaesthesiaRecordSvc clsSvcAnaRecord =
            clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();
            // The service supplies both the time and the register ID through the out parameters.
            return clsSvcAnaRecord.m_lngGetInPatintDate(p_strInPatientid, out p_dtDateTime, out p_strRegisterid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #region 继承父类
        protected override clsRecordQuerySvc m_objGetQuerySvc()
        {
            return null;
        }

        protected override clsRecordModifySvc m_objGetModifySvc()
        {
            // Overrides the base hook so that each call returns a new
            // clsAnaesthesiaRecordModifySvcCaller.
            return new clsAnaesthesiaRecordModifySvcCaller();
        }
        #endregion
    }
}
