using System;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Lis.Device.Interface
{
    public class clsThrombin_SF8100 : clsLISDataAcquisitionBase
    {
        /// <summary>
        /// 前后置标志
        /// </summary>
        private string m_strSTX = "";
        private string m_strETX = "";
        private clsLogText log = new clsLogText();//记录日志
        /// <summary>
        /// 保存接受数据
        /// </summary>
        private string m_strData_Holder;

        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            log.LogError(p_strRawData);

            if (String.IsNullOrEmpty(p_strRawData))
            {
                return null;
            }
            // Each line of the chunk is passed on as one message; a chunk without a line break is
            // one message.
            return p_strRawData.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            // Stays null on every rejection; only a return of 1 comes with a record.
            p_DeviceResultArr = null;
            string sample = string.Empty, tests = string.Empty, result = string.Empty;
            string[] strLines;
  
            log.LogError("dataanalyize:" + p_strRawData);

            //返回结果为空，返回错误
            if (String.IsNullOrEmpty(p_strRawData))
            {
                return -1;
            }

            // Split on single spaces with no trimming, so a double space leaves an empty part and
            // fails the three-part check.
            strLines = p_strRawData.Split(' ');
           // 过滤掉数据不全的情况,样本号.LIS项目代码 结果  

            if (strLines.Length == 3)
            {
                sample = strLines[0];
                tests = strLines[1];
                result = strLines[2];
            }
            else
            {
                return -1;
            }
            List<clsLIS_Device_Test_ResultVO> olstResult = new List<clsLIS_Device_Test_ResultVO>();

            clsLIS_Device_Test_ResultVO objTemp = new clsLIS_Device_Test_ResultVO();
            objTemp.strDevice_Check_Item_Name = tests;
            objTemp.strDevice_Sample_ID = sample;
            objTemp.strResult = result; //要求最后一个是结果
            olstResult.Add(objTemp);

            p_DeviceResultArr = olstResult.ToArray();
            return 1;
        }
    }
}
