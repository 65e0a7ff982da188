/*
 * Turns comma-separated records from an instrument into test result objects. m_strGetIntactData
 * logs each raw chunk and accepts it as a complete record only when it splits into exactly seven
 * comma fields. m_lngDataAnalysis then reads the sample ID, the test date and time, the item name
 * and the result from that record. A semicolon-separated result becomes one result object per
 * value, each named by getItemName from its position. Every item name then passes through the
 * inherited m_strConvertItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Lis.Device.Interface {
    public class clsLISDataAnalysis_PMDT8000 : clsLISDataAcquisitionBase_Time {
        private String m_strData_Holder;
        private String strSendMessage;
        private clsLogText m_objLogger = new clsLogText();

        public clsLISDataAnalysis_PMDT8000() {
            // Sets the inherited short timer's interval to 3000.
            this.m_objShortTimer.Interval = 3000;
        }

        protected override string[] m_strGetIntactData(string p_strRawData) {
            // Every chunk is stored here, but the holder only feeds the log; the completeness
            // test below looks at the current chunk alone.
            this.m_strData_Holder = p_strRawData;
            this.m_objLogger.Log2FileWarn("PMDT8000@@\r\n" + this.m_strData_Holder);
            if (string.IsNullOrWhiteSpace(p_strRawData)) {
                return null;
            }
            string[] tempArr = p_strRawData.Split(',');
            // A chunk with six or eight fields is rejected as a whole and is not kept for joining
            // with a later chunk.
            if (tempArr.Length != 7) {
                return null;
            }
            // An accepted chunk is returned unchanged as a one-element array.
            return new string[] { p_strRawData };
        }

        protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr) {
            p_DeviceResultArr = null;
            long isAnalysisOK = 0;
            if (string.IsNullOrEmpty(p_strRawData)) {
                return isAnalysisOK;
            }
            //Data format
            //1,2014.01.02,07:47:54,iDDA0000808,Prl,PRL,25
            //1:data number of sample
            //2:data of sample testing
            //3:time of sample testing
            //4:ID of sample
            //5:Name of Item
            //6:Item Name
            //7:Result             
            String[] tempArr = p_strRawData.Split(',');
            // Any field count other than seven returns 0 and leaves the output array null.
            if (tempArr == null || tempArr.Length != 7) {
                return isAnalysisOK;
            }
            string strSampleNo = "";
            string strResultTime = "";
            clsLIS_Device_Test_ResultVO DeviceResultVO = null;
            List<clsLIS_Device_Test_ResultVO> listTestResultVO = new List<clsLIS_Device_Test_ResultVO>();
            const char c_separator = ';';

            strSampleNo = (tempArr[3]).Trim();
            string strTestDate = ((tempArr[1])).Trim();             // 涪景휑퍅
            string strTestTime = ((tempArr[2])).Trim();             // 涪景珂쇌
            // Only the dots in the date are replaced, so "2014.01.02" and "07:47:54" give
            // "2014-01-02 07:47:54".
            strResultTime = strTestDate.Replace(".", "-") + " " + strTestTime;
            string strItemName = ((tempArr[5])).Trim();             // 渴鯤츱츰
            string strResult = ((tempArr[6])).Trim();             // 써벎

            string[] strResArr = strResult.Split(c_separator);
            // A result such as "80;20;4" gives three result objects. A single value with no
            // semicolon goes to the else branch and keeps the raw item name.
            if (strResArr.Length > 1) {
                for (int intK = 0; intK < strResArr.Length; intK ++) {
                    DeviceResultVO = new clsLIS_Device_Test_ResultVO();
                    DeviceResultVO.strDevice_Sample_ID = strSampleNo;        // 渴북ID -> 잚謹긍뵀(PatientID)
                    DeviceResultVO.strCheck_Date = strResultTime;            // 渴놔珂쇌
                    // The item name depends on the value's position, so "PGI/II" at index 0
                    // becomes "PGI".
                    DeviceResultVO.strDevice_Check_Item_Name = getItemName(strItemName,intK);
                    String strRe = (String)strResArr[intK];
                    // The replace is case-sensitive, so only the exact text "ng/mL" is stripped,
                    // e.g. "25ng/mL" gives "25".
                    strRe = strRe.Replace("ng/mL", "");
                    DeviceResultVO.strResult = strRe;              // 써벎x,y,z

                    // Conversion runs after the positional name is set, so it receives names such
                    // as "PGII", not the raw field.
                    DeviceResultVO.strDevice_Check_Item_Name = m_strConvertItem(DeviceResultVO.strDevice_Check_Item_Name);
                    listTestResultVO.Add(DeviceResultVO);
                }
            }
            else {
                DeviceResultVO = new clsLIS_Device_Test_ResultVO();
                DeviceResultVO.strDevice_Sample_ID = strSampleNo;        // 渴북ID -> 잚謹긍뵀(PatientID)
                DeviceResultVO.strCheck_Date = strResultTime;            // 渴놔珂쇌
                DeviceResultVO.strDevice_Check_Item_Name = strItemName;
                strResult = strResult.Replace("ng/mL", "");
                DeviceResultVO.strResult = strResult;              // 써벎x,y,z

                DeviceResultVO.strDevice_Check_Item_Name = m_strConvertItem(DeviceResultVO.strDevice_Check_Item_Name);
                listTestResultVO.Add(DeviceResultVO);
            }

            if (listTestResultVO.Count > 0) {
                p_DeviceResultArr = listTestResultVO.ToArray();
            }
            // Returns 1 whenever the record has seven fields, whatever the fields contain.
            isAnalysisOK = 1;
            return isAnalysisOK;
        }

        /// <summary>
        /// For "PGI/II", indices 0, 1 and 2 give "PGI", "PGII" and "PGI/II", and index 3 gives
        /// "PGI/II3". Any other name gets the index appended, so "ABC" at index 1 gives "ABC1".
        /// </summary>
        private string getItemName(string strName,int intK) {
            if (strName == "PGI/II") {
                if (intK == 0) {
                    return "PGI";
                }
                else if (intK == 1) {
                    return "PGII";
                }
                else if (intK == 2) {
                    return "PGI/II";
                }
                else {
                    return strName + intK;
                }
            }
            else {
                return strName + intK;
            }
        }
    }
}
