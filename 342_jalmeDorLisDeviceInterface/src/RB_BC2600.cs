/*
 * Receives text from a BC-2600 blood cell counter, buffers it until whole records framed by two
 * marker characters are present, and turns a record into twenty test results. m_strGetIntactData
 * appends each incoming chunk to m_strData_Holder, sends a one-character reply when the chunk
 * holds a marker, and returns the complete, non-empty records found by the base splitter, keeping
 * only the unconsumed tail. m_lngDataAnalysis parses one record by finding labels and reading
 * values at fixed offsets after them. Because the buffer lives on the instance and grows by
 * concatenation, chunks must be passed to one instance in arrival order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;


namespace jalmeDor.Lis.Device.Interface
{
    /// <summary>
    /// BC-2600，用途：数据采集端，类型：血球仪
    /// </summary>
    public class RB_BC2600 : clsLISDataAcquisitionBase
    {
        #region 私有变量

        /// <summary>
        /// Start marker handed to the base splitter and required by m_lngDataAnalysis; 0x10 is the
        /// same character tested again directly in m_strGetIntactData.
        /// </summary>
        private string m_strSTX = Convert.ToChar(0x10).ToString();

        /// <summary>
        /// End marker; a record only counts as complete once this character follows the start
        /// marker.
        /// </summary>
        private string m_strETX = Convert.ToChar(0x0F).ToString();


        /// <summary>
        /// Accumulates received text across calls to m_strGetIntactData; it is trimmed only after
        /// the splitter reports a start position greater than zero.
        /// </summary>
        private string m_strData_Holder;//用于存储仪器传送来的数据。

        
        #endregion

        #region 构造函数


        /// <summary>
        /// 构造函数
        /// </summary>
        public RB_BC2600()
        {
            return;
        }


        #endregion 构造函数

        #region 重载基类方法

        /// <summary>
        /// ============目标函数==========m_strGetIntactData 
        /// 目标：获取已接收数据中的完整消息记录srtGetData,ref srtData
        /// 输入： p_strRawData:设备srtGetData
        /// 输出：p_strRawData:已处理（已拼接、拆分后的数据记录）的设备srtGetData
        /// 返回值：string[]
        /// </summary>
        /// <param name="p_strRawData"></param>
        /// <returns></returns>
        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            #region 检查错误

            // An empty chunk returns null at once and leaves the buffer untouched, so no reply is
            // sent for it.
            if (string.IsNullOrEmpty(p_strRawData) == true)
            {
                return null;
            }

            #endregion   
            m_strData_Holder = m_strData_Holder + p_strRawData;
            if (string.IsNullOrEmpty(m_strData_Holder))
            {
                return null;
            }

            // Single character sent back to the device when a chunk contains either framing
            // marker.
            string m_strEnd =Convert.ToChar(0x06).ToString();
            // The test looks at the new chunk only, not the whole buffer, so a reply is sent once
            // per chunk that carries a marker, even if the record is still incomplete.
            if (p_strRawData.ToString().Contains(Convert.ToChar(0x10).ToString()) || p_strRawData.ToString().Contains(Convert.ToChar(0x0F).ToString()))
            {
                // The reply is encoded with Encoding.Default and sent only when its encoded form
                // is at most 32 bytes; one character stays well under that, so the send runs.
                byte[] m_HexSendLen = Encoding.Default.GetBytes(m_strEnd);
                if (m_HexSendLen.Length > 32)
                {

                }
                else
                {
                    m_mthSend(m_strEnd);
                }
            }


            int m_intStartPos=0;

            // The overload with markers and an out position comes from the base class; its out
            // value marks where unconsumed text begins in the buffer.
            string[] m_strResult=m_strGetIntactData(m_strData_Holder,m_strSTX,m_strETX,out m_intStartPos);

            // When the position is zero nothing is cut and null is returned, so the buffer keeps
            // growing until a later chunk completes a record.
            if (m_intStartPos > 0)
            {
                // Drops everything before the reported position, e.g. a 120-character buffer with
                // position 100 keeps only its last 20 characters for the next call.
                m_strData_Holder = m_strData_Holder.Substring(m_intStartPos);
                if (m_strResult != null && m_strResult.Length > 0)
                {
                    // Empty entries from the splitter are filtered out; if none remain, null is
                    // returned even though the buffer was already trimmed.
                    List<string> p_strLst = new List<string>();

                    for (int i = 0; i < m_strResult.Length; i++)
                    {
                        if (!(string.IsNullOrEmpty(m_strResult[i])))
                        {
                            p_strLst.Add(m_strResult[i]);
                        }

                    }
                    if (p_strLst.Count > 0)
                    {
                        return p_strLst.ToArray();//把List<>转换为数组                    
                    }
                }

            }
            return null;
        }

        /// <summary>
        /// ============目标函数========== m_lngDataAnalysis
        /// 目标：将仪器srtGetData数据最终解析为联机信息对象clsLIS_Device_Test_ResultVO的数组
        /// 输入：p_strRawData
        /// 输出：p_DeviceResultArr
        /// 返回值类型：long
        /// </summary>
        /// <param name="p_strRawData"></param>
        /// <param name="p_DeviceResultArr"></param>
        /// <returns></returns>
        protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            // Assigned first so the out parameter stays null on every early -1 return.
            p_DeviceResultArr = null;

            #region 检查错误

            if (string.IsNullOrEmpty(p_strRawData) == true)
            {
                return -1;
            }
            // Both markers must appear somewhere in the record; their order and position are not
            // checked here.
            if (!(p_strRawData.Contains(this.m_strSTX) && p_strRawData.Contains(this.m_strETX)))
            {
                return -1;
            }

            #endregion



            #region 获取结果

            
                
                #region   数据分解



                int index = 0;
                int modeIndex = 0;
                // IndexOf takes the first occurrence of each label, so every label looked up below
                // must appear in the record before any other text that contains it.
                index = p_strRawData.IndexOf("SampleID");
                modeIndex = p_strRawData.IndexOf("Mode");
                // The ID starts one character after the 8-letter label and stops two characters
                // before "Mode"; e.g. SampleID at 100 and Mode at 115 give start 109 and length 5,
                // ending at 113.
                string sampleid = p_strRawData.Substring(index + 8+1, modeIndex - index -10);

                string testtime = null;
                index = p_strRawData.IndexOf("TestTime");
                // The test time is a fixed 19-character field starting one character after the
                // 8-letter label.
                testtime = p_strRawData.Substring(index + 8+1, 19);


                List<clsLIS_Device_Test_ResultVO> m_lstDevice_Result_Object = new List<clsLIS_Device_Test_ResultVO>();
                clsLIS_Device_Test_ResultVO m_tmpDevice_Result = null;

                // Twenty passes, one per item in the switch; every pass creates and adds a result,
                // so the list always ends with exactly twenty entries in the order of the cases.
                for (int i = 1; i < 21; i++)
                  {
                      m_tmpDevice_Result = new clsLIS_Device_Test_ResultVO();
                      m_tmpDevice_Result.strCheck_Date = testtime;
                      m_tmpDevice_Result.strDevice_Sample_ID = sampleid;

                      

                      // For each item the offset equals the label length plus five, so the value
                      // starts five characters past the end of the label (WBC: 3 + 5 = 8, Lymph#:
                      // 6 + 5 = 11); the second Substring argument is the fixed field width.
                      switch (i)
                      {
                          
                          case 1:
                              m_tmpDevice_Result.strDevice_Check_Item_Name = "WBC";
                              index = p_strRawData.IndexOf("WBC");
                              // WBC alone has no fixed width: it runs from its offset up to the
                              // next backspace character ("\b"), so that character must follow the
                              // value.
                              m_tmpDevice_Result.strResult = p_strRawData.Substring(index + 8, (p_strRawData.Substring(index + 8).IndexOf("\b")));
                              break;
                          case 2:
                              m_tmpDevice_Result.strDevice_Check_Item_Name = "Lymph#";
                              index = p_strRawData.IndexOf("Lymph#");
                              m_tmpDevice_Result.strResult = p_strRawData.Substring(index + 11, 3); ;
                              break;
                          case 3:
                              m_tmpDevice_Result.strDevice_Check_Item_Name = "Mid#";
                              index = p_strRawData.IndexOf("Mid#");
                              m_tmpDevice_Result.strResult = p_strRawData.Substring(index + 9, 3); ;
                              break;
                          case 4:
                              m_tmpDevice_Result.strDevice_Check_Item_Name = "Gran#";
                              index = p_strRawData.IndexOf("Gran#");
                              m_tmpDevice_Result.strResult = p_strRawData.Substring(index + 10, 3); ;
                              break;
                          case 5:
                              m_tmpDevice_Result.strDevice_Check_Item_Name = "Lymph%";
                              index = p_strRawData.IndexOf("Lymph%");
                              // Percentages and several other items use a width of 4 where counts
                              // use 3; the width is taken as is, so a shorter value brings in the
                              // characters after it.
                              m_tmpDevice_Result.strResult = p_strRawData.Substring(index + 11, 4); ;
                              break;
                          case 6:
                              m_tmpDevice_Result.strDevice_Check_Item_Name = "Mid%";
                              index = p_strRawData.IndexOf("Mid%");
                              m_tmpDevice_Result.strResult = p_strRawData.Substring(index + 9, 3); ;
                              break;
                          case 7:
                              m_tmpDevice_Result.strDevice_Check_Item_Name = "Gran%";
                              index = p_strRawData.IndexOf("Gran%");
                              m_tmpDevice_Result.strResult = p_strRawData.Substring(index + 10, 4); ;
                              break;
                          case 8:
                              m_tmpDevice_Result.strDevice_Check_Item_Name = "HGB";
                              index = p_strRawData.IndexOf("HGB");
                              m_tmpDevice_Result.strResult = p_strRawData.Substring(index + 8, 3);
                              break;
                          case 9:
                              m_tmpDevice_Result.strDevice_Check_Item_Name = "RBC";
                              index = p_strRawData.IndexOf("RBC");
                              m_tmpDevice_Result.strResult = p_strRawData.Substring(index + 8, 4);
                              break;
                          case 10:
                              m_tmpDevice_Result.strDevice_Check_Item_Name = "HCT";
                              index = p_strRawData.IndexOf("HCT");
                              m_tmpDevice_Result.strResult = p_strRawData.Substring(index + 8, 4);
                              break;
                          case 11:
                              m_tmpDevice_Result.strDevice_Check_Item_Name = "MCV";
                              index = p_strRawData.IndexOf("MCV");
                              m_tmpDevice_Result.strResult = p_strRawData.Substring(index + 8, 4);                              
                              break;
                          case 12:
                              m_tmpDevice_Result.strDevice_Check_Item_Name = "MCH";
                              // "MCH" is also the start of "MCHC", so the first match depends on
                              // which of the two comes first in the record.
                              index = p_strRawData.IndexOf("MCH");
                              m_tmpDevice_Result.strResult = p_strRawData.Substring(index + 8, 4);
                              break;
                          case 13:
                              m_tmpDevice_Result.strDevice_Check_Item_Name = "MCHC";
                              // The value is read five characters after the end of this label,
                              // using the first place "MCHC" appears.
                              index = p_strRawData.IndexOf("MCHC");
                              m_tmpDevice_Result.strResult = p_strRawData.Substring(index + 9, 3);
                              break;
                          case 14:
                              m_tmpDevice_Result.strDevice_Check_Item_Name = "RDW-CV";
                              index = p_strRawData.IndexOf("RDW-CV");
                              m_tmpDevice_Result.strResult = p_strRawData.Substring(index + 11, 4);
                              break;
                          case 15:
                              m_tmpDevice_Result.strDevice_Check_Item_Name = "RDW-SD";
                              index = p_strRawData.IndexOf("RDW-SD");
                              m_tmpDevice_Result.strResult = p_strRawData.Substring(index + 11, 4);
                              break;
                          case 16:
                              m_tmpDevice_Result.strDevice_Check_Item_Name = "PLT";
                              index = p_strRawData.IndexOf("PLT");
                              m_tmpDevice_Result.strResult = p_strRawData.Substring(index + 8, 3);
                              break;
                          case 17:
                              m_tmpDevice_Result.strDevice_Check_Item_Name = "MPV";
                              index = p_strRawData.IndexOf("MPV");
                              m_tmpDevice_Result.strResult = p_strRawData.Substring(index + 8, 3);
                              break;
                          case 18:
                              m_tmpDevice_Result.strDevice_Check_Item_Name = "PDW";
                              index = p_strRawData.IndexOf("PDW");
                              m_tmpDevice_Result.strResult = p_strRawData.Substring(index + 8, 4);                          
                              break;
                          case 19:
                              m_tmpDevice_Result.strDevice_Check_Item_Name = "PCT";
                              index = p_strRawData.IndexOf("PCT");
                              // PCT is the only item read with a width of 5.
                              m_tmpDevice_Result.strResult = p_strRawData.Substring(index + 8, 5);
                              break;
                          case 20:
                              m_tmpDevice_Result.strDevice_Check_Item_Name = "P-LCR";
                              // P-LCR has a five-letter label, hence offset 10.
                              index = p_strRawData.IndexOf("P-LCR");
                              m_tmpDevice_Result.strResult = p_strRawData.Substring(index + 10, 4);                              
                              break;
                      }
                      m_lstDevice_Result_Object.Add(m_tmpDevice_Result);
                }
                  // Always true after the loop above, so a parsed record always yields a
                  // twenty-element array.
                  if (m_lstDevice_Result_Object.Count > 0)
                  {
                      p_DeviceResultArr = m_lstDevice_Result_Object.ToArray();
                  }
                 


                #endregion 

            #endregion 获取结果

                // Returns 1 whenever parsing reaches this point; only the empty-input and
                // missing-marker checks return -1, and every label is assumed present, since a
                // missing one makes IndexOf give -1 and the offsets are computed from that.
                return 1;//解析成功

           
        }

    #endregion 重载
    }
}
