using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.MutualAndRecognition.Common.Common
{
    /// <summary>
    /// 互认公共方法
    /// </summary>
    public static class UtilHelper
    {
        /// <summary>
        /// 提示
        /// </summary>
        public static void ShowWarn(string p_strMsg)
        {
            MessageBox.Show(p_strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 计算到 p_dtmTo 的年龄(交给 Pub.Utility 的 clsCalculateAge, 按当前医院), p_intAgeYears 为周岁数
        /// </summary>
        public static string s_strCalAge(string p_strBirth, DateTime p_dtmTo, out int p_intAgeYears)
        {
            enmHjalriria enmName = clsGlobalValueTool.m_OblGlobalHjalriria == null ? default(enmHjalriria) : clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria;
            return clsCalculateAge.s_strCalAge(p_strBirth, p_dtmTo, enmName, out p_intAgeYears);
        }

        /// <summary>
        /// 按同名属性复制: source 中可读、target 中可写且类型相容的属性值复制到 target
        /// </summary>
        public static void CopyProperties(object source, object target)
        {
            if (source == null || target == null)
                return;
            foreach (PropertyInfo objTo in target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!objTo.CanWrite || objTo.GetIndexParameters().Length > 0)
                    continue;
                PropertyInfo objFrom = source.GetType().GetProperty(objTo.Name, BindingFlags.Public | BindingFlags.Instance);
                if (objFrom == null || !objFrom.CanRead || objFrom.GetIndexParameters().Length > 0)
                    continue;
                if (!objTo.PropertyType.IsAssignableFrom(objFrom.PropertyType))
                    continue;
                objTo.SetValue(target, objFrom.GetValue(source, null), null);
            }
        }

        /// <summary>
        /// 空串(或 null)时取缺省值
        /// </summary>
        public static string EmptyDefault(string p_strValue, string p_strDefault)
        {
            return string.IsNullOrEmpty(p_strValue) ? p_strDefault : p_strValue;
        }

        /// <summary>
        /// 时间戳(到毫秒), 作无记录ID的上传历史的键
        /// </summary>
        public static string GetTimeStamp()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }

        /// <summary>
        /// 文件转 base64; 失败时返回空串并写 p_strErrMsg
        /// </summary>
        public static string mthFileToBase64(string p_strFilePath, ref string p_strErrMsg)
        {
            try
            {
                return Convert.ToBase64String(File.ReadAllBytes(p_strFilePath));
            }
            catch (Exception ex)
            {
                p_strErrMsg = ex.Message;
                return string.Empty;
            }
        }

        /// <summary>
        /// 本机 IPv4 地址
        /// </summary>
        public static string GetHostIp()
        {
            try
            {
                IPAddress objIp = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));
                return objIp == null ? "127.0.0.1" : objIp.ToString();
            }
            catch
            {
                return "127.0.0.1";
            }
        }

        /// <summary>
        /// 本机网卡 MAC 地址(XX-XX-XX-XX-XX-XX)
        /// </summary>
        public static string GetHostMac()
        {
            try
            {
                NetworkInterface objNic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length == 6);
                if (objNic == null)
                    return string.Empty;
                return string.Join("-", objNic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
