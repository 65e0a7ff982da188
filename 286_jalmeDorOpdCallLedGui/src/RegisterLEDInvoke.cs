/*
 * Declares the managed entry points into the LED control card's native library, the structs that
 * library reads, and a Win32 SendMessage import for scrolling a window. The imports' own comments
 * describe the flow: a caller initialises a send buffer, adds a program, adds text items passed by
 * reference as User_Text or User_StaticText, and then pushes the buffer to a screen by card, by
 * address or over UDP. The class holds no fields, so any buffer state kept between calls lives in
 * the native library.
 */
using System;
using System.Runtime.InteropServices;

namespace jalmeDor.Opd.Call.Led.Gui
{
    /// <summary>
    /// Holds only constants, nested structs and extern methods, so nothing in this class keeps
    /// state of its own.
    /// </summary>
    public class RegisterLEDInvoke
    {
        /// <summary>
        /// This is a relative path, so where the DLL is found depends on how the process resolves
        /// it at run time. The library loads on the first call to any import that uses it, so a
        /// missing file shows up then as DllNotFoundException rather than at startup.
        /// </summary>
        private const string DllPathFile = ".\\Opd.Call.Led\\3y\\LEDCard.dll";
        /// <summary>
        /// This Win32 message code goes in SendMessage's Msg argument. The SB_ values go in wParam,
        /// with lParam 0 when no scroll-bar control handle is given.
        /// </summary>
        public const int WM_VSCROLL = 0x0115;
        public const int SB_LINEDOWN = 1;
        public const int SB_PAGEDOWN = 3;
        /// <summary>
        /// For example, SendMessage(handle, WM_VSCROLL, SB_BOTTOM, 0) scrolls a multiline text box
        /// to its end.
        /// </summary>
        public const int SB_BOTTOM = 7;

        /// <summary>
        /// The struct has no StructLayout attribute, so its fields marshal sequentially in
        /// declaration order. Reordering or retyping a field shifts every later offset the native
        /// code reads.
        /// </summary>
        public struct User_FontSet
        {
            /// <summary>
            /// A struct string field with no MarshalAs attribute is marshaled as a pointer to an
            /// ANSI string, not as inline characters.
            /// </summary>
            public string strFontName;
            public int iFontSize;
            /// <summary>
            /// These are bytes rather than bools, so each flag takes one byte in the native layout.
            /// A C# bool field would marshal as four bytes.
            /// </summary>
            public byte bFontBold;
            public byte bFontItaic;
            public byte bFontUnderline;
            public byte bCenterAlign;
            public byte ColorFont;
            public int iAlignStyle;
            public int SpaceBetween;
            public int RowSpacing;
        }
        /// <summary>
        /// Only User_Text contains this struct, so movement settings reach the library only through
        /// User_AddSingleText or User_AddText.
        /// </summary>
        public struct User_MoveSet
        {
            public int iStuntType;
            public int iStuntSeep;
            public int iStopTime;
            public int iClearPlay;
        }

        public struct User_PartInfo
        {
            public int iX;
            public int iY;
            public int iWidth;
            public int iHeight;
            public int iFrameMode;
            public byte FrameColor;
        }

        public struct User_Text
        {
            public string chContent;
            public byte BkColor;
            /// <summary>
            /// The nested structs are embedded by value, so all of their fields become part of
            /// User_Text's layout in this order.
            /// </summary>
            public User_PartInfo PartInfo;
            public User_FontSet FontInfo;
            public User_MoveSet MoveInfo;
            /// <summary>
            /// These bytes follow the nested structs, so any change inside PartInfo, FontInfo or
            /// MoveInfo also moves their offsets.
            /// </summary>
            public byte PageMode;
            public byte YOffset;
        }

        /// <summary>
        /// This struct shares User_Text's leading fields but has no MoveInfo, and it is read by
        /// User_AddStaticText. The two structs are not interchangeable, because their layouts
        /// differ after FontInfo.
        /// </summary>
        public struct User_StaticText
        {
            public string chContent;
            public byte BkColor;
            public User_PartInfo PartInfo;
            public User_FontSet FontInfo;
            public byte UseLibMode;
        }

        /// <summary>
        /// 初始化发送缓冲区指针
        /// </summary>
        /// <param name="iCardNum">控制卡数量</param>
        [DllImport(DllPathFile, CharSet = CharSet.Auto)]
        public static extern bool User_InitBuffer(int iCardNum);

        /// <summary>
        /// 向发送缓冲区中添加一个节目
        /// </summary>
        /// <param name="bWaitToEnd">播放信息wait标识,0无wait，1有wait</param>
        /// <param name="iPlayTime">播放时间，时分秒合并为整数</param>
        /// <returns>节目索引号</returns>
        [DllImport(DllPathFile, CharSet = CharSet.Auto)]
        public static extern int User_AddProgram(bool bWaitToEnd, int iPlayTime);
        
        /// <summary>
        /// 单行文字显示编排效果
        /// </summary>
        /// <param name="pUser_Text">编排信息的指针</param>
        /// <returns>小于０是写文件失败, 返回编排序号</returns>
        [DllImport(DllPathFile, CharSet = CharSet.Auto)]
        public static extern int User_AddSingleText(ref User_Text pUser_Text);

        /// <summary>
        /// 向当前节目中，逐屏显示增加一个节目单元pUser_Text，
        /// 最后一帧显示效果iPlayTime停留时间单位为10毫秒的整数倍
        /// wait标识为FALSE，该函数后，立即显示下一帧，直到某帧的播放时间大于OP_PLAY_TIME定义的125毫秒时退出。
        /// </summary>
        /// <param name="pUser_Text">编排信息的指针</param>
        /// <returns>小于０是写文件失败, 返回编排序号</returns>
        [DllImport(DllPathFile, CharSet = CharSet.Auto)]
        public static extern int User_AddText(ref User_Text pUser_Text);

