/*
 * Declares managed entry points into two native inference libraries, one for PyTorch and one for
 * TensorRT. Every function uses the C calling convention and returns an ErrorCode. Each library
 * works through an opaque 64-bit handle: the get-instance, init and release functions take it by
 * ref so native code can write it back, while the predict functions take it by value. Images reach
 * native code either as a CImage value or as a file path, and the outcome is written into a
 * BUAnalysisResult that the caller owns and passes by ref. Two public static fields on the PyTorch
 * class hold a rectangle and a flags value shared by the whole process.
 */
using System;
using System.Runtime.InteropServices;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    /// <summary>
    /// Static-only class with no managed state of its own besides the two shared fields, so callers
    /// hold the handle value between the get, init, predict and release calls. Functions with
    /// string parameters are marked ANSI, so file paths are converted to the system's single-byte
    /// code page before they reach native code.
    /// </summary>
    class PtAnalysis_SDK
    {
        /// <summary>
        /// Process-wide rectangle that none of the imported functions here read or write, so a
        /// value stored in it is visible to every other user of this class.
        /// </summary>
        public static jalmeDor.Ris.ValueObject.Rect m_rectValid;
        /// <summary>
        /// Process-wide integer that none of the imported functions here read or write. The predict
        /// functions take validFlags as an explicit Int32 argument, so this field reaches native
        /// code only if a caller passes it in.
        /// </summary>
        public static int m_iValidFlags;
        /// <summary>
        /// The DLL is looked up by this name on the first call to an imported function, not when
        /// the class loads. A missing file therefore raises DllNotFoundException at that call, and
        /// a non-x64 build raises BadImageFormatException.
        /// </summary>
        const String Dll_Name = "PytorchPredictSDK_x64.dll";  //dll文件的名字

        /// <summary>
        /// 获取PytorchPredict句柄
        /// </summary>
        /// <returns>handle句柄</returns>
        [DllImport(Dll_Name, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern ErrorCode GetPytorchInstance(ref UInt64 hHandle);
        /// <summary>
        /// 初始化PytorchPredict，传入句柄
        /// </summary>
        /// <param name="hHandle">句柄</param>
        /// <returns>错误码</returns>
        [DllImport(Dll_Name, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern ErrorCode InitPytorchModule(ref UInt64 hHandle);

        // 传入CImage类，获得BUAnalysisResult结果，返回图像判断结果
        /// <summary>
        /// 通过传参CImage结构体
        /// </summary>
        [DllImport(Dll_Name, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern ErrorCode PytorchPredict(
            UInt64 hHandle, 
            jalmeDor.Ris.ValueObject.CImage cImage, 
            ref jalmeDor.Ris.ValueObject.BUAnalysisResult pResult,
            Int32 validFlags);

        /// <summary>
        /// 推理图像文件
        /// </summary>
        [DllImport(Dll_Name, CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern ErrorCode PytorchPredictFromFile(
            UInt64 hHandle,
            string filePath,
            ref jalmeDor.Ris.ValueObject.BUAnalysisResult pResult,
            Int32 validFlags);


        /// <summary>
        /// 释放PytorchPredict
        /// </summary>
        /// <param name="hHandle">句柄</param>
        /// <returns>错误码</returns>
        [DllImport(Dll_Name, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern ErrorCode ReleasePytorch(ref UInt64 hHandle);

        /// <summary>
        /// 初始化PytorchPredict模块EX
        /// </summary>
        /// <param name="hHandle">要推理的句柄并且会进行修改</param>
        /// <returns>返回结果</returns>
        [DllImport(Dll_Name, CharSet = CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern ErrorCode InitPytorchModuleEx(ref UInt64 hHandle);

        /// <summary>
        /// 传入CImage类，获得BUAnalysisResult结果，返回图像判断结果EX
        /// </summary>
        /// <param name="hHandle">要推理的句柄</param>
        /// <param name="cImage">要传入的图像</param>
        /// <param name="filePath">文件路径</param>
        /// <param name="pResult">推理后的结果</param>
        /// <returns>返回错误原因</returns>
        [DllImport(Dll_Name, CharSet = CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern ErrorCode PytorchPredictEx(UInt64 hHandle, jalmeDor.Ris.ValueObject.CImage cImage,
            string filePath, ref jalmeDor.Ris.ValueObject.BUAnalysisResult pResult);
    }

    /// <summary>
    /// Uses the same handle pattern for TensorRT. It adds an init variant that takes a DEVICETYPE,
    /// and a function that sends patient name and report ID strings for a handle. TensorRTPredict
    /// takes both a CImage and a file path, plus an Int32 probeFlags.
    /// </summary>
    class TRTAnalysis_SDK
    {
        /// <summary>
        /// A separate native module from the PyTorch library, loaded on its own, so handles
        /// obtained here come from different native code than those from PtAnalysis_SDK.
        /// </summary>
        const String Dll_Name = "TensorRTPredictSDK_x64.dll";  //dll文件的名字

        /// <summary>
        /// 获取TensorRT的句柄
        /// </summary>
        /// <returns>handle句柄</returns>
        [DllImport(Dll_Name, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern ErrorCode GetTensorRTInstance(ref UInt64 hHandle);
        /// <summary>
        /// 初始化TensorRT，传入句柄
        /// </summary>
        /// <param name="hHandle">句柄</param>
        /// <returns>错误码</returns>
        [DllImport(Dll_Name, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern ErrorCode InitTensorRTModule(ref UInt64 hHandle);
        /// <summary>
        /// 初始化TensorRT，传入句柄
        /// </summary>
        /// <param name="hHandle">句柄</param>
        /// <returns>错误码</returns>
        [DllImport(Dll_Name, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern ErrorCode InitTensorRTModuleByDeviceType(DEVICETYPE deviceType, ref UInt64 hHandle);
        /// <summary>
        /// 释放TensorRT
        /// </summary>
        /// <param name="hHandle">句柄</param>
        /// <returns>错误码</returns>
        [DllImport(Dll_Name, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern ErrorCode ReleaseTensorRT(ref UInt64 hHandle);

        /// <summary>
        /// 传入CImage类，获得BUAnalysisResult结果，返回图像判断结果
        /// </summary>
        /// <param name="hHandle">句柄</param>
        /// <param name="cImage">图像数据</param>
        /// <param name="filePath">文件路径</param>
        /// <param name="pResult">返回结果</param>
        /// <returns>返回状态码</returns>
        [DllImport(Dll_Name, CharSet = CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern ErrorCode TensorRTPredict(UInt64 hHandle, jalmeDor.Ris.ValueObject.CImage cImage,
            string filePath, ref jalmeDor.Ris.ValueObject.BUAnalysisResult pResult, Int32 probeFlags);

        /// <summary>
        /// 推理结果直接读取文件
        /// </summary>
        [DllImport(Dll_Name, CharSet = CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern ErrorCode TensorRTPredictFromFile(
            UInt64 hHandle,
            string filePath,
            ref jalmeDor.Ris.ValueObject.BUAnalysisResult pResult,
            Int32 probeFlags);

        /// <summary>
        /// 设置病人信息
        /// </summary>
        /// <param name="hHandle">句柄</param>
        /// <param name="strPName">病人姓名</param>
        /// <param name="strReportID">病人可见诊断表ID</param>
        [DllImport(Dll_Name, CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern ErrorCode SetPatientInfo4Image(UInt64 hHandle, string strPName, string strReportID);
    }
}
