using System.Collections.Generic;
using System.Text;
using jalmeDor;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 神州易桥 身份证读卡器 HDS1 的实体类
    /// </summary>
    public class clsIDCardReader_HDS1 : infIDCardReader
    {
        #region 神州易桥 HDS1 动态 dll 方法
        /// <summary>
        /// 动态链接库外部函数调用获得证件信息
        /// </summary>
        /// <param name="p_strOut">将函数运行结果存放并返回xml格式字符串</param>
        /// <returns>成功返回0</returns>
        [DllImport("SSCardDriver_HG.dll", EntryPoint = "iReadSFZ")]
        public static extern long iReadSFZ_HG(StringBuilder p_strOut);
        #endregion

        /// <description>
        /// 读取身份证信息
        /// </description>
        /// <returns>身份证信息列表</returns>
        public List<string> ReadIDCard()
        {
            // On success the list holds "GARROTRA_SUCCESS^" followed by the driver's XML text; on
            // failure it holds only "GARROTRA_ERROR_READ_FAIL^". Driver exceptions are not caught here.
            string strMsg=string.Empty;//临时字符串
            List<string> reslist = new List<string>();

            StringBuilder strOut = new StringBuilder(1024 * 1024);//构件个临时容器

            try
            {
                long lngInt = iReadSFZ_HG(strOut);
                // This driver reports success as 0, whereas the JL driver reports success as 1.
                if (lngInt != 0)//不等于0就报错
                {
                    strMsg = "GARROTRA_ERROR_READ_FAIL";
                    reslist.Add(strMsg + "^");
                    return reslist;
                }

                //此处对返回值添加自定义的系统错误代码
                strMsg = "GARROTRA_SUCCESS";
                reslist.Add(strMsg + "^");
                reslist.Add(strOut.ToString());//将调用动态链接库得到的数据存到 List 中

            }
            finally
            {
            }
            
            return reslist;
        }
    }
}
