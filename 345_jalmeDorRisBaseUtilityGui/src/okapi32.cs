using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    /// <summary>
    /// 捕获卡的接口 
    /// </summary>
    internal class okapi32
    {
        //define cols
        public int hBoard;

        public string lpdib;                //intFresh the dib to play
        /// <summary>
        /// Five 32-bit fields make 20 bytes under the default sequential layout of a C# struct. All
        /// fields are private and there is no constructor, so managed code can neither read nor set
        /// them, and values can only arrive through a raw copy of its memory.
        /// </summary>
        public struct tpBlockSize               // BlockSize  information 
        {
            private int iWidth;         // Width of the Block
            private int iHeight;        // Height of the Block
            private int iBitCount;      // BitCount of the Block
            private int iFormTYPE;      // FormTYPE of the Block
            /// <summary>
            /// Row y of a block starts at its first byte plus y * lBlockStep.
            /// </summary>
            private int lBlockStep;     // Step Size between two lines in Block
        };
        public tpBlockSize BLOCKSIZE;

        /// <summary>
        /// Ten 32-bit fields (40 bytes) followed by two Int64 fields, so lpBits sits at offset 40
        /// and the whole struct is 56 bytes. Int64 keeps those two slots 8 bytes wide in both
        /// 32-bit and 64-bit processes, so the size does not change with the platform target.
        /// </summary>
        public struct tpBlockInfo               // Image information of certain block
        {
            private int iType;         // TYPE int IN . h
            private int iWidth;        // Width of the Block
            private int iHeight;       // Height of the Block
            private int iBitCount;     // BitCount of the Block
            private int iFormType;     // FormTYPE of the Block
            private int lBlockStep;    // Step Size between two lines in Block
            private int iHiStep;       // Point Size Step in base image.
            private int lTotal;        // Total memory of Allocated
            private int iHiTotal;      // Point total in base image
            private int iInterval;     // block interval = 16
            /// <summary>
            /// The address is held as a plain integer; new IntPtr(long) throws OverflowException in
            /// a 32-bit process when the value does not fit in 32 bits.
            /// </summary>
            private Int64 lpBits;       // pointer to block bits memory 
            private Int64 lpExtra;     // for extra information
        }
        public tpBlockInfo BLOCKINFO;

        /// <summary>
        /// If this holds the address of the BLOCKINFO field, that field lives inside a heap object
        /// the GC can move, so the address stays valid only while the object is pinned.
        /// </summary>
        public Int64 LPBLOCKINFO;   // LPVOID


        /// <summary>
        /// Assigning BLOCKINFO to this copies all 56 bytes, including the two address fields, but
        /// not the memory they point to.
        /// </summary>
        public tpBlockInfo blkUse; //捕获视频的结构体

        /// <summary>
        /// The same ten 32-bit fields in the same order as the start of tpBlockInfo, 40 bytes, so
        /// its bytes line up with the first 40 bytes of a tpBlockInfo.
        /// </summary>
        public struct tpSeqInfo
        {
            private int iType;         //code type of image
            private int iWidth;        //width of image
            private int iHeight;       //height of image
            private int iBitCount;     //bits of per pixels of image
            private int iFormType;     //image form of RGB or YUV etc.
            /// <summary>
            /// A 768-pixel RGB888 row needs 768 * 3 = 2304 bytes.
            /// </summary>
            private int lBlockStep;    //the width in byte 
            private int iHiStep;       //width of interlace sampled image
            /// <summary>
            /// A 768 x 576 frame at 2304 bytes a row comes to 2304 * 576 = 1,327,104 bytes.
            /// </summary>
            private int lTotal;        //total memory in byte of image
            private int iHiTotal;      //total pixels of interlace sampled image
            private int iInterval;     //interval measure with line for the video board
        }
        public tpSeqInfo SEQINFO;

        /// <summary>
        /// Five Int64 slots make 40 bytes in both 32-bit and 64-bit processes. Handles and
        /// addresses are stored as integers, so a window handle from Control.Handle goes in through
        /// ToInt64().
        /// </summary>
        public struct tpDibInfo
        {
            private Int64 lpbi;
            private Int64 lpdib;
            private Int64 hwndPlayBox;
            private Int64 iCurrFrame;
            private Int64 iReserved;
        }

        public Int64 LPDIBINFO; //LPVOID ()


        /// <summary>
        /// To read the bytes behind this address, convert it to IntPtr and use Marshal.Copy or an
        /// unsafe pointer.
        /// </summary>
        public Int64 lpDibPlay; //LPBYTE


        /// <summary>
        /// Four Int64 slots make 32 bytes.
        /// </summary>
        public struct tpJpegParam       //jpeg zipped
        {
            private Int64 dwSize;      //used for IDC_SPEED
            /// <summary>
            /// The file name is carried as an address, so the string behind it, for example from
            /// Marshal.StringToHGlobalAnsi, has to stay allocated until the driver has finished
            /// with it, and is then released with Marshal.FreeHGlobal.
            /// </summary>
            private Int64 lpstrName;   // used for the writing jpeg file
            private Int64 dwQuality;   //now can be 20, 30, 40, 50, 60, 70, 80
            private Int64 dwReserved1; //my reserved
        }
        public tpJpegParam JPEGPARAM;

        public Int64 LPJPEGPARAM;       // LPVOID

        //------------------------overlay text--------------------------
        public struct LOGFONT	//logfont
        {
            /// <summary>
            /// Five ints (offsets 0 to 19), eight bytes (20 to 27) and four ints from offset 28
            /// make 44 bytes with no padding, because 28 is a multiple of 4. okSetTextTo receives a
            /// pointer to this struct, so field order and widths must stay as they are. As in GDI,
            /// a negative lfHeight gives the character height and a positive one the cell height.
            /// </summary>
            public int lfHeight;
            public int lfWidth;
            public int lfEscapement;
            public int lfOrientation;
            public int lfWeight;
            public byte lfItalic;
            public byte lfUnderline;
            public byte lfStrikeOut;
            public byte lfCharSet;
            public byte lfOutPrecision;
            public byte lfClipPrecision;
            public byte lfQuality;
            public byte lfPitchAndFamily;
            /// <summary>
            /// The face name is carried inline in these four ints, 16 bytes in all. With one-byte
            /// characters, the first character is the low byte of lfFaceName1 on little-endian x86.
            /// </summary>
            public int lfFaceName1;
            public int lfFaceName2;
            public int lfFaceName3;
            public int lfFaceName4;
        };
        /// <summary>
        /// Five ints make 20 bytes, and okSetTextTo takes this struct by pointer.
        /// clsSDK_Win32.settextmode has the same fields in 16 bytes because its last two are Int16,
        /// so one cannot be used in place of the other.
        /// </summary>
        public struct tpTextMode	//tpTextMode
        {
            public int dwForeColor;		// foreground color to set
            public int dwBackColor;		// background color to set
            /// <summary>
            /// 0, 1 and 2 are the same values as MASK_DISABALE, MASK_POSITIVE and MASK_NEGATIVE.
            /// </summary>
            public int dwSetMode;		// 0-disable 1-positive 2-negative typedef
            public int wFrameNo;	//	enum tpSetTextMode{Text_No,Text_Positive,Text_Negative};
            public int wReserved;
        };
        public tpTextMode SETTEXTMODE;


        //----------------------define cols end-----------------
        public struct tpImageSize			// Image Infomation
        {
            /// <summary>
            /// Four Int64 slots make 32 bytes.
            /// </summary>
            private Int64 dwWidth;		// Width of the image
            private Int64 dwHeight;		// Height of the image
            private Int64 dwBitCount;   // BitCount of the image
            /// <summary>
            /// The total is width * height * (dwBitCount / 8); 640 x 480 at 24 bits gives 640 * 480
            /// * 3 = 921,600 bytes.
            /// </summary>
            private Int64 dwTotal;		// Total memory allocated for one frame if uncompressed
        };
        public tpImageSize IMAGESIZE;

        public Int64 LPIMAGESIZE;		// LPVOID



        /// <summary>
        /// The thousands digit groups the boards as the section comments give them: 1 for capture,
        /// 2 for graphic, 3 for RGB, 4 for memory capture. OK_M10 and OK_M10N share 1010, so a
        /// board code of 1010 cannot tell them apart, and a switch that names both as case labels
        /// does not compile.
        /// </summary>
        public const int OK_M10 = 1010;		// Multiple Capture Board
        public const int OK_M10N = 1010;	// OK_M10N		    1010
        public const int OK_M10M = 1013;	// OK_M10M		    1013
        public const int OK_M10F = 1011;	// OK_M10F		    1011
        public const int OK_M10L = 1014;	// OK_M10L		    1014
        public const int OK_M10H = 1012;	// OK_M10H		    1012
        public const int OK_M20 = 1020;		// OK_M20		    1020
        public const int OK_M2KC = 1021;	// OK_M2KC		    1021
        public const int OK_M20H = 1022;	// OK_M20H		    1022
        public const int OK_M30 = 1030;		// OK_M30		    1030
        public const int OK_M40 = 1040;		// OK_M40		    1040
        public const int OK_M50 = 1050;		// OK_M50		    1050
        public const int OK_M60 = 1060;		// OK_M60		    1060
        public const int OK_M70 = 1070;		// OK_M70		    1070
        public const int OK_M80 = 1080;		// OK_M80		    1080
        public const int OK_M80K = 1081;	// OK_M80K		    1081
        /// <summary>
        /// Codes with 2 in the hundreds place (12xx, 22xx, 32xx, 42xx) form a second series beside
        /// the 10xx, 20xx, 30xx and 40xx codes of the same group.
        /// </summary>
        public const int OK_M10A = 1210;	// OK_M10A		    1210
        public const int OK_M10B = 1213;	// OK_M10B		    1213
        public const int OK_M10C = 1214;	// OK_M10C		    1214
        public const int OK_M10D = 1215;	// OK_M10D		    1215
        public const int OK_M10K = 1218;	// OK_M10K		    1218
        public const int OK_M11K = 1217;    // OK_M11K          1217
        public const int OK_M20A = 1222;	// OK_M20A		    1222
        public const int OK_M20B = 1223;	// OK_M20B		    1223
        public const int OK_M20C = 1224;	// OK_M20C		    1224
        public const int OK_M20D = 1225;	// OK_M20D		    1225
        public const int OK_M40A = 1240;	// OK_M40A		    1240
        public const int OK_M40B = 1243;	// OK_M40B		    1243
        public const int OK_M40C = 1244;	// OK_M40C		    1244
        public const int OK_M40D = 1245;	// OK_M40D		    1245
        public const int OK_M60A = 1260;	// OK_M60A		    1260
        public const int OK_M60B = 1263;	// OK_M60B		    1263
        public const int OK_M60C = 1264;	// OK_M60C		    1264
        public const int OK_M60D = 1265;	// OK_M60D		    1265
        public const int OK_M50A = 1250;    // OK_M50A          1250
        public const int OK_M50K = 1258;    // OK_M50K          1258
        public const int OK_M51K = 1257;    // OK_M51K          1257
        /// <summary>
        /// OK_DM20B, OK_DM20C and OK_DM20D repeat the values of OK_M20B, OK_M20C and OK_M20D (1223
        /// to 1225), so each pair is indistinguishable by code and cannot share one switch.
        /// </summary>
        public const int OK_DM20B = 1223;   // OK_DM20B         1223
        public const int OK_DM20C = 1224;   // OK_DM20C         1224
        public const int OK_DM20D = 1225;   // OK_DM20D         1225
        public const int OK_XM20_140 = 1323;// OK_XM20_140      1323

        public const int OK_C20 = 2020;		// Graphic Board    
        public const int OK_C20C = 2021;	// OK_C20C		    2021
        public const int OK_C30 = 2030;		// OK_C30		    2030
        public const int OK_C32 = 2032;		// OK_C32		    2032
        public const int OK_C33 = 2033;		// OK_C33		    2033
        public const int OK_C30S = 2031;	// OK_C30S		    2031
        public const int OK_C40 = 2040;		// OK_C40		    2040
        public const int OK_C50 = 2050;		// OK_C50		    2050
        public const int OK_C70 = 2070;		// OK_C70		    2070
        public const int OK_C80 = 2080;		// OK_C80		    2080
        public const int OK_C80M = 2081;	// OK_C80M		    2081
        public const int OK_C82 = 2082;		// OK_C82		    2082
        public const int OK_RGB10 = 3010;	// RGB Boards	    
        public const int OK_RGB20 = 3020;	// OK_RGB20		    3020
        public const int OK_RGB30 = 3030;	// OK_RGB30		    3030
        public const int OK_MC10 = 4010;	// Memory Capture Boards    
        public const int OK_MC16 = 4016;	// OK_MC16  	    4016
        public const int OK_MC20 = 4020;	// OK_MC20  	    4020
        public const int OK_MC30 = 4030;	// OK_MC30  	    4030

        public const int OK_C20A = 2220;    // OK_C20A          2220
        public const int OK_C23A = 2221;    // OK_C23A          2221
        public const int OK_C20B = 2223;    // OK_C20B          2223
        public const int OK_C30A = 2230;    // OK_C30A          2230
        public const int OK_C31A = 2231;    // OK_C31A          2231
        public const int OK_C30B = 2233;    // OK_C30B          2233
        public const int OK_C40A = 2240;    // OK_C40A          2240
        public const int OK_C50A = 2250;    // OK_C50A          2250
        public const int OK_C60A = 2260;    // OK_C60A          2260
        public const int OK_C60B = 2263;    // OK_C60B          2263
        public const int OK_C80A = 2280;    // OK_C80A          2280
        public const int OK_C80K = 2288;    // OK_C80K          2288
        public const int OK_RGB10A = 3210;  // OK_RGB10A        3210
        public const int OK_RGB10B = 3213;  // OK_RGB10B        3213
        public const int OK_RGB20A = 3220;  // OK_RGB20A        3220
        public const int OK_RGB20B = 3223;  // OK_RGB20B        3223
        public const int OK_RGB20C = 3224;  // OK_RGB20C        3224
        public const int OK_RGB30A = 3230;  // OK_RGB30A        3230
        public const int OK_RGB30B = 3233;  // OK_RGB30B        3233
        public const int OK_RGB30C = 3234;  // OK_RGB30C        3234
        public const int OK_MC10A = 4210;   // OK_MC10A         4210
        public const int OK_MC12A = 4212;   // OK_MC12A         4212
        public const int OK_MC16A = 4216;   // OK_MC16A         4216
        public const int OK_USB20A = 5220;  // OK_USB20A        5220
        public const int OK_PC10 = 5210;    // OK_PC10          5210
        public const int OK_CPC16A = 5230;  // OK_CPC16A        5230

        /// <summary>
        /// These six-digit codes fall outside the four-digit scheme above, so a range test such as
        /// 1000 to 5999 does not include them.
        /// </summary>
        public const int OK_AC1210 = 211210;// OK_AC1210        211210  
        public const int OK_AC1310 = 211310;// OK_AC1310        211310
        public const int OK_SC1310 = 311310;// OK_SC1310        311310
        //
        // Function return codings
        //
        public const int ERR_NOERROR = 0;        // No Error in the function
        /// <summary>
        /// Return codes run from 0 to 16 without gaps or repeats, and only 0 means success, so a
        /// code maps to exactly one name.
        /// </summary>
        public const int ERR_NOTFOUNDBOARD = 1;   // Not found frame grabber board
        public const int ERR_NOTFOUNDVXDDRV = 2;    // Not found vxd/vxp driver
        public const int ERR_NOTALLOCATEDBUF = 3;  // no buffer was allocate
        public const int ERR_BUFFERNOTENOUGH = 4;   // buffer size was not enough!
        public const int ERR_BEYONDFRAMEBUF = 5;    // write int the frame buffer is invalidation 
        public const int ERR_NOTFOUNDDRIVER = 6;    // Call okGetLastError() get the error code
        public const int ERR_NOTCORRECTDRIVER = 7;  // the current driver is not correct
        public const int ERR_MEMORYNOTENOUGH = 8;   // physical memory is not enough
        public const int ERR_FUNNOTSUPPORT = 9;    // this function is not support
        public const int ERR_OPERATEFAILED = 10;    // operate failed.
        public const int ERR_HANDLEAPIERROR = 11;   // hBorad and gloabhOkApi not same;
        public const int ERR_DRVINITWRONG = 12;     // the driver was not correct in initializing
        public const int ERR_RECTVALUEWRONG = 13;   // rect value is wrong
        public const int ERR_FORMNOTSUPPORT = 14;   // data form not support in current card
        public const int ERR_TARGETNOTSUPPORT = 15; // target not support in current card
        public const int ERR_NOSPECIFIEDBOARD = 16; // no specified card name in dialog
        //
        //	which coding should be defined for the data buffer
        //
        public const int FORM_RGB888 = 1;                // RGB24 with three bits per channel
        /// <summary>
        /// 5 bits red, 6 green and 5 blue make 2 bytes a pixel, so a 768-pixel row is 1536 bytes.
        /// </summary>
        public const int FORM_RGB565 = 2;                // RGB16 one for green and two for red or blue
        public const int FORM_RGB555 = 3;                // RGB16 all has five bits
        public const int FORM_RGB8888 = 4;               // RGB32 with one bit is alternate channel
        public const int FORM_RGB332 = 5;                // RGB8  with two, three, three bits
        /// <summary>
        /// 18 breaks the ascending order. The FORM_ values cover 1 to 18 with no gaps, so a loop
        /// over 1 to 17 misses this format.
        /// </summary>
        public const int FORM_RGB8886 = 18;              // RGB20 only used in digital camera
        public const int FORM_YUV422 = 6;                // YUV16 one byte for brightness, two in color
        /// <summary>
        /// 4:1:1 averages 12 bits a pixel, so a 640 x 480 frame is 640 * 480 * 1.5 = 460,800 bytes.
        /// </summary>
        public const int FORM_YUV411 = 7;                // YUV12 one below of YUV16
        public const int FORM_YUV16 = 8;                 // YUV16 two bytes for brightenss, the other for color
        public const int FORM_YUV12 = 9;                 // YUV12 one byte brightness, one color for four bytes
        public const int FORM_YUV9 = 10;                 // YUV9  one byte brightenss, one color for eight bytes
        public const int FORM_YUV8 = 11;                 // YUV8  only one byte from YUV12
        public const int FORM_GRAY888 = 12;              // GRAY24 extend of GRAY8
        public const int FORM_GRAY8888 = 13;             // GRAY32 extend of GRAY8
        public const int FORM_GRAY8 = 14;                // GRAY8
        public const int FORM_GRAY10 = 15;               // GRAY10 with ten bits in byte form
        public const int FORM_GRAY12 = 16;               // GRAY12 with 12 bits in byte form
        public const int FORM_GRAY16 = 17;               // GRAY16 with twe bytes in a pixel
        //
        //  consts group mask field
        //
        public const int MASK_DISABALE = 0;              // this group ware disabled
        public const int MASK_POSITIVE = 1;              // this group ware positived
        public const int MASK_NEGATIVE = 2;              // this group ware negatived
        //
        //  consts group standard
        //
        public const int TV_PALSTANDARD = 0;             // TV standards of PAL
        public const int TV_NTSCSTANDARD = 1;            // TV standards of NTSC
        public const int TV_NONSTANDARD = 2;             // TV standards of Non-standard
        public const int TV_HDTVSTANDARD = 3;            // TV standards of HDTV
        //
        //  consts HDTV type
        //
        public const int HDTV_480P = 1;                  // HDTV type of 480P
        public const int HDTV_720P = 2;                  // HDTV type of 720P
        public const int HDTV_1080I = 3;                 // HDTV type of 1080I
        public const int HDTV_1080P = 4;                 // HDTV type of 1080P
        /// <summary>
        /// The PAL maximum is 768 x 576 = 442,368 pixels; at RGB888 (3 bytes a pixel) that is
        /// 1,327,104 bytes a frame.
        /// </summary>
        public const int TV_PALMAXWIDTH = 768;           // PAL MAX Width
        public const int TV_PALMAXHEIGHT = 576;          // PAL MAX Height
        /// <summary>
        /// Both maxima keep a 4:3 ratio: 768/576 and 640/480 each reduce to 4/3. A full NTSC frame
        /// is 307,200 pixels.
        /// </summary>
        public const int TV_NTSCMAXWIDTH = 640;          // NTSC MAX Width
        public const int TV_NTSCMAXHEIGHT = 480;         // NTSC MAX Height
        //
        //  consts group parameter for OKAPI
        //
        public const int GETCURRPARAM = -1;      // call okApiFunction() getting the current parameter
        //
        //  these consts related to okSetVideoParam and okGetVideoParam()       group:video
        //
        public const int VIDEO_RESETALL = 0;                     // reset all the parameter in video process
        public const int VIDEO_SOURCECHAN = 1;                   // select the video source channel
        public const int VIDEO_BRIGHTNESS = 2;                   // brightness of input signal
        public const int VIDEO_CONTRAST = 3;                     // contrast of input signal
        public const int VIDEO_COLORHUE = 4;                     // color hue of input signal
        public const int VIDEO_SATURATION = 5;                   // saturation of input signal
        public const int VIDEO_RGBFORMAT = 6;                    // output RGB format
        public const int VIDEO_TVSTANDARD = 7;                   // TV standard of input singal
        public const int VIDEO_SIGNALTYPE = 8;                   // singal type of input signal
        public const int VIDEO_RECTSHIFT = 9;                    // use TRECTSHIFT hold rectangle shifting value
        public const int VIDEO_SYNCSIGCHAN = 10;                 // selecting one channel in internal syncing singals as reference output
        public const int VIDEO_AUXMONCHANN = 11;                 // auxiliary monitor Channel selection
        public const int VIDEO_AVAILRECTSIZE = 12;               // avaliable input image size
        public const int VIDEO_FREQSEG = 13;                     // frequency Subsection
        /// <summary>
        /// A PAL line lasts 64 microseconds, which is 64,000 in these units.
        /// </summary>
        public const int VIDEO_LINEPERIOD = 14;                  // line period (1/H), unit is ns
        public const int VIDEO_FRAMELINES = 15;                  // valid lines in one frame
        public const int VIDEO_MISCCONTROL = 16;                 // miscellaneous controling parameter
        public const int VIDEO_ENABLEGRAPHS = 17;                // enabling quick graphic output in single frame at first
        /// <summary>
        /// The default 16 is the 0 dB point; the maximum of 64 is four times that raw value.
        /// </summary>
        public const int VIDEO_GAINADJUST = 18;                  // gain amount (16 related to 0dB default, max is 64)
        public const int VIDEO_RECTSHIFTEX = 19;                 // use TRECTSHIFTEX hold rectangle shifting value
        //
        //  these consts related to okSetCaptureParam()         group:capture
        //
        public const int CAPTURE_RESETALL = 0;                   // reset all the parameters in capture process
        public const int CAPTURE_INTERVAL = 1;                   // setting interval between two continued frame grabbing
        public const int CAPTURE_CLIPMODE = 2;                   // choosing clip mode for fitting image size and target size
        public const int CAPTURE_SCRRGBFORMAT = 3;               // RGB target format for grabbing image directly to screen display
        public const int CAPTURE_BUFRGBFORMAT = 4;               // RGB data format for grabbing image to compute buffer (normal site)
        public const int CAPTURE_FRMRGBFORMAT = 5;               // RGB data format to frambuffer
        public const int CAPTURE_BUFBLOCKSIZE = 6;               // selecting buffer block size in sequential grabbing
        public const int CAPTURE_HARDMIRROR = 7;                 // enabling or disabling mirroring in hardware mode
        public const int CAPTURE_VIASHARPEN = 8;                 // enabling sharpenning process at real time grabbing
        public const int CAPTURE_VIAKFILTER = 9;                 // enabling converging filter process at real time grabbing
        public const int CAPTURE_SAMPLEFIELD = 10;               // sampling mode for image capturing
        public const int CAPTURE_HORZPIXELS = 11;                // selecting output horizontal pixels
        public const int CAPTURE_VERTLINES = 12;                 // selecting output vertical lines
        public const int CAPTURE_ARITHMODE = 13;                 // arithmetical operating mode, command: TARITHMODE
        public const int CAPTURE_TO8BITMODE = 14;                // convert to 8 bits mode
        public const int CAPTURE_SEQCAPWAIT = 15;                // if okCaptureSeq need to wait the event
        public const int CAPTURE_MISCCONTROL = 16;               // miscellaneous controling parameter
        public const int CAPTURE_TRIGCAPTURE = 17;               // be sure external trigger to capture
        public const int CAPTURE_TURNCHANNELS = 18;              // be sure external trigger to capture
        //
        //  this group related to okSetCaptureParam() CAPTURE_SAMPLEFIELD
        //
        public const int SAMPLE_INFIELD = 0;                     // sampling one line in a field as a frame line
        public const int SAMPLE_INFRAME = 1;                     // sampling odd line for odd lines and even line for even lines
        public const int SAMPLE_FIELDEXP = 2;                    // field buffer is expended into a frame buffer
        public const int SAMPLE_UPDNFRAME = 3;                   // interpolation field data for two lines to one frame data
        public const int SAMPLE_FIELDINTER = 4;                  // convert field to frame with interpolation method
        //
        //  these consts related to okSetTargetRect() and okCaptureTo      group:rectangle
        //
        public const int RECT_SCALERECT = 0;                     // scaled to fit the output target rectangle
        /// <summary>
        /// Centre clipping a 768-wide source into a 640-wide target drops (768 - 640) / 2 = 64
        /// pixels from each side.
        /// </summary>
        public const int RECT_CLIPCENTER = 1;                    // center cliped with only target size
        public const int RECT_FIXLEFTTOP = 2;                    // restricted only by size without clip and scale
        //
        //  these consts related to okGetSignalParam()          group:signal
        //
        public const int SIGNAL_VIDEOEXIST = 1;                  // video signal was existed or not
        public const int SIGNAL_VIDEOTYPE = 2;                   // video signal type over input signal
        public const int SIGNAL_SCANLINES = 3;                   // counter of scan lines in one frame
        public const int SIGNAL_LINEFREQ = 4;                    // line frequency detected
        public const int SIGNAL_FIELDFREQ = 5;                   // field frequency detected
        public const int SIGNAL_FRAMEFREQ = 6;                   // frame frequency detected
        public const int SIGNAL_EXTTRIGGER = 7;                  // enabling external trigger
        public const int SIGNAL_FIELDID = 8;                     // detecting odd or even field
        public const int SIGNAL_VIDEOCOLOR = 9;                  // detecting color hue of the input signal
        //
        //  these consts related to okWaitSignalEvent()         group:event
        //
        public const int EVENT_FIELDHEADER = 1;                  // field header line event
        public const int EVENT_FRAMEHEADER = 2;                  // frame header line event
        public const int EVENT_ODDFIELD = 3;                     // odd field event
        public const int EVENT_EVENFIELD = 4;                    // even field event
        public const int EVENT_EXTTRIGGER = 5;                   // external trigger event
        //
        //  these consts related to okPutSignalParam()          group:putsignal
        //
        public const int PUTSIGNAL_TRIGGER = 1;                  // operate external trigger signal 
        //
        //  these consts related to okSetConvertParam convert operate direction
        //
        public const ushort CONVERT_RESETALL = 0;                   // reset all the convert operate
        /// <summary>
        /// These are ushort to match the wParam of okSetConvertParam; an int variable holding one
        /// of them needs a cast there.
        /// </summary>
        public const ushort CONVERT_FIELDEXTEND = 1;                // filed convert by extending
        public const ushort CONVERT_PALETTE = 2;                    // palette convert with input index data to output RGB data
        public const ushort CONVERT_HORZEXTEND = 3;                 // horizontal direction extend with bits left-shift multiply
        public const ushort CONVERT_HORZSTRETCH = 4;                // horizontal direction to alter the image width by column lost
        public const ushort CONVERT_MIRROR = 5;                     // image data in each line converted by mirror manner
        public const ushort CONVERT_UPRIGHT = 6;                    // image data of upright and down flip
        //
        //  these consts related to okConvertRect() and okConvertRectEx()         group:convert
        //
        public const int FIELD_JUSTCOPY = 0;                     //field convert-just copy mode is supported
        public const int FIELD_COPYEXTEND = 1;                   //field convert-copy extend mode is supported
        public const int FIELD_INTERLEAVE = 2;                   //field convert-interleave copy mode is supported
        public const int FIELD_INTEREXTEND = 3;                  //field convert-interleave extend mode is supported
        public const int FIELD_COPYINTERPOL = 4;                 //field convert-copy interpolate mode is supported
        public const int FIELD_INTERINTERPOL = 5;                //field convert-interleave copy interpolate mode is supported
        public const int FIELD_INTEREVEN = 6;                    //field convert-interleave copy data of even filed mode is supported
        public const int FIELD_INTEREXTEVEN = 7;                 //field convert-interleave extend data of even filed mode is supported
        public const int FIELD_JUSTCOPYODD = 8;                  //field convert-just copy data of odd field mode is supported
        public const int FIELD_JUSTCOPYEVEN = 9;                 //field convert-just copy data of even field mode is supported
        public const int FIELD_ODDEVENCROSS = 10;                //field convert-just convert odd field data to even field 		
        //
        //	these consts related to file save and record about compressed national
        //
        public const int CODE_JPEG = 1;       // JPEG code type
        public const int CODE_MPEG2 = 2;      // MPEG II code type
        public const int CODE_MJPG = 3;       // M-JPEG code type
        public const int CODE_MPEG4 = 4;      // MPEG IV code type
        public const int CODE_JPEG2 = 5;      // JPEG II code type
        //
        //   some consts define in the source OKBASE.H
        //
        public const int BUFFER = 1;    // used for target

        /// <summary>
        /// Target and source codes: BUFFER is 1, VIDEO is 0, and screen, frame and monitor take
        /// negative values. VSCREEN's -1 is also the value of GETCURRPARAM, so only the argument
        /// position tells them apart.
        /// </summary>
        public const int VIDEO = 0;	       // used for target or source
        public const int VSCREEN = -1;     // video screen
        public const int FRAME = -2;	       // used for target or source
        public const int MONITOR = -3;     // used for target or source

        public const int LF_FACESIZE = 32;  // face size of the window LOGFONT

        public const int FULLCOPY = 0;          // fill directly two colors getting a full colorful text
        /// <summary>
        /// XOR applied twice restores the original pixels, so drawing the same text again in this
        /// mode removes it.
        /// </summary>
        public const int FULLXOR = 1;           // exclusive or fill to two color that two colors will disaapear
        public const int COPYFONT = 2;          // fill for the font color only when the color is none text
        /// <summary>
        /// As with FULLXOR, a second identical draw undoes the first.
        /// </summary>
        public const int XORFONT = 3;           // exlcusive or method and compared with COPYFONT

        //-------------consts define in the file okBios.h
        public const int STATICVXD = 1;         // if or not can dyanmic load vxd
        public const int INSTNTDRV = 2;         // if or not instantiate driver
        public const int ALLOCBUFFER = 3;       // allocate communication buffer between vxd and applicaiton  
        public const int MEMBLOCKSIZE = 4;      // the max block in splitted memory pages
        public const int MEMBLOCKCOUNT = 5;     // the count of block in splitted memory pages
        public const int UNREGISTER = 6;        // used for unregister when board or sotfware was changed!

        /// <summary>
        /// Item numbers 1 to 6 share values with STATICVXD to UNREGISTER and with BUFFER, so only
        /// the call they are passed to gives them meaning.
        /// </summary>
        public const int PROGRAM = 1;
        public const int VERSION = 2;
        public const int PREFIX = 3;
        public const int COMPANY = 4;
        public const int TELFAX = 5;
        public const int WEBEMAIL = 6;

        //------------audio  ----------------

        public const int AUDIO_RESETALL = 0;
        public const int AUDIO_SAMPLEFRQ = 1;
        public const int AUDIO_SAMPLEBITS = 2;
        public const int AUDIO_INVOLUME = 3;
        public const int AUDIO_CALLINTERVAL = 4;

        //------------common Setting --------
        public const int NONE = 0;		// used for target, sucess of calling or graphics
        public const int STREAM_RESETALL = 0;
        public const int STREAM_RESOLUTION = 1;
        public const int STREAM_BITRATEMODE = 2;
        public const int STREAM_MAXBITRATE = 3;
        public const int STREAM_CALLINTERVAL = 4;

        //-------------------end define cols------------------
        /// <summary>
        /// EM8054开启视频捕获卡
        /// </summary>
        [DllImport("okapi32.dll", EntryPoint = "okOpenBoard")]
        public static extern unsafe IntPtr okOpenBoard(int* lIndex);

        /// <summary>
        /// 关闭capture
        /// </summary>
        /// <param name="hBoard">capture</param>
        [DllImport("okapi32.dll", EntryPoint = "okCloseBoard")]
        public static extern bool okCloseBoard(int hBoard);

        /// <summary>
        /// 捕获到目标(桌面或内存地址)
        /// </summary>
        /// <param name="hBoard">视频捕获卡EM8051的句柄</param>
        /// <param name="dest">视频捕获的类型桌面还是内存</param>
        /// <param name="start">帧编号，起始为0</param>
        /// <param name="lParam">0</param>
        [DllImport("okapi32.dll", EntryPoint = "okCaptureTo")]
        public static extern int okCaptureTo(int hBoard, int dest, int start, int lParam);

        /// <summary>
        /// 捕获过程中的错误捕获卡蕊片
        /// </summary>
        [DllImport("okapi32.dll", EntryPoint = "okGetLastError")]
        public static extern int okGetLastError();

        /// <summary>
        /// 获取内存缓存区的大小
        /// </summary>
        /// <param name="hBoard">EM8054句柄</param>
        /// <param name="lpLinear">线形内存空间，通常指内存空间的起始地址</param>
        /// <param name="dwSize">缓存区大小，int IN、</param>
        [DllImport("okapi32.dll", EntryPoint = "okGetBufferSize")]
        public static extern int okGetBufferSize(int hBoard, int lpLinear, int dwSize);

        /// <summary>
        /// 获取编号为iItem的字符串，到 lpString中
        /// </summary>
        /// <param name="iItem">指向字符串的编号，如GLOBALPROGRAMNAME</param>
        /// <param name="lpString">该字符串获取到存储在lpString中</param>
        /// <param name="iSize">字符串的长度</param>
        [DllImport("okapi32.dll", EntryPoint = "okGetProgramInfo")]
        public static extern Int64 okGetProgramInfo(int iItem, byte[] lpString, int iSize);

        /// <summary>
        /// 获取EM8051快视频捕获卡的名称
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡的句柄</param>
        /// <param name="lpBoardName">EM8051视频捕获卡的名称</param>
        [DllImport("okapi32.dll", EntryPoint = "okGetTypeCode")]
        public static extern Int64 okGetTypeCode(int hBoard, byte[] lpBoardName);

        /// <summary>
        /// 获取可用缓冲区，整个缓冲区的范围
        /// </summary>
        /// <param name="lpLinear">线形内存空间，通常指内存空间的起始地址</param>
        /// <param name="dwSize">长整形的IN</param>
        [DllImport("okapi32.dll", EntryPoint = "okGetAvailBuffer")]
        public static extern Int64 okGetAvailBuffer(int lpLinear, int dwSize);

        /// <summary>
        /// 设置视频捕获卡EM8051快的模式方式
        /// </summary>
        /// <param name="bCmd">模式值，int IN</param>
        [DllImport("okapi32.dll", EntryPoint = "okSetNTDriver")]
        public static extern int okSetNTDriver(int bCmd);

        /// <summary>
        /// 设置STATICVXD,系统编译时VXD静态装入系统
        /// </summary>
        [DllImport("okapi32.dll", EntryPoint = "okSetStaticVxD")]
        public static extern int okSetStaticVxD(int lMode);

        /// <summary>
        /// 获取扩展缓冲区的地址
        /// </summary>
        /// <param name="hApi">EM8051视频捕获卡的句柄</param>
        /// <param name="iNoFrame">扩展缓冲区帧编号，起始为0</param>
        [DllImport("okapi32.dll", EntryPoint = "okGetBufferAddr")]
        public static extern IntPtr okGetBufferAddr(int hApi, int iNoFrame);

        /// <summary>
        /// 获取目标buffer/display的基地址,tgt指向目标设备显示的句柄
        /// </summary>
        /// <param name="hApi">EM8051视频捕获卡的句柄</param>
        /// <param name="tgt">目标设备显示视频捕获卡的句柄</param>
        /// <param name="iNoFrame">目标buffer的帧编号，起始编号为0</param>
        /// <param name="wid">目标buffer的宽度带显示缓冲区</param>
        /// <param name="ht">目标buffer的高度带显示缓冲区</param>
        /// <param name="stride">目标buffer一行占用的大小带缓冲区中</param>
        /// <returns>目标基地址</returns>
        [DllImport("okapi32.dll", EntryPoint = "okGetTargetInfo")]
        public static extern unsafe int okGetTargetInfo(int hApi, int tgt, int iNoFrame, short* wid, short* ht, int* stride);

        /// <summary>
        /// 设置捕获视频源的大小，汇聚到目标设备，lpTgtRect中存储了上边下边zoe右边的宽度，和捕获卡缓冲区连接
        /// </summary>
        /// <param name="hBoard">视频捕获卡句柄</param>
        /// <param name="target">目标设备的句柄</param>
        /// <param name="lpTgtRect">捕获视频现将上边下边的宽度保存到该结构体里边</param>
        [DllImport("okapi32.dll", EntryPoint = "okSetTargetRect")]
        public static extern unsafe Int64 okSetTargetRect(int hBoard, int target, RECT* lpTgtRect);

        /// <summary>
        /// 捕获快视频到特定的软件窗口中，通常方法 HWND hwnd，UI通过panel的句柄获取得到
        /// </summary>
        /// <param name="hBoard">视频捕获卡句柄</param>
        /// <param name="hwnd">捕获视频进行显示的窗口句柄</param>
        [DllImport("okapi32.dll", EntryPoint = "okSetToWndRect")]
        public static extern bool okSetToWndRect(int hBoard, int hwnd);

        /// <summary>
        /// 捕获单帧视频数据
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄</param>
        /// <param name="dest">目标buffer 设备的句柄</param>
        /// <param name="lStart">起始帧编号，编号起始为0</param>
        /// <returns>成功true</returns>
        [DllImport("okapi32.dll", EntryPoint = "okCaptureSingle")]
        public static extern bool okCaptureSingle(int hBoard, int dest, int lStart);

        /// <summary>
        /// 开始保存硬件缓冲区中数据
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡编号</param>
        /// <param name="dest">目标设备缓冲区的句柄int</param>
        /// <param name="lStart">帧的编号，起始编号为0</param>
        [DllImport("okapi32.dll", EntryPoint = "okCaptureActive")]
        public static extern bool okCaptureActive(int hBoard, int dest, int lStart);

        /// <summary>
        /// 连续捕获视频数据
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄</param>
        /// <param name="lStart">帧起始编号0</param>
        /// <param name="lNoFrame">在保存到扩展缓存时，保存起始编号（小于等于扩展缓冲区大小）</param>
        [DllImport("okapi32.dll", EntryPoint = "okCaptureSquence")]
        public static extern int okCaptureSquence(int hBoard, int lStart, int lNoFrame);

        /// <summary>
        /// 多线程方式捕获视频到目标设备
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄</param>
        /// <param name="dest">目标设备句柄</param>
        /// <param name="lStart">EM8051视频捕获卡rgb首末编号</param>
        /// <param name="lParam">EM8051视频捕获卡NONE，0</param>
        [DllImport("okapi32.dll", EntryPoint = "okCaptureThread")]
        public static extern bool okCaptureThread(int hBoard, int dest, int lStart, int lParam);

        /// <summary>
        /// 捕获视频到图形窗口中，轮询方式不更新缓存
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄</param>
        [DllImport("okapi32.dll", EntryPoint = "okCaptureToScreen")]
        public static extern int okCaptureToScreen(int hBoard);

        /// <summary>
        /// 从特定源读取数据捕获到特定位置
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄</param>
        /// <param name="src">指向视频内存中的源自</param>
        /// <param name="start">源自的起始编号</param>
        /// <param name="lParam">NONE，0</param>
        [DllImport("okapi32.dll", EntryPoint = "okPlaybackFrom")]
        public static extern bool okPlaybackFrom(int hBoard, int src, int start, int lParam);

        /// <summary>
        /// 获取当前状态等待或者退出
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄</param>
        /// <param name="bWait">是否需要等待true</param>
        [DllImport("okapi32.dll", EntryPoint = "okGetCaptureStatus")]
        public static extern int okGetCaptureStatus(int hBoard, bool bWait);

        /// <summary>
        /// 停止capture.vxd进程内采集
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄</param>
        [DllImport("okapi32.dll", EntryPoint = "okStopCapture")]
        public static extern bool okStopCapture(int hBoard);

        /// <summary>
        /// 获取连续捕获设备
        /// </summary>
        /// <param name="hApi">EM8051视频捕获卡句柄</param>
        /// <param name="start">捕获起始编号</param>
        /// <param name="count">捕获总数为0遏制所有的帧，不为0 ，则是N个帧</param>
        [DllImport("okapi32.dll", EntryPoint = "okGetSeqCapture")]
        public static extern int okGetSeqCapture(int hApi, int start, int count);

        //
        // Function: from buffer to target display with image refresh
        //
        /// <summary>
        /// 从buffer缓冲区更新显示到窗口
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄</param>
        /// <param name="dest">目标设备句柄</param>
        /// <param name="start">EM8051视频捕获卡起始帧编号，rgb</param>
        /// <param name="num">数据帧的总数，0显示所有</param>
        [DllImport("okapi32.dll", EntryPoint = "okCaptureByBuffer")]
        public static extern int okCaptureByBuffer(int hBoard, int dest, int start, int num);

        /// <summary>
        /// 扩展跨距连续方式捕获数据
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄</param>
        [DllImport("okapi32.dll", EntryPoint = "okCaptureByBufferEx")]
        public static extern bool okCaptureByBufferEx(int hBoard, int fileset, int dest, int start, int num);

        /// <summary>
        /// 更新Buffer缓冲区的连续数据到窗口
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄</param>
        /// <param name="src">扩展缓冲区起始地址</param>
        /// <param name="start">EM8051视频捕获卡打开句柄</param>
        /// <param name="num">回放扩展缓冲区的帧数，通常设为扩展缓冲区大小</param>
        [DllImport("okapi32.dll", EntryPoint = "okPlaybackByBuffer")]
        public static extern bool okPlaybackByBuffer(int hBoard, int src, int start, int num);
        //
        //  Function: okSetVideoParam()
        //  Description: 
        //      set the available parameters for video format.
        //

        /// <summary>
        /// 设置对应通道的参数集
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄</param>
        /// <param name="wParam">EM8051视频捕获卡参数指针</param>
        /// <param name="lParam">EM8051视频捕获卡的值</param>
        [DllImport("okapi32.dll", EntryPoint = "okSetVideoParam")]
        public static extern int okSetVideoParam(int hBoard, int wParam, int lParam);

        //
        //  Function: okSetCaptureParam()
        //  Descripton: 
        //      this funciton will be use for initialize board and misc. parameters for it.
        //

        /// <summary>
        /// 设置捕获通道下不同的参数集
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄</param>
        /// <param name="wParam">数据获取值</param>
        /// <param name="lParam">EM8051视频捕获卡的值</param>
        [DllImport("okapi32.dll", EntryPoint = "okSetCaptureParam")]
        public static extern int okSetCaptureParam(int hBoard, int wParam, int lParam);

        //
        //  Function: int okReadPixel
        //  Description: 
        //      capture a single pixel data in RGB or YUV format.
        //

        /// <summary>
        /// 获取像素值
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡的句柄</param>
        /// <param name="src">视地图计算机内存空间</param>
        /// <param name="start">EM8051视频捕获卡起始编号rgb</param>
        /// <param name="x">EM8051视频捕获卡的水平坐标x</param>
        /// <param name="y">EM8051视频捕获卡的竖直坐标y</param>
        [DllImport("okapi32.dll", EntryPoint = "okReadPixel")]
        public static extern int okReadPixel(int hBoard, int src, int start, int x, int y);

        //
        //  Function: int okWritePixel
        //  Description: 
        //      write back a single pixel to the frame or display via a grabbing card.
        //

        /// <summary>
        /// 计算机的目标源自视频内存
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄</param>
        /// <param name="tgt">计算机的目标源自视频内存</param>
        /// <param name="start">EM8051起始值rgb</param>
        /// <param name="x">视频内存的水平坐标x</param>
        /// <param name="y">视频内存的竖直坐标</param>
        /// <param name="lValue">EM8051，NONE，0</param>
        [DllImport("okapi32.dll", EntryPoint = "okWritePixel")]
        public static extern int okWritePixel(int hBoard, int tgt, int start, int x, int y, int lValue);

        //
        //  Function: okSetConvertParam
        //  Description: 
        //      set the available parameters for convert operating.
        //

        /// <summary>
        /// 捕获通道的参数集
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡的句柄</param>
        /// <param name="wParam">EM8051捕获通道的参数集</param>
        /// <param name="lParam">EM8051视频捕获卡参数的值</param>
        [DllImport("okapi32.dll", EntryPoint = "okSetConvertParam")]
        public static extern int okSetConvertParam(int hBoard, ushort wParam, int lParam);

        //
        //  Function: okReadRect(-)
        //  Description: 
        //      read a rect pixel data to the memory from frame or display via grabber board
        //

        /// <summary>
        /// 读取视频内存的矩形区域并拷贝到计算机的内存
        /// </summary>
        /// <param name="hApi">EM8051视频捕获卡句柄</param>
        /// <param name="src">视频内存的来源</param>
        /// <param name="start">EM8051视频捕获卡的起始编号rgb</param>
        /// <param name="lpbuf">EM8051视频捕获卡的内存空间</param>
        [DllImport("okapi32.dll", EntryPoint = "okReadRect")]
        public static extern int okReadRect(int hApi, int src, int start, byte[] lpbuf);

        //
        //  Function: okWriteRect(-)
        //  Description: 
        //      write back a rect pixel data to the frame or display via grabbro
        //

        /// <summary>
        /// 读取视频内存数据保存到计算机的内存
        /// </summary>
        /// <param name="hApi">EM8051捕获卡的句柄</param>
        /// <param name="dst">视频内存的源自</param>
        /// <param name="start">EM8051，RGB起始编号</param>
        /// <param name="lpbuf">EM8051，计算机的内存空间</param>
        [DllImport("okapi32.dll", EntryPoint = "okWriteRect")]
        public static extern int okWriteRect(int hApi, int dst, int start, byte[] lpbuf);

        //
        //  Function: okReadRectEx(-)
        //  Description: 
        //      read a rect pixel data to the memory from frame or display via grabber board usging by extend buffer
        //

        /// <summary>
        /// EM8051,读取视频内存的矩形块到计算机的内存
        /// </summary>
        /// <param name="hApi">EM8051视频捕获卡的句柄</param>
        /// <param name="src">EM8051视频不内存的来自地址</param>
        /// <param name="start">EM8051，RGB起始编号</param>
        /// <param name="lpbuf">EM8051，计算机的内存块</param>
        /// <param name="lParam">NONE，0</param>
        [DllImport("okapi32.dll", EntryPoint = "okReadRectEx")]
        public static extern int okReadRectEx(int hApi, int src, int start, byte[] lpbuf, int lParam);

        //
        //  Function: okWriteRectEx(-)
        //  Description: 
        //      write back a rect pixel data to the frame or display via grabbro using by extend buffer
        //

        /// <summary>
        /// 计算机的内存转移到视频内存
        /// </summary>
        /// <param name="hApi">EM8051视频捕获卡的句柄</param>
        /// <param name="dst">EM8051视频捕获卡的缓冲区</param>
        /// <param name="start">EM8051，RGB起始编号</param>
        /// <param name="lpbuf">EM8051，计算机的内存块</param>
        /// <param name="lParam">NONE,0</param>
        [DllImport("okapi32.dll", EntryPoint = "okWriteRectEx")]
        public static extern int okWriteRectEx(int hApi, int dst, int start, byte[] lpbuf, int lParam);

        //
        //  Function: okTransferRect(-)
        //  Description: 
        //      transfer block rect data between two target (frame or displa or buffer)
        //

        /// <summary>
        /// 视频内存转移到缓存区
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄</param>
        /// <param name="dest">EM8051视频捕获卡，转移到缓冲区目的设备</param>
        /// <param name="iFirst">EM8051视频捕获卡扩展缓冲区的起始编号</param>
        /// <param name="src">EM8051视频捕获卡源自缓冲区显示设备</param>
        /// <param name="iStart">EM8051视频捕获卡源自缓冲区的</param>
        /// <param name="lNum">EM8051视频捕获卡转移到缓冲区缓冲区总数</param>
        [DllImport("okapi32.dll", EntryPoint = "okTransferRect")]
        public static extern int okTransferRect(int hBoard, int dest, int iFirst, int src, int iStart, int lNum);

        //
        //  Function: okConvertRect
        //  Description: 
        //      convert image data in expand buffer to visual buffer of display system.
        //

        /// <summary>
        /// 缓存区的数据转换到显示设备中
        /// </summary>
        /// <param name="hApi">EM8051视频捕获卡的句柄</param>
        /// <param name="dst">EM8051视频捕获卡扩展缓冲区转换到显示设备，首末编号</param>
        /// <param name="first">EM8051视频捕获卡扩展缓冲区显示缓冲区首末编号</param>
        /// <param name="src">EM8051视频捕获卡的源自缓冲区显示设备</param>
        /// <param name="start">EM8051扩展缓冲区转换到显示缓冲区首末编号</param>
        /// <param name="no">EM8051扩展缓存区转换显示缓冲区的编号</param>
        [DllImport("okapi32.dll", EntryPoint = "okConvertRect", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern int okConvertRect(int hApi, int dst, int first, int src, int start, int no);

        //
        //  Function: okConvertRectEx
        //  Description: 
        //      only convert different image form to a target of display system.
        //

        /// <summary>
        /// 不同缓冲区的扩展转换到显示设备中
        /// </summary>
        /// <param name="hDstBoard">EM8051视频捕获卡的句柄</param>
        /// <param name="dst">EM8051视频捕获卡，扩展缓冲区到显示设备的缓冲区</param>
        /// <param name="first">EM8051视频捕获卡，显示设备缓冲区的起始编号int</param>
        /// <param name="hSrcBoard">EM8051视频捕获卡，源自缓冲区显示设备句柄</param>
        [DllImport("okapi32.dll", EntryPoint = "okConvertRectEx")]
        public static extern int okConvertRectEx(int hDstBoard, int dst, int first, int hSrcBoard, int src, int start, int no);
        //
        //  Function: okUnifyFields
        //  Description: 
        //      unified odd and even field to a complete visible frame.
        //

        [DllImport("okapi32.dll", EntryPoint = "okUnifyFields")]
        public static extern bool okUnifyFields(int hBoard, int target, int start);
        //
        //  Function: okSetTextTo
        //  Description:
        //      set text overlay string to a target with LOGFONT string info.
        //

        /// <summary>
        /// 设置文本覆盖字符串到LOGFONT信息字符串覆盖显示
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄int</param>
        /// <param name="target">EM8051视频捕获卡显示设备句柄</param>
        /// <param name="lpRect">EM8051视频捕获卡显示设备的矩形范围</param>
        /// <param name="lfLogFont">EM8051视频捕获卡显示设备中的log-font</param>
        /// <param name="textmode">EM8051视频捕获卡显示设备中的文字属性</param>
        /// <param name="lpString">EM8051视频捕获卡显示设备中的文字值</param>
        /// <param name="lLength">EM8051视频捕获卡显示设备中文字长度int</param>
        /// <returns>true if the operation not error</returns>
        [DllImport("okapi32.dll", EntryPoint = "okSetTextTo")]
        public static extern unsafe bool okSetTextTo(int hBoard, int target, RECT* lpRect, LOGFONT* lfLogFont, tpTextMode* textmode, int lpString, int lLength);

        //
        //  Function: okDrawEllipsTo
        //  Description:
        //      draw a ellips in a target
        //

        /// <summary>
        /// 在窗口中绘制椭圆
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄int</param>
        /// <param name="target">EM8051视频捕获卡句柄显示设备句柄</param>
        /// <param name="lStart">EM8051视频捕获卡显示设备的起始编号</param>
        /// <param name="lpRect">EM8051视频捕获卡RECT矩形范围</param>
        /// <param name="iForeColor">EM8051视频捕获卡极致范围</param>
        [DllImport("okapi32.dll", EntryPoint = "okDrawEllipsTo")]
        public static extern int okDrawEllipsTo(int hBoard, int target, int lStart, ref RECT lpRect, int iForeColor);

        //
        //  Funciton: int okCreateDCBitmap
        //  Description: 
        //      create a dc bitmap for board operating, usally used in VC++
        //

        /// <summary>
        /// 创建DC位图
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄int</param>
        /// <param name="target">EM8051视频捕获卡显示设备编号</param>
        /// <param name="hDCBitmap">EM8051视频捕获卡显示设备决定DC的点阵图</param>
        [DllImport("okapi32.dll", EntryPoint = "okCreateDCBitmap")]
        public static extern int okCreateDCBitmap(int hBoard, int target, int hDCBitmap);

        //
        //  Function: int okMapDCBitmapTo
        //  Description: 
        //      map dc bitmap data to buffer target
        //

        /// <summary>
        /// 映射DC位图
        /// </summary>
        /// <param name="hDCBitmap">EM8051视频捕获卡显示器决定DC的点阵图</param>
        /// <param name="lStart">EM8051视频捕获卡起始编号</param>
        [DllImport("OKAPI32.dll", EntryPoint = "okMapDCBitmapTo")]
        public static extern int okMapDCBitmapTo(int hDCBitmap, int lStart);

        //
        //  Function: BOOL okFreeDCBitmap
        //  Description: 
        //      delete create bitmap
        //

        /// <summary>
        /// 删除创建位图
        /// </summary>
        [DllImport("okapi32.dll", EntryPoint = "okFreeDCBitmap")]
        public static extern bool okFreeDCBitmap(int hDCBitmap);

        /// <summary>
        /// 获取图像设备
        /// </summary>
        /// <param name="lpOkDevInfo">EM8051视频捕获卡OKDEVTYPE结构体</param>
        /// <param name="lParam">NONE,0</param>
        [DllImport("okapi32.dll", EntryPoint = "okGetImageDevice")]
        public static extern unsafe bool okGetImageDevice([In, Out] ref OKDEVTYPE lpOkDevInfo, int* lParam);

        //
        //  Function: okGetSignalParam()
        //  Description: 
        //      Get signal parameter using by this function from a operating board.
        //

        /// <summary>
        /// 获取视频信息
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄int</param>
        /// <param name="wParam">EM8051视频捕获卡的视频信息属性</param>
        [DllImport("okapi32.dll", EntryPoint = "okGetSignalParam")]
        public static extern int okGetSignalParam(int hBoard, int wParam);

        //
        //  Function: okWaitSignalEvent()
        //  Description: 
        //      Waiting for signal event happened from a operating board.
        //

        /// <summary>
        /// 等待信号事件
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄int</param>
        /// <param name="wParam">EM8051视频捕获卡视频信息属性</param>
        /// <param name="lMilliSecond">EM8051视频捕获卡设置超时时间</param>
        [DllImport("okapi32.dll", EntryPoint = "okWaitSignalEvent")]
        public static extern int okWaitSignalEvent(int hBoard, int wParam, int lMilliSecond);

        //
        //  Function: okPutSignalParam()
        //  Description: 
        //      Put some signal to board, stop or trigger.
        //

        /// <summary>
        /// 把视频信号保存起来
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄int</param>
        /// <param name="wParam">EM8051视频捕获卡视频信息属性</param>
        /// <param name="lParam">EM8051视频捕获卡信息值</param>
        [DllImport("okapi32.dll", EntryPoint = "okPutSignalParam")]
        public static extern int okPutSignalParam(int hBoard, short wParam, int lParam);

        //
        //  Function: okSetSeqProcWnd()
        //  Description: 
        //      Set Sequential Procedure Window 
        //

        /// <summary>
        /// 设置连续处理消息
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄int</param>
        /// <param name="hwndMain">图形UI对象句柄</param>
        /// <returns>success true</returns>
        [DllImport("okapi32.dll", EntryPoint = "okSetSeqProcWnd")]
        public static extern bool okSetSeqProcWnd(int hBoard, int hwndMain);

        //
        //  Function: okSetSeqCallback
        //  Description: 
        //      Set Sequential Procedure Window 
        //

        /// <summary>
        /// 设置连续处理回调函数
        /// </summary>
        /// <param name="hBoard">EM8051视频捕获卡句柄</param>
        /// <param name="BeginProc">EM8051视频捕获卡的回调函数</param>
        /// <param name="SeqProc">EM8051视频捕获卡的回调函数rgb</param>
        /// <param name="EndProc">EM8051视频捕获卡的回调函数</param>
        /// <returns>成功true</returns>
        [DllImport("okapi32.dll", EntryPoint = "okSetSeqCallback")]
        public static extern bool okSetSeqCallback(int hBoard, BeginCapture BeginProc, Display SeqProc, EndCapture EndProc);





        /// <summary>
        /// The file name goes in here as an int address, while okLoadImageFile takes a string; the
        /// name at that address must be null-terminated and stay allocated for the whole call.
        /// </summary>
        [DllImport("okapi32.dll", EntryPoint = "okSaveImageFile")]
        public static extern int okSaveImageFile(int hBoard, int szFileName, int first, int target, int start, int num);



        /// <summary>
        /// With no CharSet given, the name is marshaled as a null-terminated ANSI copy, and
        /// characters outside the system code page become '?'.
        /// </summary>
        [DllImport("okapi32.dll", EntryPoint = "okLoadImageFile")]
        public static extern int okLoadImageFile(int hBoard, string szFileName, int first, int target, int start, int num);


        /// <summary>
        /// The file name is marshaled as ANSI, the same way as in okLoadImageFile.
        /// </summary>
        [DllImport("okapi32.dll", EntryPoint = "okSaveConfigFile")]
        public static extern bool okSaveConfigFile(int hBoard, string szFileName);



        [DllImport("okapi32.dll", EntryPoint = "okLoadConfigFile")]
        public static extern bool okLoadConfigFile(int hBoard, string szFileName);


        /// <summary>
        /// The parent window handle is an int, so a Control.Handle has to be converted with
        /// ToInt32() before it is passed.
        /// </summary>
        [DllImport("okapi32.dll", EntryPoint = "okOpenSetParamDlg")]
        public static extern bool okOpenSetParamDlg(int hBoard, int hParentWnd);


        [DllImport("okapi32.dll", EntryPoint = "okOpenSeqCaptureDlg")]
        public static extern bool okOpenSeqCaptureDlg(int hBoard, int hParentWnd);

        //
        //  Function: okOpenReplayDlg()
        //  Description: 
        //      Open a dialog for replay
        //

        [DllImport("okapi32.dll", EntryPoint = "okOpenReplayDlg")]
        public static extern int okOpenReplayDlg(int hBoard, int hwnd, int src, int total);
        /// <summary>
        /// CharSet.Auto marshals dName as Unicode on Windows NT-based systems, so the inline
        /// 256-character field takes 512 bytes and the struct 12 + 512 = 524 bytes; with one-byte
        /// characters it would be 12 + 256 = 268 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct OKDEVTYPE
        {
            //----video format----
            int iBoardTYPECode;             //board code of okBoard system for user

            int iBoardIdentCode;                 // identcode sequential number of okBoard
            int iBoardRankCode;                 // rankcode diffrient identcode of okBoard

            /// <summary>
            /// SizeConst counts characters, not bytes, and one place is kept for the terminating
            /// null, so at most 255 characters come back in dName.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            string dName; //[256]

        };
        /// <summary>
        /// Win32 RECT order in 16 bytes. Right and bottom are exclusive, so a full 768 x 576 target
        /// is (0, 0, 768, 576).
        /// </summary>
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        public int tes()
        {
            return 0;
        }


    }
}
