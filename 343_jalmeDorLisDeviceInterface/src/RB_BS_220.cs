/*
 * Receives HL7 result messages from a chemistry analyzer over a socket, acknowledges them, and
 * turns their OBX segments into result objects. m_strGetIntactData buffers incoming text across
 * calls and lets the base class cut complete frames out of it between the 0x0B and 0x1C markers.
 * It then drops the consumed text, sends an ACK for each frame carrying an ORU message, and
 * returns those frames. m_lngDataAnalysis reads the raw text it is given line by line, taking the
 * sample ID from OBR and the item, result and check time from OBX, and m_mthRound sets the decimal
 * places per item. The buffer field is the only state kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Device.Interface
{
    /// <summary>
    /// RB_BS_220 生化
    /// </summary>
    public class RB_BS_220 : clsLISDataAcquisitionBase_Socket
    {
      
        public RB_BS_220()
        {
        }

        #region private variable 
        /// <summary>
        /// Text received but not yet consumed as a complete frame; a partial frame waits here for
        /// the next call.
        /// </summary>
        private string m_strData_Holder;
        /// <summary>
        /// Start-of-block marker 0x0B, as used by HL7 MLLP framing.
        /// </summary>
        private string m_strSTX = (char)11 + "";
        /// <summary>
        /// End-of-block marker 0x1C of the same framing.
        /// </summary>
        private string m_strETX = (char)28 + "";
        /// <summary>
        /// ACK text for the frame being handled; it is cleared at the start of each frame.
        /// </summary>
        string strSendMessage;
        #endregion

        #region override method
        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            // New text is appended before anything is checked, so a frame split over several reads
            // is completed once its end marker arrives.
            m_strData_Holder += p_strRawData;
    
                   

            if (m_strData_Holder == null || m_strData_Holder.Length <= 0)
            {
                return null;
            }
	      int m_iLen;
            string[] m_strData = null;
	      // The base overload reports in m_iLen how many leading characters of the buffer it
	      // consumed, and returns the frames it found.
	      m_strData = m_strGetIntactData(m_strData_Holder, m_strSTX, m_strETX, out m_iLen);
	            
	     
            String m_strSampleID=null;
			String strData=null;
			int nIndexBegin;
    	      int nIndexEnd=0;
    	      /*
			MSH|^~\&|||Mindray|BS-220|11-25-18-10-30-12||ACK^R01|103016|P|2.3.1
			MSA|AA|1|Message acccpted|||0|
			*/
		      //m_iLen 为发送到的数据长度 >0

            if (m_iLen > 0)
            {
                // Removing exactly the consumed prefix keeps any trailing partial frame for the
                // next call.
                m_strData_Holder = m_strData_Holder.Remove(0, m_iLen);
                

                List<string> arrData = new List<string>();
                for (int i = 0; i < m_strData.Length; i++)
                {
                    strSendMessage = null;
                    if (!String.IsNullOrEmpty(m_strData[i]))
                    {
                        strData = m_strData[i];

                        // The 14 characters after "BS-220|||" are taken as the sample ID echoed in
                        // the ACK header.
                        nIndexBegin = strData.IndexOf("BS-220|||") + 9;
                        m_strSampleID=strData.Substring(nIndexBegin,14);

                        nIndexEnd=strData.IndexOf("ORU");
                        // Frames without "ORU" are neither acknowledged nor returned.
                        if (nIndexEnd < 0)
                        {
                            continue;
                        }
                        // The ACK copies the text from just after the pipe that ends the ORU field
                        // up to and including "ASCII|||". For example,
                        // "|ORU^R01|7|P|2.3.1||||0||ASCII|||" yields "7|P|2.3.1||||0||ASCII|||".
                        nIndexEnd=strData.IndexOf("|",nIndexEnd);
                        nIndexBegin = strData.IndexOf("ASCII|||")+8;

                        // The reply is wrapped as 0x0B … 0x1C 0x0D so the analyzer receives a
                        // complete block.
                        strSendMessage = (char)0x0b+"MSH|^~\\&|||Mindray|BS-220|"+m_strSampleID+"||ACK^R01|"+strData.Substring(nIndexEnd+1,nIndexBegin-nIndexEnd-1) + "\r" + "MSA|AA|1|Message acccpted|||0|"+"\r"+(char)0x1c+(char)0x0d;

                        arrData.Add(m_strData[i]);

                        // Each ACK is sent as its frame is handled, before the frames are
                        // returned.
                        m_mthSendMessage(strSendMessage);

                    }
                }

                if (arrData.Count > 0)
                {
                    return arrData.ToArray();
                }
            }
            // Null when no frame was complete or none contained ORU.
            return null;
        }

        /// <summary>
        /// Returns 0 only for null or empty input and 1 otherwise. p_DeviceResultArr stays null
        /// when no OBX segment had at least six fields.
        /// </summary>
        protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            p_DeviceResultArr = null;

            long lngResult = 0;

            if (String.IsNullOrEmpty(p_strRawData))
            { 
                return lngResult;
            }
          
            
            // Splitting on both CR and LF with empty entries removed accepts either line ending.
            string[] arrData = p_strRawData.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            
            if (arrData == null || arrData.Length <= 0) 
            { 
                return lngResult;
            }
            
            string strSampleID = "";
            string check_date="";
            

            clsLIS_Device_Test_ResultVO objResultVO = null;
            int IndexBegin = 0; 
            int IndexEnd = 0;
            List<clsLIS_Device_Test_ResultVO> arrOutResultVO = new List<clsLIS_Device_Test_ResultVO>();
            string strData=null;

            // strSampleID and check_date carry across lines, so each OBX takes the ID of the
            // nearest OBR above it.
            for(int i=0;i<arrData.Length;++i)
            {
                strData=arrData[i];
            
    			if(!string.IsNullOrEmpty(strData))
    			{
                   //获得OBR条码
                   
    				if(strData.StartsWith("OBR"))
    				{
                        // Skipping three pipes lands on the fourth field (index 3); for example,
                        // "OBR|1|A|12|…" gives "12".
                        IndexBegin = strData.IndexOf("|")+1;
                        IndexBegin = strData.IndexOf("|",IndexBegin)+1;
                        IndexBegin = strData.IndexOf("|",IndexBegin)+1;
                        IndexEnd=strData.IndexOf("|",IndexBegin);
                        strSampleID = strData.Substring(IndexBegin,IndexEnd-IndexBegin).Trim();

                        // Numeric IDs are normalised: values below 1000 are padded to three digits
                        // ("7" → "007", "0042" → "042"), and larger ones lose leading zeros
                        // ("01234" → "1234"). Non-numeric IDs stay as trimmed.
                        if (Int32.TryParse(strSampleID, out IndexBegin))
	                 {                               
                             if (IndexBegin >= 1000)
                             {
                                 strSampleID = IndexBegin.ToString();
                             }
                             else
                             {
                                strSampleID = IndexBegin.ToString("000");
                             }
                     }

				
    				}
                   else if(strData.StartsWith("OBX"))//获得OBX检查项目及结果
                   {
                      

                        // The time is read from the first OBX only and reused for every later OBX
                        // in the same input.
                        if (String.IsNullOrEmpty(check_date))
                        {
                            //SAMPLE_DATETIME
                            try
                            {

                                // After "|||F||" one field is skipped and the next one is taken.
                                // Its first 14 characters must be yyyyMMddHHmmss, and they are
                                // rewritten as "yyyy-MM-dd HH:mm:ss".
                                IndexBegin = strData.IndexOf("|||F||") + 6;
                                IndexBegin = strData.IndexOf("|",IndexBegin) + 1;
                                IndexEnd = strData.IndexOf("|",IndexBegin);
                                check_date = strData.Substring(IndexBegin,IndexEnd-IndexBegin).Trim();
                                check_date = check_date.Substring(0, 4) + "-" + check_date.Substring(4, 2) + "-" + check_date.Substring(6, 2) + " " + check_date.Substring(8, 2) + ":" + check_date.Substring(10, 2) + ":" + check_date.Substring(12, 2);
                                // The parse only validates. A missing marker, a short field or an
                                // invalid time throws, and the catch falls back to the current
                                // local time.
                                DateTime.Parse(check_date);
                            }
                            catch
                            {
                                check_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                        }
                        //获得OBX
                        string[] strOBX=strData.Split('|');
                                                
                        // Segments with fewer than six fields are skipped. Index 4 holds the item
                        // name and index 5 the result.
                        if(strOBX!=null&&strOBX.Length>=6)
                        {
                            objResultVO = new clsLIS_Device_Test_ResultVO();
                            objResultVO.strDevice_Sample_ID = strSampleID;
                            objResultVO.strCheck_Date = check_date;


                            objResultVO.strDevice_Check_Item_Name=strOBX[4].ToString();
                            objResultVO.strResult=strOBX[5].ToString();
                                                
                            // The name is converted before rounding, so m_mthRound matches against
                            // the converted name.
                            objResultVO.strDevice_Check_Item_Name = m_strConvertItem(objResultVO.strDevice_Check_Item_Name);
                            decimal decResult = 0;
                            // Non-numeric results keep the text as sent.
                            if (decimal.TryParse(objResultVO.strResult, out decResult))
                            {
                                m_mthRound(objResultVO.strDevice_Check_Item_Name, ref decResult);
                                objResultVO.strResult = decResult.ToString();
                            }
                            arrOutResultVO.Add(objResultVO);
                            
                        }
                    }

               }
            }
            

            if (arrOutResultVO.Count > 0)
            {
                p_DeviceResultArr = arrOutResultVO.ToArray();

            }

            lngResult = 1;

            return lngResult;
        }


        

	/// <summary>
	/// 按检查项目,设置小数点数
	/// </summary>
	private void m_mthRound(string p_strCheckItemName, ref decimal p_decResult)
	{
		// Matching is case-insensitive, and names not listed leave the value unchanged. Math.Round
		// on decimal rounds half to even, so "glu" 5.125 becomes 5.12 and "ast" 22.5 becomes 22.
		switch (p_strCheckItemName.ToLower())
		{
		case "ast":
			p_decResult = Math.Round(p_decResult,0);
			break;
		case "alp":
			p_decResult = Math.Round(p_decResult,0);
			break;
		case "alb":
			p_decResult = Math.Round(p_decResult,1);
			break;
		case "a/g":
			p_decResult = Math.Round(p_decResult,2);
			break;
		case "glb":
			p_decResult = Math.Round(p_decResult,1);
			break;
		case "alt":
			p_decResult = Math.Round(p_decResult,0);
			break;
		case "tp":
			p_decResult = Math.Round(p_decResult,1);
			break;
		case "ast/alt":
			p_decResult = Math.Round(p_decResult,1);
			break;
		case "tg":
			p_decResult = Math.Round(p_decResult,2);
			break;
		case "chol":
			p_decResult = Math.Round(p_decResult,2);
			break;
		case "ldlc":
			p_decResult = Math.Round(p_decResult,2);
			break;
		case "hdlc":
			p_decResult = Math.Round(p_decResult,2);
			break;
		case "apo-a":
			p_decResult = Math.Round(p_decResult,2);
			break;
		case "apo-b":
			p_decResult = Math.Round(p_decResult,2);
			break;
		case "crea":
			p_decResult = Math.Round(p_decResult,1);
			break;
		case "urea":
			p_decResult = Math.Round(p_decResult,2);
			break;
		case "ua":
			p_decResult = Math.Round(p_decResult,1);
			break;
		case "tbil":
			p_decResult = Math.Round(p_decResult,1);
			break;
		case "ggt":
			p_decResult = Math.Round(p_decResult,0);
			break;
		case "dbil":
			p_decResult = Math.Round(p_decResult,1);
			break;
		case "ibil":
			p_decResult = Math.Round(p_decResult,1);
			break;
		case "glu":
			p_decResult = Math.Round(p_decResult,2);
			break;
		case "co2":
			p_decResult = Math.Round(p_decResult,1);
			break;
		case "ca":
			p_decResult = Math.Round(p_decResult,2);
			break;
		case "p":
			p_decResult = Math.Round(p_decResult,2);
			break;
		case "cl":
			p_decResult = Math.Round(p_decResult,1);
			break;
		case "na+":
			p_decResult = Math.Round(p_decResult,1);
			break;
		case "k+":
			p_decResult = Math.Round(p_decResult,2);
			break;
		case "ck":
			p_decResult = Math.Round(p_decResult,0);
			break;
		case "ck-mb":
			p_decResult = Math.Round(p_decResult,1);
			break;
		case "ldh":
			p_decResult = Math.Round(p_decResult,0);
			break;
		case "hbdh":
			p_decResult = Math.Round(p_decResult,1);
			break;
		case "amy":
			p_decResult = Math.Round(p_decResult,0);
			break;
		case "lps":
			p_decResult = Math.Round(p_decResult,0);
			break;
		case "alt/ast":
			p_decResult = Math.Round(p_decResult,1);
			break;
		default:
			break;
		}
	}


        
        #endregion
    }
}
