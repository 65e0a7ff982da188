/*
 * Reads an ID card for a list of reader type codes separated by ";", of which only "3" does work,
 * through clsIDCardReader_CVRSDK; "1" and "2" are accepted but do nothing. The list from the last
 * "3" read is returned, or an empty list if no code matched. Any exception is logged and reported
 * through p_strMsg instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// x64 位身份证读取器 工具类，整个读取工作的入口
    /// </summary>
    public class clsIDCardReaderX64
    {
        /// <summary>
        /// 获得身份证信息，供程序读取最终通过方法
        /// </summary>
        /// <param name="p_strMsg">返回提示信息</param>
        /// <param name="p_strType">读卡器类型</param>
        /// <returns>身份证信息，若为 "" 表示无数据</returns>
        public static List<string> ReadIDCard(out string p_strMsg,string p_strType = "3;")
        {
            List<string> arrTemp = new List<string>();//临时存储读取证件的集合
            p_strMsg = string.Empty;
            try
            {
                //先取数据
                string[] sTemp = p_strType.Split(';');
                // The default "3;" splits into "3" and an empty code, which matches no branch.
                if (sTemp != null && sTemp.Length > 0)
                {
                    for (int i = 0; i < sTemp.Length; i++)
                    {
                        if (sTemp[i] == "1")
                        {
                        }
                        else if (sTemp[i] == "2")
                        {
                        }
                        else if (sTemp[i] == "3")
                        {
                            #region 3 jilin kedingcreader
                            // Each "3" replaces both the list and the message, so a repeated code
                            // leaves only the last read.
                            clsIDCardReader_CVRSDK oKear = new clsIDCardReader_CVRSDK();
                            arrTemp = oKear.ReadIDCard(out p_strMsg);
                            #endregion
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // After an exception the list is returned as it stood before the failure, with an
                // error code in p_strMsg.
                p_strMsg = "GARROTRA_ERROR_EXCEPTION";
                clsLogText oLog = new clsLogText();
                oLog.LogError(ex);
            }
            return arrTemp;
        }
    }
}
