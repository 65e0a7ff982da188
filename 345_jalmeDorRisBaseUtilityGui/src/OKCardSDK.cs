/*
 * Declares three entry points of a native capture DLL. Init fills a handle and a CImage,
 * CaptureImage refills a CImage using that handle, and Release frees the handle, so the calls run
 * in the order Init, CaptureImage, Release.
 */
namespace jalmeDor.Ris.Base.Utility.Gui
{
    using jalmeDor.Ris.ValueObject;
    using System.Runtime.InteropServices;

    public class OKCardSDK
    {
        private const string Dll_Name = @"OkCardSDK_x64.dll";

        [DllImport("OkCardSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern ErrorCode Init(ref ulong hHandle, ref CImage cImage);

        [DllImport("OkCardSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern ErrorCode Release(ref ulong hHandle);

        [DllImport("OkCardSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern ErrorCode CaptureImage(ulong hHandle, ref CImage cImage);
    }
}
