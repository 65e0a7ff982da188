// Plain stand-in for the laboratory acquisition host, the program outside the tree that runs the instruments (34 parts,
// jalmeDor.Lis.Device.Interface.*): it loads the instrument of one device row (t_bse_lis_device: data_analysis_dll_vchr,
// data_analysis_namespace_vchr) and hands it one recorded message; the instrument stores its result rows in
// lis_device_test_result, where the report screen (253) finds them through the application's check number.
// Usage (from bin/): mono Lis.AcquisitionHost.exe DEVICEID FOLDER      a result-file instrument reads the files in FOLDER
//                    mono Lis.AcquisitionHost.exe DEVICEID FILE        a stream instrument is fed the text of FILE
//                    mono Lis.AcquisitionHost.exe DEVICEID tcp:PORT    a stream instrument is fed what one client sends to 127.0.0.1:PORT
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.HRPService;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.AcquisitionHost
{
    internal static class AcquisitionHost
    {
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Lis.AcquisitionHost.exe DEVICEID FOLDER|FILE|tcp:PORT");
                return 2;
            }
            DataTable dtbDevice;
            clsParameterSqlTool.s_lngQuery("select data_analysis_dll_vchr, data_analysis_namespace_vchr from t_bse_lis_device where deviceid_chr = ?", out dtbDevice, args[0]);
            if (dtbDevice.Rows.Count == 0 || dtbDevice.Rows[0][0] == DBNull.Value)
            {
                Console.Error.WriteLine("no instrument class for device " + args[0]);
                return 1;
            }
            Assembly objAsm = Assembly.LoadFrom(Path.Combine(Application.StartupPath, dtbDevice.Rows[0][0].ToString().Trim()));
            clsLISDataAcquisitionBase objDevice = (clsLISDataAcquisitionBase)objAsm.CreateInstance(dtbDevice.Rows[0][1].ToString().Trim());
            objDevice.m_strDeviceID = args[0];
            long lngRes;
            clsLISDataAcquisitionBase_TXT objFileDevice = objDevice as clsLISDataAcquisitionBase_TXT;
            if (objFileDevice != null)
            {
                objFileDevice.m_lngOpen(new clsLIS_Equip_DB_ConfigVO { strLIS_Instrument_ID = args[0], strONLINE_DNS_VCHR = args[1], strWORK_MODULE_CHR = "00" });
                lngRes = objFileDevice.m_lngWorkByAuto();
            }
            else if (args[1].StartsWith("tcp:"))
            {
                TcpListener objListener = new TcpListener(IPAddress.Loopback, int.Parse(args[1].Substring(4)));
                objListener.Start();
                using (TcpClient objClient = objListener.AcceptTcpClient())
                using (StreamReader objReader = new StreamReader(objClient.GetStream(), Encoding.Default))
                {
                    lngRes = objDevice.m_lngHandleRawData(objReader.ReadToEnd());
                }
                objListener.Stop();
            }
            else
            {
                lngRes = objDevice.m_lngHandleRawData(File.ReadAllText(args[1], Encoding.Default));
            }
            Console.WriteLine(args[0] + ": " + (lngRes > 0 ? "results stored" : "no results stored (" + lngRes + ")"));
            return lngRes > 0 ? 0 : 1;
        }
    }
}
