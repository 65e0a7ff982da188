/*
 * Reads the basic data from an ID card through sdtapi.dll: open the port, authenticate the card,
 * read nine fields into preallocated buffers, then close the port. A successful read returns the
 * nine strings in the order name, gender, folk, birthday, code, address, agency, expire start and
 * expire end. Any failed step shows a message box and returns an empty list.
 * clsIDCardReaderFactory hands out this reader.
 */
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using jalmeDor;
using System.Windows.Forms;
namespace jalmeDor.Pub.Utility
{
	/// <summary>
	/// 吉林身份识别卡 柯鼎实业 读卡器
	/// Management IDReader
	/// </summary>
    public class clsIDCardReader_JL : infIDCardReader
    {
        #region 被托管的动态链接库外部函数调用

        /// <summary>
		/// 初始化通信端口
		/// </summary>
		/// <param name="iPort">设备端口数</param>
		/// <returns>成功返回1，失败返回0</returns>
		[DllImport("3rd\\sdtapi.dll")]
		private static extern int InitComm(int iPort);

		/// <summary>
		/// 认证钱对盘片进行验证
		/// </summary>
		/// <returns>成功返回1，失败返回0</returns>
		[DllImport("3rd\\sdtapi.dll")]
		private static extern int Authenticate(); 

		/// <summary>
		/// 读取基本信息
		/// </summary>
		/// <param name="Name">姓名，指向缓冲区的指针</param>
		/// <param name="Gender">性别，指向缓冲区的指针</param>
		/// <param name="Folk">民族，指向缓冲区的指针</param>
		/// <param name="BirthDay">格式：YYYYMMDD，缓冲区大小不小于9个字符</param>
		/// <param name="Code">身份证号，缓冲区大小不小于19个字符</param>
		/// <param name="Address">缓冲区大小不小于71个字符</param>
		/// <param name="Agency">缓冲区大小不小于31个字符</param>
		/// <param name="ExpireStart">格式：YYYYMMDD，缓冲区大小不小于9个字符</param>
		/// <param name="ExpireEnd">格式：YYYYMMDD，缓冲区大小不小于9个字符</param>
		/// <returns>成功返回1，失败返回0</returns>
		[DllImport("3rd\\sdtapi.dll")]
		private static extern int ReadBaseInfos(
			StringBuilder Name,
			StringBuilder Gender,
			StringBuilder Folk,
			StringBuilder BirthDay,
			StringBuilder Code,
			StringBuilder Address,
			StringBuilder Agency,
			StringBuilder ExpireStart,
			StringBuilder ExpireEnd);

		/// <summary>
		/// 关闭通信口
		/// </summary>
		/// <returns>成功返回1，失败返回0</returns>
		[DllImport("3rd\\sdtapi.dll")]
		private static extern int CloseComm();

		#endregion

        /// <summary>
        /// 读取身份证信息
        /// </summary>
        /// <returns>身份证信息列表</returns>
        public List<string> ReadIDCard()
        {
            List<string> reslist = new List<string>();

            //0 姓名
            StringBuilder name = new StringBuilder(31);
            //1 性别
            StringBuilder gender = new StringBuilder(3);
            //2 民族
			StringBuilder folk = new StringBuilder(10);//多加一个字符用来防止多余字符
			// Capacities match the minimum sizes given in the ReadBaseInfos comments, such as 19
			// for the code and 71 for the address; the driver writes into these buffers in place.
			StringBuilder birthday = new StringBuilder(9);
			StringBuilder code = new StringBuilder(19);
			StringBuilder address = new StringBuilder(71);
			StringBuilder agency = new StringBuilder(31);
			StringBuilder expirestart = new StringBuilder(9);
			StringBuilder expireend = new StringBuilder(9);

            try
            {
                // The port is opened first because Authenticate and ReadBaseInfos reach the device
                // through it, and each step must return 1 before the next runs.
                int ret = InitComm(1001);

                if (ret != 1)
                {
                    // Failures are reported to the user here and not to the caller, who only sees
                    // an empty list.
                    MessageBox.Show("读卡设备未就绪，请检查连接");
                    return reslist;
                }

                ret = Authenticate();

                if (ret != 1)
                {
                    MessageBox.Show("没有发现卡或者卡停留时间太短，请重新放卡");
                    return reslist;
                }

                ret = ReadBaseInfos(name, gender, folk, birthday, code, address,
                    agency, expirestart, expireend);

                if (ret != 1)
                {
                    MessageBox.Show("读卡失败，请重新放卡");
                    return reslist;
                }

                // Values are added only after all three steps succeed, so the list holds either
                // all nine fields or none.
                reslist.Add(name.ToString());
                reslist.Add(gender.ToString());
                reslist.Add(folk.ToString());
                reslist.Add(birthday.ToString());
                reslist.Add(code.ToString());
                reslist.Add(address.ToString());
                reslist.Add(agency.ToString());
                reslist.Add(expirestart.ToString());
                reslist.Add(expireend.ToString());


            }
            finally
            {
                // The port is closed on every path, including the early returns, a failed InitComm
                // and any exception from the driver calls.
                CloseComm();
            }

            return reslist;
        }
    }
}
