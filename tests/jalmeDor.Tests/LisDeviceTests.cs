using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.HRPService;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;
using Xunit;

namespace jalmeDor.Tests
{
    /// <summary>
    /// Each laboratory instrument as the acquisition host runs it: the instrument class is loaded
    /// from its dll by name, fed a recorded message, and its result rows are read back from
    /// lis_device_test_result. One test an instrument.
    /// </summary>
    public class LisDeviceTests
    {
        private const string ENQ = "\u0005", EOT = "\u0004", VT = "\u000B", FS = "\u001C", STX = "\u0002", ETX = "\u0003";

        private static clsLISDataAcquisitionBase s_objCreate(string p_strModel, string p_strClass)
        {
            Assembly objAsm = Assembly.LoadFrom(Application.StartupPath + "\\Lis.Device.Interface." + p_strModel + ".dll");
            clsLISDataAcquisitionBase objDevice = (clsLISDataAcquisitionBase)objAsm.CreateInstance("jalmeDor.Lis.Device.Interface." + p_strClass);
            objDevice.m_strDeviceID = "T_" + p_strModel;
            long lngAffected = 0;
            IDataParameter[] objParams;
            clsHRPTableService objSvc = new clsHRPTableService();
            objSvc.CreateDatabaseParameter(1, out objParams);
            objParams[0].Value = objDevice.m_strDeviceID;
            objSvc.lngExecuteParameterSQL("delete from lis_device_test_result where device_id_chr = ?", ref lngAffected, objParams);
            return objDevice;
        }

        /// <summary>Rows stored for the device, as "sample:item=value;item=value".</summary>
        private static string s_strRows(clsLISDataAcquisitionBase p_objDevice)
        {
            DataTable dt = null;
            IDataParameter[] objParams;
            clsHRPTableService objSvc = new clsHRPTableService();
            objSvc.CreateDatabaseParameter(1, out objParams);
            objParams[0].Value = p_objDevice.m_strDeviceID;
            objSvc.lngGetDataTableWithParameters("select device_sample_id_chr, device_check_item_name_vchr, result_vchr from lis_device_test_result where device_id_chr = ? order by idx_int", ref dt, objParams);
            StringBuilder sb = new StringBuilder();
            foreach (DataRow dr in dt.Rows)
            {
                sb.Append(sb.Length == 0 ? dr[0].ToString().Trim() + ":" : ";");
                sb.Append(dr[1].ToString().Trim() + "=" + dr[2].ToString().Trim());
            }
            return sb.ToString();
        }

        private static string s_strBC1800Lines(string p_strWbcSuffix)
        {
            string[] strItems = { "WBC", "7.5" + p_strWbcSuffix, "Lymph#", "2.1", "Mid#", "0.5", "Gran#", "4.9", "Lymph%", "28.0", "Mid%", "6.7", "Gran%", "65.3", "HGB", "135", "RBC", "4.52", "HCT", "41.0", "MCV", "90.7", "MCH", "29.9", "MCHC", "330", "RDW-CV", "13.1", "RDW-SD", "42.3", "PLT", "210", "MPV", "9.8", "PDW", "16.2", "PCT", "0.206", "P-LCR", "25.6" };
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < strItems.Length; i += 2)
            {
                sb.Append(strItems[i] + ":    " + strItems[i + 1] + "\r");
            }
            return sb.ToString();
        }

        private const string BC1800Rows = "WBC=7.5;Lymph#=2.1;Mid#=0.5;Gran#=4.9;Lymph%=28.0;Mid%=6.7;Gran%=65.3;HGB=135;RBC=4.52;HCT=41.0;MCV=90.7;MCH=29.9;MCHC=330;RDW-CV=13.1;RDW-SD=42.3;PLT=210;MPV=9.8;PDW=16.2;PCT=0.206;P-LCR=25.6";

        private static string s_strMindrayHL7(string p_strModel, string p_strSample, string p_strGlu)
        {
            return VT + "MSH|^~\\&|Mindray|" + p_strModel + "|||20240102083000||ORU^R01|1|P|2.3.1||||||ASCII|||\rPID|1||||\rOBR|1||" + p_strSample + "|Mindray^" + p_strModel + "|N||20240102083000\r"
                + "OBX|1|NM|1|ALT|35.456|U/L|-|N|||F||35.456|20240102083000|\rOBX|2|NM|2|GLU|" + p_strGlu + "|mmol/L|-|N|||F||" + p_strGlu + "|20240102083000|\r" + FS + "\r";
        }

