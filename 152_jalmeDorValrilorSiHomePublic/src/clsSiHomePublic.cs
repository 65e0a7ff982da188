/*
 * Passes an option and XML string to one shared SiHomeMonitor, creating it on demand and turning
 * negative results into an error message. Static callSiHome initializes the monitor before each
 * call, and the instance overload discards the message.
 */
#region Using 引用命名空间

using System;
using jalmeDor.Pub.Utility;
using System.Windows.Forms;


using SiHome.Interface;
#endregion
namespace jalmeDor.Valrilor.SiHomePublic
{
    public class clsSiHomePublic
    {
        #region SiHome 显示器相关

        private static SiHomeMonitor SiHome_Interface;

        /// <summary>
        /// 初始化显示器
        /// </summary>
        public static void InitSiHome()
        {
            try
            {
                // Rebuilds the monitor when IsInit is 0, so a failed instance is retried on the
                // next call.
                if (null == SiHome_Interface || SiHome_Interface.IsInit==0)
                {
                    SiHome_Interface = new SiHomeMonitor();
                }
            }
            catch (Exception ex)
            {

                // A constructor failure is shown in a dialog instead of rethrown, and the field
                // keeps its previous value.
                MessageBox.Show(ex.Message, "SiHome 提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
           
        }

        /// <summary>
        /// 调用显示器
        /// </summary>
        /// <param name="option"></param>
        /// <param name="strXML"></param>
        /// <param name="strErrorMessage"></param>
        /// <returns></returns>
        public static int callSiHome(string option, string strXML, out string strErrorMessage)
        {
            InitSiHome();
            // This is null only if no instance was ever built, so an existing instance with IsInit
            // 0 still gets called.
            if (null == SiHome_Interface)
            {
                strErrorMessage = "SiHome 显示器初始化失败";
                return -1;
            }
            new clsLogText();
            //调用SiHome接口
            int lngRes = SiHome_Interface.CallMonitor(option, strXML);

            strErrorMessage = string.Empty;
            // Only a negative result carries the monitor's ErrorMessage, and zero or positive
            // results leave the message empty.
            if (lngRes < 0)
            {
                //异常信息
                strErrorMessage = SiHome_Interface.ErrorMessage;
            }
            return lngRes;
        }

        /// <summary>
        /// 调用显示器（主窗体按实例、两个参数调用）
        /// </summary>
        public int callSiHome(string option, string strXML)
        {
            string strErrorMessage;
            // Callers see only the return code, such as -1 when the monitor could not be built.
            return callSiHome(option, strXML, out strErrorMessage);
        }
        #endregion
    }
}
