/*
 * Keeps process-wide static settings, a shared logger and one lazily built REST client. The
 * client's base address is read from a text file in the current working directory. When that file
 * is missing, a default address is written to it, so later runs reuse whatever the file holds.
 */
using jalmeDor.Valrilor.UmsPlatPlatform.Vo;
using jalmeDor.Pub.Utility;
using System;
using EnumHttpVerb = jalmeDor.Valrilor.ElectronicInvoice.EnumHttpVerb;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.Win32;


namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common
{
    public class AppGlobalData
    {
        public static List<ListBoxItem> DBFieldsType { get; set; }

        public static string HjalririaId = "0000990";
        public static string PlatId = "0";

        /// <summary>
        /// 日志输入
        /// </summary>
        public static clsLogText logger = new clsLogText();

        private static RestClient _httpClient = null;

        public static RestClient httpClient
        {
            get
            {
                // The first access builds and caches the client, so edits to the address file take
                // effect only after the process restarts.
                if (null != _httpClient) return _httpClient;
                string baseUri = string.Empty;
                var pathname = Path.Combine(Environment.CurrentDirectory, "Valrilor.UmsPlatPlatformAPI.IP.txt");
                if (File.Exists(pathname))
                    baseUri = File.ReadAllText(pathname, Encoding.Default).Trim();
                else
                {
                    baseUri = "http://platform-api.example:9095/api/";
                    File.WriteAllText(pathname, baseUri, Encoding.Default);
                }
                // Every request sent through this client uses the POST verb.
                _httpClient = new RestClient(baseUri, EnumHttpVerb.POST);
                return _httpClient;
            }
        }
    }
}