        private static string s_strUrit(string p_strNo, string[] p_strLines)
        {
            return STX + "URIT-180\r\n" + p_strNo + " 2024-01-02\r\n08:30\r\n" + string.Join("\r\n", p_strLines) + "\r\n" + ETX;
        }

        public static IEnumerable<object[]> StreamInstruments()
        {
            yield return new object[] { "ABL80", "clsDataAnalysis_ABL80", new[] { ENQ, "H|\\^&|||ABL80\r\nP|1||S001\r\nR|1|^^^pH|7.412|||||||||20240102083000\r\nR|2|^^^pCO2|40.1|||||||||20240102083000\r\nL|1\r\n", EOT }, "S001:pH=7.412;pCO2=40.1" };
            yield return new object[] { "pHOxUltraPrime", "clsLISDataAnalysis_pHOxUltraPrime", new[] { ENQ, "H|\\^&|||ABL80\r\nP|1||S002\r\nR|1|^^^pH|7.412|||||||||20240102083000\r\nL|1\r\n", EOT }, "S002:pH=7.412" };
            yield return new object[] { "BC1800", "clsLISDataAnalysis_BC1800", new[] { ENQ + "SampleID:12 Mode:WB\rTestTime:2024-01-02 08:30:00\r" + s_strBC1800Lines("") + "\n" }, "012:" + BC1800Rows };
            yield return new object[] { "RB_BC2600", "RB_BC2600", new[] { "\u0010SampleID:13 Mode:WB\rTestTime:2024-01-02 08:30:00\r" + s_strBC1800Lines("\b") + "\u000F" }, "13:" + BC1800Rows };
            yield return new object[] { "BS_200", "clsDataAnalysis_BS_200", new[] { s_strMindrayHL7("BS-200", "15", "5.1") }, "015:ALT=35.46;GLU=5.1" };
            yield return new object[] { "DALLERA", "DALLERA", new[] { s_strMindrayHL7("BS-360E", "21", "5.1") }, "021:ALT=35.46;GLU=5.1" };
            yield return new object[] { "RB_BS_220", "RB_BS_220", new[] { s_strMindrayHL7("BS-220", "22", "5.126") }, "022:ALT=35;GLU=5.13" };
            yield return new object[] { "LWD_6580", "clsDataAnalysis_LWD_6580", new[] { VT + "MSH|^~\\&|LWD|6580||20240102083000||ORU^R01|1|P|2.3.1\rPID|1|P300\rOBX|1|NM|WBC||6.5|10^9/L\rOBX|2|NM|HGB||135|g/L\r" + FS + "\r\n" }, "P300:WBC=6.5;HGB=135" };
            string strBC5120 = VT + "MSH|^~\\&|BC|5120|||20240102083000||ORU^R01|7|P|2.3.1||||||UNICODE\rOBR|1||{0}|||20240102080000|20240102083000\rOBX|1|NM|6690-2^WBC^LN||6.5|10^9/L\rOBX|2|NM|718-7^HGB^LN||135|g/L\rOBX|3|NM|30525-0^Age^LN||30|yr\r" + FS + "\r\n";
            yield return new object[] { "ZENMEREX", "ZENMEREX", new[] { string.Format(strBC5120, "S310") }, "S310:WBC=6.5;HGB=135;Age=30" };
            yield return new object[] { "Xpenarray", "clsDataAnalysis_Xpenarray", new[] { string.Format(strBC5120, "S311") }, "S311:WBC=6.5;HGB=135" };
            yield return new object[] { "HP_A1pro", "clsDataAnalysis_HP_A1pro", new[] { "?$?$ 1 S100 CRP 5.2\r\n" }, "S100:CRP=5.2" };
            yield return new object[] { "IMS972", "clsDataAnalysis_IMS972", new[] { "Sample Report  Date 24-01-02   Time 08:30:00   PAT 123        Na 140.2      K 4.1        End" }, "123:Na=140.2;K=4.1" };
            yield return new object[] { "Fenberex_600II", "clsDataAnalysis_Fenberex_600II", new[] { STX + "#0012     2024-01-02\r\nTest Time:  08:30:00\r\nGLU  5.6mmol/L\r\nLEU  Normal\r\n" + ETX }, "0012:GLU=5.6;LEU=Normal" };
            yield return new object[] { "NPY009", "clsDataAnalysis_NPY009", new[] { "{\"data\":[{\"sample\":\"S500\",\"time\":\"2024-01-02 08:30:00\",\"results\":[[\"1\",\"ALT\",\"U/L\",\"35\"],[\"2\",\"AST\",\"U/L\",\"28\"]]}],\"device\":\"NPY009\",\"sender\":\"x\",\"type\":\"result\"}" }, "S500:ALT=35;AST=28" };
            yield return new object[] { "PA900Plus", "clsDataAnalysis_PA900Plus", new[] { "lis_start\nlis_type=sample\nlis_s_item=HbA1c\nlis_s_result=6.2\nlis_end" }, ":HbA1c=6.2" };
            yield return new object[] { "PMDT8000", "clsLISDataAnalysis_PMDT8000", new[] { "2,2024.01.02,08:30:00,S600,PG,PGI/II,80.5;10.2;7.9" }, "S600:PGI=80.5;PGII=10.2;PGI/II=7.9" };
            yield return new object[] { "UNICELL_S", "clsLISDataAnalysis_UNICELL_S", new[] { "HEADER01S900&1.2&2024-01-02 08:30:00&A+B&0-5FF&HEADER01S900&3.4&2024-01-02 08:30:00&A+B&0-5" }, "S900:A=1.2;B=3.4" };
            yield return new object[] { "SF8100", "clsThrombin_SF8100", new[] { "S800 PT 12.5" }, "S800:PT=12.5" };
            yield return new object[] { "TZ_300", "clsLISDataAnalysis_TZ_300", new[] { "BEGIN REPORT\r\nSample No: 123\r\nDate:10/06/2014 14:23:39\r\nTest: PT\r\n  Result: 12.5\r\nEND REPORT" }, "123:PT=12.5" };
            yield return new object[] { "Hitachi7180", "clsDataAnalysis_Hitachi7180", new[] { STX + "1n " + "00012" + new string(' ', 40) + "02" + "006  12.3 " + "007   4.5 " + ETX }, "n012:006=12.3;007=4.5" };
            yield return new object[] { "SYRIDEX_XI921D", "SYRIDEX_XI921D", new[] { "S400 2024-01-02 08:30 4.12 140.5 101.2 1.21 7.41 24.5\r" }, "S400:K=4.12;Na=140.5;Cl=101.2;iCa=1.21;pH=7.41;AB=24.5" };
            yield return new object[] { "RB_HC_9885", "RB_HC_9885", new[] { "2024-01-02 08:30 S700 4.12 140.5 101.2 1.21 2.35 7.41\n\r" }, "S700:K=4.12;Na=140.5;Cl=101.2;iCa=1.21;TCa=2.35;pH=7.41" };
            yield return new object[] { "URIT_180", "URIT_180", new[] { s_strUrit("No.0012", new[] { " SG 1.020", " LEU -  Cell/uL", " NIT -", " PH 6.5", " VC 0  mmol/L", " BLD -  Cell/uL", " GLU -  mmol/L", " BIL -  umol/L", " KET -  mmol/L", " PRO -  g/L", " URO Normal" }) }, "012:SG=1.020;LEU=-;NIT=-;PH=6.5;VC=0;BLD=-;GLU=-;BIL=-;KET=-;PRO=-;URO=Normal" };
            yield return new object[] { "URIT_500B_FD", "clsDataAnalysis_URIT_500B_FD", new[] { s_strUrit("No.0034", new[] { " LEU -", " NIT -", " URO Normal", " PRO -", " PH  6.5", " BLD -", " SG  1.020", " KET -  mmol/L", " BIL -", " GLU -", " VC  0  mmol/L", " MAL 10 mg/L", " CRE 8.8 mmol/L", " CA  2.5 mmol/L" }) }, "034:LEU=-;NIT=-;URO=Normal;PRO=-;PH=6.5;BLD=-;SG=1.020;KET=-;BIL=-;GLU=-;VC=0;MAL=10;CRE=8.8;CA=2.5" };
        }

