/*
 * Declares P/Invoke entry points in user32 and kernel32 for window geometry, point conversion,
 * global memory, tick counts and raw memory fill, zero and copy, plus value structs laid out like
 * the native records those calls and a capture library read or write. The externs don't call one
 * another: a caller fills a struct, passes it by ref or pointer, and reads the result back.
 * Members marked unsafe take raw pointers, so callers must pin or stack-allocate their data and
 * build with unsafe code enabled.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Bitmap = System.Drawing.Bitmap;
using Image = System.Drawing.Image;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    public class clsSDK_Win32
    {

        /// <summary>
        /// Fills the struct passed by ref with the window's client area; by the Win32 rule left and
        /// top come back as 0, so right and bottom are the width and height.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern void GetClientRect(IntPtr hWnd, ref RECT Rect);
        /// <summary>
        /// Takes System.Drawing.Point, whose two int fields have the same layout as POINT; cPoints
        /// is how many consecutive points pt addresses.
        /// </summary>
        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, ExactSpelling = true, CharSet = CharSet.Auto)]
        internal static extern unsafe int MapWindowPoints(IntPtr hWndFrom, IntPtr hWndTo, Point* pt, int cPoints);
        /// <summary>
        /// The returned handle must later go to GlobalFree, once.
        /// </summary>
        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr GlobalAlloc(int uFlags, int dwBytes);
        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void GlobalFree(IntPtr lpmemory);
        /// <summary>
        /// Counts milliseconds since system start; as an int it turns negative after about 24.8
        /// days, so compare tick values by subtracting them, not with less-than.
        /// </summary>
        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetTickCount();
        /// <summary>
        /// lenght is a byte count; dest must cover that many bytes.
        /// </summary>
        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe void RtlZeroMemory(void* dest, int lenght);
        /// <summary>
        /// Copies lenght bytes from scour to dest.
        /// </summary>
        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe void RtlMoveMemory(void* dest, void* scour, int lenght);
        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe void RtlFillMemory(void* dest, int lenght, byte fill);

        /// <summary>
        /// Rewrites pt in place, from client to screen coordinates of hwnd.
        /// </summary>
        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe int ClientToScreen(IntPtr hwnd, POINT* pt);
        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe int ScreenToClient(IntPtr hwnd, RECT* rect);

        /// <summary>
        /// Field order left, top, right, bottom must stay fixed because native code reads the
        /// struct by position. Right and bottom are exclusive, so RECT(10, 20, 110, 70) is 100 wide
        /// and 50 high.
        /// </summary>
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;

            /// <summary>
            /// Overwrites an existing value in place, unlike the constructor, which builds a new
            /// one.
            /// </summary>
            public void setrect(int inleft, int intop, int inright, int inbottom)
            {
                this.left = inleft;
                this.top = intop;
                this.right = inright;
                this.bottom = inbottom;
            }

            public RECT(int ileft, int itop, int iright, int ibottom)
            {
                left = ileft;
                top = itop;
                right = iright;
                bottom = ibottom;
            }
        }

        //----------------------
        public struct LOGFONT
        {
            private int lfHeight;
            private int lfWidth;
            private int lfEscapement;
            private int lfOrientation;
            private int lfWeight;
            private Byte lfItalic;
            private Byte lfUnderline;
            private Byte lfStrikeOut;
            private Byte lfCharSet;
            private Byte lfOutPrecision;
            private Byte lfClipPrecision;
            private Byte lfQuality;
            private Byte lfPitchAndFamily;
            /// <summary>
            /// Only the pointer is stored, so the characters it points to must stay valid and
            /// unmoved for as long as this struct is used.
            /// </summary>
            private unsafe char* lfFaceName; //char lfFaceName[LF_FACESIZE];
            /// <summary>
            /// All fields are private, so this constructor is the only way to set them.
            /// </summary>
            public unsafe LOGFONT(int Height, int Width, int Escapement, int Orientation, int Weight, Byte Italic, Byte Underline, Byte StrikeOut, Byte CharSet, Byte OutPrecision, Byte ClipPrecision, Byte Quality, Byte PitchAndFamily, char*
            FaceName)
            {
                this.lfHeight = Height;
                this.lfWidth = Width;
                this.lfEscapement = Escapement;
                this.lfOrientation = Orientation;
                this.lfWeight = Weight;
                this.lfItalic = Italic;
                this.lfUnderline = Underline;
                this.lfStrikeOut = StrikeOut;
                this.lfCharSet = CharSet;
                this.lfOutPrecision = OutPrecision;
                this.lfClipPrecision = ClipPrecision;
                this.lfQuality = Quality;
                this.lfPitchAndFamily = PitchAndFamily;
                this.lfFaceName = FaceName;
            }
        }


        public struct settextmode
        {
            private int dwForeColor; // foreground color to set
            private int dwBackColor; // background color to set
            /// <summary>
            /// Per the comment's own enum, 0 turns overlay text off, 1 draws it positive and 2
            /// draws it negative.
            /// </summary>
            private int dwSetMode; // 0-disable 1-positive 2-negative typedef
            private Int16 wFrameNo; // enum tpSetTextMode{Text_No,Text_Positive,Text_Negative};
            private Int16 wReserved;

            /// <summary>
            /// Fields are private and are set only here.
            /// </summary>
            public settextmode(int ForeColor, int BackColor, int SetMode, Int16 FrameNo, Int16 Reserved)
            {
                dwForeColor = ForeColor;
                dwBackColor = BackColor;
                dwSetMode = SetMode;
                wFrameNo = FrameNo;
                wReserved = Reserved;
            }
        }

        //-----------------------------

        public struct BLOCKINFO
        {
            public Int16 iType; // TYPE in ham.h
            public Int16 iWidth; // Width of the Block
            public Int16 iHeight; // Height of the Block
            public Int16
                iBitCount; // BitCount of the Block
            // 数据高度
            public Int16 iFormType; // FormTYPE of the Block
            public Int16
                lBlockStep; // Step Size between two lines in Block
            public Int16
                iHiStep; // Point Size Step in base image.一帧的记录需要多大内存
            public Int16
                lTotal; // Total memory of Allocated
            public Int16
                iHiTotal; // Point total in base image
            public Int16
                iInterval; // block interval = 16

            /// <summary>
            /// Raw pointer into frame memory; its width and height come from iWidth, iHeight and
            /// lBlockStep.
            /// </summary>
            public unsafe byte* lpBits; //视频图像起始地址
            public unsafe byte* lpExtra;
        }

        //-------------------------
        public struct PALETTEENTRY
        {
            /// <summary>
            /// Byte order red, green, blue, flags matches the Win32 palette entry.
            /// </summary>
            public byte peRed;
            public byte peGreen;
            public byte peBlue;
            public byte peFlags;
        }
        //-----------------------------
        public struct POINT
        {
            /// <summary>
            /// Two ints, x then y; ClientToScreen converts them in place.
            /// </summary>
            public int x;
            public int y;
        }
    }
}
