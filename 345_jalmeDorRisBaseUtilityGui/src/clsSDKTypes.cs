using System.Runtime.InteropServices;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    /// <summary>
    /// 医学影像分析SDK (MedicalAnalysisSDK_x64.dll, a vendor device library) 的返回码.
    /// The SDK's own list is not here; the declarations in MedAnalysis_SDK and clsTensorRT only pass it on.
    /// </summary>
    public enum ErrorCode
    {
    }

    /// <summary>
    /// 分析SDK的设备类型 (passed through to the vendor DLL).
    /// </summary>
    public enum DEVICETYPE
    {
    }

    /// <summary>
    /// 分析SDK的绘制参数 (passed through to the vendor DLL; no field of it is read here).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct BUDrawStructure
    {
    }

    /// <summary>
    /// 分析SDK的分析参数 (passed through to the vendor DLL; no field of it is read here).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct BUParamsStructure
    {
    }

    /// <summary>
    /// okapi32 连续采集的三个回调 (okSetSeqCallback): 开始, 每帧, 结束.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate bool BeginCapture(int hBoard);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void Display(int hBoard, int no);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate bool EndCapture(int hBoard);
}
