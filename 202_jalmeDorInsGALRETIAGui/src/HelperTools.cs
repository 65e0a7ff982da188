using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    /// <summary>
    /// 医保接口辅助: 返回值转金额, 本机名/IP/MAC(登录签到用), 入参出参日志.
    /// No file of the tree held it; written from clsYBPublic's calls.
    /// </summary>
    public static class HelperTools
    {
        /// <summary>
        /// 医保返回文本转金额(StringBuilder 或 string), 空或非数值为 0
        /// </summary>
        public static decimal toNDecimal(object p_objValue)
        {
            decimal decValue;
            if (p_objValue == null)
            {
                return 0m;
            }
            return decimal.TryParse(p_objValue.ToString().Trim(), out decValue) ? decValue : 0m;
        }

        public static string Get_HostName()
        {
            return Dns.GetHostName();
        }

        /// <summary>
        /// 本机第一个 IPv4 地址, 无则空串
        /// </summary>
        public static string Get_UserIP()
        {
            try
            {
                foreach (IPAddress objIp in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    if (objIp.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return objIp.ToString();
                    }
                }
            }
            catch (Exception)
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// 第一块有物理地址的网卡的 MAC(XX-XX-...), 无则 00-00-00-00-00-00
        /// </summary>
        public static string GetNetCardMAC()
        {
            try
            {
                foreach (NetworkInterface objNic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    byte[] arrMac = objNic.GetPhysicalAddress().GetAddressBytes();
                    if (arrMac.Length > 0)
                    {
                        return BitConverter.ToString(arrMac);
                    }
                }
            }
            catch (Exception)
            {
            }
            return "00-00-00-00-00-00";
        }

        /// <summary>
        /// 医保交易入参/出参写入日志
        /// </summary>
        public static void Loger(Dictionary<string, string> p_dicSource)
        {
            if (p_dicSource == null || p_dicSource.Count == 0)
            {
                return;
            }
            StringBuilder objLog = new StringBuilder();
            objLog.AppendLine("");
            foreach (KeyValuePair<string, string> objItem in p_dicSource)
            {
                objLog.AppendLine("[" + objItem.Key + "] > " + (objItem.Value ?? "null"));
            }
            new clsLogText().LogError(objLog.ToString());
        }
    }
}
