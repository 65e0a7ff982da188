/*
 * Declares P/Invoke bindings into LibXIProperty.dll for a property handle opened from a capture
 * filter pointer and released with XIP_ClosePropertyHandle. HD and CVBS groups read or set a clip
 * rectangle and query signal change. XIP_GetDeviceType returns LibXIStream.XI_DEVICE_TYPE, whose
 * CVBS and HD members share those group names.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices; 
namespace jalmeDor.Ris.Base.Utility.Gui
{
	 
    public class LibXIProperty
    {
        [DllImport("LibXIProperty.dll")]
        public static extern int XIP_OpenPropertyHandle(IntPtr pCaptureFilter);
		
		[DllImport("LibXIProperty.dll")]
		public static extern void XIP_ClosePropertyHandle(IntPtr hXIProperty);

        [DllImport("LibXIProperty.dll")]
        public static extern LibXIStream.XI_DEVICE_TYPE XIP_GetDeviceType(IntPtr hXIProperty);

        //HD接口
		[DllImport("LibXIProperty.dll")]
		public static extern int XIPHD_GetDefClip(IntPtr hXIProperty, ref int pnLeft, ref int pnTop, ref int pnWidth, ref int pnHeight);

		/// <summary>
		/// Each ref int is passed as a pointer to a 4-byte value, so left, top, width and height
		/// must be initialised before the call and are read back afterwards; this rectangle is
		/// width/height based, unlike LibXIStream.RECT.
		/// </summary>
		[DllImport("LibXIProperty.dll")]
		public static extern int XIPHD_GetClip(IntPtr hXIProperty, ref int pnLeft, ref int pnTop, ref int pnWidth, ref int pnHeight);

		[DllImport("LibXIProperty.dll")]
        public static extern int XIPHD_IsSignalChanged(IntPtr hXIProperty);
		
		//CVBS
		[DllImport("LibXIProperty.dll")]
		public static extern int XIPCVBS_GetClip(IntPtr hXIProperty, ref int pnLeft, ref int pnTop, ref int pnWidth, ref int pnHeight);

		[DllImport("LibXIProperty.dll")]
		public static extern int XIPCVBS_SetClip(IntPtr hXIProperty, ref int pnLeft, ref int pnTop, ref int pnWidth, ref int pnHeight);

		[DllImport("LibXIProperty.dll")]
        public static extern int XIPCVBS_IsSignalChanged(IntPtr hXIProperty);
    

    }
}