        /// <summary>
        /// 向当前节目中，增加无移动显示
        /// </summary>
        /// <param name="pUser_Text">编排信息的指针</param>
        /// <returns>小于０是写文件失败, 返回编排序号</returns>
        [DllImport(DllPathFile, CharSet = CharSet.Auto)]
        public static extern int User_AddStaticText(ref User_StaticText pUser_Text);

        /// <summary>
        /// 完成当前节目的编排操作，并将编排内容更新
        /// </summary>
        /// <param name="iCardNum">通信卡个数</param>
        /// <returns>返回操作成功与否，此使返回TRUE。</returns>
        [DllImport(DllPathFile, CharSet = CharSet.Auto)]
        public static extern bool User_SendToScreen(int iCardNum);

        /// <summary>
        /// 将一部分数据发送至屏上。
        /// </summary>
        /// <param name="iCardNum">通信卡个数</param>
        /// <param name="IsCompress">压缩标识.0，不压缩，1压缩</param>
        /// <param name="AMaxPackSize">分包大小上限</param>
        /// <param name="AMaxCount">AMaxCount:重发次数上限</param>
        /// <returns>返回操作成功与否，此使返回TRUE。</returns>
        [DllImport(DllPathFile, CharSet = CharSet.Auto)]
        public static extern bool User_SendToScreenX(int iCardNum, int IsCompress, int AMaxPackSize, int AMaxCount);

        /// <summary>
        /// 升级当前屏参
        /// </summary>
        /// <param name="AAddr">显示屏的地址号码</param>
        /// <param name="IsCompress">压缩标识.0，不压缩，1压缩</param>
        /// <param name="IsWriteRAM">是否断电丢失.0=保存到FLASH.1=保存到RAM,掉电不保存,2=保存到临时区,掉电会丢失 刷新后生效</param>
        /// <param name="AMaxPackSize">分包大小上限</param>
        /// <param name="AMaxCount">重发次数。</param>
        /// <returns>返回操作成功与否，此使返回TRUE。</returns>
        [DllImport(DllPathFile, CharSet = CharSet.Auto)]
        public static extern bool User_SendToAddrScreen(int iCardNum, byte AAddr, int IsCompress, int IsWriteRAM, int AMaxPackSize, int AMaxCount);

        /// <summary>
        /// 对带网卡的显示屏发送。
        /// </summary>
        /// <param name="IPAddr">IP地址,如192.168.2.234</param>
        /// <param name="IPPort">IP端口号</param>
        /// <param name="IsCompress">压缩标识，0不压缩1压缩</param>
        /// <param name="IsWriteRAM">保存位置,0保存到FLASH,1保存到RAM, 2.保存到临时区不推荐使用临时区</param>
        /// <param name="AMaxPackSize">分包大小</param>
        /// <param name="AMaxCount">重发次数</param>
        /// <returns>操作成功返回TRUE</returns>
        [DllImport(DllPathFile, CharSet = CharSet.Auto)]
        public static extern bool User_SendToUDPScreen(int iCardNum, string IPAddr, int IPPort, int IsCompress, int IsWriteRAM, int AMaxPackSize, int AMaxCount);

        /// <summary>
        /// 选择播放节目
        /// </summary>
        /// <param name="iCardNum">通信卡个数，该参数已无意义，仅保留</param>
        /// <param name="AAddr">显示屏的地址号码</param>
        /// <param name="Number">选择的节目序号，或者说是1的下标</param>
        /// <returns>操作成功返回TRUE</returns>
        [DllImport(DllPathFile, CharSet = CharSet.Auto)]
        public static extern bool User_SelectScreenProgram(int iCardNum, byte AAddr, byte Number);

        /// <summary>
        /// 本组数据包编排完毕，立即播放
        /// </summary>
        /// <returns>操作成功返回TRUE</returns>
        [DllImport(DllPathFile, CharSet = CharSet.Auto)]
        public static extern bool User_CompletePack();

        /// <summary>
        /// 用电脑时间校正屏内时钟
        /// </summary>
        /// <param name="iCardNum">目前必须为1</param>
        /// <returns>操作成功返回TRUE</returns>
        [DllImport(DllPathFile, CharSet = CharSet.Auto)]
        public static extern bool User_AdjustTime(int iCardNum);

        /// <summary>
        /// 关闭显示屏。
        /// </summary>
        /// <param name="iCardNum">目前必须为1</param>
        /// <returns>操作成功返回TRUE</returns>
        [DllImport(DllPathFile, CharSet = CharSet.Auto)]
        public static extern bool User_CloseScreen(int iCardNum);

        /// <summary>
        /// 打开显示屏。
        /// </summary>
        /// <param name="iCardNum">目前必须为1</param>
        /// <returns>操作成功返回TRUE</returns>
        [DllImport(DllPathFile, CharSet = CharSet.Auto)]
        public static extern bool User_OpenScreen(int iCardNum);

        /// <summary>
        /// 调制开关。安装前必须传递一regDebug.dat文件
        /// </summary>
        /// <param name="iCardNum">目前必须为1</param>
        /// <returns>操作成功返回TRUE</returns>
        [DllImport(DllPathFile, CharSet = CharSet.Auto)]
        public static extern bool User_UseDebug(int iCardNum);

        /// <summary>
        /// This is the standard Win32 SendMessage and has nothing to do with LEDCard.dll. It
        /// delivers the message synchronously and returns the window procedure's result. Together
        /// with the scroll constants above, it moves a window's vertical scroll position.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Ansi)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
    }
}
