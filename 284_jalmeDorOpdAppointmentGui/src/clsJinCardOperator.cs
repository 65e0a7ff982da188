using System.Text;
using System.Runtime.InteropServices;

namespace jalmeDor.Opd.Appointment.Gui
{
    /// <summary>
    /// Native entry points into the card reader driver. The DLL loads on the first call, so if the
    /// file is missing, DllNotFoundException appears at that call, not at startup.
    /// </summary>
    public class clsJinCardOperator
    {
        /// <summary>
        /// Relative path shared by every DllImport in this class.
        /// </summary>
        const string DllPathFile = @".\3rd\JINCARD7.dll";

        /// <summary>
        /// 初始化实现软硬件连接
        /// </summary>
        /// <param name="strSet">读写器的串口号</param>
        [DllImport(DllPathFile)]
        public static extern int Init_com(string strSet);

        /// <summary>
        ///1、卡机串口的关闭
        ///不带参数
        ///成功返回[OK]，注意关闭时，读卡器必须处于待机状态，否则不能关闭。
        /// </summary>
        [DllImport(DllPathFile)]
        public static extern void close_com();

        /// <summary>
        /// Rec_Set()无线携带式有退卡功能(2)--设置
        /// 读卡器提供两种写卡格式,本软件控制只使用第一种格式。 
        /// 参数如下： 
        /// Setconfirm：设置读卡器中通过发卡记录写卡后进行验卡.默认为不设，不验证(设置了验卡将会增加写卡的等待时间)，若要设置: R1; 
        /// Setelec_on：设置读卡器电容充电,默认为关闭(否则不能启动卡机天线) Setelec_on(1) 。 
        /// </summary>
        [DllImport(DllPathFile)]
        public static extern int Rec_Set(string strCmd);

        /// <summary>
        /// R1$卡类检测
        /// 只读取卡号
        /// 读取成功返回：卡类代码(0--未知，1--磁卡，2--接触卡，3--混合卡)【R12474***5137303438*008103*****************】
        /// strOut	作为出参用
        /// intTrack	作为入参用，作为磁道信息
        /// </summary>
        [DllImport(DllPathFile)]
        public static extern int Rcard(StringBuilder strOut, int intTrack);

        /// <summary>
        /// Wcard()作为写卡函数
        /// 并对所写入的卡进行验证
        /// 写卡硬件与软件之间，卡机软件仅在写卡后读取该卡卡号验证，确认已写入，才会将该条数据存入数据库。
        /// </summary>
        /// <param name="strInput">写入卡中的信息</param>
        /// <param name="intTrack">作为入参用，作为磁道信息</param>
        /// <returns>成功返回-1,失败返回-2</returns>
        [DllImport(DllPathFile)]
        public static extern int Wcard(StringBuilder strInput, int intTrack);
    }
}
