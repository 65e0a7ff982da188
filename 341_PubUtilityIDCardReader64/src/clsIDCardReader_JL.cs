/*
 * Reads an ID card through sdtapi.dll in a fixed sequence: open the port, authenticate the card,
 * read nine base fields, then close the port. Each native step signals success by returning 1. The
 * first step that fails sets its own status and returns an empty list. On success the nine fields
 * are returned in the order Program prints them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace Pub.Utility.IDCardReader64 {
    public class clsIDCardReader_JL {
        #region
        [DllImport(@"3rd\sdtapi.dll")]
        static extern int InitComm(int iPort);
        [DllImport(@"3rd\sdtapi.dll")]
        static extern int Authenticate();
        [DllImport(@"3rd\sdtapi.dll")]
        static extern int ReadBaseInfos(StringBuilder Name, StringBuilder Gender, StringBuilder Folk, StringBuilder BirthDay, StringBuilder Code, StringBuilder Address, StringBuilder Agency, StringBuilder ExpireStart, StringBuilder ExpireEnd);
        [DllImport(@"3rd\sdtapi.dll")]
        static extern int CloseComm();
        #endregion
        public List<String> ReadIDCard(out string p_strMsg) {
            p_strMsg = String.Empty;
            List<String> output = new List<String>();
            // The native read writes into memory supplied here, so each buffer is sized per field
            // before the call.
            StringBuilder strName = new StringBuilder(31);
            StringBuilder strGender = new StringBuilder(3);
            StringBuilder strFolk = new StringBuilder(10);
            StringBuilder strBirthDay = new StringBuilder(9);
            StringBuilder strCode = new StringBuilder(19);
            StringBuilder strAddress = new StringBuilder(71);
            StringBuilder strAgency = new StringBuilder(31);
            StringBuilder strExpireStart = new StringBuilder(9);
            StringBuilder strExpireEnd = new StringBuilder(9);
            try {
                // Any return other than 1 from opening the port is reported as the device not
                // being ready.
                if (InitComm(1001) != 1) {
                    p_strMsg = "GARROTRA_ERROR_NOT_READY";
                    return output;
                }
                // A failed authentication is reported as no card present and stops before any
                // field is read.
                if (Authenticate() != 1) {
                    p_strMsg = "GARROTRA_ERROR_NO_CARD";
                    return output;
                }
                // If the read fails, the buffers are discarded and the list stays empty.
                if (ReadBaseInfos(strName, strGender, strFolk, strBirthDay, strCode, strAddress, strAgency, strExpireStart, strExpireEnd) != 1) {
                    p_strMsg = "GARROTRA_ERROR_READ_FAIL";
                    return output;
                }
                output.Add(strName.ToString());
                output.Add(strGender.ToString());
                output.Add(strFolk.ToString());
                output.Add(strBirthDay.ToString());
                output.Add(strCode.ToString());
                output.Add(strAddress.ToString());
                output.Add(strAgency.ToString());
                output.Add(strExpireStart.ToString());
                output.Add(strExpireEnd.ToString());
                p_strMsg = "GARROTRA_SUCCESS";
            } finally {
                CloseComm();
            }
            return output;
        }
    }
}
