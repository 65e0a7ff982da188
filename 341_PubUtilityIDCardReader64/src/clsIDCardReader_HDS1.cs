/*
 * Reads an ID card through the iReadSFZ export of SSCardDriver_HG.dll. It reports a status string,
 * and the first entry of the returned list repeats that status with a '^' suffix. It shows message
 * boxes when it starts, after the native call, and when an exception occurs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace Pub.Utility.IDCardReader64 {
    public class clsIDCardReader_HDS1 {
        #region
        [DllImport(@"SSCardDriver_HG.dll", EntryPoint = "iReadSFZ")]
        public static extern int iReadSFZ(StringBuilder bmpfile, StringBuilder cardinfo, StringBuilder error);
        #endregion
        public List<String> ReadIDCard(out string p_strMsg) {
            jalmeDor.Pub.Utility.clsMessageBox.Show("开始读卡");
            p_strMsg = string.Empty;
            List<String> output = new List<String>();
            StringBuilder bmpfile = new StringBuilder();

            try {
                StringBuilder cardInfo = new StringBuilder(1024);
                StringBuilder errorInfo = new StringBuilder(1024);
                StringBuilder outputpath = new StringBuilder(1024);
                int iReadSFZOut = iReadSFZ(cardInfo, errorInfo, outputpath);
                jalmeDor.Pub.Utility.clsMessageBox.Show("long=" + iReadSFZOut.ToString() + ",out:" + errorInfo.ToString() + "," + outputpath.ToString());

                // Failure needs both a nonzero return and an error text shorter than 20
                // characters. A nonzero return with a longer error text falls through to the
                // success branch.
                if (iReadSFZOut != 0 && errorInfo.ToString().Length < 20) {
                    p_strMsg = "GARROTRA_ERROR_READ_FAIL";
                    output.Add(p_strMsg + "^");
                    return output;
                }
                p_strMsg = "GARROTRA_SUCCESS";
                output.Add(p_strMsg + "^");
                // bmpfile is created empty and is not written anywhere in this method, so this
                // entry is an empty string.
                output.Add(bmpfile.ToString());
            } catch (Exception ex) {
                // After an exception, p_strMsg stays empty and the list holds only what was added
                // before the throw, so Program reports an empty message.
                jalmeDor.Pub.Utility.clsMessageBox.Show("读卡出错" + ex.ToString());
            }

            return output;
        }
    }
}
