/*
 * Declares the managed side of LibXIStream2.dll: static P/Invoke entry points, plus the enums,
 * structures and callback delegate types they marshal. Native objects appear only as IntPtr
 * handles; handle-returning Open and Create calls hand one out, later calls take it as their first
 * argument, and a Close or Destroy call ends it. Data comes back through caller-supplied IntPtr
 * buffers, through ref parameters, and through Cdecl callback delegates that native code invokes
 * with frame pointers and the pvParam given at registration. XIS_CreateMP4MuxerEx takes both a
 * video and an audio capture handle, joining the capture, encoding and MP4 groups.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace jalmeDor.Ris.Base.Utility.Gui
{
	 
    public class LibXIStream
    {

		//常量定义
		public const int MAX_VIDEO_CAPTURE_NAME = 256;
		public const int MAX_VIDEO_CAPTURE_DSHOW_ID = 256;

		#region 环境初始化
		/// <summary>
		/// No DllImport here sets a CallingConvention, so the platform default (StdCall on 32-bit
		/// Windows) applies; only the callback delegate types below are marked Cdecl.
		/// </summary>
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_Initialize();
		[DllImport("LibXIStream2.dll")]
		public static extern void XIS_Uninitialize();
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_RefreshDevices();
		#endregion
		
		#region 视频采集接口
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_GetVideoCaptureCount();
		/// <summary>
		/// Both info calls write into caller memory: allocate Marshal.SizeOf of VIDEO_CAPTURE_INFO
		/// or VIDEO_CAPTURE_INFO_EX, pass that pointer with the device index, then read it back
		/// with Marshal.PtrToStructure and free it.
		/// </summary>
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_GetVideoCaptureInfo(int iDevice, IntPtr pVideoCaptureInfo);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_GetVideoCaptureInfoEx(int iDevice, IntPtr pVideoCaptureInfoEx);
		/// <summary>
		/// The ID arrives as a raw pointer, so the caller marshals the string itself, for example
		/// from the szDShowID field of VIDEO_CAPTURE_INFO, and keeps that memory valid for the
		/// call.
		/// </summary>
		[DllImport("LibXIStream2.dll")]
		public static extern IntPtr XIS_OpenVideoCapture(IntPtr szDShowID);
		[DllImport("LibXIStream2.dll")]
		public static extern void XIS_CloseVideoCapture(IntPtr hVideoCapture);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_ShowVideoCapturePropertyDialog(IntPtr hVideoCapture, IntPtr hWndParent);
		/// <summary>
		/// The returned property handle is closed with XIP_ClosePropertyHandle below, which this
		/// class binds to LibXIStream2.dll; LibXIProperty binds a function of the same name to
		/// LibXIProperty.dll.
		/// </summary>
		[DllImport("LibXIStream2.dll")]
		public static extern IntPtr XIS_OpenVideoCapturePropertyHandle(IntPtr hVideoCapture);
		[DllImport("LibXIStream2.dll")]
		public static extern void XIP_ClosePropertyHandle(IntPtr hVideoProperty);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_TestVideoCaptureFormat(IntPtr hVideoCapture, XI_COLOR_FORMAT colorFormat, int cx, int cy, int nFrameDuration);
		/// <summary>
		/// Width, height and frame duration are plain integers; candidate values can be taken from
		/// the cxMin..cxMax, cyMin..cyMax and nFrameDurationMin..nFrameDurationMax ranges in
		/// VIDEO_CAPTURE_INFO_EX.
		/// </summary>
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_SetVideoCaptureFormat(IntPtr hVideoCapture, XI_COLOR_FORMAT colorFormat, int cx, int cy, uint nFrameDuration);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_StartVideoCapture(IntPtr hVideoCapture);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_StopVideoCapture(IntPtr hVideoCapture);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_IsVideoCaptureStarted(IntPtr hVideoCapture);

		/// <summary>
		/// The delegate is marshalled to a native function pointer, so the caller must hold a
		/// reference to it, such as a field rather than a local, for as long as capture may call
		/// it, or the garbage collector can reclaim it under native code.
		/// </summary>
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_SetVideoCaptureCallback(IntPtr hVideoCapture, [MarshalAs(UnmanagedType.FunctionPtr)] LPFN_VIDEO_CAPTURE_CALLBACK lpfnVideoCaptureCallback, IntPtr pvParam);
		/// <summary>
		/// The Ex variant adds an XI_COLOR_FORMAT, the same enum used by the format, renderer and
		/// D3D calls.
		/// </summary>
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_SetVideoCaptureCallbackEx(IntPtr hVideoCapture, XI_COLOR_FORMAT colorFormat, [MarshalAs(UnmanagedType.FunctionPtr)] LPFN_VIDEO_CAPTURE_CALLBACK lpfnVideoCaptureCallback, IntPtr pvParam);
		#endregion
		
		#region 视频显示
		/// <summary>
		/// pGUID is passed by reference as a pointer to a 16-byte GUID;
		/// XIS_GetMonitorGUIDFromWindow writes the same type. bUseOverlay and bWaitForVerticalBlank
		/// are C-style ints, so a bool is passed as 1 or 0.
		/// </summary>
		[DllImport("LibXIStream2.dll")]
		public static extern IntPtr XIS_CreateVideoRenderer(ref Guid pGUID, IntPtr hWnd, XI_COLOR_FORMAT colorFormat, int nWidth, int nHeight, int bUseOverlay, int bWaitForVerticalBlank);
		[DllImport("LibXIStream2.dll")]
		public static extern void XIS_DestroyVideoRenderer(IntPtr hVideoRenderer);
		/// <summary>
		/// The D3D renderer is a separate handle kind with its own create, set-position, draw and
		/// destroy calls.
		/// </summary>
		[DllImport("LibXIStream2.dll")]
		public static extern IntPtr XIS_CreateD3DRenderer(int cx,int cy,IntPtr hWnd,uint dwDuration,XI_COLOR_FORMAT color);
		[DllImport("LibXIStream2.dll")]
		public static extern void XIS_DestroyD3DRenderer(IntPtr hD3DRenderer);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_ResetVideoRenderer(IntPtr hVideoRenderer, ref Guid pGUID, IntPtr hWnd, XI_COLOR_FORMAT colorFormat, int nWidth, int nHeight, int bUseOverlay, int bWaitForVerticalBlank);
		/// <summary>
		/// lprcSource is a raw pointer while lprcDest is a ref RECT; RECT stores right and bottom
		/// edges, so a 640x480 target at the origin is {0, 0, 640, 480}.
		/// </summary>
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_D3DRendererSetPos(IntPtr hD3DRenderer,IntPtr lprcSource,ref RECT lprcDest);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_SetVideoRendererPosition(IntPtr hVideoRenderer, IntPtr lprcSource, ref RECT lprcDest);
		/// <summary>
		/// pbImage points at pixel rows cbStride bytes apart; for XI_COLOR_RGB24 at width 640 a
		/// tightly packed row is 640 * 3 = 1920 bytes. bSrcTopDown is an int flag.
		/// </summary>
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_D3DRendererDrawImage(IntPtr hD3DRenderer, IntPtr pbImage, int cbStride, int bSrcTopDown);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_VideoRendererDrawImage(IntPtr hVideoRenderer, IntPtr pbImage, int cbStride, int bSrcTopDown);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_VideoRendererClearImage(IntPtr hVideoRenderer);
		/// <summary>
		/// Begin, BatchDrawRect and End are declared as a group: each BatchDrawRect call takes a
		/// cxSrc by cySrc source with its own stride and an xDest, yDest position, and EndBatchDraw
		/// takes bPresent as an int flag.
		/// </summary>
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_VideoRendererBeginBatchDraw(IntPtr hVideoRenderer);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_VideoRendererBatchDrawRect(IntPtr hVideoRenderer, IntPtr pbImage, int cxSrc, int cySrc, int cbSrcStride, int bSrcTopDown, int xDest, int yDest);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_VideoRendererEndBatchDraw(IntPtr hVideoRenderer, int bPresent);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_VideoRendererRepaintRect(IntPtr hVideoRenderer, IntPtr lprcRepaint);
		#endregion

		#region 视频抓图
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_GetMonitorGUIDFromWindow(IntPtr hWnd, ref Guid pGuidMonitor);
		#endregion

		/// <summary>
		/// lpszFilePath is a raw string pointer that the caller marshals and frees; nQuality is
		/// passed through unchanged as an int.
		/// </summary>
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_VideoCaptureCreateSnapShot(IntPtr hVideoCapture, IntPtr lpszFilePath, int nQuality);

		#region H264压缩库
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_IsSupportH264();
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_IsSupportH264HD();
		/// <summary>
		/// h264Param points to an H264_ENCODER_PARAM that the caller copies into unmanaged memory,
		/// for example with Marshal.StructureToPtr; the encoder callback delegate needs the same
		/// keep-alive reference as the capture callbacks.
		/// </summary>
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_OpenVideoH264Encoder(IntPtr hVideoDevice, int channel, IntPtr h264Param, [MarshalAs(UnmanagedType.FunctionPtr)] LPFN_H264_ENCODER_CALLBACK lpfnh264EncoderCallback, IntPtr Param);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_CloseVideoH264Encoder(IntPtr hVideoCapture, int nchannel);
		
		[DllImport("LibXIStream2.dll")]
		public static extern void XIS_DestroyH264Encoder(IntPtr hH264Encoder);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_SetVideoCaptureEncoderOutput(IntPtr hVideoCapture, IntPtr hH264Encoder);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_SetH264EncoderCallback(IntPtr hH264Encoder, [MarshalAs(UnmanagedType.FunctionPtr)] LPFN_H264_ENCODER_CALLBACK lpfnH264EncoderCallback, IntPtr pvParam);
		/// <summary>
		/// The pointer written through ppvExtraData has the type of pvExtraData in
		/// XIS_MP4MuxerAddVideoStream, which also takes the byte count cbExtraData.
		/// </summary>
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_H264EncoderGetExtraData(IntPtr hH264Encoder, ref IntPtr ppvExtraData);
		#endregion

		#region MP4文件封装接口
		/// <summary>
		/// Both create calls return a muxer handle for XIS_StartMP4Muxer, XIS_StopMP4Muxer, the
		/// add-stream calls and XIS_DestroyMP4Muxer; the Ex form also takes video and audio capture
		/// handles and a channel.
		/// </summary>
		[DllImport("LibXIStream2.dll")]
		public static extern IntPtr XIS_CreateMP4Muxer(IntPtr lpszPath, int nTimeScale);
		[DllImport("LibXIStream2.dll")]
		public static extern IntPtr XIS_CreateMP4MuxerEx(IntPtr lpszPath, int nTimeScale, int nCreateInfo, IntPtr hVideoCapture, IntPtr hAudioCapture, int nChannel);
		[DllImport("LibXIStream2.dll")]
		public static extern IntPtr XIS_DestroyMP4Muxer(IntPtr hMP4Muxer);
		/// <summary>
		/// The returned stream handle, not the muxer handle, is what XIS_MP4MuxerPutFrame takes,
		/// and its pbFrame, cbFrame, pbFrameInfo and cbFrameInfo arguments line up one to one with
		/// the parameters of LPFN_H264_ENCODER_CALLBACK.
		/// </summary>
		[DllImport("LibXIStream2.dll")]
		public static extern IntPtr XIS_MP4MuxerAddVideoStream(IntPtr hMP4Muxer, IntPtr pvExtraData, int cbExtraData, int cx, int cy, int nFrameDuration, XI_COMPRESSION_LEVEL level, uint dwAspectRatioX, uint dwAspectRatioY);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_MP4MuxerPutFrame(IntPtr hStream, IntPtr pbFrame, int cbFrame, IntPtr pbFrameInfo, int cbFrameInfo);
		#endregion
		
		#region 音频采集接口
		[DllImport("LibXIStream2.dll")]//设置音频采集输出WAV文件
		public static extern int XIS_SetAudioWaveFileOutput(IntPtr hAudioCapture, IntPtr strFilePath);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_GetAudioCaptureInfo(int iDevice, IntPtr pAudioCaptureInfo);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_GetAudioCaptureInfoEx(int iDevie, IntPtr pAUdioCaptureInfoEx);
		/// <summary>
		/// Audio opens either by the Guid from AUDIO_CAPTURE_INFO, passed by reference, or by a raw
		/// string pointer such as a marshalled szID from AUDIO_CAPTURE_INFO_EX.
		/// </summary>
		[DllImport("LibXIStream2.dll")]
		public static extern IntPtr XIS_OpenAudioCapture(ref Guid guidDevice);
		[DllImport("LibXIStream2.dll")]
		public static extern IntPtr XIS_OpenAudioCaptureEx(IntPtr szID);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_SetAudioCaptureFormat(IntPtr hAudioCapture, int cSamplesPerSec, int cChannels, int cSamplesPerFrame, int cBufferedFrames);


		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_SetAudioCaptureCallback(IntPtr hAudioCapture, [MarshalAs(UnmanagedType.FunctionPtr)] LPFN_AUDIO_CAPTURE_CALLBACK lpfnAudioCaptureCallback, IntPtr pvParam);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_SetAudioCaptureCallbackEx(IntPtr hAudioCapture, [MarshalAs(UnmanagedType.FunctionPtr)] LPFN_AUDIO_CAPTURE_CALLBACK_EX lpfnAudioCaptureCallbackEx, IntPtr pvParam);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_SetAudioMeterCallbackEx(IntPtr hAudioCapture, [MarshalAs(UnmanagedType.FunctionPtr)] LPFN_AUDIO_METER_CALLBACK lpfnAudioMeterCallback, IntPtr pvParam);

		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_SetAudioMonitor(IntPtr hAudioCapture, int bMonitor);
		/// <summary>
		/// ppwfx and pnSamplesPerFrame are ref outputs with the same types as the pwfx and
		/// nSamplesPerFrame inputs of XIS_MP4MuxerAddAudioStream; the format pointer can be read
		/// with Marshal.PtrToStructure into WAVEFORMATEX.
		/// </summary>
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_SetAudioAACDataOutput(IntPtr hAudioCapture, [MarshalAs(UnmanagedType.FunctionPtr)] LPFN_AUDIO_AACDATA_CALLBACK lpCallback, IntPtr pvParam, ref IntPtr ppwfx, ref int pnSamplesPerFrame);
		/// <summary>
		/// aacParam points to an unmanaged copy of AAC_ENCODER_PARAM; the callback delegate must
		/// stay referenced while the encoder is open.
		/// </summary>
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_OpenAudioAACEncoder(IntPtr hAudioCapture, IntPtr aacParam, [MarshalAs(UnmanagedType.FunctionPtr)] LPFN_AUDIO_AACDATA_CALLBACK lpCallback, IntPtr pvParam);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_CloseAudioAACEncoder(IntPtr hAudioCapture);

		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_StartAudioCapture(IntPtr hAudioCapture);
		[DllImport("LibXIStream2.dll")]
		public static extern IntPtr XIS_MP4MuxerAddAudioStream(IntPtr hMP4Muxer, IntPtr pwfx, int nSamplesPerFrame);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_StopAudioCapture(IntPtr hAudioCapture);
		[DllImport("LibXIStream2.dll")]
		public static extern void XIS_CloseAudioCapture(IntPtr hAudioCapture);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_GetAudioCaptureCount();
		#endregion
		
		#region MP4文件控制接口
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_StartMP4Muxer(IntPtr hMP4Muxer);
		[DllImport("LibXIStream2.dll")]
		public static extern int XIS_StopMP4Muxer(IntPtr hMP4Muxer);
		#endregion
				
		// ---------------------------------------------------------------------
		//	enum
		// ---------------------------------------------------------------------
		public enum XI_DEVICE_TYPE
		{
			/// <summary>
			/// LibXIProperty.XIP_GetDeviceType returns this enum directly, so these values must
			/// match the native integers: unknown 0, CVBS 1, HD 2.
			/// </summary>
			XI_DEVICE_UNKNOWN = 0,	// unknown such as usb camera, webcam etc.
			XI_DEVICE_CVBS_CAPTURE,	// PCI-E, CVBS
			XI_DEVICE_HDVIDEO_CAPTURE	// PCI-E HD
		};
		public enum XI_ADAPTER_MODEL
		{
			/// <summary>
			/// Implicit numbering runs from 0 to 8, so XI_ADAPTER_XI102XE_HD is 8; inserting a
			/// member in the middle would renumber every later one and mis-map adapterModel.
			/// </summary>
			XI_ADAPTER_UNKNOWN = 0,
			XI_ADAPTER_XI006AE,
			XI_ADAPTER_XI100XE,
			XI_ADAPTER_XI102XE,
			XI_ADAPTER_XI200XE,
			XI_ADAPTER_XI200XE_MINI,
			XI_ADAPTER_XI204XE,
			XI_ADAPTER_XI104AE,
			XI_ADAPTER_XI102XE_HD
		};
		public enum XI_COLOR_FORMAT
		{
			/// <summary>
			/// Values run 0 to 7, with XI_COLOR_I420 as 7, and are passed by value as 32-bit ints.
			/// </summary>
			XI_COLOR_UNKNOWN = 0,
			XI_COLOR_RGB24,
			XI_COLOR_RGB32,
			XI_COLOR_YUYV,
			XI_COLOR_YVYU,
			XI_COLOR_UYVY,
			XI_COLOR_VYUY,
			XI_COLOR_I420
		};
		public enum XI_COMPRESSION_LEVEL
		{
			/// <summary>
			/// Values 0 to 3, passed as level to XIS_MP4MuxerAddVideoStream.
			/// </summary>
			XI_COMPRESSION_SUPER_LOW = 0,
			XI_COMPRESSION_LOW,
			XI_COMPRESSION_MIDDLE,
			XI_COMPRESSION_HIGH
		};
		// ---------------------------------------------------------------------
		//	structure
		// ---------------------------------------------------------------------
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct VIDEO_CAPTURE_INFO
		{
			/// <summary>
			/// Both info structs are read from native memory, so field order and the inline string
			/// sizes define the layout; the Ex form appends size ranges, frame-duration bounds and
			/// a color-format mask.
			/// </summary>
			public XI_ADAPTER_MODEL adapterModel;
			public XI_DEVICE_TYPE deviceType;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_VIDEO_CAPTURE_NAME)]
			public string szName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_VIDEO_CAPTURE_DSHOW_ID)]
			public string szDShowID;
		};

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct VIDEO_CAPTURE_INFO_EX
		{
			public XI_ADAPTER_MODEL adapterModel;
			public XI_DEVICE_TYPE deviceType;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_VIDEO_CAPTURE_NAME)]
			public string szName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_VIDEO_CAPTURE_DSHOW_ID)]
			public string szDShowID;
			public int cxMin;
			public int cxMax;
			public int cxGranularity;
			public int cyMin;
			public int cyMax;
			public int cyGranularity;
			public int nFrameDurationMin;
			public int nFrameDurationMax;
			public uint dwColorFormatMasks;
		};

		//以下接口中用到的函数类型
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void LPFN_VIDEO_CAPTURE_CALLBACK(IntPtr pbyImage, int cbImageStride, IntPtr pvParam);

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct AUDIO_CAPTURE_INFO
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string szName;
			/// <summary>
			/// This guid is the value XIS_OpenAudioCapture takes by reference.
			/// </summary>
			public Guid guid;
		};
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct AUDIO_CAPTURE_INFO_EX
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string szName;
			public Guid guid;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string szID;
		};
		/// <summary>
		/// The Ex callback adds a 64-bit timestamp as its last parameter; every audio callback type
		/// is Cdecl and needs the same keep-alive reference as the video ones.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void LPFN_AUDIO_CAPTURE_CALLBACK(IntPtr pbFrame, int cbFrame, IntPtr pvParam);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void LPFN_AUDIO_CAPTURE_CALLBACK_EX(IntPtr pbFrame, int cbFrame, IntPtr pvParam, ulong u64TimeStamp);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void LPFN_AUDIO_METER_CALLBACK(int nLeftValue, int nRightValue, IntPtr pvParam);

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct WAVEFORMATEX
		{
			/// <summary>
			/// Fields follow the Windows WAVEFORMATEX order and are read from the format pointer
			/// returned by XIS_SetAudioAACDataOutput.
			/// </summary>
			public UInt16 wFormatTag;
			public UInt16 nChannels;
			public UInt32 nSamplesPerSec;
			public UInt32 nAvgBytesPerSec;
			public UInt16 nBlockAlign;
			public UInt16 wBitsPerSample;
			public UInt16 cbSize;
		};

		//AAC编码器配置
		public enum XI_AAC_OBJECT
		{
			/// <summary>
			/// XI_AAC_MAIN is pinned to 1, so the implicit values are LOW 2, SSR 3, LTP 4, and no
			/// member has the value 0.
			/// </summary>
			XI_AAC_MAIN = 1,
			XI_AAC_LOW = 2,
			XI_AAC_SSR,
			XI_AAC_LTP
		};
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct AAC_ENCODER_PARAM
		{
			/// <summary>
			/// Passed to native code through the aacParam pointer of XIS_OpenAudioAACEncoder.
			/// </summary>
			public XI_AAC_OBJECT aacObject;
			public int nKbps;
			public int nQuality;
			public int nADTS;
		};
		//AAC编码器回调
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void LPFN_AUDIO_AACDATA_CALLBACK(IntPtr pbFrame, int cbFrame, IntPtr pvParam);

		//H264编码器配置
		public enum XI_ENCODER_PROFILE
		{
			XI_PROFILE_BASELINE = 0,
			XI_PROFILE_MAIN = 1,
			XI_PROFILE_HIGH = 2
		};
		public enum XI_ENCODER_QUALITY
		{
			XI_TARGETUSAGE_BEST_QUALITY = 0,
			XI_TARGETUSAGE_BALANCED = 1,
			XI_TARGETUSAGE_BEST_SPEED = 2
		};
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct H264_ENCODER_PARAM
		{
			/// <summary>
			/// Copied into unmanaged memory for the h264Param pointer; nFrameDuration is uint here,
			/// as in XIS_SetVideoCaptureFormat, and usage and profile use the explicitly numbered
			/// enums above.
			/// </summary>
			public int cx;
			public int cy;
			public uint nFrameDuration;
			public int nKbps;
			public XI_ENCODER_QUALITY usage;
			public XI_ENCODER_PROFILE profile;
			public int nGopPicSize;
			public int nGopRefSize;

			public int nDstX;
			public int nDstY;
			public int nLowlatency;
		};
		//H264编码器回调函数
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void LPFN_H264_ENCODER_CALLBACK(IntPtr pbFrame, int cbFrame, IntPtr pbFrameInfo, int cbFrameInfo, IntPtr pvParam);

		// Error code
		public enum XI_ERROR_CODE
		{
			/// <summary>
			/// Only XI_NO_ERROR, value 0, is named; other int results have no mapping here.
			/// </summary>
			XI_NO_ERROR = 0
		};

		public struct RECT
		{
			/// <summary>
			/// Without a StructLayout attribute a C# struct is still sequential, so these four ints
			/// marshal in this order as 16 bytes.
			/// </summary>
			public int 	nLeft;
			public int 	nTop;
			public int 	nRight;
			public int 	nBottom;
		};


	}
}
