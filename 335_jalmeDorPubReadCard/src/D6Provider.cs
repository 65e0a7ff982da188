using System;
using System.Text;
using System.Runtime.InteropServices;

namespace jalmeDor.Pub.ReadCard
{
    /// <summary>
    /// 底层封装类
    /// </summary>
    class D6Provider
    {
        /// <summary>
        /// The relative path is resolved against the process working directory on the first call.
        /// The handle from IC_InitComm or IC_InitComm_Baud is the icdev argument for every other
        /// call. The short-returning calls return 0 on success. A key loaded with IC_Load_Keyhex is
        /// used by the IC_Authentication that follows for the same sector and key mode. Reads
        /// address absolute blocks, so the authenticated sector must contain the block read.
        /// </summary>
        const string DllPathFile = @".\3rd\dcic32.dll";

        /// <summary>
        /// 初始化通讯端口(brps:9600, 8, 1, 0)
        /// </summary>
        /// <param name="Port">通讯端口0=COM1　1=COM2......99=USB</param>
        /// <returns></returns>
        [DllImport(DllPathFile)]
        public static extern int IC_InitComm(int Port);

        /// <summary>
        /// 初始化通讯端口(brps:9600, 8, 1, 0)
        /// </summary>
        /// <param name="Port">通讯端口0=COM1　1=COM2......99=USB</param>
        /// <param name="combaud">波特率(brps)∶2400、4800、9600、14400、19200、38400、57600、115200</param>
        /// <returns></returns>
        [DllImport(DllPathFile)]
        public static extern int IC_InitComm_Baud(int Port, int combaud);

        /// <summary>
        /// 关闭通讯端口
        /// </summary>
        /// <param name="icdev">由 IC_InitComm 动态产生</param>
        /// <returns>成功返回: 0 失败返回:其它</returns>
        [DllImport(DllPathFile)]
        public static extern short IC_ExitComm(int icdev);

        /// <summary>
        /// 探测HEX格式EM卡卡号
        /// </summary>
        /// <param name="icdev">读写器标识符</param>
        /// <param name="mode">EM读卡模式: 0=读EM4X02卡 1=读TK4100卡 2=只读EM格式的卡</param>
        /// <param name="snrstr">卡片HEX格式卡号返回, 长度必须为12Byte</param>
        /// <returns>成功返回: 0 失败返回:其它</returns>
        [DllImport(DllPathFile)]
        public static extern int IC_Card_Hex(int icdev, byte mode, StringBuilder snrstr);

        /// <summary>
        /// 探测卡片卡号
        /// </summary>
        /// <param name="idcev">读写器标识</param>
        /// <param name="mode">模式: =0 单个读卡模式</param>
        /// <param name="rbuff">卡片卡号</param>
        /// <returns>成功返回: 0 失败返回:其它</returns>
        [DllImport(DllPathFile)]
        public static extern short IC_Card(int idcev, int mode, ref Int64 rbuff);

        /// <summary>
        /// 以十六进制的方式读IC卡MIFARE_1相应扇区的某一绝对块数据
        /// </summary>
        /// <param name="icdev">读写器标识</param>
        /// <param name="l">扇区(块)值　=0至63</param>
        /// <param name="rbuff">16个字节的数据读回缓冲区, 长度必须是 33字节</param>
        /// <returns>成功返回: 0 失败返回:其它</returns>
        [DllImport(DllPathFile)]
        public static extern short IC_ReadMifare_Hex(int icdev, byte l, Byte[] rbuff);

        /// <summary>
        /// 蜂呜器发声
        /// </summary>
        /// <param name="icdev">读写器标识</param>
        /// <param name="intime">时间50ms为单位　如10是0.5秒 20是1秒</param>
        /// <returns>成功返回: 0 失败返回:其它</returns>
        [DllImport(DllPathFile)]
        public static extern short IC_DevBeep(int icdev, int intime);

        /// <summary>
        /// M1卡验证密码
        /// </summary>
        /// <param name="idcev">读写器标识</param>
        /// <param name="mode">密码模式　=0 ( KeyA ) ＝ 4 ( KeyB )</param>
        /// <param name="SecNr">验证扇区</param>
        /// <returns>成功返回: 0 失败返回:其它</returns>
        [DllImport(DllPathFile)]
        public static extern short IC_Authentication(int idcev, byte mode, byte SecNr);

        /// <summary>
        /// 十六进制的方式装M1卡密
        /// </summary>
        /// <param name="idcev">读写器标识</param>
        /// <param name="mode">装载密码模式　=0 ( KeyA ) ＝ 4 ( KeyB )</param>
        /// <param name="SecNr">1扇区密码</param>
        /// <param name="key">12字节的HEX密码值(如：222222222222)</param>
        /// <returns>成功返回: 0 失败返回:其它</returns>
        [DllImport(DllPathFile)]
        public static extern short IC_Load_Keyhex(int idcev, byte mode, byte SecNr, StringBuilder key);

    }
}
