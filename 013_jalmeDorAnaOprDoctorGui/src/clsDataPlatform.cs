/*
 * Holds the one running clsDataProcessor for the application and writes the device configuration
 * file that the data capture program reads. StartProcess stops any processor already held before
 * it creates and starts a new one, so at most one collection run goes through this instance at a
 * time. The two static writers give each device the same XML layout under an Equipment root.
 * m_mthCreatEquipmentXml writes only the device in m_objDevice, while m_mthGenerateXml queries the
 * equipment service and writes every device with type ID "0001". Both translate parity through
 * m_strConvertToDataCollectorParityBit and write a single space for any empty field.
 */
using System;
using jalmeDor.Base.Control.Receiver;
using jalmeDor.Ana.ValueObject;
using System.Threading;
using System.Xml;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using System.Data;
using jalmeDor.Ana.Dict.Gui;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// Instances come only from GetInstance because the constructor is private; the static
    /// properties exist independently of that instance.
    /// </summary>
    public class clsDataPlatform
    {
        private static clsDataPlatform instance;//单例模式
        public const int c_intServerPort = 7789;
        /// <summary>
        /// Holds the processor from the last successful StartProcess; it is null before the first
        /// start and after a failed one.
        /// </summary>
        private clsDataProcessor objProcessor = null;
        private clsDataPlatform()
        { }
        /// <summary>
        /// Creates the instance on first call and returns the same object afterwards.
        /// </summary>
        public static clsDataPlatform GetInstance()
        {
            if (instance == null)
            { instance = new clsDataPlatform(); }
            return instance;
        }

        /// <summary>
        /// 本机IP
        /// </summary>
        public static string s_strLocalIP { get; set; }

        /// <summary>
        /// 设备对象
        /// </summary>
        public static clsDevice m_objDevice { get; set; }

        /// <summary>
        /// 采集数据
        /// </summary>
        /// <param name="p_intInterval">保存术中生理参数间隔</param>
        public clsDataProcessor StartProcess(clsDevice p_objDevice, clsRecordContentBase p_objContent, int p_intInterval)
        {
            // Any exception from stopping the old processor, building the new one or starting it
            // is logged and makes the result null, so callers must check for null before using the
            // returned processor.
            try
            {
                // The old processor is stopped before it is replaced, so its receiver and timer do
                // not keep running alongside the new one.
                if (objProcessor != null)
                {
                    objProcessor.m_mthStop();
                }
                // The processor gets the device and record content passed here, not the static
                // m_objDevice, so the two can differ.
                objProcessor = new clsDataProcessor(p_objDevice, p_objContent);
                // p_intInterval is the save period in milliseconds for the processor's timer; that
                // timer begins only once the first reading arrives.
                objProcessor.m_mthStart(p_intInterval);
            }
            catch (Exception e)
            {
                // Only the exception message is logged, not its stack trace.
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(e.Message);
                // Clearing the field keeps m_mthStop from acting on a processor that did not start
                // correctly.
                objProcessor = null;
            }
            // Returns the new processor, or null when the try block failed.
            return objProcessor;
        }

        /// <summary>
        /// Stops the current processor but keeps the reference. A later StartProcess stops it
        /// again, which does nothing because clsDataProcessor.m_mthStop acts only while running.
        /// </summary>
        public void m_mthStop()
        {
            if (objProcessor != null)
            {
                objProcessor.m_mthStop();
            }
        }

        /// <summary>
        /// 在【程序目录/AnaDataCapture】下，创建数据采集程序设备配置文件
        /// </summary>
        public static void m_mthCreatEquipmentXml()
        {
            // 和 数据采集程序 约定的设备配置文件全路径
            string path = Application.StartupPath + "\\" + "AnaDataCapture" + "\\" + "AnaEquipments.xml";

            // XmlTextWriter with a null encoding writes UTF-8 and overwrites any existing file. It
            // throws if the AnaDataCapture folder does not exist or the file cannot be opened, and
            // this method does not catch that.
            XmlTextWriter textWriter = new XmlTextWriter(path, null);
            textWriter.Formatting = System.Xml.Formatting.Indented;
            textWriter.Indentation = 4;

            // WriteStartDocument writes the XML declaration before the Equipment root.
            textWriter.WriteStartDocument();
            textWriter.WriteStartElement("Equipment");

            // m_objDevice must be set before this is called; with null, the first property read
            // below throws NullReferenceException after the file has already been opened.
            clsDevice device = m_objDevice;
            // The device is written as one Monitor element whatever its type ID, whereas
            // m_mthGenerateXml filters on the type.
            if (string.IsNullOrEmpty(device.m_strTypeID))
            {
                textWriter.WriteStartElement("Monitor");
            }
            else
            {
                textWriter.WriteStartElement("Monitor");
            }
            textWriter.WriteStartElement("Number");
            // Every field follows the same rule: null or empty becomes a single space. For
            // example, a device with no number gives a Number element holding one space rather
            // than no element.
            if (string.IsNullOrEmpty(device.m_strNumber))
            {
                textWriter.WriteString(" ");
            }
            else
            {
                textWriter.WriteString(device.m_strNumber);
            }
            textWriter.WriteEndElement();
            textWriter.WriteStartElement("Name");
            if (string.IsNullOrEmpty(device.m_strModelName))
            {
                textWriter.WriteString(" ");
            }
            else
            {
                textWriter.WriteString(device.m_strModelName);
            }
            textWriter.WriteEndElement();
            textWriter.WriteStartElement("Driver");
            if (string.IsNullOrEmpty(device.m_strDriver))
            {
                textWriter.WriteString(" ");
            }
            else
            {
                textWriter.WriteString(device.m_strDriver);
            }
            textWriter.WriteEndElement();
            // The Type element carries the interface type, not the type ID that m_mthGenerateXml
            // filters on.
            textWriter.WriteStartElement("Type");
            if (string.IsNullOrEmpty(device.m_strInterfaceType))
            {
                textWriter.WriteString(" ");
            }
            else
            {
                textWriter.WriteString(device.m_strInterfaceType);
            }
            textWriter.WriteEndElement();
            // IP, Port and LocalPort are written exactly as stored; nothing here checks that they
            // are valid addresses or numbers.
            textWriter.WriteStartElement("IP");
            if (string.IsNullOrEmpty(device.m_strIP))
            {
                textWriter.WriteString(" ");
            }
            else
            {
                textWriter.WriteString(device.m_strIP);
            }
            textWriter.WriteEndElement();
            textWriter.WriteStartElement("Port");
            if (string.IsNullOrEmpty(device.m_strPort))
            {
                textWriter.WriteString(" ");
            }
            else
            {
                textWriter.WriteString(device.m_strPort);
            }
            textWriter.WriteEndElement();
            textWriter.WriteStartElement("LocalPort");
            if (string.IsNullOrEmpty(device.m_strLocalPort))
            {
                textWriter.WriteString(" ");
            }
            else
            {
                textWriter.WriteString(device.m_strLocalPort);
            }
            textWriter.WriteEndElement();
            textWriter.WriteStartElement("Com");
            if (string.IsNullOrEmpty(device.m_strCom))
            {
                textWriter.WriteString(" ");
            }
            else
            {
                textWriter.WriteString(device.m_strCom);
            }
            textWriter.WriteEndElement();
            textWriter.WriteStartElement("BaudRate");
            if (string.IsNullOrEmpty(device.m_strBaudRate))
            {
                textWriter.WriteString(" ");
            }
            else
            {
                textWriter.WriteString(device.m_strBaudRate);
            }
            textWriter.WriteEndElement();
            textWriter.WriteStartElement("DataBit");
            if (string.IsNullOrEmpty(device.m_strDataBit))
            {
                textWriter.WriteString(" ");
            }
            else
            {
                textWriter.WriteString(device.m_strDataBit);
            }
            textWriter.WriteEndElement();
            textWriter.WriteStartElement("ParityBit");
            if (string.IsNullOrEmpty(device.m_strParityBit))
            {
                textWriter.WriteString(" ");
            }
            else
            {
                // Parity is the only field translated instead of copied. For example, "Even"
                // becomes "E", while an unrecognized value becomes an empty string, so that
                // element is then empty instead of holding a space.
                string p_strParityBit = m_strConvertToDataCollectorParityBit(device.m_strParityBit);
                textWriter.WriteString(p_strParityBit);
            }
            textWriter.WriteEndElement();
            textWriter.WriteStartElement("StopBit");
            if (string.IsNullOrEmpty(device.m_strStopBit))
            {
                textWriter.WriteString(" ");
            }
            else
            {
                textWriter.WriteString(device.m_strStopBit);
            }
            textWriter.WriteEndElement();

            // These two calls close Monitor and then the Equipment root.
            textWriter.WriteEndElement();
            textWriter.WriteEndElement();
            // Close releases the file so another process can open it.
            textWriter.Flush();
            textWriter.Close();
        }

        /// <summary>
        /// 生成采集程序使用的设备配置文件，设备类型是手术监护仪，取医院全部可用的手术监护仪
        /// </summary>
        public static void m_mthGenerateXml()
        {
            string path = Application.StartupPath + "\\" + "AnaDataCapture" + "\\" + "AnaEquipments.xml";// 和 数据采集程序 约定的设备配置文件全路径

            // Uses the same path and formatting as m_mthCreatEquipmentXml, so whichever method
            // runs last decides the file's contents.
            XmlTextWriter textWriter = new XmlTextWriter(path, null); 
            textWriter.Formatting = System.Xml.Formatting.Indented;
            textWriter.Indentation = 4;

            textWriter.WriteStartDocument();
            textWriter.WriteStartElement("Equipment");

            // 采集程序不会修改设备配置文件，所以这里设备不会有变化
            Inf_clsEquipmentQuerySvc equipmentClient = clsServiceProxyFactory.Create<Inf_clsEquipmentQuerySvc>();
            DataTable dt = null;
            clsDevice[] devices = null;
            // Fetches every device for the logged-in hjalriria. The DataTable result is not used
            // here.
            equipmentClient.m_lngGetAllDevices(ref dt, out devices, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            // If the service returns no device array, the file is still written with an empty
            // Equipment root.
            if (devices != null)
            {
                foreach (clsDevice device in devices)
                {
                    // Only type ID "0001" is written. Any other device is skipped before an
                    // element is opened, so the document stays balanced.
                    if (device.m_strTypeID == "0001")
                    {
                        textWriter.WriteStartElement("Monitor");
                    }
                    else
                    {
                        // continue skips the rest of the loop body, so no child elements are
                        // written for this device.
                        continue;
                    }
                    // The child elements and their empty-field rule match m_mthCreatEquipmentXml
                    // exactly, so both writers produce the same layout for each device.
                    textWriter.WriteStartElement("Number");
                    if (string.IsNullOrEmpty(device.m_strNumber))
                    {
                        textWriter.WriteString(" ");
                    }
                    else
                    {
                        textWriter.WriteString(device.m_strNumber);
                    }
                    textWriter.WriteEndElement();
                    textWriter.WriteStartElement("Name");
                    if (string.IsNullOrEmpty(device.m_strModelName))
                    {
                        textWriter.WriteString(" ");
                    }
                    else
                    {
                        textWriter.WriteString(device.m_strModelName);
                    }
                    textWriter.WriteEndElement();
                    textWriter.WriteStartElement("Driver");
                    if (string.IsNullOrEmpty(device.m_strDriver))
                    {
                        textWriter.WriteString(" ");
                    }
                    else
                    {
                        textWriter.WriteString(device.m_strDriver);
                    }
                    textWriter.WriteEndElement();
                    textWriter.WriteStartElement("Type");
                    if (string.IsNullOrEmpty(device.m_strInterfaceType))
                    {
                        textWriter.WriteString(" ");
                    }
                    else
                    {
                        textWriter.WriteString(device.m_strInterfaceType);
                    }
                    textWriter.WriteEndElement();
                    textWriter.WriteStartElement("IP");
                    if (string.IsNullOrEmpty(device.m_strIP))
                    {
                        textWriter.WriteString(" ");
                    }
                    else
                    {
                        textWriter.WriteString(device.m_strIP);
                    }
                    textWriter.WriteEndElement();
                    textWriter.WriteStartElement("Port");
                    if (string.IsNullOrEmpty(device.m_strPort))
                    {
                        textWriter.WriteString(" ");
                    }
                    else
                    {
                        textWriter.WriteString(device.m_strPort);
                    }
                    textWriter.WriteEndElement();
                    textWriter.WriteStartElement("LocalPort");
                    if (string.IsNullOrEmpty(device.m_strLocalPort))
                    {
                        textWriter.WriteString(" ");
                    }
                    else
                    {
                        textWriter.WriteString(device.m_strLocalPort);
                    }
                    textWriter.WriteEndElement();
                    textWriter.WriteStartElement("Com");
                    if (string.IsNullOrEmpty(device.m_strCom))
                    {
                        textWriter.WriteString(" ");
                    }
                    else
                    {
                        textWriter.WriteString(device.m_strCom);
                    }
                    textWriter.WriteEndElement();
                    textWriter.WriteStartElement("BaudRate");
                    if (string.IsNullOrEmpty(device.m_strBaudRate))
                    {
                        textWriter.WriteString(" ");
                    }
                    else
                    {
                        textWriter.WriteString(device.m_strBaudRate);
                    }
                    textWriter.WriteEndElement();
                    textWriter.WriteStartElement("DataBit");
                    if (string.IsNullOrEmpty(device.m_strDataBit))
                    {
                        textWriter.WriteString(" ");
                    }
                    else
                    {
                        textWriter.WriteString(device.m_strDataBit);
                    }
                    textWriter.WriteEndElement();
                    textWriter.WriteStartElement("ParityBit");
                    if (string.IsNullOrEmpty(device.m_strParityBit))
                    {
                        textWriter.WriteString(" ");
                    }
                    else
                    {
                        // Parity goes through the same conversion here, so an unrecognized value
                        // again gives an empty element.
                        string p_strParityBit = m_strConvertToDataCollectorParityBit(device.m_strParityBit);
                        textWriter.WriteString(p_strParityBit);
                    }
                    textWriter.WriteEndElement();
                    textWriter.WriteStartElement("StopBit");
                    if (string.IsNullOrEmpty(device.m_strStopBit))
                    {
                        textWriter.WriteString(" ");
                    }
                    else
                    {
                        textWriter.WriteString(device.m_strStopBit);
                    }
                    textWriter.WriteEndElement();

                    // Closes this device's Monitor element, giving one Monitor per matching
                    // device.
                    textWriter.WriteEndElement();
                }
            }
            // Closes the Equipment root after all devices have been written.
            textWriter.WriteEndElement();
            textWriter.Flush();
            textWriter.Close();
        }

        /// <summary>
        /// Maps a parity name to the one-letter code traced in the comment below. The match ignores
        /// case and surrounding spaces, so " Odd " gives "O".
        /// </summary>
        private static string m_strConvertToDataCollectorParityBit(string p_strParityBit)
        {
            // This empty result is returned both for empty input and for any name not in the
            // switch.
            string strParityBit = "";
            // The check also keeps Trim from being called on null.
            if (!string.IsNullOrEmpty(p_strParityBit))
            {
                /*
                 *  Ana.ValueObject.clsDevice.m_strParityBit(String) 
                 * 
                 *  使用 p_objPortSetting.Parity.ToString() 设置最后解析的值为
                 *        enumParityBit
                 *           Even = 2
                 *           Mark = 3
                 *           None = 0
                 *           Odd = 1
                 *           Space = 4
                 * 
                 *        none         无校验
                 *        odd          单校验
                 *        even         双校验
                 *        mark         置成“1"
                 *        space        置成“0"
                 * 
                 *   采集程序要求的值：
                 * 
                 *      N, E, O, M, S  即：
                 *      
                 *      N:enumParityBit.None, E:enumParityBit.Even, O:enumParityBit.Odd, M:enumParityBit.Mark,  S:enumParityBit.Space
                 */

                switch (p_strParityBit.Trim().ToLower())
                {
                    case "none":
                        strParityBit = "N";
                        break;
                    // Both "odd" and "old" give "O".
                    case "odd":
                    case "old":
                        strParityBit = "O";
                        break;
                    case "even":
                        strParityBit = "E";
                        break;
                    case "mark":
                        strParityBit = "M";
                        break;
                    case "space":
                        strParityBit = "S";
                        break;
                    // Unknown names leave the result empty rather than throwing.
                    default:
                        break;
                }
            }

            return strParityBit;
        }



    }
}
