/*
 * Reads one instrument export file and turns it into device test results. m_lngWorkByAuto calls
 * am_bytDecodeGraph, which reads the first .cdf entry in m_strFilePath as GB2312 text and deletes
 * it. The text is cut into header, PID, OBR and OBX parts and split on '|'. Each OBX part yields a
 * result that carries the OBR sample number and the header date, and the results are passed
 * together to m_lngDataProcess.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;
using System.IO;
using System.Globalization;
using System.Text.RegularExpressions;

namespace jalmeDor.Lis.Device.Interface
{
    public class clsDataAnalysis_LX_7860: clsLISDataAcquisitionBase_TXT
    {
        public clsDataAnalysis_LX_7860()
        {

        }

        /// <summary>
        /// 自动入库
        /// </summary>
        /// <returns></returns>
        public override long m_lngWorkByAuto()
        {
            clsLogText objLogs = new clsLogText();

            long lngRes = 0;

            string str = null;
            string strTmp = null;

            strTmp = am_bytDecodeGraph(ref strTmp);
            str += strTmp;
            objLogs.LogError("===接口采集到的数据===："+"【" + strTmp + "】");

            //确定不是空数据.
            if (string.IsNullOrEmpty(str))
                return lngRes;

            //本段代码用于解析仪器发来的代码，将代码拆开，形成字符串数组
            string tmpsampleTime = string.Empty;
            //主程序
            if (string.IsNullOrEmpty(strTmp))
            {
                return (-1);
            }

            //分割数据
            objLogs.LogError("解析的数据："+"【"+strTmp+"】");
            // IndexOf finds the first occurrence of each marker. If a marker is missing it returns
            // -1, the Substring calls below throw, and the catch returns -1.
            int pidindex = strTmp.IndexOf("PID");
            int obrIndex = strTmp.IndexOf("OBR");
            int obxIndex = strTmp.IndexOf("OBX");
            try
            {
                string strH = strTmp.Substring(0, pidindex);
                string strPID = strTmp.Substring(pidindex, obrIndex - pidindex);
                string strOBR = strTmp.Substring(obrIndex, obxIndex - obrIndex);
                string strOBX = strTmp.Substring(obxIndex);
                string[] hitem = strH.Split('|');
                string[] pidItem = strPID.Split('|');
                string[] obrItem = strOBR.Split('|');

                objLogs.LogError("OBR数据：" + obrItem[0] + ",【" + strOBR + "】");
                objLogs.LogError("获取样本号：" + obrItem[3]);

                // strOBX starts with OBX, so the first piece is empty and skipped. Every other
                // piece starts with '|', so after splitting, indexes 4 and 5 match the segment's
                // fourth and fifth fields. Matching ignores case.
                string[] obxList = Regex.Split(strOBX, "OBX", RegexOptions.IgnoreCase);
                // Header field 6 is cut to its first eight characters and parsed below as
                // yyyyMMdd. A shorter or non-numeric value throws, and the method returns -1.
                tmpsampleTime = hitem[6].Substring(0, 8);
                List<clsLIS_Device_Test_ResultVO> items = new List<clsLIS_Device_Test_ResultVO>();
                foreach (var itm in obxList)
                {
                    if (string.IsNullOrEmpty(itm))
                        continue;
                    
                    clsLIS_Device_Test_ResultVO item = new clsLIS_Device_Test_ResultVO();
                    objLogs.LogError("OBXITEM:" + itm);

                    string[] info = itm.Split('|');
                    item.strDevice_Check_Item_Name = info[4];
                    item.strResult = info[5];
                    item.strDevice_Sample_ID = obrItem[3];
                    // The date is stored in the current culture's short date format.
                    item.strCheck_Date = DateTime.ParseExact(tmpsampleTime, "yyyyMMdd", CultureInfo.CurrentCulture).ToShortDateString();
                    items.Add(item);
                }
                if (items.Count > 0)
                {
                    lngRes = m_lngDataProcess(items.ToArray());
                }
                // Returns 1 once parsing succeeds, even if no OBX item was found.
                return 1;
            }
            catch (Exception exc)
            {
                objLogs.LogError(exc);
                return -1;
            }
        }

        /// <summary>
        /// 读取数据文件内容并删除该文件
        /// </summary>
        /// <param name="strDatetime"></param>
        /// <returns>返回文件内容</returns>
        public string am_bytDecodeGraph(ref string strDatetime)
        {
            clsLogText objLogs = new clsLogText();
            string[] fileArray = Directory.GetFileSystemEntries(m_strFilePath);
            string str = null;
            foreach (string file in fileArray)
            {
                if (!file.Contains(".cdf"))
                {
                    continue;
                }
                objLogs.LogError("文件名："+file);
                StreamReader sr = new StreamReader(file, Encoding.GetEncoding("GB2312"));
                str = sr.ReadToEnd();
                sr.Close();
                sr.Dispose();
                // The file is deleted as soon as it is read, so a file that later fails to parse
                // is not read again.
                File.Delete(file);
                return str;
            }
            // If there is no .cdf entry, null is returned, and the caller returns 0 for no data.
            return str;
        }
    }
}