        [Theory]
        [MemberData(nameof(StreamInstruments))]
        public void InstrumentMessageBecomesResultRows(string p_strModel, string p_strClass, string[] p_strChunks, string p_strExpected)
        {
            clsLISDataAcquisitionBase objDevice = s_objCreate(p_strModel, p_strClass);
            foreach (string strChunk in p_strChunks)
            {
                objDevice.m_lngHandleRawData(strChunk);
            }
            Assert.Equal(p_strExpected, s_strRows(objDevice));
        }

        [Fact]
        public void BC1800PlateletCountOfAThousandOrMoreIsStoredWithAllItsDigits()
        {
            clsLISDataAcquisitionBase objDevice = s_objCreate("BC1800", "clsLISDataAnalysis_BC1800");
            objDevice.m_lngHandleRawData(ENQ + "SampleID:14 Mode:WB\rTestTime:2024-01-02 08:30:00\r" + s_strBC1800Lines("").Replace("PLT:    210", "PLT:    1250") + "\n");
            Assert.Equal("014:" + BC1800Rows.Replace("PLT=210", "PLT=1250"), s_strRows(objDevice));
        }

        [Fact]
        public void HPA1proAntiCcpFrameWithItsValueAtTheThirdTokenIsStored()
        {
            // the anti-CCP result comes as three tokens: the test name is a suffix of the sample number
            clsLISDataAcquisitionBase objDevice = s_objCreate("HP_A1pro", "clsDataAnalysis_HP_A1pro");
            objDevice.m_lngHandleRawData("?$?$ 1 S101anti-ccp 32.1\r\n");
            Assert.Equal("s101:Anti-CCP=32.1", s_strRows(objDevice));
        }

