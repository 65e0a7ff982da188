/*
 * Requests a mini-program QR code for a scene string through wxcommon and returns the response
 * text, or an empty string when it contains "errcode".
 */
using System;
using System.Linq;

namespace Common.WeChat
{
    public class WxGetMiniProgram
    {
        public static string s_strGetMiniProgramImage(string p_strSence)
        {
            string strResult = "";

            string pic = wxcommon.GetMiniProgramQrCodeWithParams(p_strSence);//小程序中调用的方法名/页面
            // Any occurrence of errcode anywhere in the text counts as failure.
            if (!pic.Contains("errcode"))
            {
                
                try
                {
                    strResult = pic;
                }
                catch (Exception)
                {
                    strResult = "";
                }
            }
            return strResult;
        }
    }
}
