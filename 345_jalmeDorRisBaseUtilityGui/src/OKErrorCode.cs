using System.Runtime.InteropServices;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    public enum SocketState
    {
        /// <summary>
        /// Zero is the enum's default value, so an unassigned SocketState reads as Connecting.
        /// </summary>
        Connecting = 0x00, // 未连接服务器（连接中，默认状态，相当于：Connecting）
        Connected = 0x01, // 已连接服务器（已连接，相当于：Connected）
        Reconnection = 0x02, // 正在尝试重连（相当于：Connecting）
        Disconnect = 0x03, // 已断开连接（已断开，相当于：Close）
        StartListening = 0x04, // 开启监听（已开启，相当于：Listening）
        StopListening = 0x05, // 停止监听（已关闭，相当于：Close）
        ClientOnline = 0x06, // 客户端连接（已连接，相当于：Connected）
        ClientOnOff = 0x07, // 客户端掉线（已关闭，相当于：Close）
        AnalysisError = 0x08 //分析错误
    }

    /// <summary>
    /// 回传客户端状态码，该状态码只针对采集端，主要表示以下功能：
    /// 1、当前仪器是否处于采集状态
    /// 2、当前仪器是否处于分析状态
    /// 参数说明：
    /// 1、CaptureFlag 表示是否处于采集状态（true：采集，false：关闭）
    /// 2、AnalysisFlag 表示是否处于分析状态（true：正在分析，false：未分析）
    /// </summary>
    public enum OKStatusCode
    {
        // 关闭采集
        OK_CAPTRUE_CLOSE = 0x00,
        // 采集状态，但未处于分析
        OK_CAPTRUE_COLLECTION = 0x01,
        // 采集状态，并处于正在分析
        OK_ANALYSIS_COLLECTION = 0x02,
        // 采集图片，但未处于分析
        OK_CAPTRUE_PICTURE = 0x03,
        // 采集图片，并处于正在分析
        OK_ANALYSIS_PICTURE = 0x04,
        // 采集视频，但未处于分析
        OK_CAPTRUE_VIDEO = 0x05,
        // 采集视频，并处于正在分析
        OK_ANALYSIS_VIDEO = 0x06
    }

    /// <summary>
    /// 定义返回坐标状态结构
    /// 
    /// 该矩形是通过左上角和右下角的坐标来定义的，坐标的顺序如下：
    /// 1、left表示左上角的X坐标。
    /// 2、top表示左上角的Y坐标。
    /// 3、right表示右下角的X坐标。
    /// 4、bottom表示右下角的Y坐标。
    /// 
    /// 坐标值与零点的位置定义：
    /// 1、零坐标(left = 0，top = 0)位于图像的左上角
    /// 2、right 小于或等于图像最大像素宽度0-1279，小于 1280
    /// 3、bottom 小于或等于图像最大高度度0-719，小于 720
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RECT
    {
        /// <summary>
        /// The layout is Sequential with Pack = 1: four ints, 16 bytes, in this order, and
        /// reordering the fields changes the layout. A rectangle covering the whole frame is left
        /// 0, top 0, right 1279, bottom 719.
        /// </summary>
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
}
