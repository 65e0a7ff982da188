/*
 * Collects instrument text in chunks until one ends with the lis_end marker, then parses that
 * message into at most one test result. Partial text is kept in an instance buffer between calls,
 * so each instance tracks a single incoming stream. The parser removes the lis_start and lis_end
 * markers, splits the text into lines and reads the lis_type line. It then takes the item name and
 * result value from key=value lines, choosing the keys by message type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Lis.Device.Interface
{
    public class clsDataAnalysis_PA900Plus : clsLISDataAcquisitionBase
    {
        /// <summary>
        /// Each received chunk and each parse input is written through this logger at error level.
        /// </summary>
        private clsLogText log = new clsLogText();
        /// <summary>
        /// Holds text from earlier chunks; it is emptied only when a chunk ending with lis_end
        /// arrives.
        /// </summary>
        private StringBuilder sbData = new StringBuilder();

        /// <summary>
        /// Each non-empty chunk is appended to the buffer. A chunk that ends with the lis_end marker
        /// returns the whole buffered text as one element and empties the buffer; any other chunk
        /// returns null. Null or empty input returns null and leaves the buffer unchanged.
        /// </summary>
        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            if (string.IsNullOrEmpty(p_strRawData))
            {
                return null;
            }
            if (!p_strRawData.EndsWith("lis_end"))
            {
                this.sbData.Append(p_strRawData);
            }
            else
            {
                sbData.Append(p_strRawData);
            }
            // The text is read out before the buffer is cleared, so the returned message survives
            // the reset. Example: "lis_type=qc\n" returns null, then "lis_q_result=3\nlis_end"
            // returns both chunks joined.
            var strData = this.sbData.ToString();
            log.LogError("获取数据" + p_strRawData);
            // The marker must be the very end of the chunk, so "lis_end\r\n" does not complete a
            // message.
            if (!p_strRawData.EndsWith("lis_end"))
            {
                return null;
            }
            this.sbData.Length = 0;
            return new[] { strData };
        }

        protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            log.LogError("解析数据：" + p_strRawData);
            // The out array stays null on every -1 return.
            p_DeviceResultArr = null;
            if (string.IsNullOrEmpty(p_strRawData))
            {
                return -1;
            }

            // Replace removes every occurrence, not just the first.
            if (p_strRawData.Contains("lis_start"))
            {
                p_strRawData = p_strRawData.Replace("lis_start", "");
            }

            if (p_strRawData.Contains("lis_end"))
            {
                p_strRawData = p_strRawData.Replace("lis_end", "");
            }

            if (p_strRawData.Length <= 0)
            {
                return -1;
            }

            // The split is on each newline character separately, so "\r\n" leaves empty entries;
            // the lookups below use Contains and pass over them.
            var arr = p_strRawData.Split(Environment.NewLine.ToCharArray());
            // Keys are found anywhere in a line, so the first line containing the key is used.
            var lis_type = arr.FirstOrDefault(str => str.Contains("lis_type"));
            if (string.IsNullOrEmpty(lis_type))
            {
                return -1;
            }

            var type = string.Empty;
            foreach (var item in arr)
            {
                if (item.Contains("lis_type"))
                {
                    // Only the text between the first and second '=' is kept. A lis_type line
                    // without '=' makes the whole parse fail with -1.
                    var kv = item.Split(new Char[] { '=' });
                    if (kv.Length > 1)
                    {
                        type = kv[1].Trim();
                        break;
                    }
                    else
                    {
                        return -1;
                    }
                }
            }

            var dataList = new List<clsLIS_Device_Test_ResultVO>();
            var data = new clsLIS_Device_Test_ResultVO();
            // Only the type is trimmed; item names and results keep any spaces. An unknown type
            // still returns 1 with an empty array.
            switch (type)
            {
                case "sample":
                    // A missing item line gives a one-element array, so the name is left unset
                    // rather than failing.
                    var item = (arr.FirstOrDefault(str => str.Contains("lis_s_item")) ?? string.Empty).Split(new Char[] { '=' });
                    if (item.Length > 1)
                    {
                        data.strDevice_Check_Item_Name = item[1];
                    }
                    var result = arr.FirstOrDefault(str => str.Contains("lis_s_result"));
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        var kv = result.Split(new Char[] { '=' });
                        if (kv.Length > 1)
                        {
                            data.strResult = kv[1];
                        }
                    }
                    dataList.Add(data);
                    break;
                case "qc":
                    var q_item = (arr.FirstOrDefault(str => str.Contains("lis_q_item")) ?? string.Empty).Split(new Char[] { '=' });
                    if (q_item.Length > 1)
                    {
                        data.strDevice_Check_Item_Name = q_item[1];
                    }
                    var q_result = arr.FirstOrDefault(str => str.Contains("lis_q_result"));
                    if (!string.IsNullOrWhiteSpace(q_result))
                    {
                        var kv = q_result.Split(new Char[] { '=' });
                        if (kv.Length > 1)
                        {
                            data.strResult = kv[1];
                        }
                    }
                    dataList.Add(data);
                    break;
                // Reads the same item key as qc, but takes its value from lis_q_aver instead of
                // lis_q_result.
                case "qc_group":
                    var qg_item = (arr.FirstOrDefault(str => str.Contains("lis_q_item")) ?? string.Empty).Split(new Char[] { '=' });
                    if (qg_item.Length > 1)
                    {
                        data.strDevice_Check_Item_Name = qg_item[1];
                    }
                    var qg_result = arr.FirstOrDefault(str => str.Contains("lis_q_aver"));
                    if (!string.IsNullOrWhiteSpace(qg_result))
                    {
                        var kv = qg_result.Split(new Char[] { '=' });
                        if (kv.Length > 1)
                        {
                            data.strResult = kv[1];
                        }
                    }
                    dataList.Add(data);
                    break;
                default:
                    break;
            }
            p_DeviceResultArr = dataList.ToArray();
            return 1;
        }
    }
}
