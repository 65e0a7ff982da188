/*
 * Declares P/Invoke entry points into a native card library loaded from a relative path, for
 * opening and closing a port, sending a setting command, and reading or writing a card track.
 */
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// JinCard 的操作实现类
    /// </summary>
    public class clsJinCardOperator
    {
        #region//DLL接口函数声
        private const string DllPathFile = @".\3rd\JINCARD7.dll";

        [DllImport(DllPathFile, EntryPoint = "Init_com")]
        public static extern int Init_com(string strSet);
        [DllImport(DllPathFile, EntryPoint = "close_com")]
        public static extern void close_com();

        [DllImport(DllPathFile, EntryPoint = "Rec_Set")]
        public static extern int Rec_Set(string strCmd);

        /// <summary>
        /// Rcard fills the caller's StringBuilder with track data, so the caller must give it
        /// enough capacity.
        /// </summary>
        [DllImport(DllPathFile, EntryPoint = "Rcard")]
        public static extern int Rcard(StringBuilder strOut, int intTrack);

        [DllImport(DllPathFile, EntryPoint = "Wcard")]
        public static extern int Wcard(StringBuilder strInput, int intTrack);
        #endregion
    }
}
