/*
 * Declares native entry points of two card-reader libraries, named by relative paths under 3rd,
 * and wraps reading the first library's error text. The functions return short or int status
 * codes. The caller supplies byte arrays or StringBuilders as output buffers, which must be large
 * enough for what the library writes. Device functions take the handle returned by QS_Device_Open,
 * so open must come first and close last.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using jalmeDor.Pub.ReadCard;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// 读卡公共方法
    /// </summary>
    public class ReadCardHelper
    {
        #region 清华紫光读卡器

        /// <summary>
        /// DllImport marshals strings as ANSI by default. Arrays marked [Out] are filled by the
        /// native side in place.
        /// </summary>
        [DllImport(@"3rd/QSApi.dll")]
        public static extern short QS_Assist_GetMyErrorInfo([Out] byte[] sdata);

        [DllImport(@"3rd/QSApi.dll")]
        public static extern IntPtr QS_Device_Open(short port, Int32 baud);

        [DllImport(@"3rd/QSApi.dll")]
        public static extern short QS_Device_Close(IntPtr DeviceHandle);

        [DllImport(@"3rd/QSApi.dll")]
        public static extern short QS_Device_Beep(IntPtr DeviceHandle, UInt16 _Msec);

        [DllImport(@"3rd/QSApi.dll")]
        public static extern short QS_Package_ReadSBCardInfo(IntPtr DeviceHandle, [Out] byte[] sdata);

        [DllImport(@"3rd/QSApi.dll")]
        public static extern short QS_Package_ReadSBCardHolderInfo(IntPtr DeviceHandle, [Out] byte[] sdata);

        [DllImport(@"3rd/QSApi.dll")]
        public static extern short QS_Package_ReadIDCard(IntPtr DeviceHandle, [Out] byte[] sdata, [In] String BmpFileName);

        [DllImport(@"3rd/QSApi.dll")]
        public static extern short QS_Package_ReadM1CardA(IntPtr DeviceHandle, Byte Sector, [In]String Key, [Out] byte[] sdata);

        [DllImport(@"3rd/QSApi.dll")]
        public static extern short QS_Package_WriteM1CardA(IntPtr DeviceHandle, Byte Sector, [In]String Key, [In]String sdata);

        [DllImport(@"3rd/QSApi.dll")]
        public static extern short QS_MF_Card(IntPtr DeviceHandle, Byte byteCardMode, ref UInt32 ulCardSnr);

        [DllImport(@"3rd/QSApi.dll")]
        public static extern short QS_MF_Authentication_Pass(IntPtr DeviceHandle, Byte byteCardMode, Byte Sector, [In]Byte Key);

        [DllImport(@"3rd/QSApi.dll")]
        public static extern short QS_MF_Authentication_Pass_Hex(IntPtr DeviceHandle, Byte byteCardMode, Byte Sector, [In]String Key);

        [DllImport(@"3rd/QSApi.dll")]
        public static extern short QS_MF_Read(IntPtr DeviceHandle, Byte byteCardBlock, [Out] byte[] byteData);

        [DllImport(@"3rd/QSApi.dll")]
        public static extern short QS_MF_Read_Hex(IntPtr DeviceHandle, Byte byteCardBlock, [Out] byte[] byteData);

        [DllImport(@"3rd/QSApi.dll")]
        public static extern short QS_MF_Write(IntPtr DeviceHandle, Byte byteCardBlock, [In] byte[] byteData);

        [DllImport(@"3rd/QSApi.dll")]
        public static extern short QS_MF_Write_Hex(IntPtr DeviceHandle, Byte byteCardBlock, string sData);
        #endregion

        #region 康卡

        /// <summary>
        /// Output goes into a StringBuilder, whose capacity limits how many characters the native
        /// code may write.
        /// </summary>
        [DllImport(@"3rd/SSCardDriver.dll")]
        public static extern int iReadCardBas(int iType, StringBuilder pOutInfo);

        [DllImport(@"3rd/SSCardDriver.dll")]
        public static extern int iReadCardBas_HSM_Step1(int iType, StringBuilder pOutInfo);

        [DllImport(@"3rd/SSCardDriver.dll")]
        public static extern int iReadCardBas_HSM_Step2(StringBuilder pKey, StringBuilder pOutInfo);

        #endregion

        #region 读卡

        public static OperateResult<string, string> s_ReadCard()
        {
            OperateResult<string, string> resultInfo = new OperateResult<string, string>();

            resultInfo.IsSuccess = false;

            StringBuilder info = new StringBuilder(1024);

            return resultInfo;
        }

        private static string GetErrorMessage()
        {
            // The whole 150-byte buffer is decoded with the system's default code page. Any bytes
            // after the message, including trailing zero bytes, stay in the returned string as
            // characters.
            byte[] aa = new byte[150];
            QS_Assist_GetMyErrorInfo(aa);
            return Encoding.Default.GetString(aa);
        }

        #endregion
    }
}
