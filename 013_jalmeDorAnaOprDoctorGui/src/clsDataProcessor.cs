/*
 * Collects monitor readings from a TCP receiver and periodically turns the latest value of each
 * parameter into record objects for OnParamHandled subscribers. Parameter packets are translated
 * and merged into a dictionary keyed by parameter ID. The receive handler, the timer callback and
 * a background start-up thread share that dictionary under a lock on itself, with Monitor.Wait and
 * Pulse waking the start-up thread. m_mthStart starts the receiver and that thread, which waits
 * for the first reading and then starts the timer. Each tick snapshots the dictionary, optionally
 * substitutes a manual value for parameter "0000009", and builds records from m_objContent.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Control.Receiver;
using System.Threading;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using RenmeVia.ControlLib;
using jalmeDor.Ana.Dict.Gui;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public class clsDataProcessor
    {
        /// <summary>
        /// Read once in the constructor, and only when a device is given, so changing it later does
        /// not affect an existing processor.
        /// </summary>
        public static string s_strDeviceIP { get; set; }
        private clsDataTcpReceiver m_objReceiver = new clsDataTcpReceiver();
        private string m_strCurrentRoomID;

        public EventHandler<DataReceivedEventArgs> OnParamDataReceived;
        public EventHandler<DataReceivedEventArgs> OnWaveDataReceived;

        protected jalmeDor.Ana.ValueObject.clsDevice m_objDevice;
        /// <summary>
        /// 麻醉数据继承于该类，为保存数据到文件，该类参数暂时要传进来
        /// </summary>
        internal clsRecordContentBase m_objContent;
        /// <summary>
        /// Copied from the device and replaced by OnDeviceIPChanged; every saved record carries it
        /// as m_strMonitorID.
        /// </summary>
        private string m_strDeviceID;

        /// <summary>
        /// Created disabled, with due time Timeout.Infinite, so nothing is saved until
        /// m_mthSaveFirstParam or m_mthSetInterval changes it.
        /// </summary>
        private System.Threading.Timer m_tmrWorker;

        /// <summary>
        /// 麻醉数据继承于该类，为保存数据到文件，该类参数暂时要传进来
        /// </summary>
        public clsDataProcessor(clsDevice p_objDevice, clsRecordContentBase p_objContent)
        {
            m_objDevice = p_objDevice;
            m_objContent = p_objContent;
            if (p_objDevice != null)
            {
                m_objReceiver.m_strDeviceIP = s_strDeviceIP;
                m_strDeviceID = p_objDevice.m_strDeviceID;
            }
            else
            {
                m_objReceiver.m_strDeviceIP = "";
                m_strDeviceID = "";
            }

            // A room ID is taken only when the content is a clsParamSetting, whose m_objRoom must
            // then be non-null. Otherwise the room stays empty and OnDeviceIPChanged switches by
            // device ID instead of by room.
            clsParamSetting content = p_objContent as clsParamSetting;
            if (content != null)
            {
                m_strCurrentRoomID = content.m_objRoom.m_strRoomID;
            }
            else
            {
                m_strCurrentRoomID = string.Empty;
            }
                
            m_objReceiver.m_strServiceIP = clsPlatformConfig.ServerIP;
            m_objReceiver.m_intServerPort = clsPlatformConfig.ServerPort;

            m_objReceiver.OnParamDataReceived += new EventHandler<DataReceivedEventArgs>(m_mthOnParamDataReceived);
            m_objReceiver.OnWaveDataReceived += new EventHandler<DataReceivedEventArgs>(m_mthOnWaveDataReceived);
            m_objReceiver.OnDeviceIPChanged += OnDeviceIPChanged;

            AutoResetEvent autoEvent = new AutoResetEvent(false);
            m_tmrWorker = new Timer(timerCallback, autoEvent, Timeout.Infinite, 0);
        }

        ~clsDataProcessor()
        {
            if (m_tmrWorker != null)
            {
                m_tmrWorker.Dispose();
            }
        }

        /// <summary>
        /// When the receiver reports a new device IP, calls the equipment service's switch method
        /// with that IP plus the room ID if one is known, or the current device ID otherwise. The
        /// returned ID is then stored in both the device object and m_strDeviceID, so later records
        /// carry it.
        /// </summary>
        private void OnDeviceIPChanged(object sender, EventArgs e)
        {
            Inf_clsEquipmentModifySvc svc = clsServiceProxyFactory.Create<Inf_clsEquipmentModifySvc>();
            string strDeviceID = string.Empty;
            if (string.IsNullOrEmpty(m_strCurrentRoomID))
            {
                svc.m_lngSwitchDevice(m_objReceiver.m_strDeviceIP, m_strDeviceID, out strDeviceID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            else if (!string.IsNullOrEmpty(m_strCurrentRoomID))
            {
                svc.m_lngSwitchRoomDevice(m_objReceiver.m_strDeviceIP, m_strCurrentRoomID, out strDeviceID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            if (m_objDevice != null)
            {
                m_objDevice.m_strDeviceID = strDeviceID;
            }
            m_strDeviceID = strDeviceID;
        }

        int m_intCount = 0;
        /// <summary>
        /// 定时器方法
        /// </summary>
        private void timerCallback(Object stateInfo)
        {
            // Ticks that arrive after m_mthStop return here without saving.
            if (!m_BlnIsRunning)
            {
                return;
            }

            AutoResetEvent autoEvent = (AutoResetEvent)stateInfo;

            // Applies a longer interval that was set without immediate effect. This tick does not
            // save, and Change(0, period) fires a saving tick at once that then repeats. Example:
            // with period 180000, m_mthSetInterval(300000, false) sets the flag; at the next tick
            // the timer resets, saves immediately, then saves every five minutes.
            if (m_blnIntervalChanged)
            {
                m_blnIntervalChanged = false;
                m_tmrWorker.Change(0, m_intSetInterval);
            }

            else
            {
                m_intCount++;
                m_mthHandle();

            }
            autoEvent.Set();
        }
        /// <summary>
        /// Merges the readings into the dictionary first, then forwards the same arguments to
        /// OnParamDataReceived subscribers.
        /// </summary>
        private void m_mthOnParamDataReceived(object sender, DataReceivedEventArgs e)
        {
            m_mthEnqueue(e.Data);

            if (OnParamDataReceived != null)
            {
                OnParamDataReceived(sender, e);
            }
        }
        private void m_mthOnWaveDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (OnWaveDataReceived != null)
            {
                OnWaveDataReceived(sender, e);
            }
        }



        private bool m_blnIsRunning = false;
        public bool m_BlnIsRunning
        {
            get { return m_blnIsRunning; }
        }

        /// <summary>
        /// Saves on demand through the same path as a timer tick; when stopped, the records are
        /// built but not delivered.
        /// </summary>
        public virtual void m_mthSaveCurrentParam()
        {
            m_mthHandle();
        }

        /// <summary>
        /// A value above zero replaces the monitored parameter "0000009" with this fixed value on
        /// every save; zero or less turns the replacement off.
        /// </summary>
        private float m_fltDefaultRR=0;
        private string m_strRespStyle = "";
        public virtual void m_mthSetDeviceParam(string p_strParamName, Object p_objParam)
        {
            switch (p_strParamName)
            {
                case "DefaultRR":
                    // Convert.ToInt32 rounds a numeric argument, so 12.6 becomes 13; null gives 0,
                    // and a string with a fraction throws FormatException. Names other than
                    // "DefaultRR" are ignored.
                    m_fltDefaultRR =Convert.ToInt32(p_objParam);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Same as the two-argument form, but also stores the pattern text, which becomes the short
        /// description of the substituted record.
        /// </summary>
        public void m_mthSetDeviceParam(string p_strParamName, Object p_objParam,string p_strPatternStyle)
        {
            switch (p_strParamName)
            {
                case "DefaultRR":
                    m_fltDefaultRR = Convert.ToInt32(p_objParam);
                    m_strRespStyle = p_strPatternStyle;
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// Runs on the background thread from m_mthStart. It waits until the dictionary holds at
        /// least one reading, then starts the timer with due time zero, so the first save happens
        /// at once and repeats every m_intSetInterval. If the processor stops first, it returns
        /// without starting the timer.
        /// </summary>
        private void m_mthSaveFirstParam()
        {
            while (m_BlnIsRunning)
            {
                if (m_lstParam.Count == 0)//如果无数据消息线程就一直等待
                {
                    lock (m_lstParam)
                    {
                        try
                        {
                            // Wait releases the lock and wakes on a Pulse from m_mthEnqueue or
                            // after one second, so a stop is noticed within about a second.
                            Monitor.Wait(m_lstParam, 1000);
                        }
                        catch { }

                    }
                }
                else
                {
                    //看来是为了获取第一个数据而用的，实际，只是再运行周期内保存一个末尾的数据而已
                    m_tmrWorker.Change(0, m_intSetInterval);
                    return;
                }
            }
        }


        /// <summary>
        /// Holds the latest nonzero reading per parameter ID. Entries are added or replaced but
        /// never removed here, so a parameter's last value is saved again on every tick until a
        /// newer one arrives.
        /// </summary>
        private Dictionary<string, clsEquipmentParamInfo> m_lstParam = new Dictionary<string, clsEquipmentParamInfo>();
        public string m_StrDeviceID { get { return m_strDeviceID; } set { m_strDeviceID = value; } }

        /// <summary>
        /// Example: with two stored parameters plus "0000009" and m_fltDefaultRR at 12, the
        /// snapshot keeps the two and drops the stored "0000009". A new "0000009" record with value
        /// 12 is then added, giving three records.
        /// </summary>
        protected virtual void m_mthHandle()
        {
            if (m_lstParam == null)
            {
                return;
            }

            List<clsEquipmentParamInfo> listParam = new List<clsEquipmentParamInfo>(10);
            try
            {
                                
                lock (m_lstParam)
                {
                    foreach (clsEquipmentParamInfo param in m_lstParam.Values)
                    {
                        if (m_fltDefaultRR > 0 && param.strParameterID == "0000009")
                            continue;

                        listParam.Add(param);
                    }
                    Monitor.Pulse(m_lstParam);

                }

                clsEquipmentParamInfo objDefaultRR=null;
                if (m_fltDefaultRR > 0)
                {
                    objDefaultRR = new clsEquipmentParamInfo();
                    objDefaultRR.fltVaule = m_fltDefaultRR;
                    objDefaultRR.strParameterID = "0000009";
                    objDefaultRR.strShortDesc = m_strRespStyle;
                }

                m_lngSaveParam(listParam, objDefaultRR);

            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("m_mthHandle");
                objLogger.LogError(ex.Message);
            }
        }

        /// <summary>
        /// Builds one record per non-null reading from the patient and anaesthesia fields of
        /// m_objContent, appends the substituted record if there is one, and raises OnParamHandled
        /// with the list. The returned count stays 0 on every path.
        /// </summary>
        private long m_lngSaveParam(ICollection<clsEquipmentParamInfo> p_lstParam, jalmeDor.Base.ValueObject.clsEquipmentParamInfo p_objDefaultParameter)
        {
            long lngParamCount = 0;
            // Without record content, nothing is built and no event is raised.
            if (m_objContent == null)
            {
                return lngParamCount;
            }

            List<clsAna_CollectionEqpParamValue> list = new List<clsAna_CollectionEqpParamValue>();
            if (p_lstParam != null)
            {
                //再数据集合的基础上，转为所调用的服务端方法用的值对象格式
                try
                {
                    // One timestamp serves the whole batch, so all records from a tick share their
                    // param and modify dates.
                    DateTime dateNow = DateTime.Now;

                    clsAna_CollectionEqpParamValue[] objParameters = new clsAna_CollectionEqpParamValue[p_lstParam.Count];

                    clsAna_CollectionEqpParamValue objParam = null;
                    int intCount = 0;
                    foreach (clsEquipmentParamInfo paramInfo in p_lstParam)
                    {
                        if (paramInfo == null)
                        {
                            continue;
                        }

                        objParameters[intCount] = new clsAna_CollectionEqpParamValue();
                        //记录用的值对象信息，是麻醉记录服务端方法需要用到的
                        objParam = objParameters[intCount];
                        // Trim throws if the patient ID is null. The catch below then logs each
                        // reading, and the event is still raised with whatever records were added
                        // before the failure.
                        objParam.m_strInPatientID = m_objContent.m_strInPatientID.Trim();
                        objParam.m_dtmInPatientDate = m_objContent.m_dtmInPatientDate;
                        objParam.m_dtmOpenDate = m_objContent.m_dtmOpenDate;

                        objParam.m_intAnaesthesiaID = m_objContent.m_intAnaesthesiaID;

                        objParam.m_strModifyUserID = string.Empty;
                        objParam.m_strStatus = "0";

                        //数据参数交给objParam
                        objParam.m_strParamValue = paramInfo.fltVaule.ToString();
                        objParam.m_strParamID = paramInfo.strParameterID;
                        objParam.m_dtmParamDate = dateNow;
                        objParam.m_dtmOperateDate = paramInfo.m_dtmOperateTime;
                        objParam.m_dtmModifyDate = dateNow;

                        objParam.m_strMonitorID = m_StrDeviceID;
                        objParam.m_strShortDesc = paramInfo.strShortDesc;

                        intCount++;
                        list.Add(objParam);
                    }


                    clsAna_CollectionEqpParamValue objDefaultRRParam = null;
                    if (p_objDefaultParameter != null)
                    {
                        objDefaultRRParam = new clsAna_CollectionEqpParamValue();
                        objDefaultRRParam.m_strInPatientID = m_objContent.m_strInPatientID.Trim();
                        objDefaultRRParam.m_dtmInPatientDate = m_objContent.m_dtmInPatientDate;
                        objDefaultRRParam.m_dtmOpenDate = m_objContent.m_dtmOpenDate;

                        objDefaultRRParam.m_strModifyUserID = string.Empty;

                        objDefaultRRParam.m_intAnaesthesiaID = m_objContent.m_intAnaesthesiaID;
                        objDefaultRRParam.m_strStatus = "0";
                        objDefaultRRParam.m_strParamValue = p_objDefaultParameter.fltVaule.ToString();
                        objDefaultRRParam.m_strParamID = p_objDefaultParameter.strParameterID;
                        objDefaultRRParam.m_dtmParamDate = dateNow;
                        objDefaultRRParam.m_dtmOperateDate = dateNow;
                        objDefaultRRParam.m_dtmModifyDate = dateNow;

                        objDefaultRRParam.m_strMonitorID = m_StrDeviceID;
                        objDefaultRRParam.m_strShortDesc = p_objDefaultParameter.strShortDesc;

                        list.Add(objDefaultRRParam);
                    }




                }

                catch (Exception ex)
                {
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogDetailError(ex, false);

                    string strValue = string.Empty;
                    foreach (clsEquipmentParamInfo paramInfo in p_lstParam)
                    {
                        if (paramInfo == null)
                        {
                            continue;
                        }


                        strValue = "ParamID: " + paramInfo.strParameterID + "  ParamValue: " + paramInfo.fltVaule.ToString() + "  ParamDate: " + paramInfo.m_dtmParamTime.ToString() + "  OperateDate: " + paramInfo.m_dtmOperateTime.ToString();
                        objLogger.LogError(strValue);
                    }
                }

                // Raised only while running, so a manual save after m_mthStop delivers nothing;
                // the list may be empty.
                if (m_BlnIsRunning)
                {
                    if (OnParamHandled != null)
                    {
                        clsParamHandledEventArgs e = new clsParamHandledEventArgs(list);
                        OnParamHandled(this, e);
                    }
                }

            }

            return lngParamCount;
        }

        public EventHandler<clsParamHandledEventArgs> OnParamHandled;

        /// <summary>
        /// Translates a packet and merges it into the dictionary, ignoring a null translation. Zero
        /// values are skipped, so a parameter at 72 followed by a 0 stays at 72. When one packet
        /// holds the same ID twice, the later entry wins.
        /// </summary>
        private void m_mthEnqueue(MonitorDataPackage objData)
        {
            ICollection<clsEquipmentParamInfo> p_lstEquipmentParams = clsTranslator.Translate(objData);
            if (p_lstEquipmentParams == null)
            {
                return;
            }
            
            lock (m_lstParam)
            {
                string s = string.Empty;
                foreach (clsEquipmentParamInfo objInfo in p_lstEquipmentParams)
                {
                    if (objInfo.fltVaule == 0) continue;
                    if (m_lstParam.ContainsKey(objInfo.strParameterID))
                    {
                        m_lstParam[objInfo.strParameterID] = objInfo;
                    }
                    else
                    {
                        m_lstParam.Add(objInfo.strParameterID, objInfo);
                    }
                }
                Monitor.Pulse(m_lstParam);
            }

        }

        /// <summary>
        /// The default period is 180000 ms, three minutes, and m_mthStart replaces it with its
        /// argument.
        /// </summary>
        int m_intSetInterval = 1000 * 60 * 3;

        public int m_intInterval { get { return m_intSetInterval; } }

        bool m_blnIntervalChanged = false;
        /// <summary>
        /// A shorter or immediate period takes effect now, with the due time equal to the period,
        /// so the next save comes one full new period later. For example, going from 180000 to
        /// 60000 calls Change(60000, 60000). A longer, deferred period waits for timerCallback. If
        /// called before the first reading, the immediate branch starts the timer early.
        /// </summary>
        public void m_mthSetInterval(int p_intInterval, bool p_blnImmediately)
        {
            if (p_blnImmediately || p_intInterval < m_intSetInterval)
            {
                m_tmrWorker.Change(p_intInterval, p_intInterval);
            }
            else
            {
                m_blnIntervalChanged = true;
            }

            m_intSetInterval = p_intInterval;
        }

        /// <summary>
        /// Stores the interval, stops any current run, starts the receiver and launches the waiting
        /// thread; the timer starts only after the first reading.
        /// </summary>
        public virtual void m_mthStart(int p_intInterval)
        {
            m_intSetInterval = p_intInterval;
            m_mthStop();
            if (!m_BlnIsRunning)
            {
                m_blnIsRunning = true;

                m_objReceiver.m_mthStart();
            }

            Thread thdHandler = new Thread(new ThreadStart(m_mthSaveFirstParam));
            thdHandler.IsBackground = true;
            thdHandler.Start();
        }

        /// <summary>
        /// Acts only while running: stops the receiver and disables the timer with -1, the same as
        /// Timeout.Infinite. A still-waiting start-up thread ends at its next check.
        /// </summary>
        public virtual void m_mthStop()
        {
            if (m_BlnIsRunning)
            {
                m_blnIsRunning = false;
                m_objReceiver.m_mthStop();
                m_tmrWorker.Change(-1, -1);
            }
        }
    }

    /// <summary>
    /// Carries the list built by m_lngSaveParam, and Data returns that same list instance.
    /// </summary>
    public class clsParamHandledEventArgs : EventArgs
    {
        private List<clsAna_CollectionEqpParamValue> m_lstParams;

        public clsParamHandledEventArgs(List<clsAna_CollectionEqpParamValue> lstParams)
        {
            m_lstParams = lstParams;
        }

        public List<clsAna_CollectionEqpParamValue> Data
        {
            get { return m_lstParams; }
        }
    }
}