        [Fact]
        public void RecordThatStartsInTheReadWhereTheLastOneEndsIsKept()
        {
            clsLISDataAcquisitionBase objDevice = s_objCreate("SYRIDEX_XI921D", "SYRIDEX_XI921D");
            objDevice.m_lngHandleRawData("S401 2024-01-02 08:30 4.12 140.5 101.2 1.21 7.41 24.5\rS402 2024-01-02 08:31 4.0");
            objDevice.m_lngHandleRawData(" 141.0 100.0 1.20 7.40 24.0\r");
            Assert.Equal("S401:K=4.12;Na=140.5;Cl=101.2;iCa=1.21;pH=7.41;AB=24.5;K=4.0;Na=141.0;Cl=100.0;iCa=1.20;pH=7.40;AB=24.0", s_strRows(objDevice));
        }

        [Fact]
        public void RecordOfTheHC9885ThatStartsInTheReadWhereTheLastOneEndsIsKept()
        {
            clsLISDataAcquisitionBase objDevice = s_objCreate("RB_HC_9885", "RB_HC_9885");
            objDevice.m_lngHandleRawData("2024-01-02 08:30 S701 4.12 140.5 101.2 1.21 2.35 7.41\n\r2024-01-02 08:31 S702 4.0");
            objDevice.m_lngHandleRawData(" 141.0 100.0 1.20 2.30 7.40\n\r");
            Assert.Equal("S701:K=4.12;Na=140.5;Cl=101.2;iCa=1.21;TCa=2.35;pH=7.41;K=4.0;Na=141.0;Cl=100.0;iCa=1.20;TCa=2.30;pH=7.40", s_strRows(objDevice));
        }

        [Fact]
        public void QueryMessageInTheReadOfAResultMessageLeavesTheResultsStored()
        {
            // the BS-220 sends a query message right after a result message; the results are stored all the same
            clsLISDataAcquisitionBase objDevice = s_objCreate("RB_BS_220", "RB_BS_220");
            objDevice.m_lngHandleRawData(s_strMindrayHL7("BS-220", "23", "5.126") + VT + "MSH|^~\\&|Mindray|BS-220|||20240102083100||QRY^Q02|2|P|2.3.1||||||ASCII|||\rQRD|20240102083100|R|D|2|||RD||OTH|||T|\r" + FS + "\r");
            Assert.Equal("023:ALT=35;GLU=5.13", s_strRows(objDevice));
        }

        [Fact]
        public void EachMessageOfThePA900PlusIsStoredOnceWithItsOwnResult()
        {
            // the first message comes in two reads, the second in one; each sample is stored once, the second with its own result
            clsLISDataAcquisitionBase objDevice = s_objCreate("PA900Plus", "clsDataAnalysis_PA900Plus");
            objDevice.m_lngHandleRawData("lis_start\nlis_type=sample\n");
            objDevice.m_lngHandleRawData("lis_s_item=HbA1c\nlis_s_result=6.2\nlis_end");
            objDevice.m_lngHandleRawData("lis_start\nlis_type=sample\nlis_s_item=HbA1c\nlis_s_result=7.1\nlis_end");
            Assert.Equal(":HbA1c=6.2;HbA1c=7.1", s_strRows(objDevice));
        }

