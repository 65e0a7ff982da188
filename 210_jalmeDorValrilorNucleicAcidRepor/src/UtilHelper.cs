/*
 * Static helpers for a WinForms client with no shared state, callable in any order. They show
 * modal message boxes and a topmost dialog for multi-barcode results, and look up the local host
 * name, first IPv4 address and first adapter's MAC. They also copy a grid's visible columns into a
 * string-only DataTable and deep-copy an object with a binary serialization round trip. The IP
 * lookup hands off to a private filter over the addresses DNS resolves for the host name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using jalmeDor.Valrilor.NucleicAcidReport.Gui.Viewer;

namespace jalmeDor.Valrilor.NucleicAcidReport.Gui
{
    /// <summary>
    /// 工具类
    /// </summary>
    public class UtilHelper
    {
        #region 消息窗
        /// <summary>
        /// 提示消息
        /// </summary>
        /// <param name="msg"></param>
        public static void ShowOk(string msg)
        {
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// 警告
        /// </summary>
        /// <param name="msg"></param>
        public static void ShowWarn(string msg)
        {
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion

        #region 弹出输入多个条码
        public static void ShowMutilBarcodeResult(string msg)
        {
            frmMutilInputBarcodeResult frm = new frmMutilInputBarcodeResult(msg);

            // TopMost keeps the result dialog above other windows; ShowDialog then blocks the
            // caller until it closes.
            frm.TopMost = true;
            frm.ShowDialog();
        }
        #endregion

        /// <summary>
        /// 获取主机名称
        /// </summary>
        /// <returns></returns>
        public static string GetHostName()
        {
            return Dns.GetHostName();
        }

        public static string GetHostIp()
        {
            List<string> ipAddrList = GetLocalIpAddress("InterNetwork");
            // Returns an empty string when the host resolves to no IPv4 address.
            return ipAddrList.Count > 0 ? ipAddrList[0] : "";
        }

        /// <summary>
        /// Windows主机可能存在多块网卡，所以存在多个IP地址，要找到可用的那一个IP  InterNetwork 指IPv4，InterNetworkV6 指IPv6
        /// </summary>
        /// <param name="netType"></param>
        /// <returns></returns>
        private static List<string> GetLocalIpAddress(string netType)
        {
            string HostName = Dns.GetHostName(); //得到主机名
            IPAddress[] IpEntry = Dns.GetHostAddresses(HostName);
            List<string> ipaddrlist = new List<string>();
            // An empty netType keeps every address. Otherwise the AddressFamily enum name is
            // compared as text, so "InterNetwork" keeps IPv4 and "InterNetworkV6" keeps IPv6.
            if (netType == string.Empty)
            {
                for (int i = 0; i < IpEntry.Length; i++)
                {
                    ipaddrlist.Add(IpEntry[i].ToString());
                }
            }
            else
            {
                for (int i = 0; i < IpEntry.Length; i++)
                {
                    if (IpEntry[i].AddressFamily.ToString() == netType)
                    {
                        ipaddrlist.Add(IpEntry[i].ToString());
                    }
                }
            }
            return ipaddrlist;
        }

        /// <summary>
        /// 获取MAC地址
        /// </summary>
        /// <returns></returns>
        public static string GetHostMac()
        {
            try
            {
                NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface adapter in nics)
                {
                    // The return inside the loop means only the first interface listed is read,
                    // formatted as hyphen-separated hex byte pairs; an adapter with no physical
                    // address gives an empty string.
                    return BitConverter.ToString(adapter.GetPhysicalAddress().GetAddressBytes());
                }
            }
            catch (Exception)
            { }
            // Fallback when there are no interfaces or enumeration throws.
            return "00-00-00-00-00-00";
        }

        public static DataTable DataGridViewToTable(DataGridView dgv)
        {
            DataTable dt = new System.Data.DataTable();

            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    // Header text becomes the column name, so two visible columns with the same
                    // header make Add throw DuplicateNameException.
                    DataColumn co = new DataColumn(dgv.Columns[i].HeaderText.ToString());
                    dt.Columns.Add(co);
                }
            }
            for (int m = 0; m < dgv.Rows.Count; m++)
            {
                DataRow row = dt.NewRow();
                // jj is the DataTable column index and advances only on visible grid columns, e.g.
                // visible grid columns 0 and 2 fill table columns 0 and 1.
                int jj = 0;
                for (int n = 0; n < dgv.Columns.Count; n++)
                {
                    if (dgv.Columns[n].Visible)
                    {
                        // Convert.ToString turns a null cell into an empty string, so every column
                        // holds strings.
                        row[jj] = Convert.ToString(dgv.Rows[m].Cells[n].Value);
                        jj += 1;
                    }
                }
                dt.Rows.Add(row);
            }

            return dt;
        }

        public static T Clone<T>(T source)
        {
            //如果类型可序列化 
            if (!typeof(T).IsSerializable)
            {
                // This check runs before the null check, so even a null source of a
                // non-serializable type throws.
                throw new ArgumentException("The type must be serializable.", "source");
            }

            if (Object.ReferenceEquals(source, null))
            {
                // A null source is returned as default without serializing.
                return default(T);
            }

            //将对象序列化 
            IFormatter formatter = new BinaryFormatter();
            Stream stream = new MemoryStream();
            using (stream)
            {
                formatter.Serialize(stream, source);
                // Rewinding lets Deserialize read from the start; the result is a new object graph
                // built from the serialized fields.
                stream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(stream);
            }
        }
    }
}
