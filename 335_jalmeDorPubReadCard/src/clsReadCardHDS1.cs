/*
 * Reads an identity card through the external SSCardDriver_HG.dll and maps its pipe-separated text
 * output into a CardInfoReader. Failures come back as an unsuccessful result with a message, never
 * as a thrown exception.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace jalmeDor.Pub.ReadCard
{
    /// <summary>
    /// 杭州思创 身份证读卡器 型号1
    /// </summary>
    internal class clsReadCardHDS1 : infReadCard
    { 
        [System.Runtime.InteropServices.DllImport("SSCardDriver_HG.dll", EntryPoint = "iReadCardBas2")]
        public static extern int iReadCardBas_HG(int iType, StringBuilder pOutInfo);
        public OperateResult<CardInfoReader> i_ReadCard()
        {
            OperateResult<CardInfoReader> result = new OperateResult<CardInfoReader>();
            if (!File.Exists(Application.StartupPath + "\\SSCardDriver_HG.dll"))
            {
                result.ErrorMessage = "请将SSCardDriver_HG.dll文件放入软件所在文件夹中！";
            }
            try
            {
                StringBuilder pOutInfo = new StringBuilder(1024);
                // Mode 3 is passed to the driver's iReadCardBas2 entry point. The driver fills a
                // buffer with capacity 1024, and 0 means success.
                int i = iReadCardBas_HG(3, pOutInfo);
                if (i == 0)  //读卡成功
                {
                    string[] strList = pOutInfo.ToString().Split('|');
                    // At least five fields are needed because field 1 is the card number and field
                    // 4 the name. A zero return with fewer fields gives IsSuccess false and an
                    // empty message.
                    if (strList.Length > 4)
                    {
                        result.IsSuccess = true;
                        CardInfoReader content = new CardInfoReader();
                        content.CardNo = strList[1];  //20180710-->不用截取下
                        content.Name = strList[4];
                        content.data = pOutInfo;
                        result.Content = content;
                    }
                }
                else
                {
                    result.ErrorMessage = "读卡错误";
                }
            }
            catch (Exception ex)
            {
                // This also catches DllNotFoundException, which the runtime throws when the driver
                // cannot be loaded.
                result.ErrorMessage = ex.Message;
            }
            finally
            {
            }
            return result;
        }
    }
}