        [Fact]
        public void StreamInstrumentIsAcknowledgedWithTheMessageTime()
        {
            // the BS-360E (DALLERA) listens as the acquisition host runs it; the analyzer connects, sends one result message and reads the ACK
            clsLISDataAcquisitionBase objDevice = s_objCreate("DALLERA", "DALLERA");
            System.Net.Sockets.TcpListener objFree = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            objFree.Start();
            int intPort = ((System.Net.IPEndPoint)objFree.LocalEndpoint).Port;
            objFree.Stop();
            Assert.Equal(1, objDevice.m_lngOpen(new clsLIS_Equip_Socket_ConfigVO { strLIS_Instrument_ID = objDevice.m_strDeviceID, strSERVER_IP_VCHR = "127.0.0.1", strSERVER_PORT_VCHR = intPort.ToString(), strDEVICE_IS_SERVER_CHR = "0" }));
            try
            {
                using (System.Net.Sockets.TcpClient objAnalyzer = new System.Net.Sockets.TcpClient("127.0.0.1", intPort))
                {
                    System.Net.Sockets.NetworkStream objStream = objAnalyzer.GetStream();
                    objStream.ReadTimeout = 10000;
                    byte[] bytMessage = Encoding.ASCII.GetBytes(s_strMindrayHL7("BS-360E", "21", "5.1"));
                    objStream.Write(bytMessage, 0, bytMessage.Length);
                    StringBuilder sbAck = new StringBuilder();
                    byte[] bytBuffer = new byte[4096];
                    while (!sbAck.ToString().Contains(FS))
                    {
                        int intRead = objStream.Read(bytBuffer, 0, bytBuffer.Length);
                        Assert.True(intRead > 0);
                        sbAck.Append(Encoding.ASCII.GetString(bytBuffer, 0, intRead));
                    }
                    Assert.StartsWith(VT + "MSH|^~\\&|||Mindray|BS-360E|20240102083000||ACK^R01|1|P|2.3.1||||||ASCII|||\rMSA|AA|1|", sbAck.ToString());
                }
            }
            finally
            {
                objDevice.m_mthClose();
            }
        }

        [Fact]
        public void UrineAnalyzerReportWithARuleLineKeepsItsResults()
        {
            // the Fenberex 600II prints a rule line between its result lines; the sample's results are stored all the same
            clsLISDataAcquisitionBase objDevice = s_objCreate("Fenberex_600II", "clsDataAnalysis_Fenberex_600II");
            objDevice.m_lngHandleRawData(STX + "#0013     2024-01-02\r\nTest Time:  08:30:00\r\nGLU  5.6mmol/L\r\n----------------\r\nLEU  Normal\r\n" + ETX);
            Assert.Equal("0013:GLU=5.6;LEU=Normal", s_strRows(objDevice));
        }

        public static IEnumerable<object[]> FileInstruments()
        {
            string[] strO = new string[24];
            strO[0] = "O"; strO[1] = "1"; strO[3] = "S200^1^1"; strO[22] = "20240102083000";
            string strIS1200 = STX + "1H|\\^&|||IS1200\r\n" + ETX + STX + "2" + string.Join("|", strO) + "\r\n" + ETX + STX + "3R|1|^^^1/|2.35|mIU/L\r\n" + ETX + STX + "4R|2|^^^3/|4.8|pmol/L\r\n" + ETX + STX + "5L|1\r\n" + ETX;
            yield return new object[] { "IS1200", "clsDataAnalysis_IS1200", "x.Result", "utf-8", strIS1200, "S200:TSH=2.35;FT3=4.8" };
            yield return new object[] { "LX_7860", "clsDataAnalysis_LX_7860", "r1.cdf", "gb2312", "MSH|^~\\&|LX7860||||20240102083000||ORU^R01\rPID|1||P1\rOBR|1||S700|\rOBX|1|NM|1|ALT|35|U/L\rOBX|2|NM|2|AST|28|U/L\r", "S700:ALT=35;AST=28" };
            yield return new object[] { "XN_550", "clsDataAnalysis_XN_550", "L1_S1000_x.CDF", "utf-8", "0,2024-01-02,08:30:00,S1000,X\r\n1,WBC,10^9/L,6.5\r\n1,RBC,10^12/L,4.52\r\n", "S1000:WBC=6.5;RBC=4.52" };
        }

        [Theory]
        [MemberData(nameof(FileInstruments))]
        public void InstrumentResultFileBecomesResultRows(string p_strModel, string p_strClass, string p_strFile, string p_strEncoding, string p_strContent, string p_strExpected)
        {
            string strFolder = Path.Combine(Path.GetTempPath(), "jalmeDor_" + p_strModel);
            Directory.CreateDirectory(strFolder);
            File.WriteAllText(Path.Combine(strFolder, p_strFile), p_strContent, Encoding.GetEncoding(p_strEncoding));
            clsLISDataAcquisitionBase_TXT objDevice = (clsLISDataAcquisitionBase_TXT)s_objCreate(p_strModel, p_strClass);
            objDevice.m_lngOpen(new clsLIS_Equip_DB_ConfigVO { strLIS_Instrument_ID = objDevice.m_strDeviceID, strONLINE_DNS_VCHR = strFolder, strWORK_MODULE_CHR = "00" });
            objDevice.m_lngWorkByAuto();
            Assert.Equal(p_strExpected, s_strRows(objDevice));
        }
    }
}
