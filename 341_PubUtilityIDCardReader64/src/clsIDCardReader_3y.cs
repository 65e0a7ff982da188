/*
 * Reads an ID card through the iReadSFZ export of HDReadCard.dll, which fills three
 * caller-supplied buffers with a bitmap file value, the card text and an error text. A zero return
 * counts as success: the card text is split on '|' and nine fields are copied into the list in the
 * order Program prints them. Any other return, or any exception, yields GARROTRA_ERROR_READ_FAIL
 * with the error or exception text as the only list entry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;

namespace Pub.Utility.IDCardReader64 {
    public class clsIDCardReader_3y {
        #region
        [DllImport(@"3rd\HDReadCard.dll",EntryPoint ="iReadSFZ")]
        private static extern int iReadSFZ(StringBuilder bmpfile, StringBuilder cardinfo, StringBuilder error);
        #endregion
        public List<String> ReadIDCard(out string p_strMsg) {
            p_strMsg = string.Empty;
            List<String> lisResult = new List<String>();
            try {
                // The native call writes into these buffers, so each is given a capacity of 1024
                // characters before the call.
                StringBuilder bmpfile = new StringBuilder(1024);
                StringBuilder cardInfo = new StringBuilder(1024);
                StringBuilder errorInfo = new StringBuilder(1024);
                int iReadSFZOut = iReadSFZ(bmpfile, cardInfo, errorInfo);
                // Shows the raw return code and all three buffers through clsMessageBox before any
                // parsing.
                clsMessageBox.Show("res=" + iReadSFZOut + "," + bmpfile.ToString() + "," + cardInfo.ToString() + "," + errorInfo.ToString());
                if (iReadSFZOut == 0) {
                    string[] _IDInfo;
                    // The card text needs at least nine '|'-separated fields. With fewer, indexing
                    // throws, and the catch turns that into a read failure carrying the exception
                    // message.
                    _IDInfo = cardInfo.ToString().Split(new char[] { '|' });
                    lisResult.Add(_IDInfo[0].ToString()); // 姓名
                    lisResult.Add(_IDInfo[1].ToString()); // 性别
                    lisResult.Add(_IDInfo[2].ToString()); // 民族
                    lisResult.Add(_IDInfo[3].ToString()); // 出生日期
                    // Field 5 is added before field 4, so the ID number comes before the address,
                    // which is the same order clsIDCardReader_JL produces.
                    lisResult.Add(_IDInfo[5].ToString()); // 身份证号
                    lisResult.Add(_IDInfo[4].ToString()); // 住址
                    lisResult.Add(_IDInfo[6].ToString()); // 签发机关
                    lisResult.Add(_IDInfo[7].ToString()); // 有效开始日期
                    lisResult.Add(_IDInfo[8].ToString()); // 有效截至日期
                    p_strMsg = "GARROTRA_SUCCESS";
                }else{
                    lisResult.Add(errorInfo.ToString());
                    p_strMsg = "GARROTRA_ERROR_READ_FAIL";
                }
            } catch (Exception ex) {
                lisResult.Add(ex.Message);
                p_strMsg = "GARROTRA_ERROR_READ_FAIL";
            }
            return lisResult;
            
        }
    }
}
